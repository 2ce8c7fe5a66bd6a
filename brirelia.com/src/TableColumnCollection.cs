/*
 * Exposes a native column collection to COM: Count reads through to the native object, and Item
 * wraps the column at an index in a new TableColumn on each call, passed through
 * Utils.CheckWrapperForNativeNull.
 */
namespace brirelia.com
{
    /// <summary>
    /// The columns of a table, reader or row, each wrapped as a TableColumn.
    /// </summary>
    internal class TableColumnCollection : ITableColumnCollection, IWrapperBase
    {
        private O2GTableColumnCollection mNetObj;

        private Session mSession;

        internal TableColumnCollection(O2GTableColumnCollection netObj, Session session)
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

        public ITableColumn Item(int paramIndex)
        {
            // The index goes straight to the native indexer, so the native collection's range
            // rules apply.
            return (ITableColumn)Utils.CheckWrapperForNativeNull(new TableColumn(mNetObj[paramIndex], mSession));
        }
    }
}
