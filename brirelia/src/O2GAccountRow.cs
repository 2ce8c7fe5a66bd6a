namespace brirelia
{
    using System;

    /// <summary>
    /// An account row, as a table reader or a tables update gives it.
    /// </summary>
    public class O2GAccountRow : O2GRow
    {
        private unsafe IO2GAccountRow* mNative;

        /// <summary>
        /// Takes over the reference that the core handed out; the base row keeps its own.
        /// </summary>
        internal unsafe O2GAccountRow(IO2GAccountRow* native)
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
    /// An account row of the accounts table, with the figures the core calculates from prices and trades.
    /// </summary>
    public partial class O2GAccountTableRow
    {
        /// <summary>
        /// Takes over the reference that the core handed out; the base row keeps its own.
        /// </summary>
        internal unsafe O2GAccountTableRow(IO2GAccountTableRow* native)
            : base((IO2GAccountRow*)Module1.addRef(native))
        {
            mNative = native;
        }

        public unsafe double Equity
        {
            get { return (double)Module1.getValue(mNative, "Equity"); }
        }

        public unsafe double DayPL
        {
            get { return (double)Module1.getValue(mNative, "DayPL"); }
        }

        public unsafe double UsableMargin
        {
            get { return (double)Module1.getValue(mNative, "UsableMargin"); }
        }

        public unsafe double GrossPL
        {
            get { return (double)Module1.getValue(mNative, "GrossPL"); }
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
