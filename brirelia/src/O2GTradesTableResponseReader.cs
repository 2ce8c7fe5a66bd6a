namespace brirelia
{
	/// <summary>
	/// This object reads a trade from a table response
	/// </summary>
	public partial class O2GTradesTableResponseReader : O2GGenericTableResponseReader
	{
		unsafe private IO2GTradesTableResponseReader *mNative = null;
		
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
          protected override void Dispose(bool disposing)
		{
			// Both paths, explicit Dispose and the finalizer, free the native reader.
			try
			{
				unmanagedDispose();  
			}
			finally
			{
				// In finally, so base cleanup still runs if unmanagedDispose throws.
				base.Dispose(disposing);
			}
		}
	}
}
