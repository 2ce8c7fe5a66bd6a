/*
 * Exposes order fields as properties. Each property reads one named value from the core row on
 * every access, with no caching. O2GOrderTableRow sits on O2GOrderRow, which sits on O2GRow, and
 * each level keeps its own reference. A row built from one core reference therefore ends up
 * holding three references, one per level, and each level releases its own. Disposal runs from the
 * most derived level down, so each level frees only its own pointer before passing control to its
 * base.
 */
namespace brirelia
{
    using System;

    /// <summary>
    /// An order row, as a table reader or a tables update gives it.
    /// </summary>
    public class O2GOrderRow : O2GRow
    {
        private unsafe IO2GOrderRow* mNative;

        /// <summary>
        /// Takes over the reference that the core handed out; the base row keeps its own.
        /// </summary>
        internal unsafe O2GOrderRow(IO2GOrderRow* native)
            : base((IO2GRow*)Module1.addRef(native))
        {
            mNative = native;
        }

        public unsafe string OrderID
        {
            // Every getter unboxes the result of getValue with a direct cast, so the boxed type
            // must match exactly: a double field read through an int property throws
            // InvalidCastException instead of being converted.
            get { return (string)Module1.getValue(mNative, "OrderID"); }
        }

        public unsafe string RequestID
        {
            get { return (string)Module1.getValue(mNative, "RequestID"); }
        }

        public unsafe double Rate
        {
            get { return (double)Module1.getValue(mNative, "Rate"); }
        }

        public unsafe double ExecutionRate
        {
            get { return (double)Module1.getValue(mNative, "ExecutionRate"); }
        }

        public unsafe double RateMin
        {
            get { return (double)Module1.getValue(mNative, "RateMin"); }
        }

        public unsafe double RateMax
        {
            get { return (double)Module1.getValue(mNative, "RateMax"); }
        }

        public unsafe string TradeID
        {
            get { return (string)Module1.getValue(mNative, "TradeID"); }
        }

        public unsafe string AccountID
        {
            get { return (string)Module1.getValue(mNative, "AccountID"); }
        }

        public unsafe string AccountName
        {
            get { return (string)Module1.getValue(mNative, "AccountName"); }
        }

        public unsafe string OfferID
        {
            get { return (string)Module1.getValue(mNative, "OfferID"); }
        }

        public unsafe bool NetQuantity
        {
            get { return (bool)Module1.getValue(mNative, "NetQuantity"); }
        }

        public unsafe string BuySell
        {
            get { return (string)Module1.getValue(mNative, "BuySell"); }
        }

        public unsafe string Stage
        {
            get { return (string)Module1.getValue(mNative, "Stage"); }
        }

        public unsafe string Type
        {
            get { return (string)Module1.getValue(mNative, "Type"); }
        }

        public unsafe string Status
        {
            get { return (string)Module1.getValue(mNative, "Status"); }
        }

        public unsafe DateTime StatusTime
        {
            // StatusTime, like ExpireDate below, comes back as a double, and
            // DateTimeExtension.FromOADate turns it into a DateTime.
            get { return DateTimeExtension.FromOADate((double)Module1.getValue(mNative, "StatusTime")); }
        }

        public unsafe int Amount
        {
            // Amount is unboxed as int, unlike the double rate fields, so the core must box it as
            // int.
            get { return (int)Module1.getValue(mNative, "Amount"); }
        }

        public unsafe double Lifetime
        {
            get { return (double)Module1.getValue(mNative, "Lifetime"); }
        }

        public unsafe double AtMarket
        {
            get { return (double)Module1.getValue(mNative, "AtMarket"); }
        }

        public unsafe int TrailStep
        {
            get { return (int)Module1.getValue(mNative, "TrailStep"); }
        }

        public unsafe double TrailRate
        {
            get { return (double)Module1.getValue(mNative, "TrailRate"); }
        }

        public unsafe string TimeInForce
        {
            get { return (string)Module1.getValue(mNative, "TimeInForce"); }
        }

        public unsafe string AccountKind
        {
            get { return (string)Module1.getValue(mNative, "AccountKind"); }
        }

        public unsafe string RequestTXT
        {
            get { return (string)Module1.getValue(mNative, "RequestTXT"); }
        }

        public unsafe string ContingentOrderID
        {
            get { return (string)Module1.getValue(mNative, "ContingentOrderID"); }
        }

        public unsafe int ContingencyType
        {
            // ContingencyType is returned as a bare int and is not mapped to any enum here.
            get { return (int)Module1.getValue(mNative, "ContingencyType"); }
        }

        public unsafe string PrimaryID
        {
            get { return (string)Module1.getValue(mNative, "PrimaryID"); }
        }

        public unsafe int OriginAmount
        {
            get { return (int)Module1.getValue(mNative, "OriginAmount"); }
        }

        public unsafe int FilledAmount
        {
            get { return (int)Module1.getValue(mNative, "FilledAmount"); }
        }

        public unsafe bool WorkingIndicator
        {
            get { return (bool)Module1.getValue(mNative, "WorkingIndicator"); }
        }

        public unsafe string PegType
        {
            get { return (string)Module1.getValue(mNative, "PegType"); }
        }

        public unsafe double PegOffset
        {
            get { return (double)Module1.getValue(mNative, "PegOffset"); }
        }

        public unsafe DateTime ExpireDate
        {
            get { return DateTimeExtension.FromOADate((double)Module1.getValue(mNative, "ExpireDate")); }
        }

        public unsafe string ValueDate
        {
            // ValueDate stays a string; unlike StatusTime and ExpireDate, it is not turned into a
            // DateTime.
            get { return (string)Module1.getValue(mNative, "ValueDate"); }
        }

        public unsafe string Parties
        {
            get { return (string)Module1.getValue(mNative, "Parties"); }
        }

        private unsafe void ReleaseNative()
        {
            if (mNative != null)
            {
                Module1.release(mNative);
                // Setting the pointer to null keeps a repeated Dispose from releasing this level's
                // reference twice.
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
                // Releasing inside try lets base.Dispose still run in finally if this release
                // throws, so the O2GRow reference is not left held.
                ReleaseNative();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }

    /// <summary>
    /// An order row of the orders table, with the rates of the stop and limit orders attached to it.
    /// </summary>
    public class O2GOrderTableRow : O2GOrderRow
    {
        /// <summary>
        /// This is a separate field from O2GOrderRow.mNative, which is private there; each of the
        /// two fields holds its own reference.
        /// </summary>
        private unsafe IO2GOrderTableRow* mNative;

        /// <summary>
        /// Takes over the reference that the core handed out; the base row keeps its own.
        /// </summary>
        internal unsafe O2GOrderTableRow(IO2GOrderTableRow* native)
            : base((IO2GOrderRow*)Module1.addRef(native))
        {
            mNative = native;
        }

        public unsafe double Stop
        {
            // These four values are read through the table-row pointer, which is why this level
            // needs its own reference and does not rely on the base's.
            get { return (double)Module1.getValue(mNative, "Stop"); }
        }

        public unsafe double Limit
        {
            get { return (double)Module1.getValue(mNative, "Limit"); }
        }

        public unsafe double StopTrailRate
        {
            get { return (double)Module1.getValue(mNative, "StopTrailRate"); }
        }

        public unsafe int StopTrailStep
        {
            get { return (int)Module1.getValue(mNative, "StopTrailStep"); }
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
                // When a table row is disposed, this release runs first. base.Dispose(false) then
                // reaches O2GOrderRow's override, which releases its reference and then O2GRow's,
                // making three releases in all.
                ReleaseNative();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }
}
