/*
 * Runs one scripted pass through a trading session. It logs in with fixed credentials to the
 * server whose data file is the first argument, or server.xml beside the program. Each step then
 * builds a request with the request factory, sends it with sendRequestSync, and reads the response
 * through the matching reader from the response reader factory. Offers and accounts are printed
 * first. Next, a market order opens a buy on the first account, and a second order closes the last
 * trade row. The closed trade and a snapshot of hourly EUR/USD bars are printed before logout.
 * Exit code 1 means the login did not reach Connected; otherwise the code is 0.
 */
using System;
using System.IO;
using brirelia.com;

/// <summary>
/// A COM client's part: logs in to the stand-in server (its data file is the URL), reads the
/// offers and accounts, opens and closes a trade, reads a price history and logs out.
/// Usage: Example [path of server.xml]
/// </summary>
class Program
{
    static int Main(string[] args)
    {
        // Without an argument the data file is looked for next to the executable, not in the
        // working directory.
        string url = args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "server.xml");
        Session session = new Session();
        Constants constants = new Constants();
        string error;

        SessionStatusCode status = session.loginSync("trader", "trader1", url, "Demo", "", "", out error);
        // error is appended only when it is non-null, so a successful login prints the status
        // alone.
        Console.WriteLine("Login: " + status + (error == null ? "" : " (" + error + ")"));
        // Any status other than Connected ends the program before a request is made.
        if (status != SessionStatusCode.Connected)
            return 1;
        IRequestFactory requests = session.getRequestFactory();
        IResponseReaderFactory readers = session.getResponseReaderFactory();

        // Each table is read in three steps: a refresh request for the table type, a synchronous
        // send that returns the response, and a reader typed for that table. Accounts, trades and
        // closed trades repeat the pattern.
        IOfferTableReader offers = readers.createOffersTableReader(session.sendRequestSync(requests.createRefreshTableRequest(TableType.Offers), out error));
        Console.WriteLine("Offers:");
        for (int i = 0; i < offers.Count; i++)
            Console.WriteLine("  " + Cell(offers.getRow(i), "Instrument") + " bid " + Cell(offers.getRow(i), "Bid") + " ask " + Cell(offers.getRow(i), "Ask"));

        IAccountTableReader accounts = readers.createAccountsTableReader(session.sendRequestSync(requests.createRefreshTableRequest(TableType.Accounts), out error));
        Console.WriteLine("Accounts:");
        for (int i = 0; i < accounts.Count; i++)
            Console.WriteLine("  " + Cell(accounts.getRow(i), "AccountID") + " balance " + Cell(accounts.getRow(i), "Balance"));
        // Both orders below are placed on the account of the first accounts row.
        string account = (string)Cell(accounts.getRow(0), "AccountID");

        IValueMap open = requests.createValueMap();
        // TrueMarketOpen with Buy and Amount 10000 asks for a new position at market. The offer ID
        // "1" is fixed, so the instrument is whatever the server lists under that ID.
        open.setString(RequestParamsEnum.Command, constants.Commands.CreateOrder);
        open.setString(RequestParamsEnum.OrderType, constants.Orders.TrueMarketOpen);
        open.setString(RequestParamsEnum.AccountID, account);
        open.setString(RequestParamsEnum.OfferID, "1");
        open.setString(RequestParamsEnum.BuySell, constants.Buy);
        open.setInt(RequestParamsEnum.Amount, 10000);
        // OrderID identifies the order, not the trade it opens; the trade is found next by
        // refreshing the Trades table.
        IOrderResponseReader opened = readers.createOrderResponseReader(session.sendRequestSync(requests.createOrderRequest(open), out error));
        Console.WriteLine("Open order: " + opened.OrderID);

        ITradeTableReader trades = readers.createTradesTableReader(session.sendRequestSync(requests.createRefreshTableRequest(TableType.Trades), out error));
        // The last row is taken as the trade just opened.
        ITradeRow trade = trades.getRow(trades.Count - 1);
        Console.WriteLine("Trade: " + Cell(trade, "TradeID") + " " + Cell(trade, "BuySell") + " " + Cell(trade, "Amount") + " at " + Cell(trade, "OpenRate"));

        IValueMap close = requests.createValueMap();
        // Closing names the same account and offer, the opposite side (Sell for the Buy above),
        // the trade's ID and the same amount of 10000, so the whole position is closed.
        close.setString(RequestParamsEnum.Command, constants.Commands.CreateOrder);
        close.setString(RequestParamsEnum.OrderType, constants.Orders.TrueMarketClose);
        close.setString(RequestParamsEnum.AccountID, account);
        close.setString(RequestParamsEnum.OfferID, "1");
        close.setString(RequestParamsEnum.TradeID, (string)Cell(trade, "TradeID"));
        close.setString(RequestParamsEnum.BuySell, constants.Sell);
        close.setInt(RequestParamsEnum.Amount, 10000);
        IOrderResponseReader closed = readers.createOrderResponseReader(session.sendRequestSync(requests.createOrderRequest(close), out error));
        Console.WriteLine("Close order: " + closed.OrderID);

        IClosedTableReader closedTrades = readers.createClosedTradesTableReader(session.sendRequestSync(requests.createRefreshTableRequest(TableType.ClosedTrades), out error));
        // As with trades, the last row is taken as the trade just closed, and GrossPL is printed
        // as its P/L.
        IClosedTradeRow closedTrade = closedTrades.getRow(closedTrades.Count - 1);
        Console.WriteLine("Closed trade: " + Cell(closedTrade, "TradeID") + " at " + Cell(closedTrade, "CloseRate") + ", P/L " + Cell(closedTrade, "GrossPL"));

        // Asks for at most 10 bars; the H1 timeframe object is looked up by its ID in the
        // session's timeframe list.
        IRequest history = requests.createMarketDataSnapshotRequestInstrument("EUR/USD", requests.Timeframes.getByID("H1"), 10);
        // Limits the snapshot to a date range; the last argument, the weekend flag, is passed as
        // false.
        requests.fillMarketDataSnapshotRequestTime(history, new DateTime(2024, 3, 4), new DateTime(2024, 3, 7), false);
        IMarketDataSnapshotResponseReader bars = readers.createMarketDataSnapshotReader(session.sendRequestSync(history, out error));
        Console.WriteLine("EUR/USD H1 bars:");
        for (int i = 0; i < bars.Count; i++)
            Console.WriteLine("  " + bars.getDate(i).ToString("yyyy-MM-dd HH:mm") + " bid " + bars.getBidOpen(i) + "-" + bars.getBidClose(i) + " volume " + bars.getVolume(i));

        // The logout status is printed but does not change the exit code.
        status = session.logoutSync(out error);
        Console.WriteLine("Logout: " + status);
        return 0;
    }

    /// <summary>
    /// The cell of a row by its column ID.
    /// </summary>
    static object Cell(object row, string columnID)
    {
        // Every reader's row is used through IRow, so the lookup works the same for offers,
        // accounts, trades and closed trades.
        IRow cells = (IRow)row;
        // This is a linear search by column ID, and the index found in Columns is the one getCell
        // takes. With no matching column the result is null, which the string casts in Main pass
        // on as null.
        for (int i = 0; i < cells.Columns.Count; i++)
            if (cells.Columns.Item(i).ID == columnID)
                return cells.getCell(i);
        return null;
    }
}
