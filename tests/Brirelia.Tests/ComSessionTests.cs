/*
 * Tests for the COM-facing Session against the server file that StandIn names, covering login,
 * logout, trading-session choice, login rules, time conversion and listener bookkeeping. Com logs
 * a session in and builds and sends value maps, and Com.Cell reads a row's cell by column ID.
 * StatusLog records each status callback as a string, so a test can compare the whole sequence.
 * Each test makes its own Session, and nothing is shared between tests except the file path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using brirelia.com;
using Xunit;

namespace Brirelia.Tests
{
    /// <summary>
    /// The COM layer on the stand-in: a client's session, logged in to the data file.
    /// </summary>
    static class Com
    {
        /// <summary>
        /// The path to server.xml is passed as the login URL, so every COM login here reads the
        /// same server file.
        /// </summary>
        public static readonly string Url = StandIn.ServerXml;

        /// <summary>
        /// Builds a connected session with the given table-manager mode, and fails the calling test
        /// if loginSync does not report Connected.
        /// </summary>
        public static Session Login(TableManagerMode mode = TableManagerMode.No)
        {
            Session session = new Session();
            // The table-manager mode is set before login, with no listener attached.
            session.useTableManager(mode, null);
            string error;
            // Passes empty trading-session ID and PIN, which suits a user with a single trading
            // session.
            Assert.Equal(SessionStatusCode.Connected, session.loginSync(StandIn.User, StandIn.Password, Url, StandIn.Connection, "", "", out error));
            return session;
        }

        /// <summary>A value map from (name, value) pairs; an int goes by setInt, a double by setDouble.</summary>
        public static IValueMap Map(Session session, params object[] pairs)
        {
            // Pairs alternate parameter and value, so an odd-length array would index past its end
            // on the last value. A value that is not an int, double or string fails the string
            // cast, while a null value passes that cast and goes to setString.
            IValueMap map = session.getRequestFactory().createValueMap();
            for (int i = 0; i < pairs.Length; i += 2)
            {
                RequestParamsEnum name = (RequestParamsEnum)pairs[i];
                if (pairs[i + 1] is int)
                    map.setInt(name, (int)pairs[i + 1]);
                else if (pairs[i + 1] is double)
                    map.setDouble(name, (double)pairs[i + 1]);
                else
                    map.setString(name, (string)pairs[i + 1]);
            }
            return map;
        }

        public static IValueMap Order(Session session, string account, string offer, string buySell, int amount)
        {
            return Map(session, RequestParamsEnum.Command, "CreateOrder", RequestParamsEnum.OrderType, "OM", RequestParamsEnum.AccountID, account,
                RequestParamsEnum.OfferID, offer, RequestParamsEnum.BuySell, buySell, RequestParamsEnum.Amount, amount);
        }

        public static IResponse Send(Session session, IValueMap map)
        {
            string error;
            // The order request is built from the map and sent synchronously, and any error string
            // fails the test before the response is returned.
            IResponse response = session.sendRequestSync(session.getRequestFactory().createOrderRequest(map), out error);
            Assert.Null(error);
            return response;
        }

        /// <summary>
        /// A plain cast, so a non-IRow argument throws InvalidCastException.
        /// </summary>
        public static IRow Row(object row)
        {
            return (IRow)row;
        }

        /// <summary>The cell of a row by its column ID.</summary>
        public static object Cell(object row, string columnID)
        {
            // Scans the row's columns in order and returns the cell of the first matching ID. A
            // missing ID throws ArgumentException carrying that ID.
            ITableColumnCollection columns = Row(row).Columns;
            for (int i = 0; i < columns.Count; i++)
                if (columns.Item(i).ID == columnID)
                    return Row(row).getCell(i);
            throw new ArgumentException(columnID);
        }
    }

    /// <summary>
    /// Records each status change by its enum name and each login failure with a "failed: " prefix,
    /// in call order.
    /// </summary>
    class StatusLog : ISessionStatus
    {
        public List<string> Calls = new List<string>();
        public void SessionStatusChanged(SessionStatusCode status) { Calls.Add(status.ToString()); }
        public void LoginFailed(string paramError) { Calls.Add("failed: " + paramError); }
    }

    public class ComSessionTests
    {
        [Fact]
        public void LoginAndLogout_AreToldToTheStatusListener()
        {
            // The listener is subscribed before login, so it also hears the Connecting step that
            // precedes Connected.
            Session session = new Session();
            StatusLog log = new StatusLog();
            session.subscribeSessionStatus(log);
            session.login("trader", "trader1", Com.Url, "Demo");
            Assert.Equal(SessionStatusCode.Connected, session.getSessionStatus());
            string error;
            Assert.Equal(SessionStatusCode.Disconnected, session.logoutSync(out error));
            Assert.Null(error);
            // Logout adds Disconnecting and then Disconnected after the two login statuses.
            Assert.Equal(new[] { "Connecting", "Connected", "Disconnecting", "Disconnected" }, log.Calls);
        }

        [Fact]
        public void LoginSync_WithAWrongPasswordOrPin_GivesTheServerMessage()
        {
            Session session = new Session();
            StatusLog log = new StatusLog();
            session.subscribeSessionStatus(log);
            string error;
            // A wrong password leaves the session Disconnected, and the server's message comes
            // back both in the out string and through LoginFailed.
            Assert.Equal(SessionStatusCode.Disconnected, session.loginSync("trader", "wrong", Com.Url, "Demo", "", "", out error));
            Assert.Equal("Incorrect user name or password", error);
            Assert.Contains("failed: " + error, log.Calls);
            // This user must pick a trading session, and a wrong PIN for R2 is rejected with a
            // message naming that session.
            Assert.Equal(SessionStatusCode.Disconnected, new Session().loginSync("pro", "pro2", Com.Url, "Real", "R2", "0000", out error));
            Assert.Equal("Incorrect PIN for trading session R2", error);
        }

        [Fact]
        public void TradingSession_IsChosenFromTheDescriptors_WithItsPin()
        {
            Session session = new Session();
            // Without a trading session given, login stops at TradingSessionRequested and waits
            // for setTradingSession.
            session.login("pro", "pro2", Com.Url, "Real");
            Assert.Equal(SessionStatusCode.TradingSessionRequested, session.getSessionStatus());
            ISessionDescriptorCollection sessions = session.getTradingSessionDescriptors();
            Assert.Equal(2, sessions.Count);
            // The second descriptor (index 1) is R2, which needs a PIN; supplying it completes the
            // connection.
            Assert.Equal("R2", sessions.Item(1).Id);
            Assert.True(sessions.Item(1).RequiresPin);
            session.setTradingSession("R2", "1234");
            Assert.Equal(SessionStatusCode.Connected, session.getSessionStatus());
        }

        [Fact]
        public void LoginRules_GivePropertiesPermissionsAndTradingSettings()
        {
            Session session = Com.Login();
            ILoginRules rules = session.getLoginRules();
            IResponseReaderFactory readers = session.getResponseReaderFactory();
            Assert.True(rules.isTableLoadedByDefault(TableType.Offers));
            // System properties come as a response, which a reader from the response-reader
            // factory parses.
            Assert.Equal("1000", readers.createSystemPropertiesReader(rules.getSystemPropertiesResponse()).getProperty("BASE_UNIT_SIZE"));
            IPermissionChecker permissions = rules.getPermissionChecker();
            Assert.Equal(PermissionStatus.PermissionEnabled, permissions.canCreateMarketOpenOrder("EUR/USD"));
            // An instrument the server does not know yields PermissionHidden rather than an error.
            Assert.Equal(PermissionStatus.PermissionHidden, permissions.canCreateMarketOpenOrder("XXX/YYY"));
            ITradingSettingsProvider settings = rules.getTradingSettingsProvider();
            // The first row of the accounts refresh response serves as the account argument for
            // per-account settings.
            IAccountRow account = readers.createAccountsTableReader(rules.getTableRefreshResponse(TableType.Accounts)).getRow(0);
            Assert.Equal(1000, settings.getBaseUnitSize("EUR/USD", account));
            Assert.Equal(MarketStatus.MarketStatusClosed, settings.getMarketStatus("GBP/USD"));
        }

        [Fact]
        public void TimeConverterServerTimeReportUrlAndPriceUpdateMode()
        {
            Session session = Com.Login();
            DateTime noon = new DateTime(2024, 3, 6, 12, 0, 0);
            // Converting noon from UTC to EST is expected to give five hours earlier.
            Assert.Equal(noon.AddHours(-5), session.getTimeConverter().convert(noon, TimeConverterTimeZone.UTC, TimeConverterTimeZone.EST));
            // Server time is only checked to lie within a minute of the local UTC clock.
            Assert.InRange(session.getServerTime(), DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow.AddMinutes(1));
            IAccountRow account = session.getResponseReaderFactory().createAccountsTableReader(
                session.getLoginRules().getTableRefreshResponse(TableType.Accounts)).getRow(0);
            // The URL is checked by prefix only, and the prefix carries the account ID 1001 taken
            // from the first account row.
            Assert.StartsWith("http://localhost/reports/statement?account=1001", session.getReportURL(account, noon, noon, "PDF", "REPORT_NAME_CUSTOMER_ACCOUNT_STATEMENT", "enu", 1252));
            session.setPriceUpdateMode(PriceUpdateMode.NoPrice);
            Assert.Equal(PriceUpdateMode.NoPrice, session.getPriceUpdateMode());
        }

        /// <summary>
        /// Subscriptions are counted: a second subscribe does not double the callbacks, and removal
        /// needs as many unsubscribes as subscribes.
        /// </summary>
        [Fact]
        public void AListenerSubscribedTwice_IsToldOnce_AndStaysUntilUnsubscribedTwice()
        {
            Session session = new Session();
            StatusLog log = new StatusLog();
            session.subscribeSessionStatus(log);
            session.subscribeSessionStatus(log);
            session.login("trader", "trader1", Com.Url, "Demo");
            // Two subscriptions still yield a single Connecting and a single Connected.
            Assert.Equal(new[] { "Connecting", "Connected" }, log.Calls);
            session.unsubscribeSessionStatus(log);
            session.logout();
            // After one unsubscribe the listener still hears logout, so the count grows from 2 to
            // 4.
            Assert.Equal(4, log.Calls.Count);
            session.unsubscribeSessionStatus(log);
            session.login("trader", "trader1", Com.Url, "Demo");
            // After the second unsubscribe a new login adds nothing.
            Assert.Equal(4, log.Calls.Count);
        }

        [Fact]
        public void EachComEnum_MatchesItsO2GEnum_NameForValue()
        {
            Type[,] pairs = {
                { typeof(TableType), typeof(brirelia.O2GTableType) }, { typeof(SessionStatusCode), typeof(brirelia.O2GSessionStatusCode) },
                { typeof(TableManagerStatus), typeof(brirelia.O2GTableManagerStatus) }, { typeof(TableManagerMode), typeof(brirelia.O2GTableManagerMode) },
                { typeof(TableStatus), typeof(brirelia.O2GTableStatus) }, { typeof(PermissionStatus), typeof(brirelia.O2GPermissionStatus) },
                { typeof(MarketStatus), typeof(brirelia.O2GMarketStatus) }, { typeof(TimeframeUnit), typeof(brirelia.O2GTimeframeUnit) },
                { typeof(TimeConverterTimeZone), typeof(brirelia.O2GTimeConverterTimeZone) }, { typeof(PriceUpdateMode), typeof(brirelia.O2GPriceUpdateMode) },
                { typeof(TableColumnType), typeof(brirelia.O2GTableColumnType) }, { typeof(TableUpdateType), typeof(brirelia.O2GTableUpdateType) },
                { typeof(ResponseType), typeof(brirelia.O2GResponseType) }, { typeof(RequestParamsEnum), typeof(brirelia.O2GRequestParamsEnum) } };
            // For every COM enum value, the O2G enum name at the same integer must equal the COM
            // name. A missing O2G value gives a null name and fails the check.
            for (int i = 0; i < pairs.GetLength(0); i++)
                foreach (object value in Enum.GetValues(pairs[i, 0]))
                    Assert.Equal(value.ToString(), Enum.GetName(pairs[i, 1], Convert.ToInt32(value)));
        }
    }
}
