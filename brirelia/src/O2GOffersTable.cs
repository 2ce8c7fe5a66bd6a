/*
 * Gives typed access to the offers table on top of the generic O2GTable. It keeps its own core
 * reference beside the one it gave the base table through addRef. Every lookup returns rows cast
 * to O2GOfferTableRow, or a false result with a null row when nothing matches. Iteration goes
 * through the base nextRow with an O2GTableIterator that carries the position between calls.
 */
namespace brirelia
{
    using System;
    using System.Runtime.ExceptionServices;

    /// <summary>
    /// This class implements wrapper over IO2GOffersTable interface of 2.0 native api.
    /// It represents the class of table that lists offers; its rows come back as O2GOfferTableRow.
    /// </summary>
    public class O2GOffersTable : O2GTable
    {
        private unsafe IO2GOffersTable* mNative;

        /// <summary>
        /// Takes over the reference that the core handed out; the base table keeps its own.
        /// </summary>
        internal unsafe O2GOffersTable(IO2GOffersTable* native)
            : base((IO2GTable*)Module1.addRef(native))
        {
            mNative = native;
        }

        public O2GOfferTableRow getRow(int index)
        {
            return (O2GOfferTableRow)getGenericRow(index);
        }

        public unsafe bool findRow(string id, out O2GOfferTableRow row)
        {
            // O2GRowFactory wraps the found pointer; a null wrapper turns into a false result.
            row = (O2GOfferTableRow)O2GRowFactory.Wrap((IO2GRow*)Module1.findRow(mNative, id), true);
            return row != null;
        }

        public bool getNextRow(O2GTableIterator iterator, out O2GOfferTableRow row)
        {
            // Empty column and value arrays ask nextRow for the next row with no filter.
            row = (O2GOfferTableRow)nextRow(iterator, new string[0], new object[0]);
            return row != null;
        }

        public bool getNextRowByColumnValue(string columnID, object columnValue, O2GTableIterator iterator, out O2GOfferTableRow row)
        {
            row = (O2GOfferTableRow)nextRow(iterator, new string[] { columnID }, new object[] { columnValue });
            return row != null;
        }

        public bool getNextRowByColumnValues(string columnID, object[] columnValues, O2GTableIterator iterator, out O2GOfferTableRow row)
        {
            // Matches one column against several values, while the next method pairs each column
            // with one value.
            row = (O2GOfferTableRow)nextRow(iterator, columnID, columnValues);
            return row != null;
        }

        public bool getNextRowByMultiColumnValues(string[] columnIDs, object[] columnValues, O2GTableIterator iterator, out O2GOfferTableRow row)
        {
            row = (O2GOfferTableRow)nextRow(iterator, columnIDs, columnValues);
            return row != null;
        }

        private unsafe void _Dispose()
        {
            if (mNative != null)
            {
                Module1.release(mNative);
                mNative = null;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool bDisposing)
        {
            // This table's own reference is released first; the finally block still releases the
            // base table's reference if that fails.
            try
            {
                _Dispose();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }
}
