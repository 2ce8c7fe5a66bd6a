namespace brirelia
{
    using System;

    /// <summary>
    /// A response of the trading server to a request, or a tables update it sent by itself.
    /// </summary>
    public class O2GResponse : IDisposable
    {
        private unsafe IO2GResponse* mNative;

        /// <summary>
        /// Takes over the reference that the core handed out.
        /// </summary>
        internal unsafe O2GResponse(IO2GResponse* native)
        {
            mNative = native;
        }

        internal unsafe IO2GResponse* Raw
        {
            get { return mNative; }
        }

        public unsafe string RequestID
        {
            get { return (string)Module1.getValue(mNative, "RequestID"); }
        }

        public unsafe O2GResponseType Type
        {
            get { return (O2GResponseType)Module1.getType(mNative); }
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

        ~O2GResponse()
        {
            ReleaseNative();
        }
    }
}
