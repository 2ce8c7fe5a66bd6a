/*
 * Bridges the native session's SessionStatusChanged and LoginFailed events to a COM
 * ISessionStatus. Attach adds both handlers and Detach removes them, so the two calls must pair up
 * or the listener would hear each event twice. Each handler passes its call to Post instead of
 * calling the listener directly.
 */
namespace brirelia.com
{
    /// <summary>
    /// Passes the session's status changes and login failures to a COM ISessionStatus.
    /// </summary>
    internal class SessionStatusListener : ComListener
    {
        private ISessionStatus mListener;
        private O2GSession mNetSession;

        internal SessionStatusListener(ISessionStatus listener, O2GSession netSession)
        {
            mListener = listener;
            mNetSession = netSession;
        }

        internal override void Attach()
        {
            mNetSession.SessionStatusChanged += onSessionStatusChanged;
            mNetSession.LoginFailed += onLoginFailed;
        }

        internal override void Detach()
        {
            mNetSession.SessionStatusChanged -= onSessionStatusChanged;
            mNetSession.LoginFailed -= onLoginFailed;
        }

        private void onSessionStatusChanged(object sender, SessionStatusEventArgs e)
        {
            // The native status is cast to SessionStatusCode by its numeric value.
            Post(delegate { mListener.SessionStatusChanged((SessionStatusCode)e.SessionStatus); });
        }

        private void onLoginFailed(object sender, LoginFailedEventArgs e)
        {
            // The failure text is passed through unchanged.
            Post(delegate { mListener.LoginFailed(e.Error); });
        }
    }
}
