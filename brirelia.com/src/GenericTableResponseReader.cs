/*
 * Forwards each reader call to the native response reader it holds. Counts and cells pass through
 * unchanged. The table type, the columns and the rows are turned into COM-facing types, and the
 * session is passed along to each new wrapper.
 */
namespace brirelia.com
{
    /// <summary>
    /// Base of the table response readers: the members every table reader shares. Rows come back
    /// wrapped by their class (TableConverter).
    /// </summary>
    internal class GenericTableResponseReader : IGenericTableResponseReader, IWrapperBase
    {
        private O2GGenericTableResponseReader mNetObj;

        private Session mSession;

        /// <summary>
        /// Neither argument is checked for null, so a null native reader fails only at the first
        /// member call.
        /// </summary>
        internal GenericTableResponseReader(O2GGenericTableResponseReader netObj, Session session)
        {
            mSession = session;
            mNetObj = netObj;
        }

        object IWrapperBase.NativeObj
        {
            get { return mNetObj; }
        }

        public int Count
        {
            get { return mNetObj.Count; }
        }

        public TableType Type
        {
            // The enum cast keeps the numeric value, so each native table type must have the same
            // number in TableType.
            get { return (TableType)mNetObj.Type; }
        }

        public ITableColumnCollection Columns
        {
            // Builds a new column collection wrapper on every read, so two reads return distinct
            // objects.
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
            return TableConverter.WrapAsRow(mNetObj.getGenericRow(paramRow), mSession);
        }
    }
}
