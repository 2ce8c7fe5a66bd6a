/*
 * Declares the IDispatch interface of an orders table row, adding Stop, Limit, StopTrailStep and
 * StopTrailRate to the four shared row members.
 */
using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface represents a row in the orders table.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("F4D3FD76-299C-4478-918C-BE48A6C4B4A5")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IOrderTableRow
	{
		[DispId(1610874881)]
		object getCell( [In] int paramColumn);
		[DispId(1610874882)]
		bool isCellChanged( [In] int paramColumn);
		[DispId(1610874883)]
		TableType TableType {get;}
		[DispId(1610874884)]
		ITableColumnCollection Columns {get;}
		double Stop {get;}
		double Limit {get;}
		/// <summary>
		/// StopTrailStep is an int, while StopTrailRate is a double.
		/// </summary>
		int StopTrailStep {get;}
		double StopTrailRate {get;}
	}
}
