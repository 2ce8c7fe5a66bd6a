namespace brirelia
{
    using System;

    /// <summary>
    /// Keeps the trading tables of a session (or of one account) up to date. Reached through
    /// O2GSession.getTableManager once useTableManager was called before login.
    /// </summary>
    public class O2GTableManager : IDisposable
    {
        private unsafe IO2GTableManager* mNative;

        /// <summary>
        /// Takes over the reference that the core handed out.
        /// </summary>
        internal unsafe O2GTableManager(IO2GTableManager* native)
        {
            mNative = native;
        }

        /// <summary>
        /// The table of that type, as its typed class (O2GOffersTable, ...; the summary table is a
        /// plain O2GTable).
        /// </summary>
        public unsafe O2GTable getTable(O2GTableType tableType)
        {
            return O2GRowFactory.WrapTable((IO2GTable*)Module1.getTable(mNative, (int)tableType));
        }

        public unsafe O2GTableManagerStatus getStatus()
        {
            return (O2GTableManagerStatus)Module1.getStatus(mNative);
        }

        /// <summary>
        /// Holds the server's updates back from the tables until unlockUpdates.
        /// </summary>
        public unsafe void lockUpdates()
        {
            Module1.lockUpdates(mNative);
        }

        public unsafe void unlockUpdates()
        {
            Module1.unlockUpdates(mNative);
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

        ~O2GTableManager()
        {
            ReleaseNative();
        }
    }
}
