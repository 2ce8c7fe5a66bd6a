namespace brirelia
{
    using System;

    /// <summary>
    /// A row of the summary table, one per instrument traded.
    /// </summary>
    public partial class O2GSummaryRow
    {
        /// <summary>
        /// Takes over the reference that the core handed out; the base row keeps its own.
        /// </summary>
        internal unsafe O2GSummaryRow(IO2GSummaryRow* native)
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
    }

    /// <summary>
    /// A summary row as the summary table gives it, with the figures the core calculates from the trades.
    /// </summary>
    public class O2GSummaryTableRow : O2GSummaryRow
    {
        private unsafe IO2GSummaryTableRow* mNative;

        /// <summary>
        /// Takes over the reference that the core handed out; the base row keeps its own.
        /// </summary>
        internal unsafe O2GSummaryTableRow(IO2GSummaryTableRow* native)
            : base((IO2GSummaryRow*)Module1.addRef(native))
        {
            mNative = native;
        }

        public unsafe string OfferID
        {
            get { return (string)Module1.getValue(mNative, "OfferID"); }
        }

        public unsafe int DefaultSortOrder
        {
            get { return (int)Module1.getValue(mNative, "DefaultSortOrder"); }
        }

        public unsafe string Instrument
        {
            get { return (string)Module1.getValue(mNative, "Instrument"); }
        }

        public unsafe double SellNetPL
        {
            get { return (double)Module1.getValue(mNative, "SellNetPL"); }
        }

        public unsafe double SellAmount
        {
            get { return (double)Module1.getValue(mNative, "SellAmount"); }
        }

        public unsafe double SellAvgOpen
        {
            get { return (double)Module1.getValue(mNative, "SellAvgOpen"); }
        }

        public unsafe double BuyClose
        {
            get { return (double)Module1.getValue(mNative, "BuyClose"); }
        }

        public unsafe double SellClose
        {
            get { return (double)Module1.getValue(mNative, "SellClose"); }
        }

        public unsafe double BuyAvgOpen
        {
            get { return (double)Module1.getValue(mNative, "BuyAvgOpen"); }
        }

        public unsafe double BuyAmount
        {
            get { return (double)Module1.getValue(mNative, "BuyAmount"); }
        }

        public unsafe double BuyNetPL
        {
            get { return (double)Module1.getValue(mNative, "BuyNetPL"); }
        }

        public unsafe double Amount
        {
            get { return (double)Module1.getValue(mNative, "Amount"); }
        }

        public unsafe double GrossPL
        {
            get { return (double)Module1.getValue(mNative, "GrossPL"); }
        }

        public unsafe double NetPL
        {
            get { return (double)Module1.getValue(mNative, "NetPL"); }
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
