using System;

namespace brirelia
{
    /// <summary>
    /// Updates Process Status Changed event argument.
    /// </summary>
    public class UpdatesProcessStatusChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets current process status.
        /// </summary>
        public O2GUpdatesProcessStatus Status { get { return mStatus; } }

        /// <summary>
        /// The status is fixed at construction and cannot be changed by event handlers.
        /// </summary>
        public UpdatesProcessStatusChangedEventArgs(O2GUpdatesProcessStatus status)
        {
            mStatus = status;
        }

        /// <summary>
        /// current process status.
        /// </summary>
        private O2GUpdatesProcessStatus mStatus;
    }
}
