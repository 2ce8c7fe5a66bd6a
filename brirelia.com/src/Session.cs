/*
 * Wraps one native O2GSession for COM and builds every other wrapper from it. Session status and
 * response subscriptions go through ComListenerList objects keyed by the COM listener, while the
 * table manager listener is held on its own and replaced on each useTableManager. The Sync methods
 * turn the native event flow into a return value: they attach temporary handlers, start the call,
 * block on a ManualResetEvent for up to SyncTimeout, then detach again.
 */
using System;
using System.Threading;
using System.Runtime.InteropServices;

namespace brirelia.com
{
    /// <summary>
    /// COM-creatable trading session: with Constants, the object a COM client starts from. Every
    /// other object is reached from here and shares this session. Listeners get their calls
    /// through the library's synchronization context; the Sync methods wait for the event that
    /// ends their call.
    /// </summary>
    [Guid("B0E661A2-0285-4347-94EB-797F6DA3019C")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(ISession))]
    [ComVisible(true)]
    public class Session : ISession, IWrapperBase
    {
        /// <summary>
        /// How long a Sync method waits for its event, in milliseconds.
        /// </summary>
        private const int SyncTimeout = 30000;

        /// <summary>
        /// Set once in the constructor and never replaced, so every wrapper made here forwards to
        /// the same native session.
        /// </summary>
        private O2GSession mNetObj;
        /// <summary>
        /// Separate lists for session status listeners and response listeners, so one COM object
        /// can subscribe to each independently.
        /// </summary>
        private ComListenerList mSessionStatusListeners = new ComListenerList();
        private ComListenerList mResponseListeners = new ComListenerList();
        /// <summary>
        /// Only one table manager listener is held at a time; useTableManager detaches it before
        /// storing a new one.
        /// </summary>
        private TableManagerListener mTableManagerListener;

        public Session()
        {
            mNetObj = new O2GSession();
        }

        object IWrapperBase.NativeObj
        {
            get { return mNetObj; }
        }

        /// <summary>
        /// When the server asks for a trading session, sessionId and pin choose it.
        /// </summary>
        public SessionStatusCode loginSync(string user, string pwd, string url, string connection, string sessionId, string pin, out string errorMessage)
        {
            // The first wait ends on any of three statuses: TradingSessionRequested means the
            // server wants a session chosen, while Connected and Disconnected end the login either
            // way.
            errorMessage = waitForStatus(delegate { mNetObj.login(user, pwd, url, connection); },
                O2GSessionStatusCode.TradingSessionRequested, O2GSessionStatusCode.Connected, O2GSessionStatusCode.Disconnected);
            // A second wait follows only when there was no error and the session stopped at
            // TradingSessionRequested; a login that reaches Connected directly skips it, leaving
            // sessionId and pin unused.
            if (errorMessage == null && mNetObj.getSessionStatus() == O2GSessionStatusCode.TradingSessionRequested)
            {
                errorMessage = waitForStatus(delegate { mNetObj.setTradingSession(sessionId, pin); },
                    O2GSessionStatusCode.Connected, O2GSessionStatusCode.Disconnected);
            }
            // The status is returned even after an error or timeout, so callers need to check both
            // it and errorMessage.
            return getSessionStatus();
        }

        public SessionStatusCode logoutSync(out string errorMessage)
        {
            // logout is passed as a method group; the wait ends only on Disconnected, a
            // LoginFailed event or the timeout.
            errorMessage = waitForStatus(mNetObj.logout, O2GSessionStatusCode.Disconnected);
            return getSessionStatus();
        }

        /// <summary>
        /// Runs the call and waits until the session reaches one of the statuses or the login
        /// fails. Returns the error, or null.
        /// </summary>
        private string waitForStatus(Action call, params O2GSessionStatusCode[] statuses)
        {
            // Stays null unless LoginFailed fires or the wait times out.
            string error = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                // Statuses not in the list are ignored, and the wait goes on.
                EventHandler<SessionStatusEventArgs> onStatus = delegate(object sender, SessionStatusEventArgs e)
                {
                    if (Array.IndexOf(statuses, e.SessionStatus) >= 0)
                    {
                        done.Set();
                    }
                };
                // A login failure ends the wait whatever the status, and its text becomes the
                // result.
                EventHandler<LoginFailedEventArgs> onFailed = delegate(object sender, LoginFailedEventArgs e)
                {
                    error = e.Error;
                    done.Set();
                };
                // The handlers are attached before call() runs, so an event raised during the call
                // itself is not missed.
                mNetObj.SessionStatusChanged += onStatus;
                mNetObj.LoginFailed += onFailed;
                call();
                // If no matching event arrives within 30000 ms, the result is "Timed out".
                if (!done.WaitOne(SyncTimeout))
                {
                    error = "Timed out";
                }
                // The handlers are removed inside the using block, before done is disposed, on
                // both the signalled and the timed-out path.
                mNetObj.SessionStatusChanged -= onStatus;
                mNetObj.LoginFailed -= onFailed;
            }
            return error;
        }

        /// <summary>
        /// Returns the response to the request, or null with the error.
        /// </summary>
        public IResponse sendRequestSync(IRequest requestObj, out string errorMessage)
        {
            // The cast accepts only a Request made by this library; any other IRequest
            // implementation throws InvalidCastException.
            O2GRequest request = ((Request)requestObj).NativeObject;
            O2GResponse response = null;
            string error = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                EventHandler<RequestCompletedEventArgs> onCompleted = delegate(object sender, RequestCompletedEventArgs e)
                {
                    // Results for other requests arrive on the same session events, so only a
                    // matching RequestID ends the wait.
                    if (e.RequestID == request.RequestID)
                    {
                        response = e.Response;
                        done.Set();
                    }
                };
                EventHandler<RequestFailedEventArgs> onFailed = delegate(object sender, RequestFailedEventArgs e)
                {
                    if (e.RequestID == request.RequestID)
                    {
                        error = e.Error;
                        done.Set();
                    }
                };
                // Subscribed before sendRequest so that a fast reply is not missed.
                mNetObj.RequestCompleted += onCompleted;
                mNetObj.RequestFailed += onFailed;
                mNetObj.sendRequest(request);
                if (!done.WaitOne(SyncTimeout))
                {
                    // On timeout the error becomes "Timed out".
                    error = "Timed out";
                }
                mNetObj.RequestCompleted -= onCompleted;
                mNetObj.RequestFailed -= onFailed;
            }
            errorMessage = error;
            // The response is null on failure and on timeout; errorMessage tells which.
            if (response == null)
            {
                return null;
            }
            return new Response(response, this);
        }

        public ILoginRules getLoginRules()
        {
            // The native result is wrapped first, then passed through
            // Utils.CheckWrapperForNativeNull before the cast; the getters below follow the same
            // pattern.
            return (ILoginRules)Utils.CheckWrapperForNativeNull(new LoginRules(mNetObj.getLoginRules(), this));
        }

        public void login(string paramUser, string paramPassword, string paramURL, string paramConnection)
        {
            mNetObj.login(paramUser, paramPassword, paramURL, paramConnection);
        }

        public void logout()
        {
            mNetObj.logout();
        }

        public void subscribeSessionStatus(ISessionStatus paramListenerObj)
        {
            // The delegate only describes how to build the SessionStatusListener; the COM object
            // itself is the key that unsubscribeSessionStatus later passes to the list.
            mSessionStatusListeners.subscribe(paramListenerObj, delegate { return new SessionStatusListener(paramListenerObj, mNetObj); });
        }

        public void unsubscribeSessionStatus(ISessionStatus paramListenerObj)
        {
            mSessionStatusListeners.unsubscribe(paramListenerObj);
        }

        public ISessionDescriptorCollection getTradingSessionDescriptors()
        {
            return (ISessionDescriptorCollection)Utils.CheckWrapperForNativeNull(new SessionDescriptorCollection(mNetObj.getTradingSessionDescriptors(), this));
        }

        public void setTradingSession(string paramSessionId, string paramPIN)
        {
            mNetObj.setTradingSession(paramSessionId, paramPIN);
        }

        public void subscribeResponse(IResponseListener paramListenerObj)
        {
            // The ResponseListener gets the native session for its events and this Session for
            // wrapping responses.
            mResponseListeners.subscribe(paramListenerObj, delegate { return new ResponseListener(paramListenerObj, mNetObj, this); });
        }

        public void unsubscribeResponse(IResponseListener paramListenerObj)
        {
            mResponseListeners.unsubscribe(paramListenerObj);
        }

        public IRequestFactory getRequestFactory()
        {
            return (IRequestFactory)Utils.CheckWrapperForNativeNull(new RequestFactory(mNetObj.getRequestFactory(), this));
        }

        public IResponseReaderFactory getResponseReaderFactory()
        {
            return (IResponseReaderFactory)Utils.CheckWrapperForNativeNull(new ResponseReaderFactory(mNetObj.getResponseReaderFactory(), this));
        }

        public void sendRequest(IRequest paramRequestObj)
        {
            // Has the same cast precondition as sendRequestSync: only a Request from this library
            // is accepted.
            mNetObj.sendRequest(((Request)paramRequestObj).NativeObject);
        }

        public ITimeConverter getTimeConverter()
        {
            return (ITimeConverter)Utils.CheckWrapperForNativeNull(new TimeConverter(mNetObj.getTimeConverter(), this));
        }

        public PriceUpdateMode getPriceUpdateMode()
        {
            // PriceUpdateMode and the native mode convert by numeric value in both directions.
            return (PriceUpdateMode)mNetObj.getPriceUpdateMode();
        }

        public void setPriceUpdateMode(PriceUpdateMode paramMode)
        {
            mNetObj.setPriceUpdateMode((O2GPriceUpdateMode)paramMode);
        }

        public ITableManager getTableManager()
        {
            return (ITableManager)Utils.CheckWrapperForNativeNull(new TableManager(mNetObj.getTableManager(), this));
        }

        public ITableManager getTableManagerByAccount(string paramAccountID)
        {
            return (ITableManager)Utils.CheckWrapperForNativeNull(new TableManager(mNetObj.getTableManagerByAccount(paramAccountID), this));
        }

        /// <summary>
        /// The listener, if any, hears the table manager's status from now on, in place of the one
        /// given before.
        /// </summary>
        public void useTableManager(TableManagerMode paramMode, ITableManagerListener paramListenerObj)
        {
            // The previous listener is detached first, so it stops hearing status changes before
            // any new one starts.
            if (mTableManagerListener != null)
            {
                mTableManagerListener.Detach();
                mTableManagerListener = null;
            }
            // Passing null only removes the current listener.
            if (paramListenerObj != null)
            {
                mTableManagerListener = new TableManagerListener(paramListenerObj, mNetObj, this);
                // The new listener is attached before the native call, so status changes raised by
                // that call can reach it.
                mTableManagerListener.Attach();
            }
            mNetObj.useTableManager((O2GTableManagerMode)paramMode);
        }

        public DateTime getServerTime()
        {
            return mNetObj.getServerTime();
        }

        public string getReportURL(IAccountRow paramAccountObj, DateTime paramDateFrom, DateTime paramDateTo, string paramFormat, string paramReportType, string paramLangID, int paramAnsiCP)
        {
            // paramAccountObj must be an AccountRow from this library, because its native row is
            // taken by a cast.
            return mNetObj.getReportURL(((AccountRow)paramAccountObj).NativeObject, paramDateFrom, paramDateTo, paramFormat, paramReportType, paramLangID, paramAnsiCP);
        }

        public SessionStatusCode getSessionStatus()
        {
            return (SessionStatusCode)mNetObj.getSessionStatus();
        }
    }
}
