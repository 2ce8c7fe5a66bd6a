namespace brirelia.com
{
    /// <summary>
    /// Picks the COM wrapper for a native table or row by its class: typed tables for accounts,
    /// closed trades, offers, orders and trades, a plain Table for the others; table rows for rows
    /// of tables, plain rows for rows of readers.
    /// </summary>
    internal static class TableConverter
    {
        internal static object WrapAsTable(O2GTable table, Session session)
        {
            switch (table)
            {
                case null: return null;
                case O2GAccountsTable accounts: return new AccountTable(accounts, session);
                case O2GClosedTradesTable closedTrades: return new ClosedTradeTable(closedTrades, session);
                case O2GOffersTable offers: return new OfferTable(offers, session);
                case O2GOrdersTable orders: return new OrderTable(orders, session);
                case O2GTradesTable trades: return new TradeTable(trades, session);
                default: return new Table(table, session);
            }
        }

        /// <summary>
        /// Table rows derive from the plain rows, so they are tested first.
        /// </summary>
        internal static object WrapAsRow(O2GRow row, Session session)
        {
            switch (row)
            {
                case null: return null;
                case O2GAccountTableRow account: return new AccountTableRow(account, session);
                case O2GOfferTableRow offer: return new OfferTableRow(offer, session);
                case O2GOrderTableRow order: return new OrderTableRow(order, session);
                case O2GTradeTableRow trade: return new TradeTableRow(trade, session);
                case O2GClosedTradeTableRow closedTrade: return new ClosedTradeTableRow(closedTrade, session);
                case O2GMessageTableRow message: return new MessageTableRow(message, session);
                case O2GSummaryTableRow summary: return new SummariesTableRow(summary, session);
                case O2GAccountRow account: return new AccountRow(account, session);
                case O2GOfferRow offer: return new OfferRow(offer, session);
                case O2GOrderRow order: return new OrderRow(order, session);
                case O2GTradeRow trade: return new TradeRow(trade, session);
                case O2GClosedTradeRow closedTrade: return new ClosedTradeRow(closedTrade, session);
                case O2GMessageRow message: return new MessageRow(message, session);
                case O2GSummaryRow summary: return new SummariesRow(summary, session);
                default: return new Row(row, session);
            }
        }
    }
}
