/*
 * Tests the COM table layer: the table manager's status sequence, the typed table and row
 * wrappers, row lookups and iterator searches, forEachRow, and update subscriptions. TableLog
 * implements the table, manager and each-row listener interfaces and appends every callback to
 * Calls, plus any row to Rows. The helpers Table and Column fetch a table from the session's
 * manager and find a column's index. Update tests send real orders through Com, so they see the
 * inserts and updates these produce.
 */
using System;
using System.Collections.Generic;
using brirelia.com;
using Xunit;

namespace Brirelia.Tests
{
    /// <summary>
    /// Calls and Rows grow together for update and each-row callbacks, so Rows[i] matches the i-th
    /// row-bearing call.
    /// </summary>
    class TableLog : ITableListener, ITableManagerListener, IEachRowListener
    {
        public List<string> Calls = new List<string>();
        public List<object> Rows = new List<object>();

        public void onTableUpdated(TableUpdateType paramUpdateType, object paramRowObj)
        {
            Calls.Add(paramUpdateType.ToString());
            Rows.Add(paramRowObj);
        }

        public void onStatusChanged(TableStatus paramStatus) { Calls.Add(paramStatus.ToString()); }

        /// <summary>While the tables load, watches the offers table's status.</summary>
        public void ManagerStatusChanged(TableManagerStatus status, ITableManager tableManagerObj)
        {
            Calls.Add(status.ToString());
            // Subscribing to the offers table during TablesLoading is what puts its Refreshed
            // status between TablesLoading and TablesLoaded in the log.
            if (status == TableManagerStatus.TablesLoading)
                ((ITable)tableManagerObj.getTable(TableType.Offers)).subscribeStatus(this);
        }

        public void onEachRow(string rowID, object rowObj)
        {
            Calls.Add(rowID);
            Rows.Add(rowObj);
        }
    }

    public class ComTablesTests
    {
        private static ITable Table(Session session, TableType type)
        {
            return (ITable)session.getTableManager().getTable(type);
        }

        /// <summary>
        /// Returns -1 for an unknown column ID, whereas Com.Cell throws.
        /// </summary>
        private static int Column(ITable table, string columnID)
        {
            for (int i = 0; i < table.Columns.Count; i++)
                if (table.Columns.Item(i).ID == columnID)
                    return i;
            return -1;
        }

        [Fact]
        public void TableManager_TellsItsListener_AndWrapsEachTableByType()
        {
            Session session = new Session();
            TableLog log = new TableLog();
            // Passing the log as manager listener makes it hear the loading statuses during
            // loginSync.
            session.useTableManager(TableManagerMode.Yes, log);
            string error;
            session.loginSync("trader", "trader1", Com.Url, "Demo", "", "", out error);
            Assert.Equal(new[] { "TablesLoading", "Refreshed", "TablesLoaded" }, log.Calls);
            ITableManager manager = session.getTableManager();
            Assert.Equal(TableManagerStatus.TablesLoaded, manager.getStatus());
            Assert.IsType<OfferTable>(manager.getTable(TableType.Offers));
            Assert.IsType<AccountTable>(manager.getTable(TableType.Accounts));
            Assert.IsType<OrderTable>(manager.getTable(TableType.Orders));
            Assert.IsType<TradeTable>(manager.getTable(TableType.Trades));
            Assert.IsType<ClosedTradeTable>(manager.getTable(TableType.ClosedTrades));
            // Tables without a typed wrapper come back as the plain Table class.
            Assert.IsType<Table>(manager.getTable(TableType.Messages));
            Assert.IsType<Table>(manager.getTable(TableType.Summary));
        }

        [Fact]
        public void EachTable_GivesItsTableRows_ThroughTheGenericAccessors()
        {
            Session session = Com.Login(TableManagerMode.Yes);
            Type[] rowTypes = { typeof(OfferTableRow), typeof(AccountTableRow), typeof(OrderTableRow), typeof(TradeTableRow),
                typeof(ClosedTradeTableRow), typeof(MessageTableRow), typeof(SummariesTableRow) };
            // Relies on TableType numbering 0 to 6 following the order of rowTypes, from Offers
            // through Summary.
            for (int type = 0; type < rowTypes.Length; type++)
            {
                ITable table = Table(session, (TableType)type);
                Assert.Equal((TableType)type, table.Type);
                object row = table.getGenericRow(0);
                Assert.IsType(rowTypes[type], row);
                Assert.Equal((TableType)type, Com.Row(row).TableType);
                // The table's cell (row 0, column 0) must equal the same cell read through the row
                // object.
                Assert.Equal(table.getCell(0, 0), Com.Row(row).getCell(0));
                Assert.True(table.isCellValid(0, 0));
                Assert.Equal(TableColumnType.String, table.Columns.Item(0).ColumnType);
            }
            // Com.Cell looks the Time column up by ID, and its value is expected as a DateTime.
            Assert.IsType<DateTime>(Com.Cell(Table(session, TableType.Messages).getGenericRow(0), "Time"));
        }

        [Fact]
        public void TypedTables_FindAndSearchTheirRows()
        {
            Session session = Com.Login(TableManagerMode.Yes);
            IOfferTableRow offer;
            Assert.True(((IOfferTable)Table(session, TableType.Offers)).findRow("2", out offer));
            // Compared to six decimal places, so small floating-point differences pass.
            Assert.Equal(10.0, offer.PipCost, 6);
            IAccountTableRow account;
            // An unknown row ID returns false and sets the out row to null.
            Assert.False(((IAccountTable)Table(session, TableType.Accounts)).findRow("9999", out account));
            Assert.Null(account);
            IOrderTable orders = (IOrderTable)Table(session, TableType.Orders);
            ITableIterator iterator = orders.CreateTableIterator();
            List<object> stops = new List<object>();
            IOrderTableRow order;
            // Each call advances the shared iterator to the next row whose Type is any listed
            // value, and returns false when none remain. The matches come back in table order:
            // 101, 102, 104.
            while (orders.getNextRowByColumnValues("Type", new object[] { "S", "L" }, iterator, out order))
                stops.Add(Com.Cell(order, "OrderID"));
            Assert.Equal(new object[] { "101", "102", "104" }, stops);
            ITradeTable trades = (ITradeTable)Table(session, TableType.Trades);
            ITradeTableRow trade;
            // Both columns must match together: AccountID 1001 and BuySell S first meet in trade
            // 202.
            Assert.True(trades.getNextRowByMultiColumnValues(2, new[] { "AccountID", "BuySell" }, new object[] { "1001", "S" }, ((ITable)trades).CreateTableIterator(), out trade));
            Assert.Equal("202", Com.Cell(trade, "TradeID"));
        }

        [Fact]
        public void GenericSearches_WalkTheTableWithAnIterator()
        {
            ITable orders = Table(Com.Login(TableManagerMode.Yes), TableType.Orders);
            ITableIterator iterator = orders.CreateTableIterator();
            IRow row;
            int count = 0;
            // Walks every row, so the count equals the table's Count, and the last, failing call
            // leaves row null.
            while (orders.getNextGenericRow(iterator, out row))
                count++;
            Assert.Equal(orders.Count, count);
            Assert.Null(row);
            // Resetting returns the iterator to the start for the next search.
            iterator.reset();
            Assert.True(orders.getNextGenericRowByColumnValue("AccountID", "1002", iterator, out row));
            Assert.Equal("105", row.getCell(0));
            // A fresh iterator finds the first row matching either value, which is 101.
            Assert.True(orders.getNextGenericRowByColumnValues("OrderID", new object[] { "101", "103" }, orders.CreateTableIterator(), out row));
            Assert.Equal("101", row.getCell(0));
            // With a count of 1, the column and value go in directly rather than as arrays, and
            // the row keeps its typed OrderTableRow class.
            Assert.True(orders.getNextGenericRowByMultiColumnValues(1, "Type", "SE", orders.CreateTableIterator(), out row));
            Assert.IsType<OrderTableRow>(row);
            Assert.Equal("103", row.getCell(0));
        }

        [Fact]
        public void ForEachRow_GivesEveryRowWithItsID()
        {
            TableLog log = new TableLog();
            // forEachRow calls onEachRow once per row with the row ID, and the messages table
            // holds the single row 401.
            Table(Com.Login(TableManagerMode.Yes), TableType.Messages).forEachRow(log);
            Assert.Equal(new[] { "401" }, log.Calls);
            Assert.IsType<MessageTableRow>(log.Rows[0]);
        }

        [Fact]
        public void UpdateListeners_HearTheirKindOfChange_UntilUnsubscribed()
        {
            Session session = Com.Login(TableManagerMode.Yes);
            ITable trades = Table(session, TableType.Trades);
            ITable accounts = Table(session, TableType.Accounts);
            TableLog log = new TableLog();
            // Trades report only inserts and accounts only updates to this log, so each order
            // yields exactly one entry per table.
            trades.subscribeUpdate(TableUpdateType.Insert, log);
            accounts.subscribeUpdate(TableUpdateType.Update, log);
            Com.Send(session, Com.Order(session, "1001", "1", "B", 1000));
            Assert.Equal(new[] { "Insert", "Update" }, log.Calls);
            Assert.IsType<TradeTableRow>(log.Rows[0]);
            // The account update marks UsedMargin as changed but leaves AccountName unchanged,
            // checked on the delivered row and on row 0 of the table.
            Assert.True(Com.Row(log.Rows[1]).isCellChanged(Column(accounts, "UsedMargin")));
            Assert.False(Com.Row(log.Rows[1]).isCellChanged(Column(accounts, "AccountName")));
            Assert.True(accounts.isCellChanged(0, Column(accounts, "UsedMargin")));
            trades.unsubscribeUpdate(TableUpdateType.Insert, log);
            Com.Send(session, Com.Order(session, "1001", "1", "B", 1000));
            // After the insert subscription is removed, the second order adds only the account
            // Update.
            Assert.Equal(new[] { "Insert", "Update", "Update" }, log.Calls);
        }
    }
}
