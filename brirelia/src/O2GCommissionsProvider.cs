/*
 * Carries commission provider notifications from native code to managed code. subscribe and
 * unsubscribe edit a listener list under a monitor on mCommissionStatusListMutex. Each native
 * callback copies that list under the lock, calls every copied listener outside it, then raises
 * its event, so list listeners are notified before event handlers. The status callback maps its
 * int to O2GCommissionStatus first, and CommissionStatusEventArgs carries that value. Dispose
 * releases the native provider on both of its paths.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Reflection.Emit;
using System.Threading;

namespace brirelia
{
    /// <summary>
    /// Represents the event argument for the CommissionStatusChanged event
    /// </summary>
    public class CommissionStatusEventArgs : EventArgs
    {
        private O2GCommissionStatus mCommissionStatus;

        /// <summary>
        /// Returns current commission status
        /// </summary>
        public O2GCommissionStatus CommissionStatus
        {
            get { return mCommissionStatus; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public CommissionStatusEventArgs(O2GCommissionStatus commissionStatus)
        {
            mCommissionStatus = commissionStatus;
        }
    }
}

namespace brirelia
{
    /// <summary>
    /// Provides the commissions and notifies the subscribed listeners
    /// about the commission status changes.
    /// </summary>
    public partial class O2GCommissionsProvider : INativeObject, IDisposable
    {
        protected unsafe IO2GCommissionsProvider* mNative;
        /// <summary>
        /// Holding the callback delegates in fields keeps them reachable as long as the provider
        /// is; a native function pointer made from a collected delegate would be invalid.
        /// </summary>
        O2GCommissionStatus_onCommissionStatusChanged_mgd m_onCommissionStatusChanged;
        O2GCommissionStatus_onNeedUpdateCommissions_mgd m_onNeedUpdateCommissions;

        unsafe NativeO2GCommissionProviderListener* mCommissionListener;

        object mCommissionStatusListMutex;
        List<IO2GCommissionProviderListener> mCommissionStatusList;

        /// <summary>
        /// Gives IntPtr.Zero once mNative is null, so callers can tell a released or unset provider
        /// without touching the pointer.
        /// </summary>
        protected unsafe virtual IntPtr getNativePointer()
        {
            if (mNative != null)
            {
                return new IntPtr(mNative);
            }
            return IntPtr.Zero;
        }

        IntPtr INativeObject.getNativePointer()
        {
            return getNativePointer();
        }


        private void Destroy()
        {
            ReleaseNative();
        }

        /// <summary>
        /// Subscribe for the CommissionStatus changes events
        /// </summary>
        public void subscribe(IO2GCommissionProviderListener listener)
        {
            // Null is refused, so subscribe never adds null; adding the same listener twice keeps
            // two entries, and it is then called twice per event.
            if (listener == null)
                throw new ArgumentNullException("listener");
            try
            {
                Monitor.Enter(mCommissionStatusListMutex);
                mCommissionStatusList.Add(listener);
            }
            finally
            {
                Monitor.Exit(mCommissionStatusListMutex);
            }
        }

        /// <summary>
        /// Unsubscribe from the CommissionStatus changes events
        /// </summary>
        public void unsubscribe(IO2GCommissionProviderListener listener)
        {
            try
            {
                Monitor.Enter(mCommissionStatusListMutex);
                // Every entry equal to listener is removed, duplicates included; --i rechecks the
                // index that now holds the next entry. An unknown or null listener leaves the list
                // unchanged.
                for (int i = 0; i < mCommissionStatusList.Count; ++i)
                {
                    if (mCommissionStatusList[i] == listener)
                    {
                        mCommissionStatusList.RemoveAt(i);
                        --i;
                    }
                }
            }
            finally
            {
                Monitor.Exit(mCommissionStatusListMutex);
            }
        }

        #region native callbacks

        private void O2GCommissionStatus_onCommissionStatusChanged(int status)
        {
            // A status from 0 to 3 is cast as is, and anything else becomes 4: 2 stays 2, while -1
            // or 7 both give 4.
            O2GCommissionStatus mgdstatus = (O2GCommissionStatus)((status < 0 || status > 3) ? 4 : status);
            int listCount = 0;
            List<IO2GCommissionProviderListener> listCopy = new List<IO2GCommissionProviderListener>();
            try
            {
                Monitor.Enter(mCommissionStatusListMutex);
                // copy to avoid problems with mCommissionStatusList changes
                listCount = mCommissionStatusList.Count;
                for (int i = 0; i < listCount; ++i)
                    listCopy.Add(mCommissionStatusList[i]);
            }
            finally
            {
                Monitor.Exit(mCommissionStatusListMutex);
            }
            // Listeners run outside the lock on the copy, so a callback that subscribes or
            // unsubscribes changes the list only for the next event.
            for (int i = 0; i < listCount; ++i)
                listCopy[i].onChangeCommissionProviderStatus(mgdstatus);

            CommissionStatusEventArgs e = new CommissionStatusEventArgs(mgdstatus);
            // Reading the event into a local first means a handler removed between the check and
            // the call cannot leave a null delegate to invoke.
            var statusHandler = CommissionStatusChanged;
            if (statusHandler != null)
                statusHandler(this, e);
        }
        /// <summary>
        /// Same copy-then-notify pattern as the status callback, with no status to convert.
        /// </summary>
        private void O2GCommissionStatus_onNeedUpdateCommissions()
        {
            List<IO2GCommissionProviderListener> listCopy = new List<IO2GCommissionProviderListener>();
            int listCount = 0;
            try
            {
                Monitor.Enter(mCommissionStatusListMutex);
                // copy to avoid problems with mCommissionStatusList changes
                listCount = mCommissionStatusList.Count;
                for (int i = 0; i < listCount; ++i)
                    listCopy.Add(mCommissionStatusList[i]);
            }
            finally
            {
                Monitor.Exit(mCommissionStatusListMutex);
            }
            for (int i = 0; i < listCount; ++i)
                listCopy[i].onNeedUpdateCommissions();

            EventArgs e = new EventArgs();
            var statusHandler = NeedUpdate;
            if (statusHandler != null)
                statusHandler(this, e);
        }

        #endregion


        /// <summary>
        /// CommissionStatusChanged event
        /// </summary>
        event EventHandler<CommissionStatusEventArgs> CommissionStatusChanged;
        /// <summary>
        /// NeedUpdate event
        /// </summary>
        event EventHandler<EventArgs> NeedUpdate;

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool bDisposing)
        {
            // Both branches release the native provider, the disposing one through Destroy.
            if (bDisposing)
            {
                Destroy();
            }
            else
            {
                ReleaseNative();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Stops any finalizer from releasing the provider again.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Cdecl tells the marshaler how native code calls these delegates; the status arrives as a
        /// plain int and is range-checked before the cast.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void O2GCommissionStatus_onCommissionStatusChanged_mgd(int status);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void O2GCommissionStatus_onNeedUpdateCommissions_mgd();
    }
}
