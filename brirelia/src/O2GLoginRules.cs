/*
 * Holds one session reference and answers login-time questions through Module1 calls that each
 * take it. Responses come back as new O2GResponse wrappers, or null when the core gives none. The
 * permission checker and the trading settings provider each get their own reference through
 * addRef, so they stay valid after these rules are disposed. The reference is released once, by
 * Dispose or by the finalizer, whichever runs first.
 */
namespace brirelia
{
    using System;

    /// <summary>
    /// What the server gave at login: the tables it loaded, the system properties, the
    /// permissions and the trading settings.
    /// </summary>
    public class O2GLoginRules : IDisposable
    {
        private unsafe IO2GSession* mNative;

        /// <summary>
        /// Takes over a reference to the session.
        /// </summary>
        internal unsafe O2GLoginRules(IO2GSession* native)
        {
            mNative = native;
        }

        public unsafe bool isTableLoadedByDefault(O2GTableType table)
        {
            return Module1.isTableLoadedByDefault(mNative, (int)table);
        }

        public unsafe O2GResponse getTableRefreshResponse(O2GTableType table)
        {
            void* response = Module1.getTableRefreshResponse(mNative, (int)table);
            // A null pointer from the core becomes a null result, not a wrapper around nothing.
            if (response == null)
                return null;
            return new O2GResponse((IO2GResponse*)response);
        }

        public unsafe O2GResponse getSystemPropertiesResponse()
        {
            void* response = Module1.getSystemPropertiesResponse(mNative);
            if (response == null)
                return null;
            return new O2GResponse((IO2GResponse*)response);
        }

        public unsafe O2GPermissionChecker getPermissionChecker()
        {
            // Without addRef here, disposing these rules would release the reference the checker
            // still uses.
            return new O2GPermissionChecker((IO2GSession*)Module1.addRef(mNative));
        }

        public unsafe O2GTradingSettingsProvider getTradingSettingsProvider()
        {
            return new O2GTradingSettingsProvider((IO2GSession*)Module1.addRef(mNative));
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

        ~O2GLoginRules()
        {
            ReleaseNative();
        }
    }
}
