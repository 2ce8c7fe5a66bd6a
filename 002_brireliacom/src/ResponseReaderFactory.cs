namespace brirelia.com
{
    /// <summary>
    /// Turns a response into a typed reader; each method casts the response to this layer's
    /// Response to reach the native object.
    /// </summary>
    internal class ResponseReaderFactory: brirelia.IResponseReaderFactory , brirelia.IWrapperBase
    {
        private brirelia.O2GResponseReaderFactory mNetObj;
        
        private brirelia.com.Session mSession;
        
        internal ResponseReaderFactory(brirelia.O2GResponseReaderFactory netObj, brirelia.com.Session session)
        {
            this.mSession = session;
            this.mNetObj = netObj;
        }
        
        object brirelia.IWrapperBase.NativeObj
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
        
        /// <summary>
        /// A response built outside this layer throws InvalidCastException at the cast; null throws
        /// NullReferenceException.
        /// </summary>
        public  brirelia.ITablesUpdatesReader createTablesUpdatesReader(brirelia.IResponse paramResponseObj)
        {
            brirelia.O2GResponse netResponseObj;
            netResponseObj = ((brirelia.com.Response)(paramResponseObj)).NativeObject;
            return ((brirelia.ITablesUpdatesReader)(brirelia.com.Utils.CheckWrapperForNativeNull(new brirelia.com.TablesUpdatesReader(this.mNetObj.createTablesUpdatesReader(netResponseObj), this.mSession))));
        }
        
        /// <summary>
        /// Table readers share one pattern: unwrap, ask the native factory, wrap the result with
        /// this session.
        /// </summary>
        public  brirelia.IOfferTableReader createOffersTableReader(brirelia.IResponse paramResponseObj)
        {
            brirelia.O2GResponse netResponseObj;
            netResponseObj = ((brirelia.com.Response)(paramResponseObj)).NativeObject;
            return ((brirelia.IOfferTableReader)(brirelia.com.Utils.CheckWrapperForNativeNull(new brirelia.com.OfferTableReader(this.mNetObj.createOffersTableReader(netResponseObj), this.mSession))));
        }
        
        public  brirelia.IAccountTableReader createAccountsTableReader(brirelia.IResponse paramResponseObj)
        {
            brirelia.O2GResponse netResponseObj;
            netResponseObj = ((brirelia.com.Response)(paramResponseObj)).NativeObject;
            return ((brirelia.IAccountTableReader)(brirelia.com.Utils.CheckWrapperForNativeNull(new brirelia.com.AccountTableReader(this.mNetObj.createAccountsTableReader(netResponseObj), this.mSession))));
        }
        
        public  brirelia.IOrderTableReader createOrdersTableReader(brirelia.IResponse paramResponseObj)
        {
            brirelia.O2GResponse netResponseObj;
            netResponseObj = ((brirelia.com.Response)(paramResponseObj)).NativeObject;
            return ((brirelia.IOrderTableReader)(brirelia.com.Utils.CheckWrapperForNativeNull(new brirelia.com.OrderTableReader(this.mNetObj.createOrdersTableReader(netResponseObj), this.mSession))));
        }
        
        public  brirelia.ITradeTableReader createTradesTableReader(brirelia.IResponse paramResponseObj)
        {
            brirelia.O2GResponse netResponseObj;
            netResponseObj = ((brirelia.com.Response)(paramResponseObj)).NativeObject;
            return ((brirelia.ITradeTableReader)(brirelia.com.Utils.CheckWrapperForNativeNull(new brirelia.com.TradeTableReader(this.mNetObj.createTradesTableReader(netResponseObj), this.mSession))));
        }
        
        public  brirelia.IClosedTableReader createClosedTradesTableReader(brirelia.IResponse paramResponseObj)
        {
            brirelia.O2GResponse netResponseObj;
            netResponseObj = ((brirelia.com.Response)(paramResponseObj)).NativeObject;
            return ((brirelia.IClosedTableReader)(brirelia.com.Utils.CheckWrapperForNativeNull(new brirelia.com.ClosedTableReader(this.mNetObj.createClosedTradesTableReader(netResponseObj), this.mSession))));
        }
        
        public  brirelia.IMessageTableReader createMessagesTableReader(brirelia.IResponse paramResponseObj)
        {
            brirelia.O2GResponse netResponseObj;
            netResponseObj = ((brirelia.com.Response)(paramResponseObj)).NativeObject;
            return ((brirelia.IMessageTableReader)(brirelia.com.Utils.CheckWrapperForNativeNull(new brirelia.com.MessageTableReader(this.mNetObj.createMessagesTableReader(netResponseObj), this.mSession))));
        }
        
        /// <summary>
        /// Pairs with createMarketDataSnapshotRequestInstrument on the request side.
        /// </summary>
        public  brirelia.IMarketDataSnapshotResponseReader createMarketDataSnapshotReader(brirelia.IResponse paramResponseObj)
        {
            brirelia.O2GResponse netResponseObj;
            netResponseObj = ((brirelia.com.Response)(paramResponseObj)).NativeObject;
            return ((brirelia.IMarketDataSnapshotResponseReader)(brirelia.com.Utils.CheckWrapperForNativeNull(new brirelia.com.MarketDataSnapshotResponseReader(this.mNetObj.createMarketDataSnapshotReader(netResponseObj), this.mSession))));
        }
        
        /// <summary>
        /// Reads the order ID out of an order command response.
        /// </summary>
        public  brirelia.IOrderResponseReader createOrderResponseReader(brirelia.IResponse paramResponseObj)
        {
            brirelia.O2GResponse netResponseObj;
            netResponseObj = ((brirelia.com.Response)(paramResponseObj)).NativeObject;
            return ((brirelia.IOrderResponseReader)(brirelia.com.Utils.CheckWrapperForNativeNull(new brirelia.com.OrderResponseReader(this.mNetObj.createOrderResponseReader(netResponseObj), this.mSession))));
        }
        
        public  brirelia.ISystemPropertiesReader createSystemPropertiesReader(brirelia.IResponse paramResponseObj)
        {
            brirelia.O2GResponse netResponseObj;
            netResponseObj = ((brirelia.com.Response)(paramResponseObj)).NativeObject;
            return ((brirelia.ISystemPropertiesReader)(brirelia.com.Utils.CheckWrapperForNativeNull(new brirelia.com.SystemPropertiesReader(this.mNetObj.createSystemPropertiesReader(netResponseObj), this.mSession))));
        }
        
        /// <summary>
        /// Returns only a success flag; the margin data is kept by the native layer, not handed
        /// back.
        /// </summary>
        public  bool processMarginRequirementsResponse(brirelia.IResponse paramResponseObj)
        {
            brirelia.O2GResponse netResponseObj;
            netResponseObj = ((brirelia.com.Response)(paramResponseObj)).NativeObject;
            return this.mNetObj.processMarginRequirementsResponse(netResponseObj);
        }
        
        /// <summary>
        /// Reply to the GetLastOrderUpdate command.
        /// </summary>
        public  brirelia.ILastOrderUpdateResponseReader createLastOrderUpdateResponseReader(brirelia.IResponse paramResponseObj)
        {
            brirelia.O2GResponse netResponseObj;
            netResponseObj = ((brirelia.com.Response)(paramResponseObj)).NativeObject;
            return ((brirelia.ILastOrderUpdateResponseReader)(brirelia.com.Utils.CheckWrapperForNativeNull(new brirelia.com.LastOrderUpdateResponseReader(this.mNetObj.createLastOrderUpdateResponseReader(netResponseObj), this.mSession))));
        }
    }
}
