/*
 * Declares the IDispatch interface of an accounts table row, adding four read-only double
 * properties to the row members shared with IAccountRow.
 */
using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface represents a row in the accounts table.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("DE89AE13-7942-439A-BDDD-E371C5B575B5")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IAccountTableRow
	{
		[DispId(1610874881)]
		object getCell( [In] int paramColumn);
		[DispId(1610874882)]
		bool isCellChanged( [In] int paramColumn);
		[DispId(1610874883)]
		TableType TableType {get;}
		[DispId(1610874884)]
		ITableColumnCollection Columns {get;}
		/// <summary>
		/// These added properties carry no DispId, unlike the shared members above.
		/// </summary>
		double Equity {get;}
		double DayPL {get;}
		double UsableMargin {get;}
		double GrossPL {get;}
	}
}
