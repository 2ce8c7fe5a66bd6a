namespace brirelia
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// A session with the trading server: login and logout, the trading session choice, the table
    /// manager, and the events of all of them. Events are raised synchronously, in order, before
    /// the call that caused them returns.
    /// </summary>
    public partial class O2GSession : IDisposable
    {
        private unsafe IO2GSession* mNative;
        private SessionListener mListener;
        private EventHandler<SessionStatusEventArgs> mSessionStatusChanged;
        private EventHandler<LoginFailedEventArgs> mLoginFailed;
        private EventHandler<RequestCompletedEventArgs> mRequestCompleted;
        private EventHandler<RequestFailedEventArgs> mRequestFailed;
        private EventHandler<TablesUpdatesEventArgs> mTablesUpdates;
        private EventHandler<TableManagerStatusChangedEventArgs> mTableManagerStatusChanged;

        public unsafe O2GSession()
        {
            mNative = Module1.createSession();
        }

        internal unsafe IO2GSession* Raw
        {
            get { return mNative; }
        }

        public event EventHandler<SessionStatusEventArgs> SessionStatusChanged
        {
            add { mSessionStatusChanged += value; listen(); }
            remove { mSessionStatusChanged -= value; listen(); }
        }

        /// <summary>
        /// A wrong user name or password, a wrong PIN: Error is the server's message.
        /// </summary>
        public event EventHandler<LoginFailedEventArgs> LoginFailed
        {
            add { mLoginFailed += value; listen(); }
            remove { mLoginFailed -= value; listen(); }
        }

        public event EventHandler<RequestCompletedEventArgs> RequestCompleted
        {
            add { mRequestCompleted += value; listen(); }
            remove { mRequestCompleted -= value; listen(); }
        }

        public event EventHandler<RequestFailedEventArgs> RequestFailed
        {
            add { mRequestFailed += value; listen(); }
            remove { mRequestFailed -= value; listen(); }
        }

        public event EventHandler<TablesUpdatesEventArgs> TablesUpdates
        {
            add { mTablesUpdates += value; listen(); }
            remove { mTablesUpdates -= value; listen(); }
        }

        public event EventHandler<TableManagerStatusChangedEventArgs> TableManagerStatusChanged
        {
            add { mTableManagerStatusChanged += value; listen(); }
            remove { mTableManagerStatusChanged -= value; listen(); }
        }

        /// <summary>
        /// url names the server (for the stand-in, its data file); connection names the
        /// connection (the trading system) to log into.
        /// </summary>
        public unsafe void login(string user, string password, string url, string connection)
        {
            Module1.login(mNative, user, password, url, connection);
        }

        public unsafe void logout()
        {
            Module1.logout(mNative);
        }

        public unsafe O2GSessionStatusCode getSessionStatus()
        {
            return (O2GSessionStatusCode)Module1.getStatus(mNative);
        }

        /// <summary>
        /// The trading sessions to choose from while the status is TradingSessionRequested.
        /// </summary>
        public unsafe O2GSessionDescriptorCollection getTradingSessionDescriptors()
        {
            void* list = Module1.getTradingSessionDescriptors(mNative);
            List<O2GSessionDescriptor> descriptors = new List<O2GSessionDescriptor>();
            int count = Module1.getCount(list);
            for (int i = 0; i < count; i++)
            {
                descriptors.Add(new O2GSessionDescriptor((IO2GSessionDescriptor*)Module1.getChild(list, i)));
            }
            Module1.release(list);
            return new O2GSessionDescriptorCollection(descriptors);
        }

        /// <summary>
        /// Goes on with the login in the chosen trading session; pin is needed when its
        /// descriptor RequiresPin.
        /// </summary>
        public unsafe void setTradingSession(string sessionId, string pin)
        {
            Module1.setTradingSession(mNative, sessionId, pin);
        }

        /// <summary>
        /// Call before login: with Yes, the core loads the tables after login and keeps them up to
        /// date (TableManagerStatusChanged tells when they are loaded).
        /// </summary>
        public unsafe void useTableManager(O2GTableManagerMode mode)
        {
            Module1.useTableManager(mNative, (int)mode);
        }

        /// <summary>
        /// Null when the session uses no table manager.
        /// </summary>
        public unsafe O2GTableManager getTableManager()
        {
            return wrapTableManager(Module1.getTableManager(mNative));
        }

        /// <summary>
        /// A table manager whose tables hold only the rows of that account.
        /// </summary>
        public unsafe O2GTableManager getTableManagerByAccount(string accountID)
        {
            return wrapTableManager(Module1.getTableManagerByAccount(mNative, accountID));
        }

        private static unsafe O2GTableManager wrapTableManager(void* tableManager)
        {
            if (tableManager == null)
            {
                return null;
            }
            return new O2GTableManager((IO2GTableManager*)tableManager);
        }

        /// <summary>
        /// Subscribes to the core while any handler is attached, so an unwatched session can be
        /// collected.
        /// </summary>
        private unsafe void listen()
        {
            bool watched = mSessionStatusChanged != null || mLoginFailed != null || mRequestCompleted != null
                || mRequestFailed != null || mTablesUpdates != null || mTableManagerStatusChanged != null;
            if (watched && mListener == null)
            {
                mListener = new SessionListener(this);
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

        public void Dispose()
        {
            ReleaseNative();
            GC.SuppressFinalize(this);
        }

        ~O2GSession()
        {
            ReleaseNative();
        }

        /// <summary>
        /// Turns the core's notifications into the session's events. A pointer the core hands
        /// over is wrapped for the handler, or released when nobody handles the event.
        /// </summary>
        private class SessionListener : INativeSessionListener
        {
            private O2GSession mSession;

            public SessionListener(O2GSession session)
            {
                mSession = session;
            }

            public void onSessionStatusChanged(int status)
            {
                EventHandler<SessionStatusEventArgs> handler = mSession.mSessionStatusChanged;
                if (handler != null)
                {
                    handler(mSession, new SessionStatusEventArgs((O2GSessionStatusCode)status));
                }
            }

            public void onLoginFailed(string error)
            {
                EventHandler<LoginFailedEventArgs> handler = mSession.mLoginFailed;
                if (handler != null)
                {
                    handler(mSession, new LoginFailedEventArgs(error));
                }
            }

            public unsafe void onRequestCompleted(string requestId, IntPtr response)
            {
                EventHandler<RequestCompletedEventArgs> handler = mSession.mRequestCompleted;
                if (handler == null)
                {
                    Module1.release((void*)response);
                    return;
                }
                handler(mSession, new RequestCompletedEventArgs(requestId, new O2GResponse((IO2GResponse*)response)));
            }

            public void onRequestFailed(string requestId, string error)
            {
                EventHandler<RequestFailedEventArgs> handler = mSession.mRequestFailed;
                if (handler != null)
                {
                    handler(mSession, new RequestFailedEventArgs(requestId, error));
                }
            }

            public unsafe void onTablesUpdates(IntPtr response)
            {
                EventHandler<TablesUpdatesEventArgs> handler = mSession.mTablesUpdates;
                if (handler == null)
                {
                    Module1.release((void*)response);
                    return;
                }
                handler(mSession, new TablesUpdatesEventArgs(new O2GResponse((IO2GResponse*)response)));
            }

            public unsafe void onTableManagerStatusChanged(int status, IntPtr tableManager)
            {
                EventHandler<TableManagerStatusChangedEventArgs> handler = mSession.mTableManagerStatusChanged;
                if (handler == null)
                {
                    Module1.release((void*)tableManager);
                    return;
                }
                handler(mSession, new TableManagerStatusChangedEventArgs((O2GTableManagerStatus)status, wrapTableManager((void*)tableManager)));
            }
        }
    }
}
