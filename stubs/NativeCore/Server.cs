// Stand-in for the trading server: the data file (server.xml), the logged-in user's tables, the
// calculated columns, the order commands, market data, and the rules read from the system
// properties. Prices never move: entry and stop/limit orders stay pending.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

/// <summary>
/// Builds the logged-in user's six tables from the XML data when constructed, then answers reads,
/// order commands and rule queries against those rows in memory. A request's value map is checked
/// by Validate before Execute runs it. Execute changes the tables only through Insert, Update and
/// Delete; each of these records a copy of the row as a Change, and TakeChanges hands over that
/// list and starts a new one. Calculated columns are not kept in the cells, so Calc works them out
/// from the current rows on every read. Market orders fill at once within the request, and refusals
/// come back as a ServerError message.
/// </summary>
internal sealed class ServerError : Exception
{
    public ServerError(string message) : base(message) { }
}

internal sealed class Server
{
    // O2GRequestParamsEnum values
    const int Command = 1, AccountID = 2, OfferID = 3, TradeID = 4, BuySell = 5, Amount = 6, Rate = 7,
        RateStop = 8, RateLimit = 9, TrailStepStop = 10, TrailStep = 11, TimeInForce = 12, OrderID = 14,
        OrderType = 22, ContingencyID = 25, SubscriptionStatus = 26, ContingencyGroupType = 28, Id = 32;
    static readonly Dictionary<int, string> ParamNames = new Dictionary<int, string> {
        { Command, "Command" }, { AccountID, "AccountID" }, { OfferID, "OfferID" }, { TradeID, "TradeID" },
        { BuySell, "BuySell" }, { Amount, "Amount" }, { Rate, "Rate" }, { OrderID, "OrderID" },
        { OrderType, "OrderType" }, { ContingencyID, "ContingencyID" },
        { SubscriptionStatus, "SubscriptionStatus" }, { ContingencyGroupType, "ContingencyGroupType" } };
    static readonly string[] AccountFigures = { "UsedMargin", "Equity", "UsableMargin", "GrossPL", "DayPL" };
    /// <summary>The response type of a refresh of table type 0..5.</summary>
    public static readonly int[] ResponseTypes = { 3, 2, 4, 5, 6, 7 };
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    public readonly CoreSession Session;
    public readonly List<CoreRow>[] Tables = new List<CoreRow>[6];
    private readonly XElement mData;
    private readonly Dictionary<string, string> mProperties = new Dictionary<string, string>();
    private readonly Dictionary<string, Change> mLastOrderUpdate = new Dictionary<string, Change>();
    private List<Change> mChanges = new List<Change>();
    private int mNextId = 5000;

    /// <summary>
    /// Loads the offers, the user's accounts for the trading session (an account without a session
    /// attribute is in every one), their orders, trades and closed trades, and the user's messages.
    /// </summary>
    public Server(CoreSession session, XElement data, XElement user, string tradingSession)
    {
        Session = session;
        mData = data;
        foreach (XElement p in data.Elements("property"))
            mProperties[(string)p.Attribute("name")] = (string)p.Attribute("value");
        string name = (string)user.Attribute("name");
        Tables[0] = data.Elements("offer").Select(e => Load(Schema.Offers, e)).ToList();
        Tables[1] = data.Elements("account").Where(e => (string)e.Attribute("user") == name &&
            ((string)e.Attribute("session") ?? tradingSession) == tradingSession).Select(e => Load(Schema.Accounts, e)).ToList();
        string[] elements = { "order", "trade", "closed" };
        for (int t = 2; t <= 4; t++)
            Tables[t] = data.Elements(elements[t - 2]).Select(e => Load(Schema.ByType[t], e))
                .Where(r => Tables[1].Any(a => a.Id == r.AccountId)).ToList();
        Tables[5] = data.Elements("message").Where(e => (string)e.Attribute("user") == name)
            .Select(e => Load(Schema.Messages, e)).ToList();
        foreach (CoreRow o in Tables[2])
            mLastOrderUpdate[o.Id] = new Change { Update = 0, Row = o.Copy() };
        CapClosedTrades();
        mChanges.Clear();
    }

    public bool NoPrice { get { return Session.PriceMode == 1; } }
    static double Now { get { return DateTime.UtcNow.ToOADate(); } }
    public string Prop(string name) { string v; return mProperties.TryGetValue(name, out v) ? v : ""; }
    int PropI(string name) { return int.Parse(Prop(name), Inv); }

    private CoreRow Load(Schema s, XElement e)
    {
        CoreRow r = NewRow(s, null);
        for (int c = 0; c < s.Ids.Length; c++)
        {
            string v = (string)e.Attribute(s.Ids[c]);
            if (v != null && !s.Calc[c])
                r.Cells[c] = Parse(s.Types[c], v);
        }
        if (s.TableType >= 2 && s.TableType <= 4)
            SetAccount(r, r.AccountId);
        return r;
    }

    private static object Parse(int type, string v)
    {
        switch (type)
        {
            case 0: return int.Parse(v, Inv);
            case 2: return v;
            case 3: return Date(v);
            case 4: return v == "true";
            default: return double.Parse(v, Inv);
        }
    }

    private static double Date(string v)
    {
        return DateTime.Parse(v, Inv, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal).ToOADate();
    }

    /// <summary>A row with every stored cell valid, of the given account (and its name and kind).</summary>
    private CoreRow NewRow(Schema s, string account)
    {
        CoreRow r = new CoreRow(s, this);
        for (int c = 0; c < s.Ids.Length; c++)
            if (!s.Calc[c])
                r.Cells[c] = Schema.Default(s.Types[c]);
        if (account != null)
            SetAccount(r, account);
        return r;
    }

    private void SetAccount(CoreRow r, string account)
    {
        CoreRow a = Tables[1].FirstOrDefault(x => x.Id == account);
        r["AccountID"] = account;
        r["AccountName"] = a == null ? "" : a.S("AccountName");
        if (r.Schema.Find("AccountKind") >= 0)
            r["AccountKind"] = a == null ? "" : a.S("AccountKind");
    }

    // ---- reading ----

    public CoreRow ByInstrument(string instrument)
    {
        return Tables[0].FirstOrDefault(o => o.S("Instrument") == instrument);
    }

    private CoreRow Find(int table, string id, string what)
    {
        CoreRow r = Tables[table].FirstOrDefault(x => x.Id == id);
        if (r == null)
            throw new ServerError(what + " " + id + " is not found");
        return r;
    }

    private IEnumerable<CoreRow> TradesOf(string account)
    {
        return Tables[3].Where(t => account == null || t.AccountId == account);
    }

    /// <summary>The rows of a table seen by an account (null: all); summary rows are made on demand.</summary>
    public List<CoreRow> RowsOf(int type, string account)
    {
        if (type == 6)
        {
            HashSet<string> keys = SummaryKeys(account);
            return Tables[0].Where(o => keys.Contains(o.Id)).Select(o => SummaryRow(o.Id, account)).ToList();
        }
        return Tables[type].Where(r => account == null || (r.AccountId ?? account) == account).ToList();
    }

    public HashSet<string> SummaryKeys(string account)
    {
        return new HashSet<string>(TradesOf(account).Select(t => t.S("OfferID")));
    }

    private CoreRow SummaryRow(string offerId, string account)
    {
        CoreRow r = new CoreRow(Schema.Summary, this) { Account = account };
        r.Cells[0] = offerId;
        return r;
    }

    /// <summary>Insert, update or delete of the summary rows whose offers' trades changed.</summary>
    public List<Change> SummaryChanges(string account, HashSet<string> before, List<Change> changes)
    {
        HashSet<string> after = SummaryKeys(account);
        return changes.Where(c => c.Row.Type == 3 && (account == null || c.Row.AccountId == account))
            .Select(c => c.Row.S("OfferID")).Distinct().Where(id => before.Contains(id) || after.Contains(id))
            .Select(id => new Change { Update = !before.Contains(id) ? 0 : after.Contains(id) ? 1 : 2, Row = SummaryRow(id, account) })
            .ToList();
    }

    /// <summary>
    /// Calculated columns. Offers: PipCost = PointSize * BASE_UNIT_SIZE. Trades: Close = Bid for a buy,
    /// Ask for a sell; PL in pips and GrossPL in the quote currency from Close and OpenRate;
    /// UsedMargin = MMR * Amount / the account's BaseUnitSize; Stop/Limit = Rate of the S/L order on
    /// the trade (TradeID). Orders: Stop/Limit/StopTrail* of the S/L order attached to it (PrimaryID).
    /// Accounts: sums over the open trades; Equity = Balance + GrossPL; UsableMargin = Equity -
    /// UsedMargin; DayPL = GrossPL + GrossPL of the trades closed today (server time zone).
    /// Summary: per offer over the open trades; Amount = BuyAmount - SellAmount, NetPL = GrossPL -
    /// Commission; BuyClose = Bid, SellClose = Ask.
    /// </summary>
    public object Calc(CoreRow r, string id)
    {
        switch (r.Type)
        {
            case 0:
                return r.D("PointSize") * double.Parse(Prop("BASE_UNIT_SIZE"), Inv);
            case 1:
                List<CoreRow> trades = TradesOf(r.Id).ToList();
                double gross = Math.Round(trades.Sum(t => (double)Calc(t, "GrossPL")), 2);
                double used = Math.Round(trades.Sum(t => (double)Calc(t, "UsedMargin")), 2);
                double equity = r.D("Balance") + gross;
                switch (id)
                {
                    case "GrossPL": return gross;
                    case "UsedMargin": return used;
                    case "Equity": return equity;
                    case "UsableMargin": return equity - used;
                }
                DateTime today = ServerDate(Now);
                return gross + Tables[4].Where(c => c.AccountId == r.Id && ServerDate(c.D("CloseTime")) == today)
                    .Sum(c => c.D("GrossPL"));
            case 2:
                CoreRow stop = Tables[2].FirstOrDefault(o => o.S("Type") == "S" && o.S("PrimaryID") == r.Id);
                CoreRow limit = Tables[2].FirstOrDefault(o => o.S("Type") == "L" && o.S("PrimaryID") == r.Id);
                switch (id)
                {
                    case "Stop": return stop == null ? 0.0 : stop.D("Rate");
                    case "Limit": return limit == null ? 0.0 : limit.D("Rate");
                    case "StopTrailRate": return stop == null ? 0.0 : stop.D("TrailRate");
                    default: return stop == null ? 0 : stop.I("TrailStep");
                }
            case 3:
                CoreRow offer = Tables[0].First(o => o.Id == r.S("OfferID"));
                bool buy = r.S("BuySell") == "B";
                double close = offer.D(buy ? "Bid" : "Ask");
                double diff = (buy ? 1 : -1) * (close - r.D("OpenRate"));
                switch (id)
                {
                    case "Close": return close;
                    case "PL": return Math.Round(diff / offer.D("PointSize"), 1);
                    case "GrossPL": return Math.Round(diff * r.I("Amount"), 2);
                    case "UsedMargin":
                        return offer.D("MMR") * r.I("Amount") / Tables[1].First(a => a.Id == r.AccountId).I("BaseUnitSize");
                }
                CoreRow linked = Tables[2].FirstOrDefault(o => o.S("Type") == id.Substring(0, 1) && o.S("TradeID") == r.Id);
                return linked == null ? 0.0 : linked.D("Rate");
            case 4:
                CoreRow closedOffer = Tables[0].First(o => o.Id == r.S("OfferID"));
                double pips = (r.D("CloseRate") - r.D("OpenRate")) / closedOffer.D("PointSize");
                return Math.Round(r.S("BuySell") == "B" ? pips : -pips, 1);
            default:
                return Summary(r, id);
        }
    }

    private object Summary(CoreRow r, string id)
    {
        CoreRow offer = Tables[0].First(o => o.Id == r.Id);
        List<CoreRow> trades = TradesOf(r.Account).Where(t => t.S("OfferID") == r.Id).ToList();
        List<CoreRow> buys = trades.Where(t => t.S("BuySell") == "B").ToList();
        List<CoreRow> sells = trades.Where(t => t.S("BuySell") != "B").ToList();
        Func<List<CoreRow>, double> amount = ts => ts.Sum(t => (double)t.I("Amount"));
        Func<List<CoreRow>, double> avg = ts => ts.Count == 0 ? 0 : ts.Sum(t => t.I("Amount") * t.D("OpenRate")) / amount(ts);
        Func<List<CoreRow>, double> gross = ts => Math.Round(ts.Sum(t => (double)Calc(t, "GrossPL")), 2);
        Func<List<CoreRow>, double> net = ts => gross(ts) - ts.Sum(t => t.D("Commission"));
        switch (id)
        {
            case "DefaultSortOrder": return Tables[0].IndexOf(offer);
            case "Instrument": return offer.S("Instrument");
            case "SellNetPL": return net(sells);
            case "SellAmount": return amount(sells);
            case "SellAvgOpen": return avg(sells);
            case "BuyClose": return offer.D("Bid");
            case "SellClose": return offer.D("Ask");
            case "BuyAvgOpen": return avg(buys);
            case "BuyAmount": return amount(buys);
            case "BuyNetPL": return net(buys);
            case "Amount": return amount(buys) - amount(sells);
            case "GrossPL": return gross(trades);
            default: return net(trades);
        }
    }

    // ---- changes ----

    private void Insert(CoreRow r)
    {
        Tables[r.Type].Add(r);
        Array.Clear(r.Changed);
        Record(r, 0);
    }

    /// <summary>Records an update of the row; columns names the cells the update changed.</summary>
    private void Update(CoreRow r, params string[] columns)
    {
        Array.Clear(r.Changed);
        foreach (string c in columns)
            r.Changed[r.Schema.Find(c)] = true;
        Record(r, 1);
    }

    private void Delete(CoreRow r)
    {
        Tables[r.Type].Remove(r);
        Array.Clear(r.Changed);
        Record(r, 2);
    }

    private void Record(CoreRow r, int update)
    {
        Change c = new Change { Update = update, Row = r.Copy() };
        mChanges.Add(c);
        if (r.Type == 2)
            mLastOrderUpdate[r.Id] = c;
    }

    public List<Change> TakeChanges()
    {
        List<Change> c = mChanges;
        mChanges = new List<Change>();
        return c;
    }

    private string NextId()
    {
        return (++mNextId).ToString(Inv);
    }

    // ---- requests ----

    /// <summary>Order types: 0 market open, 1 market close, 2 entry, 3 stop/limit on a trade; -1 unknown.</summary>
    private static int Kind(string type)
    {
        switch (type)
        {
            case "O": case "OM": case "OR": case "OL": return 0;
            case "C": case "CM": case "CR": case "CL": return 1;
            case "E": case "SE": case "LE": return 2;
            case "S": case "L": return 3;
            default: return -1;
        }
    }

    private static string Missing(CoreMap m, params int[] parameters)
    {
        foreach (int p in parameters)
            if (!m.Has(p))
                return ParamNames[p] + " is missing";
        return null;
    }

    /// <summary>What makes the value map an invalid command, or null.</summary>
    public static string Validate(CoreMap m)
    {
        string command = m.S(Command);
        switch (command)
        {
            case null:
                return "Command is missing";
            case "CreateOrder":
                string missing = Missing(m, OrderType, AccountID, OfferID, BuySell, Amount);
                int kind = Kind(m.S(OrderType));
                if (missing != null || kind < 0)
                    return missing ?? "Unknown order type " + m.S(OrderType);
                if (kind >= 2 && !m.Has(Rate))
                    return "Rate is missing";
                return kind % 2 == 1 ? Missing(m, TradeID) : null;
            case "EditOrder":
            case "DeleteOrder":
                return Missing(m, OrderID, AccountID);
            case "CreateOCO":
            case "CreateOTO":
                if (m.Children.Count < 2)
                    return command + " needs at least two orders";
                return m.Children.Select(c => c.S(Command) != "CreateOrder" ? "A child of " + command + " must be CreateOrder" : Validate(c))
                    .FirstOrDefault(e => e != null);
            case "JoinToNewContingencyGroup":
                return Missing(m, ContingencyGroupType) ?? NoOrders(m);
            case "JoinToExistingContingencyGroup":
                return Missing(m, ContingencyID) ?? NoOrders(m);
            case "RemoveFromContingencyGroup":
                return NoOrders(m);
            case "SetSubscriptionStatus":
                return Missing(m, OfferID, SubscriptionStatus);
            case "UpdateMarginRequirements":
                return null;
            case "GetLastOrderUpdate":
                return m.Has(Id) ? null : Missing(m, OrderID);
            default:
                return "Unknown command " + command;
        }
    }

    private static string NoOrders(CoreMap m)
    {
        return OrderIds(m).Count == 0 ? "OrderID is missing" : null;
    }

    /// <summary>The orders a contingency command names: its own OrderID and its children's.</summary>
    private static List<string> OrderIds(CoreMap m)
    {
        return new[] { m }.Concat(m.Children).Where(c => c.Has(OrderID)).Select(c => c.S(OrderID)).ToList();
    }

    /// <summary>Does an order request's work; adds the responses (children's first, the request's last).</summary>
    public void Execute(CoreRequest r, List<CoreReader> responses)
    {
        CoreMap m = r.Map;
        CoreReader response = new CoreReader { ResponseType = 10 };
        switch (m.S(Command))
        {
            case "CreateOrder":
                response = OrderResponse(CreateOrder(m, r.RequestID, "", 0, ""));
                break;
            case "CreateOCO":
            case "CreateOTO":
                foreach (CoreRequest c in r.Children)
                    CheckOrder(c.Map);
                int type = m.S(Command) == "CreateOCO" ? 1 : 2;
                string group = NextId(), primary = "";
                foreach (CoreRequest c in r.Children)
                {
                    CoreRow o = CreateOrder(c.Map, c.RequestID, group, type, primary);
                    primary = type == 2 && primary == "" ? o.Id : primary;
                    CoreReader childResponse = OrderResponse(o);
                    childResponse.Values["RequestID"] = c.RequestID;
                    responses.Add(childResponse);
                }
                break;
            case "EditOrder":
                CoreRow edited = Find(2, m.S(OrderID), "Order");
                int[] editable = { Rate, Amount, TrailStep };
                string[] columns = { "Rate", "Amount", "TrailStep" };
                for (int i = 0; i < 3; i++)
                    if (m.Has(editable[i]))
                        edited.Cells[edited.Schema.Find(columns[i])] = i == 0 ? m.D(Rate) : (object)m.I(editable[i]);
                Update(edited, columns.Where((c, i) => m.Has(editable[i])).ToArray());
                break;
            case "DeleteOrder":
                Cancel(Find(2, m.S(OrderID), "Order"));
                break;
            case "JoinToNewContingencyGroup":
                Join(m, NextId(), m.I(ContingencyGroupType));
                break;
            case "JoinToExistingContingencyGroup":
                CoreRow member = Tables[2].FirstOrDefault(o => o.S("ContingentOrderID") == m.S(ContingencyID));
                if (member == null)
                    throw new ServerError("Contingency group " + m.S(ContingencyID) + " is not found");
                Join(m, member.S("ContingentOrderID"), member.I("ContingencyType"));
                break;
            case "RemoveFromContingencyGroup":
                Join(m, "", 0);
                break;
            case "SetSubscriptionStatus":
                CoreRow offer = Find(0, m.S(OfferID), "Offer");
                offer["SubscriptionStatus"] = m.S(SubscriptionStatus);
                Update(offer, "SubscriptionStatus");
                break;
            case "UpdateMarginRequirements":
                response = new CoreReader { ResponseType = 11, Margins = mData.Elements("margin")
                    .ToDictionary(e => (string)e.Attribute("OfferID"), e => (double)e.Attribute("MMR")) };
                break;
            case "GetLastOrderUpdate":
                string id = m.S(OrderID) ?? m.S(Id);
                Change last;
                if (!mLastOrderUpdate.TryGetValue(id, out last))
                    throw new ServerError("Order " + id + " is not found");
                response = new CoreReader { ResponseType = 12, Schema = Schema.Orders };
                response.Rows.Add(last.Row);
                response.Updates.Add(last.Update);
                break;
        }
        responses.Add(response);
    }

    private static CoreReader OrderResponse(CoreRow order)
    {
        CoreReader r = new CoreReader { ResponseType = 8 };
        r.Values["OrderID"] = order.Id;
        // In this stub this is always false, so no order waits for a dealer. The real server can
        // report true here and hold the order for dealer handling.
        r.Values["UnderDealerIntervention"] = false;
        return r;
    }

    private bool IsOpen(CoreRow offer)
    {
        return offer.S("TradingStatus") == "O" && Prop("MARKET_OPEN") == "Y";
    }

    private static double Price(CoreRow offer, string buySell)
    {
        return offer.D(buySell == "B" ? "Ask" : "Bid");
    }

    private void CheckOrder(CoreMap m)
    {
        Find(1, m.S(AccountID), "Account");
        CoreRow offer = Find(0, m.S(OfferID), "Offer");
        int kind = Kind(m.S(OrderType));
        if (kind % 2 == 1)
            Find(3, m.S(TradeID), "Trade");
        if (offer.S("SubscriptionStatus") != "T")
            throw new ServerError("Offer " + offer.Id + " is not tradable");
        if (kind <= 1 && !IsOpen(offer))
            throw new ServerError("The market is closed for " + offer.S("Instrument"));
    }

    /// <summary>
    /// A market open order opens a trade at the current price, a market close order closes (part
    /// of) its trade; both are inserted then deleted. Entry and stop/limit orders stay pending.
    /// RateStop/RateLimit attach S/L orders to the new trade (TradeID) or entry order (PrimaryID).
    /// </summary>
    private CoreRow CreateOrder(CoreMap m, string requestId, string group, int contingencyType, string primary)
    {
        CheckOrder(m);
        CoreRow offer = Find(0, m.S(OfferID), "Offer");
        int kind = Kind(m.S(OrderType));
        double price = Price(offer, m.S(BuySell));
        CoreRow o = NewOrder(m.S(AccountID), requestId, offer.Id, m.S(BuySell), m.I(Amount), m.S(OrderType),
            m.Has(Rate) ? m.D(Rate) : price, kind % 2 == 1 ? m.S(TradeID) : "", primary);
        o["TrailStep"] = m.Has(TrailStep) ? m.I(TrailStep) : 0;
        o["TimeInForce"] = m.S(TimeInForce) ?? "GTC";
        o["ContingentOrderID"] = group;
        o["ContingencyType"] = contingencyType;
        Insert(o);
        if (kind == 0)
            Attach(m, o, OpenTrade(o, price), "");
        else if (kind == 1)
            CloseTrade(o, Find(3, o.S("TradeID"), "Trade"), price);
        else if (kind == 2)
            Attach(m, o, "", o.Id);
        if (kind <= 1)
        {
            o["ExecutionRate"] = price;
            o["Status"] = "F";
            Delete(o);
        }
        return o;
    }

    private CoreRow NewOrder(string account, string requestId, string offerId, string buySell, int amount,
        string type, double rate, string tradeId, string primary)
    {
        CoreRow o = NewRow(Schema.Orders, account);
        o["OrderID"] = NextId();
        o["RequestID"] = requestId;
        o["OfferID"] = offerId;
        o["BuySell"] = buySell;
        o["Amount"] = o["OriginAmount"] = amount;
        o["Type"] = type;
        o["Stage"] = Kind(type) % 2 == 0 ? "O" : "C";
        o["Status"] = "W";
        o["StatusTime"] = Now;
        o["Rate"] = rate;
        o["TradeID"] = tradeId;
        o["PrimaryID"] = primary;
        return o;
    }

    private void Attach(CoreMap m, CoreRow parent, string tradeId, string primary)
    {
        int[] rates = { RateStop, RateLimit };
        for (int i = 0; i < 2; i++)
        {
            if (!m.Has(rates[i]))
                continue;
            CoreRow o = NewOrder(parent.AccountId, parent.S("RequestID"), parent.S("OfferID"),
                parent.S("BuySell") == "B" ? "S" : "B", parent.I("Amount"), i == 0 ? "S" : "L", m.D(rates[i]), tradeId, primary);
            o["TimeInForce"] = "GTC";
            o["TrailStep"] = i == 0 && m.Has(TrailStepStop) ? m.I(TrailStepStop) : 0;
            Insert(o);
        }
    }

    private string OpenTrade(CoreRow order, double price)
    {
        CoreRow t = NewRow(Schema.Trades, order.AccountId);
        t["TradeID"] = NextId();
        t["OfferID"] = order.S("OfferID");
        t["Amount"] = order.I("Amount");
        t["BuySell"] = order.S("BuySell");
        t["OpenRate"] = price;
        t["OpenTime"] = Now;
        t["OpenOrderID"] = order.Id;
        Insert(t);
        order["TradeID"] = t.Id;
        Update(Tables[1].First(a => a.Id == order.AccountId), AccountFigures);
        return t.Id;
    }

    /// <summary>Closes the order's amount of the trade: a closed trade row, Balance += its GrossPL.</summary>
    private void CloseTrade(CoreRow order, CoreRow trade, double price)
    {
        int amount = Math.Min(order.I("Amount"), trade.I("Amount"));
        bool whole = amount == trade.I("Amount");
        CoreRow c = NewRow(Schema.ClosedTrades, trade.AccountId);
        c["TradeID"] = whole ? trade.Id : NextId();
        c["OfferID"] = trade.S("OfferID");
        c["Amount"] = amount;
        c["BuySell"] = trade.S("BuySell");
        c["OpenRate"] = trade.D("OpenRate");
        c["OpenTime"] = trade.D("OpenTime");
        c["CloseRate"] = price;
        c["CloseTime"] = Now;
        c["GrossPL"] = Math.Round((trade.S("BuySell") == "B" ? 1 : -1) * (price - trade.D("OpenRate")) * amount, 2);
        Insert(c);
        CapClosedTrades();
        if (whole)
        {
            foreach (CoreRow o in Tables[2].Where(o => o.S("TradeID") == trade.Id && o != order).ToList())
                Cancel(o);
            Delete(trade);
        }
        else
        {
            trade["Amount"] = trade.I("Amount") - amount;
            Update(trade, "Amount");
        }
        CoreRow account = Tables[1].First(a => a.Id == trade.AccountId);
        account["Balance"] = account.D("Balance") + c.D("GrossPL");
        Update(account, AccountFigures.Append("Balance").ToArray());
    }

    /// <summary>Keeps the latest closed trades, as many as the transport's closed history size.</summary>
    private void CapClosedTrades()
    {
        while (Tables[4].Count > Module1.ClosedHistorySize)
            Delete(Tables[4][0]);
    }

    /// <summary>Deletes an order and the orders attached to it (PrimaryID).</summary>
    private void Cancel(CoreRow order)
    {
        foreach (CoreRow o in Tables[2].Where(o => o.S("PrimaryID") == order.Id).ToList())
            Cancel(o);
        order["Status"] = "C";
        Delete(order);
    }

    /// <summary>Puts the named orders in the group (ContingentOrderID, ContingencyType); "" and 0 take them out.</summary>
    private void Join(CoreMap m, string group, int type)
    {
        List<CoreRow> orders = OrderIds(m).Select(id => Find(2, id, "Order")).ToList();
        foreach (CoreRow o in orders)
        {
            o["ContingentOrderID"] = group;
            o["ContingencyType"] = type;
            if (type == 0)
                o["PrimaryID"] = "";
            Update(o, "ContingentOrderID", "ContingencyType");
        }
    }

    public void ApplyMargins(Dictionary<string, double> margins)
    {
        foreach (CoreRow offer in Tables[0].Where(o => margins.ContainsKey(o.Id)))
        {
            offer["MMR"] = margins[offer.Id];
            Update(offer, "MMR");
        }
    }

    public CoreReader TableReader(int type, string account)
    {
        CoreReader r = new CoreReader { ResponseType = ResponseTypes[type], Schema = Schema.ByType[type] };
        r.Rows.AddRange(RowsOf(type, account).Select(x => x.Copy()));
        return r;
    }

    public CoreReader PropertiesResponse()
    {
        CoreReader r = new CoreReader { ResponseType = 9 };
        r.Values["properties"] = new XElement("properties", mProperties.Select(p =>
            new XElement("property", new XAttribute("name", p.Key), new XAttribute("value", p.Value)))).ToString();
        return r;
    }

    /// <summary>
    /// The instrument's ticks within [From, To] (0: no bound); for a bar timeframe, bars (UTC
    /// boundaries; a week starts on Sunday) of OHLC prices and summed volume; the latest MaxBars.
    /// </summary>
    public CoreReader Snapshot(CoreRequest request)
    {
        int unit = (int)request.Timeframe.Value("Unit"), size = (int)request.Timeframe.Value("Size");
        CoreReader r = new CoreReader { ResponseType = 1, Schema = Schema.Snapshot };
        CoreRow bar = null;
        foreach (XElement e in mData.Elements("tick").Where(e => (string)e.Attribute("instrument") == request.Instrument)
            .OrderBy(e => Date((string)e.Attribute("time"))))
        {
            double time = Date((string)e.Attribute("time")), bid = (double)e.Attribute("bid"), ask = (double)e.Attribute("ask");
            if (time < request.From || request.To != 0 && time > request.To)
                continue;
            double start = unit == 0 ? time : BarStart(time, unit, size);
            if (unit == 0 || bar == null || (double)bar.Cells[0] != start)
            {
                bar = new CoreRow(Schema.Snapshot, this);
                bar.Cells[0] = start;
                bar.Cells[1] = unit == 0 ? bid : (object)null;
                bar.Cells[2] = unit == 0 ? ask : (object)null;
                bar.Cells[3] = bar.Cells[4] = bar.Cells[5] = unit == 0 ? null : (object)bid;
                bar.Cells[7] = bar.Cells[8] = bar.Cells[9] = unit == 0 ? null : (object)ask;
                bar.Cells[11] = 0;
                r.Rows.Add(bar);
            }
            if (unit != 0)
            {
                bar.Cells[4] = Math.Max((double)bar.Cells[4], bid);
                bar.Cells[5] = Math.Min((double)bar.Cells[5], bid);
                bar.Cells[6] = bid;
                bar.Cells[8] = Math.Max((double)bar.Cells[8], ask);
                bar.Cells[9] = Math.Min((double)bar.Cells[9], ask);
                bar.Cells[10] = ask;
            }
            bar.Cells[11] = (int)bar.Cells[11] + (int)e.Attribute("volume");
        }
        if (request.MaxBars > 0 && r.Rows.Count > request.MaxBars)
            r.Rows.RemoveRange(0, r.Rows.Count - request.MaxBars);
        r.Values["isBar"] = unit != 0;
        r.Values["LastBarVolume"] = r.Rows.Count == 0 ? 0 : r.Rows.Last().Cells[11];
        r.Values["LastBarTime"] = r.Rows.Count == 0 ? 0.0 : r.Rows.Last().Cells[0];
        return r;
    }

    private static double BarStart(double time, int unit, int size)
    {
        DateTime d = DateTime.FromOADate(time);
        switch (unit)
        {
            case 1: d = d.Date.AddHours(d.Hour).AddMinutes(d.Minute - d.Minute % size); break;
            case 2: d = d.Date.AddHours(d.Hour - d.Hour % size); break;
            case 3: d = d.Date; break;
            case 4: d = d.Date.AddDays(-(int)d.DayOfWeek); break;
            case 5: d = new DateTime(d.Year, d.Month, 1); break;
            default: d = new DateTime(d.Year, 1, 1); break;
        }
        return d.ToOADate();
    }

    // ---- rules ----

    /// <summary>
    /// The trailing checks (no instrument) from TRAILING_DYNAMIC / TRAILING_FLUCTUATE ("Y"); -2 hidden
    /// for an unknown or disabled ("D") instrument; the canCreate*/canChange* checks (but
    /// canChangeOfferSubscription) 0 when the market is closed or the offer is not tradable ("T"); else 1.
    /// </summary>
    public int Permission(string check, string instrument)
    {
        if (check.StartsWith("canUseDynamicTrailing"))
            return Prop("TRAILING_DYNAMIC") == "Y" ? 1 : 0;
        if (check.StartsWith("canUseFluctuateTrailing"))
            return Prop("TRAILING_FLUCTUATE") == "Y" ? 1 : 0;
        CoreRow offer = ByInstrument(instrument);
        if (offer == null || offer.S("SubscriptionStatus") == "D")
            return -2;
        bool trading = check.StartsWith("canCreate") || check.StartsWith("canChange") && check != "canChangeOfferSubscription";
        return trading && !(IsOpen(offer) && offer.S("SubscriptionStatus") == "T") ? 0 : 1;
    }

    /// <summary>
    /// COND_DIST, COND_DIST_ENTRY, TRAILING_FLUCTUATE_PTS_MIN/MAX; quantities from the account's
    /// BaseUnitSize (BASE_UNIT_SIZE without an account): min = base unit, max = 10000 base units;
    /// market status 0 open (TradingStatus "O" and MARKET_OPEN "Y"), 1 closed.
    /// </summary>
    public int Setting(string name, string instrument, CoreRow account)
    {
        int unit = account != null ? account.I("BaseUnitSize") : PropI("BASE_UNIT_SIZE");
        switch (name)
        {
            case "getCondDistStopForTrade":
            case "getCondDistLimitForTrade": return PropI("COND_DIST");
            case "getCondDistEntryStop":
            case "getCondDistEntryLimit": return PropI("COND_DIST_ENTRY");
            case "getMinQuantity":
            case "getBaseUnitSize": return unit;
            // The maximum here is always 10000 times the base unit. The real trading settings take
            // this limit from the server for each instrument and account.
            case "getMaxQuantity": return unit * 10000;
            case "getMarketStatus":
                CoreRow offer = ByInstrument(instrument);
                return offer != null && IsOpen(offer) ? 0 : 1;
            case "getMinTrailingStep": return PropI("TRAILING_FLUCTUATE_PTS_MIN");
            case "getMaxTrailingStep": return PropI("TRAILING_FLUCTUATE_PTS_MAX");
            default: return 0;
        }
    }

    public TimeZoneInfo ServerZone
    {
        get { return TimeZoneInfo.FindSystemTimeZoneById(Prop("BASE_TIME_ZONE")); }
    }

    private DateTime ServerDate(double utc)
    {
        return TimeZoneInfo.ConvertTimeFromUtc(DateTime.FromOADate(utc), ServerZone).Date;
    }

    /// <summary>The report base (server attribute "report") with the values as query parameters.</summary>
    public string ReportUrl(CoreRow account, double from, double to, string format, string reportType, string lang, int codePage)
    {
        Func<string, string> q = s => Uri.EscapeDataString(s ?? "");
        return (string)mData.Attribute("report") + "?account=" + q(account.Id) +
            "&from=" + DateTime.FromOADate(from).ToString("yyyy-MM-dd", Inv) + "&to=" + DateTime.FromOADate(to).ToString("yyyy-MM-dd", Inv) +
            "&format=" + q(format) + "&type=" + q(reportType) + "&lang=" + q(lang) + "&cp=" + codePage.ToString(Inv);
    }
}
