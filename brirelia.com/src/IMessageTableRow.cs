/*
 * Declares the IDispatch interface of a messages table row. It holds only the four shared row
 * members, with the DispIds used by each row interface.
 */
using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface represents a row in the messages table.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("998A234E-6FC5-4E96-9639-88F06BC6095E")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IMessageTableRow
	{
		[DispId(1610874881)]
		object getCell( [In] int paramColumn);
		[DispId(1610874882)]
		bool isCellChanged( [In] int paramColumn);
		[DispId(1610874883)]
		TableType TableType {get;}
		[DispId(1610874884)]
		ITableColumnCollection Columns {get;}
	}
}
