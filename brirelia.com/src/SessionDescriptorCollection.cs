/*
 * Exposes the native session descriptor collection to COM: Count reads through to the native
 * object, and Item wraps the descriptor at an index in a new SessionDescriptor on each call,
 * passed through Utils.CheckWrapperForNativeNull.
 */
namespace brirelia.com
{
    /// <summary>
    /// The trading sessions offered at login, each wrapped as a SessionDescriptor.
    /// </summary>
    internal class SessionDescriptorCollection : ISessionDescriptorCollection, IWrapperBase
    {
        private O2GSessionDescriptorCollection mNetObj;

        private Session mSession;

        internal SessionDescriptorCollection(O2GSessionDescriptorCollection netObj, Session session)
        {
            mSession = session;
            mNetObj = netObj;
        }

        object IWrapperBase.NativeObj
        {
            get { return mNetObj; }
        }

        public int Count
        {
            get { return mNetObj.Count; }
        }

        public ISessionDescriptor Item(int paramIndex)
        {
            // The index goes straight to the native indexer, so the native collection's range
            // rules apply.
            return (ISessionDescriptor)Utils.CheckWrapperForNativeNull(new SessionDescriptor(mNetObj[paramIndex], mSession));
        }
    }
}
