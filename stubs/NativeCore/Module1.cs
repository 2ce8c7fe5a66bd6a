// Stand-in for the native trading core: the functions the brirelia wrappers call.
// Nothing here touches the network: the trading server is played by Server (server.xml).
using System;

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
    // ---- references: every pointer returned is a new reference, released once by its owner ----
    public static void* addRef(void* obj) { throw new NotImplementedException(); }
    public static void release(void* obj) { throw new NotImplementedException(); }

    // ---- transport (kept by the core) ----
    public static void awx(sbyte* buffer) { throw new NotImplementedException(); }
    public static void axv(sbyte* host, int port, sbyte* user, sbyte* password) { throw new NotImplementedException(); }
    public static void axw(int numberOfReconnections) { throw new NotImplementedException(); }
    public static void axz(int closedHistorySize) { throw new NotImplementedException(); }
    public static int aya() { throw new NotImplementedException(); }
    public static void axx(sbyte* applicationId) { throw new NotImplementedException(); }

    // ---- table iterators ----
    public static IO2GTableIterator* createIterator() { throw new NotImplementedException(); }
    public static void ReleaseIterator(IO2GTableIterator* iterator) { throw new NotImplementedException(); }
    public static void delete(IO2GTableIterator* iterator, ulong size) { throw new NotImplementedException(); }
    public static void reset(IO2GTableIterator* iterator) { throw new NotImplementedException(); }

    // ---- listeners (session: INativeSessionListener, table: INativeTableListener) ----
    public static void subscribe(void* obj, object listener) { throw new NotImplementedException(); }
    public static void unsubscribe(void* obj, object listener) { throw new NotImplementedException(); }

    // ---- session ----
    public static IO2GSession* createSession() { throw new NotImplementedException(); }
    public static void login(void* session, string user, string password, string url, string connection) { throw new NotImplementedException(); }
    public static void logout(void* session) { throw new NotImplementedException(); }
    /// <summary>Status of a session, a table manager or a table.</summary>
    public static int getStatus(void* obj) { throw new NotImplementedException(); }
    /// <summary>A list (getCount/getChild) of descriptors (getValue: Id, Name, Description, RequiresPin).</summary>
    public static void* getTradingSessionDescriptors(void* session) { throw new NotImplementedException(); }
    public static void setTradingSession(void* session, string sessionId, string pin) { throw new NotImplementedException(); }
    public static double getServerTime(void* session) { throw new NotImplementedException(); }
    public static string getReportURL(void* session, void* accountRow, double dateFrom, double dateTo, string format, string reportType, string langId, int ansiCP) { throw new NotImplementedException(); }
    public static int getPriceUpdateMode(void* session) { throw new NotImplementedException(); }
    public static void setPriceUpdateMode(void* session, int mode) { throw new NotImplementedException(); }
    public static void useTableManager(void* session, int mode) { throw new NotImplementedException(); }
    public static void* getTableManager(void* session) { throw new NotImplementedException(); }
    public static void* getTableManagerByAccount(void* session, string accountId) { throw new NotImplementedException(); }
    public static void sendRequest(void* session, void* request) { throw new NotImplementedException(); }
    public static string getLastError(void* session) { throw new NotImplementedException(); }

    // ---- table manager ----
    public static void* getTable(void* tableManager, int tableType) { throw new NotImplementedException(); }
    public static void lockUpdates(void* tableManager) { throw new NotImplementedException(); }
    public static void unlockUpdates(void* tableManager) { throw new NotImplementedException(); }

    // ---- cells: tables, rows, table readers and the other row holders read them the same way ----
    /// <summary>Table type of a table, row or table reader; response type of a response.</summary>
    public static int getType(void* obj) { throw new NotImplementedException(); }
    /// <summary>Rows of a table or reader, updates of an updates reader, bars or ticks of a snapshot, children of a list, value map or request.</summary>
    public static int getCount(void* obj) { throw new NotImplementedException(); }
    public static void* getRow(void* obj, int index) { throw new NotImplementedException(); }
    public static void* getChild(void* obj, int index) { throw new NotImplementedException(); }
    public static int getColumnCount(void* obj) { throw new NotImplementedException(); }
    public static string getColumnID(void* obj, int column) { throw new NotImplementedException(); }
    public static int getColumnType(void* obj, int column) { throw new NotImplementedException(); }
    public static int findColumn(void* obj, string columnId) { throw new NotImplementedException(); }
    /// <summary>int, double, string or bool; a date is its OLE automation double. The row index is ignored for a row.</summary>
    public static object getCell(void* obj, int row, int column) { throw new NotImplementedException(); }
    public static bool isCellValid(void* obj, int row, int column) { throw new NotImplementedException(); }
    public static bool isCellChanged(void* row, int column) { throw new NotImplementedException(); }
    /// <summary>A row's cell by column ID, or a named value of any other object.</summary>
    public static object getValue(void* obj, string name) { throw new NotImplementedException(); }
    public static void* findRow(void* table, string id) { throw new NotImplementedException(); }
    /// <summary>
    /// The next row after the iterator's position whose cells match: for each distinct column named,
    /// the cell equals one of the values given for it (values from Utils.ObjectToIntPtr, read by the
    /// column's type). No columns: any row. Moves the iterator; null at the end.
    /// </summary>
    public static void* getNextRow(void* table, IO2GTableIterator* iterator, string[] columns, IntPtr[] values) { throw new NotImplementedException(); }
    /// <summary>Update type (0 insert, 1 update, 2 delete) of an updates reader's item, or of a last order update (index 0).</summary>
    public static int getUpdateType(void* reader, int index) { throw new NotImplementedException(); }

    // ---- requests ----
    public static void* createValueMap(void* session) { throw new NotImplementedException(); }
    public static void setValue(void* valueMap, int param, object value) { throw new NotImplementedException(); }
    public static void* clone(void* valueMap) { throw new NotImplementedException(); }
    public static void clear(void* valueMap) { throw new NotImplementedException(); }
    public static void appendChild(void* valueMap, void* child) { throw new NotImplementedException(); }
    /// <summary>Null, with getLastError set, when the value map is not a valid command.</summary>
    public static void* createOrderRequest(void* session, void* valueMap) { throw new NotImplementedException(); }
    public static void* createRefreshTableRequest(void* session, int tableType, string accountId) { throw new NotImplementedException(); }
    /// <summary>A list (getCount/getChild) of timeframes (getValue: ID, Unit, Size).</summary>
    public static void* getTimeframes(void* session) { throw new NotImplementedException(); }
    public static void* createMarketDataSnapshotRequest(void* session, string instrument, void* timeframe, int maxBars) { throw new NotImplementedException(); }
    public static void fillMarketDataSnapshotRequestTime(void* request, double dateFrom, double dateTo, bool weekend) { throw new NotImplementedException(); }
    public static bool processMarginRequirementsResponse(void* session, void* response) { throw new NotImplementedException(); }

    // ---- login rules, permissions, trading settings, time ----
    public static bool isTableLoadedByDefault(void* session, int tableType) { throw new NotImplementedException(); }
    public static void* getTableRefreshResponse(void* session, int tableType) { throw new NotImplementedException(); }
    public static void* getSystemPropertiesResponse(void* session) { throw new NotImplementedException(); }
    /// <summary>check is the O2GPermissionChecker method name; 1 enabled, 0 disabled, -2 hidden.</summary>
    public static int getPermission(void* session, string check, string instrument) { throw new NotImplementedException(); }
    /// <summary>name is the O2GTradingSettingsProvider method name (getCondDistStopForTrade, getMarketStatus, ...).</summary>
    public static int getTradingSetting(void* session, string name, string instrument, void* accountRow) { throw new NotImplementedException(); }
    public static bool getMargins(void* session, string instrument, void* accountRow, out double mmr, out double emr, out double lmr) { throw new NotImplementedException(); }
    public static double convertTime(void* session, double oaDate, int fromZone, int toZone) { throw new NotImplementedException(); }
}
