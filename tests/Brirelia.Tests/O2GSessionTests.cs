/*
 * Drives O2GSession directly: events on login, order sending and table updates, history requests,
 * login rules, per-account table managers, locked updates, typed column searches and OLE date
 * conversion. StandIn supplies logins, table lookups, cell reads and order commands. The transport
 * test changes a setting for the whole core, so it runs in its own non-parallel collection and
 * restores the old value afterwards.
 */
using System;
using System.Collections.Generic;
using brirelia;
using Xunit;
using P = brirelia.O2GRequestParamsEnum;

namespace Brirelia.Tests
{
    /// <summary>
    /// O2GSession on the stand-in server, as a .NET caller uses it: login, trading and logout
    /// through its events, then the rules and error paths that the COM tests don't take.
    /// </summary>
    public class O2GSessionTests
    {
        /// <summary>
        /// The assertions read the event lists right after each call returns, so these events are
        /// expected to fire before login, sendRequest and logout return.
        /// </summary>
        [Fact]
        public void LoginTradingAndLogout_RunThroughTheSessionAndItsEvents()
        {
            using (O2GSession session = new O2GSession())
            {
                List<string> events = new List<string>();
                List<O2GResponse> completed = new List<O2GResponse>(), updates = new List<O2GResponse>();
                session.SessionStatusChanged += (s, e) => events.Add(e.SessionStatus.ToString());
                session.TableManagerStatusChanged += (s, e) => events.Add(e.Status.ToString());
                session.RequestCompleted += (s, e) => completed.Add(e.Response);
                session.TablesUpdates += (s, e) => updates.Add(e.Response);
                session.useTableManager(O2GTableManagerMode.Yes);
                session.login(StandIn.User, StandIn.Password, StandIn.ServerXml, StandIn.Connection);
                // The table-manager statuses follow Connected because the manager was switched on
                // before login.
                Assert.Equal(new[] { "Connecting", "Connected", "TablesLoading", "TablesLoaded" }, events);

                O2GAccountTableRow account;
                Assert.True(((O2GAccountsTable)StandIn.Table(session, O2GTableType.Accounts)).findRow("1001", out account));
                // Equity is expected to equal Balance plus GrossPL, compared to six decimal
                // places.
                Assert.Equal((double)StandIn.Cell(account, "Balance") + account.GrossPL, account.Equity, 6);

                O2GRequestFactory factory = session.getRequestFactory();
                O2GResponseReaderFactory readers = session.getResponseReaderFactory();
                O2GRequest order = StandIn.Send(session, P.Command, "CreateOrder", P.OrderType, "OM", P.AccountID, "1001", P.OfferID, "1", P.BuySell, "B", P.Amount, 1000);
                // The first completed response belongs to the order just sent, matched by
                // RequestID.
                Assert.Equal(order.RequestID, completed[0].RequestID);
                O2GTablesUpdatesReader changes = readers.createTablesUpdatesReader(updates[0]);
                O2GTradeRow trade = null;
                // Scans the update entries and stops at the first one that yields a trade row.
                for (int i = 0; i < changes.Count && trade == null; i++)
                    trade = changes.getTradeRow(i);
                // The new trade's OpenOrderID is the order ID reported by the completed order
                // response.
                Assert.Equal(readers.createOrderResponseReader(completed[0]).OrderID, StandIn.Cell(trade, "OpenOrderID"));
                trade.Dispose();
                // Dispose clears the native pointer, which reads back as IntPtr.Zero afterwards.
                Assert.Equal(IntPtr.Zero, ((INativeObject)trade).getNativePointer());

                // Asks for at most 10 H1 bars of EUR/USD, then the fill call sets the time range.
                O2GRequest history = factory.createMarketDataSnapshotRequestInstrument("EUR/USD", factory.Timeframes["H1"], 10);
                factory.fillMarketDataSnapshotRequestTime(history, new DateTime(2024, 3, 4), new DateTime(2024, 3, 5), false);
                session.sendRequest(history);
                O2GMarketDataSnapshotResponseReader bars = readers.createMarketDataSnapshotReader(completed[1]);
                // The snapshot's response is the second completed one, and its last bar is
                // expected at 11:00.
                Assert.Equal(new DateTime(2024, 3, 4, 11, 0, 0), bars.getLastBarTime());

                O2GLoginRules rules = session.getLoginRules();
                O2GTradesTableResponseReader trades = readers.createTradesTableReader(rules.getTableRefreshResponse(O2GTableType.Trades));
                Assert.Equal(StandIn.Table(session, O2GTableType.Trades).Count, trades.Count);
                trades.Dispose();
                // Once disposed, the reader's Count is expected to throw NullReferenceException.
                Assert.Throws<NullReferenceException>(() => trades.Count);
                IDictionary<string, string> properties = readers.createSystemPropertiesReader(rules.getSystemPropertiesResponse()).Properties;
                // The properties dictionary is read-only, so Clear throws NotSupportedException.
                Assert.Throws<NotSupportedException>(() => properties.Clear());
                Assert.Equal("USD", properties["BASE_CRNCY"]);
                Assert.Equal(O2GPermissionStatus.PermissionEnabled, rules.getPermissionChecker().canCreateMarketOpenOrder("EUR/USD"));
                DateTime noon = new DateTime(2024, 1, 8, 12, 0, 0);
                Assert.Equal(noon.AddHours(-5), session.getTimeConverter().convert(noon, O2GTimeConverterTimeZone.UTC, O2GTimeConverterTimeZone.EST));

                session.logout();
                Assert.Equal(O2GSessionStatusCode.Disconnected, session.getSessionStatus());
            }
        }

        [Fact]
        public void TableManagerByAccount_HoldsOnlyThatAccountsRows()
        {
            using (O2GSession session = StandIn.Login())
            {
                // The per-account manager's orders table holds only account 1002's orders, here
                // the single order 105.
                O2GOrdersTable orders = (O2GOrdersTable)session.getTableManagerByAccount("1002").getTable(O2GTableType.Orders);
                Assert.Equal(1, orders.Count);
                Assert.Equal("105", orders.getRow(0).OrderID);
                // An unknown account gives null rather than a manager.
                Assert.Null(session.getTableManagerByAccount("9999"));
            }
        }

        [Fact]
        public void LockedUpdates_AreHeldUntilUnlock()
        {
            using (O2GSession session = StandIn.Login())
            {
                O2GTableManager manager = session.getTableManager();
                List<string> deleted = new List<string>();
                manager.getTable(O2GTableType.Orders).RowDeleted += (s, e) => deleted.Add(e.RowID);
                // While updates are locked, the delete's RowDeleted event is held back, then
                // raised on unlockUpdates.
                manager.lockUpdates();
                StandIn.Send(session, P.Command, "DeleteOrder", P.OrderID, "105", P.AccountID, "1002");
                Assert.Empty(deleted);
                manager.unlockUpdates();
                Assert.Equal(new[] { "105" }, deleted);
            }
        }

        [Fact]
        public void SearchByColumnValue_ReadsTheValueByTheColumnsType()
        {
            using (O2GSession session = StandIn.Login())
            {
                O2GOffersTable offers = (O2GOffersTable)StandIn.Table(session, O2GTableType.Offers);
                // Each entry holds a column, a search value and the expected OfferID, or null when
                // no row matches. The values cover string, int, double and DateTime columns.
                object[,] searches = { { "Instrument", "USD/JPY", "2" }, { "Digits", 3, "2" }, { "Bid", 1.27, "3" },
                    { "Time", new DateTime(2024, 3, 6, 11, 30, 0), "1" }, { "Instrument", "XAU/USD", null } };
                for (int i = 0; i < searches.GetLength(0); i++)
                {
                    O2GOfferTableRow row;
                    // A new iterator per search starts each one at the first row, so the result is
                    // the first match in table order.
                    Assert.Equal(searches[i, 2] != null, offers.getNextRowByColumnValue((string)searches[i, 0], searches[i, 1], new O2GTableIterator(), out row));
                    Assert.Equal(searches[i, 2], row == null ? null : StandIn.Cell(row, "OfferID"));
                }
                O2GRow order;
                // A bool value for NetQuantity is expected to throw NotSupportedException rather
                // than return no match.
                Assert.Throws<NotSupportedException>(() => StandIn.Table(session, O2GTableType.Orders).getNextGenericRowByColumnValue("NetQuantity", false, new O2GTableIterator(), out order));
            }
        }

        [Fact]
        public void DateTimeExtension_ConvertsOleDatesAsSystemDateTimeDoes()
        {
            // The samples include zero, negative and fractional days and values near both ends of
            // the OLE range, and both directions must equal DateTime's own results.
            foreach (double date in new[] { 45357.479166666664, 0.25, 0, -1.25, -657434.5, 2958465.99 })
            {
                Assert.Equal(DateTime.FromOADate(date), DateTimeExtension.FromOADate(date));
                Assert.Equal(DateTime.FromOADate(date).ToOADate(), DateTimeExtension.ToOADate(DateTime.FromOADate(date)));
            }
            // Six hours after DateTime.MinValue is also expected to convert as DateTime.ToOADate
            // does.
            Assert.Equal(new DateTime(1, 1, 1, 6, 0, 0).ToOADate(), DateTimeExtension.ToOADate(new DateTime(1, 1, 1, 6, 0, 0)));
            // 2958466 lies past the top of the range that DateTime.FromOADate accepts, so an
            // ArgumentException is expected.
            Assert.Throws<ArgumentException>(() => DateTimeExtension.FromOADate(2958466));
        }
    }

    /// <summary>
    /// DisableParallelization keeps the Transport collection from running alongside any other test
    /// collection.
    /// </summary>
    [CollectionDefinition("Transport", DisableParallelization = true)]
    public class TransportCollection
    {
    }

    /// <summary>
    /// The transport's settings are the whole core's, so this runs alone.
    /// </summary>
    [Collection("Transport")]
    public class O2GTransportTests
    {
        [Fact]
        public void ClosedHistorySize_CapsTheClosedTradesKept()
        {
            // The old size is saved first, so the finally block can restore it for later tests.
            int size = O2GTransport.getClosedHistorySize();
            O2GTransport.setClosedHistorySize(0);
            try
            {
                Assert.Equal(0, O2GTransport.getClosedHistorySize());
                using (O2GSession session = StandIn.Login())
                {
                    // With a history size of 0, a new login's ClosedTrades table is expected to be
                    // empty.
                    Assert.Equal(0, StandIn.Table(session, O2GTableType.ClosedTrades).Count);
                }
            }
            finally
            {
                O2GTransport.setClosedHistorySize(size);
            }
        }
    }
}
