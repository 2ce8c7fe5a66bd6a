namespace brirelia
{
    using System;

    /// <summary>
    /// A trading table of the table manager. Its rows come back as table rows (O2GAccountTableRow,
    /// ...); its events are raised synchronously while the core applies a change.
    /// </summary>
    public class O2GTable : IDisposable
    {
        private unsafe IO2GTable* mNative;
        private TableListener mListener;
        private EventHandler<RowEventArgs> mRowAdded;
        private EventHandler<RowEventArgs> mRowChanged;
        private EventHandler<RowEventArgs> mRowDeleted;
        private EventHandler<StatusChangedEventArgs> mStatusChanged;

        public delegate void RowDelegate(string rowID, O2GRow rowData);

        /// <summary>
        /// Takes over the reference that the core handed out.
        /// </summary>
        internal unsafe O2GTable(IO2GTable* native)
        {
            mNative = native;
        }

        public event EventHandler<RowEventArgs> RowAdded
        {
            add { mRowAdded += value; listen(); }
            remove { mRowAdded -= value; listen(); }
        }

        public event EventHandler<RowEventArgs> RowChanged
        {
            add { mRowChanged += value; listen(); }
            remove { mRowChanged -= value; listen(); }
        }

        public event EventHandler<RowEventArgs> RowDeleted
        {
            add { mRowDeleted += value; listen(); }
            remove { mRowDeleted -= value; listen(); }
        }

        public event EventHandler<StatusChangedEventArgs> StatusChanged
        {
            add { mStatusChanged += value; listen(); }
            remove { mStatusChanged -= value; listen(); }
        }

        public unsafe int Count
        {
            get { return Module1.getCount(mNative); }
        }

        public unsafe O2GTableType Type
        {
            get { return (O2GTableType)Module1.getType(mNative); }
        }

        public unsafe O2GTableColumnCollection Columns
        {
            get { return new O2GTableColumnCollection(mNative); }
        }

        public unsafe object getCell(int row, int column)
        {
            return readCell(mNative, row, column);
        }

        public unsafe bool isCellValid(int row, int column)
        {
            return Module1.isCellValid(mNative, row, column);
        }

        public unsafe O2GRow getGenericRow(int index)
        {
            return O2GRowFactory.Wrap((IO2GRow*)Module1.getRow(mNative, index), true);
        }

        public bool getNextGenericRow(O2GTableIterator iterator, out O2GRow row)
        {
            row = nextRow(iterator, new string[0], new object[0]);
            return row != null;
        }

        public bool getNextGenericRowByColumnValue(string columnID, object columnValue, O2GTableIterator iterator, out O2GRow row)
        {
            row = nextRow(iterator, new string[] { columnID }, new object[] { columnValue });
            return row != null;
        }

        public bool getNextGenericRowByColumnValues(string columnID, object[] columnValues, O2GTableIterator iterator, out O2GRow row)
        {
            row = nextRow(iterator, columnID, columnValues);
            return row != null;
        }

        public bool getNextGenericRowByMultiColumnValues(string[] columnIDs, object[] columnValues, O2GTableIterator iterator, out O2GRow row)
        {
            row = nextRow(iterator, columnIDs, columnValues);
            return row != null;
        }

        /// <summary>
        /// Calls the delegate once per row, in table order.
        /// </summary>
        public void forEachRow(RowDelegate rowDelegate)
        {
            IO2GEachRowListener listener = new EachRowManagedListener(rowDelegate);
            int count = Count;
            for (int i = 0; i < count; i++)
            {
                O2GRow row = getGenericRow(i);
                listener.onEachRow((string)row.getCell(0), row);
            }
        }

        /// <summary>
        /// One column searched for any of the values.
        /// </summary>
        internal O2GRow nextRow(O2GTableIterator iterator, string columnID, object[] columnValues)
        {
            if (columnValues.Length == 0)
            {
                return null;
            }
            string[] columnIDs = new string[columnValues.Length];
            for (int i = 0; i < columnIDs.Length; i++)
            {
                columnIDs[i] = columnID;
            }
            return nextRow(iterator, columnIDs, columnValues);
        }

        /// <summary>
        /// The next row after the iterator whose cell in columnIDs[i] equals columnValues[i] (a
        /// column named twice matches either value). The core reads each value by its column's type.
        /// </summary>
        internal unsafe O2GRow nextRow(O2GTableIterator iterator, string[] columnIDs, object[] columnValues)
        {
            Utils.ObjectToIntPtr[] values = new Utils.ObjectToIntPtr[columnValues.Length];
            IntPtr[] pointers = new IntPtr[columnValues.Length];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = Utils.ObjectToIntPtr.Convert(columnValues[i]);
                pointers[i] = values[i].Pointer;
            }
            void* row = Module1.getNextRow(mNative, iterator.Raw, columnIDs, pointers);
            GC.KeepAlive(values);
            return O2GRowFactory.Wrap((IO2GRow*)row, true);
        }

        /// <summary>
        /// A cell of a table, row or reader; a date cell (an OLE automation double in the core)
        /// becomes a DateTime.
        /// </summary>
        internal static unsafe object readCell(void* native, int row, int column)
        {
            object value = Module1.getCell(native, row, column);
            if ((O2GTableColumnType)Module1.getColumnType(native, column) == O2GTableColumnType.Date)
            {
                return DateTimeExtension.FromOADate((double)value);
            }
            return value;
        }

        /// <summary>
        /// Subscribes to the core while any handler is attached, so an unwatched table can be
        /// collected.
        /// </summary>
        private unsafe void listen()
        {
            bool watched = mRowAdded != null || mRowChanged != null || mRowDeleted != null || mStatusChanged != null;
            if (watched && mListener == null)
            {
                mListener = new TableListener(this);
                Module1.subscribe(mNative, mListener);
            }
            else if (!watched && mListener != null)
            {
                Module1.unsubscribe(mNative, mListener);
                mListener = null;
            }
        }

        private unsafe void ReleaseNative()
        {
            if (mNative != null)
            {
                if (mListener != null)
                {
                    Module1.unsubscribe(mNative, mListener);
                    mListener = null;
                }
                Module1.release(mNative);
                mNative = null;
            }
        }

        /// <summary>
        /// Typed tables release their own reference, then call this, whatever the flag.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            ReleaseNative();
        }

        public void Dispose()
        {
            Dispose(true);
            // The reference is already released, so finalization would only repeat the work.
            GC.SuppressFinalize(this);
        }

        ~O2GTable()
        {
            Dispose(false);
        }

        private class TableListener : INativeTableListener
        {
            private O2GTable mTable;

            public TableListener(O2GTable table)
            {
                mTable = table;
            }

            public unsafe void onRowEvent(int updateType, string rowId, IntPtr row)
            {
                EventHandler<RowEventArgs> handler = updateType == (int)O2GTableUpdateType.Insert ? mTable.mRowAdded : updateType == (int)O2GTableUpdateType.Update ? mTable.mRowChanged : mTable.mRowDeleted;
                if (handler == null)
                {
                    Module1.release((void*)row);
                    return;
                }
                handler(mTable, new RowEventArgs(rowId, O2GRowFactory.Wrap((IO2GRow*)row, true)));
            }

            public void onStatusChanged(int status)
            {
                EventHandler<StatusChangedEventArgs> handler = mTable.mStatusChanged;
                if (handler != null)
                {
                    handler(mTable, new StatusChangedEventArgs((O2GTableStatus)status));
                }
            }
        }
    }

    /// <summary>
    /// Wraps a row pointer in the row class of its table: table rows for tables, plain rows for
    /// readers and tables updates. Null gives null.
    /// </summary>
    internal static class O2GRowFactory
    {
        internal static unsafe O2GRow Wrap(IO2GRow* row, bool tableRow)
        {
            if (row == null)
            {
                return null;
            }
            switch ((O2GTableType)Module1.getType(row))
            {
                case O2GTableType.Offers:
                    return tableRow ? new O2GOfferTableRow((IO2GOfferTableRow*)row) : new O2GOfferRow((IO2GOfferRow*)row);
                case O2GTableType.Accounts:
                    return tableRow ? new O2GAccountTableRow((IO2GAccountTableRow*)row) : new O2GAccountRow((IO2GAccountRow*)row);
                case O2GTableType.Orders:
                    return tableRow ? new O2GOrderTableRow((IO2GOrderTableRow*)row) : new O2GOrderRow((IO2GOrderRow*)row);
                case O2GTableType.Trades:
                    return tableRow ? new O2GTradeTableRow((IO2GTradeTableRow*)row) : new O2GTradeRow((IO2GTradeRow*)row);
                case O2GTableType.ClosedTrades:
                    return tableRow ? new O2GClosedTradeTableRow((IO2GClosedTradeTableRow*)row) : new O2GClosedTradeRow((IO2GClosedTradeRow*)row);
                case O2GTableType.Messages:
                    return tableRow ? new O2GMessageTableRow((IO2GMessageTableRow*)row) : new O2GMessageRow((IO2GMessageRow*)row);
                case O2GTableType.Summary:
                    return tableRow ? new O2GSummaryTableRow((IO2GSummaryTableRow*)row) : new O2GSummaryRow((IO2GSummaryRow*)row);
                default:
                    return new O2GRow(row);
            }
        }

        /// <summary>
        /// Wraps a table pointer in the table class of its type; the summary table is a plain
        /// O2GTable. Null gives null.
        /// </summary>
        internal static unsafe O2GTable WrapTable(IO2GTable* table)
        {
            if (table == null)
            {
                return null;
            }
            switch ((O2GTableType)Module1.getType(table))
            {
                case O2GTableType.Offers:
                    return new O2GOffersTable((IO2GOffersTable*)table);
                case O2GTableType.Accounts:
                    return new O2GAccountsTable((IO2GAccountsTable*)table);
                case O2GTableType.Orders:
                    return new O2GOrdersTable((IO2GOrdersTable*)table);
                case O2GTableType.Trades:
                    return new O2GTradesTable((IO2GTradesTable*)table);
                case O2GTableType.ClosedTrades:
                    return new O2GClosedTradesTable((IO2GClosedTradesTable*)table);
                case O2GTableType.Messages:
                    return new O2GMessagesTable((IO2GMessagesTable*)table);
                default:
                    return new O2GTable(table);
            }
        }
    }

    /// <summary>
    /// What forEachRow calls once per row.
    /// </summary>
    internal interface IO2GEachRowListener
    {
        void onEachRow(string rowID, O2GRow rowData);
    }
}
