using System;

namespace brirelia
{
	/// <summary>
	/// This object passes the event arguments when a chart session changes its status
	/// </summary>
	public class ChartSessionStatusEventArgs : EventArgs
	{
		/// <summary>
		/// Fixed at construction and exposed only through a getter, so every handler of one event
		/// sees the same status.
		/// </summary>
		private O2GChartSessionStatusCode mChartSessionStatus;
          /// <summary>
          /// New status of the chart session
          /// </summary>
		public O2GChartSessionStatusCode ChartSessionStatus
		{
			get { return mChartSessionStatus; }
		}
          /// <summary>
          /// Creates an arguments object for a chart session.
          /// </summary>
          /// <param name="sessionStatus">new status of the chart session</param>
		public ChartSessionStatusEventArgs(O2GChartSessionStatusCode sessionStatus)
		{
			mChartSessionStatus = sessionStatus;
		}
	}
}
