/*
 * Declares an IDispatch interface of thirteen read-only string properties, one per order type
 * name, for COM clients to read. None carries a DispId.
 */
using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface holds the names of the order types.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("26E43C5E-0134-47B4-B832-C17EF8BEDB7B")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IOrders
	{
		string MarketCloseRange {get;}
		string Entry {get;}
		string Limit {get;}
		string OpenLimit {get;}
		string CloseLimit {get;}
		string LimitEntry {get;}
		string MarketClose {get;}
		string MarketOpen {get;}
		string MarketOpenRange {get;}
		string Stop {get;}
		string StopEntry {get;}
		string TrueMarketClose {get;}
		string TrueMarketOpen {get;}
	}
}
