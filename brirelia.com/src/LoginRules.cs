/*
 * Wraps the native login rules object and converts between it and this library's wrappers. Table
 * types are cast to the native enum on the way in. Each native response, permission checker or
 * trading settings provider coming out is wrapped together with the Session and passed through
 * Utils.CheckWrapperForNativeNull. Nothing is cached, so every getter call makes a new wrapper.
 */
using System;

namespace brirelia.com
{  
    class LoginRules : ILoginRules, IWrapperBase
    {
        private O2GLoginRules mNetObj;

        private Session mSession;

        internal LoginRules(O2GLoginRules netObj, Session session)  
        {
            mSession = session;
            mNetObj = netObj;
        }

        object IWrapperBase.NativeObj
        {
            get { return mNetObj; }
        }

        internal O2GLoginRules NativeObject
        {
            get { return mNetObj; }
        }

        public Boolean isTableLoadedByDefault(TableType paramTable)
        {
            // The enum cast keeps the numeric value without checking it, so a TableType value with
            // no native counterpart is passed on as is.
            return mNetObj.isTableLoadedByDefault((brirelia.O2GTableType)paramTable);
        }

        public IResponse getTableRefreshResponse(TableType paramTable)
        {
            return (IResponse)Utils.CheckWrapperForNativeNull(new Response(mNetObj.getTableRefreshResponse((brirelia.O2GTableType)paramTable), mSession));
        }

        public IResponse getSystemPropertiesResponse()
        {
            return (IResponse)Utils.CheckWrapperForNativeNull(new Response(mNetObj.getSystemPropertiesResponse(), mSession));
        }

        public IPermissionChecker getPermissionChecker()
        {
            return (IPermissionChecker)Utils.CheckWrapperForNativeNull(new PermissionChecker(mNetObj.getPermissionChecker(), mSession));
        }

        public ITradingSettingsProvider getTradingSettingsProvider()
        {
            return (ITradingSettingsProvider)Utils.CheckWrapperForNativeNull(new TradingSettingsProvider(mNetObj.getTradingSettingsProvider(), mSession));
        }        

    }
}
