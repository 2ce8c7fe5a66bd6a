/*
 * Wraps a native messages table response reader and returns each row as a MessageRow wrapper tied
 * to this reader's Session.
 */
namespace brirelia.com
{
    class MessageTableReader : GenericTableResponseReader, IGenericTableResponseReader, IMessageTableReader, IWrapperBase
    {
        private O2GMessagesTableResponseReader mNetObj;

        private Session mSession;

        internal MessageTableReader(O2GMessagesTableResponseReader netObj, Session session)
            : base(netObj, session)
        {
            mSession = session;
            mNetObj = netObj;
        }

        object IWrapperBase.NativeObj
        {
            get { return mNetObj; }
        }

        internal O2GMessagesTableResponseReader NativeObject
        {
            get { return mNetObj; }
        }

        public IMessageRow getRow(int index)
        {
            // The row wrapper is made fresh for each call and checked with
            // Utils.CheckWrapperForNativeNull before the cast. Index bounds are left to the native
            // reader.
            return (IMessageRow)Utils.CheckWrapperForNativeNull(new MessageRow(mNetObj.getRow(index), mSession));
        }
    }
}
