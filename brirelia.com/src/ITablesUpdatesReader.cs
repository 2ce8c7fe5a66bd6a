/*
 * COM dispatch contract for reading a batch of table updates by index: for each entry
 * getUpdateType says what kind of change it is and getUpdateTable says which table, and the
 * matching typed getter returns the row; ServerTime belongs to the whole batch.
 */
using System;
using System.Runtime.InteropServices;

namespace brirelia.com
{	
	/// <summary>
	/// Interface represents a reader of table updates.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("9FDCBF5A-D47D-4432-A991-8A0788AE67A9")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ITablesUpdatesReader
	{
		int Count {get;}
		DateTime ServerTime {get;}
		TableUpdateType getUpdateType( [In] int paramIndex);
		/// <summary>
		/// Tells which of the typed row getters below fits the entry at this index.
		/// </summary>
		TableType getUpdateTable( [In] int paramIndex);
		IOfferRow getOfferRow( [In] int paramIndex);
		IAccountRow getAccountRow( [In] int paramIndex);
		IOrderRow getOrderRow( [In] int paramIndex);
		ITradeRow getTradeRow( [In] int paramIndex);
		IClosedTradeRow getClosedTradeRow( [In] int paramIndex);
		IMessageRow getMessageRow( [In] int paramIndex);
	}
}
