/*
 * Wraps a native market data snapshot reader and forwards every query to it unchanged. Count and
 * isBar describe the whole response, while the per-row getters take an index and return that row's
 * date, volume or prices. Nothing is cached or converted here, so each call reaches the native
 * reader directly and returns whatever it reports at that moment.
 */
namespace brirelia.com
{
using System;

    
    internal class MarketDataSnapshotResponseReader: brirelia.com.IMarketDataSnapshotResponseReader , brirelia.com.IWrapperBase
    {
        private brirelia.O2GMarketDataSnapshotResponseReader mNetObj;
        
        private brirelia.com.Session mSession;
        
        internal MarketDataSnapshotResponseReader(brirelia.O2GMarketDataSnapshotResponseReader netObj, brirelia.com.Session session)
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
        
        internal brirelia.O2GMarketDataSnapshotResponseReader NativeObject
        {
            get
            {
                return mNetObj;
            }
        }
        
        public  bool isBar
        {
            get
            {
                return this.mNetObj.isBar;
            }
        }
        
        public int Count
        {
            get
            {
                return this.mNetObj.Count;
            }
        }
        
        /// <summary>
        /// The index is passed straight to the native reader with no range check here, so how an
        /// index below 0 or at or above Count is handled is left entirely to the native reader.
        /// </summary>
        public  System.DateTime getDate(int paramIndex)
        {
            return this.mNetObj.getDate(paramIndex);
        }
        
        public  int getVolume(int paramIndex)
        {
            return this.mNetObj.getVolume(paramIndex);
        }
        
        /// <summary>
        /// Bid and ask return one price per row, while the Open, High, Low and Close getters below
        /// return four prices per side for the same row; all of them take the same index.
        /// </summary>
        public  double getBid(int paramIndex)
        {
            return this.mNetObj.getBid(paramIndex);
        }
        
        public  double getAsk(int paramIndex)
        {
            return this.mNetObj.getAsk(paramIndex);
        }
        
        public  double getBidOpen(int paramIndex)
        {
            return this.mNetObj.getBidOpen(paramIndex);
        }
        
        public  double getBidHigh(int paramIndex)
        {
            return this.mNetObj.getBidHigh(paramIndex);
        }
        
        public  double getBidLow(int paramIndex)
        {
            return this.mNetObj.getBidLow(paramIndex);
        }
        
        public  double getBidClose(int paramIndex)
        {
            return this.mNetObj.getBidClose(paramIndex);
        }
        
        public  double getAskOpen(int paramIndex)
        {
            return this.mNetObj.getAskOpen(paramIndex);
        }
        
        public  double getAskHigh(int paramIndex)
        {
            return this.mNetObj.getAskHigh(paramIndex);
        }
        
        public  double getAskLow(int paramIndex)
        {
            return this.mNetObj.getAskLow(paramIndex);
        }
        
        public  double getAskClose(int paramIndex)
        {
            return this.mNetObj.getAskClose(paramIndex);
        }
        
        /// <summary>
        /// Unlike the getters above, these two take no index; each value comes from the native
        /// reader as is.
        /// </summary>
        public  int getLastBarVolume()
        {
            return this.mNetObj.getLastBarVolume();
        }
        
        public  System.DateTime getLastBarTime()
        {
            return this.mNetObj.getLastBarTime();
        }
    }
}
