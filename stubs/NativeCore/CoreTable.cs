// Stand-in for the native trading core: table schemas, rows, tables, table managers and readers.
using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// The columns of a table: ID and type (Integer 0, Double 1, String 2, Date 3, Boolean 4). A column
/// written with a '*' is calculated by the server from prices and trades; the key column is first.
/// </summary>
internal sealed class Schema
{
    public readonly int TableType;
    public readonly string[] Ids;
    public readonly int[] Types;
    public readonly bool[] Calc;

    public Schema(int tableType, string spec)
    {
        string[] w = spec.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        TableType = tableType;
        Ids = new string[w.Length / 2];
        Types = new int[Ids.Length];
        Calc = new bool[Ids.Length];
        for (int i = 0; i < Ids.Length; i++)
        {
            Calc[i] = w[2 * i][0] == '*';
            Ids[i] = w[2 * i].TrimStart('*');
            Types[i] = "idstb".IndexOf(w[2 * i + 1]);
        }
    }

    public int Find(string id) { return Array.IndexOf(Ids, id); }

    public static object Default(int type)
    {
        return type == 0 ? 0 : type == 2 ? "" : type == 4 ? (object)false : 0.0;
    }

    public static readonly Schema Offers = new Schema(0, "OfferID s Instrument s Bid d Ask d Digits i PointSize d " +
        "SubscriptionStatus s TradingStatus s Time t MMR d *PipCost d");
    public static readonly Schema Accounts = new Schema(1, "AccountID s AccountName s AccountKind s Balance d " +
        "*UsedMargin d BaseUnitSize i MarginCallFlag s *Equity d *DayPL d *UsableMargin d *GrossPL d");
    public static readonly Schema Orders = new Schema(2, "OrderID s RequestID s Rate d ExecutionRate d RateMin d " +
        "RateMax d TradeID s AccountID s AccountName s OfferID s NetQuantity b BuySell s Stage s Type s Status s " +
        "StatusTime t Amount i Lifetime d AtMarket d TrailStep i TrailRate d TimeInForce s AccountKind s " +
        "RequestTXT s ContingentOrderID s ContingencyType i PrimaryID s OriginAmount i FilledAmount i " +
        "WorkingIndicator b PegType s PegOffset d ExpireDate t ValueDate s Parties s " +
        "*Stop d *Limit d *StopTrailRate d *StopTrailStep i");
    public static readonly Schema Trades = new Schema(3, "TradeID s AccountID s AccountName s OfferID s Amount i " +
        "BuySell s OpenRate d OpenTime t OpenOrderID s *UsedMargin d Commission d *PL d *GrossPL d *Close d " +
        "*Stop d *Limit d");
    public static readonly Schema ClosedTrades = new Schema(4, "TradeID s AccountID s AccountName s OfferID s " +
        "Amount i BuySell s OpenRate d CloseRate d OpenTime t CloseTime t GrossPL d Commission d *PL d");
    public static readonly Schema Messages = new Schema(5, "MsgID s Time t From s Type s Feature s Text s " +
        "Subject s HTMLFragmentFlag b");
    public static readonly Schema Summary = new Schema(6, "OfferID s *DefaultSortOrder i *Instrument s " +
        "*SellNetPL d *SellAmount d *SellAvgOpen d *BuyClose d *SellClose d *BuyAvgOpen d *BuyAmount d " +
        "*BuyNetPL d *Amount d *GrossPL d *NetPL d");
    public static readonly Schema Snapshot = new Schema(-1, "Date t Bid d Ask d BidOpen d BidHigh d BidLow d " +
        "BidClose d AskOpen d AskHigh d AskLow d AskClose d Volume i");
    public static readonly Schema[] ByType = { Offers, Accounts, Orders, Trades, ClosedTrades, Messages, Summary };
}

/// <summary>
/// A row: stored cells (null = not valid), the columns its last update changed, and the server that
/// calculates its calculated cells. Account narrows a summary row to one account (null: all).
/// </summary>
internal sealed class CoreRow : CoreObject
{
    public Schema Schema;
    public object[] Cells;
    public bool[] Changed;
    public Server Server;
    public string Account;

    public CoreRow(Schema schema, Server server)
    {
        Schema = schema;
        Server = server;
        Cells = new object[schema.Ids.Length];
        Changed = new bool[Cells.Length];
    }

    public override int Type { get { return Schema.TableType; } }
    public string Id { get { return (string)Cells[0]; } }

    public object Get(int column)
    {
        if (Schema.Calc[column])
            return Server.Calc(this, Schema.Ids[column]);
        return Cells[column] ?? Schema.Default(Schema.Types[column]);
    }

    /// <summary>In NoPrice mode the offers' Bid and Ask are not valid.</summary>
    public bool Valid(int column)
    {
        if (Schema == Schema.Offers && column <= 3 && column >= 2 && Server.NoPrice)
            return false;
        return Schema.Calc[column] || Cells[column] != null;
    }

    public object this[string id]
    {
        get { return Get(Schema.Find(id)); }
        set { Cells[Schema.Find(id)] = value; }
    }

    public string S(string id) { return (string)this[id]; }
    public double D(string id) { return Convert.ToDouble(this[id]); }
    public int I(string id) { return Convert.ToInt32(this[id]); }

    /// <summary>The account the row belongs to; null for rows of every account (offers, messages).</summary>
    public string AccountId
    {
        get { int c = Schema.Find("AccountID"); return c < 0 ? Account : (string)Cells[c]; }
    }

    public override object Value(string name)
    {
        int c = Schema.Find(name);
        return c < 0 ? null : Get(c);
    }

    public CoreRow Copy()
    {
        CoreRow r = (CoreRow)MemberwiseClone();
        r.Cells = (object[])Cells.Clone();
        r.Changed = (bool[])Changed.Clone();
        return r;
    }
}

/// <summary>One row change: update type 0 insert, 1 update, 2 delete; Row is the row as it was then.</summary>
internal struct Change
{
    public int Update;
    public CoreRow Row;
}

/// <summary>A table of a table manager: the server's rows the manager sees.</summary>
internal sealed class CoreTable : CoreObject
{
    public TableManager Manager;
    public int TableType;
    public List<INativeTableListener> Listeners = new List<INativeTableListener>();

    public Schema Schema { get { return Schema.ByType[TableType]; } }

    public List<CoreRow> Rows
    {
        get
        {
            Server server = Manager.Session.Server;
            return server == null ? new List<CoreRow>() : server.RowsOf(TableType, Manager.Account);
        }
    }

    public override int Type { get { return TableType; } }
    public override int Count { get { return Rows.Count; } }
    public override object Row(int index) { return Rows[index]; }
}

/// <summary>
/// The tables of a session, or of one account of it (Account). While updates are locked the row
/// events are held, and delivered in order at the last unlock.
/// </summary>
internal sealed class TableManager : CoreObject
{
    public CoreSession Session;
    public string Account;
    public int ManagerStatus;
    public int Locks;
    public CoreTable[] Tables = new CoreTable[7];
    private List<Change> mHeld = new List<Change>();

    public override int Status { get { return ManagerStatus; } }

    public CoreTable Table(int type)
    {
        return Tables[type] ?? (Tables[type] = new CoreTable { Manager = this, TableType = type });
    }

    public bool Sees(CoreRow row)
    {
        return Account == null || (row.AccountId ?? Account) == Account;
    }

    public void Deliver(IEnumerable<Change> changes)
    {
        foreach (Change c in changes.Where(c => Sees(c.Row)))
        {
            if (Locks > 0)
                mHeld.Add(c);
            else
                Fire(c);
        }
    }

    public void Unlock()
    {
        if (Locks == 0 || --Locks > 0)
            return;
        List<Change> held = mHeld;
        mHeld = new List<Change>();
        foreach (Change c in held)
            Fire(c);
    }

    private unsafe void Fire(Change c)
    {
        foreach (INativeTableListener l in Table(c.Row.Type).Listeners.ToArray())
            l.onRowEvent(c.Update, c.Row.Id, (IntPtr)Refs.New(c.Row));
    }
}

/// <summary>
/// A response and its reader: table rows (table readers, market data), the changes of an updates
/// reader (Rows with Updates), named values, and the margins of a margin requirements response.
/// </summary>
internal sealed class CoreReader : CoreObject
{
    public int ResponseType;
    public Schema Schema;
    public List<CoreRow> Rows = new List<CoreRow>();
    public List<int> Updates = new List<int>();
    public Dictionary<string, object> Values = new Dictionary<string, object>();
    public Dictionary<string, double> Margins;

    public override int Type { get { return ResponseType; } }
    public override int Count { get { return Rows.Count; } }
    public override object Row(int index) { return Rows[index]; }

    public override object Value(string name)
    {
        object v;
        return Values.TryGetValue(name, out v) ? v : null;
    }
}
