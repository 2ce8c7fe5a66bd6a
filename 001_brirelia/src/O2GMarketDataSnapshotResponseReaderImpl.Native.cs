namespace brirelia
{
    using System;

    internal partial class O2GMarketDataSnapshotResponseReaderImpl
    {
        /// <summary>
        /// Takes over the reference that the core handed out.
        /// </summary>
        internal unsafe O2GMarketDataSnapshotResponseReaderImpl(IO2GMarketDataSnapshotResponseReader* native)
        {
            mNative = native;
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
            // The reference is released on the finalizer path, so finalization stays on.
            Dispose(true);
        }

        ~O2GMarketDataSnapshotResponseReaderImpl()
        {
            Dispose(false);
        }
    }
}
