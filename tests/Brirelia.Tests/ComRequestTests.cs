/*
 * xUnit tests that drive a brirelia.com Session through its request factory and response-reader
 * factory. Each test builds requests (table refreshes, order commands given as parameter/value
 * pairs, price-history snapshots), sends them synchronously or through a listener, and reads the
 * replies back through typed readers to check rows and cells. Several tests chain steps: an order
 * ID returned by Send or Entry is later looked up through Order, so a step's result feeds the next
 * assertion.
 */
using System;
using System.Collections.Generic;
using brirelia.com;
using Xunit;
using static brirelia.com.RequestParamsEnum;

namespace Brirelia.Tests
{
    /// <summary>
    /// Captures listener callbacks for assertions. Completed and failed requests share Calls, so a
    /// count of Calls covers both outcomes, while table-update batches go to Updates in arrival
    /// order.
    /// </summary>
    class ResponseLog : IResponseListener
    {
        public List<string> Calls = new List<string>();
        public List<IResponse> Updates = new List<IResponse>();
        /// <summary>
        /// A completed request is logged as "&lt;requestID&gt; &lt;response type&gt;", for example
        /// "&lt;id&gt; CreateOrderResponse", which is the form the listener test compares against.
        /// </summary>
        public void RequestCompleted(string paramRequestID, IResponse paramResponseObj) { Calls.Add(paramRequestID + " " + paramResponseObj.Type); }
        public void RequestFailed(string paramRequestID, string paramError) { Calls.Add(paramRequestID + " " + paramError); }
        public void TablesUpdates(IResponse paramResponseObj) { Updates.Add(paramResponseObj); }
    }

    public class ComRequestTests
    {
        /// <summary>
        /// xUnit builds a new instance of this class for each Fact, so each test logs in and works
        /// on its own session.
        /// </summary>
        private Session mSession = Com.Login();

        private IResponse Refresh(TableType table)
        {
            string error;
            // The out error is discarded, so when sendRequestSync fails and gives null, that null
            // goes straight to the reader factory.
            return mSession.sendRequestSync(mSession.getRequestFactory().createRefreshTableRequest(table), out error);
        }

        /// <summary>The order's row in a fresh orders reader, or null.</summary>
        private IOrderRow Order(string orderID)
        {
            IOrderTableReader orders = mSession.getResponseReaderFactory().createOrdersTableReader(Refresh(TableType.Orders));
            // Re-reads the whole orders table on every call, so the result reflects edits, deletes
            // and group changes made since the last lookup; a linear scan returns the first row
            // with a matching OrderID.
            for (int i = 0; i < orders.Count; i++)
                if (orders.getRow(i).OrderID == orderID)
                    return orders.getRow(i);
            return null;
        }

        private string Send(params object[] pairs)
        {
            // The pairs alternate parameter and value and are passed unchanged to Com.Map, so an
            // odd-length list breaks the pairing.
            IResponse response = Com.Send(mSession, Com.Map(mSession, pairs));
            // Only a CreateOrderResponse yields an order ID; any other reply type, such as the one
            // an EditOrder or DeleteOrder returns, gives null, and callers of those commands
            // ignore the result.
            return response.Type == ResponseType.CreateOrderResponse ? mSession.getResponseReaderFactory().createOrderResponseReader(response).OrderID : null;
        }

        private string Entry(double rate)
        {
            // Creates a 1000-unit buy order of type "SE" on account 1001, offer 1, at the given
            // rate, returning its ID or null.
            return Send(Command, "CreateOrder", OrderType, "SE", AccountID, "1001", OfferID, "1", BuySell, "B", Amount, 1000, Rate, rate);
        }

        [Fact]
        public void RefreshRequests_GiveTheTableReaders_WithPlainRows()
        {
            IResponseReaderFactory readers = mSession.getResponseReaderFactory();
            // Each table is expected to hold at least one row, and row 0 must be the concrete row
            // class that matches its reader.
            Assert.IsType<OfferRow>(readers.createOffersTableReader(Refresh(TableType.Offers)).getRow(0));
            Assert.IsType<AccountRow>(readers.createAccountsTableReader(Refresh(TableType.Accounts)).getRow(0));
            Assert.IsType<TradeRow>(readers.createTradesTableReader(Refresh(TableType.Trades)).getRow(0));
            Assert.IsType<ClosedTradeRow>(readers.createClosedTradesTableReader(Refresh(TableType.ClosedTrades)).getRow(0));
            Assert.IsType<MessageRow>(readers.createMessagesTableReader(Refresh(TableType.Messages)).getRow(0));
            IOrderTableReader orders = readers.createOrdersTableReader(Refresh(TableType.Orders));
            Assert.Equal(TableType.Orders, orders.Type);
            // Orders is expected to have exactly five rows, so index 4 is the last row, and its
            // first cell, column 0 named "OrderID", reads "105".
            Assert.Equal(5, orders.Count);
            Assert.IsType<OrderRow>(orders.getGenericRow(4));
            Assert.Equal("105", orders.getCell(4, 0));
            Assert.True(orders.isCellValid(4, 0));
            Assert.Equal("OrderID", orders.Columns.Item(0).ID);
            string error;
            // Filtering trades by account "1002" is expected to leave exactly one row.
            IResponse byAccount = mSession.sendRequestSync(mSession.getRequestFactory().createRefreshTableRequestByAccount(TableType.Trades, "1002"), out error);
            Assert.Equal(1, readers.createTradesTableReader(byAccount).Count);
        }

        [Fact]
        public void ResponseListener_HearsTheRequestAndItsTablesUpdates()
        {
            ResponseLog log = new ResponseLog();
            // Subscribing before sendRequest is what lets the callbacks for this request reach the
            // log.
            mSession.subscribeResponse(log);
            IRequest request = mSession.getRequestFactory().createOrderRequest(Com.Order(mSession, "1002", "1", "S", 1000));
            mSession.sendRequest(request);
            // Exactly one call is expected, the completion, and no failure entry.
            Assert.Equal(new[] { request.RequestID + " CreateOrderResponse" }, log.Calls);
            ITablesUpdatesReader updates = mSession.getResponseReaderFactory().createTablesUpdatesReader(log.Updates[0]);
            List<string> changes = new List<string>();
            for (int i = 0; i < updates.Count; i++)
                changes.Add(updates.getUpdateTable(i) + " " + updates.getUpdateType(i));
            // Entries in changes were added in reader order, so the list index found here is also
            // the update index that getTradeRow needs.
            int trade = changes.IndexOf("Trades Insert");
            Assert.Equal("S", Com.Cell(updates.getTradeRow(trade), "BuySell"));
            mSession.unsubscribeResponse(log);
            // Resending the same request after unsubscribing must add nothing, so Calls still
            // holds its single entry.
            mSession.sendRequest(request);
            Assert.Single(log.Calls);
        }

        [Fact]
        public void MarketOrders_OpenAndCloseATrade()
        {
            IResponseReaderFactory readers = mSession.getResponseReaderFactory();
            Constants c = new Constants();
            // Opens a 2000-unit buy on account 1002, offer 2, using the order-type and side
            // strings from Constants rather than literals.
            IOrderResponseReader opened = readers.createOrderResponseReader(Com.Send(mSession, Com.Map(mSession, Command, c.Commands.CreateOrder,
                OrderType, c.Orders.TrueMarketOpen, AccountID, "1002", OfferID, "2", BuySell, c.Buy, Amount, 2000)));
            Assert.False(opened.isUnderDealerIntervention());
            ITradeTableReader trades = readers.createTradesTableReader(Refresh(TableType.Trades));
            // The newest trade is taken to be the last row of the refreshed table.
            object tradeID = Com.Cell(trades.getRow(trades.Count - 1), "TradeID");
            // Closes that trade by passing its TradeID, with the opposite side (Sell) and the same
            // 2000 amount.
            Send(Command, c.Commands.CreateOrder, OrderType, c.Orders.TrueMarketClose, AccountID, "1002", OfferID, "2", TradeID, tradeID, BuySell, c.Sell, Amount, 2000);
            IClosedTableReader closed = readers.createClosedTradesTableReader(Refresh(TableType.ClosedTrades));
            Assert.Equal(tradeID, Com.Cell(closed.getRow(closed.Count - 1), "TradeID"));
            ILastOrderUpdateResponseReader last = readers.createLastOrderUpdateResponseReader(Com.Send(mSession, Com.Map(mSession, Command, "GetLastOrderUpdate", OrderID, opened.OrderID)));
            // The opening order's last update is expected to be a Delete that still carries that
            // order's ID.
            Assert.Equal(TableUpdateType.Delete, last.UpdateType);
            Assert.Equal(opened.OrderID, last.Order.OrderID);
        }

        [Fact]
        public void EntryOrder_IsEditedAndDeleted()
        {
            string order = Entry(1.09);
            // Moves the rate from 1.09 to 1.095. The reply is not a CreateOrderResponse, so Send
            // returns null and the edit is checked through a fresh Order lookup.
            Send(Command, "EditOrder", OrderID, order, AccountID, "1001", Rate, 1.095);
            Assert.Equal(1.095, Order(order).Rate);
            Send(Command, "DeleteOrder", OrderID, order, AccountID, "1001");
            // After DeleteOrder the order must be absent from the refreshed table, which Order
            // reports as null.
            Assert.Null(Order(order));
        }

        [Fact]
        public void ContingencyCommands_LinkAndUnlinkOrders()
        {
            // A CreateOCO map whose two CreateOrder children become request children: an "LE"
            // order at 1.08 and an "SE" order at 1.09.
            IValueMap oco = Com.Map(mSession, Command, "CreateOCO");
            oco.appendChild(Com.Map(mSession, Command, "CreateOrder", OrderType, "LE", AccountID, "1001", OfferID, "1", BuySell, "B", Amount, 1000, Rate, 1.08));
            oco.appendChild(Com.Map(mSession, Command, "CreateOrder", OrderType, "SE", AccountID, "1001", OfferID, "1", BuySell, "B", Amount, 1000, Rate, 1.09));
            IRequest request = mSession.getRequestFactory().createOrderRequest(oco);
            Assert.Equal(2, request.ChildrenCount);
            string error;
            // The reply is a CommandResponse, not a CreateOrderResponse, which is why the request
            // is sent directly rather than through Send.
            Assert.Equal(ResponseType.CommandResponse, mSession.sendRequestSync(request, out error).Type);
            // The clone keeps both children, and only the command changes to CreateOTO.
            IValueMap oto = oco.clone();
            oto.setString(Command, "CreateOTO");
            Com.Send(mSession, oto);
            IOrderTableReader orders = mSession.getResponseReaderFactory().createOrdersTableReader(Refresh(TableType.Orders));
            // The OTO's last order must name the order just before it as its primary.
            Assert.Equal(orders.getRow(orders.Count - 2).OrderID, orders.getRow(orders.Count - 1).PrimaryID);
            string a = Entry(1.1), b = Entry(1.11);
            // The children carry only an OrderID each, and the group type is passed as the number
            // 1.
            IValueMap join = Com.Map(mSession, Command, "JoinToNewContingencyGroup", ContingencyGroupType, 1);
            join.appendChild(Com.Map(mSession, OrderID, a));
            join.appendChild(Com.Map(mSession, OrderID, b));
            Com.Send(mSession, join);
            string group = Order(a).ContingentOrderID;
            Assert.Equal(group, Order(b).ContingentOrderID);
            Send(Command, "RemoveFromContingencyGroup", OrderID, b);
            // Removing b from the group leaves an empty ContingentOrderID, not null.
            Assert.Equal("", Order(b).ContingentOrderID);
            // Joining the existing group by its ContingencyID restores b's link to the same value
            // as a's.
            Send(Command, "JoinToExistingContingencyGroup", ContingencyID, group, OrderID, b);
            Assert.Equal(group, Order(b).ContingentOrderID);
        }

        [Fact]
        public void SubscriptionAndMarginCommands_ChangeTheOffers()
        {
            Send(Command, "SetSubscriptionStatus", OfferID, "4", SubscriptionStatus, "T");
            IResponse margins = Com.Send(mSession, Com.Map(mSession, Command, "UpdateMarginRequirements"));
            // processMarginRequirementsResponse accepts the UpdateMarginRequirements reply but
            // returns false for an ordinary offers refresh.
            Assert.True(mSession.getResponseReaderFactory().processMarginRequirementsResponse(margins));
            Assert.False(mSession.getResponseReaderFactory().processMarginRequirementsResponse(Refresh(TableType.Offers)));
            IOfferTableReader offers = mSession.getResponseReaderFactory().createOffersTableReader(Refresh(TableType.Offers));
            // Offer row 0 is expected to show MMR 30.0, and row index 3 the "T" status that was
            // set for offer "4".
            Assert.Equal(30.0, Com.Cell(offers.getRow(0), "MMR"));
            Assert.Equal("T", Com.Cell(offers.getRow(3), "SubscriptionStatus"));
        }

        [Fact]
        public void BadRequests_FailWithTheServerMessage()
        {
            IRequestFactory factory = mSession.getRequestFactory();
            // The factory returns null instead of throwing and keeps the reason for getLastError.
            Assert.Null(factory.createOrderRequest(Com.Map(mSession, Command, "CreateOrder", OrderType, "OM")));
            Assert.Equal("AccountID is missing", factory.getLastError());
            string error;
            // A request rejected at send time gives a null response, with the server text in the
            // out error.
            Assert.Null(mSession.sendRequestSync(factory.createOrderRequest(Com.Order(mSession, "1001", "3", "B", 1000)), out error));
            Assert.Equal("The market is closed for GBP/USD", error);
            Assert.Null(factory.createMarketDataSnapshotRequestInstrument("XXX/YYY", factory.Timeframes.getByID("m1"), 10));
            Assert.Equal("Unknown instrument XXX/YYY", factory.getLastError());
            // An unknown timeframe ID gives null rather than an exception.
            Assert.Null(factory.Timeframes.getByID("m7"));
            // A reader for the wrong table type given an offers response returns null.
            Assert.Null(mSession.getResponseReaderFactory().createAccountsTableReader(Refresh(TableType.Offers)));
        }

        [Fact]
        public void PriceHistory_GivesBarsOrTicks()
        {
            IRequestFactory factory = mSession.getRequestFactory();
            IResponseReaderFactory readers = mSession.getResponseReaderFactory();
            string error;
            IRequest hours = factory.createMarketDataSnapshotRequestInstrument("EUR/USD", factory.Timeframes.getByID("H1"), 4);
            // Asks for four H1 bars between 4 and 7 March; the false flag is passed through
            // unchanged.
            factory.fillMarketDataSnapshotRequestTime(hours, new DateTime(2024, 3, 4), new DateTime(2024, 3, 7), false);
            IMarketDataSnapshotResponseReader bars = readers.createMarketDataSnapshotReader(mSession.sendRequestSync(hours, out error));
            Assert.True(bars.isBar);
            Assert.Equal(4, bars.Count);
            // The last-bar accessors must agree with index 3, the final bar when Count is 4.
            Assert.Equal(bars.getDate(3), bars.getLastBarTime());
            Assert.Equal(bars.getVolume(3), bars.getLastBarVolume());
            IRequest ticks = factory.createMarketDataSnapshotRequestInstrument("USD/JPY", factory.Timeframes.getByID("t1"), 300);
            // ZERODATE is passed as the end time, so the test checks only the start bound on the
            // first tick.
            factory.fillMarketDataSnapshotRequestTime(ticks, new DateTime(2024, 3, 6), factory.ZERODATE, false);
            IMarketDataSnapshotResponseReader tickReader = readers.createMarketDataSnapshotReader(mSession.sendRequestSync(ticks, out error));
            Assert.False(tickReader.isBar);
            Assert.True(tickReader.getDate(0) >= new DateTime(2024, 3, 6));
            // The final tick's ask is compared to 149.52 at six decimal places.
            Assert.Equal(149.52, tickReader.getAsk(tickReader.Count - 1), 6);
        }
    }
}
