namespace brirelia
{
    using System;

    /// <summary>
    /// A closed trade row, as a table reader or a tables update gives it.
    /// </summary>
    public class O2GClosedTradeRow : O2GRow
    {
        private unsafe IO2GClosedTradeRow* mNative;

        /// <summary>
        /// Takes over the reference that the core handed out; the base row keeps its own.
        /// </summary>
        internal unsafe O2GClosedTradeRow(IO2GClosedTradeRow* native)
            : base((IO2GRow*)Module1.addRef(native))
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

        /// <summary>
        /// Own reference first, then the base row's, whatever the flag.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                ReleaseNative();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }

    /// <summary>
    /// A closed trade row of the closed trades table, with its P/L in pips.
    /// </summary>
    public partial class O2GClosedTradeTableRow
    {
        /// <summary>
        /// Takes over the reference that the core handed out; the base row keeps its own.
        /// </summary>
        internal unsafe O2GClosedTradeTableRow(IO2GClosedTradeTableRow* native)
            : base((IO2GClosedTradeRow*)Module1.addRef(native))
        {
            mNative = native;
        }

        public unsafe double PL
        {
            get { return (double)Module1.getValue(mNative, "PL"); }
        }

        private unsafe void ReleaseNative()
        {
            if (mNative != null)
            {
                Module1.release(mNative);
                mNative = null;
            }
        }
    }
}
