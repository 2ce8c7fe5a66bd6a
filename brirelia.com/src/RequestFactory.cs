/*
 * Wraps a native request factory and builds requests from wrapped arguments. Each method unwraps
 * its wrapper arguments to native objects by casting to the concrete wrapper class, calls the
 * native factory, and wraps any object returned in a new wrapper bound to this session. Order
 * requests can be built by calling createValueMap, filling the map, then passing it to
 * createOrderRequest; snapshot requests come from createMarketDataSnapshotRequestInstrument, and
 * the returned request can then go to fillMarketDataSnapshotRequestTime.
 */
namespace brirelia.com
{
using System;

    
    internal class RequestFactory: brirelia.com.IRequestFactory , brirelia.com.IWrapperBase
    {
        private brirelia.O2GRequestFactory mNetObj;
        
        private brirelia.com.Session mSession;
        
        internal RequestFactory(brirelia.O2GRequestFactory netObj, brirelia.com.Session session)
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
        
        internal brirelia.O2GRequestFactory NativeObject
        {
            get
            {
                return mNetObj;
            }
        }
        
        public  brirelia.com.IRequest createMarketDataSnapshotRequestInstrument(string paramInstrument, brirelia.com.ITimeframe paramTimeframeObj, int paramMaxBars)
        {
            brirelia.O2GTimeframe netTimeframeObj;
            // The explicit cast requires the argument to be this namespace's Timeframe class; any
            // other ITimeframe implementation throws InvalidCastException, and a null argument
            // fails when NativeObject is read.
            netTimeframeObj = ((brirelia.com.Timeframe)(paramTimeframeObj)).NativeObject;
            return ((brirelia.com.IRequest)(brirelia.com.Utils.CheckWrapperForNativeNull(new brirelia.com.Request(this.mNetObj.createMarketDataSnapshotRequestInstrument(paramInstrument, netTimeframeObj, paramMaxBars), this.mSession))));
        }
        
        /// <summary>
        /// Returns nothing; any change the native call makes lands on the native object that the
        /// caller's Request wrapper already holds, so the same IRequest can be sent afterwards.
        /// </summary>
        public  void fillMarketDataSnapshotRequestTime(brirelia.com.IRequest paramRequestObj, System.DateTime paramDateFrom, System.DateTime paramDateTo, bool paramIsIncludeWeekends)
        {
            brirelia.O2GRequest netRequestObj;
            netRequestObj = ((brirelia.com.Request)(paramRequestObj)).NativeObject;
            this.mNetObj.fillMarketDataSnapshotRequestTime(netRequestObj, paramDateFrom, paramDateTo, paramIsIncludeWeekends);
        }
        
        public  brirelia.com.ITimeframeCollection Timeframes
        {
            get
            {
                // A new TimeframeCollection wrapper is built on every read, so keeping the
                // returned collection avoids rebuilding it for each lookup.
                return ((brirelia.com.ITimeframeCollection)(brirelia.com.Utils.CheckWrapperForNativeNull(new brirelia.com.TimeframeCollection(this.mNetObj.Timeframes, this.mSession))));
            }
        }
        
        public  brirelia.com.IRequest createOrderRequest(brirelia.com.IValueMap paramValueMapObj)
        {
            brirelia.O2GValueMap netValueMapObj;
            netValueMapObj = ((brirelia.com.ValueMap)(paramValueMapObj)).NativeObject;
            return ((brirelia.com.IRequest)(brirelia.com.Utils.CheckWrapperForNativeNull(new brirelia.com.Request(this.mNetObj.createOrderRequest(netValueMapObj), this.mSession))));
        }
        
        public  brirelia.com.IValueMap createValueMap()
        {
            return ((brirelia.com.IValueMap)(brirelia.com.Utils.CheckWrapperForNativeNull(new brirelia.com.ValueMap(this.mNetObj.createValueMap(), this.mSession))));
        }
        
        /// <summary>
        /// Returns the native factory's last error text as is; this wrapper keeps no error state of
        /// its own.
        /// </summary>
        public  string getLastError()
        {
            return this.mNetObj.getLastError();
        }
        
        public  System.DateTime ZERODATE
        {
            get
            {
                return this.mNetObj.ZERODATE;
            }
        }
        
        public  brirelia.com.IRequest createRefreshTableRequest(brirelia.com.TableType paramTable)
        {
            // TableType is cast to the native table enum by integer value, so the two enums must
            // keep matching numbers for each table or a different table is requested.
            return ((brirelia.com.IRequest)(brirelia.com.Utils.CheckWrapperForNativeNull(new brirelia.com.Request(this.mNetObj.createRefreshTableRequest((brirelia.O2GTableType)paramTable), this.mSession))));
        }
        
        public  brirelia.com.IRequest createRefreshTableRequestByAccount(brirelia.com.TableType paramTable, string paramAccount)
        {
            return ((brirelia.com.IRequest)(brirelia.com.Utils.CheckWrapperForNativeNull(new brirelia.com.Request(this.mNetObj.createRefreshTableRequestByAccount((brirelia.O2GTableType)paramTable, paramAccount), this.mSession))));
        }
    }
}
