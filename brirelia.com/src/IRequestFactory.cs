/*
 * Builds requests for a session. A market data snapshot request is first created from an
 * instrument, a timeframe and a bar limit, and then given a date range by
 * fillMarketDataSnapshotRequestTime. Order requests are built from an IValueMap obtained through
 * createValueMap.
 */
using System;
using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface creates requests.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("B9DBC090-F2E3-469c-BB1A-9EA0F04B17F7")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IRequestFactory
	{
		[DispId(1610743809)]
		IRequest createMarketDataSnapshotRequestInstrument( [In] string paramInstrument, [In, MarshalAs(UnmanagedType.IDispatch)] ITimeframe paramTimeframeObj, [In] int paramMaxBars);
		/// <summary>
		/// Changes an existing request instead of returning a new one, so it needs a request that
		/// was already created.
		/// </summary>
		[DispId(1610743810)]
		void fillMarketDataSnapshotRequestTime( [In, MarshalAs(UnmanagedType.IDispatch)] IRequest paramRequestObj, [In] DateTime paramDateFrom, [In] DateTime paramDateTo, [In] bool paramIsIncludeWeekends);
		[DispId(1610743811)]
		ITimeframeCollection Timeframes {get;}
		[DispId(1610743812)]
		IRequest createOrderRequest( [In, MarshalAs(UnmanagedType.IDispatch)] IValueMap paramValueMapObj);
		[DispId(1610743813)]
		IValueMap createValueMap();
		[DispId(1610743814)]
		string getLastError();
		[DispId(1610743815)]
		DateTime ZERODATE {get;}
		[DispId(1610743816)]
		IRequest createRefreshTableRequest( [In] TableType paramTable);
		/// <summary>
		/// Same as createRefreshTableRequest, but also takes an account string.
		/// </summary>
		[DispId(1610743817)]
		IRequest createRefreshTableRequestByAccount( [In] TableType paramTable, [In] string paramAccount);
	}
}
