using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using Google.Protobuf;
using Xunit;

namespace GALRETRA.Tests.Managing
{
    using com.cytatix.jalratra.common.netcomm.proto;
    using com.galretra.api;
    using com.galretra.api.impl;
    using com.galretra.api.managing;

    /// <summary>
    /// The credit, futures, option, IPO, market-order, rights, vote and conversion jobs against the
    /// trading server stand-in started with records.json: user 1001 holds the normal trade unit
    /// 5001, the credit unit 5002, the futures unit 5006 and the option unit 5007 (whose stock
    /// account is 5001). Replies ManagingConnection does not convert arrive on
    /// OnProtoMessageArrived.
    /// </summary>
    public class TradeKindsTests : TradingServerSession
    {
        private new readonly KindsSpi spi;
        private readonly ConcurrentQueue<IMessage> replies = new ConcurrentQueue<IMessage>();

        public TradeKindsTests() : this(new KindsSpi())
        {
        }

        private TradeKindsTests(KindsSpi spi) : base(spi, 5001, 5002, 5006, 5007)
        {
            this.spi = spi;
            connection.OnProtoMessageArrived += (sender, msg) => replies.Enqueue(msg);
            StartServer(0, "records.json");
        }

        private T Reply<T>(Func<T, bool> match) where T : IMessage
        {
            return (T)Reply(replies, m => m is T && match((T)m));
        }

        /// <summary>
        /// 融资融券: a margin buy's debt is a contract of its symbol and market, which a cash
        /// repayment can name (现金还款 by contract).
        /// </summary>
        [Fact]
        public void FinancingLiabilityIsAContractThatCashRepayNames()
        {
            connection.PlaceOrder(new TRXSingleOrder { TradeUnit = 5002, ClientOrderID = 1, Symbol = "600000", Market = TRXMarket.SH_A, Side = TRXSide.MarginBuy, PriceType = TRXPriceType.LIMIT, Price = 10, Quantity = 100 });
            WaitOrder(1, TRXOrderStatus.FILLED);

            connection.QueryFinancingLiability(new TRXFinancingLiabilityQueryRequest { TradeUnit = 5002, RequestID = 2 }, default(DateTime), default(DateTime), 0);
            var debt = Reply(spi.FinancingLiabilities, l => l.RequestID == 2).FinancingLiabilities.Single();
            Assert.Equal("600000", debt.Symbol);
            Assert.Equal(TRXMarket.SH_A, debt.Market);
            Assert.Equal(1000, debt.TotalDebit);
            Assert.False(string.IsNullOrEmpty(debt.ContractCode));

            connection.SendCreditCashRepayRequest(new TRXCreditCashRepayRequest { TradeUnit = 5002, RequestID = 3, Amount = 400, ContractID = debt.ContractCode });
            var repay = Reply(spi.CashRepays, r => r.RequestID == 3);
            Assert.Equal(400, repay.TradeAmount);
        }

        /// <summary>
        /// 融资融券's 可融买入数量, 可融卖出数量 and 可买数量: after a margin buy of 100 600000 at 10,
        /// the credit unit can borrow its cash and the shares at their conversion rate (1000 × 0.7)
        /// less the debt (1000), on either position type (its balance's 可融资金, which bounds
        /// 可融买入数量), sell short as much (the shares still lent are worth more), and buy
        /// collateral with its cash.
        /// </summary>
        [Fact]
        public void CreditAssetTellsWhatCanBeBorrowedAndBought()
        {
            connection.PlaceOrder(new TRXSingleOrder { TradeUnit = 5002, ClientOrderID = 81, Symbol = "600000", Market = TRXMarket.SH_A, Side = TRXSide.MarginBuy, PriceType = TRXPriceType.LIMIT, Price = 10, Quantity = 100 });
            WaitOrder(81, TRXOrderStatus.FILLED);

            connection.QueryCreditAsset(new TRXCreditAssetQueryRequest { TradeUnit = 5002, RequestID = 82 }, 0);
            connection.QueryBalance(new TRXBalanceQueryRequest { TradeUnit = 5002, RequestID = 83 }, 0);

            var asset = Reply(spi.CreditAssets, l => l.RequestID == 82).CreditAssets.Single();
            Assert.Equal(1000000 + 700 - 1000, asset.AvailableMarginBuy, 6);
            Assert.Equal(1000000 + 700 - 1000, asset.AvailableToShortSell, 6);
            Assert.Equal(1000000, asset.AvailableBuyCollateral, 6);
            var balance = Reply(spi.BalanceLists, l => l.RequestID == 83).Balances.Single();
            Assert.Equal(asset.AvailableMarginBuy, balance.NormalBorrowingCash, 6);
            Assert.Equal(asset.AvailableMarginBuy, balance.SpecialBorrowingCash, 6);
        }

        /// <summary>
        /// 融资负债 and 可还金额: a contract repaid in full is told to the trade unit, as a fill is
        /// (a second AccountChangingMsg of its symbol), and the liabilities still list it with
        /// nothing owed, so the screen's merged row shows it paid.
        /// </summary>
        [Fact]
        public void RepaidContractIsRepliedWithNothingOwed()
        {
            connection.PlaceOrder(new TRXSingleOrder { TradeUnit = 5002, ClientOrderID = 91, Symbol = "600000", Market = TRXMarket.SH_A, Side = TRXSide.MarginBuy, PriceType = TRXPriceType.LIMIT, Price = 10, Quantity = 100 });
            WaitOrder(91, TRXOrderStatus.FILLED);

            connection.SendCreditCashRepayRequest(new TRXCreditCashRepayRequest { TradeUnit = 5002, RequestID = 92, Amount = 1000 });

            Assert.True(SpinWait.SpinUntil(() => replies.OfType<AccountChangingMsg>().Count(m => m.Account == 5002 && m.Symbol == "600000") == 2, Wait));
            connection.QueryFinancingLiability(new TRXFinancingLiabilityQueryRequest { TradeUnit = 5002, RequestID = 93 }, default(DateTime), default(DateTime), 0);
            Assert.Equal(0, Reply(spi.FinancingLiabilities, l => l.RequestID == 93).FinancingLiabilities.Single().TotalDebit);
        }

        /// <summary>
        /// 可融证券查询 (and 融资融券's 可融数量): the shares lent to the credit unit, less those its
        /// short sales owe, which are a debt on the lent shares' position type (融资融券's 可还数量
        /// counts the debts of the chosen one).
        /// </summary>
        [Fact]
        public void BorrowingSecurityQueryTakesTheShortSalesFromTheSharesLent()
        {
            connection.PlaceOrder(new TRXSingleOrder { TradeUnit = 5002, ClientOrderID = 11, Symbol = "000001", Market = TRXMarket.SZ_A, Side = TRXSide.ShortSell, PriceType = TRXPriceType.LIMIT, Price = 10, Quantity = 200 });
            WaitOrder(11, TRXOrderStatus.FILLED);

            connection.QueryBorrowingSecurity(new TRXBorrowingSecurityQueryRequest { TradeUnit = 5002, RequestID = 12 }, 0);
            connection.QuerySecurityLiability(new TRXSecurityLiabilityQueryRequest { TradeUnit = 5002, RequestID = 13 }, default(DateTime), default(DateTime), 0);

            var security = Reply(spi.BorrowingSecurities, l => l.RequestID == 12).BorrowingSecuritys.Single(s => s.Symbol == "000001");
            Assert.Equal(TRXMarket.SZ_A, security.Market);
            Assert.Equal(100000 - 200, security.AvailableToBorrowQty);
            Assert.Equal(200, security.RealSellAmount);
            Assert.Equal(TRXCreditPositionType.NormalPosition, Reply(spi.SecurityLiabilities, l => l.RequestID == 13).SecurityLiabilities.Single().PositionType);
        }

        /// <summary>
        /// 期货交易: an opening buy of a seeded contract fills into a long position, and 期货资产查询
        /// shows the margin it holds (price × multiplier 300 × ratio 0.12).
        /// </summary>
        [Fact]
        public void FuturesOrderFillsIntoAPositionThatHoldsMargin()
        {
            connection.PlaceOrder(new TRXSingleOrder { TradeUnit = 5006, ClientOrderID = 21, Symbol = "IF2703", Market = TRXMarket.CFFEX, Side = TRXSide.BUY, OpenClose = TRXOpenClose.OPEN, PriceType = TRXPriceType.LIMIT, Price = 3900, Quantity = 2 });
            WaitOrder(21, TRXOrderStatus.FILLED);

            connection.QueryPosition(new TRXPositionQueryRequest { TradeUnit = 5006, RequestID = 22 }, 0);
            connection.QueryFutureAsset(23, 5006, 0);

            var position = Reply(spi.PositionLists, l => l.RequestID == 22).Positions.Single();
            Assert.Equal("IF2703", position.Symbol);
            Assert.Equal(TRXSide.BUY, position.Side);
            Assert.Equal(2, position.LatestQty);
            var asset = Reply<ClientFutureAssetReportList>(l => l.RequestId == 23).Reports.Single();
            Assert.Equal(3900 * 2 * 300 * 0.12, asset.CurrentMargin, 6);
            Assert.Equal(1000000 - asset.CurrentMargin, asset.AvailableBalance, 6);
        }

        /// <summary>
        /// 新股申购 then 新股中签查询: the subscription of the seeded IPO (placed on its subscription
        /// symbol) comes back as a result of its security with the lot won.
        /// </summary>
        [Fact]
        public void IpoSubscriptionGetsAResult()
        {
            connection.PlaceExtraOrder(new TRXSingleOrderEx { TradeUnit = 5001, ClientOrderID = 31, Symbol = "732999", Market = TRXMarket.SH_A, Side = TRXSide.BUY, PriceType = TRXPriceType.LIMIT, Price = 12.5, Quantity = 5000, ExtraTradingType = TRXExtraTradingRequestType.IPO });
            WaitOrder(31, TRXOrderStatus.FILLED);

            connection.QueryApplyingNewIPOResultRequest(32, 5001, DateTime.Today, DateTime.Now, 0);

            var result = Reply<ApplyingNewStockIPOResultList>(l => l.RequestId == 32).Messages.Single();
            Assert.Equal("603999", result.Symbol);
            Assert.Equal(1000, result.IpoLuckyQyt);
            Assert.Equal(12500, result.IpoLuckyAmount);
        }

        /// <summary>
        /// 证券交易: a market order (sent without a price) fills at the stock's last close.
        /// </summary>
        [Fact]
        public void MarketOrderFillsAtTheLastClose()
        {
            connection.PlaceOrder(new TRXSingleOrder { TradeUnit = 5001, ClientOrderID = 61, Symbol = "600000", Market = TRXMarket.SH_A, Side = TRXSide.BUY, PriceType = TRXPriceType.BEST5_OR_CANCEL, Price = 0, Quantity = 100 });

            Assert.Equal(10.30, WaitOrder(61, TRXOrderStatus.FILLED).AvgPrice, 6);
        }

        /// <summary>
        /// 增发配股: the seeded rights are listed as rights, and subscribing them pays for the new
        /// shares and uses the rights up.
        /// </summary>
        [Fact]
        public void RightsSubscriptionUsesTheRightsHeld()
        {
            connection.PlaceExtraOrder(new TRXSingleOrderEx { TradeUnit = 5001, ClientOrderID = 41, Symbol = "080001", Market = TRXMarket.SZ_A, Side = TRXSide.BUY, PriceType = TRXPriceType.LIMIT, Price = 8, Quantity = 600, ExtraTradingType = TRXExtraTradingRequestType.RightsOffering });
            WaitOrder(41, TRXOrderStatus.FILLED);

            connection.QueryPosition(new TRXPositionQueryRequest { TradeUnit = 5001, RequestID = 42 }, 0);

            var rights = (TRXPositionEx)Reply(spi.PositionLists, l => l.RequestID == 42).Positions.Single(p => p.Symbol == "080001");
            Assert.Equal(TRXStockPositionType.RightsOfferingPositionType, rights.StockPositionType);
            Assert.Equal(400, rights.LatestQty);
        }

        /// <summary>
        /// 网络投票: a vote (the vote code bought at the proposal code) fills but books no position.
        /// </summary>
        [Fact]
        public void VoteBooksNoPosition()
        {
            connection.PlaceExtraOrder(new TRXSingleOrderEx { TradeUnit = 5001, ClientOrderID = 51, Symbol = "360001", Market = TRXMarket.SZ_A, Side = TRXSide.BUY, PriceType = TRXPriceType.LIMIT, Price = 1, Quantity = 1, ExtraTradingType = TRXExtraTradingRequestType.OnlineVoting });
            WaitOrder(51, TRXOrderStatus.FILLED);

            connection.QueryPosition(new TRXPositionQueryRequest { TradeUnit = 5001, RequestID = 52 }, 0);

            Assert.DoesNotContain(Reply(spi.PositionLists, l => l.RequestID == 52).Positions, p => p.Symbol == "360001");
        }

        /// <summary>
        /// 转股及回售: a conversion of the seeded bonds of 600000 (on their conversion code, sent
        /// without a price as the screen does) brings in the shares their face value buys at the
        /// conversion price (100 × 100 / 8), and a put-back pays the put price; both take the bonds.
        /// </summary>
        [Fact]
        public void ConversionAndPutBackTakeTheBonds()
        {
            connection.PlaceExtraOrder(new TRXSingleOrderEx { TradeUnit = 5001, ClientOrderID = 71, Symbol = "190059", Market = TRXMarket.SH_A, Side = TRXSide.BUY, PriceType = TRXPriceType.LIMIT, Quantity = 100, ExtraTradingType = TRXExtraTradingRequestType.Convert });
            WaitOrder(71, TRXOrderStatus.FILLED);
            connection.PlaceExtraOrder(new TRXSingleOrderEx { TradeUnit = 5001, ClientOrderID = 72, Symbol = "182059", Market = TRXMarket.SH_A, Side = TRXSide.BUY, PriceType = TRXPriceType.LIMIT, Quantity = 100, ExtraTradingType = TRXExtraTradingRequestType.PutBack });
            WaitOrder(72, TRXOrderStatus.FILLED);

            connection.QueryPosition(new TRXPositionQueryRequest { TradeUnit = 5001, RequestID = 73 }, 0);
            connection.QueryBalance(new TRXBalanceQueryRequest { TradeUnit = 5001, RequestID = 74 }, 0);

            var positions = Reply(spi.PositionLists, l => l.RequestID == 73).Positions;
            Assert.Equal(800, positions.Single(p => p.Symbol == "110059").LatestQty);
            Assert.Equal(1250, positions.Single(p => p.Symbol == "600000").LatestQty);
            Assert.Equal(1000000 + 100 * 100.30, Reply(spi.BalanceLists, l => l.RequestID == 74).Balances.Single().AvailableBalance, 6);
        }

        /// <summary>
        /// 期权交易: a bought option is held long (权利方, which the position's double-click closes by
        /// selling), a written one short (义务方) or, written covered, covered (备兑方).
        /// </summary>
        [Fact]
        public void OptionPositionsTellHowTheyAreHeld()
        {
            connection.PlaceOrder(new TRXSingleOrder { TradeUnit = 5007, ClientOrderID = 81, Symbol = "10009001", Market = TRXMarket.SH_OPTION, Side = TRXSide.BUY, OpenClose = TRXOpenClose.OPEN, PriceType = TRXPriceType.LIMIT, Price = 0.085, Quantity = 2 });
            connection.PlaceOrder(new TRXSingleOrder { TradeUnit = 5007, ClientOrderID = 82, Symbol = "10009002", Market = TRXMarket.SH_OPTION, Side = TRXSide.SELL, OpenClose = TRXOpenClose.OPEN, PriceType = TRXPriceType.LIMIT, Price = 0.038, Quantity = 1 });
            connection.PlaceOrder(new TRXSingleOrder { TradeUnit = 5007, ClientOrderID = 83, Symbol = "10009001", Market = TRXMarket.SH_OPTION, Side = TRXSide.SELL, OpenClose = TRXOpenClose.OPEN, PriceType = TRXPriceType.LIMIT, Price = 0.085, Quantity = 1, IsCovered = true });
            WaitOrder(83, TRXOrderStatus.FILLED);

            connection.QueryPosition(new TRXPositionQueryRequest { TradeUnit = 5007, RequestID = 84 }, 0);

            var positions = Reply(spi.PositionLists, l => l.RequestID == 84).Positions.Cast<TRXPositionEx>().ToList();
            Assert.Equal(TRXOptionPositionType.LongPosition, positions.Single(p => p.Side == TRXSide.BUY).OptionPositionType);
            Assert.Equal(TRXOptionPositionType.ShortPosition, positions.Single(p => p.Symbol == "10009002").OptionPositionType);
            Assert.Equal(TRXOptionPositionType.CoveredPosition, positions.Single(p => p.Symbol == "10009001" && p.Side == TRXSide.SELL).OptionPositionType);
        }

        /// <summary>
        /// 备兑锁定: a lock takes the shares from the option unit's stock account 5001; they are
        /// then what 备兑证券 lists and what an unlock can give back (可用数量).
        /// </summary>
        [Fact]
        public void CoveredLockMovesTheSharesFromTheStockAccount()
        {
            connection.PlaceOrder(new TRXSingleOrder { TradeUnit = 5001, ClientOrderID = 91, Symbol = "510050", Market = TRXMarket.SH_A, Side = TRXSide.BUY, PriceType = TRXPriceType.LIMIT, Price = 2.66, Quantity = 30000 });
            WaitOrder(91, TRXOrderStatus.FILLED);
            connection.PlaceCoveredSecuritiesTransferInstrument(new TRXCoveredSecuritiesTransferOrder { OptionTradeUnit = 5007, CommonStockTradeUnit = "5001", ClientOrderID = 92, Symbol = "510050", Market = TRXMarket.SH_A, Side = TRXOptionCoveredSecuritiesFrozenSide.FrozenCoveredSecurities, Quantity = 20000 });
            Assert.Equal(OrdStatus.Filled, Reply<CoveredSecuritiesFrozenReport>(r => r.ClOrdId == 92).Status);

            connection.QueryPosition(new TRXPositionQueryRequest { TradeUnit = 5001, RequestID = 93 }, 0);
            connection.OptionCoveredSecuritiesTransferQuery(new TRXCoveredSecuritiesTransferQueryRequest { RequestID = 94, OptionTradeUnit = 5007, CommonStockTradeUnit = "5001", Symbol = "510050", Market = TRXMarket.SH_A, Side = TRXOptionCoveredSecuritiesFrozenSide.UnFrozenCoveredSecurities });
            connection.QueryOptionCoveredSecuritiesRequest(95, 5007);

            Assert.Equal(10000, Reply(spi.PositionLists, l => l.RequestID == 93).Positions.Single(p => p.Symbol == "510050").LatestQty);
            Assert.Equal(20000, Reply<OptionCoveredTransferAvailableSecurityList>(l => l.RequestId == 94).Messages.Single().AvailableQty);
            Assert.Equal(20000, Reply<OptionCoveredSecuritiesReportList>(l => l.RequestId == 95).Messages.Single(c => c.Symbol == "510050").CoveredLockQty);
        }

        private class KindsSpi : QueryJobsTests.QuerySpi, ManagingSpi
        {
            public readonly ConcurrentQueue<TRXBorrowingSecurityList> BorrowingSecurities = new ConcurrentQueue<TRXBorrowingSecurityList>();

            public new void OnQueryBorrowingSecurity(TRXBorrowingSecurityList list) => BorrowingSecurities.Enqueue(list);
        }
    }
}
