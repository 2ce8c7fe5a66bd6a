using System;

namespace brirelia
{
	/// <summary>
	/// This object passes event arguments when a table manager status changes.
	/// </summary>
	public class TableManagerStatusChangedEventArgs : EventArgs
	{
		private O2GTableManagerStatus mStatus;
		/// <summary>
		/// Passed along with the status so handlers can use the manager directly; it is not checked
		/// for null.
		/// </summary>
		private O2GTableManager mTableManager;
   
          /// <summary>
          /// A new status of the table manager.
          /// </summary>
		public O2GTableManagerStatus Status
		{
			get { return mStatus; }
		}
          /// <summary>
          /// TheO2GTableManager object of the table manager.
          /// </summary>
		public O2GTableManager TableManager
		{
			get { return mTableManager; }
		}
          /// <summary>
          /// Create an expandable arguments object for a table manager status changed event.
          /// </summary>
          /// <param name="status">A new status of the table manager.</param>
          /// <param name="tableManager">O2GTableManager object of the table manager.</param>
		public TableManagerStatusChangedEventArgs(O2GTableManagerStatus status, O2GTableManager tableManager)
		{
			// The assignment order does not matter, since neither field depends on the other.
			mTableManager = tableManager;
			mStatus = status;
		}
	}
}
