using brirelia;


namespace brirelia.com
{
    /// <summary>
    /// Exposes the server's system setting names as plain strings. Every getter returns a literal
    /// equal to its own property name, case included, so the result never depends on the session or
    /// on any native object.
    /// </summary>
    class SystemProperties : ISystemProperties, IWrapperBase
    {
        // Fields
        private Session mSession;

        // Methods
        internal SystemProperties(Session session)
        {
            // Keeps the session handed in at construction; none of the name getters read it.
            this.mSession = session;
        }

        // Properties
        object IWrapperBase.NativeObj
        {
            // Always null here. Code that reads NativeObj through IWrapperBase gets null and must
            // not dereference it.
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Always null as well, even though its type names a library constants class.
        /// </summary>
        internal brirelia.Constants.SystemProperties NativeObject
        {
            get
            {
                return null;
            }
        }

        public string BASE_CRNCY
        {
            get
            {
                string baSE_CRNCY = "BASE_CRNCY";
                return baSE_CRNCY;
            }
        }

        public string BASE_UNIT_SIZE
        {
            get
            {
                string baSE_UNIT_SIZE = "BASE_UNIT_SIZE";
                return baSE_UNIT_SIZE;
            }
        }

        public string BASE_CRNCY_PRECISION
        {
            get
            {
                string baSE_CRNCY_PRECISION = "BASE_CRNCY_PRECISION";
                return baSE_CRNCY_PRECISION;
            }
        }

        public string BASE_CRNCY_SYMBOL
        {
            get
            {
                string baSE_CRNCY_SYMBOL = "BASE_CRNCY_SYMBOL";
                return baSE_CRNCY_SYMBOL;
            }
        }

        public string BASE_TIME_ZONE
        {
            get
            {
                string baSE_TIME_ZONE = "BASE_TIME_ZONE";
                return baSE_TIME_ZONE;
            }
        }

        public string COND_DIST
        {
            get
            {
                string cOND_DIST = "COND_DIST";
                return cOND_DIST;
            }
        }

        public string COND_DIST_ENTRY
        {
            get
            {
                string cOND_DIST_ENTRY = "COND_DIST_ENTRY";
                return cOND_DIST_ENTRY;
            }
        }

        /// <summary>
        /// Numbered names such as CP_170 and TP_170 are returned exactly as written. Each pair
        /// shares its suffix, and the same pattern holds for 86, 88, 89, 94, 171 and 172.
        /// </summary>
        public string CP_170
        {
            get
            {
                string cP_ = "CP_170";
                return cP_;
            }
        }

        public string CP_171
        {
            get
            {
                string cP_ = "CP_171";
                return cP_;
            }
        }

        public string CP_172
        {
            get
            {
                string cP_ = "CP_172";
                return cP_;
            }
        }

        public string CP_86
        {
            get
            {
                string cP_ = "CP_86";
                return cP_;
            }
        }

        public string CP_88
        {
            get
            {
                string cP_ = "CP_88";
                return cP_;
            }
        }

        public string CP_89
        {
            get
            {
                string cP_ = "CP_89";
                return cP_;
            }
        }

        public string CP_94
        {
            get
            {
                string cP_ = "CP_94";
                return cP_;
            }
        }

        public string END_TRADING_DAY
        {
            get
            {
                string eND_TRADING_DAY = "END_TRADING_DAY";
                return eND_TRADING_DAY;
            }
        }

        public string FORCE_PASSWORD_CHANGE
        {
            get
            {
                string fORCE_PASSWORD_CHANGE = "FORCE_PASSWORD_CHANGE";
                return fORCE_PASSWORD_CHANGE;
            }
        }

        public string MARKET_OPEN
        {
            get
            {
                string mARKET_OPEN = "MARKET_OPEN";
                return mARKET_OPEN;
            }
        }

        public string PEGGED_STOP_LIMIT_DISABLED
        {
            get
            {
                string pEGGED_STOP_LIMIT_DISABLED = "PEGGED_STOP_LIMIT_DISABLED";
                return pEGGED_STOP_LIMIT_DISABLED;
            }
        }

        public string QUERYDEPTH_0
        {
            get
            {
                string qUERYDEPTH_ = "QUERYDEPTH_0";
                return qUERYDEPTH_;
            }
        }

        public string QUERYDEPTH_1
        {
            get
            {
                string qUERYDEPTH_ = "QUERYDEPTH_1";
                return qUERYDEPTH_;
            }
        }

        public string QUERYDEPTH_2
        {
            get
            {
                string qUERYDEPTH_ = "QUERYDEPTH_2";
                return qUERYDEPTH_;
            }
        }

        public string QUERYDEPTH_3
        {
            get
            {
                string qUERYDEPTH_ = "QUERYDEPTH_3";
                return qUERYDEPTH_;
            }
        }

        public string QUERYDEPTH_4
        {
            get
            {
                string qUERYDEPTH_ = "QUERYDEPTH_4";
                return qUERYDEPTH_;
            }
        }

        public string QUERYDEPTH_5
        {
            get
            {
                string qUERYDEPTH_ = "QUERYDEPTH_5";
                return qUERYDEPTH_;
            }
        }

        public string QUERYDEPTH_6
        {
            get
            {
                string qUERYDEPTH_ = "QUERYDEPTH_6";
                return qUERYDEPTH_;
            }
        }

        public string QUERYDEPTH_7
        {
            get
            {
                string qUERYDEPTH_ = "QUERYDEPTH_7";
                return qUERYDEPTH_;
            }
        }

        public string QUERYDEPTH_8
        {
            get
            {
                string qUERYDEPTH_ = "QUERYDEPTH_8";
                return qUERYDEPTH_;
            }
        }

        /// <summary>
        /// The lower-case h is part of the name and is returned unchanged. Upper-casing it gives a
        /// different string from QUERYDEPTH_H2-style keys, so keep the spelling exactly as is.
        /// </summary>
        public string QUERYDEPTH_h2
        {
            get
            {
                string qUERYDEPTH_H = "QUERYDEPTH_h2";
                return qUERYDEPTH_H;
            }
        }

        public string QUERYDEPTH_h3
        {
            get
            {
                string qUERYDEPTH_H = "QUERYDEPTH_h3";
                return qUERYDEPTH_H;
            }
        }

        public string QUERYDEPTH_h4
        {
            get
            {
                string qUERYDEPTH_H = "QUERYDEPTH_h4";
                return qUERYDEPTH_H;
            }
        }

        public string QUERYDEPTH_h6
        {
            get
            {
                string qUERYDEPTH_H = "QUERYDEPTH_h6";
                return qUERYDEPTH_H;
            }
        }

        public string QUERYDEPTH_h8
        {
            get
            {
                string qUERYDEPTH_H = "QUERYDEPTH_h8";
                return qUERYDEPTH_H;
            }
        }

        public string SERVER_TIME_UTC
        {
            get
            {
                string sERVER_TIME_UTC = "SERVER_TIME_UTC";
                return sERVER_TIME_UTC;
            }
        }

        public string SupportTickVolume
        {
            get
            {
                string supportTickVolume = "SupportTickVolume";
                return supportTickVolume;
            }
        }

        public string TP_170
        {
            get
            {
                string tP_ = "TP_170";
                return tP_;
            }
        }

        public string TP_171
        {
            get
            {
                string tP_ = "TP_171";
                return tP_;
            }
        }

        public string TP_172
        {
            get
            {
                string tP_ = "TP_172";
                return tP_;
            }
        }

        public string TP_86
        {
            get
            {
                string tP_ = "TP_86";
                return tP_;
            }
        }

        public string TP_88
        {
            get
            {
                string tP_ = "TP_88";
                return tP_;
            }
        }

        public string TP_89
        {
            get
            {
                string tP_ = "TP_89";
                return tP_;
            }
        }

        public string TP_94
        {
            get
            {
                string tP_ = "TP_94";
                return tP_;
            }
        }

        public string TRAILING_DYNAMIC
        {
            get
            {
                string tRAILING_DYNAMIC = "TRAILING_DYNAMIC";
                return tRAILING_DYNAMIC;
            }
        }

        public string TRAILING_FLUCTUATE
        {
            get
            {
                string tRAILING_FLUCTUATE = "TRAILING_FLUCTUATE";
                return tRAILING_FLUCTUATE;
            }
        }

        public string TRAILING_FLUCTUATE_PTS_MAX
        {
            get
            {
                string tRAILING_FLUCTUATE_PTS_MAX = "TRAILING_FLUCTUATE_PTS_MAX";
                return tRAILING_FLUCTUATE_PTS_MAX;
            }
        }

        public string TRAILING_FLUCTUATE_PTS_MIN
        {
            get
            {
                string tRAILING_FLUCTUATE_PTS_MIN = "TRAILING_FLUCTUATE_PTS_MIN";
                return tRAILING_FLUCTUATE_PTS_MIN;
            }
        }
    }

    /// <summary>
    /// Exposes order lifetime option names as plain strings. Each getter returns a literal equal to
    /// its property name, so adding an option means adding a property whose name and text match.
    /// </summary>
    class TIF : ITIF, IWrapperBase
    {
        private Session mSession;

        /// <summary>
        /// Stores the session; the option names below do not depend on it.
        /// </summary>
        internal TIF(Session session)
        {
            mSession = session;
        }

        object IWrapperBase.NativeObj
        {
            get { return null; }
        }

        internal brirelia.Constants.TIF NativeObject
        {
            get { return null; }
        }

        public string DAY
        {
            get
            {
                string dAY = "DAY";
                return dAY;
            }
        }

        public string FOK
        {
            get
            {
                string fOK = "FOK";
                return fOK;
            }
        }

        public string GTC
        {
            get
            {
                string gTC = "GTC";
                return gTC;
            }
        }

        public string IOC
        {
            get
            {
                string iOC = "IOC";
                return iOC;
            }
        }

        public string GTD
        {
            get
            {
                string gTD = "GTD";
                return gTD;
            }
        }
    }
    internal class ManagedListenerBase
    {

        /// <summary>
        /// Reads the library's static context on every access instead of caching it. Every derived
        /// listener therefore uses whatever instance the library currently returns.
        /// </summary>
        internal brirelia.EventsSynchronizationContext SyncContext
        {
            get { return brirelia.EventsSynchronizationContext.GetSyncContext; }
        }
    }

    /// <summary>
    /// Counts holders of a listener. The count starts at 1 because the creating object already
    /// holds a reference, so one Release with no AddRef brings it to 0.
    /// </summary>
    internal class ManagedReferenceListener : ManagedListenerBase
    {
        int mCount = 1;

        public int Count
        {
            get { return mCount; }
        }

        /// <summary>
        /// Returns the count after the increment. For example, a fresh listener returns 2 on the
        /// first AddRef.
        /// </summary>
        public int AddRef()
        {
            return ++mCount;
        }

        /// <summary>
        /// Returns the count after the decrement, and that result is the only signal that the last
        /// holder is gone. Nothing here frees anything at 0 or stops the count from dropping below
        /// 0. Each Release must pair with the initial reference or an earlier AddRef.
        /// </summary>
        public int Release()
        {
            return --mCount;
        }

    }



} // namespace
