using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.IO;
using System.Linq;
using Google.Protobuf;
using Xunit;

namespace GALRETRA.Tests.Managing
{
    using com.cytatix.jalratra.common.netcomm.proto;
    using com.galretra.api;
    using com.galretra.api.impl;
    using com.galretra.api.managing;

    /// <summary>
    /// The administrator's jobs against the trading server stand-in started with records.json:
    /// trader 1001 holds trade unit 5010 of the sample advisor product (whose orders need
    /// approval) and the normal unit 5001, administrator 1002 its own unit 5003, and each has a
    /// ManagingConnection.
    /// </summary>
    public class AdministratorTests : TradingServerSession, IDisposable
    {
        private readonly ManagingConnection admin = new ManagingConnection();
        private readonly ManagingConnectionTests.Spi adminSpi = new ManagingConnectionTests.Spi();
        private readonly ConcurrentQueue<IMessage> adminReplies = new ConcurrentQueue<IMessage>();

        public AdministratorTests() : base(new ManagingConnectionTests.Spi(), 5010, 5001)
        {
            File.AppendAllLines(userFile, new[] { "1002,123456,Admin,5003,2000000" });
            admin.Register(adminSpi);
            admin.OnProtoMessageArrived += (sender, msg) => adminReplies.Enqueue(msg);
            int managingPort = FreePort();
            server = new TradingServer.Server(managingPort, FreePort(), FreePort(), userFile, "GALRETRA", 0, "records.json");
            server.Start();
            connection.Login(LoginRequest(managingPort));
            var login = LoginRequest(managingPort);
            login.ClientId = 1002;
            admin.Login(login);
            Assert.True(connection.IsLogin && admin.IsLogin);
        }

        void IDisposable.Dispose()
        {
            if (admin.IsLogin)
            {
                admin.Logout();
            }
            Dispose();
        }

        private void Buy(long clientOrderId)
        {
            connection.PlaceOrder(new TRXSingleOrder { TradeUnit = 5010, ClientOrderID = clientOrderId, Symbol = "600000", Market = TRXMarket.SH_A, Side = TRXSide.BUY, PriceType = TRXPriceType.LIMIT, Price = 10, Quantity = 100 });
        }

        /// <summary>
        /// 普通审批 (OrderManagerViewModel / OrderApprove): the pending order reaches the
        /// administrator, an approved one fills, a refused one is rejected with the reason, and
        /// 订单审批查询 lists both decisions.
        /// </summary>
        [Fact]
        public void OrderWaitsForApprovalThenFillsOrIsRefused()
        {
            Buy(11);
            Buy(12);
            var first = Reply(adminSpi.Orders, o => o.ClientOrderID == 11 && o.ApprovalStatus == TRXApprovalStatus.PENDING_APPROVAL);
            var second = Reply(adminSpi.Orders, o => o.ClientOrderID == 12 && o.ApprovalStatus == TRXApprovalStatus.PENDING_APPROVAL);

            admin.ApproveOrder(5010, first.OrderID, TRXApprovalStatus.APPROVED, null);
            admin.ApproveOrder(5010, second.OrderID, TRXApprovalStatus.UNAPPROVAED, "too big");

            Assert.Equal(1002, WaitOrder(11, TRXOrderStatus.FILLED).Approver);
            Assert.Equal("too big", WaitOrder(12, TRXOrderStatus.REJECTED).ErrorMessage);
            admin.QueryOrderApprovalLog(21, 0, 0, DateTime.Today, DateTime.Today, true);
            var logs = Reply(adminReplies, m => m is OrderApprovalLogReportList) as OrderApprovalLogReportList;
            Assert.Equal(new[] { ApprovalStatus.Approved, ApprovalStatus.Unapprovaed }, logs.Reports.Select(l => l.ApprovalStatus).ToArray());
        }

        /// <summary>
        /// 订单监控: the reports of an order that needs no approval reach the administrator too.
        /// </summary>
        [Fact]
        public void EveryOrdersReportsReachTheAdministrator()
        {
            connection.PlaceOrder(new TRXSingleOrder { TradeUnit = 5001, ClientOrderID = 14, Symbol = "600000", Market = TRXMarket.SH_A, Side = TRXSide.BUY, PriceType = TRXPriceType.LIMIT, Price = 10, Quantity = 100 });
            Reply(adminSpi.Orders, o => o.ClientOrderID == 14 && o.OrderStatus == TRXOrderStatus.FILLED);
        }

        /// <summary>
        /// The administration screens ask with account 0 (全部) and the customer: they get the
        /// customer's trade units, and the account-connection times read as the client reads them.
        /// </summary>
        [Fact]
        public void AdministratorsQueriesCoverTheCustomersTradeUnits()
        {
            admin.QueryBalance(new TRXBalanceQueryRequest { RequestID = 31 }, 1);
            Assert.Equal(new[] { 5001, 5010 }, Reply(adminSpi.BalanceLists, l => l.RequestID == 31).Balances.Select(b => b.TradeUnit).OrderBy(u => u).ToArray());

            admin.QueryMonitorMessage(new TRXMonitorMessageQueryRequest { RequestID = 32, MonitorMessageType = TRXMonitorMessageType.AccountConnStateMsgType }, 0, 1, default(DateTime), default(DateTime), false);
            var state = (Reply(adminReplies, m => m is AccountConnStateMsgList) as AccountConnStateMsgList).Messages.Single(m => m.Account == 5010);
            Assert.Equal(DateTime.Today, DateTime.ParseExact(state.MsgTime, "yyyyMMdd'T'HH:mm:ss", CultureInfo.InvariantCulture).Date);
        }

        /// <summary>
        /// 普通审批's 冻结: the administrator gets the unit's frozen state, and the unit's orders
        /// are refused.
        /// </summary>
        [Fact]
        public void FrozenTradeUnitRefusesOrders()
        {
            admin.FrozenTradeUnit(41, 5010);
            Reply(adminReplies, m => (m as AccountConnStateMsg)?.AccountState == AccountState.AccountFronzen);
            Buy(13);
            Assert.Equal("Trade unit frozen.", WaitOrder(13, TRXOrderStatus.REJECTED).ErrorMessage);
        }

        /// <summary>
        /// 柜台管理's 强制重新登录: the unit's state comes back for 机构监控.
        /// </summary>
        [Fact]
        public void ForcedReloginAnswersWithTheTradeUnitsState()
        {
            admin.AccountReLoginConnAction(51, 5010, 1001);
            Assert.Equal(AccountConnState.AccountConnected, (Reply(adminReplies, m => (m as AccountConnStateMsg)?.Account == 5010) as AccountConnStateMsg).ConnState);
        }
    }
}
