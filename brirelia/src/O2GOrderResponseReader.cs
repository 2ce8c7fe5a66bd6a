/*
 * Reads the order ID and the dealer intervention flag from a core response reader by field name.
 * It holds one reference, which Dispose or the finalizer releases once.
 */
namespace brirelia
{
    using System;

    /// <summary>
    /// Reads the response to an order creation.
    /// </summary>
    public class O2GOrderResponseReader : IDisposable
    {
        private unsafe IO2GOrderResponseReader* mNative;

        /// <summary>
        /// Takes over the reference that the core handed out.
        /// </summary>
        internal unsafe O2GOrderResponseReader(IO2GOrderResponseReader* native)
        {
            mNative = native;
        }

        public unsafe string OrderID
        {
            get { return (string)Module1.getValue(mNative, "OrderID"); }
        }

        public unsafe bool isUnderDealerIntervention()
        {
            // The value is unboxed as bool, so a field boxed as any other type throws
            // InvalidCastException.
            return (bool)Module1.getValue(mNative, "UnderDealerIntervention");
        }

        private unsafe void ReleaseNative()
        {
            if (mNative != null)
            {
                Module1.release(mNative);
                // Clearing the pointer makes a second Dispose, or the finalizer after it, do
                // nothing.
                mNative = null;
            }
        }

        public void Dispose()
        {
            ReleaseNative();
            GC.SuppressFinalize(this);
        }

        ~O2GOrderResponseReader()
        {
            ReleaseNative();
        }
    }
}
