using System;

namespace brirelia
{
	/// <summary>
	/// This object passes the event arguments when a trading session changes its status
	/// </summary>
	public class SessionStatusEventArgs : EventArgs
	{
		/// <summary>
		/// Set once in the constructor and read-only afterwards, so every handler of one event sees
		/// the same status.
		/// </summary>
		private O2GSessionStatusCode mSessionStatus;
          /// <summary>
          /// New status of the trading session
          /// </summary>
		public O2GSessionStatusCode SessionStatus
		{
			get { return mSessionStatus; }
		}
          /// <summary>
          /// Creates an arguments object for a trading session.
          /// </summary>
          /// <param name="sessionStatus">new status of the trading session</param>
		public SessionStatusEventArgs(O2GSessionStatusCode sessionStatus)
		{
			mSessionStatus = sessionStatus;
		}
	}
}
