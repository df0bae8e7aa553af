using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using Google.Protobuf;
using Xunit;

namespace GALRETRA.Tests.Net
{
    using com.cytatix.jalratra.common.netcomm.proto;
    using com.galretra.api;
    using com.galretra.api.impl;
    using com.dalbevan.galretra.mdapi;
    using GALRETRA.UI.Net;
    // Named one by one: GALRETRA.UI.Structs has its own ExDestination and ETFReplaceFlag.
    using EX_Stock = GALRETRA.UI.Structs.EX_Stock;
    using EX_Future = GALRETRA.UI.Structs.EX_Future;
    using StockStatus = GALRETRA.UI.Structs.StockStatus;

    /// <summary>
    /// The securities base data DataCoach keeps, queried through HttpChannel on the fixture's
    /// logged-in UIClient from the records.json the trading stand-in starts with. The replies are
    /// read where UIClient's connection raises them: UIClient's handler of them names EX_ETFSecurity
    /// and other types that derive from the CSS BaseViewModel (see NetFixture), so Mono cannot
    /// compile it and nothing reaches MessageHub; the test's handler goes ahead of it.
    /// </summary>
    public partial class NetTests
    {
        [Fact]
        public void SeededSecuritiesAreAnsweredToTheSecuritiesQueries()
        {
            var replies = new ConcurrentQueue<IMessage>();
            EventHandler<IMessage> onReply = (sender, message) => replies.Enqueue(message);
            var connection = fixture.Client.Connection;
            connection.OnProtoMessageArrived = onReply + connection.OnProtoMessageArrived;
            try
            {
                Assert.True(HttpChannel.QuerySecuritiesInfo(TRXQuerySecuritiesType.QueryCommonSecurity, new DateTime(1970, 1, 1)));
                Assert.True(SpinWait.SpinUntil(() => replies.OfType<CommonSecurityList>().Any(), Wait));
                var stocks = replies.OfType<CommonSecurityList>().First();
                Assert.True(stocks.IsSuccess && stocks.IsLast);
                Assert.Equal(stocks.Messages.Count, stocks.SecuritySize);
                var stock = stocks.Messages.Single(s => s.SymbolWithSuffix == "600000.SH");
                Assert.Equal("600000", stock.Symbol);
                Assert.Equal("浦发银行", stock.ShortName);
                Assert.Equal(100, stock.LotSize);
                Assert.Equal(10.3, stock.PreClose);
                Assert.Equal(ExDestination.ShA, stock.Destination);
                Assert.Equal(19991110, stock.ListDate);
                Assert.Contains(stocks.Messages, s => s.SymbolWithSuffix == "000001.SZ" && s.Destination == ExDestination.SzA);

                // The ETF screens' query of one ETF with its legs.
                Assert.True(HttpChannel.QuerySecuritiesInfo(TRXQuerySecuritiesType.QueryETF, new DateTime(1970, 1, 1), "510050", TRXMarket.SH_A, true));
                Assert.True(SpinWait.SpinUntil(() => replies.OfType<ETFList>().Any(), Wait));
                var etf = replies.OfType<ETFList>().First().Messages.Single();
                Assert.Equal("510050.SH", etf.SymbolWithSuffix);
                Assert.Equal(ETFCreationRedeptionStatus.AllowCreationRedemption, etf.Status);
                Assert.Equal(900000, etf.LotSize);
                var leg = etf.Legs.Single();
                Assert.Equal("600000.SH", leg.SymbolWithSuffix);
                Assert.Equal(ExDestination.ShA, leg.Destination);
                Assert.Equal(230000, leg.Quantity);
                Assert.Equal(ETFReplaceFlag.CashReplace, leg.ReplaceFlag);
            }
            finally
            {
                connection.OnProtoMessageArrived -= onReply;
            }
        }

        /// <summary>
        /// 期货展期's far-contract picker offers a contract of the near one's product (the same
        /// first two letters) whose last trading day is later, from the futures-contract query.
        /// </summary>
        [Fact]
        public void FuturesQueryGivesTheRollAFarContract()
        {
            var futures = Queried<EX_Future>(HttpChannel.QueryFuture);
            var near = futures.Single(f => f.MdSymbol == "IF2703.CFFEX");
            Assert.Contains(futures, f => f.MdSymbol.StartsWith("IF") && f.LastTradeDate > near.LastTradeDate);
        }

        /// <summary>
        /// A quotation on its stock (EX_Stock.MarketData, where DataCoach puts it): limits at 11.33
        /// and 9.27 with the best prices between them, then offered at the lower limit.
        /// </summary>
        [Fact]
        public void QuotationSetsTheStocksLimitsAndStatus()
        {
            var stock = new EX_Stock { MdSymbol = "600000.SH", Symbol = "600000" };
            stock.MarketData = new MarketData { UpperLimitPrice = 11.33, LowerLimitPrice = 9.27, AskPrice1 = 10.36, BidPrice1 = 10.35 };
            Assert.Equal(11.33, stock.HighLimit);
            Assert.Equal(9.27, stock.LowLimit);
            Assert.Equal(StockStatus.None, stock.StockStatus);

            // Offered at the lower limit.
            stock.MarketData = new MarketData { UpperLimitPrice = 11.33, LowerLimitPrice = 9.27, AskPrice1 = 9.27, BidPrice1 = 9.26 };
            Assert.Equal(StockStatus.DownLimit, stock.StockStatus);
        }
    }
}
