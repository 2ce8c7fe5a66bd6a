/*
 * Wraps a native permission checker and answers, per instrument, whether an order action is
 * allowed. Each query forwards the instrument string to the native method of the same name and
 * converts the native status into PermissionStatus by its underlying integer value. The
 * instrument-based queries cover creating, changing and deleting each order kind, quote actions,
 * contingency-group actions and offer subscription, while the trailing queries take no instrument.
 * Nothing is cached, so each call reflects the native checker's answer at that moment.
 */
namespace brirelia.com
{
    internal class PermissionChecker: brirelia.com.IPermissionChecker , brirelia.com.IWrapperBase
    {
        /// <summary>
        /// Native checker that every query delegates to; it is set once in the constructor and
        /// never replaced afterwards.
        /// </summary>
        private brirelia.O2GPermissionChecker mNetObj;
        
        private brirelia.com.Session mSession;
        
        internal PermissionChecker(brirelia.O2GPermissionChecker netObj, brirelia.com.Session session)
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
        
        internal brirelia.O2GPermissionChecker NativeObject
        {
            get
            {
                return mNetObj;
            }
        }
        
        /// <summary>
        /// The instrument string goes to the native method unchanged, with no null or empty check
        /// here. The cast from the native status keeps the integer value, so a native value with no
        /// PermissionStatus member still comes back as that bare number rather than raising an
        /// error.
        /// </summary>
        public  brirelia.com.PermissionStatus canCreateMarketOpenOrder(string paramInstrument)
        {
            return (brirelia.com.PermissionStatus)this.mNetObj.canCreateMarketOpenOrder(paramInstrument);
        }
        
        public  brirelia.com.PermissionStatus canChangeMarketOpenOrder(string paramInstrument)
        {
            return (brirelia.com.PermissionStatus)this.mNetObj.canChangeMarketOpenOrder(paramInstrument);
        }
        
        public  brirelia.com.PermissionStatus canDeleteMarketOpenOrder(string paramInstrument)
        {
            return (brirelia.com.PermissionStatus)this.mNetObj.canDeleteMarketOpenOrder(paramInstrument);
        }
        
        /// <summary>
        /// Market close permissions follow the same create, change and delete pattern as the market
        /// open ones above, each a separate native call taking the same instrument string.
        /// </summary>
        public  brirelia.com.PermissionStatus canCreateMarketCloseOrder(string paramInstrument)
        {
            return (brirelia.com.PermissionStatus)this.mNetObj.canCreateMarketCloseOrder(paramInstrument);
        }
        
        public  brirelia.com.PermissionStatus canChangeMarketCloseOrder(string paramInstrument)
        {
            return (brirelia.com.PermissionStatus)this.mNetObj.canChangeMarketCloseOrder(paramInstrument);
        }
        
        public  brirelia.com.PermissionStatus canDeleteMarketCloseOrder(string paramInstrument)
        {
            return (brirelia.com.PermissionStatus)this.mNetObj.canDeleteMarketCloseOrder(paramInstrument);
        }
        
        /// <summary>
        /// Entry and stop-limit queries likewise map one to one onto native methods of the same
        /// name, again as a create, change and delete trio per instrument.
        /// </summary>
        public  brirelia.com.PermissionStatus canCreateEntryOrder(string paramInstrument)
        {
            return (brirelia.com.PermissionStatus)this.mNetObj.canCreateEntryOrder(paramInstrument);
        }
        
        public  brirelia.com.PermissionStatus canChangeEntryOrder(string paramInstrument)
        {
            return (brirelia.com.PermissionStatus)this.mNetObj.canChangeEntryOrder(paramInstrument);
        }
        
        public  brirelia.com.PermissionStatus canDeleteEntryOrder(string paramInstrument)
        {
            return (brirelia.com.PermissionStatus)this.mNetObj.canDeleteEntryOrder(paramInstrument);
        }
        
        public  brirelia.com.PermissionStatus canCreateStopLimitOrder(string paramInstrument)
        {
            return (brirelia.com.PermissionStatus)this.mNetObj.canCreateStopLimitOrder(paramInstrument);
        }
        
        public  brirelia.com.PermissionStatus canChangeStopLimitOrder(string paramInstrument)
        {
            return (brirelia.com.PermissionStatus)this.mNetObj.canChangeStopLimitOrder(paramInstrument);
        }
        
        public  brirelia.com.PermissionStatus canDeleteStopLimitOrder(string paramInstrument)
        {
            return (brirelia.com.PermissionStatus)this.mNetObj.canDeleteStopLimitOrder(paramInstrument);
        }
        
        /// <summary>
        /// Quote queries cover request, accept and delete; there is no change query for quotes, so
        /// callers cannot check that action through this class.
        /// </summary>
        public  brirelia.com.PermissionStatus canRequestQuote(string paramInstrument)
        {
            return (brirelia.com.PermissionStatus)this.mNetObj.canRequestQuote(paramInstrument);
        }
        
        public  brirelia.com.PermissionStatus canAcceptQuote(string paramInstrument)
        {
            return (brirelia.com.PermissionStatus)this.mNetObj.canAcceptQuote(paramInstrument);
        }
        
        public  brirelia.com.PermissionStatus canDeleteQuote(string paramInstrument)
        {
            return (brirelia.com.PermissionStatus)this.mNetObj.canDeleteQuote(paramInstrument);
        }
        
        /// <summary>
        /// OCO and OTO have only create queries, while contingency groups have join-new,
        /// join-existing and remove queries, each checked for the given instrument.
        /// </summary>
        public  brirelia.com.PermissionStatus canCreateOCO(string paramInstrument)
        {
            return (brirelia.com.PermissionStatus)this.mNetObj.canCreateOCO(paramInstrument);
        }
        
        public  brirelia.com.PermissionStatus canCreateOTO(string paramInstrument)
        {
            return (brirelia.com.PermissionStatus)this.mNetObj.canCreateOTO(paramInstrument);
        }
        
        public  brirelia.com.PermissionStatus canJoinToNewContingencyGroup(string paramInstrument)
        {
            return (brirelia.com.PermissionStatus)this.mNetObj.canJoinToNewContingencyGroup(paramInstrument);
        }
        
        public  brirelia.com.PermissionStatus canJoinToExistingContingencyGroup(string paramInstrument)
        {
            return (brirelia.com.PermissionStatus)this.mNetObj.canJoinToExistingContingencyGroup(paramInstrument);
        }
        
        public  brirelia.com.PermissionStatus canRemoveFromContingencyGroup(string paramInstrument)
        {
            return (brirelia.com.PermissionStatus)this.mNetObj.canRemoveFromContingencyGroup(paramInstrument);
        }
        
        /// <summary>
        /// Offer subscription has a single change query, checked for the given instrument like the
        /// order queries.
        /// </summary>
        public  brirelia.com.PermissionStatus canChangeOfferSubscription(string paramInstrument)
        {
            return (brirelia.com.PermissionStatus)this.mNetObj.canChangeOfferSubscription(paramInstrument);
        }
        
        /// <summary>
        /// Net close and net stop-limit queries repeat the create, change and delete trio for net
        /// orders, six methods in all.
        /// </summary>
        public  brirelia.com.PermissionStatus canCreateNetCloseOrder(string paramInstrument)
        {
            return (brirelia.com.PermissionStatus)this.mNetObj.canCreateNetCloseOrder(paramInstrument);
        }
        
        public  brirelia.com.PermissionStatus canChangeNetCloseOrder(string paramInstrument)
        {
            return (brirelia.com.PermissionStatus)this.mNetObj.canChangeNetCloseOrder(paramInstrument);
        }
        
        public  brirelia.com.PermissionStatus canDeleteNetCloseOrder(string paramInstrument)
        {
            return (brirelia.com.PermissionStatus)this.mNetObj.canDeleteNetCloseOrder(paramInstrument);
        }
        
        public  brirelia.com.PermissionStatus canCreateNetStopLimitOrder(string paramInstrument)
        {
            return (brirelia.com.PermissionStatus)this.mNetObj.canCreateNetStopLimitOrder(paramInstrument);
        }
        
        public  brirelia.com.PermissionStatus canChangeNetStopLimitOrder(string paramInstrument)
        {
            return (brirelia.com.PermissionStatus)this.mNetObj.canChangeNetStopLimitOrder(paramInstrument);
        }
        
        public  brirelia.com.PermissionStatus canDeleteNetStopLimitOrder(string paramInstrument)
        {
            return (brirelia.com.PermissionStatus)this.mNetObj.canDeleteNetStopLimitOrder(paramInstrument);
        }
        
        /// <summary>
        /// The trailing queries take no instrument argument, so their answer does not vary by
        /// symbol. Dynamic and fluctuate variants each come in stop, limit, entry stop and entry
        /// limit forms, eight methods in all, each forwarding to its native counterpart.
        /// </summary>
        public  brirelia.com.PermissionStatus canUseDynamicTrailingForStop()
        {
            return (brirelia.com.PermissionStatus)this.mNetObj.canUseDynamicTrailingForStop();
        }
        
        public  brirelia.com.PermissionStatus canUseDynamicTrailingForLimit()
        {
            return (brirelia.com.PermissionStatus)this.mNetObj.canUseDynamicTrailingForLimit();
        }
        
        public  brirelia.com.PermissionStatus canUseDynamicTrailingForEntryStop()
        {
            return (brirelia.com.PermissionStatus)this.mNetObj.canUseDynamicTrailingForEntryStop();
        }
        
        public  brirelia.com.PermissionStatus canUseDynamicTrailingForEntryLimit()
        {
            return (brirelia.com.PermissionStatus)this.mNetObj.canUseDynamicTrailingForEntryLimit();
        }
        
        public  brirelia.com.PermissionStatus canUseFluctuateTrailingForStop()
        {
            return (brirelia.com.PermissionStatus)this.mNetObj.canUseFluctuateTrailingForStop();
        }
        
        public  brirelia.com.PermissionStatus canUseFluctuateTrailingForLimit()
        {
            return (brirelia.com.PermissionStatus)this.mNetObj.canUseFluctuateTrailingForLimit();
        }
        
        public  brirelia.com.PermissionStatus canUseFluctuateTrailingForEntryStop()
        {
            return (brirelia.com.PermissionStatus)this.mNetObj.canUseFluctuateTrailingForEntryStop();
        }
        
        public  brirelia.com.PermissionStatus canUseFluctuateTrailingForEntryLimit()
        {
            return (brirelia.com.PermissionStatus)this.mNetObj.canUseFluctuateTrailingForEntryLimit();
        }
    }
}
