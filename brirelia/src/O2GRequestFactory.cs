namespace brirelia
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Makes the requests of a session: value maps and order commands, table refreshes and price
    /// history.
    /// </summary>
    public class O2GRequestFactory : IDisposable
    {
        private unsafe IO2GSession* mNative;

        /// <summary>
        /// Takes over a reference to the session.
        /// </summary>
        internal unsafe O2GRequestFactory(IO2GSession* native)
        {
            mNative = native;
        }

        public unsafe O2GValueMap createValueMap()
        {
            return new O2GValueMap((IO2GValueMap*)Module1.createValueMap(mNative));
        }

        /// <summary>
        /// Null when the value map is not a valid command; getLastError tells why.
        /// </summary>
        public unsafe O2GRequest createOrderRequest(O2GValueMap valueMap)
        {
            return Wrap(Module1.createOrderRequest(mNative, valueMap.Raw));
        }

        public unsafe O2GRequest createRefreshTableRequest(O2GTableType table)
        {
            return Wrap(Module1.createRefreshTableRequest(mNative, (int)table, null));
        }

        public unsafe O2GRequest createRefreshTableRequestByAccount(O2GTableType table, string account)
        {
            return Wrap(Module1.createRefreshTableRequest(mNative, (int)table, account));
        }

        /// <summary>
        /// Null for an unknown instrument or timeframe; getLastError tells why.
        /// </summary>
        public unsafe O2GRequest createMarketDataSnapshotRequestInstrument(string instrument, O2GTimeframe timeframe, int maxBars)
        {
            return Wrap(Module1.createMarketDataSnapshotRequest(mNative, instrument, timeframe == null ? null : (void*)timeframe.NativePointer, maxBars));
        }

        public unsafe void fillMarketDataSnapshotRequestTime(O2GRequest request, DateTime dateFrom, DateTime dateTo, bool isIncludeWeekends)
        {
            Module1.fillMarketDataSnapshotRequestTime(request.Raw, DateTimeExtension.ToOADate(dateFrom), DateTimeExtension.ToOADate(dateTo), isIncludeWeekends);
        }

        public unsafe O2GTimeframeCollection Timeframes
        {
            get
            {
                void* list = Module1.getTimeframes(mNative);
                List<O2GTimeframe> timeframes = new List<O2GTimeframe>();
                for (int i = 0; i < Module1.getCount(list); i++)
                    timeframes.Add(O2GTimeframeFactory.createTimeframe(new O2GTimeframeImpl((IO2GTimeframe*)Module1.getChild(list, i))));
                Module1.release(list);
                return new O2GTimeframeCollection(timeframes);
            }
        }

        public unsafe string getLastError()
        {
            return Module1.getLastError(mNative);
        }

        /// <summary>
        /// The OLE zero date: as a date range bound it means "no bound".
        /// </summary>
        public DateTime ZERODATE
        {
            get { return DateTimeExtension.FromOADate(0); }
        }

        private static unsafe O2GRequest Wrap(void* request)
        {
            if (request == null)
                return null;
            return new O2GRequest((IO2GRequest*)request);
        }

        private unsafe void ReleaseNative()
        {
            if (mNative != null)
            {
                Module1.release(mNative);
                mNative = null;
            }
        }

        public void Dispose()
        {
            ReleaseNative();
            GC.SuppressFinalize(this);
        }

        ~O2GRequestFactory()
        {
            ReleaseNative();
        }
    }
}
