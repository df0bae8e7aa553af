/*
 * Wraps one order, either a single order or a basket leg, for the auto-cancel view. The
 * constructor resolves the stock, trading rule and order report, and takes the quote field and
 * tick offset for the order's side from AutoCancelManager's config. It then subscribes to market
 * data so Price follows the latest quote. EnableQuantity, EnableSell and EnableTrade read the
 * resolved report and rule each time they are accessed, so their answers change as orders fill.
 * Dispose removes both the stock subscription and the market data handler.
 */
namespace GALRETRA.UI.Controls {
    using Framework;
    using Net;
    using Structs;
    using System;
    using System.Linq;
    using Utility;

    /// <summary>
    /// Holds either SingleOrder or Leg, depending on the constructor used; EnableSell checks Leg
    /// first.
    /// </summary>
    public class AutoCancelObject : IDisposable {
        private com.galretra.api.TRXOrderReport orderReport;

        public AutoCancelObject(com.galretra.api.TRXSingleOrder singleOrder) {
            this.TradeUnit = singleOrder.TradeUnit;
            this.Quantity = singleOrder.Quantity;
            this.MdSymbol = singleOrder.Symbol + "." + singleOrder.Market.GetMarketName();
            // A side other than BUY or SELL leaves AskBidPriceType at its default and HeelPlate at
            // 0, so Price returns that quote field unadjusted.
            switch (singleOrder.Side) {
                case com.galretra.api.TRXSide.BUY:
                    this.AskBidPriceType = AutoCancelManager.Instance.AutoCancelConfig.AskPriceType;
                    this.HeelPlate = AutoCancelManager.Instance.AutoCancelConfig.BuyHeelPlate;
                    break;

                case com.galretra.api.TRXSide.SELL:
                    this.AskBidPriceType = AutoCancelManager.Instance.AutoCancelConfig.BidPriceType;
                    this.HeelPlate = AutoCancelManager.Instance.AutoCancelConfig.SellHeelPlate;
                    break;
            }
            this.SingleOrder = singleOrder;
            // Stock must be resolved before Rule, because the rule lookup uses the stock's
            // TradingRuleCode and falls back to the default code when no stock is found.
            this.Stock = DataCoach.Instance.GetStock(this.MdSymbol);
            this.Rule = DataCoach.Instance.GetTradingRule(this.Stock?.TradingRuleCode ?? default(TradeRuleType));
            this.OrderReport = DataCoach.Instance.GetOrderReportByClientOrderID(singleOrder.ClientOrderID);
            // This check runs after SingleOrder and OrderReport are set, because EnableQuantity
            // returns 0 without a report and EnableSell reads SingleOrder; the stock is subscribed
            // only when something can be cancelled and a sell is covered by position.
            if ((this.EnableQuantity > 0) && this.EnableSell) {
                HttpChannel.SubStock(this.MdSymbol);
            }
            // A StrategyID such as "AutoCancel:123" has its prefix removed, parses to 123 and,
            // being positive, replaces OrderReport with order 123's report. This runs after the
            // subscription check, so that check used the report found by ClientOrderID.
            if (singleOrder is com.galretra.api.TRXSingleOrderEx tRXSingleOrder && !tRXSingleOrder.StrategyID.IsEmpty() && long.TryParse(tRXSingleOrder.StrategyID.Replace("AutoCancel:", ""), out var orderId) && orderId > 0) {
                OrderReport = DataCoach.Instance.GetOrderInfo(orderId, 0L)?.TRXOrderReport;
            }
            // The symbol is passed as a lambda and OnMarket stores every update, which is what
            // Price reads.
            DataCoach.Instance.SubMarketData(() => this.MdSymbol, this.OnMarket);
        }

        /// <summary>
        /// The leg supplies no trade unit, so the caller passes it in; this path skips the
        /// StrategyID lookup of the single-order constructor.
        /// </summary>
        public AutoCancelObject(com.galretra.api.TRXBasketLeg leg, int tradeUnit) {
            this.TradeUnit = tradeUnit;
            this.Quantity = leg.Quantity;
            this.MdSymbol = leg.Symbol + "." + leg.Market.GetMarketName();
            this.Stock = DataCoach.Instance.GetStock(this.MdSymbol);
            switch (leg.Side) {
                case com.galretra.api.TRXSide.BUY:
                    this.AskBidPriceType = AutoCancelManager.Instance.AutoCancelConfig.AskPriceType;
                    this.HeelPlate = AutoCancelManager.Instance.AutoCancelConfig.BuyHeelPlate;
                    break;

                case com.galretra.api.TRXSide.SELL:
                    this.AskBidPriceType = AutoCancelManager.Instance.AutoCancelConfig.BidPriceType;
                    this.HeelPlate = AutoCancelManager.Instance.AutoCancelConfig.SellHeelPlate;
                    break;
            }
            this.Leg = leg;
            this.Rule = DataCoach.Instance.GetTradingRule(this.Stock?.TradingRuleCode ?? default(TradeRuleType));
            this.OrderReport = DataCoach.Instance.GetOrderReportByClientOrderID(leg.ClientOrderID);
            if ((this.EnableQuantity > 0) && this.EnableSell) {
                HttpChannel.SubStock(this.MdSymbol);
            }
            DataCoach.Instance.SubMarketData(() => this.MdSymbol, this.OnMarket);
        }

        public GALRETRA.UI.Structs.AskBidPriceType AskBidPriceType { get; }

        // 可撤单数量
        public long EnableQuantity {
            get {
                if ((this.OrderReport == null) || (this.Rule == null)) {
                    return 0;
                }
                // Uses the order named in the report's StrategyID when it parses as a number,
                // otherwise the report's own OrderID.
                long orderID = this.OrderReport.OrderID;
                if (long.TryParse(this.orderReport.As<com.galretra.api.impl.TRXOrderReportEx>().StrategyID.Replace("AutoCancel:", ""), out var mainID)) {
                    orderID = mainID;
                }

                var orderInfo = DataCoach.Instance.GetOrderInfo(orderID, 0);
                int lotSize = this.Rule.LotSize;
                // HK stocks use the stock's own lot size instead of the rule's.
                if ((this.Stock != null) && this.Stock.Exchange == Exchange.HK) {
                    lotSize = this.Stock.LotSize;
                }

                // Remaining quantity comes from the tracked order's LeavesQty, or else from
                // Quantity minus CumQty, and is rounded down to whole lots: 1250 left with a lot
                // of 100 gives 1200, and 80 left gives 0. A remainder of zero returns 0 directly,
                // without using the lot size.
                if (orderInfo != null) {
                    var i = (long)orderInfo.TRXOrderReport.LeavesQty;
                    if (i == 0) {
                        return i;
                    }
                    return (i / lotSize) * lotSize;
                }
                else {
                    var r = (long)(this.OrderReport.Quantity - this.OrderReport.CumQty);
                    if (r == 0) {
                        return r;
                    }
                    return (r / lotSize) * lotSize;
                }
            }
        }

        /// <summary>
        /// Only TRXSide.SELL is checked against the available position; other sides pass. A missing
        /// position counts as 0 available.
        /// </summary>
        public bool EnableSell {
            get {
                // The position is looked up by symbol, trade unit and market with an unknown side.
                // For example, 1200 cancellable against 1000 available gives false.
                if ((this.Leg != null) && (this.Leg.Side == com.galretra.api.TRXSide.SELL)) {
                    var avDl = DataCoach.Instance.GetPostion(this.Leg.Symbol, this.TradeUnit, this.Leg.Market, com.galretra.api.TRXSide.UNKNOWN,
                        com.galretra.api.impl.TRXOptionPositionType.UnknownOptionPositionType)?.AvailableQty ?? 0;
                    return this.EnableQuantity <= avDl;
                }
                if ((this.SingleOrder != null) && (this.SingleOrder.Side == com.galretra.api.TRXSide.SELL)) {
                    var avDl = DataCoach.Instance.GetPostion(this.SingleOrder.Symbol, this.TradeUnit, this.SingleOrder.Market,
                        com.galretra.api.TRXSide.UNKNOWN, com.galretra.api.impl.TRXOptionPositionType.UnknownOptionPositionType)?.AvailableQty ?? 0;
                    return this.EnableQuantity <= avDl;
                }
                return true;
            }
        }

        /// <summary>
        /// True for NEW, PARTIALLY_FILLED, FILLED, PENDING_NEW and UNKNOWN; without a report the
        /// status is the enum's default value.
        /// </summary>
        public bool EnableTrade {
            get {
                return (this.OrderStatus == com.galretra.api.TRXOrderStatus.NEW) || (this.OrderStatus == com.galretra.api.TRXOrderStatus.PARTIALLY_FILLED) ||
                       (this.OrderStatus == com.galretra.api.TRXOrderStatus.FILLED) || (this.OrderStatus == com.galretra.api.TRXOrderStatus.PENDING_NEW) ||
                       (this.OrderStatus == com.galretra.api.TRXOrderStatus.UNKNOWN);
            }
        }

        public int HeelPlate { get; }

        public com.galretra.api.TRXBasketLeg Leg { get; }
        /// <summary>
        /// Null until the first quote arrives through OnMarket.
        /// </summary>
        public com.dalbevan.galretra.mdapi.MarketData MarketData { get; private set; }
        public string MdSymbol { get; }

        public com.galretra.api.TRXOrderReport OrderReport {
            get {
                return this.orderReport;
            }
            set {
                this.orderReport = value;
            }
        }

        /// <summary>
        /// Falls back to the enum's default value when there is no order report.
        /// </summary>
        public com.galretra.api.TRXOrderStatus OrderStatus => this.OrderReport?.OrderStatus ?? default(com.galretra.api.TRXOrderStatus);

        /// <summary>
        /// Reads the quote property named like AskBidPriceType, then moves it by HeelPlate ticks.
        /// For example, 10.00 with a 0.01 tick and an offset of 2 gives 10.02, and an offset of -2
        /// gives 9.98. It returns 0 before the first quote or when no property matches, and with a
        /// non-zero offset also when there is no rule.
        /// </summary>
        public double Price {
            get {
                var priceType = this.AskBidPriceType.ToString();
                // The quote field is found by reflection, so each AskBidPriceType member name has
                // to match a MarketData property name; a non-matching name or a missing quote
                // leads to 0.
                var propertyInfo = this.MarketData?.GetType().GetProperty(priceType);
                if (propertyInfo != null) {
                    double price = (double) propertyInfo.FastGetValue(this.MarketData);
                    if (this.HeelPlate == 0) {
                        return price;
                    }

                    if (this.Rule != null) {
                        double tickSize;
                        // Rule codes without "HK" use one flat tick size; HK codes pick the band
                        // whose inclusive From..To range holds the price. When no band matches,
                        // the tick is 0, so the price comes back unchanged.
                        if (!this.Rule.TradingRuleCode.ToString().ToUpper().Contains("HK")) {
                            tickSize = this.Rule.TickSize;
                        }
                        else {
                            tickSize = this.Rule.TickRules.FirstOrDefault(i => (i.From <= price) && (price <= i.To))?.TickSize ?? 0;
                        }

                        // The sign of HeelPlate sets the direction of the move, and its size sets
                        // the number of ticks.
                        return (price + (tickSize * this.HeelPlate));
                    }
                }

                return 0;
            }
        }

        public long Quantity { get; }
        public EX_TradingRule Rule { get; }
        public com.galretra.api.TRXSingleOrder SingleOrder { get; set; }
        public EX_Stock Stock { get; }
        
        public object TickSize { get; }

        public int TradeUnit { get; }

        /// <summary>
        /// Both subscriptions made by the constructors are released here; the handler is identified
        /// by OnMarket.
        /// </summary>
        public void Dispose() {
            HttpChannel.UnSubStock(this.MdSymbol);
            DataCoach.Instance.UnSubMarketData(this.OnMarket);
        }

        private void OnMarket(com.dalbevan.galretra.mdapi.MarketData obj) {
            this.MarketData = obj;
        }
    }
}
