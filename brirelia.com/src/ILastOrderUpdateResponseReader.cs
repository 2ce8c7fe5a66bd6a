using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface represents a reader of the last order update response.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("33C8F287-67B4-46B7-A7A4-F5A5E30F0DED")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ILastOrderUpdateResponseReader
	{
		IOrderRow Order {get;}
		TableUpdateType UpdateType {get;}
	}
}
