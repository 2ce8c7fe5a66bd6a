/*
 * Declares a row of the summary table over IDispatch. It has the same four members and DispIds as
 * IRow, but is a separate interface rather than an extension of it.
 */
using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface represents row in the summary table.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("9271BCFC-0E86-4ec5-8F47-B5B99657C116")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ISummariesRow
	{
		/// <summary>
		/// getCell returns object, so the cell value crosses COM as a VARIANT.
		/// </summary>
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
