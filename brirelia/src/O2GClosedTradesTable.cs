/*
 * Gives typed access to the closed trades table. Each method forwards to a generic base-table call
 * or to the core's findRow and casts the row it gets to O2GClosedTradeTableRow; the bool methods
 * return whether that row is non-null.
 */
namespace brirelia
{
    using System;

    /// <summary>
    /// The closed trades table: its rows come back as O2GClosedTradeTableRow.
    /// </summary>
    public partial class O2GClosedTradesTable
    {
        /// <summary>
        /// Takes over the reference that the core handed out; the base table keeps its own.
        /// </summary>
        internal unsafe O2GClosedTradesTable(IO2GClosedTradesTable* native)
            : base((IO2GTable*)Module1.addRef(native))
        {
            // Two references are held: the one added above belongs to the base table, and this
            // handed-in one is released by _Dispose.
            mNative = native;
        }

        public O2GClosedTradeTableRow getRow(int index)
        {
            return (O2GClosedTradeTableRow)getGenericRow(index);
        }

        public unsafe bool findRow(string id, out O2GClosedTradeTableRow row)
        {
            // A non-null row of another type makes the cast throw InvalidCastException rather than
            // return false.
            row = (O2GClosedTradeTableRow)O2GRowFactory.Wrap((IO2GRow*)Module1.findRow(mNative, id), true);
            return row != null;
        }

        public bool getNextRow(O2GTableIterator iterator, out O2GClosedTradeTableRow row)
        {
            row = (O2GClosedTradeTableRow)nextRow(iterator, new string[0], new object[0]);
            return row != null;
        }

        public bool getNextRowByColumnValue(string columnID, object columnValue, O2GTableIterator iterator, out O2GClosedTradeTableRow row)
        {
            row = (O2GClosedTradeTableRow)nextRow(iterator, new string[] { columnID }, new object[] { columnValue });
            return row != null;
        }

        public bool getNextRowByColumnValues(string columnID, object[] columnValues, O2GTableIterator iterator, ref O2GClosedTradeTableRow row)
        {
            row = (O2GClosedTradeTableRow)nextRow(iterator, columnID, columnValues);
            return row != null;
        }

        /// <summary>
        /// Passes both arrays to nextRow unchanged; like the single-column variant above, row is
        /// ref and must be assigned before the call.
        /// </summary>
        public bool getNextRowByMultiColumnValues(string[] columnIDs, object[] columnValues, O2GTableIterator iterator, ref O2GClosedTradeTableRow row)
        {
            row = (O2GClosedTradeTableRow)nextRow(iterator, columnIDs, columnValues);
            return row != null;
        }

        private unsafe void _Dispose()
        {
            if (mNative != null)
            {
                Module1.release(mNative);
                // With mNative cleared, a second call skips the release.
                mNative = null;
            }
        }
    }
}
