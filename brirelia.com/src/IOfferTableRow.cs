/*
 * Declares the IDispatch interface of an offers table row: the four shared row members with their
 * shared DispIds, plus a PipCost property.
 */
using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface represents a row in the offers table.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("828EC55B-C23A-46C6-BCE4-68D49CAE8341")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IOfferTableRow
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
		/// PipCost has no DispId.
		/// </summary>
		double PipCost {get;}
	}
}
