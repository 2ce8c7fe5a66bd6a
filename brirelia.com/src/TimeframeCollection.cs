/*
 * Exposes a native timeframe collection to library code. Timeframes are looked up by ID or by
 * position, and each result is wrapped in a Timeframe bound to the stored session.
 */
using brirelia;

namespace brirelia.com
{
    internal class TimeframeCollection : ITimeframeCollection, IWrapperBase
    {
        private brirelia.O2GTimeframeCollection mNetObj;
        private com.Session mSession;

        public ITimeframe getByID(string timeFrameID)
        {
            // Uses the native string indexer, then passes the wrapper through
            // CheckWrapperForNativeNull. The as-cast yields null instead of throwing if that
            // result is not an ITimeframe.
            return (com.Utils.CheckWrapperForNativeNull(new com.Timeframe(mNetObj[timeFrameID], mSession)) as com.ITimeframe);

        }

        public ITimeframe @get(int index)
        {
            // Looks up by position through the native int indexer. Count gives the number of
            // entries.
            return (com.Utils.CheckWrapperForNativeNull(new com.Timeframe(mNetObj[index], mSession)) as com.ITimeframe);
        }

        internal TimeframeCollection(brirelia.O2GTimeframeCollection netObj, com.Session session)
        {
            mSession = session;
            mNetObj = netObj;
        }

        // IWrapperBase implementation
        object brirelia.com.IWrapperBase.NativeObj
        {
            get
            {
                return (mNetObj);
            }
        }


        internal brirelia.O2GTimeframeCollection NativeObject
        {
            get
            {
                return (mNetObj);
            }
        }


        // brirelia.com.ITimeframeCollection implementation
        public int Count
        {
            get
            {
            // Reads the count from the native collection on every call.
            return mNetObj.Count;
            }
            
        }
        

    }
}
