namespace brirelia
{
    using System;

    /// <summary>
    /// The messages table: its rows come back as O2GMessageTableRow.
    /// </summary>
    public partial class O2GMessagesTable
    {
        /// <summary>
        /// Takes over the reference that the core handed out; the base table keeps its own.
        /// </summary>
        internal unsafe O2GMessagesTable(IO2GMessagesTable* native)
            : base((IO2GTable*)Module1.addRef(native))
        {
            mNative = native;
        }

        public O2GMessageTableRow getRow(int index)
        {
            return (O2GMessageTableRow)getGenericRow(index);
        }

        public unsafe bool findRow(string id, out O2GMessageTableRow row)
        {
            row = (O2GMessageTableRow)O2GRowFactory.Wrap((IO2GRow*)Module1.findRow(mNative, id), true);
            return row != null;
        }

        public bool getNextRow(O2GTableIterator iterator, out O2GMessageTableRow row)
        {
            row = (O2GMessageTableRow)nextRow(iterator, new string[0], new object[0]);
            return row != null;
        }

        public bool getNextRowByColumnValue(string columnID, object columnValue, O2GTableIterator iterator, out O2GMessageTableRow row)
        {
            row = (O2GMessageTableRow)nextRow(iterator, new string[] { columnID }, new object[] { columnValue });
            return row != null;
        }

        public bool getNextRowByColumnValues(string columnID, object[] columnValues, O2GTableIterator iterator, ref O2GMessageTableRow row)
        {
            row = (O2GMessageTableRow)nextRow(iterator, columnID, columnValues);
            return row != null;
        }

        public bool getNextRowByMultiColumnValues(string[] columnIDs, object[] columnValues, O2GTableIterator iterator, ref O2GMessageTableRow row)
        {
            row = (O2GMessageTableRow)nextRow(iterator, columnIDs, columnValues);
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
    }
}
