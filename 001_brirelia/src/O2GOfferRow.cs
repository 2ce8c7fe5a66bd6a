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

        public unsafe string OfferID
        {
            get { return (string)Module1.getValue(mNative, "OfferID"); }
        }

        public unsafe string Instrument
        {
            get { return (string)Module1.getValue(mNative, "Instrument"); }
        }

        public unsafe double Bid
        {
            get { return (double)Module1.getValue(mNative, "Bid"); }
        }

        public unsafe double Ask
        {
            get { return (double)Module1.getValue(mNative, "Ask"); }
        }

        public unsafe int Digits
        {
            get { return (int)Module1.getValue(mNative, "Digits"); }
        }

        public unsafe double PointSize
        {
            get { return (double)Module1.getValue(mNative, "PointSize"); }
        }

        public unsafe string SubscriptionStatus
        {
            get { return (string)Module1.getValue(mNative, "SubscriptionStatus"); }
        }

        public unsafe string TradingStatus
        {
            get { return (string)Module1.getValue(mNative, "TradingStatus"); }
        }

        public unsafe DateTime Time
        {
            get { return DateTimeExtension.FromOADate((double)Module1.getValue(mNative, "Time")); }
        }

        public unsafe double MMR
        {
            get { return (double)Module1.getValue(mNative, "MMR"); }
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
        /// Own reference first, then the base row's, both on the false path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!disposing)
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
        /// Own reference first, then the base row's, both on the false path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!disposing)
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
}
