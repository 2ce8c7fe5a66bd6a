// Stand-in for the native trading core: the functions the brirelia wrappers call.
// Nothing here touches the network: the trading server is played by Server (server.xml).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

/// <summary>
/// Receives a session's notifications. The core calls it synchronously, in order, before the
/// call that caused them returns. A pointer handed to a callback belongs to the callee.
/// </summary>
public interface INativeSessionListener
{
    void onSessionStatusChanged(int status);
    void onLoginFailed(string error);
    void onRequestCompleted(string requestId, IntPtr response);
    void onRequestFailed(string requestId, string error);
    void onTablesUpdates(IntPtr response);
    void onTableManagerStatusChanged(int status, IntPtr tableManager);
}

/// <summary>
/// Receives a table's row changes (updateType: 0 insert, 1 update, 2 delete) and status changes.
/// </summary>
public interface INativeTableListener
{
    void onRowEvent(int updateType, string rowId, IntPtr row);
    void onStatusChanged(int status);
}

public static unsafe partial class Module1
{
    // transport values kept by the core
    internal static string ProxyHost, ProxyUser, ProxyPassword, ApplicationId;
    internal static int ProxyPort, Reconnections;
    internal static int ClosedHistorySize = 100;

    private static T Get<T>(void* p) where T : class { return (T)Refs.Get(p); }
    private static CoreObject Obj(void* p) { return (CoreObject)Refs.Get(p); }

    // ---- references: every pointer returned is a new reference, released once by its owner ----
    public static void* addRef(void* obj) { return Refs.AddRef(obj); }
    public static void release(void* obj) { Refs.Release(obj); }

    // ---- transport (kept by the core) ----
    public static void freeBuffer(sbyte* buffer)
    {
        if (buffer != null)
            Marshal.FreeHGlobal((IntPtr)buffer);
    }

    public static void setProxy(sbyte* host, int port, sbyte* user, sbyte* password)
    {
        ProxyHost = Marshal.PtrToStringAnsi((IntPtr)host);
        ProxyPort = port;
        ProxyUser = Marshal.PtrToStringAnsi((IntPtr)user);
        ProxyPassword = Marshal.PtrToStringAnsi((IntPtr)password);
    }

    public static void setNumberOfReconnections(int numberOfReconnections) { Reconnections = numberOfReconnections; }
    public static void setClosedHistorySize(int closedHistorySize) { ClosedHistorySize = closedHistorySize; }
    public static int getClosedHistorySize() { return ClosedHistorySize; }
    public static void setApplicationID(sbyte* applicationId) { ApplicationId = Marshal.PtrToStringAnsi((IntPtr)applicationId); }

    // ---- table iterators ----
    public static IO2GTableIterator* createIterator()
    {
        IO2GTableIterator* iterator = (IO2GTableIterator*)NativeMemory.AllocZeroed(40);
        iterator->Position = -1;
        return iterator;
    }

    public static void ReleaseIterator(IO2GTableIterator* iterator) { }
    public static void delete(IO2GTableIterator* iterator, ulong size) { NativeMemory.Free(iterator); }
    public static void reset(IO2GTableIterator* iterator) { iterator->Position = -1; }

    // ---- listeners (session: INativeSessionListener, table: INativeTableListener) ----
    public static void subscribe(void* obj, object listener)
    {
        CoreSession session = Refs.Get(obj) as CoreSession;
        if (session != null && !session.Listeners.Contains(listener))
            session.Listeners.Add((INativeSessionListener)listener);
        else if (session == null && !Get<CoreTable>(obj).Listeners.Contains(listener))
            Get<CoreTable>(obj).Listeners.Add((INativeTableListener)listener);
    }

    public static void unsubscribe(void* obj, object listener)
    {
        CoreSession session = Refs.Get(obj) as CoreSession;
        if (session != null)
            session.Listeners.Remove((INativeSessionListener)listener);
        else
            Get<CoreTable>(obj).Listeners.Remove((INativeTableListener)listener);
    }

    // ---- session ----
    public static IO2GSession* createSession() { return (IO2GSession*)Refs.New(new CoreSession()); }
    public static void login(void* session, string user, string password, string url, string connection) { Get<CoreSession>(session).Login(user, password, url, connection); }
    public static void logout(void* session) { Get<CoreSession>(session).Logout(); }
    /// <summary>Status of a session or a table manager.</summary>
    public static int getStatus(void* obj) { return Obj(obj).Status; }
    /// <summary>A list (getCount/getChild) of descriptors (getValue: Id, Name, Description, RequiresPin).</summary>
    public static void* getTradingSessionDescriptors(void* session) { return Refs.New(Get<CoreSession>(session).Descriptors()); }
    public static void setTradingSession(void* session, string sessionId, string pin) { Get<CoreSession>(session).SetTradingSession(sessionId, pin); }
    /// <summary>The current time in UTC.</summary>
    public static double getServerTime(void* session) { return DateTime.UtcNow.ToOADate(); }

    public static string getReportURL(void* session, void* accountRow, double dateFrom, double dateTo, string format, string reportType, string langId, int ansiCP)
    {
        Server server = Get<CoreSession>(session).Server;
        return server == null ? null : server.ReportUrl(Get<CoreRow>(accountRow), dateFrom, dateTo, format, reportType, langId, ansiCP);
    }

    /// <summary>0 Default; 1 NoPrice: the offers' Bid and Ask cells are not valid (isCellValid false).</summary>
    public static int getPriceUpdateMode(void* session) { return Get<CoreSession>(session).PriceMode; }
    public static void setPriceUpdateMode(void* session, int mode) { Get<CoreSession>(session).PriceMode = mode; }
    public static void useTableManager(void* session, int mode) { Get<CoreSession>(session).UseTables = mode == 1; }
    public static void* getTableManager(void* session) { return Refs.New(Get<CoreSession>(session).Manager); }
    public static void* getTableManagerByAccount(void* session, string accountId) { return Refs.New(Get<CoreSession>(session).ManagerFor(accountId)); }
    public static void sendRequest(void* session, void* request) { Get<CoreSession>(session).SendRequest(Get<CoreRequest>(request)); }
    public static string getLastError(void* session) { return Get<CoreSession>(session).LastError; }

    // ---- table manager ----
    public static void* getTable(void* tableManager, int tableType) { return Refs.New(Get<TableManager>(tableManager).Table(tableType)); }
    public static void lockUpdates(void* tableManager) { Get<TableManager>(tableManager).Locks++; }
    public static void unlockUpdates(void* tableManager) { Get<TableManager>(tableManager).Unlock(); }

    // ---- cells: tables, rows, table readers and the other row holders read them the same way ----
    private static Schema SchemaOf(void* obj)
    {
        object o = Refs.Get(obj);
        return o is CoreRow ? ((CoreRow)o).Schema : o is CoreTable ? ((CoreTable)o).Schema : ((CoreReader)o).Schema;
    }

    private static CoreRow RowOf(void* obj, int row)
    {
        return Refs.Get(obj) as CoreRow ?? (CoreRow)Obj(obj).Row(row);
    }

    /// <summary>Table type of a table or row; response type of a response (so of a reader too: a reader is its response).</summary>
    public static int getType(void* obj) { return Obj(obj).Type; }
    /// <summary>Rows of a table or reader, updates of an updates reader, bars or ticks of a snapshot, children of a list, value map or request.</summary>
    public static int getCount(void* obj) { return Obj(obj).Count; }
    public static void* getRow(void* obj, int index) { return Refs.New(Obj(obj).Row(index)); }
    public static void* getChild(void* obj, int index) { return Refs.New(Obj(obj).Child(index)); }
    public static int getColumnCount(void* obj) { Schema s = SchemaOf(obj); return s == null ? 0 : s.Ids.Length; }
    public static string getColumnID(void* obj, int column) { return SchemaOf(obj).Ids[column]; }
    public static int getColumnType(void* obj, int column) { return SchemaOf(obj).Types[column]; }
    public static int findColumn(void* obj, string columnId) { Schema s = SchemaOf(obj); return s == null ? -1 : s.Find(columnId); }
    /// <summary>int, double, string or bool; a date is its OLE automation double. The row index is ignored for a row.</summary>
    public static object getCell(void* obj, int row, int column) { return RowOf(obj, row).Get(column); }
    public static bool isCellValid(void* obj, int row, int column) { return RowOf(obj, row).Valid(column); }
    public static bool isCellChanged(void* row, int column) { return Get<CoreRow>(row).Changed[column]; }
    /// <summary>A row's cell by column ID, or a named value of any other object.</summary>
    public static object getValue(void* obj, string name) { return Obj(obj).Value(name); }

    public static void* findRow(void* table, string id)
    {
        CoreObject t = Obj(table);
        for (int i = 0; i < t.Count; i++)
            if (((CoreRow)t.Row(i)).Id == id)
                return Refs.New(t.Row(i));
        return null;
    }

    /// <summary>
    /// The next row after the iterator's position whose cells match: for each distinct column named,
    /// the cell equals one of the values given for it (values from Utils.ObjectToIntPtr, read by the
    /// column's type). No columns: any row; an unknown column: none. Moves the iterator; null at the end.
    /// </summary>
    public static void* getNextRow(void* table, IO2GTableIterator* iterator, string[] columns, IntPtr[] values)
    {
        CoreObject t = Obj(table);
        Schema schema = SchemaOf(table);
        columns = columns ?? new string[0];
        if (columns.Any(c => schema.Find(c) < 0))
            return null;
        List<object> wanted = columns.Select((c, i) => ReadValue(values[i], schema.Types[schema.Find(c)])).ToList();
        int count = t.Count;
        for (int i = iterator->Position + 1; i < count; i++)
        {
            CoreRow row = (CoreRow)t.Row(i);
            if (columns.Distinct().All(c =>
                columns.Select((name, k) => name == c && Equals(row.Get(schema.Find(c)), wanted[k])).Any(match => match)))
            {
                iterator->Position = i;
                return Refs.New(row);
            }
        }
        iterator->Position = count;
        return null;
    }

    private static object ReadValue(IntPtr value, int columnType)
    {
        switch (columnType)
        {
            case 0: return Marshal.ReadInt32(value);
            case 2: return Marshal.PtrToStringAnsi(value);
            case 4: return Marshal.ReadInt32(value) != 0;
            default: return BitConverter.Int64BitsToDouble(Marshal.ReadInt64(value));
        }
    }

    /// <summary>Update type (0 insert, 1 update, 2 delete) of an updates reader's item, or of a last order update (index 0).</summary>
    public static int getUpdateType(void* reader, int index) { return Get<CoreReader>(reader).Updates[index]; }

    // ---- requests ----
    public static void* createValueMap(void* session) { return Refs.New(new CoreMap()); }
    public static void setValue(void* valueMap, int param, object value) { Get<CoreMap>(valueMap).Values[param] = value; }
    public static void* clone(void* valueMap) { return Refs.New(Get<CoreMap>(valueMap).Clone()); }

    public static void clear(void* valueMap)
    {
        Get<CoreMap>(valueMap).Values.Clear();
        Get<CoreMap>(valueMap).Children.Clear();
    }

    public static void appendChild(void* valueMap, void* child) { Get<CoreMap>(valueMap).Children.Add(Get<CoreMap>(child)); }
    /// <summary>Null, with getLastError set, when the value map is not a valid command.</summary>
    public static void* createOrderRequest(void* session, void* valueMap) { return Refs.New(Get<CoreSession>(session).CreateOrderRequest(Get<CoreMap>(valueMap))); }

    /// <summary>Table types 0..5 (Summary has no refresh: null, with getLastError set); accountId null: all accounts.</summary>
    public static void* createRefreshTableRequest(void* session, int tableType, string accountId)
    {
        CoreSession s = Get<CoreSession>(session);
        if (tableType < 0 || tableType > 5)
        {
            s.LastError = "Table " + tableType + " cannot be refreshed";
            return null;
        }
        return Refs.New(new CoreRequest { RequestID = s.NextRequestId(), TableType = tableType, Account = accountId });
    }

    /// <summary>A list (getCount/getChild) of timeframes (getValue: ID, Unit, Size).</summary>
    public static void* getTimeframes(void* session)
    {
        CoreList list = new CoreList();
        foreach (string id in new[] { "t1", "m1", "m5", "m15", "m30", "H1", "H4", "D1", "W1", "M1" })
        {
            Named t = new Named();
            t.Values["ID"] = id;
            t.Values["Unit"] = "tmHDWM".IndexOf(id[0]);
            t.Values["Size"] = int.Parse(id.Substring(1));
            list.Items.Add(t);
        }
        return Refs.New(list);
    }

    /// <summary>Null, with getLastError set, when not connected or the instrument is not an offer.</summary>
    public static void* createMarketDataSnapshotRequest(void* session, string instrument, void* timeframe, int maxBars)
    {
        CoreSession s = Get<CoreSession>(session);
        s.LastError = s.Server == null ? "The session is not connected"
            : s.Server.ByInstrument(instrument) == null ? "Unknown instrument " + instrument
            : timeframe == null ? "Timeframe is missing" : "";
        if (s.LastError != "")
            return null;
        return Refs.New(new CoreRequest { RequestID = s.NextRequestId(), Instrument = instrument, Timeframe = Get<Named>(timeframe), MaxBars = maxBars });
    }

    /// <summary>OLE dates, 0: no bound. The data file has no weekend ticks, so weekend changes nothing.</summary>
    public static void fillMarketDataSnapshotRequestTime(void* request, double dateFrom, double dateTo, bool weekend)
    {
        Get<CoreRequest>(request).From = dateFrom;
        Get<CoreRequest>(request).To = dateTo;
    }

    /// <summary>Sets the offers' MMR from a MarginRequirementsResponse (row events follow); false for any other response.</summary>
    public static bool processMarginRequirementsResponse(void* session, void* response)
    {
        CoreReader r = Get<CoreReader>(response);
        CoreSession s = Get<CoreSession>(session);
        if (r.ResponseType != 11 || s.Server == null)
            return false;
        s.ApplyMargins(r);
        return true;
    }

    // ---- login rules, permissions, trading settings, time ----
    /// <summary>True for every table but ClosedTrades (the table manager still loads all of them).</summary>
    public static bool isTableLoadedByDefault(void* session, int tableType) { return tableType >= 0 && tableType <= 6 && tableType != 4; }

    /// <summary>The table reader of all the session's rows of a table type 0..5; null otherwise or when not connected.</summary>
    public static void* getTableRefreshResponse(void* session, int tableType)
    {
        Server server = Get<CoreSession>(session).Server;
        return server == null || tableType < 0 || tableType > 5 ? null : Refs.New(server.TableReader(tableType, null));
    }

    public static void* getSystemPropertiesResponse(void* session)
    {
        Server server = Get<CoreSession>(session).Server;
        return server == null ? null : Refs.New(server.PropertiesResponse());
    }

    /// <summary>check is the O2GPermissionChecker method name; 1 enabled, 0 disabled, -2 hidden.</summary>
    public static int getPermission(void* session, string check, string instrument)
    {
        Server server = Get<CoreSession>(session).Server;
        return server == null ? -2 : server.Permission(check, instrument);
    }

    /// <summary>name is the O2GTradingSettingsProvider method name (getCondDistStopForTrade, getMarketStatus, ...).</summary>
    public static int getTradingSetting(void* session, string name, string instrument, void* accountRow)
    {
        Server server = Get<CoreSession>(session).Server;
        return server == null ? 0 : server.Setting(name, instrument, Get<CoreRow>(accountRow));
    }

    /// <summary>The offer's MMR; EMR and LMR equal it. False for an unknown instrument.</summary>
    public static bool getMargins(void* session, string instrument, void* accountRow, out double mmr, out double emr, out double lmr)
    {
        Server server = Get<CoreSession>(session).Server;
        CoreRow offer = server == null ? null : server.ByInstrument(instrument);
        mmr = emr = lmr = offer == null ? 0 : offer.D("MMR");
        return offer != null;
    }

    /// <summary>Zones: UTC 0, Local 1, EST 2 (America/New_York), Server 3 (BASE_TIME_ZONE; UTC when not connected).</summary>
    public static double convertTime(void* session, double oaDate, int fromZone, int toZone)
    {
        Server server = Get<CoreSession>(session).Server;
        TimeZoneInfo[] zones = { TimeZoneInfo.Utc, TimeZoneInfo.Local, TimeZoneInfo.FindSystemTimeZoneById("America/New_York"),
            server == null ? TimeZoneInfo.Utc : server.ServerZone };
        DateTime utc = TimeZoneInfo.ConvertTimeToUtc(DateTime.SpecifyKind(DateTime.FromOADate(oaDate), DateTimeKind.Unspecified), zones[fromZone]);
        return TimeZoneInfo.ConvertTimeFromUtc(utc, zones[toZone]).ToOADate();
    }
}
