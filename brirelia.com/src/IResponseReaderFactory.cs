/*
 * Turns an IResponse into a typed reader, with one factory method per kind of response, each
 * taking the response as IDispatch. Table readers cover offers, accounts, orders, trades, closed
 * trades and messages. The other readers cover tables updates, market data snapshots, order
 * responses, system properties and the last order update.
 */
using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface creates response readers.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("30BD4301-192D-4cdc-B636-E22F08ED33A4")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IResponseReaderFactory
	{
		/// <summary>
		/// None of these members has a DispId, so their dispatch IDs come from COM.
		/// </summary>
		ITablesUpdatesReader createTablesUpdatesReader( [In, MarshalAs(UnmanagedType.IDispatch)] IResponse paramResponseObj);
		IOfferTableReader createOffersTableReader( [In, MarshalAs(UnmanagedType.IDispatch)] IResponse paramResponseObj);
		IAccountTableReader createAccountsTableReader( [In, MarshalAs(UnmanagedType.IDispatch)] IResponse paramResponseObj);
		/// <summary>
		/// Returns IOrderTableReader, whose getRow yields IOrderRow.
		/// </summary>
		IOrderTableReader createOrdersTableReader( [In, MarshalAs(UnmanagedType.IDispatch)] IResponse paramResponseObj);
		ITradeTableReader createTradesTableReader( [In, MarshalAs(UnmanagedType.IDispatch)] IResponse paramResponseObj);
		IClosedTableReader createClosedTradesTableReader( [In, MarshalAs(UnmanagedType.IDispatch)] IResponse paramResponseObj);
		IMessageTableReader createMessagesTableReader( [In, MarshalAs(UnmanagedType.IDispatch)] IResponse paramResponseObj);
		IMarketDataSnapshotResponseReader createMarketDataSnapshotReader( [In, MarshalAs(UnmanagedType.IDispatch)] IResponse paramResponseObj);
		IOrderResponseReader createOrderResponseReader( [In, MarshalAs(UnmanagedType.IDispatch)] IResponse paramResponseObj);
		ISystemPropertiesReader createSystemPropertiesReader( [In, MarshalAs(UnmanagedType.IDispatch)] IResponse paramResponseObj);
		/// <summary>
		/// This is the only member that returns a bool instead of a reader.
		/// </summary>
		bool processMarginRequirementsResponse( [In, MarshalAs(UnmanagedType.IDispatch)] IResponse paramResponseObj);
		ILastOrderUpdateResponseReader createLastOrderUpdateResponseReader( [In, MarshalAs(UnmanagedType.IDispatch)] IResponse paramResponseObj);
	}
}
