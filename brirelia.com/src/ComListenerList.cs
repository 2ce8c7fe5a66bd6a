using System;
using System.Collections.Generic;

namespace brirelia.com
{
    /// <summary>
    /// The adapters of one kind of subscription, by the key the COM client subscribed with. A key
    /// subscribed again is counted (AddRef) rather than told twice; its adapter is detached when
    /// the count drops to 0.
    /// </summary>
    internal class ComListenerList
    {
        private Dictionary<object, ComListener> mListeners = new Dictionary<object, ComListener>();

        internal void subscribe(object key, Func<ComListener> create)
        {
            ComListener listener;
            if (mListeners.TryGetValue(key, out listener))
            {
                listener.AddRef();
                return;
            }
            listener = create();
            mListeners.Add(key, listener);
            listener.Attach();
        }

        internal void unsubscribe(object key)
        {
            ComListener listener;
            if (mListeners.TryGetValue(key, out listener) && listener.Release() == 0)
            {
                listener.Detach();
                mListeners.Remove(key);
            }
        }
    }
}
