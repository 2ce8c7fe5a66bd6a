using System;
using System.Collections.Generic;
using brirelia;
using Xunit;
using P = brirelia.O2GRequestParamsEnum;

namespace Brirelia.Tests
{
    /// <summary>
    /// Requests through O2GSession on the stand-in server, logged in as "trader" (accounts 1001 and
    /// 1002): the server's answers and the table changes it sends.
    /// </summary>
    public class O2GRequestTests : IDisposable
    {
        private readonly O2GSession mSession = StandIn.Login(false);
        private readonly O2GRequestFactory mFactory;
        private readonly O2GResponseReaderFactory mReaders;
        private readonly List<O2GResponse> mCompleted = new List<O2GResponse>();
        private readonly List<O2GResponse> mUpdates = new List<O2GResponse>();
        private readonly List<string> mFailed = new List<string>();

        public O2GRequestTests()
        {
            mSession.RequestCompleted += (s, e) => mCompleted.Add(e.Response);
            mSession.RequestFailed += (s, e) => mFailed.Add(e.Error);
            mSession.TablesUpdates += (s, e) => mUpdates.Add(e.Response);
            mFactory = mSession.getRequestFactory();
            mReaders = mSession.getResponseReaderFactory();
        }

        public void Dispose()
        {
            mSession.logout();
            mSession.Dispose();
        }

        /// <summary>A value map of (param, value) pairs, each set by the value's type.</summary>
        private O2GValueMap Map(params object[] pairs)
        {
            return StandIn.Map(mFactory, pairs);
        }

        /// <summary>Sends the command given as (param, value) pairs; gives the last response.</summary>
        private O2GResponse Command(params object[] pairs)
        {
            return Send(Map(pairs));
        }

        /// <summary>Sends the request; gives the last response (the request's own).</summary>
        private O2GResponse Send(O2GRequest request)
        {
            Assert.NotNull(request);
            mCompleted.Clear();
            mUpdates.Clear();
            mSession.sendRequest(request);
            Assert.Empty(mFailed);
            return mCompleted[mCompleted.Count - 1];
        }

        private O2GResponse Send(O2GValueMap map) { return Send(mFactory.createOrderRequest(map)); }

        /// <summary>The first row of the last tables update with the given update type that get gives.</summary>
        private T Updated<T>(O2GTableUpdateType type, Func<O2GTablesUpdatesReader, int, T> get) where T : O2GRow
        {
            O2GTablesUpdatesReader reader = mReaders.createTablesUpdatesReader(mUpdates[mUpdates.Count - 1]);
            for (int i = 0; i < reader.Count; i++)
            {
                T row = reader.getUpdateType(i) == type ? get(reader, i) : null;
                if (row != null)
                    return row;
            }
            return null;
        }

        private O2GOrderRow Order(O2GTableUpdateType type) { return Updated(type, (r, i) => r.getOrderRow(i)); }

        private O2GValueMap Entry(string type, double rate)
        {
            return Map(P.Command, "CreateOrder", P.OrderType, type, P.AccountID, "1001", P.OfferID, "1",
                P.BuySell, "B", P.Amount, 1000, P.Rate, rate);
        }

        [Fact]
        public void RefreshReadsEachTableKind()
        {
            O2GResponse offers = Send(mFactory.createRefreshTableRequest(O2GTableType.Offers));
            Assert.Equal("EUR/USD", mReaders.createOffersTableReader(offers).getRow(0).Instrument);
            Assert.Equal(2, mReaders.createAccountsTableReader(Send(mFactory.createRefreshTableRequest(O2GTableType.Accounts))).Count);
            Assert.Equal(5, mReaders.createOrdersTableReader(Send(mFactory.createRefreshTableRequest(O2GTableType.Orders))).Count);
            Assert.Equal("203", mReaders.createTradesTableReader(Send(mFactory.createRefreshTableRequestByAccount(O2GTableType.Trades, "1002"))).getRow(0).TradeID);
            Assert.Equal(1.075, mReaders.createClosedTradesTableReader(Send(mFactory.createRefreshTableRequest(O2GTableType.ClosedTrades))).getRow(0).CloseRate);
            Assert.Equal("Welcome", mReaders.createMessagesTableReader(Send(mFactory.createRefreshTableRequest(O2GTableType.Messages))).getRow(0).Subject);
            // a reader of another kind is not made
            Assert.Null(mReaders.createAccountsTableReader(offers));
            Assert.Null(mReaders.createTablesUpdatesReader(offers));
        }

        [Fact]
        public void MarketOrderOpensTradeAndCloseOrderClosesIt()
        {
            O2GResponse opened = Command(P.Command, "CreateOrder", P.OrderType, "OM", P.AccountID, "1001", P.OfferID, "1",
                P.BuySell, "B", P.Amount, 1000);
            O2GTradeRow trade = Updated(O2GTableUpdateType.Insert, (r, i) => r.getTradeRow(i));
            Assert.Equal(mReaders.createOrderResponseReader(opened).OrderID, trade.OpenOrderID);
            Assert.Equal(1.0852, trade.OpenRate);

            Command(P.Command, "CreateOrder", P.OrderType, "CM", P.AccountID, "1001", P.OfferID, "1",
                P.TradeID, trade.TradeID, P.BuySell, "S", P.Amount, 1000);
            O2GClosedTradeRow closed = Updated(O2GTableUpdateType.Insert, (r, i) => r.getClosedTradeRow(i));
            Assert.Equal(1.085, closed.CloseRate);
            Assert.Equal(-0.2, closed.GrossPL);
            Assert.Equal(trade.TradeID, Updated(O2GTableUpdateType.Delete, (r, i) => r.getTradeRow(i)).TradeID);
            Assert.Equal(49999.8, Updated(O2GTableUpdateType.Update, (r, i) => r.getAccountRow(i)).Balance, 6);
        }

        [Fact]
        public void EntryOrderIsCreatedEditedAndDeleted()
        {
            Send(Entry("SE", 1.09));
            string id = Order(O2GTableUpdateType.Insert).OrderID;
            Command(P.Command, "EditOrder", P.OrderID, id, P.AccountID, "1001", P.Rate, 1.095);
            Assert.Equal(1.095, Order(O2GTableUpdateType.Update).Rate);
            Command(P.Command, "DeleteOrder", P.OrderID, id, P.AccountID, "1001");
            Assert.Equal(id, Order(O2GTableUpdateType.Delete).OrderID);
        }

        [Fact]
        public void OcoGroupsOrdersAndOtoMakesTheFirstThePrimary()
        {
            O2GValueMap oco = Map(P.Command, "CreateOCO");
            oco.appendChild(Entry("SE", 1.09));
            oco.appendChild(Entry("LE", 1.08));
            Assert.Equal(2, oco.ChildrenCount);
            O2GRequest request = mFactory.createOrderRequest(oco);
            Assert.Equal(2, request.ChildrenCount);
            Assert.NotEqual(request.getChildRequest(0).RequestID, request.getChildRequest(1).RequestID);
            Send(request);
            Assert.Equal(3, mCompleted.Count); // each order's response, then the OCO's own
            O2GOrderRow first = Order(O2GTableUpdateType.Insert);
            Assert.Equal(1, first.ContingencyType);
            Assert.NotEqual("", first.ContingentOrderID);

            O2GValueMap oto = oco.clone();
            oto.setString(P.Command, "CreateOTO");
            Send(oto);
            O2GTablesUpdatesReader reader = mReaders.createTablesUpdatesReader(mUpdates[0]);
            Assert.Equal(2, reader.getOrderRow(0).ContingencyType);
            Assert.Equal(reader.getOrderRow(0).OrderID, reader.getOrderRow(1).PrimaryID);
        }

        [Fact]
        public void ContingencyGroupIsJoinedAndLeft()
        {
            O2GValueMap join = Map(P.Command, "JoinToNewContingencyGroup", P.ContingencyGroupType, 1, P.OrderID, "103");
            join.appendChild(Map(P.OrderID, "105"));
            Send(join);
            string group = Order(O2GTableUpdateType.Update).ContingentOrderID;
            Command(P.Command, "RemoveFromContingencyGroup", P.OrderID, "105");
            Assert.Equal("", Order(O2GTableUpdateType.Update).ContingentOrderID);
            Command(P.Command, "JoinToExistingContingencyGroup", P.ContingencyID, group, P.OrderID, "105");
            O2GOrderRow joined = Order(O2GTableUpdateType.Update);
            Assert.Equal("105", joined.OrderID);
            Assert.Equal(group, joined.ContingentOrderID);
        }

        [Fact]
        public void SubscriptionStatusChangesTheOffer()
        {
            Command(P.Command, "SetSubscriptionStatus", P.OfferID, "2", P.SubscriptionStatus, "V");
            Assert.Equal("V", Updated(O2GTableUpdateType.Update, (r, i) => r.getOfferRow(i)).SubscriptionStatus);
        }

        [Fact]
        public void MarginRequirementsAreApplied()
        {
            O2GResponse margins = Command(P.Command, "UpdateMarginRequirements");
            Assert.Equal(O2GResponseType.MarginRequirementsResponse, margins.Type);
            Assert.True(mReaders.processMarginRequirementsResponse(margins));
            Assert.Equal(30, Updated(O2GTableUpdateType.Update, (r, i) => r.getOfferRow(i)).MMR);
            Assert.False(mReaders.processMarginRequirementsResponse(Send(mFactory.createRefreshTableRequest(O2GTableType.Offers))));
        }

        [Fact]
        public void LastOrderUpdateGivesTheOrderAfterItsLastChange()
        {
            Command(P.Command, "EditOrder", P.OrderID, "105", P.AccountID, "1002", P.Amount, 3000);
            O2GLastOrderUpdateResponseReader reader = mReaders.createLastOrderUpdateResponseReader(
                Command(P.Command, "GetLastOrderUpdate", P.OrderID, "105"));
            Assert.Equal(O2GTableUpdateType.Update, reader.UpdateType);
            Assert.Equal(3000, reader.Order.Amount);
        }

        private O2GMarketDataSnapshotResponseReader History(string timeframe, DateTime from, DateTime to, int maxBars)
        {
            O2GRequest request = mFactory.createMarketDataSnapshotRequestInstrument("EUR/USD", mFactory.Timeframes[timeframe], maxBars);
            mFactory.fillMarketDataSnapshotRequestTime(request, from, to, false);
            return mReaders.createMarketDataSnapshotReader(Send(request));
        }

        [Fact]
        public void PriceHistoryComesAsTicks()
        {
            O2GMarketDataSnapshotResponseReader ticks = History("t1", new DateTime(2024, 3, 4), new DateTime(2024, 3, 5), 300);
            Assert.False(ticks.isBar);
            Assert.Equal(3, ticks.Count);
            Assert.Equal(new DateTime(2024, 3, 4, 10, 0, 10), ticks.getDate(0));
            Assert.Equal(1.0842, ticks.getBid(0));
            Assert.Equal(1.0844, ticks.getAsk(0));
        }

        [Fact]
        public void PriceHistoryComesAsBars()
        {
            O2GTimeframe hour = mFactory.Timeframes["H1"];
            Assert.Equal(O2GTimeframeUnit.Hour, hour.Unit);
            O2GMarketDataSnapshotResponseReader bars = History("H1", new DateTime(2024, 3, 4), new DateTime(2024, 3, 5), 300);
            Assert.True(bars.isBar);
            Assert.Equal(2, bars.Count);
            Assert.Equal(new[] { 1.0842, 1.0843, 1.0842, 1.0843 }, new[] { bars.getBidOpen(0), bars.getBidHigh(0), bars.getBidLow(0), bars.getBidClose(0) });
            Assert.Equal(new[] { 1.0844, 1.0845, 1.0844, 1.0845 }, new[] { bars.getAskOpen(0), bars.getAskHigh(0), bars.getAskLow(0), bars.getAskClose(0) });
            Assert.Equal(8, bars.getVolume(0));
            Assert.Equal(2, bars.getLastBarVolume());
            Assert.Equal(new DateTime(2024, 3, 4, 11, 0, 0), bars.getLastBarTime());
            // no bounds: the latest days, as many as asked
            O2GMarketDataSnapshotResponseReader days = History("D1", mFactory.ZERODATE, mFactory.ZERODATE, 2);
            Assert.Equal(new DateTime(2024, 3, 5), days.getDate(0));
            Assert.Equal(2, days.Count);
        }

        [Fact]
        public void ValueMapMissingARequiredValueMakesNoRequest()
        {
            O2GValueMap map = Entry("SE", 1.09);
            map.clear();
            map.setString(P.Command, "DeleteOrder");
            map.setString(P.OrderID, "103");
            Assert.Null(mFactory.createOrderRequest(map));
            Assert.Equal("AccountID is missing", mFactory.getLastError());
        }

        [Fact]
        public void UnknownInstrumentOrTimeframeMakesNoRequest()
        {
            Assert.Null(mFactory.createMarketDataSnapshotRequestInstrument("XXX/YYY", mFactory.Timeframes["m1"], 10));
            Assert.Equal("Unknown instrument XXX/YYY", mFactory.getLastError());
            Assert.Null(mFactory.Timeframes["m7"]);
            Assert.Null(mFactory.createMarketDataSnapshotRequestInstrument("EUR/USD", mFactory.Timeframes["m7"], 10));
            Assert.Equal("Timeframe is missing", mFactory.getLastError());
        }

        [Fact]
        public void RequestFailingOnTheServerRaisesRequestFailed()
        {
            O2GRequest request = mFactory.createOrderRequest(Map(P.Command, "DeleteOrder", P.OrderID, "999", P.AccountID, "1001"));
            mSession.sendRequest(request);
            Assert.Equal(new[] { "Order 999 is not found" }, mFailed);
            Assert.Empty(mCompleted);
            Assert.Equal("Order 999 is not found", mFactory.getLastError());
        }
    }
}
