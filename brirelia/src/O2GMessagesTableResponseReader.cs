using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

namespace brirelia
{
	/// <summary>
	/// Interface for reading select request responses. 
	/// Response are returned in readStep one by one. It 
	/// provices access to the response data and related orders data.
	/// </summary>
	public partial class O2GMessagesTableResponseReader : O2GGenericTableResponseReader
	{
		/// <summary>
		/// On both paths, explicit Dispose and the finalizer, the finally block still runs the base
		/// release when this reader's own release throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) { try { releaseNative(); } finally { base.Dispose(false); } }
		unsafe private IO2GMessagesTableResponseReader* mNative;
	}
}
