namespace brirelia
{
    using System;

    /// <summary>
    /// The messages table: its rows come back as O2GMessageTableRow.
    /// </summary>
    public partial class O2GMessagesTable
    {
        /// <summary>
        /// Takes over the reference that the core handed out; the base table keeps its own.
        /// </summary>
        internal unsafe O2GMessagesTable(IO2GMessagesTable* native)
            : base((IO2GTable*)Module1.addRef(native))
        {
            mNative = native;
        }

        private unsafe void _Dispose()
        {
            if (mNative != null)
            {
                Module1.release(mNative);
                mNative = null;
            }
        }
    }
}
