namespace brirelia.com
{
    /// <summary>
    /// Forwards every permission query to the native checker one to one, so results are whatever
    /// the native layer reports for the current session.
    /// </summary>
    internal class PermissionChecker: brirelia.IPermissionChecker , brirelia.IWrapperBase
    {
        /// <summary>
        /// Set once in the constructor and never replaced; every call below goes through it, so a
        /// null native object fails on the first call.
        /// </summary>
        private brirelia.O2GPermissionChecker mNetObj;
        
        /// <summary>
        /// Stored so wrappers built from this one can share the session; no method here reads it.
        /// </summary>
        private brirelia.com.Session mSession;
        
        internal PermissionChecker(brirelia.O2GPermissionChecker netObj, brirelia.com.Session session)
        {
            this.mSession = session;
            this.mNetObj = netObj;
        }
        
        /// <summary>
        /// Explicit implementation exposes the native object as plain object, letting shared code
        /// unwrap any wrapper without knowing its concrete type.
        /// </summary>
        object brirelia.IWrapperBase.NativeObj
        {
            get
            {
                return mNetObj;
            }
        }
        
        /// <summary>
        /// Typed access for sibling wrappers that must pass the native object back into native
        /// calls.
        /// </summary>
        internal brirelia.O2GPermissionChecker NativeObject
        {
            get
            {
                return mNetObj;
            }
        }
        
        /// <summary>
        /// The instrument string is passed through unchecked; null or unknown names are left to the
        /// native checker.
        /// </summary>
        public  brirelia.PermissionStatus canCreateMarketOpenOrder(string paramInstrument)
        {
            return this.mNetObj.canCreateMarketOpenOrder(paramInstrument);
        }
        
        public  brirelia.PermissionStatus canChangeMarketOpenOrder(string paramInstrument)
        {
            return this.mNetObj.canChangeMarketOpenOrder(paramInstrument);
        }
        
        public  brirelia.PermissionStatus canDeleteMarketOpenOrder(string paramInstrument)
        {
            return this.mNetObj.canDeleteMarketOpenOrder(paramInstrument);
        }
        
        public  brirelia.PermissionStatus canCreateMarketCloseOrder(string paramInstrument)
        {
            return this.mNetObj.canCreateMarketCloseOrder(paramInstrument);
        }
        
        public  brirelia.PermissionStatus canChangeMarketCloseOrder(string paramInstrument)
        {
            return this.mNetObj.canChangeMarketCloseOrder(paramInstrument);
        }
        
        public  brirelia.PermissionStatus canDeleteMarketCloseOrder(string paramInstrument)
        {
            return this.mNetObj.canDeleteMarketCloseOrder(paramInstrument);
        }
        
        public  brirelia.PermissionStatus canCreateEntryOrder(string paramInstrument)
        {
            return this.mNetObj.canCreateEntryOrder(paramInstrument);
        }
        
        public  brirelia.PermissionStatus canChangeEntryOrder(string paramInstrument)
        {
            return this.mNetObj.canChangeEntryOrder(paramInstrument);
        }
        
        public  brirelia.PermissionStatus canDeleteEntryOrder(string paramInstrument)
        {
            return this.mNetObj.canDeleteEntryOrder(paramInstrument);
        }
        
        public  brirelia.PermissionStatus canCreateStopLimitOrder(string paramInstrument)
        {
            return this.mNetObj.canCreateStopLimitOrder(paramInstrument);
        }
        
        public  brirelia.PermissionStatus canChangeStopLimitOrder(string paramInstrument)
        {
            return this.mNetObj.canChangeStopLimitOrder(paramInstrument);
        }
        
        public  brirelia.PermissionStatus canDeleteStopLimitOrder(string paramInstrument)
        {
            return this.mNetObj.canDeleteStopLimitOrder(paramInstrument);
        }
        
        public  brirelia.PermissionStatus canRequestQuote(string paramInstrument)
        {
            return this.mNetObj.canRequestQuote(paramInstrument);
        }
        
        public  brirelia.PermissionStatus canAcceptQuote(string paramInstrument)
        {
            return this.mNetObj.canAcceptQuote(paramInstrument);
        }
        
        public  brirelia.PermissionStatus canDeleteQuote(string paramInstrument)
        {
            return this.mNetObj.canDeleteQuote(paramInstrument);
        }
        
        public  brirelia.PermissionStatus canCreateOCO(string paramInstrument)
        {
            return this.mNetObj.canCreateOCO(paramInstrument);
        }
        
        public  brirelia.PermissionStatus canCreateOTO(string paramInstrument)
        {
            return this.mNetObj.canCreateOTO(paramInstrument);
        }
        
        public  brirelia.PermissionStatus canJoinToNewContingencyGroup(string paramInstrument)
        {
            return this.mNetObj.canJoinToNewContingencyGroup(paramInstrument);
        }
        
        public  brirelia.PermissionStatus canJoinToExistingContingencyGroup(string paramInstrument)
        {
            return this.mNetObj.canJoinToExistingContingencyGroup(paramInstrument);
        }
        
        public  brirelia.PermissionStatus canRemoveFromContingencyGroup(string paramInstrument)
        {
            return this.mNetObj.canRemoveFromContingencyGroup(paramInstrument);
        }
        
        public  brirelia.PermissionStatus canChangeOfferSubscription(string paramInstrument)
        {
            return this.mNetObj.canChangeOfferSubscription(paramInstrument);
        }
        
        public  brirelia.PermissionStatus canCreateNetCloseOrder(string paramInstrument)
        {
            return this.mNetObj.canCreateNetCloseOrder(paramInstrument);
        }
        
        public  brirelia.PermissionStatus canChangeNetCloseOrder(string paramInstrument)
        {
            return this.mNetObj.canChangeNetCloseOrder(paramInstrument);
        }
        
        public  brirelia.PermissionStatus canDeleteNetCloseOrder(string paramInstrument)
        {
            return this.mNetObj.canDeleteNetCloseOrder(paramInstrument);
        }
        
        public  brirelia.PermissionStatus canCreateNetStopLimitOrder(string paramInstrument)
        {
            return this.mNetObj.canCreateNetStopLimitOrder(paramInstrument);
        }
        
        public  brirelia.PermissionStatus canChangeNetStopLimitOrder(string paramInstrument)
        {
            return this.mNetObj.canChangeNetStopLimitOrder(paramInstrument);
        }
        
        public  brirelia.PermissionStatus canDeleteNetStopLimitOrder(string paramInstrument)
        {
            return this.mNetObj.canDeleteNetStopLimitOrder(paramInstrument);
        }
        
        /// <summary>
        /// Trailing-stop checks take no instrument, so the answer applies to the whole session, not
        /// to one symbol.
        /// </summary>
        public  brirelia.PermissionStatus canUseDynamicTrailingForStop()
        {
            return this.mNetObj.canUseDynamicTrailingForStop();
        }
        
        public  brirelia.PermissionStatus canUseDynamicTrailingForLimit()
        {
            return this.mNetObj.canUseDynamicTrailingForLimit();
        }
        
        public  brirelia.PermissionStatus canUseDynamicTrailingForEntryStop()
        {
            return this.mNetObj.canUseDynamicTrailingForEntryStop();
        }
        
        public  brirelia.PermissionStatus canUseDynamicTrailingForEntryLimit()
        {
            return this.mNetObj.canUseDynamicTrailingForEntryLimit();
        }
        
        /// <summary>
        /// Fluctuate trailing is a separate permission from dynamic trailing; checking one says
        /// nothing about the other.
        /// </summary>
        public  brirelia.PermissionStatus canUseFluctuateTrailingForStop()
        {
            return this.mNetObj.canUseFluctuateTrailingForStop();
        }
        
        public  brirelia.PermissionStatus canUseFluctuateTrailingForLimit()
        {
            return this.mNetObj.canUseFluctuateTrailingForLimit();
        }
        
        public  brirelia.PermissionStatus canUseFluctuateTrailingForEntryStop()
        {
            return this.mNetObj.canUseFluctuateTrailingForEntryStop();
        }
        
        public  brirelia.PermissionStatus canUseFluctuateTrailingForEntryLimit()
        {
            return this.mNetObj.canUseFluctuateTrailingForEntryLimit();
        }
    }
}
