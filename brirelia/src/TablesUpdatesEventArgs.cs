using System;

namespace brirelia
{
	/// <summary>
	/// This object passes the event arguments when trading tables are updated.
	/// </summary>
	public class TablesUpdatesEventArgs : EventArgs
	{
		/// <summary>
		/// Kept as passed and never replaced; handlers read the update data from this response.
		/// </summary>
		private O2GResponse mResponse;
          /// <summary>
          /// A response reader object used to read the update information.
          /// </summary>
		public O2GResponse Response
		{
			get { return mResponse; }
		}
          /// <summary>
          /// Create an expandable arguments object for a tables updates event.
          /// </summary>
          /// <param name="response">response about trading tables updates.</param>
		public TablesUpdatesEventArgs(O2GResponse response)
		{
			mResponse = response;
		}
	}
}
