using System;

namespace brirelia
{
    /// <summary>
    /// Rollover status event argument.
    /// </summary>
    public class RolloverStatusEventArgs : EventArgs
    {
        /// <summary>
        /// Gets rollover status.
        /// </summary>
        public O2GRolloverStatus RolloverStatus { get { return mRolloverStatus; } }

        /// <summary>
        /// The rollover status is set only here and exposed read-only afterwards.
        /// </summary>
        public RolloverStatusEventArgs(O2GRolloverStatus rolloverStatus)
        {
            mRolloverStatus = rolloverStatus;
        }

        /// <summary>
        /// status
        /// </summary>
        private O2GRolloverStatus mRolloverStatus;
    }
}
