/*
 * COM dispatch callback for a table manager's status changes; the manager itself comes with each
 * status, marshalled as IDispatch, so the handler can call it at once.
 */
using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface receives table manager status changes.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("18D7C2CC-3A16-4DDF-A6F0-1948406F41E7")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ITableManagerListener
	{
		[DispId(1610744065)]
		void ManagerStatusChanged( [In] TableManagerStatus status, [In, MarshalAs(UnmanagedType.IDispatch)] ITableManager tableManagerObj);
	}
}
