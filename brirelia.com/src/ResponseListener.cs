/*
 * Bridges the native session's RequestCompleted, RequestFailed and TablesUpdates events to a COM
 * IResponseListener. Attach adds all three handlers and Detach removes them, so the two calls must
 * pair up. Each handler hands its call to Post instead of calling the listener directly, and
 * native responses reach the listener wrapped as Response objects that carry the shared Session.
 */
namespace brirelia.com
{
    /// <summary>
    /// Passes completed and failed requests and table updates to a COM IResponseListener.
    /// </summary>
    internal class ResponseListener : ComListener
    {
        private IResponseListener mListener;
        private O2GSession mNetSession;
        private Session mSession;

        internal ResponseListener(IResponseListener listener, O2GSession netSession, Session session)
        {
            // The native session supplies the events; the Session is kept only so that responses
            // can be wrapped.
            mListener = listener;
            mNetSession = netSession;
            mSession = session;
        }

        internal override void Attach()
        {
            mNetSession.RequestCompleted += onRequestCompleted;
            mNetSession.RequestFailed += onRequestFailed;
            mNetSession.TablesUpdates += onTablesUpdates;
        }

        internal override void Detach()
        {
            mNetSession.RequestCompleted -= onRequestCompleted;
            mNetSession.RequestFailed -= onRequestFailed;
            mNetSession.TablesUpdates -= onTablesUpdates;
        }

        private void onRequestCompleted(object sender, RequestCompletedEventArgs e)
        {
            // The Response wrapper is built inside the posted delegate, so it is made when the
            // delegate runs rather than when the event fires.
            Post(delegate { mListener.RequestCompleted(e.RequestID, new Response(e.Response, mSession)); });
        }

        private void onRequestFailed(object sender, RequestFailedEventArgs e)
        {
            // The error text is passed through unchanged with the request's ID.
            Post(delegate { mListener.RequestFailed(e.RequestID, e.Error); });
        }

        private void onTablesUpdates(object sender, TablesUpdatesEventArgs e)
        {
            Post(delegate { mListener.TablesUpdates(new Response(e.Response, mSession)); });
        }
    }
}
