/*
 * Relays one kind of row change of a native table to a COM listener, picked at construction by the
 * update type. Attach and Detach use the same switch, so they touch the same event.
 */
namespace brirelia.com
{
    /// <summary>
    /// Passes one kind of row change (insert, update or delete) of a table to a COM ITableListener.
    /// </summary>
    internal class TableUpdateListener : ComListener
    {
        private ITableListener mListener;
        private TableUpdateType mUpdateType;
        private O2GTable mTable;
        private Session mSession;

        internal TableUpdateListener(ITableListener listener, TableUpdateType updateType, O2GTable table, Session session)
        {
            mListener = listener;
            mUpdateType = updateType;
            mTable = table;
            mSession = session;
        }

        internal override void Attach()
        {
            // An update type outside these three cases subscribes to nothing, and Detach then
            // removes nothing.
            switch (mUpdateType)
            {
                case TableUpdateType.Insert: mTable.RowAdded += onRow; break;
                case TableUpdateType.Update: mTable.RowChanged += onRow; break;
                case TableUpdateType.Delete: mTable.RowDeleted += onRow; break;
            }
        }

        internal override void Detach()
        {
            switch (mUpdateType)
            {
                case TableUpdateType.Insert: mTable.RowAdded -= onRow; break;
                case TableUpdateType.Update: mTable.RowChanged -= onRow; break;
                case TableUpdateType.Delete: mTable.RowDeleted -= onRow; break;
            }
        }

        private void onRow(object sender, RowEventArgs e)
        {
            // The update type goes back with the row so the listener can tell inserts, updates and
            // deletes apart; the row is wrapped against mSession.
            Post(delegate { mListener.onTableUpdated(mUpdateType, TableConverter.WrapAsRow(e.RowData, mSession)); });
        }
    }
}
