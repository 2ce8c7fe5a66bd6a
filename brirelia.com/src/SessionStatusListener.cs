namespace brirelia.com
{
    /// <summary>
    /// Passes the session's status changes and login failures to a COM ISessionStatus.
    /// </summary>
    internal class SessionStatusListener : ComListener
    {
        private ISessionStatus mListener;
        private O2GSession mSession;

        internal SessionStatusListener(ISessionStatus listener, O2GSession session)
        {
            mListener = listener;
            mSession = session;
        }

        internal override void Attach()
        {
            mSession.SessionStatusChanged += onSessionStatusChanged;
            mSession.LoginFailed += onLoginFailed;
        }

        internal override void Detach()
        {
            mSession.SessionStatusChanged -= onSessionStatusChanged;
            mSession.LoginFailed -= onLoginFailed;
        }

        private void onSessionStatusChanged(object sender, SessionStatusEventArgs e)
        {
            Post(delegate { mListener.SessionStatusChanged((SessionStatusCode)e.SessionStatus); });
        }

        private void onLoginFailed(object sender, LoginFailedEventArgs e)
        {
            Post(delegate { mListener.LoginFailed(e.Error); });
        }
    }
}
