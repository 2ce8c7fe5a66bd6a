/*
 * Relays table manager status changes from a native session to a COM listener: Attach and Detach
 * add and remove one handler on the session, and each event reaches the listener through Post.
 */
namespace brirelia.com
{
    /// <summary>
    /// Passes the table manager's status changes to a COM ITableManagerListener.
    /// </summary>
    internal class TableManagerListener : ComListener
    {
        private ITableManagerListener mListener;
        private O2GSession mNetSession;
        private Session mSession;

        internal TableManagerListener(ITableManagerListener listener, O2GSession netSession, Session session)
        {
            mListener = listener;
            mNetSession = netSession;
            mSession = session;
        }

        internal override void Attach()
        {
            mNetSession.TableManagerStatusChanged += onTableManagerStatusChanged;
        }

        internal override void Detach()
        {
            mNetSession.TableManagerStatusChanged -= onTableManagerStatusChanged;
        }

        private void onTableManagerStatusChanged(object sender, TableManagerStatusChangedEventArgs e)
        {
            // The status is cast to the COM enum, and each event gets a new TableManager wrapper
            // bound to mSession.
            Post(delegate { mListener.ManagerStatusChanged((TableManagerStatus)e.Status, new TableManager(e.TableManager, mSession)); });
        }
    }
}
