/*
 * Declares the IDispatch interface of a summary table row. It has the four shared row members with
 * their DispIds, then read-only properties for the offer, instrument, sort order, buy and sell
 * amounts, average opens, closes, and NetPL and GrossPL values.
 */
using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface represents a row in the summary table.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("A067D1F3-FC5D-449A-BCA9-065A13B5F277")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ISummariesTableRow
	{
		[DispId(1610874881)]
		object getCell( [In] int paramColumn);
		[DispId(1610874882)]
		bool isCellChanged( [In] int paramColumn);
		[DispId(1610874883)]
		TableType TableType {get;}
		[DispId(1610874884)]
		ITableColumnCollection Columns {get;}
		string OfferID {get;}
		int DefaultSortOrder {get;}
		string Instrument {get;}
		double SellNetPL {get;}
		double SellAmount {get;}
		double SellAvgOpen {get;}
		double BuyClose {get;}
		double SellClose {get;}
		double BuyAvgOpen {get;}
		double BuyAmount {get;}
		double BuyNetPL {get;}
		/// <summary>
		/// Amount is a double here, unlike the int Amount of IOrderRow.
		/// </summary>
		double Amount {get;}
		double GrossPL {get;}
		double NetPL {get;}
	}
}
