/*
 * Holds the state behind an order-entry trade screen: the chosen product and account, market,
 * symbol, price, volume and amount, with lock flags that make some setters drop new values.
 * Several setters recompute related fields as a chain: price and volume update the amount, amount
 * updates the volume, and a market change rebuilds the market-data symbol and the shareholder
 * list. The order-filter setters rebuild the visible parent-order and child-order lists from the
 * shared OrderInfos list. The constructor runs InitProperty, InitCommand and InitSubEvent in that
 * order, and only then subscribes its own PropertyChanged handler. Derived screens supply
 * AccountType and may override the exchange, market and side lists and CreateInsertInfo.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using GALRETRA.UI.Net;
using GALRETRA.UI.Utility;

#pragma warning disable 1591

namespace GALRETRA.UI.Controls
{
    /**
     * 交易信息类
     */
    public abstract partial class BaseTradeVM : GALRETRA.UI.CSS.BaseViewModel
    {
        #region 字段
        /// <summary>
        /// Starts at the default OrderFilter value, unlike the two other filter fields, which start
        /// from the user configuration. Every assignment through AlgoOrderChildFilterIndex re-runs
        /// FilterChildOrder.
        /// </summary>
        private GALRETRA.UI.Structs.OrderFilter algoOrderChildFilterIndex;
        /// <summary>
        /// Read from the user configuration once per instance, when field initializers run before
        /// the constructor body. NormalOrderFilterIndex starts from the same configured value.
        /// </summary>
        private GALRETRA.UI.Structs.OrderFilter algoOrderFilterIndex = GALRETRA.UI.Framework.DataCoach.Instance.GetUserConfig().OrderFilter;
        private GALRETRA.UI.Utility.DispatcherObservableCollection<GALRETRA.UI.Framework.TradeReport> algoSummaryTradeReport;
        private double batchProportion;
        private GALRETRA.UI.Structs.BasketTemplateType basketTemplateType = GALRETRA.UI.Structs.BasketTemplateType.Weight;
        private long canBuyQty;
        private long canSellQty;
        private GALRETRA.UI.Utility.DispatcherObservableCollection<GALRETRA.UI.Structs.CsrProduct> csrProductCollection = new GALRETRA.UI.Utility.DispatcherObservableCollection<GALRETRA.UI.Structs.CsrProduct>();
        /// <summary>
        /// This field has no initializer. It must be assigned before FilterPostion is first set, or
        /// that setter throws a NullReferenceException.
        /// </summary>
        private GALRETRA.UI.Utility.DelayNotification<string> DelayNotificationFilterPostion;
        private System.Collections.Generic.Dictionary<string, GALRETRA.UI.Utility.DelayNotification<bool>> DelayNotificationMaps;
        private double entrustAmount;
        private double entrustPrice;
        private System.Windows.Visibility entrustPriceVisibility;
        private long entrustVolume;
        private string filterPostion;
        private double highestPrice;
        private bool isBuy;
        private bool isEnableMarket;
        private bool isLockEntrustAmount;
        private bool isLockEntrustVolume;
        private bool isLockMarket;
        private bool isLockPrice;
        private bool isLockPriceType;
        private bool isLockProduct;
        private bool isLockStock;
        /// <summary>
        /// Quantity mode is the default. In that mode the volume is the fixed input and a new price
        /// recomputes the amount. When this is false, the amount is fixed and the volume is
        /// recomputed instead.
        /// </summary>
        private bool isQuantity = true;
        private bool isSell;
        private bool isSetTo;
        private double lowestPrice;
        /// <summary>
        /// Null means no market is chosen. The shareholder refresh skips null, but the Market
        /// setter still builds MdSymbol from the enum's default value.
        /// </summary>
        private com.galretra.api.TRXMarket? market;
        private bool marketLock;
        private string mdSymbol;
        private int multTabIndex;
        private GALRETRA.UI.Structs.OrderFilter normalOrderFilterIndex = GALRETRA.UI.Framework.DataCoach.Instance.GetUserConfig().OrderFilter;

        /// <summary>
        /// Positions are keyed by a five-part tuple. Tuple compares by value, so two keys with
        /// equal parts find the same entry, even when they are different instances.
        /// </summary>
        private System.Collections.Generic.Dictionary<System.Tuple<string, com.galretra.api.TRXMarket, int, com.galretra.api.TRXSide, com.galretra.api.TRXHedgeFlag>, GALRETRA.UI.Framework.TraSecPosition> PositionMap = new Dictionary<Tuple<string, com.galretra.api.TRXMarket, int, com.galretra.api.TRXSide, com.galretra.api.TRXHedgeFlag>, GALRETRA.UI.Framework.TraSecPosition>();

        private GALRETRA.UI.Utility.DispatcherObservableCollection<GALRETRA.UI.Framework.TradeReport> normalSummaryTradeReport;

        private System.Windows.Media.Brush orderBtnBackground;

        private int positionTabIndex;

        private System.Windows.Visibility positionVisibility = System.Windows.Visibility.Visible;
        private double preClose;
        /// <summary>
        /// Item2 is the account that AccountID reads. Either part, or the whole tuple, may be null.
        /// </summary>
        private System.Tuple<GALRETRA.UI.Structs.CsrProduct, GALRETRA.UI.Structs.CsrAccount> product;
        private System.Collections.Generic.IEnumerable<System.Tuple<GALRETRA.UI.Structs.CsrProduct, GALRETRA.UI.Structs.CsrAccount>> productListSource;

        /// <summary>
        /// The price type starts as LIMIT, the only entry in the default list below.
        /// </summary>
        private com.galretra.api.TRXPriceType? priceType = com.galretra.api.TRXPriceType.LIMIT;

        /// <summary>
        /// Starts with LIMIT as its only entry, which matches the initial priceType.
        /// </summary>
        private System.Collections.Generic.IEnumerable<com.galretra.api.TRXPriceType> priceTypeList = new com.galretra.api.TRXPriceType[] { com.galretra.api.TRXPriceType.LIMIT };

        private System.Windows.Visibility productGroupVisibility = System.Windows.Visibility.Collapsed;

        private System.Windows.Visibility ratioVisibility;

        private GALRETRA.UI.Structs.Side selectedMarginTradeType;

        private int selectedTabIndex;

        private GALRETRA.UI.Framework.OrderInfo selectedTraClientOrderAlgo;

        private GALRETRA.UI.Framework.OrderInfo selectedTraClientOrderAlgoFilterRes;

        private GALRETRA.UI.Structs.TraClientOrder selectedTraClientOrderCom;

        private GALRETRA.UI.Structs.TraSecFund selectedTraSecFund;

        private GALRETRA.UI.Framework.TraSecPosition selectedTraSecPosition;
        private GALRETRA.UI.Structs.TraTransaction selectedTraTransactionAlgo;
        private GALRETRA.UI.Structs.TraTransaction selectedTraTransactionCom;
        private double singlePremium;
        private GALRETRA.UI.Structs.EX_Stock stock;
        private string symbol;
        private double tickSize;
        private string totalVolChn;

        /// <summary>
        /// A concurrent map, so entries can be added and read from more than one thread without an
        /// outside lock.
        /// </summary>
        private System.Collections.Concurrent.ConcurrentDictionary<int, GALRETRA.UI.Structs.TraSecFund> balanceMap = new System.Collections.Concurrent.ConcurrentDictionary<int, GALRETRA.UI.Structs.TraSecFund>();

        /// <summary>
        /// Only when this is non-null does SplitOrderCount clamp its value to the rule's quantity
        /// limits and step.
        /// </summary>
        private GALRETRA.UI.Structs.EX_TradingRule tradingRule;

        /// <summary>
        /// A zero-length array that is never replaced, since it is readonly.
        /// </summary>
        private readonly com.galretra.api.TRXSide[] ETFSideFilter = new com.galretra.api.TRXSide[0];

        /// <summary>
        /// This is the single source that both NormalOrderFilterIndex and AlgoOrderFilterIndex
        /// filter from. IsParentOrder decides which of the two views each order lands in.
        /// </summary>
        private readonly List<GALRETRA.UI.Framework.OrderInfo> OrderInfos = new List<GALRETRA.UI.Framework.OrderInfo>();

        /// <summary>
        /// Order lookups keyed by a long number. Being concurrent, it can be updated off the UI
        /// thread.
        /// </summary>
        private readonly ConcurrentDictionary<long, GALRETRA.UI.Framework.OrderInfo> OrderMap = new ConcurrentDictionary<long, GALRETRA.UI.Framework.OrderInfo>();

        /// <summary>
        /// Trade reports keyed by a string. Inserting a key that already exists does not add a
        /// second entry.
        /// </summary>
        private readonly ConcurrentDictionary<string, com.galretra.api.TRXTradeReport> TradeHasMap = new ConcurrentDictionary<string, com.galretra.api.TRXTradeReport>();

        /// <summary>
        /// Orders in these statuses can't be cancelled (as BusinessHelper.CheckCancelOrderInfo).
        /// </summary>
        private readonly System.Collections.Generic.List<com.galretra.api.TRXOrderStatus> UnCancelStates = new System.Collections.Generic.List<com.galretra.api.TRXOrderStatus>
        {
            com.galretra.api.TRXOrderStatus.REJECTED
            ,com.galretra.api.TRXOrderStatus.FILLED
            ,com.galretra.api.TRXOrderStatus.EXPIRED
            ,com.galretra.api.TRXOrderStatus.CANCELED};

        /// <summary>
        /// Truncated to int when used as the volume step in SplitOrderCount.
        /// </summary>
        private double volumeStepSize;
        private string warn;
        private bool isUnMultAccountTrade;

        private System.Collections.Generic.List<GALRETRA.UI.Structs.CsrShareHolder> shareHolderList;
        private GALRETRA.UI.Structs.CsrShareHolder selectedShareHolder;
        private System.Windows.Visibility shareHolderVisibility = System.Windows.Visibility.Collapsed;

        /// <summary>
        /// The Children collection is replaced as a whole each time AlgoOrderFilterIndex is set. It
        /// is not edited in place.
        /// </summary>
        private GALRETRA.UI.Framework.Selectable<GALRETRA.UI.Framework.OrderInfo> traClientAlgoOrderComCollection = new GALRETRA.UI.Framework.Selectable<GALRETRA.UI.Framework.OrderInfo>();
        /// <summary>
        /// Its Children are replaced as a whole each time NormalOrderFilterIndex is set.
        /// </summary>
        private GALRETRA.UI.Framework.Selectable<GALRETRA.UI.Framework.OrderInfo> traClientOrderComCollection = new GALRETRA.UI.Framework.Selectable<GALRETRA.UI.Framework.OrderInfo>();

        /// <summary>
        /// A HashSet, so adding the same order id twice keeps one entry.
        /// </summary>
        private System.Collections.Generic.HashSet<long> CanceledAlgoOrderIds = new System.Collections.Generic.HashSet<long>();

        /// <summary>
        /// A public lock object, so code outside the class can synchronize position updates on the
        /// same monitor.
        /// </summary>
        public object positionLocker = new object();
        #endregion 字段

        #region 构造
        /// <summary>
        /// Initialization runs in a fixed order: properties first, then commands, then event
        /// subscriptions.
        /// </summary>
        public BaseTradeVM()
        {
            InitProperty();
            InitCommand();
            InitSubEvent();
            // Subscribed last, so property changes raised during the three Init calls do not
            // trigger the shareholder refresh.
            PropertyChanged += BaseTradeVM_PropertyChanged;
        }

        /**
         * 市场变化时刷新股东账户列表
         */
        private void BaseTradeVM_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Reacts only to the Market property, and only when it has a value. Setting Market to
            // null leaves the previous ShareHolderList in place.
            if (e.PropertyName == "Market" && Market.HasValue)
            {
                // Keeps the shareholders of the selected fund's trade unit on the chosen market,
                // and orders the rest by MainFlag. With no fund selected,
                // the unit compares as null, so normally nothing matches and the list comes out
                // empty.
                ShareHolderList = GALRETRA.UI.Framework.DataCoach.Instance.GetDataList<GALRETRA.UI.Structs.CsrShareHolder>()
                    .Where(i => i.AccountID == SelectedTraSecFund?.TRXBalance.TradeUnit
                                && i.Destination == Market)
                    .OrderBy(i => i.MainFlag)
                    .ToList();
            }
        }

        /**
         * 生成下单信息
         */
        public virtual com.galretra.api.TRXSingleOrderEx CreateInsertInfo()
        {
            // Screens that place no single orders, such as the instruction screens, keep this:
            // callers skip a null order.
            return null;
        }

        /**
         * 委托已发送事件
         */
        public event System.Action OrderSended;
        #endregion 构造

        #region 属性
        /// <summary>
        /// Both sides are offered by default. The list can be replaced, but a replacement is not
        /// announced to bindings.
        /// </summary>
        public System.Collections.Generic.List<GALRETRA.UI.Structs.Side> BasketSides { get; set; } = new System.Collections.Generic.List<GALRETRA.UI.Structs.Side>
        {
            GALRETRA.UI.Structs.Side.BUY, GALRETRA.UI.Structs.Side.SELL
        };

        /// <summary>
        /// Weight comes first, which matches the basketTemplateType field's initial value.
        /// </summary>
        public System.Collections.Generic.List<GALRETRA.UI.Structs.BasketTemplateType> BasketTemplateTypes { get; set; } = new System.Collections.Generic.List<GALRETRA.UI.Structs.BasketTemplateType>
        {
         GALRETRA.UI.Structs.BasketTemplateType.Weight,GALRETRA.UI.Structs.BasketTemplateType.Count
        };

        /// <summary>
        /// Defaults to SELL and does not raise PropertyChanged.
        /// </summary>
        public GALRETRA.UI.Structs.Side SelectedBasketSide { get; set; } = GALRETRA.UI.Structs.Side.SELL;

        /**
         * 账户ID
         */
        public int AccountID
        {
            get
            {
                // Falls back to 0 when either no product tuple or no account is selected.
                return Product?.Item2?.AccountID ?? 0;
            }
        }

        /**
         * 委托条件（算法子单）
         */
        public GALRETRA.UI.Structs.OrderFilter AlgoOrderChildFilterIndex
        {
            get
            {
                return algoOrderChildFilterIndex;
            }
            set
            {
                // The field is stored first, so the filter below sees the new value.
                Set(() => AlgoOrderChildFilterIndex, ref algoOrderChildFilterIndex, value);
                // This call runs on every assignment, even when Set finds the value unchanged,
                // because the result of Set is ignored.
                FilterChildOrder();
            }
        }

        /**
         * 委托条件（算法）
         */
        public GALRETRA.UI.Structs.OrderFilter AlgoOrderFilterIndex
        {
            get
            {
                return algoOrderFilterIndex;
            }
            set
            {
                // The new value is stored before the rebuild, since CheckOrderFilter reads the
                // current filter.
                Set(() => AlgoOrderFilterIndex, ref algoOrderFilterIndex, value);
                // Keeps parent orders whose trade unit matches the selected fund, or orders from
                // every unit when MultTabIndex is 1. CheckOrderFilter must also pass, and the list
                // is sorted newest first by OrderTime. For example, on tab 1 the trade-unit test
                // is bypassed entirely.
                TraClientAlgoOrderComCollection.Children =
                     OrderInfos.Where(i => i.TRXOrderReport.IsParentOrder
                        && (i.TRXOrderReport.TradeUnit == SelectedTraSecFund?.TRXBalance.TradeUnit ||
                            MultTabIndex == 1)
                        && CheckOrderFilter(i.TRXOrderReport, TradeType.Algo)
                        ).OrderByDescending(i => i.TRXOrderReport.OrderTime).ToDispatcherObservableCollection();
            }
        }

        /**
         * 汇总属性
         */
        public GALRETRA.UI.Utility.DispatcherObservableCollection<GALRETRA.UI.Framework.TradeReport> AlgoSummaryTradeReport
        {
            get
            {
                return algoSummaryTradeReport;
            }
            set
            {
                Set(() => AlgoSummaryTradeReport, ref algoSummaryTradeReport, value);
            }
        }

        /**
         * 全自动撤单指令
         */
        public GALRETRA.UI.Utility.RelayCommand AutoCancelCommand { get; set; }

        /**
         * 批量模式类型
         */
        public GALRETRA.UI.Structs.BasketTemplateType BasketTemplateType
        {
            get
            {
                return basketTemplateType;
            }
            set
            {
                Set(() => BasketTemplateType, ref basketTemplateType, value);
                // The ratio input is shown only for weight baskets; a count basket hides it.
                if (value == GALRETRA.UI.Structs.BasketTemplateType.Weight)
                {
                    RatioVisibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    RatioVisibility = System.Windows.Visibility.Collapsed;
                }
            }
        }

        /**
         * 比例
         */
        public double BatchProportion
        {
            get
            {
                return batchProportion;
            }
            set
            {
                // A plain value with no derived updates.
                Set(() => BatchProportion, ref batchProportion, value);
            }
        }

        /**
         * 批量卖出指令
         */
        public GALRETRA.UI.Utility.RelayCommand BatchSellCommand { get; set; }

        /**
         * 可买数量
         */
        public long CanBuyQty
        {
            get
            {
                return canBuyQty;
            }
            set
            {
                Set(() => CanBuyQty, ref canBuyQty, value);
            }
        }

        /**
         * 取消所有算法子单指令
         */
        public GALRETRA.UI.Utility.RelayCommand<GALRETRA.UI.Framework.Selectable<GALRETRA.UI.Framework.OrderInfo>> CancelAllChildOrderCommand { get; set; }

        /**
         * 取消所有算法母单指令
         */
        public GALRETRA.UI.Utility.RelayCommand<GALRETRA.UI.Framework.Selectable<GALRETRA.UI.Framework.OrderInfo>> CancelAllOrderCommand { get; set; }

        /**
         * 子单撤单指令
         */
        public GALRETRA.UI.Utility.RelayCommand<GALRETRA.UI.Framework.Selectable<GALRETRA.UI.Framework.OrderInfo>> CancelChildOrderCommand { get; set; }

        /**
         * 算法撤单指令
         */
        public GALRETRA.UI.Utility.RelayCommand<GALRETRA.UI.Framework.Selectable<GALRETRA.UI.Framework.OrderInfo>> CancelOrderCommand { get; set; }

        /**
         * 可卖数量
         */
        public long CanSellQty
        {
            get
            {
                return canSellQty;
            }
            set
            {
                Set(() => CanSellQty, ref canSellQty, value);
            }
        }

        /**
         * 查询是否包含样本指令（绩效管理）
         */
        public GALRETRA.UI.Utility.RelayCommand<System.Windows.Controls.DataGrid> ChangeCheckCommand { get; set; }

        public GALRETRA.UI.Utility.RelayCommand ClearQuickTradeCommand { get; set; }

        /**
         * 持仓列表鼠标左键点击指令
         */
        public GALRETRA.UI.Utility.RelayCommand ClickTraSecPositionCommand { get; set; }

        /**
         * 产品集合
         */
        public GALRETRA.UI.Utility.DispatcherObservableCollection<GALRETRA.UI.Structs.CsrProduct>
            CsrProductCollection
        {
            get
            {
                return csrProductCollection;
            }
            set
            {
                Set(() => CsrProductCollection, ref csrProductCollection, value);
            }
        }

        /**
         * 算法委托指令
         */
        public GALRETRA.UI.Utility.RelayCommand DoAlgoOrderCommand { get; set; }

        /**
         * 委托指令
         */
        public GALRETRA.UI.Utility.RelayCommand DoOrderCommand { get; set; }

        /**
         * 委托鼠标双击指令
         */
        public GALRETRA.UI.Utility.RelayCommand<GALRETRA.UI.Framework.OrderInfo> DoubleCancelOrderCommand { get; set; }

        /**
         * 持仓列表选择双击指令
         */
        public GALRETRA.UI.Utility.RelayCommand DoubleClickTraSecPositionCommand { get; set; }

        /**
         * 是否是拆单
         */
        public bool IsAutoSplitOrder { get; set; }

        private int splitOrderCount;

        /**
         * 拆单单副数量
         */
        public int SplitOrderCount
        {
            get
            {
                return splitOrderCount;
            }
            set
            {
                // With no trading rule, the value is stored as given, with no clamping.
                if (TradingRule != null)
                {
                    // Raises the value up to the rule's minimum quantity.
                    if (value < TradingRule.MinQty)
                    {
                        value = TradingRule.MinQty;
                    }
                    // A MaxQty of 0 or less imposes no upper cap.
                    if (value > TradingRule.MaxQty && TradingRule.MaxQty > 0)
                    {
                        value = TradingRule.MaxQty;
                    }
                    // VolumeStepSize is truncated to int and then used as a divisor. It needs to
                    // be at least 1 whenever a trading rule is present.
                    var step = (int)VolumeStepSize;
                    // This runs after the min and max clamps, so the final value is always a whole
                    // multiple of the step, rounded down. For example, with MinQty 100, step 100
                    // and input 250, the value stays 250 after the min check, then 250 % 100 = 50,
                    // so it becomes 200.
                    if (value % step != 0
                        || value < step)
                    {
                        if (value < step)
                        {
                            // A value below one step is first raised to exactly one step, so it
                            // never rounds down to 0. For example, with MinQty 0, step 100 and
                            // input 50, the value becomes 100.
                            value = step;
                        }
                        // Integer division drops the remainder. For example, with MaxQty 1050 and
                        // step 100, an input of 2000 is capped to 1050 and then rounded to 1000.
                        value = (value / step) * step;
                    }
                }
                Set(() => SplitOrderCount, ref splitOrderCount, value);
            }
        }

        /**
         * 委托金额
         */
        public double EntrustAmount
        {
            get
            {
                return entrustAmount;
            }
            set
            {
                // The amount lock applies only in amount mode (IsQuantity false). There, a locked
                // amount silently ignores the new value. In quantity mode the assignment goes
                // through.
                if (IsLockEntrustAmount && IsQuantity == false)
                {
                    return;
                }
                Set(() => EntrustAmount, ref entrustAmount, value);
                // After storing the amount, the volume is re-derived from it.
                SetEntrustVolume();
            }
        }

        /**
         * 委托价格
         */
        public double EntrustPrice
        {
            get
            {
                return entrustPrice;
            }
            set
            {
                // A locked price drops the new value with no notification. Amount, volume, tick
                // size and the buyable quantity are then left untouched.
                if (IsLockPrice)
                {
                    return;
                }
                Set(() => EntrustPrice, ref entrustPrice, value);
                // Whichever of volume or amount is the fixed input stays put, and the other is
                // recomputed from the new price.
                if (IsQuantity == true)
                {
                    SetEntrustAmount();
                }
                else
                {
                    SetEntrustVolume();
                }
                // Tick size and the buyable quantity are refreshed after the amount and volume
                // update, so they see the new price.
                SetTickSize();
                OnCanBuyQty();
            }
        }

        /**
         * 委托价格可见性
         */
        public System.Windows.Visibility EntrustPriceVisibility
        {
            get
            {
                return entrustPriceVisibility;
            }
            set
            {
                Set(() => EntrustPriceVisibility, ref entrustPriceVisibility, value);
            }
        }

        /**
         * 委托数量
         */
        public long EntrustVolume
        {
            get
            {
                return entrustVolume;
            }
            set
            {
                // The volume lock applies only in quantity mode. In amount mode a locked volume
                // still accepts assignments.
                if (IsLockEntrustVolume && IsQuantity == true)
                {
                    return;
                }

                Set(() => EntrustVolume, ref entrustVolume, value);
                // The amount is recomputed from the new volume whatever the mode.
                SetEntrustAmount();
            }
        }

        /**
         * 导出excel指令
         */
        public GALRETRA.UI.Utility.RelayCommand<System.Windows.Controls.DataGrid> ExcelExportCommand { get; set; }

        /**
         * 筛选持仓
         */
        public string FilterPostion
        {
            get
            {
                return filterPostion;
            }
            set
            {
                Set(() => FilterPostion, ref filterPostion, value);
                // This property stores the text at once, then hands it to
                // DelayNotificationFilterPostion.
                DelayNotificationFilterPostion.Value = value;
            }
        }

        /**
         * 涨停价
         */
        public double HighestPrice
        {
            get
            {
                // A stored price of 0 or less is treated as unset. For example, before any
                // assignment the getter returns the UpperLimitPrice of MdSymbol's market data, or
                // 0 when there is none.
                if (highestPrice <= 0)
                {
                    return
                        GALRETRA.UI.Framework.DataCoach.Instance.GetMarketData(this.MdSymbol)
                        ?.UpperLimitPrice ?? 0;
                }
                // Once a positive price is stored, it wins and market data is no longer read.
                return highestPrice;
            }
            set
            {
                Set(() => HighestPrice, ref highestPrice, value);
            }
        }

        /**
         * 多账户下单
         */
        public bool IsBuy
        {
            get
            {
                return isBuy;
            }
            set
            {
                // Setting IsBuy does not clear IsSell; the two flags are independent.
                Set(() => IsBuy, ref isBuy, value);
                // Only IsBuy recolours the order button. IsSell's setter leaves the brush as it
                // is.
                SetOrderBtnBackground(value);
                OnIsBuyChanged();
                // Only a true value moves the margin side to BUY. When both flags are set true,
                // SelectedMarginTradeType follows whichever was set last.
                if (value && SelectedMarginTradeType != GALRETRA.UI.Structs.Side.BUY)
                {
                    SelectedMarginTradeType = GALRETRA.UI.Structs.Side.BUY;
                }
            }
        }

        /**
         * 是否启用市场选项
         */
        public bool IsEnableMarket
        {
            get
            {
                return isEnableMarket;
            }
            set
            {
                Set(() => IsEnableMarket, ref isEnableMarket, value);
            }
        }

        /**
         * 是否锁定委托金额
         */
        public bool IsLockEntrustAmount
        {
            get
            {
                return isLockEntrustAmount;
            }
            set
            {
                Set(() => IsLockEntrustAmount, ref isLockEntrustAmount, value);
            }
        }

        /**
         * 是否锁定委托数量
         */
        public bool IsLockEntrustVolume
        {
            get
            {
                return isLockEntrustVolume;
            }
            set
            {
                Set(() => IsLockEntrustVolume, ref isLockEntrustVolume, value);
            }
        }

        /**
         * 是否锁定市场
         */
        public bool IsLockMarket
        {
            get
            {
                return isLockMarket;
            }
            set
            {
                Set(() => IsLockMarket, ref isLockMarket, value);
            }
        }

        /**
         * 是否锁定价格
         */
        public bool IsLockPrice
        {
            get
            {
                return isLockPrice;
            }
            set
            {
                Set(() => IsLockPrice, ref isLockPrice, value);
            }
        }

        /**
         * 是否锁定价格类型
         */
        public bool IsLockPriceType
        {
            get
            {
                return isLockPriceType;
            }
            set
            {
                Set(() => IsLockPriceType, ref isLockPriceType, value);
            }
        }

        /**
         * 是否锁定产品
         */
        public bool IsLockProduct
        {
            get
            {
                return isLockProduct;
            }
            set
            {
                Set(() => IsLockProduct, ref isLockProduct, value);
            }
        }

        /**
         * 是否锁定股票
         */
        public bool IsLockStock
        {
            get
            {
                return isLockStock;
            }
            set
            {
                Set(() => IsLockStock, ref isLockStock, value);
            }
        }

        /**
         * 指示自己的类型是 公用三个界面类型(供子类使用)
         */
        public virtual bool IsOrderEX
        {
            get
            {
                // The base returns false. Derived types override it to return true.
                return false;
            }
        }

        /**
         * 数量
         */
        public bool IsQuantity
        {
            get
            {
                return isQuantity;
            }
            set
            {
                // Switching mode does not recompute anything here. The next price, volume or
                // amount assignment uses the new mode.
                Set(() => IsQuantity, ref isQuantity, value);
            }
        }

        /**
         * 多账户下单
         */
        public bool IsSell
        {
            get
            {
                return isSell;
            }
            set
            {
                Set(() => IsSell, ref isSell, value);
                // Setting false does not change SelectedMarginTradeType; only true moves it to
                // SELL.
                OnIsSellChanged();
                if (value && SelectedMarginTradeType != GALRETRA.UI.Structs.Side.SELL)
                {
                    SelectedMarginTradeType = GALRETRA.UI.Structs.Side.SELL;
                }
            }
        }

        /**
         * 固定选中
         */
        public bool IsSetTo
        {
            get
            {
                return isSetTo;
            }
            set
            {
                // A plain flag with no derived updates.
                Set(() => IsSetTo, ref isSetTo, value);
            }
        }

        /// <summary>
        /// 是否跨账户交易,如果是的话,交易界面左上角区域将禁止选中
        /// </summary>
        public bool IsUnMultAccountTrade { get => isUnMultAccountTrade; set => isUnMultAccountTrade = value; }

        /**
         * 跌停价
         */
        public double LowestPrice
        {
            get
            {
                // Same fallback as HighestPrice: 0 or less reads LowerLimitPrice from MdSymbol's
                // market data, or 0 when there is none.
                if (lowestPrice <= 0)
                {
                    return GALRETRA.UI.Framework.DataCoach.Instance.GetMarketData(this.MdSymbol)?.LowerLimitPrice ?? 0;
                }
                return lowestPrice;
            }
            set
            {
                Set(() => LowestPrice, ref lowestPrice, value);
            }
        }

        /**
         * 账户类型
         */
        public abstract GALRETRA.UI.Structs.AccountType[] AccountType
        {
            // Each concrete screen must supply its own account types.
            get;
        }

        /**
         * 交易所
         */
        public virtual GALRETRA.UI.Structs.Exchange[] ExChangedArray
        {
            // Returns every Exchange value, and a new array on each read.
            get { return EnumExtend.GetEnumValues<GALRETRA.UI.Structs.Exchange>().ToArray(); }
        }

        /**
         * 市场
         */
        public virtual com.galretra.api.TRXMarket[] MarketTypeArray
        {
            // Every market except Unknown_Destination, so that value cannot be offered for
            // selection.
            get { return EnumExtend.GetEnumValues<com.galretra.api.TRXMarket>().Where(i => i != com.galretra.api.TRXMarket.Unknown_Destination).ToArray(); }
        }

        /**
         * 方向，委托和成交列表只显示这些方向
         */
        public virtual com.galretra.api.TRXSide[] SideFilterList
        {
            // No side is filtered out by default. Derived screens narrow this list.
            get { return EnumExtend.GetEnumValues<com.galretra.api.TRXSide>().ToArray(); }
        }

        /**
         * 市场
         */
        public com.galretra.api.TRXMarket? Market
        {
            get
            {
                return market;
            }
            set
            {
                // A locked market drops the assignment, and MdSymbol keeps its old value.
                if (IsLockMarket)
                {
                    return;
                }
                Set(() => Market, ref market, value);
                // Joins the symbol and the market name with a dot. For example, Symbol "ABC" with
                // a market named "X" gives "ABC.X". A null Symbol gives ".X", because string
                // concatenation treats null as empty.
                this.MdSymbol = this.Symbol + "." + Market.GetValueOrDefault().GetMarketName();
            }
        }

        /**
         * 市场锁定状态
         */
        public bool MarketLock
        {
            get
            {
                return marketLock;
            }
            set
            {
                Set(() => MarketLock, ref marketLock, value);
            }
        }

        /**
         * 行情合约
         */
        public string MdSymbol
        {
            get
            {
                return mdSymbol;
            }
            set
            {
                Set(() => MdSymbol, ref mdSymbol, value);
            }
        }

        /**
         * 多账户交易选项卡
         */
        public int MultTabIndex
        {
            get
            {
                return multTabIndex;
            }
            set
            {
                Set(() => MultTabIndex, ref multTabIndex, value);
                // The position tab follows the account tab, with the same index.
                PositionTabIndex = value;

                // Index 0 shows positions and 1 shows the product group. Any other index hides
                // both.
                PositionVisibility = value == 0 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                ProductGroupVisibility = value == 1 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;

                // The order and trade lists are rebuilt from the full cached data, because their
                // trade-unit filter depends on MultTabIndex.
                OnTRXOrderReportList(GALRETRA.UI.Framework.DataCoach.Instance.GetDataList<GALRETRA.UI.Framework.OrderInfo>());
                OnTRXTradeReportList(GALRETRA.UI.Framework.DataCoach.Instance.GetDataList<com.galretra.api.TRXTradeReportList>());
            }
        }

        /**
         * 委托条件
         */
        public GALRETRA.UI.Structs.OrderFilter NormalOrderFilterIndex
        {
            get
            {
                return normalOrderFilterIndex;
            }
            set
            {
                // The new value is stored before the rebuild, so CheckOrderFilter sees it.
                Set(() => NormalOrderFilterIndex, ref normalOrderFilterIndex, value);
                // The counterpart of AlgoOrderFilterIndex for non-parent orders. It applies the
                // same trade-unit rule (tab 1 shows every unit) and the same newest-first order.
                TraClientOrderComCollection.Children =
                    OrderInfos.Where(i => !i.TRXOrderReport.IsParentOrder
                                        && (i.TRXOrderReport.TradeUnit == SelectedTraSecFund?.TRXBalance.TradeUnit ||
                                            MultTabIndex == 1)
                                        && CheckOrderFilter(i.TRXOrderReport, TradeType.Normal)
                        ).OrderByDescending(i => i.TRXOrderReport.OrderTime).ToDispatcherObservableCollection();
            }
        }

        /**
         * 汇总属性
         */
        public GALRETRA.UI.Utility.DispatcherObservableCollection<GALRETRA.UI.Framework.TradeReport> NormalSummaryTradeReport
        {
            get
            {
                return normalSummaryTradeReport;
            }
            set
            {
                Set(() => NormalSummaryTradeReport, ref normalSummaryTradeReport, value);
            }
        }

        /**
         * 订单按钮背景属性
         */
        public System.Windows.Media.Brush OrderBtnBackground
        {
            get
            {
                return orderBtnBackground;
            }
            set
            {
                Set(() => OrderBtnBackground, ref orderBtnBackground, value);
            }
        }

        /**
         * 委托条件列表
         */
        public System.Collections.Generic.IEnumerable<GALRETRA.UI.Structs.OrderFilter> OrderFilters { get; set; }

        /**
         * 原始委托价格
         */
        public double OrigEntrustPrice { get; set; }

        /**
         * 弹出子账户下的委托列表指令
         */
        public GALRETRA.UI.Utility.RelayCommand PopupOutUserOrdersCommand { get; set; }

        /**
         * 快速添加产品指令
         */
        public GALRETRA.UI.Utility.RelayCommand QuickTradeCommand { get; set; }

        /**
         * 选项卡
         */
        public int PositionTabIndex
        {
            get
            {
                return positionTabIndex;
            }
            set
            {
                Set(() => PositionTabIndex, ref positionTabIndex, value);
            }
        }

        /**
         * 持仓列表显示属性
         */
        public System.Windows.Visibility PositionVisibility
        {
            get
            {
                return positionVisibility;
            }
            set
            {
                Set(() => PositionVisibility, ref positionVisibility, value);
            }
        }

        /**
         * 昨收
         */
        public double PreClose
        {
            get
            {
                return preClose;
            }
            set
            {
                Set(() => PreClose, ref preClose, value);
            }
        }

        /// <summary>
        /// Each collection below starts empty.
        /// </summary>
        private GALRETRA.UI.Utility.DispatcherObservableCollection<GALRETRA.UI.Structs.TraSecFund> traSecFundCollection = new GALRETRA.UI.Utility.DispatcherObservableCollection<GALRETRA.UI.Structs.TraSecFund>();
        private GALRETRA.UI.Utility.DispatcherObservableCollection<GALRETRA.UI.Framework.OrderInfo> traClientOrderAlgoCollection = new GALRETRA.UI.Utility.DispatcherObservableCollection<GALRETRA.UI.Framework.OrderInfo>();
        private GALRETRA.UI.Utility.DispatcherObservableCollection<GALRETRA.UI.Framework.TraSecPosition> traSecPositionCollection = new GALRETRA.UI.Utility.DispatcherObservableCollection<GALRETRA.UI.Framework.TraSecPosition>();
        private GALRETRA.UI.Utility.DispatcherObservableCollection<GALRETRA.UI.Framework.TradeReport> traTransactionAlgoCollection = new GALRETRA.UI.Utility.DispatcherObservableCollection<GALRETRA.UI.Framework.TradeReport>();
        private GALRETRA.UI.Utility.DispatcherObservableCollection<GALRETRA.UI.Framework.TradeReport> traTransactionComCollection = new GALRETRA.UI.Utility.DispatcherObservableCollection<GALRETRA.UI.Framework.TradeReport>();
        #endregion 属性
    } // end class
} // end namespace
#pragma warning restore 1591
