namespace brirelia
{
    using System;

    /// <summary>
    /// A request to the trading server, made by the request factory and sent by the session.
    /// </summary>
    public class O2GRequest : IDisposable
    {
        private unsafe IO2GRequest* mNative;

        /// <summary>
        /// Takes over the reference that the core handed out.
        /// </summary>
        internal unsafe O2GRequest(IO2GRequest* native)
        {
            mNative = native;
        }

        internal unsafe IO2GRequest* Raw
        {
            get { return mNative; }
        }

        public unsafe string RequestID
        {
            get { return (string)Module1.getValue(mNative, "RequestID"); }
        }

        public unsafe int ChildrenCount
        {
            get { return Module1.getCount(mNative); }
        }

        public unsafe O2GRequest getChildRequest(int index)
        {
            return new O2GRequest((IO2GRequest*)Module1.getChild(mNative, index));
        }

        private unsafe void ReleaseNative()
        {
            if (mNative != null)
            {
                Module1.release(mNative);
                mNative = null;
            }
        }

        public void Dispose()
        {
            ReleaseNative();
            GC.SuppressFinalize(this);
        }

        ~O2GRequest()
        {
            ReleaseNative();
        }
    }
}
