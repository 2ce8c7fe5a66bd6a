namespace brirelia
{
    using System;

    /// <summary>
    /// An offer row, as a table reader or a tables update gives it.
    /// </summary>
    public class O2GOfferRow : O2GRow
    {
        private unsafe IO2GOfferRow* mNative;

        /// <summary>
        /// Takes over the reference that the core handed out; the base row keeps its own.
        /// </summary>
        internal unsafe O2GOfferRow(IO2GOfferRow* native)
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
    /// An offer row of the offers table, with the pip cost the core calculates.
    /// </summary>
    public class O2GOfferTableRow : O2GOfferRow
    {
        private unsafe IO2GOfferTableRow* mNative;

        /// <summary>
        /// Takes over the reference that the core handed out; the base row keeps its own.
        /// </summary>
        internal unsafe O2GOfferTableRow(IO2GOfferTableRow* native)
            : base((IO2GOfferRow*)Module1.addRef(native))
        {
            mNative = native;
        }

        public unsafe double PipCost
        {
            get { return (double)Module1.getValue(mNative, "PipCost"); }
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
