/*
 * Receives the results of requests: RequestCompleted or RequestFailed, each keyed by request id,
 * and TablesUpdates, which carries a response with no id.
 */
using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface receives responses.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("ABC29F08-B628-4747-BA9E-469D408E57B9")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IResponseListener
	{
		[DispId(1610744833)]
		void RequestCompleted( [In] string paramRequestID, [In, MarshalAs(UnmanagedType.IDispatch)] IResponse paramResponseObj);
		/// <summary>
		/// A failure carries only an error string and no IResponse.
		/// </summary>
		[DispId(1610744834)]
		void RequestFailed( [In] string paramRequestID, [In] string paramError);
		[DispId(1610744835)]
		void TablesUpdates( [In, MarshalAs(UnmanagedType.IDispatch)] IResponse paramResponseObj);
	}
}
