/*
 * Tests query calls on ManagingConnection against a server the base class starts. Each test calls
 * StartServer, may place orders with Fill and wait until they fill, then sends a query with its
 * own RequestID. It then takes the matching reply with Reply, either from a QuerySpi queue or from
 * a queue that ProtoReplies fills from OnProtoMessageArrived. The QuerySpi instance given to the
 * base constructor is the same one stored in spi, so the connection's callbacks land in the queues
 * the assertions read.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using Xunit;

namespace GALRETRA.Tests.Managing
{
    using com.cytatix.jalratra.common.netcomm.proto;
    using com.galretra.api;
    using com.galretra.api.impl;
    using com.galretra.api.managing;

    /// <summary>
    /// The query screens' queries beyond today's orders, trades, positions and cash, sent through
    /// ManagingConnection as HttpChannel sends them, against the trading server stand-in. User
    /// 1001 holds the trade units 5001 and 5002, 1,000,000 in cash each.
    /// </summary>
    public class QueryJobsTests : TradingServerSession
    {
        /// <summary>
        /// Hides the base spi field with the same object typed as QuerySpi, so the tests reach its
        /// extra queues without casts.
        /// </summary>
        private new readonly QuerySpi spi;

        /// <summary>
        /// Chains to the private constructor so one QuerySpi instance can be both passed to the
        /// base constructor and stored in the field; a base call's argument cannot otherwise be
        /// kept.
        /// </summary>
        public QueryJobsTests() : this(new QuerySpi())
        {
        }

        private QueryJobsTests(QuerySpi spi) : base(spi, 5001, 5002)
        {
            this.spi = spi;
        }

        /// <summary>
        /// Blocks until the order is FILLED, so any query sent afterwards sees the fill. Price is
        /// fixed at 10, so 100 shares make a value of 1000.
        /// </summary>
        private void Fill(int tradeUnit, long clientOrderId, TRXSide side, string symbol, TRXMarket market, long quantity)
        {
            // A limit order at price 10, so the fill's value is quantity times 10.
            connection.PlaceOrder(new TRXSingleOrder { TradeUnit = tradeUnit, ClientOrderID = clientOrderId, Symbol = symbol, Market = market, Side = side, PriceType = TRXPriceType.LIMIT, Price = 10, Quantity = quantity });
            WaitOrder(clientOrderId, TRXOrderStatus.FILLED);
        }

        [Fact]
        public void CreditQueriesShowWhatMarginBuyAndShortSaleOwe()
        {
            StartServer(0);
            Fill(5002, 1, TRXSide.MarginBuy, "600000", TRXMarket.SH_A, 100);
            Fill(5002, 2, TRXSide.ShortSell, "000001", TRXMarket.SZ_A, 200);

            // The three queries go out back to back, and each reply is matched by its RequestID
            // (11, 12, 13), so their arrival order does not matter.
            connection.QueryCreditAsset(new TRXCreditAssetQueryRequest { TradeUnit = 5002, RequestID = 11 }, 0);
            connection.QueryFinancingLiability(new TRXFinancingLiabilityQueryRequest { TradeUnit = 5002, RequestID = 12 }, default(DateTime), default(DateTime), 0);
            connection.QuerySecurityLiability(new TRXSecurityLiabilityQueryRequest { TradeUnit = 5002, RequestID = 13 }, default(DateTime), default(DateTime), 0);

            var asset = Reply(spi.CreditAssets, l => l.RequestID == 11).CreditAssets.Single();
            Assert.Equal(5002, asset.TradeUnit);
            // Margin buy 100 × 10 = 1000 plus short sale 200 × 10 = 2000 gives a total debit of
            // 3000.
            Assert.Equal(1000 + 2000, asset.TotalDebit);
            // Starting cash 1,000,000 plus the short sale's proceeds of 2000.
            Assert.Equal(1000000 + 2000, asset.CashAsset);
            var financing = Reply(spi.FinancingLiabilities, l => l.RequestID == 12);
            // IsLast confirms the single liability is the whole answer, not a first page.
            Assert.True(financing.IsLast);
            Assert.Equal(1000, financing.FinancingLiabilities.Single().TotalDebit);
            var shares = Reply(spi.SecurityLiabilities, l => l.RequestID == 13).SecurityLiabilities.Single();
            Assert.Equal("000001", shares.Symbol);
            Assert.Equal(TRXMarket.SZ_A, shares.Market);
            Assert.Equal(200, shares.ContractDayQty);
        }

        [Fact]
        public void CashRepayQueryListsTheRepayment()
        {
            StartServer(0);
            Fill(5002, 51, TRXSide.MarginBuy, "600000", TRXMarket.SH_A, 100);
            connection.SendCreditCashRepayRequest(new TRXCreditCashRepayRequest { TradeUnit = 5002, RequestID = 52, Amount = 400 });
            // Waits for the repayment's own reply before querying, so the list query cannot run
            // ahead of the repayment.
            Assert.True(SpinWait.SpinUntil(() => spi.CashRepays.Any(), Wait));

            connection.QueryCreditCashRepay(new TRXCreditCashQueryRequest { TradeUnit = 5002, RequestID = 53 }, 0);

            var repay = Reply(spi.CashRepayLists, l => l.RequestID == 53).Reports.Single();
            Assert.True(repay.IsSuccess);
            // The listed repayment carries the same OrderID as the reply to the repay request.
            Assert.Equal(spi.CashRepays.Single().OrderID, repay.OrderID);
            Assert.Equal(400, repay.TradeAmount);
        }

        /// <summary>
        /// The server keeps no history, so a history query answers with today's orders.
        /// </summary>
        [Fact]
        public void HistoryOrderQueryAnswersOnTheHistoryCallback()
        {
            StartServer(0);
            Fill(5001, 21, TRXSide.BUY, "600000", TRXMarket.SH_A, 100);

            // The range covers the last seven days up to now, which includes today's fill.
            connection.QueryHistoryOrders(new TRXOrderQueryRequest { TradeUnit = 5001, RequestID = 22 }, DateTime.Today.AddDays(-7), DateTime.Now);

            var order = Reply(spi.HistoryOrders, l => l.RequestID == 22).Orders.Single();
            Assert.Equal(21, order.ClientOrderID);
            Assert.Equal(TRXOrderStatus.FILLED, order.OrderStatus);
            // Confirms the answer went only to the history callback and not to the ordinary
            // order-list callback.
            Assert.Empty(spi.OrderLists);
        }

        /// <summary>
        /// The replies that ManagingConnection hands on to OnProtoMessageArrived, where UIClient
        /// takes them.
        /// </summary>
        private ConcurrentQueue<T> ProtoReplies<T>() where T : class
        {
            // Replies that arrive before this subscription are not captured, so callers subscribe
            // after their setup orders and before sending the query. The handler stays attached to
            // the connection.
            var replies = new ConcurrentQueue<T>();
            connection.OnProtoMessageArrived += (sender, message) =>
            {
                // Messages of other types pass through without being queued.
                if (message is T)
                {
                    replies.Enqueue((T)message);
                }
            };
            return replies;
        }

        /// <summary>
        /// 在途交易 lists the ETF creations filled today.
        /// </summary>
        [Fact]
        public void UnfinishedOrderQueryListsTheFilledCreation()
        {
            StartServer(0);
            Fill(5001, 61, TRXSide.Creation, "510050", TRXMarket.SH_A, 100);
            var replies = ProtoReplies<ClientUnfinishedOrderList>();

            connection.QueryUnfinishedOrder(new TRXUnfinishedOrderQueryRequest { TradeUnit = 5001, RequestID = 62 }, 0);

            var report = Reply(replies, l => l.RequestId == 62).Reports.Single();
            Assert.Equal("510050", report.Symbol);
            Assert.Equal(100, report.TradeQty);
        }

        /// <summary>
        /// 高频交易记录查询 counts each trade unit's orders and cancels on each market.
        /// </summary>
        [Fact]
        public void UnusualTradeQueryCountsTheOrdersAndCancels()
        {
            StartServer(60000);
            connection.PlaceOrder(new TRXSingleOrder { TradeUnit = 5001, ClientOrderID = 71, Symbol = "600000", Market = TRXMarket.SH_A, Side = TRXSide.BUY, PriceType = TRXPriceType.LIMIT, Price = 10, Quantity = 100 });
            // Waits for NEW to learn the server's OrderID, which the cancel request needs.
            connection.CancelOrder(new TRXOrderCancelRequest { TradeUnit = 5001, OrderID = WaitOrder(71, TRXOrderStatus.NEW).OrderID });
            WaitOrder(71, TRXOrderStatus.CANCELED);
            connection.PlaceOrder(new TRXSingleOrder { TradeUnit = 5001, ClientOrderID = 72, Symbol = "000001", Market = TRXMarket.SZ_A, Side = TRXSide.BUY, PriceType = TRXPriceType.LIMIT, Price = 10, Quantity = 100 });
            // Order 72 is left open and never canceled, so only the SH side has a cancel.
            WaitOrder(72, TRXOrderStatus.NEW);
            var replies = ProtoReplies<ClientUnusualTradeReportList>();

            connection.QueryUnusualTradeRequest(73, 0, 5001, DateTime.Today, DateTime.Today);

            var report = Reply(replies, l => l.RequestId == 73).Reports.Single();
            Assert.Equal(1, report.ShCancelNum);
            // One SH order and one SH cancel give a rate of 1 / 1 = 1.0.
            Assert.Equal(1.0, report.ShCancelRate);
            Assert.Equal(0, report.SzCancelNum);
            // Order 71 on SH plus order 72 on SZ make two orders.
            Assert.Equal(2, report.TotalOrderNum);
        }

        [Fact]
        public void QueryOfWhatTheServerKeepsNoneOfAnswersAnEmptyLastPage()
        {
            StartServer(0);
            var replies = ProtoReplies<OptionExerciseDebtReportList>();

            connection.QueryOptionExerciseDebtRequest(31, 5001);

            var list = Reply(replies, l => l.RequestId == 31);
            Assert.True(list.IsSuccess);
            Assert.True(list.IsLast);
            Assert.Empty(list.Messages);
        }

        [Fact]
        public void TradeUnitStatusQueryReportsEachTradeUnit()
        {
            StartServer(0);

            connection.QueryTradeUnitStatus(new TRXTradeUnitStatusQueryRequest { RequestID = 41 });

            // Polls until one notice per trade unit given to the base constructor (5001, 5002) has
            // arrived, or Wait runs out.
            Assert.True(SpinWait.SpinUntil(() => spi.TradeUnitStates.Count == 2, Wait));
            // Sorted before comparing because the notices can arrive in any order.
            Assert.Equal(new[] { 5001, 5002 }, spi.TradeUnitStates.Select(s => s.TradeUnit).OrderBy(u => u));
            Assert.All(spi.TradeUnitStates, s => Assert.Equal(TRXTradeUnitConnectStatus.Connected, s.ConnStatus));
        }

        /// <summary>
        /// Records the query callbacks the shared Spi leaves empty.
        /// </summary>
        internal class QuerySpi : ManagingConnectionTests.Spi, ManagingSpi
        {
            /// <summary>
            /// ConcurrentQueue lets the connection's callbacks enqueue while the test thread polls
            /// through Reply and SpinUntil.
            /// </summary>
            public readonly ConcurrentQueue<TRXUICreditAssetList> CreditAssets = new ConcurrentQueue<TRXUICreditAssetList>();
            public readonly ConcurrentQueue<TRXUIFinancingLiabilityList> FinancingLiabilities = new ConcurrentQueue<TRXUIFinancingLiabilityList>();
            public readonly ConcurrentQueue<TRXUISecurityLiabilityList> SecurityLiabilities = new ConcurrentQueue<TRXUISecurityLiabilityList>();
            public readonly ConcurrentQueue<TRXOrderReportList> HistoryOrders = new ConcurrentQueue<TRXOrderReportList>();
            public readonly ConcurrentQueue<TRXCreditCashRepayReportList> CashRepayLists = new ConcurrentQueue<TRXCreditCashRepayReportList>();
            public readonly ConcurrentQueue<TRXTradeUnitConnStatusNotice> TradeUnitStates = new ConcurrentQueue<TRXTradeUnitConnStatusNotice>();

            /// <summary>
            /// These methods hide the base Spi's methods with new. Because the class names
            /// ManagingSpi again in its declaration, it re-implements that interface, so calls made
            /// through ManagingSpi reach these methods rather than the base ones.
            /// </summary>
            public new void OnQueryUICreditAsset(TRXUICreditAssetList list) => CreditAssets.Enqueue(list);
            public new void OnQueryUIFinancingLiability(TRXUIFinancingLiabilityList list) => FinancingLiabilities.Enqueue(list);
            public new void OnQueryUISecurityLiability(TRXUISecurityLiabilityList list) => SecurityLiabilities.Enqueue(list);
            public new void OnQueryHistoryOrder(TRXOrderReportList list) => HistoryOrders.Enqueue(list);
            public new void OnQueryCreditCashReapy(TRXCreditCashRepayReportList list) => CashRepayLists.Enqueue(list);
            public new void OnTradeUnitStatus(TRXTradeUnitConnStatusNotice notice) => TradeUnitStates.Enqueue(notice);
        }
    }
}
