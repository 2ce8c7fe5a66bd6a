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
            Dispose(true);
            // The reference is already released, so finalization would only repeat the work.
            GC.SuppressFinalize(this);
        }

        ~O2GMarketDataSnapshotResponseReaderImpl()
        {
            Dispose(false);
        }
    }
}
