/*
 * Wraps a native closed-trades table response reader and hands out each row as a ClosedTradeRow
 * wrapper that shares this reader's Session.
 */
namespace brirelia.com
{
    class ClosedTableReader : GenericTableResponseReader, IGenericTableResponseReader, IClosedTableReader, IWrapperBase
    {
        private O2GClosedTradesTableResponseReader mNetObj;

        private Session mSession;

        internal ClosedTableReader(O2GClosedTradesTableResponseReader netObj, Session session)
            : base(netObj, session)
        {
            mSession = session;
            mNetObj = netObj;
        }

        object IWrapperBase.NativeObj
        {
            get { return mNetObj; }
        }

        internal O2GClosedTradesTableResponseReader NativeObject
        {
            get { return mNetObj; }
        }

        public IClosedTradeRow getRow(int index)
        {
            // Builds a new ClosedTradeRow around the native row for this index, with no range
            // check of its own. It returns what Utils.CheckWrapperForNativeNull gives back, cast
            // to IClosedTradeRow.
            return (IClosedTradeRow)Utils.CheckWrapperForNativeNull(new ClosedTradeRow(mNetObj.getRow(index), mSession));
        }
    }
}
