// Stand-in for the native trading core: a session (login flow, listeners, table managers) and the
// requests it sends to the stand-in trading server. Everything runs synchronously on the caller's
// thread: the notifications are raised, in order, before the call returns.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

internal sealed class CoreSession : CoreObject
{
    public int SessionStatus;
    public List<INativeSessionListener> Listeners = new List<INativeSessionListener>();
    public bool UseTables;
    public TableManager Manager;
    public List<TableManager> AccountManagers = new List<TableManager>();
    public string LastError = "";
    public int PriceMode;
    /// <summary>The server state of the logged-in user; null when not connected.</summary>
    public Server Server;
    private XElement mData;
    private XElement mUser;
    private int mRequests;

    public override int Status { get { return SessionStatus; } }

    private void SetStatus(int status)
    {
        SessionStatus = status;
        foreach (INativeSessionListener l in Listeners.ToArray())
            l.onSessionStatusChanged(status);
    }

    private void FailLogin(string message)
    {
        LastError = message;
        mData = mUser = null;
        foreach (INativeSessionListener l in Listeners.ToArray())
            l.onLoginFailed(message);
        SetStatus(0);
    }

    /// <summary>url is the path of the server's data file (server.xml).</summary>
    public void Login(string user, string password, string url, string connection)
    {
        SetStatus(1);
        XElement data;
        try
        {
            data = XElement.Load(url);
        }
        catch (Exception e)
        {
            FailLogin("Cannot connect to " + url + ": " + e.Message);
            return;
        }
        XElement u = data.Elements("user").FirstOrDefault(e => (string)e.Attribute("name") == user);
        if (u == null || (string)u.Attribute("password") != password)
        {
            FailLogin("Incorrect user name or password");
            return;
        }
        if (!((string)u.Attribute("connections")).Split(' ').Contains(connection, StringComparer.OrdinalIgnoreCase))
        {
            FailLogin("Connection " + connection + " is not available for " + user);
            return;
        }
        mData = data;
        mUser = u;
        List<XElement> sessions = u.Elements("session").ToList();
        if (sessions.Count > 1)
            SetStatus(2);
        else
            Open(sessions.Count == 0 ? null : (string)sessions[0].Attribute("id"));
    }

    public CoreList Descriptors()
    {
        CoreList list = new CoreList();
        if (mUser == null)
            return list;
        foreach (XElement s in mUser.Elements("session"))
        {
            Named d = new Named();
            d.Values["Id"] = (string)s.Attribute("id");
            d.Values["Name"] = (string)s.Attribute("name");
            d.Values["Description"] = (string)s.Attribute("description");
            d.Values["RequiresPin"] = !string.IsNullOrEmpty((string)s.Attribute("pin"));
            list.Items.Add(d);
        }
        return list;
    }

    public void SetTradingSession(string id, string pin)
    {
        if (SessionStatus != 2)
            return;
        XElement s = mUser.Elements("session").FirstOrDefault(e => (string)e.Attribute("id") == id);
        if (s == null)
            FailLogin("Unknown trading session " + id);
        else if (((string)s.Attribute("pin") ?? "") != (pin ?? ""))
            FailLogin("Incorrect PIN for trading session " + id);
        else
            Open(id);
    }

    private unsafe void Open(string tradingSession)
    {
        Server = new Server(this, mData, mUser, tradingSession);
        SetStatus(3);
        if (!UseTables)
            return;
        Manager = new TableManager { Session = this };
        NotifyManager();
        Manager.ManagerStatus = 1;
        foreach (CoreTable t in Manager.Tables.Where(t => t != null))
            foreach (INativeTableListener l in t.Listeners.ToArray())
                l.onStatusChanged(2);
        NotifyManager();
    }

    private unsafe void NotifyManager()
    {
        foreach (INativeSessionListener l in Listeners.ToArray())
            l.onTableManagerStatusChanged(Manager.ManagerStatus, (IntPtr)Refs.New(Manager));
    }

    public void Logout()
    {
        SetStatus(5);
        Server = null;
        Manager = null;
        AccountManagers.Clear();
        mData = mUser = null;
        SetStatus(0);
    }

    /// <summary>A manager whose tables hold one account's rows (offers and messages: all).</summary>
    public TableManager ManagerFor(string accountId)
    {
        if (Manager == null || !Server.RowsOf(1, null).Any(a => a.Id == accountId))
            return null;
        TableManager m = AccountManagers.FirstOrDefault(x => x.Account == accountId);
        if (m == null)
        {
            m = new TableManager { Session = this, Account = accountId, ManagerStatus = 1 };
            AccountManagers.Add(m);
        }
        return m;
    }

    public string NextRequestId()
    {
        return "req-" + ++mRequests;
    }

    public CoreRequest CreateOrderRequest(CoreMap map)
    {
        LastError = Server.Validate(map) ?? "";
        return LastError != "" ? null : NewOrderRequest(map.Clone());
    }

    private CoreRequest NewOrderRequest(CoreMap map)
    {
        CoreRequest r = new CoreRequest { RequestID = NextRequestId(), Map = map };
        foreach (CoreMap child in map.Children)
            r.Children.Add(NewOrderRequest(child));
        return r;
    }

    /// <summary>
    /// Does the request's work, then raises the row events, onTablesUpdates and onRequestCompleted
    /// (children first, then the request), or onRequestFailed.
    /// </summary>
    public unsafe void SendRequest(CoreRequest r)
    {
        if (Server == null || SessionStatus != 3)
        {
            RequestFailed(r.RequestID, "The session is not connected");
            return;
        }
        List<HashSet<string>> before = Views().Select(a => Server.SummaryKeys(a)).ToList();
        List<CoreReader> responses = new List<CoreReader>();
        try
        {
            if (r.Map != null)
                Server.Execute(r, responses);
            else if (r.Timeframe != null)
                responses.Add(Server.Snapshot(r));
            else
                responses.Add(Server.TableReader(r.TableType, r.Account));
        }
        catch (ServerError e)
        {
            RequestFailed(r.RequestID, e.Message);
            return;
        }
        responses[responses.Count - 1].Values["RequestID"] = r.RequestID;
        Publish(before);
        foreach (CoreReader response in responses)
            foreach (INativeSessionListener l in Listeners.ToArray())
                l.onRequestCompleted((string)response.Value("RequestID"), (IntPtr)Refs.New(response));
    }

    private void RequestFailed(string requestId, string message)
    {
        LastError = message;
        foreach (INativeSessionListener l in Listeners.ToArray())
            l.onRequestFailed(requestId, message);
    }

    private List<string> Views()
    {
        List<string> views = new List<string> { null };
        views.AddRange(AccountManagers.Select(m => m.Account));
        return views;
    }

    /// <summary>
    /// Sends the server's changes (with the summary changes of each view: the session and each
    /// account manager) to the table managers, then to onTablesUpdates.
    /// </summary>
    public unsafe void Publish(List<HashSet<string>> summaryBefore)
    {
        List<Change> changes = Server.TakeChanges();
        if (changes.Count == 0)
            return;
        List<Change> all = changes.Concat(Server.SummaryChanges(null, summaryBefore[0], changes)).ToList();
        if (Manager != null)
            Manager.Deliver(all);
        for (int i = 0; i < AccountManagers.Count; i++)
        {
            TableManager m = AccountManagers[i];
            m.Deliver(changes.Concat(Server.SummaryChanges(m.Account, summaryBefore[i + 1], changes)));
        }
        CoreReader updates = new CoreReader { ResponseType = 0 };
        updates.Rows.AddRange(all.Select(c => c.Row));
        updates.Updates.AddRange(all.Select(c => c.Update));
        updates.Values["ServerTime"] = DateTime.UtcNow.ToOADate();
        foreach (INativeSessionListener l in Listeners.ToArray())
            l.onTablesUpdates((IntPtr)Refs.New(updates));
    }

    public void ApplyMargins(CoreReader response)
    {
        List<HashSet<string>> before = Views().Select(a => Server.SummaryKeys(a)).ToList();
        Server.ApplyMargins(response.Margins);
        Publish(before);
    }
}

/// <summary>A value map: values by O2GRequestParamsEnum number, and child maps.</summary>
internal sealed class CoreMap : CoreObject
{
    public Dictionary<int, object> Values = new Dictionary<int, object>();
    public List<CoreMap> Children = new List<CoreMap>();

    public override int Count { get { return Children.Count; } }
    public override object Child(int index) { return Children[index]; }

    public CoreMap Clone()
    {
        CoreMap m = new CoreMap { Values = new Dictionary<int, object>(Values) };
        foreach (CoreMap c in Children)
            m.Children.Add(c.Clone());
        return m;
    }

    public bool Has(int param) { return Values.ContainsKey(param); }

    public string S(int param)
    {
        object v;
        return Values.TryGetValue(param, out v) ? Convert.ToString(v, CultureInfo.InvariantCulture) : null;
    }

    public double D(int param) { return Convert.ToDouble(Values[param], CultureInfo.InvariantCulture); }
    public int I(int param) { return Convert.ToInt32(Values[param], CultureInfo.InvariantCulture); }
}

/// <summary>
/// A request: an order command (Map, with a child request per child map), a table refresh
/// (TableType, Account) or a market data snapshot (Instrument, Timeframe, MaxBars, From, To).
/// </summary>
internal sealed class CoreRequest : CoreObject
{
    public string RequestID;
    public CoreMap Map;
    public List<CoreRequest> Children = new List<CoreRequest>();
    public int TableType;
    public string Account;
    public string Instrument;
    public Named Timeframe;
    public int MaxBars;
    public double From;
    public double To;

    public override int Count { get { return Children.Count; } }
    public override object Child(int index) { return Children[index]; }
    public override object Value(string name) { return name == "RequestID" ? RequestID : null; }
}
