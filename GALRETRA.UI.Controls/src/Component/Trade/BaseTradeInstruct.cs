/*
 * Holds the order-entry state for placing an order against an existing instruction. The
 * constructor copies everything from an InstructOrderModel: side, price bounds, allowed price
 * types, quantity-or-amount mode and the instrument. Live quotes arrive through OnMarketData,
 * which stores the quote, updates the limit flags and stock status, and calls CreatePrice to
 * derive a follow price from a book level plus HeelPlate ticks. AskBidType, HeelPlate and IsLock
 * steer that derivation, and CheckOrder keeps the entrusted price within the instruction's limit
 * before the base checks run. Changes to the instruction's available quantity or amount flow back
 * through a PropertyChanged handler, which Clear detaches.
 */
using com.cytatix.jalratra.common.netcomm.proto;
using com.dalbevan.galretra.mdapi;
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Structs.Units;
using GALRETRA.UI.Utility;
using Prism.Mvvm;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Media;
using Side = com.cytatix.jalratra.common.netcomm.proto.Side;
using AccountType = GALRETRA.UI.Structs.AccountType;

namespace GALRETRA.UI.Controls.Component.Trade
{
    /// <summary>
    /// 指令下单
    /// </summary>
    public class BaseTradeInstruct : BaseTrade
    {
        private Range amountRange;

        private AskBidPriceType askBidType;

        private double availableAmount;

        private Visibility availableAmountVisibility;

        private long availableQty;

        private Visibility availableQtyVisibility;

        /// <summary>
        /// Number of ticks CreatePrice adds to the chosen book price; see HeelPlate.
        /// </summary>
        private int heelPlate;

        private bool isLock;

        private bool isLowerLimitPrice;

        private bool isSelected;

        private bool isUpperLimitPrice;

        private double lastPrice;

        private double preClose;

        private Range qtyRange;

        private StockStatus stockStatus;

        private Visibility algoParamsVisibility;

        /// <summary>
        /// Price bounds are set only by SetMaxMinPrice, and only for a limit instruction; otherwise
        /// both stay 0.
        /// </summary>
        private double maxPrice;

        private double minPrice;

        /// <summary>
        /// 持仓信息
        /// </summary>
        private TRXPosition position;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="instructOrderModel"></param>
        public BaseTradeInstruct(InstructOrderModel instructOrderModel)
        {
            // The instruction's account becomes the trade unit, which OnPosition and the position
            // lookup below match against.
            TradeUnit = instructOrderModel.Content.Account;

            switch (instructOrderModel.Content.Side)
            {
                case Side.Buy:

                    // For Buy, MarginSide is set to BUY before the flags, so the direction check
                    // after the switch keeps it on the buy path.
                    MarginSide = GALRETRA.UI.Structs.Side.BUY;
                    IsSell = false;
                    IsBuy = true;

                    break;

                case Side.Sell:

                    IsBuy = false;
                    IsSell = true;

                    break;

                default:

                    // Any other side, for example a margin buy or a short sell, is cast directly
                    // into the UI side enum and also mapped through Converter for SelectedSide.
                    MarginSide = (GALRETRA.UI.Structs.Side)instructOrderModel.Content.Side;

                    SelectedSide = Converter(instructOrderModel.Content.Side);

                    break;
            }

            // This check runs after the switch and sets the direction. When MarginSide is not one
            // of these two buy values, the order is treated as a sell. IsBuy and IsSell reset
            // SelectedSide to BUY or SELL (IsSell also MarginSide to SELL), so the instruction's
            // side is set again after them; its setter maps a credit side to SelectedSide.
            var side = MarginSide;
            if (MarginSide == GALRETRA.UI.Structs.Side.BUY || MarginSide == GALRETRA.UI.Structs.Side.MarginBuy)
            {
                IsSell = false;
                IsBuy = true;
            }
            else
            {
                IsBuy = false;
                IsSell = true;
            }
            // An UNKNOWN side is not written back, so MarginSide keeps whatever value the IsBuy or
            // IsSell assignment left.
            if (side != GALRETRA.UI.Structs.Side.UNKNOWN)
            {
                MarginSide = side;
            }

            // This runs after the direction is settled, because IsBuy decides whether the
            // instruction price becomes the ceiling or the floor.
            SetMaxMinPrice(IsBuy, instructOrderModel.Content);

            if (instructOrderModel.Content.AlgoParams != null)
            {
                AlgoParams = com.galretra.api.impl.Utils.Convert(instructOrderModel.Content.AlgoParams);
            }
            // The backing fields are written directly here, so the Symbol and Market bindings are
            // not notified by these two lines.
            symbol = instructOrderModel.Symbol;

            market = instructOrderModel.Market;

            // Only the first non-null instrument is taken, in the order stock, option, future.
            // When none is present, Symbol and Market are notified explicitly so the view still
            // shows the values set just above.
            if (instructOrderModel.Stock != null)
            {
                Stock = instructOrderModel.Stock;
            }
            else if (instructOrderModel.Option != null)
            {
                Option = instructOrderModel.Option;
            }
            else if (instructOrderModel.Future != null)
            {
                Future = instructOrderModel.Future;
            }
            else
            {
                RaisePropertyChanged(() => Symbol);

                RaisePropertyChanged(() => Market);
            }

            OpenClose = instructOrderModel.OpenClose;

            HedgeFlag = instructOrderModel.HedgeFlag;

            EntrustPrice = instructOrderModel.Content.InstructionPrice;

            // This must be assigned before the quantity switch below. The AvailableQty and
            // AvailableAmount setters read InstructOrderModel.QtyType and would fail on a null
            // model.
            InstructOrderModel = instructOrderModel;

            QtyType = instructOrderModel.Content.QtyType;

            ContractID = instructOrderModel.Content.ContractId;

            switch (instructOrderModel.Content.PriceType)
            {
                case InstructionPriceType.InstructionLimitPrice:

                    // A limit instruction offers LIMIT as the only price type.
                    PriceTypeList = new TRXPriceType[] { TRXPriceType.LIMIT };

                    PriceType = PriceTypeList.FirstOrDefault();

                    break;

                case InstructionPriceType.InstructionMarketPrice:

                    var m = GetSymbolEM();

                    // A market instruction offers every known type except LIMIT whose
                    // PriceTypeLimitAttribute lists the symbol's market. An NQ exchange or a
                    // missing market is looked up as HK; a type without the attribute gives null
                    // and is excluded by the == true test.
                    PriceTypeList = this.Enums<TRXPriceType>()
                                        .Where(i => i != TRXPriceType.UNKNOWN
                                            && i != TRXPriceType.LIMIT
                                            && i.GetAttribute<PriceTypeLimitAttribute>().Types.Contains(m.Item1 == Exchange.NQ ? TRXMarket.HK : m.Item2 ?? TRXMarket.HK) == true);

                    PriceType = PriceTypeList.FirstOrDefault();

                    break;
            }

            // The switch reads the model's QtyType, not Content.QtyType, which was stored in the
            // QtyType property above. Any other value leaves both entry fields and both
            // visibilities at their defaults.
            switch (instructOrderModel.QtyType)
            {
                case TRXInstructionQtyType.InstructionQty:

                    EnableQty = true;

                    EnableAmount = false;

                    // In quantity mode the range is capped at the instruction's enable quantity,
                    // and the entry starts at the full amount. Example: EnableQty 3000 gives
                    // QtyRange 0..3000 and EntrustQty 3000.
                    AvailableQty = instructOrderModel.EnableQty;

                    AvailableQtyVisibility = Visibility.Visible;

                    AvailableAmountVisibility = Visibility.Collapsed;

                    EntrustQty = instructOrderModel.EnableQty;

                    break;

                case TRXInstructionQtyType.InstructionAmount:

                    EnableQty = false;

                    EnableAmount = true;

                    // The AvailableAmount setter already copies a positive value into
                    // EntrustAmount; the line after the visibilities also covers a zero or
                    // negative value.
                    AvailableAmount = instructOrderModel.EnableAmount;

                    AvailableQtyVisibility = Visibility.Collapsed;

                    AvailableAmountVisibility = Visibility.Visible;

                    EntrustAmount = instructOrderModel.EnableAmount;

                    break;
            }

            PositionType = instructOrderModel.PositionType;

            // Keeps AvailableQty and AvailableAmount in step with the instruction. Clear removes
            // this handler.
            InstructOrderModel.PropertyChanged += BaseTradeInstruct_PropertyChanged;

            AllEntrustAmount = new RelayCommand(DoAllEntrustAmount);

            AllEntrustQty = new RelayCommand(DoAllEntrustQty);

            RaisePropertyChanged(() => EntrustQty);

            // The symbol is read through a delegate on Stock?.MdSymbol, which yields null when the
            // instruction carries an option or a future instead of a stock.
            DataCoach.Instance.SubMarketData(() => Stock?.MdSymbol, OnMarketData);

            // Every position event reaches OnPosition, which keeps only those for this symbol,
            // market and trade unit.
            DataCoach.Instance.SubSingleEvent<TRXPosition>(OnPosition);

            // Initial position snapshot, taken with an unknown side and option position type; a
            // null Market is passed as the enum's default value.
            Position = DataCoach.Instance.GetPostion(Symbol, TradeUnit, Market.GetValueOrDefault(), TRXSide.UNKNOWN, TRXOptionPositionType.UnknownOptionPositionType);

            // Worked out once from the instruction's algo parameters; it is not recalculated
            // later.
            AlgoParamsVisibility = IsAlgo ? Visibility.Visible : Visibility.Collapsed;

            // This comes last, so the instruction's own order type replaces the price type picked
            // from PriceTypeList above.
            PriceType = com.galretra.api.impl.Utils.Convert(instructOrderModel.Content.OrderType);
        }

        #region 属性成员

        /// <summary>
        /// 最高价格
        /// </summary>
        public double MaxPrice
        {
            get
            {
                return maxPrice;
            }
            set
            {
                Set(() => MaxPrice, ref maxPrice, value);
            }
        }

        /// <summary>
        /// 最低价格
        /// </summary>
        public double MinPrice
        {
            get
            {
                return minPrice;
            }
            set
            {
                Set(() => MinPrice, ref minPrice, value);
            }
        }

        /// <summary>
        /// 持仓信息
        /// </summary>
        public TRXPosition Position
        {
            get
            {
                return position;
            }
            set
            {
                Set(() => Position, ref position, value);
            }
        }

        /// <summary>
        /// 是否具算法参数
        /// </summary>
        public bool IsAlgo => InstructOrderModel.Content.AlgoParams != null && !InstructOrderModel.Content.AlgoParams.OrderAlgo.IsEmpty();


        /// <summary>
        /// Shown only when IsAlgo is true, as set at the end of the constructor.
        /// </summary>
        public Visibility AlgoParamsVisibility
        {
            get => algoParamsVisibility;
            set => Set(() => AlgoParamsVisibility, ref algoParamsVisibility, value);
        }

        /// <summary>
        /// 账户类型
        /// </summary>
        public override AccountType[] AccountTypes => new AccountType[] { AccountType.Stock };

        /// <summary>
        /// 全部金额
        /// </summary>
        public RelayCommand AllEntrustAmount { get; }

        /// <summary>
        /// 全部数量
        /// </summary>
        public RelayCommand AllEntrustQty { get; }

        /// <summary>
        /// 金额范围
        /// </summary>
        public Range AmountRange
        {
            get
            {
                return amountRange;
            }
            set
            {
                Set(() => AmountRange, ref amountRange, value);
            }
        }

        /// <summary>
        /// 对盘模式
        /// </summary>
        public AskBidPriceType AskBidType
        {
            get
            {
                return askBidType;
            }
            set
            {
                // Follow modes apply only to limit orders, so the price type is forced to LIMIT
                // before the description is refreshed. Otherwise HeelDescription would still
                // return "-".
                Set(() => AskBidType, ref askBidType, value);

                PriceType = TRXPriceType.LIMIT;

                RaisePropertyChanged(() => HeelDescription);

                // A new mode clears an unlocked price, so CreatePrice derives it again.
                if (!IsLock) EntrustPrice = 0.00;

                CreatePrice();
            }
        }

        /// <summary>
        /// 可用资金/标的物
        /// </summary>
        public double AvailableAmount
        {
            get
            {
                return availableAmount;
            }
            set
            {
                Set(() => AvailableAmount, ref availableAmount, value);

                // In amount mode the upper bound is the available amount itself; in quantity mode
                // a fixed large cap is used.
                AmountRange = new Range(System.Decimal.Zero, (decimal)(InstructOrderModel.QtyType == TRXInstructionQtyType.InstructionAmount ? value : 99999999999999.98), false);

                // A positive value always replaces EntrustAmount, even one the user lowered.
                // Example: available 5000 sets the range to 0..5000 and the entry to 5000.
                if (value > 0)
                {
                    EntrustAmount = value;
                }
            }
        }

        /// <summary>
        /// 可用资金/标的物，可用显示
        /// </summary>
        public Visibility AvailableAmountVisibility
        {
            get
            {
                return availableAmountVisibility;
            }
            set
            {
                Set(() => AvailableAmountVisibility, ref availableAmountVisibility, value);
            }
        }

        /// <summary>
        /// 可用数量
        /// </summary>
        public long AvailableQty
        {
            get
            {
                return availableQty;
            }
            set
            {
                Set(() => AvailableQty, ref availableQty, value);

                QtyRange = new Range(System.Decimal.Zero, (decimal)(InstructOrderModel.QtyType == TRXInstructionQtyType.InstructionQty ? value : 99999999999999.98), false);

                // Quantity is only ever clamped down. Example: with EntrustQty 1000, an available
                // 600 lowers it to 600, while 1500 or 0 leaves it at 1000. In quantity mode a 0
                // still narrows QtyRange to 0..0.
                if (value > 0 && value < EntrustQty)
                {
                    EntrustQty = value;
                }
            }
        }

        /// <summary>
        /// 可用数量，可用显示
        /// </summary>
        public Visibility AvailableQtyVisibility
        {
            get
            {
                return availableQtyVisibility;
            }
            set
            {
                Set(() => AvailableQtyVisibility, ref availableQtyVisibility, value);
            }
        }

        public Brush Brush
        {
            get
            {
                // Colour of the last price against the previous close: the brush parsed from the
                // hex string when above, white when equal, lime green when below.
                BrushConverter bc = new BrushConverter();

                if (LastPrice > PreClose)
                {
                    return (Brush)bc.ConvertFromString("#FC2721");
                }
                else if (LastPrice == PreClose)
                {
                    return Brushes.White;
                }
                else
                {
                    return Brushes.LimeGreen;
                }
            }
        }

        /// <summary>
        /// 备兑
        /// </summary>
        public override TRXExtraTradingRequestType ExtraTradingRequestType => TRXExtraTradingRequestType.UnknownTradingRequestType;

        /// <summary>
        /// 跟盘模式说明
        /// </summary>
        public string HeelDescription
        {
            get
            {
                // Text depends on three states: "-" for any non-limit type, the fixed label when
                // IsLock is set, otherwise the mode's description with the HeelPlate level.
                if (PriceType != TRXPriceType.LIMIT) return "-";

                if (IsLock) return "固定";

                return $"{AskBidType.GetDescription()}(跟盘{HeelPlate}档)";
            }
        }

        /// <summary>
        /// 跟盘档位
        /// </summary>
        public int HeelPlate
        {
            get
            {
                return heelPlate;
            }
            set
            {
                // The order matters: the stored level is set, an unlocked price is cleared,
                // CreatePrice uses the new level, and only then is the description refreshed.
                Set(() => HeelPlate, ref heelPlate, value);

                // A new level clears an unlocked price, so CreatePrice derives it again.
                if (!IsLock) EntrustPrice = 0.00;

                CreatePrice();

                RaisePropertyChanged(() => HeelDescription);
            }
        }

        /// <summary>
        ///指令信息
        /// </summary>
        public InstructOrderModel InstructOrderModel { get; }

        /// <summary>
        /// 固定价格
        /// </summary>
        public bool IsLock
        {
            get
            {
                return isLock;
            }
            set
            {
                // While locked, CreatePrice leaves EntrustPrice alone, so the price stays as
                // entered.
                Set(() => IsLock, ref isLock, value);

                RaisePropertyChanged(() => HeelDescription);
            }
        }

        /// <summary>
        /// 是否在跌停状态
        /// </summary>
        public bool IsLowerLimitPrice
        {
            get
            {
                return isLowerLimitPrice;
            }
            set
            {
                Set(() => IsLowerLimitPrice, ref isLowerLimitPrice, value);
            }
        }

        /// <summary>
        /// 勾选状态
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return isSelected;
            }
            set
            {
                Set(() => IsSelected, ref isSelected, value);
            }
        }

        /// <summary>
        /// 是否在涨停状态
        /// </summary>
        public bool IsUpperLimitPrice
        {
            get
            {
                return isUpperLimitPrice;
            }
            set
            {
                Set(() => IsUpperLimitPrice, ref isUpperLimitPrice, value);
            }
        }

        /// <summary>
        /// 实时最新价格
        /// </summary>
        public double LastPrice
        {
            get
            {
                return lastPrice;
            }
            set
            {
                Set(() => LastPrice, ref lastPrice, value);
            }
        }

        /// <summary>
        /// 行情信息
        /// </summary>
        public MarketData MarketData { get; set; }

        /// <summary>
        /// 交易市场
        /// </summary>
        public override List<TRXMarket> Markets => new List<TRXMarket>() { TRXMarket.SZ_A, TRXMarket.SH_A };

        /// <summary>
        /// 前收盘价
        /// </summary>
        public double PreClose
        {
            get
            {
                return preClose;
            }
            set
            {
                // Assigned without Set, so the PreClose binding itself is not notified.
                // OnMarketData sets LastPrice before this, so one Brush refresh here covers both
                // values.
                preClose = value;

                RaisePropertyChanged(() => Brush);
            }
        }

        public Brush PriceBrush
        {
            get
            {
                // Same scheme as Brush, but for the entrusted price. It is refreshed from
                // OnCanBuyQty, not by EntrustPrice changes in this class.
                BrushConverter bc = new BrushConverter();

                if (EntrustPrice > PreClose)
                {
                    return (Brush)bc.ConvertFromString("#FC2721");
                }
                else if (EntrustPrice == PreClose)
                {
                    return Brushes.White;
                }
                else
                {
                    return Brushes.LimeGreen;
                }
            }
        }

        /// <summary>
        /// 数量范围
        /// </summary>
        public Range QtyRange
        {
            get
            {
                return qtyRange;
            }
            set
            {
                Set(() => QtyRange, ref qtyRange, value);
            }
        }

        /// <summary>
        /// 数量类型{0=默认条件 QIT_Volume=数量 QIT_Amount=金额}
        /// </summary>
        public InstructionQtyType QtyType { get; }

        /// <summary>
        /// 买卖方向
        /// </summary>
        public override List<TRXSide> Sides => new List<TRXSide>() { TRXSide.BUY, TRXSide.SELL };

        /// <summary>
        /// 证券状态
        /// </summary>
        public StockStatus StockStatus
        {
            get
            {
                return stockStatus;
            }
            set
            {
                Set(() => StockStatus, ref stockStatus, value);
            }
        }

        /// <summary>
        /// 交易名称
        /// </summary>
        public override string TradeName => "买入/卖出";

        /// <summary>
        /// 委托算法参数
        /// </summary>
        public TRXAlgoParameters AlgoParams { get; }

        #endregion 属性成员

        /// <summary>
        /// Only the handler on the instruction model is detached here.
        /// </summary>
        public void Clear()
        {
            InstructOrderModel.PropertyChanged -= BaseTradeInstruct_PropertyChanged;
        }

        /// <summary>
        /// 生成价格
        /// </summary>
        public void CreatePrice()
        {
            // A non-limit type outside the SH_A and SZ_A markets zeroes the price and stops. A
            // non-limit type on those two markets still goes on to the derivation below.
            if (PriceType != TRXPriceType.LIMIT && (Market != TRXMarket.SH_A && Market != TRXMarket.SZ_A))
            {
                EntrustPrice = 0.00;

                return;
            }

            // Derivation needs a quote and an unlocked price, and works only for stocks; otherwise
            // EntrustPrice is left unchanged.
            if (MarketData != null && !IsLock && Stock != null)
            {
                var trading = DataCoach.Instance.GetTradingRule(Stock.TradingRuleCode);

                // The mode's AskBidDirectAttribute names the quote property to read for the
                // current side. It is looked up by reflection on MarketData, and a name with no
                // matching property leaves the price untouched.
                var ask = AskBidType.GetAttribute<AskBidDirectAttribute>().GetAskBid(SelectedSide == TRXSide.BUY);

                var p = ask.ToString();

                var pi = MarketData.GetType().GetProperty(p);

                if (pi != null)
                {
                    var price = (double)pi.FastGetValue(MarketData);

                    // A zero quote at the chosen level starts a fallback list. A buy tries
                    // AskPrice10 down to AskPrice1, then BidPrice1; a sell tries BidPrice10 down
                    // to BidPrice1, then AskPrice1. The first positive value wins, so the deepest
                    // quoted level is taken before the best one.
                    if (price == 0)
                    {
                        var arr = new List<string>();

                        if (SelectedSide == TRXSide.BUY)
                        {
                            for (int x = 10; x > 0; x--)
                            {
                                arr.Add($"AskPrice{x}");
                            }

                            arr.Add("BidPrice1");
                        }
                        else if (SelectedSide == TRXSide.SELL)
                        {
                            for (int x = 10; x > 0; x--)
                            {
                                arr.Add($"BidPrice{x}");
                            }

                            arr.Add("AskPrice1");
                        }

                        foreach (var item in arr)
                        {
                            var n = MarketData.GetType().GetProperty(item);

                            if (n != null)
                            {
                                var nn = (double)n.FastGetValue(MarketData);

                                if (nn > 0)
                                {
                                    price = nn;

                                    break;
                                }
                            }
                        }

                        // Still zero after the fallback (also the case when SelectedSide is
                        // neither BUY nor SELL): the entrusted price is set to 0 and derivation
                        // stops.
                        if (price == 0)
                        {
                            EntrustPrice = price;

                            return;
                        }
                    }

                    var point = 0.00;

                    if (trading != null)
                    {
                        // For a rule code containing HK, the tick comes from the band whose
                        // From..To includes the price, or 0 if none does; any other rule uses its
                        // single TickSize. A missing trading rule gives a tick of 0.
                        point = trading.TradingRuleCode.ToString().ToUpper().Contains("HK") ?
                            trading.TickRules.FirstOrDefault(i => i.From <= price && price <= i.To)?.TickSize ?? 0.00 : trading.TickSize;
                    }

                    // Example: price 10.00, tick 0.01 and HeelPlate 3 give 10.03; a negative
                    // HeelPlate moves the price the other way.
                    price += (point * HeelPlate);

                    // A limit of 0 is treated as absent. When a limit applies, the clamped price
                    // is written even if EntrustPrice already holds a value. Example: 10.03
                    // against an upper limit of 10.02 gives 10.02.
                    if (price > MarketData.UpperLimitPrice && MarketData.UpperLimitPrice > 0)
                    {
                        EntrustPrice = MarketData.UpperLimitPrice;
                    }
                    else if (price < MarketData.LowerLimitPrice && MarketData.LowerLimitPrice > 0)
                    {
                        EntrustPrice = MarketData.LowerLimitPrice;
                    }
                    else
                    {
                        // Inside the limits, a derived price is written only while EntrustPrice is
                        // 0, so a quote keeps the instruction's or a typed price; a new mode or
                        // level clears it first.
                        if (EntrustPrice == 0.00)
                        {
                            EntrustPrice = price;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 开始算法单
        /// </summary>
        public override void DoAlgoOrder()
        {
            // No checks run here; this only reports success with the Algo trade type.
            RaiseOrderSuccess(TradeType.Algo);
        }

        /// <summary>
        /// 订阅行情
        /// </summary>
        public void SubMarketData()
        {
            // Stock-only: options and futures are neither subscribed nor unsubscribed through
            // these two methods.
            if (Stock != null)
            {
                HttpChannel.SubStock(Stock.MdSymbol);
            }
        }

        /// <summary>
        /// 取消订阅
        /// </summary>
        public void UnSubMarketData()
        {
            if (Stock != null)
            {
                HttpChannel.UnSubStock(Stock.MdSymbol);
            }
        }

        /// <summary>
        /// 验证委托单
        /// </summary>
        public override bool CheckOrder()
        {
            // Any status ordered after InstructionTrade counts as terminated and blocks the order.
            if (InstructOrderModel.InstructionStatus > TRXInstructionStatus.InstructionTrade)
            {
                Toast.Show("指令状态已终止不能继续下单");

                return false;
            }
            else if (InstructOrderModel.PriceType == TRXInstructionPriceType.InstructionLimitPrice)
            {
                if (IsBuy)
                {
                    // A buy may not exceed the instruction price (MaxPrice); a sell, checked
                    // below, may not go under it (MinPrice). Example: a buy instruction at 12.50
                    // rejects 12.51.
                    if (EntrustPrice > MaxPrice)
                    {
                        Toast.Show($"委托价格不能大于[{MaxPrice}]");

                        return false;
                    }
                }
                else
                {
                    if (EntrustPrice < MinPrice)
                    {
                        Toast.Show($"委托价格不能小于[{MinPrice}]");

                        return false;
                    }
                }
            }

            // Only reached when the instruction-specific checks pass; the remaining validation is
            // the base class's.
            return base.CheckOrder();
        }

        protected override void OnCanBuyQty()
        {
            base.OnCanBuyQty();

            // The PriceBrush colour depends on EntrustPrice and is refreshed after each base
            // recalculation.
            RaisePropertyChanged(() => PriceBrush);
        }

        private void OnPosition(TRXPosition position, DataOp? dataOp)
        {
            // The event's data operation is ignored; any matching position, whatever the
            // operation, replaces the current one.
            if (position.Symbol == Symbol && position.Market == Market && position.TradeUnit == TradeUnit)
            {
                Position = position;
            }
        }

        /// <summary>
        /// Only a limit instruction sets bounds. A buy gets ceiling = instruction price and floor
        /// 0; a sell gets floor = instruction price and ceiling double.MaxValue.
        /// </summary>
        private void SetMaxMinPrice(bool isBuy, InstructionOrder instructionOrder)
        {
            if (instructionOrder.PriceType == InstructionPriceType.InstructionLimitPrice)
            {
                if (isBuy)
                {
                    MaxPrice = instructionOrder.InstructionPrice;
                    MinPrice = 0;
                }
                else
                {
                    MaxPrice = double.MaxValue;
                    MinPrice = instructionOrder.InstructionPrice;
                }
            }
        }

        /// <summary>
        /// Maps the four known proto sides; any other value becomes UNKNOWN.
        /// </summary>
        private TRXSide Converter(Side side)
        {
            switch (side)
            {
                case Side.Buy: return TRXSide.BUY;

                case Side.Sell: return TRXSide.SELL;

                case Side.MarginBuy: return TRXSide.MarginBuy;

                case Side.ShortSell: return TRXSide.ShortSell;

                default: return TRXSide.UNKNOWN;
            }
        }

        private void BaseTradeInstruct_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Property names are matched as literal strings, so renaming EnableQty or EnableAmount
            // on the model silently stops these updates.
            if (e.PropertyName == "EnableQty")
            {
                AvailableQty = InstructOrderModel.EnableQty;
            }
            else if (e.PropertyName == "EnableAmount")
            {
                AvailableAmount = InstructOrderModel.EnableAmount;
            }
        }

        /// <summary>
        /// Sets the full enable amount and raises the change explicitly so the view refreshes.
        /// </summary>
        private void DoAllEntrustAmount()
        {
            EntrustAmount = InstructOrderModel.EnableAmount;

            RaisePropertyChanged(() => EntrustAmount);
        }

        private void DoAllEntrustQty()
        {
            EntrustQty = InstructOrderModel.EnableQty;

            // EntrustAmount is raised as well, so a view bound to it refreshes after the quantity
            // change.
            RaisePropertyChanged(() => EntrustQty);
            RaisePropertyChanged(() => EntrustAmount);
        }

        private void OnMarketData(MarketData md)
        {
            LastPrice = md.LastPrice;

            PreClose = md.PreClose;

            // The quote must be stored before CreatePrice, which reads MarketData for book levels
            // and limits.
            MarketData = md;

            IsUpperLimitPrice = md.IsUpperLimitPrice();

            IsLowerLimitPrice = md.IsLowerLimitPrice();

            CreatePrice();

            // Precedence is lower limit, then upper limit, then stop. A stop flag in the quote
            // gives Stop whether or not the stock is marked suspended.
            if (IsLowerLimitPrice)
            {
                StockStatus = StockStatus.DownLimit;
            }
            else if (IsUpperLimitPrice)
            {
                StockStatus = StockStatus.UpLimit;
            }
            else if (Stock != null && Stock.IsSuspended && md.IsStop())
            {
                StockStatus = StockStatus.Stop;
            }
            else if (md.IsStop())
            {
                StockStatus = StockStatus.Stop;
            }
            else
            {
                StockStatus = StockStatus.None;
            }
        }
    }
}
