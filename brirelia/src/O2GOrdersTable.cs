/*
 * Gives typed access to the orders table on top of O2GTable, holding its own core reference next
 * to the addRef copy given to the base. Row lookups cast whatever the base or O2GRowFactory
 * returns to O2GOrderTableRow and report success as row != null. The two methods that filter on
 * several values take the row by ref, so callers must assign the variable before the call; the
 * other lookups use out.
 */
namespace brirelia
{
    using System;
    using System.Runtime.ExceptionServices;

    /// <summary>
    /// This class implements wrapper over IO2GOrdersTable interface of 2.0 native api.
    /// It represents the class of table that lists orders; its rows come back as O2GOrderTableRow.
    /// </summary>
    public class O2GOrdersTable : O2GTable
    {
        private unsafe IO2GOrdersTable* mNative;

        /// <summary>
        /// Takes over the reference that the core handed out; the base table keeps its own.
        /// </summary>
        internal unsafe O2GOrdersTable(IO2GOrdersTable* native)
            : base((IO2GTable*)Module1.addRef(native))
        {
            mNative = native;
        }

        public O2GOrderTableRow getRow(int index)
        {
            // A null from getGenericRow passes through the cast; a row of another type throws
            // InvalidCastException.
            return (O2GOrderTableRow)getGenericRow(index);
        }

        public unsafe bool findRow(string id, out O2GOrderTableRow row)
        {
            row = (O2GOrderTableRow)O2GRowFactory.Wrap((IO2GRow*)Module1.findRow(mNative, id), true);
            return row != null;
        }

        public bool getNextRow(O2GTableIterator iterator, out O2GOrderTableRow row)
        {
            row = (O2GOrderTableRow)nextRow(iterator, new string[0], new object[0]);
            return row != null;
        }

        public bool getNextRowByColumnValue(string columnID, object columnValue, O2GTableIterator iterator, out O2GOrderTableRow row)
        {
            // One column and one value are each wrapped into single-element arrays for the
            // multi-column form of nextRow.
            row = (O2GOrderTableRow)nextRow(iterator, new string[] { columnID }, new object[] { columnValue });
            return row != null;
        }

        public bool getNextRowByColumnValues(string columnID, object[] columnValues, O2GTableIterator iterator, ref O2GOrderTableRow row)
        {
            row = (O2GOrderTableRow)nextRow(iterator, columnID, columnValues);
            return row != null;
        }

        public bool getNextRowByMultiColumnValues(string[] columnIDs, object[] columnValues, O2GTableIterator iterator, ref O2GOrderTableRow row)
        {
            row = (O2GOrderTableRow)nextRow(iterator, columnIDs, columnValues);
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
            // The try/finally keeps the base table's release running even when releasing this
            // table's own pointer throws.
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
