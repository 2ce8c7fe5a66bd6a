/*
 * Turns a wrapped response into the reader that matches its content. Every method follows the same
 * three steps: cast the IResponse to Response to get its native object, ask the native factory for
 * a reader, then wrap that reader in the matching wrapper class bound to this session. Which
 * reader suits which response is left to the caller, because nothing here checks the response type
 * before creating a reader. processMarginRequirementsResponse is the only method that returns a
 * plain bool instead of a reader.
 */
namespace brirelia.com
{
    internal class ResponseReaderFactory: brirelia.com.IResponseReaderFactory , brirelia.com.IWrapperBase
    {
        /// <summary>
        /// Native factory that every reader is created from; it is set once by the constructor.
        /// </summary>
        private brirelia.O2GResponseReaderFactory mNetObj;
        
        private brirelia.com.Session mSession;
        
        internal ResponseReaderFactory(brirelia.O2GResponseReaderFactory netObj, brirelia.com.Session session)
        {
            this.mSession = session;
            this.mNetObj = netObj;
        }
        
        object brirelia.com.IWrapperBase.NativeObj
        {
            get
            {
                return mNetObj;
            }
        }
        
        internal brirelia.O2GResponseReaderFactory NativeObject
        {
            get
            {
                return mNetObj;
            }
        }
        
        public  brirelia.com.ITablesUpdatesReader createTablesUpdatesReader(brirelia.com.IResponse paramResponseObj)
        {
            brirelia.O2GResponse netResponseObj;
            // The cast demands the concrete Response class: another IResponse implementation
            // throws InvalidCastException, and null fails on reading NativeObject, both before the
            // native factory is called.
            netResponseObj = ((brirelia.com.Response)(paramResponseObj)).NativeObject;
            // The native reader is wrapped in a new TablesUpdatesReader sharing this session and
            // passed through Utils.CheckWrapperForNativeNull. The returned object is cast to the
            // interface, so each call gives a fresh wrapper even for the same response.
            return ((brirelia.com.ITablesUpdatesReader)(brirelia.com.Utils.CheckWrapperForNativeNull(new brirelia.com.TablesUpdatesReader(this.mNetObj.createTablesUpdatesReader(netResponseObj), this.mSession))));
        }
        
        public  brirelia.com.IOfferTableReader createOffersTableReader(brirelia.com.IResponse paramResponseObj)
        {
            brirelia.O2GResponse netResponseObj;
            netResponseObj = ((brirelia.com.Response)(paramResponseObj)).NativeObject;
            // Table readers for offers, accounts, orders, trades, closed trades and messages
            // repeat the same unwrap, create and wrap pattern, differing only in native method and
            // wrapper class.
            return ((brirelia.com.IOfferTableReader)(brirelia.com.Utils.CheckWrapperForNativeNull(new brirelia.com.OfferTableReader(this.mNetObj.createOffersTableReader(netResponseObj), this.mSession))));
        }
        
        public  brirelia.com.IAccountTableReader createAccountsTableReader(brirelia.com.IResponse paramResponseObj)
        {
            brirelia.O2GResponse netResponseObj;
            netResponseObj = ((brirelia.com.Response)(paramResponseObj)).NativeObject;
            return ((brirelia.com.IAccountTableReader)(brirelia.com.Utils.CheckWrapperForNativeNull(new brirelia.com.AccountTableReader(this.mNetObj.createAccountsTableReader(netResponseObj), this.mSession))));
        }
        
        public  brirelia.com.IOrderTableReader createOrdersTableReader(brirelia.com.IResponse paramResponseObj)
        {
            brirelia.O2GResponse netResponseObj;
            netResponseObj = ((brirelia.com.Response)(paramResponseObj)).NativeObject;
            return ((brirelia.com.IOrderTableReader)(brirelia.com.Utils.CheckWrapperForNativeNull(new brirelia.com.OrderTableReader(this.mNetObj.createOrdersTableReader(netResponseObj), this.mSession))));
        }
        
        public  brirelia.com.ITradeTableReader createTradesTableReader(brirelia.com.IResponse paramResponseObj)
        {
            brirelia.O2GResponse netResponseObj;
            netResponseObj = ((brirelia.com.Response)(paramResponseObj)).NativeObject;
            return ((brirelia.com.ITradeTableReader)(brirelia.com.Utils.CheckWrapperForNativeNull(new brirelia.com.TradeTableReader(this.mNetObj.createTradesTableReader(netResponseObj), this.mSession))));
        }
        
        public  brirelia.com.IClosedTableReader createClosedTradesTableReader(brirelia.com.IResponse paramResponseObj)
        {
            brirelia.O2GResponse netResponseObj;
            netResponseObj = ((brirelia.com.Response)(paramResponseObj)).NativeObject;
            return ((brirelia.com.IClosedTableReader)(brirelia.com.Utils.CheckWrapperForNativeNull(new brirelia.com.ClosedTableReader(this.mNetObj.createClosedTradesTableReader(netResponseObj), this.mSession))));
        }
        
        public  brirelia.com.IMessageTableReader createMessagesTableReader(brirelia.com.IResponse paramResponseObj)
        {
            brirelia.O2GResponse netResponseObj;
            netResponseObj = ((brirelia.com.Response)(paramResponseObj)).NativeObject;
            return ((brirelia.com.IMessageTableReader)(brirelia.com.Utils.CheckWrapperForNativeNull(new brirelia.com.MessageTableReader(this.mNetObj.createMessagesTableReader(netResponseObj), this.mSession))));
        }
        
        public  brirelia.com.IMarketDataSnapshotResponseReader createMarketDataSnapshotReader(brirelia.com.IResponse paramResponseObj)
        {
            brirelia.O2GResponse netResponseObj;
            netResponseObj = ((brirelia.com.Response)(paramResponseObj)).NativeObject;
            // The reader returned here is the MarketDataSnapshotResponseReader wrapper, giving
            // index-based access to the rows of the response.
            return ((brirelia.com.IMarketDataSnapshotResponseReader)(brirelia.com.Utils.CheckWrapperForNativeNull(new brirelia.com.MarketDataSnapshotResponseReader(this.mNetObj.createMarketDataSnapshotReader(netResponseObj), this.mSession))));
        }
        
        public  brirelia.com.IOrderResponseReader createOrderResponseReader(brirelia.com.IResponse paramResponseObj)
        {
            brirelia.O2GResponse netResponseObj;
            netResponseObj = ((brirelia.com.Response)(paramResponseObj)).NativeObject;
            // The native order response reader is wrapped in OrderResponseReader, which exposes
            // the order ID and the dealer intervention state.
            return ((brirelia.com.IOrderResponseReader)(brirelia.com.Utils.CheckWrapperForNativeNull(new brirelia.com.OrderResponseReader(this.mNetObj.createOrderResponseReader(netResponseObj), this.mSession))));
        }
        
        public  brirelia.com.ISystemPropertiesReader createSystemPropertiesReader(brirelia.com.IResponse paramResponseObj)
        {
            brirelia.O2GResponse netResponseObj;
            netResponseObj = ((brirelia.com.Response)(paramResponseObj)).NativeObject;
            return ((brirelia.com.ISystemPropertiesReader)(brirelia.com.Utils.CheckWrapperForNativeNull(new brirelia.com.SystemPropertiesReader(this.mNetObj.createSystemPropertiesReader(netResponseObj), this.mSession))));
        }
        
        public  bool processMarginRequirementsResponse(brirelia.com.IResponse paramResponseObj)
        {
            brirelia.O2GResponse netResponseObj;
            netResponseObj = ((brirelia.com.Response)(paramResponseObj)).NativeObject;
            // Returns the native result directly with no wrapper, so no reader is built and
            // nothing passes through Utils.CheckWrapperForNativeNull.
            return this.mNetObj.processMarginRequirementsResponse(netResponseObj);
        }
        
        public  brirelia.com.ILastOrderUpdateResponseReader createLastOrderUpdateResponseReader(brirelia.com.IResponse paramResponseObj)
        {
            brirelia.O2GResponse netResponseObj;
            netResponseObj = ((brirelia.com.Response)(paramResponseObj)).NativeObject;
            // Wrapped in LastOrderUpdateResponseReader, whose Order property builds a fresh
            // OrderRow on each read.
            return ((brirelia.com.ILastOrderUpdateResponseReader)(brirelia.com.Utils.CheckWrapperForNativeNull(new brirelia.com.LastOrderUpdateResponseReader(this.mNetObj.createLastOrderUpdateResponseReader(netResponseObj), this.mSession))));
        }
    }
}
