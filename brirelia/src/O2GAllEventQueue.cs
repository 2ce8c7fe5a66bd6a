/*
 * Wraps a native all-event queue and passes its put-in-queue notifications to managed code. Each
 * native notification is wrapped once in an O2GAllEventQueueItem. That item goes first to every
 * registered listener, then to PutInQueue event handlers. The listener list and the event delegate
 * are guarded by one shared lock object, but listeners and handlers are called outside that lock.
 * Native pointers are reached through Raw getters that throw when unset, and Dispose releases
 * them.
 */
namespace brirelia {
using System;
using System.Collections.Generic;
using System.Threading;

public partial class O2GAllEventQueueItem {
    private unsafe IO2GAllEventQueueItem* mNative;
    /// <summary>
    /// Throws InvalidOperationException instead of returning null, so a missing native item fails
    /// here rather than inside a native call.
    /// </summary>
    internal unsafe IO2GAllEventQueueItem* Raw {
        get {
            IO2GAllEventQueueItem* ret = mNative;
            if (ret == null) {
                throw new InvalidOperationException();
            }

            return ret;
        }
    }

    [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
        // The native object is released whatever the flag.
        ReleaseNative();
    }
}

/// <summary>
/// Carries a queue item to PutInQueue handlers; the item is set once in the constructor and has no
/// setter.
/// </summary>
public class AllQueueEventArgs : EventArgs {
    private O2GAllEventQueueItem mRowData;
    public O2GAllEventQueueItem RowData {
        get {
            return mRowData;
        }
    }

    public AllQueueEventArgs(O2GAllEventQueueItem rowData) {
        mRowData = rowData;
    }
}

public partial class O2GAllEventQueue {
    public delegate void RowDelegate(O2GAllEventQueueItem rowData);

    private unsafe IO2GAllEventQueue* mNative;
    private unsafe NativeAllEventQueueListener* mAllEventQueueListener;
    private O2GAllEventQueue.O2GAllEventQueue_onPutInQueue_mgd mOnPutInQueue; 
    private object mPutInQueueSync;
    private List<IO2GAllEventQueueListener> mPutInQueueList;
    private EventHandler<AllQueueEventArgs> mOnPutInQueueHandler;
    private bool mIsWrapperSubscribedToQueue;
    private unsafe delegate void O2GAllEventQueue_onPutInQueue_mgd(IO2GAllEventQueueItem* rowData);

    /// <summary>
    /// Runs once per native notification. The listener list is copied under the lock and the copies
    /// are called outside it. A listener can therefore subscribe or unsubscribe during its own
    /// callback without altering the list being walked, and without blocking others on the lock.
    /// Listeners run in list order and all receive the same item instance.
    /// </summary>
    private unsafe void O2GAllEventQueueListener_onPutInQueue(IO2GAllEventQueueItem* rowData) {
        O2GAllEventQueueItem data = new O2GAllEventQueueItem(rowData);
        List<IO2GAllEventQueueListener> listeners = new List<IO2GAllEventQueueListener>();
        int count = 0;
        try {
            Monitor.Enter(mPutInQueueSync);
            count = mPutInQueueList.Count;
            int i = 0;
            while (i < count) {
                listeners.Add(mPutInQueueList[i]);
                i++;
            }
        }
        finally {
            Monitor.Exit(mPutInQueueSync);
        }

        int j = 0;
        // With no listeners, count is 0 and the loop is skipped; without this guard the do-while
        // would read listeners[0] from an empty list.
        if (0 < count) {
            do {
                listeners[j].onPutInQueue(data);
                j++;
            }
            while (j < count);
        }

        // Event handlers run only after every listener has returned, and they get the same item
        // wrapped in new args.
        raise_PutInQueue(this, new AllQueueEventArgs(data));
    }

    internal unsafe IO2GAllEventQueue* Raw {
        get {
            IO2GAllEventQueue* ret = mNative;
            if (ret == null) {
                throw new InvalidOperationException();
            }

            return ret;
        }
    }

    #region Subscribers/Unsubscribers
    [global::System.Runtime.CompilerServices.SpecialName]
    public void raise_PutInQueue(object sender, AllQueueEventArgs e) {
        // With no handlers attached, nothing is raised. The field is read once, so a handler
        // removed meanwhile can't leave it null between the check and the call.
        EventHandler<AllQueueEventArgs> handler = mOnPutInQueueHandler;
        if (handler != null) {
            handler(sender, e);
        }
    }

    /// <summary>
    /// Adds and removes take the same lock as the listener list. Combining with a null field yields
    /// the new handler itself. Removing the last handler leaves null, which raise_PutInQueue checks
    /// for.
    /// </summary>
    public event EventHandler<AllQueueEventArgs> PutInQueue {
        add {
            lock (mPutInQueueSync) {
                mOnPutInQueueHandler = (EventHandler<AllQueueEventArgs>)Delegate.Combine(mOnPutInQueueHandler, value);
            }
        }
        remove {
            lock (mPutInQueueSync) {
                mOnPutInQueueHandler = (EventHandler<AllQueueEventArgs>)Delegate.Remove(mOnPutInQueueHandler, value);
            }
        }
    }

    /// <summary>
    /// Checks the native pointer before the argument. List.Remove drops only the first matching
    /// entry, so if the list holds a listener twice, one entry stays; a listener that is absent is
    /// ignored.
    /// </summary>
    public unsafe void unsubscribeOnPutInQueue(IO2GAllEventQueueListener listener) {
        if (mNative == null) {
            throw new InvalidOperationException();
        }

        if (listener == null) {
            throw new ArgumentNullException("listener");
        }

        try {
            Monitor.Enter(mPutInQueueSync);
            mPutInQueueList.Remove(listener);
        }
        finally {
            Monitor.Exit(mPutInQueueSync);
        }
    }
    #endregion

    [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
        ReleaseNative();
    }
}
}
