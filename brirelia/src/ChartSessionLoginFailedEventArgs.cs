using System;

namespace brirelia
{
	/// <summary>
	/// This object passes the event arguments when the chart session login is failed
	/// </summary>
	public class ChartSessionLoginFailedEventArgs : EventArgs
	{
		/// <summary>
		/// Stored unchecked, so Error can be null or empty if it was passed that way.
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
          /// Create an expandable arguments object for a chart session login failured event
          /// </summary>
		public ChartSessionLoginFailedEventArgs(string error)
		{
            mError = error;
        }
	}
}
