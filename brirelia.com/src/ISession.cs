/*
 * Declares the trading session over IDispatch. login and logout return nothing, while loginSync
 * and logoutSync return a SessionStatusCode and an error message. Requests come from
 * getRequestFactory and are sent either by sendRequest, which returns nothing, or by
 * sendRequestSync, which returns the IResponse. Responses are decoded with the factory from
 * getResponseReaderFactory, and table managers are obtained for the session or for one account.
 */
using System;
using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface represents trading session.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("9FAAF8C7-A3F1-44FD-BDBF-B25E115DECAB")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ISession
	{
		/// <summary>
		/// Takes sessionId and pin in the same call, values that the non-synchronous path passes
		/// separately to setTradingSession.
		/// </summary>
		[DispId(1610743841)]
		SessionStatusCode loginSync( [In] string user, [In] string pwd, [In] string url, [In] string connection, [In] string sessionId, [In] string pin, [Out] out string errorMessage);
		[DispId(1610743842)]
		SessionStatusCode logoutSync( [Out] out string errorMessage);
		/// <summary>
		/// Returns the IResponse directly, with any error text in errorMessage, whereas sendRequest
		/// returns nothing.
		/// </summary>
		[DispId(1610743843)]
		IResponse sendRequestSync( [In, MarshalAs(UnmanagedType.IDispatch)] IRequest requestObj, [Out] out string errorMessage);
		[DispId(1610743809)]
		ILoginRules getLoginRules();
		[DispId(1610743810)]
		void login( [In] string paramUser, [In] string paramPassword, [In] string paramURL, [In] string paramConnection);
		[DispId(1610743811)]
		void logout();
		[DispId(1610743812)]
		void subscribeSessionStatus( [In, MarshalAs(UnmanagedType.IDispatch)] ISessionStatus paramListenerObj);
		[DispId(1610743813)]
		void unsubscribeSessionStatus( [In, MarshalAs(UnmanagedType.IDispatch)] ISessionStatus paramListenerObj);
		[DispId(1610743814)]
		ISessionDescriptorCollection getTradingSessionDescriptors();
		[DispId(1610743815)]
		void setTradingSession( [In] string paramSessionId, [In] string paramPIN);
		/// <summary>
		/// The listener passed here has the IResponseListener shape of RequestCompleted,
		/// RequestFailed and TablesUpdates.
		/// </summary>
		[DispId(1610743816)]
		void subscribeResponse( [In, MarshalAs(UnmanagedType.IDispatch)] IResponseListener paramListenerObj);
		[DispId(1610743817)]
		void unsubscribeResponse( [In, MarshalAs(UnmanagedType.IDispatch)] IResponseListener paramListenerObj);
		[DispId(1610743824)]
		IRequestFactory getRequestFactory();
		[DispId(1610743825)]
		IResponseReaderFactory getResponseReaderFactory();
		[DispId(1610743826)]
		void sendRequest( [In, MarshalAs(UnmanagedType.IDispatch)] IRequest paramRequestObj);
		[DispId(1610743827)]
		ITimeConverter getTimeConverter();
		/// <summary>
		/// The price update mode is a method getter and setter pair rather than a property.
		/// </summary>
		[DispId(1610743828)]
		PriceUpdateMode getPriceUpdateMode();
		[DispId(1610743829)]
		void setPriceUpdateMode( [In] PriceUpdateMode paramMode);
		[DispId(1610743830)]
		ITableManager getTableManager();
		/// <summary>
		/// Same as getTableManager, but for the account whose id is given.
		/// </summary>
		[DispId(1610743831)]
		ITableManager getTableManagerByAccount( [In] string paramAccountID);
		[DispId(1610743832)]
		void useTableManager( [In] TableManagerMode paramMode, [In, MarshalAs(UnmanagedType.IDispatch)] ITableManagerListener paramListenerObj);
		[DispId(1610743833)]
		DateTime getServerTime();
		/// <summary>
		/// Builds a report URL string from one account row, a date range and the format, report
		/// type, language id and code page, as given.
		/// </summary>
		[DispId(1610743840)]
		string getReportURL( [In, MarshalAs(UnmanagedType.IDispatch)] IAccountRow paramAccountObj, [In] DateTime paramDateFrom, [In] DateTime paramDateTo, [In] string paramFormat, [In] string paramReportType, [In] string paramLangID, [In] int paramAnsiCP);
		/// <summary>
		/// Its DispId 1610743844 follows the sync members at 1610743841 to 1610743843 and
		/// getReportURL at 1610743840.
		/// </summary>
		[DispId(1610743844)]
		SessionStatusCode getSessionStatus();
	}
}
