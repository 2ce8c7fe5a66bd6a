/*
 * Binds a timeframe implementation to its native timeframe: the constructor takes over the
 * reference and reads the ID once, and releaseNative frees it at most once.
 */
namespace brirelia
{
    internal partial class O2GTimeframeImpl
    {
        /// <summary>
        /// Takes over the reference that the core handed out.
        /// </summary>
        internal unsafe O2GTimeframeImpl(IO2GTimeframe* native)
        {
            mNative = native;
            mId = (string)Module1.getValue(native, "ID");
        }

        private unsafe void releaseNative()
        {
            if (mNative != null)
            {
                Module1.release(mNative);
                mNative = null;
            }
        }

        ~O2GTimeframeImpl()
        {
            Dispose(false);
        }
    }
}
