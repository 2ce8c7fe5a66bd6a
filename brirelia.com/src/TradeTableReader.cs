/*
 * Wraps a native trades table response reader and returns each requested row as a TradeRow sharing
 * this reader's Session.
 */
namespace brirelia.com
{
    class TradeTableReader : GenericTableResponseReader, IGenericTableResponseReader, ITradeTableReader, IWrapperBase
    {
        private O2GTradesTableResponseReader mNetObj;

        private Session mSession;

        internal TradeTableReader(O2GTradesTableResponseReader netObj, Session session)
            : base(netObj, session)
        {
            mSession = session;
            mNetObj = netObj;
        }

        object IWrapperBase.NativeObj
        {
            get { return mNetObj; }
        }

        internal O2GTradesTableResponseReader NativeObject
        {
            get { return mNetObj; }
        }

        public ITradeRow getRow(int index)
        {
            // A new TradeRow is built per call with no index check. It is passed through
            // Utils.CheckWrapperForNativeNull and then cast to ITradeRow.
            return (ITradeRow)Utils.CheckWrapperForNativeNull(new TradeRow(mNetObj.getRow(index), mSession));
        }
    }
}
