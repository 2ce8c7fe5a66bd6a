/*
 * Wraps a native orders table response reader and gives each requested row back as an OrderRow
 * bound to this reader's Session.
 */
namespace brirelia.com
{
    class OrderTableReader : GenericTableResponseReader, IGenericTableResponseReader, IOrderTableReader, IWrapperBase
    {
        private O2GOrdersTableResponseReader mNetObj;

        private Session mSession;

        internal OrderTableReader(O2GOrdersTableResponseReader netObj, Session session)
            : base(netObj, session)
        {
            mSession = session;
            mNetObj = netObj;
        }

        object IWrapperBase.NativeObj
        {
            get { return mNetObj; }
        }

        internal O2GOrdersTableResponseReader NativeObject
        {
            get { return mNetObj; }
        }

        public IOrderRow getRow(int index)
        {
            // The wrapper built is OrderRow, not OrderTableRow, so Stop, Limit and the trailing
            // fields are not reachable through it. Each call wraps the row anew and passes it
            // through Utils.CheckWrapperForNativeNull.
            return (IOrderRow)Utils.CheckWrapperForNativeNull(new OrderRow(mNetObj.getRow(index), mSession));
        }
    }
}
