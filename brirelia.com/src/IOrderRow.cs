/*
 * Declares the IDispatch interface of an order row. The four shared row members keep the DispIds
 * common to each row interface. The remaining read-only properties, none with a DispId, expose the
 * order's fields as strings, numbers, flags and dates.
 */
using System;
using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface represents an order row.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("C34309D8-CFB9-487B-8A9B-593EDD187970")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IOrderRow
	{
		[DispId(1610874881)]
		object getCell( [In] int paramColumn);
		[DispId(1610874882)]
		bool isCellChanged( [In] int paramColumn);
		[DispId(1610874883)]
		TableType TableType {get;}
		[DispId(1610874884)]
		ITableColumnCollection Columns {get;}
		string OrderID {get;}
		string RequestID {get;}
		double Rate {get;}
		double ExecutionRate {get;}
		double RateMin {get;}
		double RateMax {get;}
		string TradeID {get;}
		string AccountID {get;}
		string AccountName {get;}
		string OfferID {get;}
		bool NetQuantity {get;}
		string BuySell {get;}
		string Stage {get;}
		string Type {get;}
		string Status {get;}
		/// <summary>
		/// StatusTime and ExpireDate are DateTime, which reaches a COM client as an OLE Automation
		/// DATE.
		/// </summary>
		DateTime StatusTime {get;}
		int Amount {get;}
		double Lifetime {get;}
		double AtMarket {get;}
		int TrailStep {get;}
		double TrailRate {get;}
		string TimeInForce {get;}
		string AccountKind {get;}
		string RequestTXT {get;}
		string ContingentOrderID {get;}
		int ContingencyType {get;}
		string PrimaryID {get;}
		int OriginAmount {get;}
		int FilledAmount {get;}
		bool WorkingIndicator {get;}
		string PegType {get;}
		double PegOffset {get;}
		DateTime ExpireDate {get;}
		/// <summary>
		/// ValueDate is a string, not a DateTime like the two date fields above.
		/// </summary>
		string ValueDate {get;}
		string Parties {get;}
	}
}
