/*
 * Exposes a native O2GTable to COM. Each search takes a TableIterator for its position, runs the
 * matching native search and wraps the found row through TableConverter.WrapAsRow; cell reads go
 * straight to the native table by row and column index. Update and status subscriptions each keep
 * their own ComListenerList, which builds TableUpdateListener or TableStatusListener objects
 * against the native table.
 */
using System;
using System.Runtime.InteropServices;

namespace brirelia.com
{
    /// <summary>
    /// COM wrapper over a native table: the members every table shares. The typed tables derive
    /// from it; the messages and summary tables are plain Table objects. Rows come back wrapped by
    /// their class (TableConverter). Listeners subscribed here stay with this wrapper.
    /// </summary>
    [Guid("184A86D9-0F6A-4FA4-A2BF-799A1FAB88F1")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(ITable))]
    [ComVisible(true)]
    public class Table : ITable, IWrapperBase
    {
        private O2GTable mNetObj;
        private Session mSession;
        /// <summary>
        /// Update subscriptions are keyed by update type and listener together, and status
        /// subscriptions by the listener alone.
        /// </summary>
        private ComListenerList mUpdateListeners = new ComListenerList();
        private ComListenerList mStatusListeners = new ComListenerList();

        internal Table(O2GTable netObj, Session session)
        {
            mSession = session;
            mNetObj = netObj;
        }

        object IWrapperBase.NativeObj
        {
            get { return mNetObj; }
        }

        public ITableIterator CreateTableIterator()
        {
            // Each call makes a new native iterator, so searches that use different iterators keep
            // separate positions.
            return new TableIterator(new O2GTableIterator(), mSession);
        }

        /// <summary>
        /// Like the typed searches, this uses all the names and values given, whatever columnCount
        /// says.
        /// </summary>
        public bool getNextGenericRowByMultiColumnValues(int columnCount, object columnNames, object columnValues, ITableIterator iteratorObj, out IRow rowObj)
        {
            O2GRow row;
            // Both COM arrays are loaded into .NET arrays by Utils before the native search, and
            // the iterator must be a TableIterator from this library, since it is cast.
            bool found = mNetObj.getNextGenericRowByMultiColumnValues(Utils.LoadComObjectIntoStringArray(columnNames),
                Utils.LoadComObjectIntoObjectArray(columnValues), ((TableIterator)iteratorObj).NativeObject, out row);
            // The out row is wrapped whether or not found is true; a null native row comes back as
            // null.
            rowObj = (IRow)TableConverter.WrapAsRow(row, mSession);
            return found;
        }

        public bool getNextGenericRowByColumnValues(string columnName, object columnValues, ITableIterator iteratorObj, out IRow rowObj)
        {
            O2GRow row;
            // Only the values come as a COM array; the single column name is passed as it is.
            bool found = mNetObj.getNextGenericRowByColumnValues(columnName, Utils.LoadComObjectIntoObjectArray(columnValues),
                ((TableIterator)iteratorObj).NativeObject, out row);
            rowObj = (IRow)TableConverter.WrapAsRow(row, mSession);
            return found;
        }

        public bool getNextGenericRow(ITableIterator paramIteratorObj, out IRow paramRowObj)
        {
            O2GRow row;
            bool found = mNetObj.getNextGenericRow(((TableIterator)paramIteratorObj).NativeObject, out row);
            paramRowObj = (IRow)TableConverter.WrapAsRow(row, mSession);
            return found;
        }

        public bool getNextGenericRowByColumnValue(string columnID, object columnValue, ITableIterator paramIteratorObj, out IRow paramRowObj)
        {
            O2GRow row;
            // The single value is passed through unconverted, unlike the array forms above.
            bool found = mNetObj.getNextGenericRowByColumnValue(columnID, columnValue, ((TableIterator)paramIteratorObj).NativeObject, out row);
            paramRowObj = (IRow)TableConverter.WrapAsRow(row, mSession);
            return found;
        }

        public void subscribeUpdate(TableUpdateType paramUpdateType, ITableListener paramListenerObj)
        {
            // Tuple.Create compares by value, so the same listener under two update types makes
            // two entries, and unsubscribeUpdate must name the same type to remove one.
            mUpdateListeners.subscribe(Tuple.Create(paramUpdateType, paramListenerObj),
                delegate { return new TableUpdateListener(paramListenerObj, paramUpdateType, mNetObj, mSession); });
        }

        public void unsubscribeUpdate(TableUpdateType paramUpdateType, ITableListener paramListenerObj)
        {
            mUpdateListeners.unsubscribe(Tuple.Create(paramUpdateType, paramListenerObj));
        }

        public void subscribeStatus(ITableListener paramListenerObj)
        {
            // The status listener needs only the native table; the session is not passed, since
            // status calls carry no row to wrap.
            mStatusListeners.subscribe(paramListenerObj, delegate { return new TableStatusListener(paramListenerObj, mNetObj); });
        }

        public void unsubscribeStatus(ITableListener paramListenerObj)
        {
            mStatusListeners.unsubscribe(paramListenerObj);
        }

        public void forEachRow(IEachRowListener paramListenerObj)
        {
            // The native table calls back with each row's ID and data, and each row is wrapped
            // before the COM listener sees it.
            mNetObj.forEachRow(delegate(string rowID, O2GRow rowData)
            {
                paramListenerObj.onEachRow(rowID, TableConverter.WrapAsRow(rowData, mSession));
            });
        }

        public bool isCellChanged(int paramRow, int paramColumn)
        {
            // Looks the row up by index, then asks that row about the column.
            return mNetObj.getGenericRow(paramRow).isCellChanged(paramColumn);
        }

        public int Count
        {
            get { return mNetObj.Count; }
        }

        public TableType Type
        {
            get { return (TableType)mNetObj.Type; }
        }

        public ITableColumnCollection Columns
        {
            // Each read makes a new column wrapper.
            get { return new TableColumnCollection(mNetObj.Columns, mSession); }
        }

        public object getCell(int paramRow, int paramColumn)
        {
            return mNetObj.getCell(paramRow, paramColumn);
        }

        public bool isCellValid(int paramRow, int paramColumn)
        {
            return mNetObj.isCellValid(paramRow, paramColumn);
        }

        public object getGenericRow(int paramRow)
        {
            // Returns object rather than IRow so that the COM client receives whichever typed
            // wrapper TableConverter picks.
            return TableConverter.WrapAsRow(mNetObj.getGenericRow(paramRow), mSession);
        }
    }
}
