/*
 * Combines session status, table manager status and response notifications in one callback
 * interface. ManagerStatusChanged also hands over the ITableManager whose status changed.
 */
using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface receives session, table manager and response notifications.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("432EA17D-C55B-4FBC-982D-ECF343FABBDB")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ISessionCallback
	{
		/// <summary>
		/// SessionStatusChanged and LoginFailed keep the DispIds of ISessionStatus, and the three
		/// request notifications keep those of IResponseListener. A call dispatched by ID therefore
		/// reaches the method of the same name on either interface.
		/// </summary>
		[DispId(1610744321)]
		void SessionStatusChanged( [In] SessionStatusCode status);
		[DispId(1610743810)]
		void LoginFailed( [In] string error);
		[DispId(1610744065)]
		void ManagerStatusChanged( [In] TableManagerStatus status, [In, MarshalAs(UnmanagedType.IDispatch)] ITableManager tableManagerObj);
		[DispId(1610744833)]
		void RequestCompleted( [In] string paramRequestID, [In, MarshalAs(UnmanagedType.IDispatch)] IResponse responseObj);
		[DispId(1610744834)]
		void RequestFailed( [In] string paramRequestID, [In] string error);
		[DispId(1610744835)]
		void TablesUpdates( [In, MarshalAs(UnmanagedType.IDispatch)] IResponse responseObj);
	}
}
