using System;
using System.Linq;
using System.Reflection;
using brirelia;
using Xunit;

namespace Brirelia.Tests
{
    /// <summary>
    /// Login rules, permissions, trading settings, time and reports through O2GSession on the
    /// stand-in server. The data: EUR/USD open, GBP/USD closed, AUD/USD disabled; COND_DIST 5,
    /// COND_DIST_ENTRY 10, TRAILING_DYNAMIC Y, TRAILING_FLUCTUATE N, BASE_TIME_ZONE Europe/London.
    /// </summary>
    public class O2GRulesTests : IDisposable
    {
        private readonly O2GSession mSession = StandIn.Login(false);

        public void Dispose()
        {
            mSession.logout();
            mSession.Dispose();
        }

        private O2GAccountRow Account(O2GSession session)
        {
            O2GResponse accounts = session.getLoginRules().getTableRefreshResponse(O2GTableType.Accounts);
            return session.getResponseReaderFactory().createAccountsTableReader(accounts).getRow(0);
        }

        private O2GPermissionChecker Permissions { get { return mSession.getLoginRules().getPermissionChecker(); } }
        private O2GTradingSettingsProvider Settings { get { return mSession.getLoginRules().getTradingSettingsProvider(); } }

        [Fact]
        public void LoginRulesGiveTablesAndSystemProperties()
        {
            O2GLoginRules rules = mSession.getLoginRules();
            Assert.True(rules.isTableLoadedByDefault(O2GTableType.Offers));
            Assert.False(rules.isTableLoadedByDefault(O2GTableType.ClosedTrades));
            Assert.Equal("1001", Account(mSession).AccountID);
            O2GSystemPropertiesReader properties = mSession.getResponseReaderFactory().createSystemPropertiesReader(rules.getSystemPropertiesResponse());
            Assert.Equal("USD", properties.Properties["BASE_CRNCY"]);
            Assert.Equal(13, properties.Properties.Count);
        }

        [Fact]
        public void EveryPermissionCheckIsAnsweredByItsName()
        {
            MethodInfo[] checks = typeof(O2GPermissionChecker).GetMethods().Where(m => m.ReturnType == typeof(O2GPermissionStatus)).ToArray();
            Assert.Equal(35, checks.Length);
            foreach (MethodInfo check in checks)
            {
                object result = check.Invoke(Permissions, check.GetParameters().Length == 0 ? new object[0] : new object[] { "EUR/USD" });
                // the only check disabled on an open, tradable offer is fluctuate trailing (TRAILING_FLUCTUATE N)
                Assert.Equal(check.Name.StartsWith("canUseFluctuateTrailing") ? O2GPermissionStatus.PermissionDisabled : O2GPermissionStatus.PermissionEnabled, result);
            }
        }

        [Fact]
        public void UnknownOrDisabledInstrumentIsHidden()
        {
            Assert.Equal(O2GPermissionStatus.PermissionHidden, Permissions.canCreateMarketOpenOrder("XXX/YYY"));
            Assert.Equal(O2GPermissionStatus.PermissionHidden, Permissions.canRequestQuote("AUD/USD"));
        }

        [Fact]
        public void ClosedMarketForbidsCreatingButNotDeleting()
        {
            Assert.Equal(O2GMarketStatus.MarketStatusClosed, Settings.getMarketStatus("GBP/USD"));
            Assert.Equal(O2GMarketStatus.MarketStatusOpen, Settings.getMarketStatus("EUR/USD"));
            Assert.Equal(O2GPermissionStatus.PermissionDisabled, Permissions.canCreateMarketOpenOrder("GBP/USD"));
            Assert.Equal(O2GPermissionStatus.PermissionEnabled, Permissions.canDeleteEntryOrder("GBP/USD"));
        }

        [Fact]
        public void TrailingPermissionsFollowTheSystemProperties()
        {
            O2GSystemPropertiesReader properties = mSession.getResponseReaderFactory().createSystemPropertiesReader(mSession.getLoginRules().getSystemPropertiesResponse());
            Assert.Equal(properties.Properties["TRAILING_DYNAMIC"] == "Y", Permissions.canUseDynamicTrailingForEntryStop() == O2GPermissionStatus.PermissionEnabled);
            Assert.Equal(properties.Properties["TRAILING_FLUCTUATE"] == "Y", Permissions.canUseFluctuateTrailingForLimit() == O2GPermissionStatus.PermissionEnabled);
            Assert.Equal(int.Parse(properties.Properties["TRAILING_FLUCTUATE_PTS_MIN"]), Settings.getMinTrailingStep());
            Assert.Equal(int.Parse(properties.Properties["TRAILING_FLUCTUATE_PTS_MAX"]), Settings.getMaxTrailingStep());
        }

        [Fact]
        public void TradingSettingsGiveDistancesAndMargins()
        {
            O2GTradingSettingsProvider settings = Settings;
            Assert.Equal(new[] { 5, 5, 10, 10 }, new[] { settings.getCondDistStopForTrade("EUR/USD"), settings.getCondDistLimitForTrade("EUR/USD"),
                settings.getCondDistEntryStop("EUR/USD"), settings.getCondDistEntryLimit("EUR/USD") });
            Assert.Equal(25, settings.getMMR("EUR/USD", Account(mSession)));
            double mmr = 0, emr = 0, lmr = 0;
            Assert.True(settings.getMargins("GBP/USD", Account(mSession), ref mmr, ref emr, ref lmr));
            Assert.Equal(30, mmr);
            Assert.False(settings.getMargins("XXX/YYY", Account(mSession), ref mmr, ref emr, ref lmr));
        }

        [Fact]
        public void QuantitiesFollowTheAccountsBaseUnit()
        {
            Assert.Equal(new[] { 1000, 1000, 10000000 }, new[] { Settings.getBaseUnitSize("EUR/USD", Account(mSession)),
                Settings.getMinQuantity("EUR/USD", Account(mSession)), Settings.getMaxQuantity("EUR/USD", Account(mSession)) });
            using (O2GSession pro = new O2GSession())
            {
                pro.login(StandIn.ProUser, StandIn.ProPassword, StandIn.ServerXml, StandIn.ProConnection);
                pro.setTradingSession("R1", "");
                O2GTradingSettingsProvider settings = pro.getLoginRules().getTradingSettingsProvider();
                Assert.Equal(10000, settings.getMinQuantity("EUR/USD", Account(pro)));
                Assert.Equal(100000000, settings.getMaxQuantity("EUR/USD", Account(pro)));
            }
        }

        [Fact]
        public void TimeConvertsThroughEachZone()
        {
            O2GTimeConverter converter = mSession.getTimeConverter();
            DateTime utc = new DateTime(2024, 7, 1, 12, 0, 0);
            DateTime est = converter.convert(utc, O2GTimeConverterTimeZone.UTC, O2GTimeConverterTimeZone.EST);
            Assert.Equal(new DateTime(2024, 7, 1, 8, 0, 0), est);
            DateTime server = converter.convert(est, O2GTimeConverterTimeZone.EST, O2GTimeConverterTimeZone.Server);
            Assert.Equal(new DateTime(2024, 7, 1, 13, 0, 0), server);
            DateTime local = converter.convert(server, O2GTimeConverterTimeZone.Server, O2GTimeConverterTimeZone.Local);
            Assert.Equal(TimeZoneInfo.ConvertTimeFromUtc(utc, TimeZoneInfo.Local), local);
            Assert.Equal(utc, converter.convert(local, O2GTimeConverterTimeZone.Local, O2GTimeConverterTimeZone.UTC));
        }

        [Fact]
        public void ServerTimeIsUtcNow()
        {
            Assert.InRange(mSession.getServerTime(), DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow.AddMinutes(1));
        }

        [Fact]
        public void ReportUrlNamesTheAccountAndRange()
        {
            string url = mSession.getReportURL(Account(mSession), new DateTime(2024, 3, 1), new DateTime(2024, 3, 6), "html", "REPORT_NAME_CUSTOMER_ACCOUNT_STATEMENT", "enu", 1252);
            Assert.StartsWith("http://localhost/reports/statement?account=1001&from=2024-03-01&to=2024-03-06&format=html", url);
        }

        [Fact]
        public void NoPriceModeLeavesOfferPricesInvalid()
        {
            Func<bool> bidValid = () =>
            {
                O2GOffersTableResponseReader reader = mSession.getResponseReaderFactory().createOffersTableReader(
                    mSession.getLoginRules().getTableRefreshResponse(O2GTableType.Offers));
                return reader.isCellValid(0, Enumerable.Range(0, reader.Columns.Count).First(c => reader.Columns[c].ID == "Bid"));
            };
            Assert.True(bidValid());
            mSession.setPriceUpdateMode(O2GPriceUpdateMode.NoPrice);
            Assert.Equal(O2GPriceUpdateMode.NoPrice, mSession.getPriceUpdateMode());
            Assert.False(bidValid());
        }
    }
}
