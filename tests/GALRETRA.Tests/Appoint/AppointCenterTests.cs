extern alias AppointServer;

using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using Xunit;

namespace GALRETRA.Tests.Appoint
{
    using DotNetty.ProCli;
    using GALRETRA.APPOINT.Proto;
    using GALRETRA.Plugin.Appoint;
    using GALRETRA.UI.Net;

    /// <summary>
    /// AppointCenter, driven as the appointment screens drive it, against the appointment-centre
    /// stand-in (stubs/AppointServer), for user 1001. AppointCenter is one per process and takes the
    /// user's ID from UIClient when first used. Once connected it logs in from its OnChannel
    /// handler, which reads the login address from UIClient's ClientUserInfo; that record's address
    /// setting (WebSettingItem) derives from the CSS BaseViewModel, whose fields are WPF types that
    /// Mono cannot load. So the tests send the same login request as that handler does.
    /// </summary>
    public class AppointCenterTests : IDisposable
    {
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(15);

        private readonly ManualResetEventSlim loggedIn = new ManualResetEventSlim();
        private AppointServer::AppointServer.Server server;

        public AppointCenterTests()
        {
            // The user's ID, as the trading login sets it; AppointCenter is first used after this.
            UIClient.Instance.ClientID = 1001;
        }

        /// <summary>
        /// The centre's channel is closed before the next test connects again.
        /// </summary>
        public void Dispose()
        {
            AppointCenter.Instance.OnLoginResponsed -= loggedIn.Set;
            AppointCenter.Instance.Reset(0);
            SpinWait.SpinUntil(() => AppointCenter.Instance.ChannelStatus == ChannelState.Disconnected, Wait);
            server?.Dispose();
        }

        /// <summary>
        /// Starts the centre with the key it checks logins against, connects AppointCenter to it as
        /// Start does with the address of the client's setting "Appoint" (settings are not reloaded
        /// at run time under Mono), and logs in.
        /// </summary>
        private void Connect(string signKey)
        {
            server = new AppointServer::AppointServer.Server(0, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "appoint.csv"), signKey);
            server.Start();

            var center = AppointCenter.Instance;
            center.OnLoginResponsed += loggedIn.Set;
            Assert.True(center.Connect(new IPEndPoint(IPAddress.Loopback, server.Port)).Wait(Wait));
            center.Request(new LoginRequest
            {
                ClientID = center.ClientID,
                Password = AppointCenter.SHA256($"{center.ClientID}user@SHA256{DateTime.Now:yyyyMMdd}"),
                LoginType = LoginType.User,
                Address = "127.0.0.1:9100"
            });
        }

        [Fact]
        public void PlacedOrderIsInTheOrderQuery()
        {
            var center = AppointCenter.Instance;
            Connect("<SIGN_KEY>");
            Assert.True(loggedIn.Wait(Wait));

            var stock = center.QueryAppoint().Details.First(x => x.Symbol == "600000");
            center.Request(new NewOrderRequest
            {
                ClientID = center.ClientID,
                AccountID = "5001",
                Symbol = stock.Symbol,
                SymbolName = stock.SymbolName,
                Exchange = stock.Exchange,
                AppointType = stock.AppointType,
                Quantity = stock.Quantity,
                Expire = 14,
                ExpireDayType = ExpireDayType.Today,
                Rate = 0.085
            });

            var order = Assert.Single(center.QueryOrder().Details);
            Assert.Equal("1001", order.ClientID);
            Assert.Equal("600000", order.Symbol);
            Assert.Equal(Exchange.Sh, order.Exchange);
            Assert.Equal(stock.Quantity, order.Quantity);
            Assert.Equal(OrderStatus.Init, order.Status);
        }

        /// <summary>
        /// A basket appointment, sent as the basket-order dialog sends it with the basket's term in
        /// days, is in the basket-order query.
        /// </summary>
        [Fact]
        public void BasketOrderIsInTheBasketOrderQuery()
        {
            var center = AppointCenter.Instance;
            Connect("<SIGN_KEY>");
            Assert.True(loggedIn.Wait(Wait));

            var basket = center.QueryBasket().Baskets.First();
            center.Request(new BasketOrderRequest
            {
                ClientID = center.ClientID,
                AccountID = "5002",
                BasketName = basket.BasketName,
                IndexName = basket.IndexName,
                IndexCode = basket.IndexCode,
                AppointType = basket.AppointType,
                Quantity = basket.Quantity,
                Expire = 28,
                ExpireDayType = ExpireDayType.Today,
                Rate = 0.08
            });

            var order = Assert.Single(center.QueryBasketOrder().Details);
            Assert.Equal(basket.BasketName, order.BasketName);
            Assert.Equal(28, order.Expire);
            Assert.Equal(OrderStatus.Init, order.Status);
        }

        /// <summary>
        /// 自选: a stock added to the watch list is in the self-stock query until it is removed.
        /// </summary>
        [Fact]
        public void SelfStockIsAddedAndRemoved()
        {
            var center = AppointCenter.Instance;
            Connect("<SIGN_KEY>");
            Assert.True(loggedIn.Wait(Wait));

            var self = new SelfStock { ClientID = center.ClientID, Exchange = Exchange.Sh, Symbol = "600000" };
            center.Request(new AddSelfStockRequest { ClientID = center.ClientID, Details = { self } });
            Assert.Equal("600000", Assert.Single(center.QuerySelf().Details).Symbol);

            center.Request(new DelSelfStockRequest { ClientID = center.ClientID, Details = { self } });
            Assert.Empty(center.QuerySelf().Details);
        }

        /// <summary>
        /// 融券展期: the extension of a contract, sent as the confirm dialog sends it, is in the
        /// extension query.
        /// </summary>
        [Fact]
        public void ExtensionIsInTheExtensionQuery()
        {
            var center = AppointCenter.Instance;
            Connect("<SIGN_KEY>");
            Assert.True(loggedIn.Wait(Wait));

            center.Request(new ExPeriodRequest
            {
                ClientID = center.ClientID,
                AccountID = "5002",
                ContractID = "RC0001",
                Symbol = "600000",
                SymbolName = "浦发银行",
                Exchange = Exchange.Sh,
                Rate = 0.085,
                Expire = 14
            });

            var extension = Assert.Single(center.QueryExPeriod().Details);
            Assert.Equal("RC0001", extension.ContractID);
            Assert.Equal(14, extension.Expire);
            Assert.Equal(ExperiodStatus.ExperiodInit, extension.Status);
        }

        /// <summary>
        /// A login the centre refuses leaves no token and closes the channel.
        /// </summary>
        [Fact]
        public void RefusedLoginClosesTheChannel()
        {
            var center = AppointCenter.Instance;
            Connect("another key");

            Assert.True(SpinWait.SpinUntil(() => center.ChannelStatus == ChannelState.Disconnected, Wait));
            Assert.False(loggedIn.IsSet);
            Assert.Equal(0, center.Token);
        }
    }
}
