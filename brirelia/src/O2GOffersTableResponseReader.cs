namespace brirelia
{
	/// <summary>
	/// This object reads an offer from a table response
	/// </summary>
	public partial class O2GOffersTableResponseReader : O2GGenericTableResponseReader
	{
		unsafe private IO2GOffersTableResponseReader *mNative = null;
		
		/// <summary>
		/// Lets corrupted-state exceptions from the native release reach this method's handlers.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
          protected override void Dispose(bool disposing)
		{
			try
			{
				unmanagedDispose();  
			}
			finally
			{
				// Runs even if unmanagedDispose throws.
				base.Dispose(disposing);
			}
		}
	}
}
