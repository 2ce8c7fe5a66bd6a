using System;
using System.Collections.Generic;
using brirelia;
using Xunit;
using P = brirelia.O2GRequestParamsEnum;

namespace Brirelia.Tests
{
    /// <summary>
    /// The table manager's tables of "trader" (accounts 1001 and 1002) on the stand-in server:
    /// rows, cells, columns, searches with an iterator, events and held updates.
    /// </summary>
    public class O2GTableTests : IDisposable
    {
        private readonly O2GSession mSession = StandIn.Login();

        public void Dispose()
        {
            mSession.Dispose();
        }

        private T Table<T>(O2GTableType type) where T : O2GTable
        {
            return (T)StandIn.Table(mSession, type);
        }

        [Theory]
        [InlineData(O2GTableType.Offers, "OfferID", 4, typeof(O2GOfferTableRow))]
        [InlineData(O2GTableType.Accounts, "AccountID", 2, typeof(O2GAccountTableRow))]
        [InlineData(O2GTableType.Orders, "OrderID", 5, typeof(O2GOrderTableRow))]
        [InlineData(O2GTableType.Trades, "TradeID", 3, typeof(O2GTradeTableRow))]
        [InlineData(O2GTableType.ClosedTrades, "TradeID", 1, typeof(O2GClosedTradeTableRow))]
        [InlineData(O2GTableType.Messages, "MsgID", 1, typeof(O2GMessageTableRow))]
        [InlineData(O2GTableType.Summary, "OfferID", 2, typeof(O2GSummaryTableRow))]
        public void Table_GivesTypedRowsKeyedByItsFirstColumn(O2GTableType type, string key, int count, Type rowType)
        {
            O2GTable table = StandIn.Table(mSession, type);

            Assert.Equal(type, table.Type);
            Assert.Equal(O2GTableStatus.Refreshed, table.getStatus());
            Assert.Equal(count, table.Count);
            Assert.Equal(key, table.Columns[0].ID);
            Assert.Equal(O2GTableColumnType.String, table.Columns[0].ColumnType);
            O2GRow row = table.getGenericRow(0);
            Assert.IsType(rowType, row);
            Assert.Equal(type, row.TableType);
            Assert.Equal(table.getCell(0, 0), row.getCell(0));
            Assert.True(table.isCellValid(0, 0));
        }

        [Fact]
        public void Rows_ReadStoredAndCalculatedCells()
        {
            O2GAccountTableRow account;
            Assert.True(Table<O2GAccountsTable>(O2GTableType.Accounts).findRow("1001", out account));
            Assert.Equal("Trader main", account.AccountName);
            Assert.Equal(1000, account.BaseUnitSize);
            Assert.Equal(account.Balance + account.GrossPL, account.Equity);

            O2GOfferTableRow offer = Table<O2GOffersTable>(O2GTableType.Offers).getRow(0);
            Assert.Equal("EUR/USD", offer.Instrument);
            Assert.Equal(new DateTime(2024, 3, 6, 11, 30, 0), offer.Time);
            Assert.Equal(new DateTime(2024, 3, 6, 11, 30, 0), offer.getCell(8));
            Assert.Equal(0.1, offer.PipCost, 10);

            O2GTradeTableRow trade;
            Assert.True(Table<O2GTradesTable>(O2GTableType.Trades).findRow("201", out trade));
            Assert.Equal(50.0, trade.PL, 6);
            Assert.Equal(1.075, trade.Stop);
            Assert.Equal(1.095, trade.Limit);

            O2GOrderTableRow order;
            Assert.True(Table<O2GOrdersTable>(O2GTableType.Orders).findRow("103", out order));
            Assert.Equal(1.08, order.Stop);
            Assert.Equal(10, order.StopTrailStep);

            Assert.Equal(50.0, Table<O2GClosedTradesTable>(O2GTableType.ClosedTrades).getRow(0).PL, 6);
            O2GMessageTableRow message = Table<O2GMessagesTable>(O2GTableType.Messages).getRow(0);
            Assert.Equal("Welcome", message.Subject);
            Assert.False(message.HTMLFragmentFlag);

            O2GSummaryTableRow summary = (O2GSummaryTableRow)StandIn.Table(mSession, O2GTableType.Summary).getGenericRow(0);
            Assert.Equal("EUR/USD", summary.Instrument);
            Assert.Equal(15000.0, summary.BuyAmount);
        }

        [Fact]
        public void FindRow_UnknownIdGivesFalse()
        {
            O2GOfferTableRow offer;
            Assert.False(Table<O2GOffersTable>(O2GTableType.Offers).findRow("99", out offer));
            Assert.Null(offer);
        }

        [Fact]
        public void Iterator_WalksTheRowsInOrder_AndResetStartsAgain()
        {
            O2GTradesTable trades = Table<O2GTradesTable>(O2GTableType.Trades);
            O2GTableIterator iterator = new O2GTableIterator();
            List<string> ids = new List<string>();
            O2GTradeTableRow row;
            while (trades.getNextRow(iterator, out row))
                ids.Add(row.TradeID);
            Assert.Equal(new[] { "201", "202", "203" }, ids);

            iterator.reset();

            Assert.True(trades.getNextRow(iterator, out row));
            Assert.Equal("201", row.TradeID);
        }

        [Theory]
        [InlineData("Instrument", "USD/JPY", "2")]
        [InlineData("Digits", 3, "2")]
        [InlineData("Bid", 1.27, "3")]
        [InlineData("Instrument", "XAU/USD", null)]
        public void SearchByColumnValue_MatchesEachColumnType(string column, object value, string offerId)
        {
            O2GOffersTable offers = Table<O2GOffersTable>(O2GTableType.Offers);
            O2GOfferTableRow row;

            bool found = offers.getNextRowByColumnValue(column, value, new O2GTableIterator(), out row);

            Assert.Equal(offerId != null, found);
            if (found)
                Assert.Equal(offerId, row.OfferID);
        }

        [Fact]
        public void SearchByDate_AndABooleanValueIsNotSupported()
        {
            O2GOffersTable offers = Table<O2GOffersTable>(O2GTableType.Offers);
            O2GOfferTableRow offer;
            Assert.True(offers.getNextRowByColumnValue("Time", new DateTime(2024, 3, 6, 11, 30, 0), new O2GTableIterator(), out offer));
            Assert.Equal("1", offer.OfferID);

            O2GTable orders = StandIn.Table(mSession, O2GTableType.Orders);
            O2GRow order;
            Assert.Throws<NotSupportedException>(() => orders.getNextGenericRowByColumnValue("NetQuantity", false, new O2GTableIterator(), out order));
        }

        [Fact]
        public void SearchByColumnValues_MatchesAnyValue_MultiColumnValuesMatchesEveryColumn()
        {
            O2GOffersTable offers = Table<O2GOffersTable>(O2GTableType.Offers);
            O2GTableIterator iterator = new O2GTableIterator();
            O2GOfferTableRow row;
            List<string> ids = new List<string>();
            while (offers.getNextRowByColumnValues("Instrument", new object[] { "AUD/USD", "USD/JPY" }, iterator, out row))
                ids.Add(row.OfferID);
            Assert.Equal(new[] { "2", "4" }, ids);

            Assert.True(offers.getNextRowByMultiColumnValues(new[] { "Digits", "TradingStatus" }, new object[] { 5, "C" }, new O2GTableIterator(), out row));
            Assert.Equal("3", row.OfferID);
            Assert.False(offers.getNextRowByMultiColumnValues(new[] { "Digits", "TradingStatus" }, new object[] { 3, "C" }, new O2GTableIterator(), out row));
        }

        [Fact]
        public void ForEachRow_VisitsEveryRowWithItsId()
        {
            List<string> ids = new List<string>();
            StandIn.Table(mSession, O2GTableType.Accounts).forEachRow((id, row) =>
            {
                Assert.Equal(id, ((O2GAccountRow)row).AccountID);
                ids.Add(id);
            });
            Assert.Equal(new[] { "1001", "1002" }, ids);
        }

        [Fact]
        public void OrderCommands_RaiseRowAddedChangedDeleted()
        {
            O2GOrdersTable orders = Table<O2GOrdersTable>(O2GTableType.Orders);
            List<string> events = new List<string>();
            orders.RowAdded += (s, e) => events.Add("added " + ((O2GOrderTableRow)e.RowData).Type);
            orders.RowChanged += (s, e) => events.Add("changed " + ((O2GOrderRow)e.RowData).Amount + " " + e.RowData.isCellChanged(16));
            orders.RowDeleted += (s, e) => events.Add("deleted " + e.RowID);

            StandIn.Send(mSession, P.Command, "CreateOrder", P.OrderType, "LE", P.AccountID, "1002", P.OfferID, "2",
                P.BuySell, "S", P.Amount, 5000, P.Rate, 151.0);
            string id = orders.getRow(orders.Count - 1).OrderID;
            StandIn.Send(mSession, P.Command, "EditOrder", P.OrderID, id, P.AccountID, "1002", P.Amount, 6000);
            StandIn.Send(mSession, P.Command, "DeleteOrder", P.OrderID, id, P.AccountID, "1002");

            Assert.Equal(new[] { "added LE", "changed 6000 True", "deleted " + id }, events);
        }

        [Fact]
        public void StatusChanged_ReportsTheTableRefreshedOnLoad()
        {
            using (O2GSession session = new O2GSession())
            {
                List<O2GTableStatus> statuses = new List<O2GTableStatus>();
                session.TableManagerStatusChanged += (s, e) =>
                {
                    if (e.Status == O2GTableManagerStatus.TablesLoading)
                        e.TableManager.getTable(O2GTableType.Offers).StatusChanged += (t, a) => statuses.Add(a.Status);
                };
                session.useTableManager(O2GTableManagerMode.Yes);
                session.login(StandIn.User, StandIn.Password, StandIn.ServerXml, StandIn.Connection);

                Assert.Equal(new[] { O2GTableStatus.Refreshed }, statuses);
            }
        }

        [Fact]
        public void LockedUpdates_AreHeldUntilUnlock()
        {
            O2GTableManager manager = mSession.getTableManager();
            O2GTable orders = manager.getTable(O2GTableType.Orders);
            List<string> deleted = new List<string>();
            orders.RowDeleted += (s, e) => deleted.Add(e.RowID);

            manager.lockUpdates();
            StandIn.Send(mSession, P.Command, "DeleteOrder", P.OrderID, "105", P.AccountID, "1002");
            Assert.Empty(deleted);

            manager.unlockUpdates();
            Assert.Equal(new[] { "105" }, deleted);
        }
    }
}
