/*
 * Drives ManagingConnection through login, order placing, cancels, queries, JSON management
 * messages and logout, and checks what comes back through the Spi recorder. Each test starts the
 * server through the base class and acts on the shared connection. It then polls the Spi queues
 * with SpinWait until the expected callback has arrived or the wait runs out. The tests pass 0 to
 * StartServer where they wait for a fill, and 60000 where the order must still be open when the
 * cancel is sent. OrderJobsTests reuses the Spi recorder.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using Xunit;

namespace GALRETRA.Tests.Managing
{
    using com.galretra.api;
    using com.galretra.api.impl;
    using com.galretra.api.managing;
    using com.dalbevan.galretra.api.Socket;
    using Newtonsoft.Json.Linq;

    /// <summary>
    /// ManagingConnection, driven as UIClient and HttpChannel drive it, against the trading server
    /// stand-in (stubs/TradingServer) with user 1001 (password 123456, trade unit 5001 holding
    /// 1,000,000 in cash).
    /// </summary>
    public class ManagingConnectionTests : TradingServerSession
    {
        /// <summary>
        /// Trade unit used by every order, cancel and query in this class, and handed to the base
        /// constructor together with a new Spi.
        /// </summary>
        private const int TradeUnit = 5001;

        public ManagingConnectionTests() : base(new Spi(), TradeUnit)
        {
        }

        /// <summary>
        /// Places a limit buy of 100 shares of 600000 on SH_A at 10.5, so each fill costs 100 ×
        /// 10.5 = 1050 in cash. The caller picks a ClientOrderID of its own so WaitOrder can find
        /// that order's reports.
        /// </summary>
        private void Buy(long clientOrderId)
        {
            connection.PlaceOrder(new TRXSingleOrder
            {
                TradeUnit = TradeUnit,
                ClientOrderID = clientOrderId,
                Symbol = "600000",
                Market = TRXMarket.SH_A,
                Side = TRXSide.BUY,
                PriceType = TRXPriceType.LIMIT,
                Price = 10.5,
                Quantity = 100
            });
        }

        [Fact]
        public void LoginHandsOutSessionAndOpensTradingAndQuerySockets()
        {
            // StartServer also logs in, so exactly one login callback must already be recorded,
            // and it must be a success.
            StartServer(0);

            var login = spi.Logins.Single();
            Assert.True(login.IsSuccess);
            Assert.True(login.SessionID > 0);
            Assert.Equal("Trade", login.UserType.ToString());
            // Login must leave both the trading and the query socket connected, not only the
            // managing session.
            Assert.True(connection.IsTradingSocketConnected);
            Assert.True(connection.IsQuerySocketConnected);
        }

        [Fact]
        public void LoginWithWrongPasswordFails()
        {
            // The server is built here rather than through StartServer, because StartServer logs
            // in with the right password and would record a second login.
            int managingPort = FreePort();
            server = new TradingServer.Server(managingPort, FreePort(), FreePort(), userFile, "GALRETRA", 0);
            server.Start();

            // Password 654321 differs from user 1001's 123456, so the server must refuse the
            // session.
            connection.Login(new TRXLoginRequest { ClientId = 1001, Password = "654321", LoginURL = "127.0.0.1:" + managingPort });

            Assert.False(connection.IsLogin);
            var login = spi.Logins.Single();
            Assert.False(login.IsSuccess);
            Assert.False(string.IsNullOrEmpty(login.ErrorMessage));
            // With no session the connection refuses to place an order and throws instead.
            Assert.Throws<GALRETRAException>(() => Buy(1));
        }

        [Fact]
        public void OrderIsAcknowledgedThenFilledWithTradeReport()
        {
            StartServer(0);

            Buy(11);

            // The NEW acknowledgement carries the OrderID the server assigned, and the FILLED
            // report must repeat the same one.
            var acknowledged = WaitOrder(11, TRXOrderStatus.NEW);
            Assert.Equal("600000", acknowledged.Symbol);
            Assert.Equal(TRXSide.BUY, acknowledged.Side);
            var filled = WaitOrder(11, TRXOrderStatus.FILLED);
            Assert.Equal(acknowledged.OrderID, filled.OrderID);
            Assert.Equal(100, filled.CumQty);
            // The trade report is awaited on its own, since it need not arrive together with the
            // FILLED order report.
            Assert.True(SpinWait.SpinUntil(() => spi.Trades.Any(), Wait));
            var trade = spi.Trades.Single();
            Assert.Equal(filled.OrderID, trade.OrderID);
            Assert.Equal(11, trade.ClientOrderID);
            Assert.Equal(100, trade.TradeQuantity);
            // The fill price must equal the 10.5 limit price of the order.
            Assert.Equal(10.5, trade.TradePrice);
        }

        [Fact]
        public void CancelOfOpenOrderCancelsIt()
        {
            // 60000 here, against 0 in the fill tests, so the order is still open when the cancel
            // arrives.
            StartServer(60000);
            Buy(21);
            var acknowledged = WaitOrder(21, TRXOrderStatus.NEW);

            connection.CancelOrder(new TRXOrderCancelRequest { TradeUnit = TradeUnit, OrderID = acknowledged.OrderID });

            var canceled = WaitOrder(21, TRXOrderStatus.CANCELED);
            Assert.Equal(acknowledged.OrderID, canceled.OrderID);
            // A cancel of an open order must bring neither a fill nor a cancel reject.
            Assert.Empty(spi.Trades);
            Assert.Empty(spi.CancelRejects);
        }

        [Fact]
        public void CancelOfFilledOrderIsRejected()
        {
            StartServer(0);
            Buy(31);
            var filled = WaitOrder(31, TRXOrderStatus.FILLED);

            // The order is already FILLED, so this cancel must come back as a reject carrying the
            // order's IDs and its FILLED status.
            connection.CancelOrder(new TRXOrderCancelRequest { TradeUnit = TradeUnit, OrderID = filled.OrderID });

            Assert.True(SpinWait.SpinUntil(() => spi.CancelRejects.Any(), Wait));
            var reject = spi.CancelRejects.Single();
            Assert.Equal(filled.OrderID, reject.OrderID);
            Assert.Equal(31, reject.ClientOrderID);
            Assert.Equal(TRXOrderStatus.FILLED, reject.OrderStatus);
        }

        [Fact]
        public void QueriesReflectTheFilledOrder()
        {
            StartServer(0);
            Buy(41);
            WaitOrder(41, TRXOrderStatus.FILLED);

            // Each query carries its own RequestID, and all four are sent before any answer is
            // awaited.
            connection.QueryOrder(new TRXOrderQueryRequest { TradeUnit = TradeUnit, RequestID = 1 });
            connection.QueryTrade(new TRXTradeQueryRequest { TradeUnit = TradeUnit, RequestID = 2 });
            connection.QueryPosition(new TRXPositionQueryRequest { TradeUnit = TradeUnit, RequestID = 3 });
            ((GALRETRAApi)connection).QueryBalance(new TRXBalanceQueryRequest { TradeUnit = TradeUnit, RequestID = 4 });

            // The four answers may arrive in any order, so the wait lasts until every kind of list
            // has arrived.
            Assert.True(SpinWait.SpinUntil(() => spi.OrderLists.Any() && spi.TradeLists.Any() && spi.PositionLists.Any() && spi.BalanceLists.Any(), Wait));
            var order = spi.OrderLists.Single().Orders.Single();
            Assert.Equal(41, order.ClientOrderID);
            Assert.Equal(TRXOrderStatus.FILLED, order.OrderStatus);
            Assert.Equal(100, order.CumQty);
            var trade = spi.TradeLists.Single().Trades.Single();
            Assert.Equal(order.OrderID, trade.OrderID);
            Assert.Equal(100, trade.TradeQuantity);
            var position = spi.PositionLists.Single().Positions.Single();
            Assert.Equal("600000", position.Symbol);
            Assert.Equal(TRXMarket.SH_A, position.Market);
            // Quantity and cost come from the single fill: 100 shares at 10.5.
            Assert.Equal(100, position.LatestQty);
            Assert.Equal(10.5, position.CostPrice);
            var balance = spi.BalanceLists.Single().Balances.Single();
            Assert.Equal(TradeUnit, balance.TradeUnit);
            // Available cash drops by the fill's 100 × 10.5 = 1050. Total asset stays at 1,000,000
            // because the 1050 now sits in the position at its cost price.
            Assert.Equal(1000000 - 1050, balance.AvailableBalance);
            Assert.Equal(1000000, balance.TotalAsset);
        }

        [Fact]
        public void ManagementRecordAddedByJsonIsQueried()
        {
            StartServer(0);
            var replies = new ConcurrentQueue<JsonMessage>();
            // Subscribed before anything is sent, so no reply can arrive unseen.
            connection.OnJsonMessageArrived += (sender, msg) => replies.Enqueue(msg);

            // Adds user record 7. The reply must echo ClientReqUID as the string 51, with flag 0
            // and the OpPrimaryKey 7 as its content.
            connection.SendJsonToManagingFront("SysUser_ADD", new { UserID = 1001, UserToken = 0, ClientReqUID = 51L, Content = new { UserID = 7, UserName = "trader7" }, Op = "ADD", OpPrimaryKey = "7" });
            // A QUYF with no Content filter must list exactly one record, the one just added.
            connection.SendJsonToManagingFront("SysUser_QUYF", new { UserID = 1001, UserToken = 0, ClientReqUID = 52L, Op = "QUYF" });

            Assert.True(SpinWait.SpinUntil(() => replies.Count >= 2, Wait));
            // Replies are matched by MessageName, not by their order of arrival.
            var added = JObject.Parse(replies.First(r => r.MessageName == "SysUser_ADD").Content);
            Assert.Equal("51", (string)added["clientReqUID"]);
            Assert.Equal(0, (int)added["flag"]);
            Assert.Equal("7", (string)added["content"]);
            var queried = JObject.Parse(replies.First(r => r.MessageName == "SysUser_QUYF").Content);
            Assert.True((bool)queried["last"]);
            Assert.Equal("trader7", (string)queried["content"].Single()["UserName"]);
        }

        /// <summary>
        /// 机构监控's 订单历史 (TraOrderActionRecord, by the order's ID): the order's placing and
        /// its cancel, each by the user who did it.
        /// </summary>
        [Fact]
        public void OrderHistoryListsThePlacingAndTheCancel()
        {
            StartServer(60000);
            var replies = new ConcurrentQueue<JsonMessage>();
            connection.OnJsonMessageArrived += (sender, msg) => replies.Enqueue(msg);
            Buy(61);
            long orderId = WaitOrder(61, TRXOrderStatus.NEW).OrderID;
            connection.CancelOrder(new TRXOrderCancelRequest { TradeUnit = TradeUnit, OrderID = orderId });
            WaitOrder(61, TRXOrderStatus.CANCELED);

            // Content is a filter on the order's ID, written as [orderID] = '<id>', and the
            // reply's content is the array of matching action records.
            connection.SendJsonToManagingFront("TraOrderActionRecord_QUYF", new { UserID = 1001, UserToken = 0, ClientReqUID = 62L, Content = "[orderID] = '" + orderId + "'", Op = "QUYF" });
            Assert.True(SpinWait.SpinUntil(() => replies.Any(), Wait));
            var records = JObject.Parse(replies.Single().Content)["content"];
            // Two records, the placing and the cancel, both done by user 1001 over this
            // connection.
            Assert.Equal(new[] { 1001, 1001 }, records.Select(r => (int)r["UserID"]).ToArray());
        }

        [Fact]
        public void LogoutEndsTheSession()
        {
            StartServer(0);

            // After logout the connection must report no login and record a successful logout with
            // an empty message. Any further query must then throw.
            connection.Logout();

            Assert.False(connection.IsLogin);
            Assert.Equal(Tuple.Create(true, ""), spi.Logouts.Single());
            Assert.Throws<GALRETRAException>(() => connection.QueryOrder(new TRXOrderQueryRequest { TradeUnit = TradeUnit, RequestID = 5 }));
        }

        /// <summary>
        /// Records what the connection reports; the callbacks these tests do not look at are empty.
        /// </summary>
        public class Spi : ManagingSpi
        {
            /// <summary>
            /// Each queue collects one kind of callback. The tests poll the queues with SpinWait
            /// while the connection adds to them, so they are concurrent queues.
            /// </summary>
            public readonly ConcurrentQueue<TRXUILoginResponse> Logins = new ConcurrentQueue<TRXUILoginResponse>();
            /// <summary>
            /// A logout is kept as its success flag paired with its error message.
            /// </summary>
            public readonly ConcurrentQueue<Tuple<bool, string>> Logouts = new ConcurrentQueue<Tuple<bool, string>>();
            public readonly ConcurrentQueue<TRXOrderReport> Orders = new ConcurrentQueue<TRXOrderReport>();
            public readonly ConcurrentQueue<TRXTradeReport> Trades = new ConcurrentQueue<TRXTradeReport>();
            public readonly ConcurrentQueue<TRXOrderCancelReject> CancelRejects = new ConcurrentQueue<TRXOrderCancelReject>();
            public readonly ConcurrentQueue<TRXOrderReportList> OrderLists = new ConcurrentQueue<TRXOrderReportList>();
            public readonly ConcurrentQueue<TRXTradeReportList> TradeLists = new ConcurrentQueue<TRXTradeReportList>();
            public readonly ConcurrentQueue<TRXPositionList> PositionLists = new ConcurrentQueue<TRXPositionList>();
            public readonly ConcurrentQueue<TRXBalanceList> BalanceLists = new ConcurrentQueue<TRXBalanceList>();
            /// <summary>
            /// The suspend reject, repay and collateral queues are read only by OrderJobsTests,
            /// which reuses this Spi.
            /// </summary>
            public readonly ConcurrentQueue<TRXAlgoOrderSuspendReject> SuspendRejects = new ConcurrentQueue<TRXAlgoOrderSuspendReject>();
            public readonly ConcurrentQueue<TRXCreditCashRepayReport> CashRepays = new ConcurrentQueue<TRXCreditCashRepayReport>();
            public readonly ConcurrentQueue<TRXCreditSecurityRepayReport> SecurityRepays = new ConcurrentQueue<TRXCreditSecurityRepayReport>();
            public readonly ConcurrentQueue<TRXCollateralOrderReport> Collaterals = new ConcurrentQueue<TRXCollateralOrderReport>();

            public void OnUILogin(TRXUILoginResponse response) => Logins.Enqueue(response);
            public void OnLogout(bool isLogoutSuccess, string errorMessage) => Logouts.Enqueue(Tuple.Create(isLogoutSuccess, errorMessage));
            public void OnOrderEvent(TRXOrderReport orderReport) => Orders.Enqueue(orderReport);
            public void OnTradeEvent(TRXTradeReport tradeReport) => Trades.Enqueue(tradeReport);
            public void OnCancelReject(TRXOrderCancelReject cancelReject) => CancelRejects.Enqueue(cancelReject);
            public void OnQueryOrder(TRXOrderReportList orderReportList) => OrderLists.Enqueue(orderReportList);
            public void OnQueryTrade(TRXTradeReportList tradeReportList) => TradeLists.Enqueue(tradeReportList);
            public void OnQueryPosition(TRXPositionList positionsList) => PositionLists.Enqueue(positionsList);
            public void OnQueryBalance(TRXBalanceList balanceList) => BalanceLists.Enqueue(balanceList);

            /// <summary>
            /// The remaining callbacks do nothing, apart from the suspend reject, repay and
            /// collateral reports further down, which are recorded.
            /// </summary>
            public void OnLogin(TRXLoginResponse loginResponse) { }
            public void OnConnected(TRXServerType severType, string url) { }
            public void OnDisconnected(TRXServerType severType, string url, string errorMessage) { }
            public void OnTradeUnitStatus(TRXTradeUnitConnStatusNotice notice) { }
            public void OnQueryStandardCouponPosition(TRXPositionList positionsList) { }
            public void OnQueryBorrowingSecurity(TRXBorrowingSecurityList borrowingSecurityList) { }
            public void OnQuerySecurityLiability(TRXSecurityLiabilityList securityLiabilityList) { }
            public void OnQueryFinancingLiability(TRXFinancingLiabilityList financingLiabilityList) { }
            public void OnQueryCreditAsset(TRXCreditAssetList creditAssetList) { }
            public void OnQueryFutureContracts(TRXFutureContractList contractList) { }
            public void OnResumeReject(TRXAlgoOrderResumeReject resumeReject) { }
            public void OnSuspendReject(TRXAlgoOrderSuspendReject suspendReject) => SuspendRejects.Enqueue(suspendReject);
            public void OnRiskWarning(TRXRiskWarningMessage warning) { }
            public void OnCreditCashRepayReport(TRXCreditCashRepayReport report) => CashRepays.Enqueue(report);
            public void OnCreditSecurityRepayReport(TRXCreditSecurityRepayReport report) => SecurityRepays.Enqueue(report);
            public void OnCollateralOrderReport(TRXCollateralOrderReport report) => Collaterals.Enqueue(report);
            public void OnQueryCollateralOrder(TRXCollateralOrderReportList orderReportList) { }
            public void OnQueryUISecurityLiability(TRXUISecurityLiabilityList securityLiabilityList) { }
            public void OnQueryUIFinancingLiability(TRXUIFinancingLiabilityList financingLiabilityList) { }
            public void OnQueryUICreditAsset(TRXUICreditAssetList creditAssetList) { }
            public void OnQueryCreditCashReapy(TRXCreditCashRepayReportList list) { }
            public void OnQueryCreditSecurityReapy(TRXCreditSecurityRepayReportList list) { }
            public void OnQueryCollateralSecurity(TRXCollateralSecurityList list) { }
            public void OnQueryHistoryCollateralOrder(TRXCollateralOrderReportList orderReportList) { }
            public void OnQueryHistoryPosition(TRXPositionList positionList) { }
            public void OnQueryHistoryBalance(TRXBalanceList balanceList) { }
            public void OnQueryHistoryOrder(TRXOrderReportList orderReportList) { }
            public void OnQueryHistoryTrade(TRXTradeReportList tradeReportList) { }
            public void OnQueryHistorySecurityLiability(TRXUISecurityLiabilityList securityLiabilityList) { }
            public void OnQueryHistoryFinancingLiability(TRXUIFinancingLiabilityList financingLiabilityList) { }
            public void OnQueryHistoryCreditAsset(TRXUICreditAssetList creditAssetList) { }
            public void OnQueryHistoryCreditCashReapy(TRXCreditCashRepayReportList list) { }
            public void OnQueryHistoryCreditSecurityReapy(TRXCreditSecurityRepayReportList list) { }
        }
    }
}
