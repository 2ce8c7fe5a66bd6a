/*
 * Wraps a native timeframe, exposing its unit, size and ID. RequestFactory unwraps it by casting
 * back to this class when building a market data snapshot request.
 */
namespace brirelia.com
{
    internal class Timeframe: brirelia.com.ITimeframe , brirelia.com.IWrapperBase
    {
        private brirelia.O2GTimeframe mNetObj;
        
        private brirelia.com.Session mSession;
        
        internal Timeframe(brirelia.O2GTimeframe netObj, brirelia.com.Session session)
        {
            this.mSession = session;
            this.mNetObj = netObj;
        }
        
        object brirelia.com.IWrapperBase.NativeObj
        {
            get
            {
                return mNetObj;
            }
        }
        
        internal brirelia.O2GTimeframe NativeObject
        {
            get
            {
                return mNetObj;
            }
        }
        
        public  brirelia.com.TimeframeUnit Unit
        {
            get
            {
                // The native unit is cast to TimeframeUnit by underlying integer value, so
                // unmatched native values pass through as bare numbers.
                return (brirelia.com.TimeframeUnit)this.mNetObj.Unit;
            }
        }
        
        public int Size
        {
            get
            {
                return this.mNetObj.Size;
            }
        }
        
        public string ID
        {
            get
            {
                return this.mNetObj.ID;
            }
        }
    }
}
