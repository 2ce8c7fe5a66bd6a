/*
 * Wraps a native tables-update reader and exposes its entries by index, with Count giving the
 * number of entries. getUpdateType tells how a row changed and getUpdateTable which table it
 * belongs to, while each typed row getter wraps that row through GetRow. The reader owns one
 * native reference, which Dispose or the finalizer releases once, whichever runs first.
 */
namespace brirelia
{
    using System;

    /// <summary>
    /// Reads a tables update: the rows the server inserted, changed or deleted.
    /// </summary>
    public class O2GTablesUpdatesReader : IDisposable
    {
        private unsafe IO2GTablesUpdatesReader* mNative;

        /// <summary>
        /// Takes over the reference that the core handed out.
        /// </summary>
        internal unsafe O2GTablesUpdatesReader(IO2GTablesUpdatesReader* native)
        {
            mNative = native;
        }

        public unsafe int Count
        {
            get { return Module1.getCount(mNative); }
        }

        public unsafe DateTime ServerTime
        {
            // The stored value is read as a double and turned into a DateTime by
            // DateTimeExtension.FromOADate.
            get { return DateTimeExtension.FromOADate((double)Module1.getValue(mNative, "ServerTime")); }
        }

        public unsafe O2GTableUpdateType getUpdateType(int index)
        {
            return (O2GTableUpdateType)Module1.getUpdateType(mNative, index);
        }

        public unsafe O2GTableType getUpdateTable(int index)
        {
            // The row is only needed for its table type, so its reference is released at once and
            // no managed wrapper is made.
            void* row = Module1.getRow(mNative, index);
            O2GTableType table = (O2GTableType)Module1.getType(row);
            Module1.release(row);
            return table;
        }

        /// <summary>
        /// Each row getter gives null when the update is of another table.
        /// </summary>
        public O2GOfferRow getOfferRow(int index) { return GetRow<O2GOfferRow>(index); }
        public O2GAccountRow getAccountRow(int index) { return GetRow<O2GAccountRow>(index); }
        public O2GOrderRow getOrderRow(int index) { return GetRow<O2GOrderRow>(index); }
        public O2GTradeRow getTradeRow(int index) { return GetRow<O2GTradeRow>(index); }
        public O2GClosedTradeRow getClosedTradeRow(int index) { return GetRow<O2GClosedTradeRow>(index); }
        public O2GMessageRow getMessageRow(int index) { return GetRow<O2GMessageRow>(index); }

        private unsafe T GetRow<T>(int index) where T : O2GRow
        {
            // The factory chooses the row class; if it is not T, the cast gives null and the
            // wrapper is disposed now rather than at finalization. Example: getOrderRow on an
            // offer update yields an O2GOfferRow, so result is null, the row is disposed and the
            // caller gets null.
            O2GRow row = O2GRowFactory.Wrap((IO2GRow*)Module1.getRow(mNative, index), false);
            T result = row as T;
            if (result == null && row != null)
                row.Dispose();
            return result;
        }

        private unsafe void ReleaseNative()
        {
            // Nulling after the release makes a second call, such as the finalizer after Dispose,
            // do nothing.
            if (mNative != null)
            {
                Module1.release(mNative);
                mNative = null;
            }
        }

        public void Dispose()
        {
            ReleaseNative();
            GC.SuppressFinalize(this);
        }

        ~O2GTablesUpdatesReader()
        {
            ReleaseNative();
        }
    }
}
