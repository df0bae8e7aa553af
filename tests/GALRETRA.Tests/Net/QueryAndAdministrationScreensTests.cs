using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace GALRETRA.Tests.Net
{
    using com.galretra.api;
    using GALRETRA.UI.Net;
    using GALRETRA.UI.Structs;
    using GALRETRA.UI.Structs.APIStructs;

    /// <summary>
    /// The query and administration screens' requests, through HttpChannel on the fixture's
    /// logged-in UIClient, and the kind of reply the screens' subscriptions take.
    /// </summary>
    public partial class NetTests
    {
        /// <summary>
        /// 资金查询 and the administrator's 资金查询 subscribe to the balances as history.
        /// </summary>
        [Fact]
        public void HistoryBalanceQueryAnswersAsHistory()
        {
            Watch<TRXBalanceList>(replies =>
            {
                long id = HttpChannel.QueryHistoryBalance(5001, DateTime.Today, DateTime.Today);
                var reply = WaitFor(replies, r => r.Data.Single().RequestID == id);
                Assert.True(reply.IsHistory);
                Assert.Contains(reply.Data.Single().Balances, b => b.TradeUnit == 5001);
            });
        }

        /// <summary>
        /// 持仓查询 and the administrator's 资金查询 subscribe to the positions as history.
        /// </summary>
        [Fact]
        public void HistoryPositionQueryAnswersAsHistoryWithTheFilledPosition()
        {
            var order = new TRXSingleOrder { TradeUnit = 5001, Symbol = "000001", Market = TRXMarket.SZ_A, Side = TRXSide.BUY, PriceType = TRXPriceType.LIMIT, Price = 12, Quantity = 300 };
            Watch<TRXOrderReport>(reports =>
            {
                Assert.True(HttpChannel.NormalOrders(order).Item1);
                WaitFor(reports, r => r.Data.Any(o => o.ClientOrderID == order.ClientOrderID && o.OrderStatus == TRXOrderStatus.FILLED));
            });
            Watch<TRXPositionList>(replies =>
            {
                long id = HttpChannel.QueryHistoryPosition(5001, DateTime.Today, DateTime.Today);
                var reply = WaitFor(replies, r => r.Data.Single().RequestID == id);
                Assert.True(reply.IsHistory);
                Assert.Contains(reply.Data.Single().Positions, p => p.Symbol == "000001" && p.LatestQty >= 300);
            });
        }

        /// <summary>
        /// TradeCallback gathers a position query's pages by its RequestID, so two queries whose
        /// pages arrive interleaved are published apart.
        /// </summary>
        [Fact]
        public void InterleavedPositionPagesArePublishedPerQuery()
        {
            var callback = new TradeCallback(fixture.Client);
            Watch<TRXPosition>(replies =>
            {
                callback.OnQueryPosition(new TRXPositionList { RequestID = 9001, Positions = new List<TRXPosition> { new TRXPosition { Symbol = "P9001" } } });
                callback.OnQueryPosition(new TRXPositionList { RequestID = 9002, Positions = new List<TRXPosition> { new TRXPosition { Symbol = "P9002" } } });
                callback.OnQueryPosition(new TRXPositionList { RequestID = 9001, IsLast = true });
                callback.OnQueryPosition(new TRXPositionList { RequestID = 9002, IsLast = true });
                Assert.Equal("P9001", WaitFor(replies, r => r.Data.Any(p => p.Symbol == "P9001")).Data.Single().Symbol);
                Assert.Equal("P9002", WaitFor(replies, r => r.Data.Any(p => p.Symbol == "P9002")).Data.Single().Symbol);
            });
        }

        /// <summary>
        /// 银证转账 takes the banks of the trade unit from the query's reply (QUYF).
        /// </summary>
        [Fact]
        public void BankQueryAnswersWithTheTradeUnitsBank()
        {
            Watch<CsrBank>(replies =>
            {
                HttpChannel.GetCsrBank(5001, "");
                var reply = WaitFor(replies, r => r.Data.Any(b => b.AccountID == 5001));
                Assert.Equal(DataOp.QUYF, reply.DataOp);
                Assert.Equal("62000001", reply.Data.Single().BankAccount);
            });
        }

        /// <summary>
        /// 标准分类's three lists, 风控规则's categories (one of each tab's codes) and 证券扩展信息
        /// start from the seeded type tables.
        /// </summary>
        [Fact]
        public void SeededTypeTablesAreQueried()
        {
            Assert.Contains(Queried<EX_SecurityType>(() => HttpChannel.GetExSecurityType()), t => t.SecurityTypeCode == StockType.SH_CS_A);
            Assert.Contains(Queried<EX_OptionType>(() => HttpChannel.GetOptionType()), t => t.OptionTypeCode == OptionTypeCode.CALL);
            Assert.Contains(Queried<EX_FutureType>(() => HttpChannel.GetExFutureType()), t => t.FutureProductID == "IF");
            var rskTypes = Queried<RskType>(() => HttpChannel.GetRskTypeByEnable());
            Assert.All(new[] { Tuple.Create("A", RuleType.Security), Tuple.Create("AF", RuleType.Future), Tuple.Create("AO", RuleType.Option), Tuple.Create("E", RuleType.Global) },
                code => Assert.Equal(code.Item2, rskTypes.Single(t => t.TypeCode == code.Item1).Scope.Single()));
            Assert.Contains(Queried<EX_Stock_Extend>(HttpChannel.GetExStockExtend), e => e.MdSymbol == "600000.SH");
        }

        /// <summary>
        /// The records of the first query reply (QUYF) of type T that the query brings.
        /// </summary>
        private static List<T> Queried<T>(Action query)
        {
            List<T> data = null;
            Watch<T>(replies =>
            {
                query();
                data = WaitFor(replies, r => r.DataOp == DataOp.QUYF).Data;
            });
            return data;
        }

        /// <summary>
        /// 角色管理's menu dialog writes the ticked menus into the role, which UcRoleManagementVM
        /// uploads; the login's permission step then gives the role's users those menus.
        /// </summary>
        [Fact]
        public void ChangedRoleMenusAreTheNextLoginsMenus()
        {
            Watch<SysRole>(replies =>
            {
                HttpChannel.GetSysRole("NetTests.Roles");
                var role = WaitFor(replies, r => r.Source == "NetTests.Roles").Data.Single(r => r.RoleID == 3);
                role.MenuPermissions.Add(30);
                HttpChannel.UploadSysRole(role);
                Assert.Equal(ResultFlag.OK, WaitFor(replies, r => r.DataOp == DataOp.UPDF).Flag);
            });
            Watch<UserPermission>(replies =>
            {
                HttpChannel.GetUserPermission(fixture.Client);
                Assert.Contains(30, WaitFor(replies, r => r.JsonMsgNames == JsonMsgNames.UserPermission).Data.Single().MenuPermissions);
            });
        }
    }
}
