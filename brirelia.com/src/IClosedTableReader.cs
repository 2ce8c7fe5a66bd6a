/*
 * Declares the IDispatch interface of a read-only closed trades table, whose typed getRow returns
 * IClosedTradeRow next to the members shared with the other table readers.
 */
using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface represents a closed trades read-only table.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("7B67CC1D-1303-4792-B509-73C26E16FE68")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IClosedTableReader
	{
		/// <summary>
		/// getRow carries no DispId, while the shared members below reuse the reader DispIds, so
		/// late-bound calls find them under the same IDs.
		/// </summary>
		IClosedTradeRow getRow( [In] int index);
		[DispId(1610876417)]
		int Count {get;}
		[DispId(1610876418)]
		TableType Type {get;}
		[DispId(1610876419)]
		ITableColumnCollection Columns {get;}
		[DispId(1610876420)]
		object getCell( [In] int paramRow, [In] int paramColumn);
		[DispId(1610876421)]
		bool isCellValid( [In] int paramRow, [In] int paramColumn);
		[DispId(1610876422)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object getGenericRow( [In] int paramRow);
	}
}
