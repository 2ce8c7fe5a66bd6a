/*
 * Wraps the native trading settings provider and forwards each query with the instrument string
 * unchanged. Methods that need an account first unwrap the IAccountRow to its native
 * O2GAccountRow, which requires the argument to be an AccountRow or a subclass such as
 * AccountTableRow. Market status is converted by enum cast. The margin query returns its three
 * values through ref parameters.
 */
using System;


namespace brirelia.com
{
    class TradingSettingsProvider : ITradingSettingsProvider, IWrapperBase
    {
        private O2GTradingSettingsProvider mNetObj;

        private Session mSession;

        internal TradingSettingsProvider(O2GTradingSettingsProvider netObj, Session session)
        {
            mSession = session;
            mNetObj = netObj;
        }

        object IWrapperBase.NativeObj
        {
            get { return mNetObj; }
        }

        internal O2GTradingSettingsProvider NativeObject
        {
            get { return mNetObj; }
        }

        public int getCondDistStopForTrade(String paramInstrument)
        {
            // Returns the native int as is; no default is substituted here for an unknown
            // instrument.
            return mNetObj.getCondDistStopForTrade(paramInstrument);
        }

        public int getCondDistLimitForTrade(String paramInstrument)
        {
            return mNetObj.getCondDistLimitForTrade(paramInstrument);
        }

        public int getCondDistEntryStop(String paramInstrument)
        {
            return mNetObj.getCondDistEntryStop(paramInstrument);
        }

        public int getCondDistEntryLimit(String paramInstrument)
        {
            return mNetObj.getCondDistEntryLimit(paramInstrument);
        }

        public int getMinQuantity(String paramInstrument, IAccountRow paramAccountRowObj)
        {
            // The cast throws InvalidCastException for an IAccountRow implemented by any other
            // class. A null argument passes the cast but then throws NullReferenceException on
            // NativeObject.
            O2GAccountRow netAccountRow = ((AccountRow)paramAccountRowObj).NativeObject;
            return mNetObj.getMinQuantity(paramInstrument, netAccountRow);
        }

        public int getMaxQuantity(String paramInstrument, IAccountRow paramAccountRowObj)
        {
            // Uses the same unwrapping as getMinQuantity, with the same requirement on the account
            // argument.
            O2GAccountRow netAccountRow = ((AccountRow)paramAccountRowObj).NativeObject;
            return mNetObj.getMaxQuantity(paramInstrument, netAccountRow);
        }

        public int getBaseUnitSize(String paramInstrument, IAccountRow paramAccountRowObj)
        {
            O2GAccountRow netAccountRow = ((AccountRow)paramAccountRowObj).NativeObject;
            return mNetObj.getBaseUnitSize(paramInstrument, netAccountRow);
        }

        /// <summary>
        /// The native market status is cast to MarketStatus; both enums hold the same values.
        /// </summary>
        public MarketStatus getMarketStatus(String paramInstrument)
        {
            return (brirelia.com.MarketStatus)mNetObj.getMarketStatus(paramInstrument);
        }

        public int getMinTrailingStep()
        {
            return mNetObj.getMinTrailingStep();
        }

        public int getMaxTrailingStep()
        {
            return mNetObj.getMaxTrailingStep();
        }

        public Double getMMR(String paramInstrument, IAccountRow paramAccountRowObj)
        {
            O2GAccountRow netAccountRow = ((AccountRow)paramAccountRowObj).NativeObject;
            return mNetObj.getMMR(paramInstrument, netAccountRow);
        }

        public Boolean getMargins(String paramInstrument, IAccountRow paramAccountRowObj, ref Double paramMMR, ref Double paramEMR, ref Double paramLMR)
        {
            O2GAccountRow netAccountRow = ((AccountRow)paramAccountRowObj).NativeObject;
            // The three ref arguments go straight to the native call. The values already in the
            // caller's variables are what the native side sees on entry, and whatever it writes
            // lands back in those variables. The Boolean result is returned unchanged.
            return mNetObj.getMargins(paramInstrument, netAccountRow, ref paramMMR, ref paramEMR, ref paramLMR);
        }
    }
}
