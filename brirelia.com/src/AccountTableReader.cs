/*
 * Wraps a native account table response reader and turns each native row it returns into an
 * AccountRow wrapper bound to the same Session.
 */
namespace brirelia.com
{
    class AccountTableReader : GenericTableResponseReader, IGenericTableResponseReader, IAccountTableReader, IWrapperBase
    {
        private O2GAccountsTableResponseReader mNetObj;

        private Session mSession;

        internal AccountTableReader(O2GAccountsTableResponseReader netObj, Session session)
            : base(netObj, session)
        {
            mSession = session;
            mNetObj = netObj;
        }

        object IWrapperBase.NativeObj
        {
            get { return mNetObj; }
        }

        internal O2GAccountsTableResponseReader NativeObject
        {
            get { return mNetObj; }
        }

        public IAccountRow getRow(int index)
        {
            // Builds a new wrapper on every call. The index goes to the native reader with no
            // range check here, and the result of Utils.CheckWrapperForNativeNull is cast to
            // IAccountRow.
            return (IAccountRow)Utils.CheckWrapperForNativeNull(new AccountRow(mNetObj.getRow(index), mSession));
        }
    }
}
