using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface represents a collection of table columns.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("C4FE165C-6A6D-40A8-B135-32E9C0831EFB")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ITableColumnCollection
	{
		int Count {get;}
		ITableColumn Item( [In] int paramIndex);
	}
}
