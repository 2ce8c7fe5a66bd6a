namespace brirelia
{
    using System;

    /// <summary>
    /// A trade row, as a table reader or a tables update gives it.
    /// </summary>
    public class O2GTradeRow : O2GRow
    {
        private unsafe IO2GTradeRow* mNative;

        /// <summary>
        /// Takes over the reference that the core handed out; the base row keeps its own.
        /// </summary>
        internal unsafe O2GTradeRow(IO2GTradeRow* native)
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
    /// A trade row of the trades table, with the figures the core calculates from prices (PL in pips, GrossPL in money).
    /// </summary>
    public class O2GTradeTableRow : O2GTradeRow
    {
        private unsafe IO2GTradeTableRow* mNative;

        /// <summary>
        /// Takes over the reference that the core handed out; the base row keeps its own.
        /// </summary>
        internal unsafe O2GTradeTableRow(IO2GTradeTableRow* native)
            : base((IO2GTradeRow*)Module1.addRef(native))
        {
            mNative = native;
        }

        public unsafe double PL
        {
            get { return (double)Module1.getValue(mNative, "PL"); }
        }

        public unsafe double GrossPL
        {
            get { return (double)Module1.getValue(mNative, "GrossPL"); }
        }

        public unsafe double Close
        {
            get { return (double)Module1.getValue(mNative, "Close"); }
        }

        public unsafe double Stop
        {
            get { return (double)Module1.getValue(mNative, "Stop"); }
        }

        public unsafe double Limit
        {
            get { return (double)Module1.getValue(mNative, "Limit"); }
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
}
