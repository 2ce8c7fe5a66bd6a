/*
 * Declares a read-only table row over IDispatch. Cells are read, and checked for change, by column
 * index, and the row reports its TableType and column collection.
 */
using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface represents read-only row in the table.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("BCE3C743-96E0-4141-9E07-2BB05656C608")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IRow
	{
		/// <summary>
		/// ISummariesRow uses the same DispIds, so both interfaces dispatch these four members
		/// alike.
		/// </summary>
		[DispId(1610874881)]
		object getCell (  [In] int paramColumn);
		[DispId(1610874882)]
		bool isCellChanged(  [In] int paramColumn);
		[DispId(1610874883)]
		TableType TableType {get;}
		[DispId(1610874884)]
		ITableColumnCollection Columns {get;}
	}
}
