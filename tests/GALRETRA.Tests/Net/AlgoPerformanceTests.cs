/*
 * Places a TWAP buy and a plain sell of the same stock through HttpChannel and waits until both
 * are reported FILLED. It then reads the day's algo performance over REST from the query service
 * the fixture's server starts on a free port. Order reports arrive through MessageHub, and the
 * subscription is always removed in finally.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Xunit;

namespace GALRETRA.Tests.Net
{
    using com.galretra.api;
    using GALRETRA.UI.Net;
    using GALRETRA.UI.Net.Restful;
    using GALRETRA.UI.Utility;

    public partial class NetTests
    {
        /// <summary>
        /// The 算法绩效 screen's query (UcAlgoPerformanceHistoryViewModel) after a TWAP buy of 200
        /// at 10 and a plain sell of 100 at 12 of the same stock: the day's VWAP is 3200 / 300 and
        /// its TWAP 11, so the TWAP order gained (3200 / 300 - 10) * 200 and (11 - 10) * 200.
        /// </summary>
        [Fact]
        public void AlgoOrderIsReportedByTheAlgoPerformanceQuery()
        {
            var orders = new ConcurrentQueue<TRXOrderReport>();
            // Every report in each pushed batch is queued, so fills can be matched against the
            // orders sent.
            Action<NetData<List<TRXOrderReport>>> onOrders = data => data.Data.ForEach(orders.Enqueue);
            MessageHub.SubNetMsg(onOrders);
            try
            {
                int port = GALRETRA.Tests.Managing.TradingServerSession.FreePort();
                // The performance query is served on its own port, and RestfulHelper is pointed
                // there before any REST call.
                fixture.TradingServer.StartAlgoQuery(port, "Local");
                RestfulHelper.BaseUrl = "http://127.0.0.1:" + port;

                var algo = new TRXSingleOrder
                {
                    TradeUnit = 5001,
                    Symbol = "600036",
                    Market = TRXMarket.SH_A,
                    Side = TRXSide.BUY,
                    PriceType = TRXPriceType.LIMIT,
                    Price = 10,
                    Quantity = 200,
                    AlgoParameters = new TRXAlgoParameters { AlgoName = "TWAP", StartTime = DateTime.Now, EndTime = DateTime.Now.AddHours(1) }
                };
                var plain = new TRXSingleOrder
                {
                    TradeUnit = 5001,
                    Symbol = "600036",
                    Market = TRXMarket.SH_A,
                    Side = TRXSide.SELL,
                    PriceType = TRXPriceType.LIMIT,
                    Price = 12,
                    Quantity = 100
                };
                // Item1 of the returned tuple must be true for each order to count as sent.
                Assert.True(HttpChannel.NormalOrders(algo).Item1);
                Assert.True(HttpChannel.NormalOrders(plain).Item1);
                // The spin succeeds only when a FILLED report has come back for both orders,
                // matched by ClientOrderID, so the performance data covers both trades.
                Assert.True(SpinWait.SpinUntil(() => new[] { algo, plain }.All(
                    o => orders.Any(r => r.ClientOrderID == o.ClientOrderID && r.OrderStatus == TRXOrderStatus.FILLED)), Wait));

                var response = RestfulHelper.QueryCytaTixPerformanceByFundIdAndDate(new QueryCytaTixPerformanceRequest
                {
                    FundIds = "5001",
                    StartDate = DateTime.Now.Date,
                    EndDate = DateTime.Now.Date
                });
                Assert.True(response.Success);
                // Only the TWAP order gives a row; the plain sell only feeds the day's prices.
                var row = response.Data.Single();
                Assert.Equal("TWAP", row.OrderAlgoType);
                Assert.Equal(5001, row.AccountId);
                Assert.Equal(DateTime.Now.Date, row.TradingDay);
                // 2000 = 200 × 10, the TWAP buy's value alone; the sell's 100 × 12 = 1200 is not
                // counted.
                Assert.Equal(2000, row.Turnover);
                Assert.Equal(2000, row.BuyTurnover);
                Assert.Equal(1, row.OrderRate);
                // 3200 / 300 ≈ 10.6667 (2000 + 1200 over 300 shares), so the gain is 0.6667 × 200
                // ≈ 133.33, compared to six digits.
                Assert.Equal((3200.0 / 300 - 10) * 200, row.VwapSum, 6);
                // The day's TWAP of 10 and 12 is 11, so (11 − 10) × 200 = 200.
                Assert.Equal(200, row.TwapSum, 6);
            }
            finally
            {
                MessageHub.UnSubNetMsg(onOrders);
            }
        }
    }
}
