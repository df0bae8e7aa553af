using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace GALRETRA.Tests.Net
{
    using com.dalbevan.galretra.mdapi;
    using com.galretra.api;
    using com.galretra.api.impl;
    using GALRETRA.UI.Net;
    using GALRETRA.UI.Structs;
    using GALRETRA.UI.Structs.APIStructs;
    using GALRETRA.UI.Utility;

    /// <summary>
    /// UIClient is one per process and HttpChannel is static, so the stand-ins start once and the
    /// client logs in once, with user 1001 (trade unit 5001). ClientUserInfo's address settings
    /// (WebSettingItem) and UserConfig derive from the CSS BaseViewModel, whose fields are WPF types
    /// that Mono cannot load; so the fixture does what HttpChannel.Login and UIClient.Login do with
    /// them: it registers the callbacks, sends the same login request on UIClient's connection and
    /// connects UIClient's market-data API.
    /// </summary>
    public class NetFixture : IDisposable
    {
        public readonly string UserFile = Path.GetTempFileName();
        public readonly TradingServer.Server TradingServer;
        public readonly MarketDataServer.Server MarketDataServer;
        public readonly ConcurrentQueue<TRXUILoginResponse> Logins = new ConcurrentQueue<TRXUILoginResponse>();
        public readonly UIClient Client;
        public readonly int ManagingPort;
        private readonly Action<NetData<List<TRXUILoginResponse>>> onLogin;

        public NetFixture()
        {
            File.WriteAllLines(UserFile, new[] { "1001,123456,Trade,5001,1000000" });
            int managingPort = GALRETRA.Tests.Managing.TradingServerSession.FreePort(), marketPort = GALRETRA.Tests.Managing.TradingServerSession.FreePort();
            ManagingPort = managingPort;
            TradingServer = new TradingServer.Server(managingPort, GALRETRA.Tests.Managing.TradingServerSession.FreePort(), GALRETRA.Tests.Managing.TradingServerSession.FreePort(), UserFile, "GALRETRA", 200, "records.json");
            TradingServer.Start();
            MarketDataServer = new MarketDataServer.Server(marketPort, "quotes.csv", 100);
            MarketDataServer.Start();

            onLogin = data => data.Data.ForEach(Logins.Enqueue);
            MessageHub.SubNetMsg(onLogin);
            // The login window's user name, which TradeCallback.OnUILogin makes the client's ID.
            LoginInfo.UserName = 1001;
            Client = HttpChannel.Client;
            Client.Reigster(new TradeCallback(Client));
            Client.Reigster(new MarketDataCallback(Client));
            Client.Connection.Login(GALRETRA.Tests.Managing.TradingServerSession.LoginRequest(managingPort));
            Client.MarketDataApi.Connect("127.0.0.1", marketPort);
        }

        public void Dispose()
        {
            UIClient.Instance.Logout();
            TradingServer.Dispose();
            MarketDataServer.Dispose();
            File.Delete(UserFile);
        }
    }

    public partial class NetTests : IClassFixture<NetFixture>
    {
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(15);
        private readonly NetFixture fixture;

        public NetTests(NetFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void LoginLogsInUIClient()
        {
            Assert.Same(UIClient.Instance, fixture.Client);
            // TradeCallback.OnUILogin marks the client logged in with the session it got.
            Assert.True(UIClient.Instance.IsLogin);
            Assert.True(UIClient.Instance.SessionID > 0);
            // TradeCallback publishes the server's answer for the login window.
            Assert.True(SpinWait.SpinUntil(() => fixture.Logins.Any(), Wait));
            Assert.True(fixture.Logins.First().IsSuccess);
        }

        [Fact]
        public void AddedCsrAccountIsReturnedByTheAccountsQuery()
        {
            Watch<CsrAccount>(replies =>
            {
                HttpChannel.AddCsrAccount(new CsrAccount { AccountName = "net-test", CustomerID = 3, ProductID = 4 });
                Assert.True(SpinWait.SpinUntil(() => replies.Any(r => r.DataOp == DataOp.ADD), Wait));
                // The key the server gave is written into the account's primary key.
                var added = replies.First(r => r.DataOp == DataOp.ADD).Data.Single();
                Assert.True(added.AccountID > 0);

                HttpChannel.GetCsrAccount("NetTests");
                Assert.True(SpinWait.SpinUntil(() => replies.Any(r => r.DataOp == DataOp.QUYF && r.Source == "NetTests"), Wait));
                var accounts = replies.First(r => r.DataOp == DataOp.QUYF && r.Source == "NetTests").Data;
                var account = accounts.Single(a => a.AccountName == "net-test");
                Assert.Equal(3, account.CustomerID);
                Assert.Equal(4, account.ProductID);
            });
        }

        /// <summary>
        /// Under Mono an answer holding a Trader product (product 1) cannot be read, as its
        /// ManageModel setter touches CsrUser, a BaseViewModel; so an unfiltered answer never comes.
        /// </summary>
        [Fact]
        public void ProductsQueryWithAListAnswersOnlyTheListedProducts()
        {
            Watch<CsrProduct>(replies =>
            {
                HttpChannel.GetCsrProduct(new List<int> { 2 }, "NetTests.Products");
                Assert.True(SpinWait.SpinUntil(() => replies.Any(r => r.DataOp == DataOp.QUYF && r.Source == "NetTests.Products"), Wait));
                var products = replies.First(r => r.DataOp == DataOp.QUYF && r.Source == "NetTests.Products").Data;
                Assert.Equal(new[] { 2 }, products.Select(p => p.ProductID));
            });
        }

        [Fact]
        public void SubETFParamStaysFoundInAHashSetAfterItsSubCountRises()
        {
            var param = new SubETFParam("510050", 1);
            var set = new HashSet<SubETFParam> { param };
            param.SubCount++;
            Assert.Contains(param, set);
            Assert.True(set.Remove(param));
        }

        /// <summary>
        /// Only the order reports are watched: TradeCallback.OnTradeEvent reads the UserConfig
        /// (a BaseViewModel, see NetFixture), which Mono cannot load.
        /// </summary>
        [Fact]
        public void OrderReachesTheServerAndItsReportsComeBackThroughTradeCallback()
        {
            var orders = new ConcurrentQueue<TRXOrderReport>();
            Action<NetData<List<TRXOrderReport>>> onOrders = data => data.Data.ForEach(orders.Enqueue);
            MessageHub.SubNetMsg(onOrders);
            try
            {
                var order = new TRXSingleOrder
                {
                    TradeUnit = 5001,
                    Symbol = "600000",
                    Market = TRXMarket.SH_A,
                    Side = TRXSide.BUY,
                    PriceType = TRXPriceType.LIMIT,
                    Price = 10.5,
                    Quantity = 100
                };
                var result = HttpChannel.NormalOrders(order);
                Assert.True(result.Item1, result.Item2?.Message);
                Assert.NotEqual(0, order.ClientOrderID);

                Assert.True(SpinWait.SpinUntil(() => orders.Any(o => o.ClientOrderID == order.ClientOrderID && o.OrderStatus == TRXOrderStatus.FILLED), Wait));
                Assert.Contains(orders, o => o.ClientOrderID == order.ClientOrderID && o.OrderStatus == TRXOrderStatus.NEW);
                var filled = orders.First(o => o.ClientOrderID == order.ClientOrderID && o.OrderStatus == TRXOrderStatus.FILLED);
                Assert.Equal(100, filled.CumQty);
            }
            finally
            {
                MessageHub.UnSubNetMsg(onOrders);
            }
        }

        [Fact]
        public void SubscribedStockDeliversQuotationsThroughMarketDataCallback()
        {
            var quotes = new ConcurrentQueue<MarketData>();
            Action<NetData<List<MarketData>>> onQuotes = data => data.Data.ForEach(quotes.Enqueue);
            MessageHub.SubNetMsg(onQuotes);
            try
            {
                Assert.True(SpinWait.SpinUntil(() => UIClient.Instance.MarketDataApi.IsConnected, Wait));
                HttpChannel.SubStock("600000.SH");

                Assert.True(SpinWait.SpinUntil(() => quotes.Any(q => q.Symbol == "600000"), Wait));
                Assert.Equal(10.35, quotes.First(q => q.Symbol == "600000").LastPrice);
            }
            finally
            {
                MessageHub.UnSubNetMsg(onQuotes);
            }
        }
    }
}
