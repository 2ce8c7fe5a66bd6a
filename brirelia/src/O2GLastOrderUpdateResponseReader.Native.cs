namespace brirelia
{
    public partial class O2GLastOrderUpdateResponseReader
    {
        /// <summary>
        /// Takes over the reference that the core handed out.
        /// </summary>
        internal unsafe O2GLastOrderUpdateResponseReader(IO2GLastOrderUpdateResponseReader* native)
        {
            mNative = native;
        }

        /// <summary>
        /// The order as it was after its last change.
        /// </summary>
        public unsafe O2GOrderRow Order
        {
            get { return new O2GOrderRow((IO2GOrderRow*)Module1.getRow(mNative, 0)); }
        }

        public unsafe O2GTableUpdateType UpdateType
        {
            get { return (O2GTableUpdateType)Module1.getUpdateType(mNative, 0); }
        }

        private unsafe void ReleaseNative()
        {
            if (mNative != null)
            {
                Module1.release(mNative);
                mNative = null;
            }
        }

        ~O2GLastOrderUpdateResponseReader()
        {
            Dispose(false);
        }
    }
}
