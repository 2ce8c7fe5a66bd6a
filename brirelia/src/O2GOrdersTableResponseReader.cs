namespace brirelia
{
	/// <summary>
	/// This object reads an order from a table response
	/// </summary>
	public partial class O2GOrdersTableResponseReader : O2GGenericTableResponseReader
	{
		unsafe private IO2GOrdersTableResponseReader *mNative = null;
		
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
          protected override void Dispose(bool disposing)
		{
			// The native reader is released on both paths, explicit Dispose and the finalizer.
			try
			{
				unmanagedDispose();  
			}
			finally
			{
				// Base cleanup still runs when the native release throws.
				base.Dispose(disposing);
			}
		}
	}
}
