using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Reflection.Emit;
using System.Threading;

using msclr.interop;

/************************************************
*             Basic collections
* **********************************************
*/

namespace brirelia { 
    /** Represents the collection of session descriptors
     **/
    public class O2GSessionDescriptorCollection : IEnumerable<O2GSessionDescriptor>
    {
        private List<O2GSessionDescriptor> mList;

        internal O2GSessionDescriptorCollection(List<O2GSessionDescriptor> list)
        {
            mList = list;
        }

        /** Returns the number of items in the collection
         **/
        public int Count { get { return mList.Count; } }

        /** Retrieves a session descriptor at the specified location
         **/
        public O2GSessionDescriptor this[int index]
        {
            get
            {
                // An index outside 0..Count-1 throws ArgumentOutOfRangeException from the
                // underlying list.
                return mList[index];
            }
        }

        /** Returns the enumerator
         **/
        virtual internal IEnumerator getEnumerator1()
        {
            // The non-generic enumeration is routed through a virtual internal hook so a derived
            // class can replace the source of items.
            return mList.GetEnumerator();
        }

        #region IEnumerable Members

        /** Returns the enumerator
         **/
        IEnumerator IEnumerable.GetEnumerator()
        {
            return getEnumerator1();
        }

        #endregion

        #region IEnumerable<O2GSessionDescriptor> Members

        /** Returns the enumerator
         **/
        virtual internal IEnumerator<O2GSessionDescriptor> getEnumerator2()
        {
            // This is the generic counterpart of the hook above, and it is equally overridable.
            return mList.GetEnumerator();
        }

        IEnumerator<O2GSessionDescriptor> IEnumerable<O2GSessionDescriptor>.GetEnumerator()
        {
            return getEnumerator2();
        }

        #endregion
    }
}



namespace brirelia
{
    /// <summary>
    /// Represents the collection of the keys and values.
    /// </summary>
    internal class ReadOnlyDictionary<TKey, TValue> : IDictionary<TKey, TValue>, IDisposable
    {
        /// <summary>
        /// The source is referenced, not copied, so changes made to it are visible through this
        /// wrapper.
        /// </summary>
        IDictionary<TKey, TValue> mSource;
        /// <summary>
        /// Returns the collection of the keys.
        /// </summary>
        public virtual ICollection<TKey> Keys { get { return mSource.Keys; } }
        /// <summary>
        /// Returns the collection of the values.
        /// </summary>
        public virtual ICollection<TValue> Values { get { return mSource.Values; } }
        /// <summary>
        /// Returns true, always.
        /// </summary>
        public virtual bool IsReadOnly { get { return true; } }
        /// <summary>
        /// Returns the number of key/value pairs.
        /// </summary>
        public virtual int Count { get { return mSource.Count; } }

        /// <summary>
        /// Disallow the adding of the new value.
        /// </summary>
        /// <exception cref="NotSupportedException">Always.</exception>
        public virtual TValue this[TKey key] { get { return mSource[key]; } set { throw new NotSupportedException("Dictionary is read-only"); } }

        /// <summary>
        /// Constructor.
        /// </summary>
        public ReadOnlyDictionary(IDictionary<TKey, TValue> source) { mSource = source; }

        /// <summary>
        /// Disallow the adding of the new value.
        /// </summary>
        /// <exception cref="NotSupportedException">Always.</exception>
        public virtual void Add(TKey key, TValue value)
        {
            throw new NotSupportedException("Dictionary is read-only");
        }
        /// <summary>
        /// Disallow the adding of the new value.
        /// </summary>
        /// <exception cref="NotSupportedException">Always.</exception>
        public virtual void Add(KeyValuePair<TKey, TValue> pair)
        {
            throw new NotSupportedException("Dictionary is read-only");
        }

        /// <summary>
        /// Determines whether this instance contains the object 
        /// with the specified key. Returns a result.
        /// </summary>
        public virtual bool ContainsKey(TKey key) { return mSource.ContainsKey(key); }

        /// <summary>
        /// Disallow the removing.
        /// </summary>
        /// <exception cref="NotSupportedException">Always.</exception>
        public virtual void Clear() { throw new NotSupportedException("Dictionary is read-only"); }
        /// <summary>
        /// Determines whether this instance contains the specified pair. Returns a result.
        /// </summary>
        public virtual bool Contains(KeyValuePair<TKey, TValue> pair) { return mSource.Contains(pair); }
        /// <summary>
        /// Disallow the removing.
        /// </summary>
        /// <exception cref="NotSupportedException">Always.</exception>
        public virtual bool Remove(KeyValuePair<TKey, TValue> pair)
        {
            throw new NotSupportedException("Dictionary is read-only");
        }
        /// <summary>
        /// Disallow the removing.
        /// </summary>
        /// <exception cref="NotSupportedException">Always.</exception>
        public virtual bool Remove(TKey key)
        {
            throw new NotSupportedException("Dictionary is read-only");
        }

        /// <summary>
        /// Makes one dimensional array where all keys and values will be stored.
        /// </summary>
        public virtual void CopyTo(KeyValuePair<TKey, TValue>[] pairs, int iArrayIndex) { mSource.CopyTo(pairs, iArrayIndex); }

        /// <summary>
        /// Retrieves the value associated with a key value and stores it in a singly returned object. Returns a result.
        /// </summary>
        public virtual bool TryGetValue(TKey key, out TValue value) { return mSource.TryGetValue(key, out value); }

        #region IEnumerable Members

        public virtual IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator() { return mSource.GetEnumerator(); }
        public virtual System.Collections.IEnumerator GetEnumerator2() { return mSource.GetEnumerator(); }

        #endregion


        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator2();
        }



        /// <summary>
        /// The wrapped dictionary is not disposed here, because its lifetime belongs to whoever
        /// supplied it.
        /// </summary>
        protected virtual void Dispose(bool bDisposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

    }
}


namespace brirelia
{
    /// <summary>
    /// Class O2GHtmlContentUtils is responsible for modification HTML content
    /// </summary>
    public class O2GHtmlContentUtils
    {
        public O2GHtmlContentUtils() {}
    }
}

namespace msclr
{
    namespace interop
    {
        /// <summary>
        /// Base class of the marshaling helper nodes.
        /// </summary>
        internal class context_node_base
        {
            public context_node_base()
            {
            }

            public static bool _Needs_Context;

            static context_node_base()
            {
                // This is set once, in the static constructor, before any node is created.
                _Needs_Context = true;
            }
        }

        /// <summary>
        /// Keeps track of any helper objects created during conversion
        /// and disposes of them once it is disposed.
        /// </summary>
        internal class marshal_context
            : IDisposable
        {
            /// <summary>
            /// The list only holds entries, and nothing is disposed until the context is.
            /// </summary>
            internal readonly LinkedList<Object> _clean_up_list = new LinkedList<Object>();

            /// <summary>
            /// Constructor.
            /// </summary>
            public marshal_context()
            {
            }

            /// <summary>
            /// Iterate through the cleanup list and release all 
            /// resources stored on it.
            /// </summary>
            private void CleanUp()
            {
                // Entries are disposed in the order they were added. Entries that do not implement
                // IDisposable are skipped.
                foreach (Object id in _clean_up_list)
                {
                    IDisposable disposeable = id as IDisposable;
                    if (disposeable != null)
                    {
                        disposeable.Dispose(); 
                    }
                }
            }

            protected virtual void Dispose(bool bDisposing)
            {
                // Cleanup runs only on explicit disposal, since this class declares no finalizer.
                if (bDisposing)
                {
                    CleanUp();
                }

            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }
        /// <summary>
        /// Helper class for holding strings and char[] buffers and
        /// holding them together with an auto disposing mechanism.
        /// </summary>
        internal class context_node_ansi_string
            : context_node_base
            , IDisposable
        {
            private unsafe SByte* _ptr;

            [HandleProcessCorruptedStateExceptions]
            protected virtual unsafe void Dispose(bool bDisposing)
            {
                // Both branches release _ptr in the same way.
                if (bDisposing)
                {
                    Module1.freeBuffer(_ptr);
                }
                else
                {
                    Module1.freeBuffer(_ptr);
                }
            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }
        /// <summary>
        /// Helper class for holding strings and char[] buffers and
        /// holding them together with an auto disposing mechanism.
        /// </summary>
        internal class context_node_unicode_string
            : context_node_base
            , IDisposable
        {
            private IntPtr _ip;

            public unsafe context_node_unicode_string(Char** _to_object
                , String _from_object)
            {
                // This allocates a null-terminated UTF-16 copy in unmanaged memory. For a null
                // string it returns IntPtr.Zero, so the caller receives a null pointer.
                this._ip = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(_from_object);
                *_to_object = (Char*)_ip.ToPointer();
            }

            [HandleProcessCorruptedStateExceptions]
            protected virtual void Dispose(bool bDisposing)
            {
                if (bDisposing)
                {
                    _Dispose();
                }
                else
                {
                    _Dispose();
                }
            }

            private void _Dispose()
            {
                // This zero check covers the null-string case, where nothing was allocated.
                if (_ip != IntPtr.Zero)
                {
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(_ip);
                }
            }


            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

        }
    }
}

namespace brirelia
{
    /// <summary>
    /// Offers the methods that are used for the 2.0 API transport configuration.
    /// The configuration is shared application-wide.
    /// </summary>
    public sealed class O2GTransport
    {
        /// <summary>
        /// Sets the proxy server
        /// </summary>
        /// <param name="host">Proxy host</param>
        /// <param name="port">Proxy port</param>
        /// <param name="user">Username</param>
        /// <param name="password">Password</param>
        public static unsafe void setProxy(String host, Int32 port, String user, String password)
        {
            // All pointers start at zero so the finally block can run even if validation or an
            // allocation fails first.
            IntPtr pHost = IntPtr.Zero, pUser = IntPtr.Zero, pPassword = IntPtr.Zero;
            try
            {
                // The host is required. User and password are optional and reach native code as
                // null pointers when omitted.
                if (host == null)
                    throw new ArgumentNullException("host");

                // The strings are converted to ANSI, so characters outside the current code page
                // are not preserved.
                pHost = Marshal.StringToCoTaskMemAnsi(host);
                if (user != null)
                    pUser = Marshal.StringToCoTaskMemAnsi(user);
                if (password != null)
                    pPassword = Marshal.StringToCoTaskMemAnsi(password);

                Module1.setProxy ((SByte*) pHost.ToPointer (), port, (SByte*) pUser.ToPointer (), (SByte*) pPassword.ToPointer ());
            }
            finally
            {
                // FreeCoTaskMem ignores IntPtr.Zero, so pHost is freed unconditionally. This
                // covers the case where the null check threw before allocation.
                Marshal.FreeCoTaskMem(pHost);
                if (pUser != IntPtr.Zero)
                    Marshal.FreeCoTaskMem(pUser);
                if (pPassword != IntPtr.Zero)
                    Marshal.FreeCoTaskMem(pPassword);
            }
        }

        /// <summary>
        /// Sets the number of reconnections
        /// </summary>
        /// <param name="Number">Number of reconnections</param>
        public static void setNumberOfReconnections(Int32 Number)
        {
            Module1.setNumberOfReconnections(Number);
        }

        public static void setClosedHistorySize(Int32 size)
        {
            Module1.setClosedHistorySize(size);
        }

        public static Int32 getClosedHistorySize()
        {
            return Module1.getClosedHistorySize();
        }

        /// <summary>
        /// Sets the application identifier
        /// </summary>        
        public static unsafe String ApplicationID
        {
            set{
                IntPtr pAppId = IntPtr.Zero;
                try
                {
                    if (value == null)
                        throw new ArgumentNullException("ApplicationID");

                    // The same ANSI conversion applies here. The buffer is freed in finally even
                    // if the native call throws.
                    pAppId = Marshal.StringToCoTaskMemAnsi(value);
                    Module1.setApplicationID((SByte*)pAppId.ToPointer());
                }
                finally
                {
                    // FreeCoTaskMem ignores IntPtr.Zero, which covers a null value rejected before
                    // allocation.
                    Marshal.FreeCoTaskMem(pAppId);
                }
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        private O2GTransport()
        {
        }
    }
}

namespace brirelia
{
        /// <summary>
        /// This class implements wrapper over IO2GAccountsTable interface of 2.0 native api 
	    /// It represents the class of tables that list accounts.
        /// </summary>
        public partial class O2GAccountsTable : O2GTable
        {
            private unsafe IO2GAccountsTable* mNative;

            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose(bool bDisposing)
            {
                try
                {
                    // Native cleanup here runs on both paths, explicit Dispose and the finalizer.
                    _Dispose();
                }
                finally
                {
                    // The base cleanup is in finally, so it still runs if _Dispose throws.
                    base.Dispose(false);
                }
            }
        }

        /// <summary>
        /// This class implements wrapper over IO2GClosedTradesTable interface of 2.0 native api 
        /// It represents the class of table that list closed trades.
        /// </summary>
        public partial class O2GClosedTradesTable : O2GTable
        {
            private unsafe IO2GClosedTradesTable* mNative;

            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose(bool bDisposing)
            {
                try
                {
                    // This uses the same cleanup as the accounts table, and the base always runs
                    // via finally.
                    _Dispose();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        /// <summary>
        /// This class implements wrapper over IO2GMessagesTable interface of 2.0 native api 
	    /// It represents the class of table that lists operation-related messages.
        /// </summary>
        public partial class O2GMessagesTable : O2GTable
        {
            private unsafe IO2GMessagesTable* mNative;

            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose(bool bDisposing)
            {
                try
                {
                    // This uses the same cleanup as the accounts table, and the base always runs
                    // via finally.
                    _Dispose();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

    }

/// <summary>
/// This adapts an O2GTable.RowDelegate to the IO2GEachRowListener interface, forwarding each row
/// unchanged.
/// </summary>
class EachRowManagedListener : brirelia.IO2GEachRowListener
{
    brirelia.O2GTable.RowDelegate mRowDelegate;
    public EachRowManagedListener(brirelia.O2GTable.RowDelegate rowDelegate)
    {
        mRowDelegate = rowDelegate;
    }
    public virtual void onEachRow(String rowID, brirelia.O2GRow rowData)
    {
        // If a null delegate was passed to the constructor, this call throws
        // NullReferenceException for every row.
        mRowDelegate(rowID, rowData);
    }
}
