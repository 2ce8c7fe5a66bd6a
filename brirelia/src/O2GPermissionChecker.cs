/*
 * Answers permission questions by passing a check name and an optional instrument to one core call
 * on the session reference it holds. Each public method forwards its own name as a string constant
 * to Check, which casts the integer result to O2GPermissionStatus. The dynamic and fluctuate
 * trailing checks take no instrument and send null. The session reference is released once, by
 * Dispose or by the finalizer.
 */
namespace brirelia
{
    using System;

    /// <summary>
    /// Tells whether the user may do an operation, on an instrument or on any: enabled, disabled,
    /// or hidden (the instrument is unknown). The core answers each check by its method name.
    /// </summary>
    public class O2GPermissionChecker : IDisposable
    {
        /// <summary>
        /// This is the checker's own session reference, obtained through addRef in O2GLoginRules,
        /// so it stays valid after the rules object that made it is disposed.
        /// </summary>
        private unsafe IO2GSession* mNative;

        /// <summary>
        /// Takes over a reference to the session.
        /// </summary>
        internal unsafe O2GPermissionChecker(IO2GSession* native)
        {
            mNative = native;
        }

        /// <summary>
        /// The string literal is the key the core looks up, so it must match the core's check name
        /// exactly; renaming the method must not change the literal.
        /// </summary>
        public O2GPermissionStatus canCreateMarketOpenOrder(string instrument) { return Check("canCreateMarketOpenOrder", instrument); }
        public O2GPermissionStatus canChangeMarketOpenOrder(string instrument) { return Check("canChangeMarketOpenOrder", instrument); }
        public O2GPermissionStatus canDeleteMarketOpenOrder(string instrument) { return Check("canDeleteMarketOpenOrder", instrument); }
        public O2GPermissionStatus canCreateMarketCloseOrder(string instrument) { return Check("canCreateMarketCloseOrder", instrument); }
        public O2GPermissionStatus canChangeMarketCloseOrder(string instrument) { return Check("canChangeMarketCloseOrder", instrument); }
        public O2GPermissionStatus canDeleteMarketCloseOrder(string instrument) { return Check("canDeleteMarketCloseOrder", instrument); }
        public O2GPermissionStatus canCreateEntryOrder(string instrument) { return Check("canCreateEntryOrder", instrument); }
        public O2GPermissionStatus canChangeEntryOrder(string instrument) { return Check("canChangeEntryOrder", instrument); }
        public O2GPermissionStatus canDeleteEntryOrder(string instrument) { return Check("canDeleteEntryOrder", instrument); }
        public O2GPermissionStatus canCreateStopLimitOrder(string instrument) { return Check("canCreateStopLimitOrder", instrument); }
        public O2GPermissionStatus canChangeStopLimitOrder(string instrument) { return Check("canChangeStopLimitOrder", instrument); }
        public O2GPermissionStatus canDeleteStopLimitOrder(string instrument) { return Check("canDeleteStopLimitOrder", instrument); }
        public O2GPermissionStatus canRequestQuote(string instrument) { return Check("canRequestQuote", instrument); }
        public O2GPermissionStatus canAcceptQuote(string instrument) { return Check("canAcceptQuote", instrument); }
        public O2GPermissionStatus canDeleteQuote(string instrument) { return Check("canDeleteQuote", instrument); }
        public O2GPermissionStatus canCreateOCO(string instrument) { return Check("canCreateOCO", instrument); }
        public O2GPermissionStatus canCreateOTO(string instrument) { return Check("canCreateOTO", instrument); }
        public O2GPermissionStatus canJoinToNewContingencyGroup(string instrument) { return Check("canJoinToNewContingencyGroup", instrument); }
        public O2GPermissionStatus canJoinToExistingContingencyGroup(string instrument) { return Check("canJoinToExistingContingencyGroup", instrument); }
        public O2GPermissionStatus canRemoveFromContingencyGroup(string instrument) { return Check("canRemoveFromContingencyGroup", instrument); }
        public O2GPermissionStatus canChangeOfferSubscription(string instrument) { return Check("canChangeOfferSubscription", instrument); }
        public O2GPermissionStatus canCreateNetCloseOrder(string instrument) { return Check("canCreateNetCloseOrder", instrument); }
        public O2GPermissionStatus canChangeNetCloseOrder(string instrument) { return Check("canChangeNetCloseOrder", instrument); }
        public O2GPermissionStatus canDeleteNetCloseOrder(string instrument) { return Check("canDeleteNetCloseOrder", instrument); }
        public O2GPermissionStatus canCreateNetStopLimitOrder(string instrument) { return Check("canCreateNetStopLimitOrder", instrument); }
        public O2GPermissionStatus canChangeNetStopLimitOrder(string instrument) { return Check("canChangeNetStopLimitOrder", instrument); }
        public O2GPermissionStatus canDeleteNetStopLimitOrder(string instrument) { return Check("canDeleteNetStopLimitOrder", instrument); }
        /// <summary>
        /// Trailing checks are not tied to an instrument, so null is passed in its place.
        /// </summary>
        public O2GPermissionStatus canUseDynamicTrailingForStop() { return Check("canUseDynamicTrailingForStop", null); }
        public O2GPermissionStatus canUseDynamicTrailingForLimit() { return Check("canUseDynamicTrailingForLimit", null); }
        public O2GPermissionStatus canUseDynamicTrailingForEntryStop() { return Check("canUseDynamicTrailingForEntryStop", null); }
        public O2GPermissionStatus canUseDynamicTrailingForEntryLimit() { return Check("canUseDynamicTrailingForEntryLimit", null); }
        public O2GPermissionStatus canUseFluctuateTrailingForStop() { return Check("canUseFluctuateTrailingForStop", null); }
        public O2GPermissionStatus canUseFluctuateTrailingForLimit() { return Check("canUseFluctuateTrailingForLimit", null); }
        public O2GPermissionStatus canUseFluctuateTrailingForEntryStop() { return Check("canUseFluctuateTrailingForEntryStop", null); }
        public O2GPermissionStatus canUseFluctuateTrailingForEntryLimit() { return Check("canUseFluctuateTrailingForEntryLimit", null); }

        /// <summary>
        /// Casting an int to the enum never fails: a value the enum does not define becomes an
        /// unnamed O2GPermissionStatus instead of an exception, so callers that compare against
        /// named members should also handle other values.
        /// </summary>
        private unsafe O2GPermissionStatus Check(string check, string instrument)
        {
            return (O2GPermissionStatus)Module1.getPermission(mNative, check, instrument);
        }

        private unsafe void ReleaseNative()
        {
            if (mNative != null)
            {
                Module1.release(mNative);
                // With the pointer now null, two Dispose calls, or Dispose followed by the
                // finalizer, release the session only once.
                mNative = null;
            }
        }

        public void Dispose()
        {
            ReleaseNative();
            // The reference is already released, so the finalizer would have nothing left to do.
            GC.SuppressFinalize(this);
        }

        ~O2GPermissionChecker()
        {
            // This runs only if Dispose was never called, and releases the session reference then.
            ReleaseNative();
        }
    }
}
