using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Google.Protobuf;
using Newtonsoft.Json.Linq;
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
        private readonly ConcurrentQueue<JObject> adminJson = new ConcurrentQueue<JObject>();
        private readonly List<ManagingConnection> logins = new List<ManagingConnection>();
        private readonly int managingPort;
        private int lastRequest;

        public AdministratorTests() : base(new ManagingConnectionTests.Spi(), 5010, 5001)
        {
            File.AppendAllLines(userFile, new[] { "1002,123456,Admin,5003,2000000" });
            admin.Register(adminSpi);
            admin.OnProtoMessageArrived += (sender, msg) => adminReplies.Enqueue(msg);
            admin.OnJsonMessageArrived += (sender, msg) => adminJson.Enqueue(JObject.Parse(msg.Content));
            managingPort = StartServer(0, "records.json");
            var login = LoginRequest(managingPort);
            login.ClientId = 1002;
            admin.Login(login);
            Assert.True(admin.IsLogin);
        }

        void IDisposable.Dispose()
        {
            foreach (var login in logins.Append(admin).Where(l => l.IsLogin))
            {
                login.Logout();
            }
            Dispose();
        }

        /// <summary>
        /// The administrator's JSON request, in the form HttpChannel's requests take, and its reply.
        /// </summary>
        private JObject Json(string messageName, object content, string key = null)
        {
            string id = (++lastRequest).ToString();
            admin.SendJsonToManagingFront(messageName, new { UserID = 1002, UserToken = 0, ClientReqUID = id, Content = content, OpPrimaryKey = key });
            return Reply(adminJson, r => (string)r["clientReqUID"] == id);
        }

        /// <summary>
        /// Another client's login, as the login window sends it.
        /// </summary>
        private ManagingConnection LogIn(int clientId, string password)
        {
            var login = new ManagingConnection();
            login.Register(new ManagingConnectionTests.Spi());
            logins.Add(login);
            var request = LoginRequest(managingPort);
            request.ClientId = clientId;
            request.Password = password;
            login.Login(request);
            return login;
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
        /// 产品管理's 冻结 (the account saved Frozen) refuses the unit's orders, and 用户管理's
        /// 冻结 (the user saved Frozen) the user's login.
        /// </summary>
        [Fact]
        public void FrozenRecordsRefuseTheUnitsOrdersAndTheUsersLogin()
        {
            Json("CsrAccount_ADD", new { AccountID = 5010, AccountStatus = "Frozen", CustomerID = 1, ProductID = 10 }, "5010");
            Buy(16);
            Assert.Equal("Trade unit frozen.", WaitOrder(16, TRXOrderStatus.REJECTED).ErrorMessage);

            Json("CsrUser_ADD", new { UserID = 1001, UserType = "Trade", Status = "Frozen", CustomerID = 1, RoleID = 3 }, "1001");
            Assert.False(LogIn(1001, "123456").IsLogin);
        }

        /// <summary>
        /// 用户管理's 新增用户 and 重置密码: the added user logs in with the password its dialog
        /// gave (encrypted, as HttpChannel.AddCsrUser sends it), and after a reset with the new one.
        /// </summary>
        [Fact]
        public void AddedUserLogsInAndTakesAPasswordReset()
        {
            Json("CsrUser_ADD", new { UserID = 1100, Password = admin.Encrypt("Added1!x"), UserType = "Trade", CustomerID = 1, RoleID = 3, ProductPermissions = new Dictionary<string, string[]> { { "5001", new[] { "Query", "Trade" } } } });
            Assert.True(LogIn(1100, "Added1!x").IsLogin);

            Assert.Equal(0, (int)Json("UserPwdModify_UPDF", new { UserID = 1100, NewPassword = admin.Encrypt("Reset1!x") })["flag"]);
            Assert.True(LogIn(1100, "Reset1!x").IsLogin);
        }

        /// <summary>
        /// 产品管理's 修改交易单元密码: the unit takes the new password, which 密码校验 then asks for.
        /// </summary>
        [Fact]
        public void ChangedTradeUnitPasswordIsTheOneThePasswordCheckTakes()
        {
            admin.ModifyPassword(new TRXModifyPassword { TradeUnit = 5001, CustomerID = 1, OldPassword = admin.Encrypt("123456"), NewPassword = admin.Encrypt("Unit5001!") });
            Assert.True((Reply(adminReplies, m => m is ModifyPasswordReport) as ModifyPasswordReport).IsSuccess);

            Assert.Equal(1, (int)Json("AccountPwdCheck_NONE", new { AccountID = 5001, AccountPwd = admin.Encrypt("123456") })["flag"]);
            Assert.Equal(0, (int)Json("AccountPwdCheck_NONE", new { AccountID = 5001, AccountPwd = admin.Encrypt("Unit5001!") })["flag"]);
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
