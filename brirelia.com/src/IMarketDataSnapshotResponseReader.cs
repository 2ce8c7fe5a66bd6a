/*
 * Declares an IDispatch interface for reading a snapshot response. It offers isBar, Count and
 * per-index getters for date, volume, bid, ask, and bid and ask open, high, low and close prices,
 * plus the last bar's volume and time.
 */
using System;
using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface represents a reader of market data snapshot responses.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("074D368F-D964-4C21-B5BD-4497C044E874")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IMarketDataSnapshotResponseReader
	{
		bool isBar {get;}
		int Count {get;}
		/// <summary>
		/// DateTime reaches a COM client as an OLE Automation DATE.
		/// </summary>
		DateTime getDate( [In] int paramIndex);
		int getVolume( [In] int paramIndex);
		double getBid( [In] int paramIndex);
		double getAsk( [In] int paramIndex);
		double getBidOpen( [In] int paramIndex);
		double getBidHigh( [In] int paramIndex);
		double getBidLow( [In] int paramIndex);
		double getBidClose( [In] int paramIndex);
		double getAskOpen( [In] int paramIndex);
		double getAskHigh( [In] int paramIndex);
		double getAskLow( [In] int paramIndex);
		double getAskClose( [In] int paramIndex);
		int getLastBarVolume();
		DateTime getLastBarTime();
	}
}
