using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface receives table updates and table status changes.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("0680BE14-413B-4787-9DBC-B79F7B76EC98")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ITableListener
	{
		void onTableUpdated( [In] TableUpdateType paramUpdateType, [In, MarshalAs(UnmanagedType.IDispatch)] object paramRowObj);
		void onStatusChanged( [In] TableStatus paramStatus);
	}
}
