// Stand-in for the native trading core: the pointer target types of its objects.
// A pointer to one of these is a GCHandle (GCHandle.ToIntPtr) to a stand-in object; the struct is
// only the type the pointer names, so casting between them is free, as in the native core.
using System.Runtime.InteropServices;

public struct IO2GSession { }
public struct IO2GSessionDescriptor { }
public struct IO2GTableManager { }
public struct IO2GTable { }
public struct IO2GAccountsTable { }
public struct IO2GOffersTable { }
public struct IO2GOrdersTable { }
public struct IO2GTradesTable { }
public struct IO2GClosedTradesTable { }
public struct IO2GMessagesTable { }
public struct IO2GRow { }
public struct IO2GAccountRow { }
public struct IO2GAccountTableRow { }
public struct IO2GOfferRow { }
public struct IO2GOfferTableRow { }
public struct IO2GOrderRow { }
public struct IO2GOrderTableRow { }
public struct IO2GTradeRow { }
public struct IO2GTradeTableRow { }
public struct IO2GClosedTradeRow { }
public struct IO2GClosedTradeTableRow { }
public struct IO2GMessageRow { }
public struct IO2GMessageTableRow { }
public struct IO2GSummaryRow { }
public struct IO2GSummaryTableRow { }
public struct IO2GResponse { }
public struct IO2GRequest { }
public struct IO2GValueMap { }
public struct IO2GGenericTableResponseReader { }
public struct IO2GAccountsTableResponseReader { }
public struct IO2GOffersTableResponseReader { }
public struct IO2GOrdersTableResponseReader { }
public struct IO2GTradesTableResponseReader { }
public struct IO2GClosedTradesTableResponseReader { }
public struct IO2GMessagesTableResponseReader { }
public struct IO2GTablesUpdatesReader { }
public struct IO2GOrderResponseReader { }
public struct IO2GLastOrderUpdateResponseReader { }
public struct IO2GMarketDataSnapshotResponseReader { }
public struct IO2GTimeframe { }

/// <summary>
/// A table iterator is a plain 40-byte block: its position and room the native core keeps.
/// Module1.createIterator makes one, Module1.delete(ptr, 40) frees it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 40)]
public struct IO2GTableIterator
{
    public int Position;
}
