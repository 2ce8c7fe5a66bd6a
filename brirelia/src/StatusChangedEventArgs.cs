using System;

namespace brirelia
{
    /// <summary>
    /// Table Status Changed event argument.
    /// </summary>
    public class StatusChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets new table status.
        /// </summary>
        public O2GTableStatus Status { get { return mStatus; } }

        /// <summary>
        /// The status is set only here; there is no setter, so every handler sees the same value.
        /// </summary>
        public StatusChangedEventArgs(O2GTableStatus status)
        {
            mStatus = status;
        }

        /// <summary>
        /// new table status.
        /// </summary>
        private O2GTableStatus mStatus;
    }
}
