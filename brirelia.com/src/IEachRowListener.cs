using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface receives the rows of a table one by one.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("E4B1285F-5FC6-49A5-8CE0-C8AD9FD46D44")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IEachRowListener
	{
		void onEachRow( [In] string rowID, [In, MarshalAs(UnmanagedType.IDispatch)] object rowObj);
	}
}
