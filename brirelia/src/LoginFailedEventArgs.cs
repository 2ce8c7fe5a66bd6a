using System;

namespace brirelia
{
	/// <summary>
	/// This object passes the event arguments when the trading session login is failed
	/// </summary>
	public class LoginFailedEventArgs : EventArgs
	{
		/// <summary>
		/// Stored as given with no null or empty check, so handlers should allow a null Error.
		/// </summary>
		private string mError;
          /// <summary>
          /// A text containing the error description
          /// </summary>
		public string Error
		{
			get { return mError; }
		}
          /// <summary>
          /// Create an expandable arguments object for a trading session login failured event
          /// </summary>
		public LoginFailedEventArgs(string error)
		{
            mError = error;
        }
	}
}
