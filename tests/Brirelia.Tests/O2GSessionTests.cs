using System;
using System.Collections.Generic;
using brirelia;
using Xunit;

namespace Brirelia.Tests
{
    /// <summary>
    /// O2GSession on the stand-in server: login and logout, the trading session choice, the table
    /// manager and the transport's closed history size.
    /// </summary>
    public class O2GSessionTests
    {
        private static List<O2GSessionStatusCode> RecordStatuses(O2GSession session)
        {
            List<O2GSessionStatusCode> statuses = new List<O2GSessionStatusCode>();
            session.SessionStatusChanged += (s, e) => statuses.Add(e.SessionStatus);
            return statuses;
        }

        [Fact]
        public void LoginAndLogout_RaiseTheStatusChanges()
        {
            using (O2GSession session = new O2GSession())
            {
                List<O2GSessionStatusCode> statuses = RecordStatuses(session);

                session.login(StandIn.User, StandIn.Password, StandIn.ServerXml, StandIn.Connection);
                Assert.Equal(new[] { O2GSessionStatusCode.Connecting, O2GSessionStatusCode.Connected }, statuses);
                Assert.Equal(O2GSessionStatusCode.Connected, session.getSessionStatus());
                Assert.Null(session.getTableManager());

                statuses.Clear();
                session.logout();
                Assert.Equal(new[] { O2GSessionStatusCode.Disconnecting, O2GSessionStatusCode.Disconnected }, statuses);
                Assert.Equal(O2GSessionStatusCode.Disconnected, session.getSessionStatus());
            }
        }

        [Fact]
        public void WrongPassword_RaisesLoginFailedWithTheServersMessage()
        {
            using (O2GSession session = new O2GSession())
            {
                List<O2GSessionStatusCode> statuses = RecordStatuses(session);
                string error = null;
                session.LoginFailed += (s, e) => error = e.Error;

                session.login(StandIn.User, "wrong", StandIn.ServerXml, StandIn.Connection);

                Assert.Equal("Incorrect user name or password", error);
                Assert.Equal(new[] { O2GSessionStatusCode.Connecting, O2GSessionStatusCode.Disconnected }, statuses);
            }
        }

        [Fact]
        public void SeveralTradingSessions_TheChosenOneOpensWithItsPin()
        {
            using (O2GSession session = new O2GSession())
            {
                session.useTableManager(O2GTableManagerMode.Yes);
                session.login(StandIn.ProUser, StandIn.ProPassword, StandIn.ServerXml, StandIn.ProConnection);
                Assert.Equal(O2GSessionStatusCode.TradingSessionRequested, session.getSessionStatus());

                O2GSessionDescriptorCollection descriptors = session.getTradingSessionDescriptors();
                Assert.Equal(2, descriptors.Count);
                Assert.Equal(new[] { "R1", "R2" }, new[] { descriptors[0].Id, descriptors[1].Id });
                Assert.Equal("Secure", descriptors[1].Name);
                Assert.False(descriptors[0].RequiresPin);
                Assert.True(descriptors[1].RequiresPin);

                session.setTradingSession("R2", "1234");

                Assert.Equal(O2GSessionStatusCode.Connected, session.getSessionStatus());
                O2GAccountsTable accounts = (O2GAccountsTable)StandIn.Table(session, O2GTableType.Accounts);
                Assert.Equal(1, accounts.Count);
                Assert.Equal("2002", accounts.getRow(0).AccountID);
            }
        }

        [Fact]
        public void WrongPin_FailsTheLogin()
        {
            using (O2GSession session = new O2GSession())
            {
                string error = null;
                session.LoginFailed += (s, e) => error = e.Error;
                session.login(StandIn.ProUser, StandIn.ProPassword, StandIn.ServerXml, StandIn.ProConnection);

                session.setTradingSession("R2", "4321");

                Assert.Equal("Incorrect PIN for trading session R2", error);
                Assert.Equal(O2GSessionStatusCode.Disconnected, session.getSessionStatus());
            }
        }

        [Fact]
        public void TableManager_ReportsLoadingThenLoaded_AndGivesTypedTables()
        {
            using (O2GSession session = new O2GSession())
            {
                List<O2GTableManagerStatus> statuses = new List<O2GTableManagerStatus>();
                session.TableManagerStatusChanged += (s, e) =>
                {
                    Assert.NotNull(e.TableManager);
                    statuses.Add(e.Status);
                };
                session.useTableManager(O2GTableManagerMode.Yes);
                session.login(StandIn.User, StandIn.Password, StandIn.ServerXml, StandIn.Connection);

                Assert.Equal(new[] { O2GTableManagerStatus.TablesLoading, O2GTableManagerStatus.TablesLoaded }, statuses);
                O2GTableManager manager = session.getTableManager();
                Assert.Equal(O2GTableManagerStatus.TablesLoaded, manager.getStatus());
                Assert.IsType<O2GOffersTable>(manager.getTable(O2GTableType.Offers));
                Assert.IsType<O2GAccountsTable>(manager.getTable(O2GTableType.Accounts));
                Assert.IsType<O2GOrdersTable>(manager.getTable(O2GTableType.Orders));
                Assert.IsType<O2GTradesTable>(manager.getTable(O2GTableType.Trades));
                Assert.IsType<O2GClosedTradesTable>(manager.getTable(O2GTableType.ClosedTrades));
                Assert.IsType<O2GMessagesTable>(manager.getTable(O2GTableType.Messages));
                O2GTable summary = manager.getTable(O2GTableType.Summary);
                Assert.IsType<O2GTable>(summary);
                Assert.Equal(O2GTableType.Summary, summary.Type);
            }
        }

        [Fact]
        public void TableManagerByAccount_HoldsOnlyThatAccountsRows()
        {
            using (O2GSession session = StandIn.Login())
            {
                O2GTableManager manager = session.getTableManagerByAccount("1002");

                O2GOrdersTable orders = (O2GOrdersTable)manager.getTable(O2GTableType.Orders);
                Assert.Equal(1, orders.Count);
                Assert.Equal("105", orders.getRow(0).OrderID);
                Assert.Null(session.getTableManagerByAccount("9999"));
            }
        }
    }

    [CollectionDefinition("Transport", DisableParallelization = true)]
    public class TransportCollection
    {
    }

    /// <summary>
    /// The transport's settings are the whole core's, so this runs alone.
    /// </summary>
    [Collection("Transport")]
    public class O2GTransportTests
    {
        [Fact]
        public void ClosedHistorySize_CapsTheClosedTradesKept()
        {
            int size = O2GTransport.getClosedHistorySize();
            O2GTransport.setClosedHistorySize(0);
            try
            {
                Assert.Equal(0, O2GTransport.getClosedHistorySize());
                using (O2GSession session = StandIn.Login())
                {
                    Assert.Equal(0, StandIn.Table(session, O2GTableType.ClosedTrades).Count);
                }
            }
            finally
            {
                O2GTransport.setClosedHistorySize(size);
            }
        }
    }
}
