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
               // Only the false path, taken by Dispose() and the finalizer, frees the native reader.
               if (!disposing)
               {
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
}
