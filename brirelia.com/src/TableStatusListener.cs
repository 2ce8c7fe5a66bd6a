/*
 * Relays one native table's status changes to a COM listener: Attach and Detach add and remove one
 * handler on the table, and Post delivers each change.
 */
namespace brirelia.com
{
    /// <summary>
    /// Passes a table's status changes to a COM ITableListener.
    /// </summary>
    internal class TableStatusListener : ComListener
    {
        private ITableListener mListener;
        private O2GTable mTable;

        internal TableStatusListener(ITableListener listener, O2GTable table)
        {
            mListener = listener;
            mTable = table;
        }

        internal override void Attach()
        {
            mTable.StatusChanged += onStatusChanged;
        }

        internal override void Detach()
        {
            mTable.StatusChanged -= onStatusChanged;
        }

        private void onStatusChanged(object sender, StatusChangedEventArgs e)
        {
            // The native status reaches the listener by a plain cast to TableStatus.
            Post(delegate { mListener.onStatusChanged((TableStatus)e.Status); });
        }
    }
}
