/*
 * Supplies fixed string keys to callers through small wrapper classes, plus a listener base that
 * exposes a shared synchronization context with a simple reference count. SystemProperties and TIF
 * each take a Session at construction and keep it in a field. Every public property in them
 * returns a string literal identical to the property's own name, and both wrapper accessors return
 * null. The listener classes share no state with the wrappers: ManagedListenerBase forwards to a
 * static context getter, and ManagedReferenceListener adds a count that callers raise and lower
 * themselves.
 */
using brirelia;


namespace brirelia.com
{
    /// <summary>
    /// Wraps a Session and serves system property keys as plain strings. Its getters do not read
    /// the session, so repeated calls give the same text.
    /// </summary>
    class SystemProperties : ISystemProperties, IWrapperBase
    {
        // Fields
        private Session mSession;

        // Methods
        internal SystemProperties(Session session)
        {
            // The session reference is stored unchanged, and the shown members never replace it.
            this.mSession = session;
        }

        // Properties
        object IWrapperBase.NativeObj
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// The typed internal accessor also returns null. Any caller dereferencing it without a
        /// null check would throw.
        /// </summary>
        internal brirelia.Constants.SystemProperties NativeObject
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Each key property returns exactly its own name, for example BASE_CRNCY yields
        /// "BASE_CRNCY". Renaming a property without changing its literal would change the key that
        /// callers pass on.
        /// </summary>
        public string BASE_CRNCY
        {
            get
            {
                return "BASE_CRNCY";
            }
        }

        public string BASE_UNIT_SIZE
        {
            get
            {
                return "BASE_UNIT_SIZE";
            }
        }

        public string BASE_CRNCY_PRECISION
        {
            get
            {
                return "BASE_CRNCY_PRECISION";
            }
        }

        public string BASE_CRNCY_SYMBOL
        {
            get
            {
                return "BASE_CRNCY_SYMBOL";
            }
        }

        public string BASE_TIME_ZONE
        {
            get
            {
                return "BASE_TIME_ZONE";
            }
        }

        public string COND_DIST
        {
            get
            {
                return "COND_DIST";
            }
        }

        public string COND_DIST_ENTRY
        {
            get
            {
                return "COND_DIST_ENTRY";
            }
        }

        /// <summary>
        /// The numeric suffix is part of the literal text, so CP_170 returns "CP_170". A string
        /// comparison against it must include the suffix.
        /// </summary>
        public string CP_170
        {
            get
            {
                return "CP_170";
            }
        }

        public string CP_171
        {
            get
            {
                return "CP_171";
            }
        }

        public string CP_172
        {
            get
            {
                return "CP_172";
            }
        }

        public string CP_86
        {
            get
            {
                return "CP_86";
            }
        }

        public string CP_88
        {
            get
            {
                return "CP_88";
            }
        }

        public string CP_89
        {
            get
            {
                return "CP_89";
            }
        }

        public string CP_94
        {
            get
            {
                return "CP_94";
            }
        }

        public string END_TRADING_DAY
        {
            get
            {
                return "END_TRADING_DAY";
            }
        }

        public string FORCE_PASSWORD_CHANGE
        {
            get
            {
                return "FORCE_PASSWORD_CHANGE";
            }
        }

        public string MARKET_OPEN
        {
            get
            {
                return "MARKET_OPEN";
            }
        }

        public string PEGGED_STOP_LIMIT_DISABLED
        {
            get
            {
                return "PEGGED_STOP_LIMIT_DISABLED";
            }
        }

        /// <summary>
        /// QUERYDEPTH keys come as numbered variants 0 through 8 and as h-suffixed variants. Each
        /// is a separate literal, and the h variants use a lowercase h, so an exact, case-sensitive
        /// match must keep it lowercase.
        /// </summary>
        public string QUERYDEPTH_0
        {
            get
            {
                return "QUERYDEPTH_0";
            }
        }

        public string QUERYDEPTH_1
        {
            get
            {
                return "QUERYDEPTH_1";
            }
        }

        public string QUERYDEPTH_2
        {
            get
            {
                return "QUERYDEPTH_2";
            }
        }

        public string QUERYDEPTH_3
        {
            get
            {
                return "QUERYDEPTH_3";
            }
        }

        public string QUERYDEPTH_4
        {
            get
            {
                return "QUERYDEPTH_4";
            }
        }

        public string QUERYDEPTH_5
        {
            get
            {
                return "QUERYDEPTH_5";
            }
        }

        public string QUERYDEPTH_6
        {
            get
            {
                return "QUERYDEPTH_6";
            }
        }

        public string QUERYDEPTH_7
        {
            get
            {
                return "QUERYDEPTH_7";
            }
        }

        public string QUERYDEPTH_8
        {
            get
            {
                return "QUERYDEPTH_8";
            }
        }

        public string QUERYDEPTH_h2
        {
            get
            {
                return "QUERYDEPTH_h2";
            }
        }

        public string QUERYDEPTH_h3
        {
            get
            {
                return "QUERYDEPTH_h3";
            }
        }

        public string QUERYDEPTH_h4
        {
            get
            {
                return "QUERYDEPTH_h4";
            }
        }

        public string QUERYDEPTH_h6
        {
            get
            {
                return "QUERYDEPTH_h6";
            }
        }

        public string QUERYDEPTH_h8
        {
            get
            {
                return "QUERYDEPTH_h8";
            }
        }

        public string SERVER_TIME_UTC
        {
            get
            {
                return "SERVER_TIME_UTC";
            }
        }

        /// <summary>
        /// Unlike its neighbours, this literal is in mixed case, and it returns "SupportTickVolume"
        /// exactly as written.
        /// </summary>
        public string SupportTickVolume
        {
            get
            {
                return "SupportTickVolume";
            }
        }

        /// <summary>
        /// TP keys follow the same numbering as the CP keys, so TP_86 returns "TP_86".
        /// </summary>
        public string TP_170
        {
            get
            {
                return "TP_170";
            }
        }

        public string TP_171
        {
            get
            {
                return "TP_171";
            }
        }

        public string TP_172
        {
            get
            {
                return "TP_172";
            }
        }

        public string TP_86
        {
            get
            {
                return "TP_86";
            }
        }

        public string TP_88
        {
            get
            {
                return "TP_88";
            }
        }

        public string TP_89
        {
            get
            {
                return "TP_89";
            }
        }

        public string TP_94
        {
            get
            {
                return "TP_94";
            }
        }

        public string TRAILING_DYNAMIC
        {
            get
            {
                return "TRAILING_DYNAMIC";
            }
        }

        public string TRAILING_FLUCTUATE
        {
            get
            {
                return "TRAILING_FLUCTUATE";
            }
        }

        public string TRAILING_FLUCTUATE_PTS_MAX
        {
            get
            {
                return "TRAILING_FLUCTUATE_PTS_MAX";
            }
        }

        public string TRAILING_FLUCTUATE_PTS_MIN
        {
            get
            {
                return "TRAILING_FLUCTUATE_PTS_MIN";
            }
        }
    }

    /// <summary>
    /// Serves five short code strings in the same way as SystemProperties. Each getter returns its
    /// own name, and the wrapper accessors return null.
    /// </summary>
    class TIF : ITIF, IWrapperBase
    {
        private Session mSession;

        internal TIF(Session session)
        {
            mSession = session;
        }

        /// <summary>
        /// Returns null through the IWrapperBase view, just as SystemProperties does.
        /// </summary>
        object IWrapperBase.NativeObj
        {
            get { return null; }
        }

        /// <summary>
        /// The typed accessor is also null, so callers must not dereference it.
        /// </summary>
        internal brirelia.Constants.TIF NativeObject
        {
            get { return null; }
        }

        /// <summary>
        /// Returns "DAY". The other four codes likewise return their property names verbatim.
        /// </summary>
        public string DAY
        {
            get
            {
                return "DAY";
            }
        }

        public string FOK
        {
            get
            {
                return "FOK";
            }
        }

        public string GTC
        {
            get
            {
                return "GTC";
            }
        }

        public string IOC
        {
            get
            {
                return "IOC";
            }
        }

        public string GTD
        {
            get
            {
                return "GTD";
            }
        }
    }
    /// <summary>
    /// Gives listeners a synchronization context without storing one. Every read of SyncContext
    /// goes back to the static GetSyncContext, so all subclasses see whatever that returns at the
    /// time of the call.
    /// </summary>
    internal class ManagedListenerBase
    {

        internal brirelia.EventsSynchronizationContext SyncContext
        {
            get { return brirelia.EventsSynchronizationContext.GetSyncContext; }
        }
    }

    /// <summary>
    /// Adds a manual reference count on top of the shared context. The class itself takes no action
    /// at any particular count, so callers must act on the returned values.
    /// </summary>
    internal class ManagedReferenceListener : ManagedListenerBase
    {
        /// <summary>
        /// Starts at 1, so a newly created listener already counts as holding one reference.
        /// </summary>
        int mCount = 1;

        public int Count
        {
            get { return mCount; }
        }

        /// <summary>
        /// Pre-increment returns the new count, so from the initial 1 the first call returns 2.
        /// </summary>
        public int AddRef()
        {
            return ++mCount;
        }

        /// <summary>
        /// Pre-decrement returns the new count, so on a fresh instance it returns 0. Nothing in the
        /// class stops further calls from taking the count below zero.
        /// </summary>
        public int Release()
        {
            return --mCount;
        }

    }



} // namespace
