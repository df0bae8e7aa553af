/*
 * Holds one manual order ticket: persisted columns in the 数据库 region, with ID as primary key, plus
 * [NotMapped] display state, and submits the order through HttpChannel. Property setters cascade
 * into each other. Side rebuilds the allowed group targets; GroupTargetType toggles which inputs
 * are visible and rebuilds the allocation strategy list; Symbol and Market look up the stock to
 * refresh price and quantity steps; TradeUnitsString parses the unit list and rebuilds one
 * UserOrderProductData per trade unit. Order checks the algo template, then has each product data
 * build its orders, attaches algo parameters for algo trades, submits them and may register them
 * for auto-cancel. The cached tradingRule and the product data list are shared by these paths, and
 * the list is rebuilt on every read of TradeUnits.
 */
using Chloe.Annotations;
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.Controls.Component.Algo;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.DataStructs;
using GALRETRA.UI.Framework.HotKey;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace GALRETRA.UI.Controls.Component.UserOrder
{
    public partial class UserOrder : NotifyPropertyChanged, IDisposable
    {
        public UserOrder()
        {

        }
        #region 数据库
        /// <summary>
        /// Written both by the AlgoTemplateID setter and directly by the AlgoTemplate setter, which
        /// uses this field rather than the property so the two setters do not call each other back.
        /// </summary>
        private string algoTemplateID;
        /// <summary>
        /// 模板ID
        /// </summary>
        public string AlgoTemplateID
        {
            get => algoTemplateID;
            set
            {
                Set(() => AlgoTemplateID, ref algoTemplateID, value);

                // An unknown ID resolves to null; the AlgoTemplate setter then clears this ID only
                // if a template was selected before, otherwise the unknown ID stays stored.
                AlgoTemplate = AlgoTemplateManager.Instance.AlgoTemplateList.FirstOrDefault(i => i.ID == value);
            }
        }

        /// <summary>
        /// 客户端(用户)ID，需要和用户表关联
        /// </summary>
        public int ClientID { get; set; } = LoginInfo.UserName;

        private AllocationStrategy allocationStrategy;
        /// <summary>
        /// 分拆策略
        /// </summary>
        public AllocationStrategy AllocationStrategy
        {
            get => allocationStrategy;
            set
            {
                Set(() => AllocationStrategy, ref allocationStrategy, value);
                // Quantity is announced as changed on every strategy write, so anything bound to
                // it re-reads it even though its value is not altered here.
                RaisePropertyChanged(() => Quantity);
            }
        }

        private GroupTargetType groupTargetType;
        /// <summary>
        /// 指令目标
        /// </summary>
        public GroupTargetType GroupTargetType
        {
            get => groupTargetType;
            set
            {
                Set(() => GroupTargetType, ref groupTargetType, value);

                // The three optional inputs are collapsed first and the switch re-shows only those
                // the new target uses, e.g. OrderCount shows just Quantity.
                QuantityVisibility = Visibility.Collapsed;
                AllocationStrategyVisibility = Visibility.Collapsed;
                TargetRatioVisibility = Visibility.Collapsed;

                switch (value)
                {
                    case GroupTargetType.EntrustAmount:
                        EntrustAmountVisibility = Visibility.Visible;
                        QuantityVisibility = Visibility.Visible;
                        // Only EntrustAmount and Product call this, and both map to Visible there.
                        SetAllocationStrategyVisibility();
                        break;
                    case GroupTargetType.OrderCount:
                        QuantityVisibility = Visibility.Visible;
                        break;
                    case GroupTargetType.Position:
                        TargetRatioVisibility = Visibility.Visible;
                        break;
                    case GroupTargetType.Account:
                        TargetRatioVisibility = Visibility.Visible;
                        break;
                    case GroupTargetType.AvailableAmount:
                        TargetRatioVisibility = Visibility.Visible;
                        break;
                    case GroupTargetType.Product:
                        TargetRatioVisibility = Visibility.Visible;
                        SetAllocationStrategyVisibility();
                        break;
                }

                // Runs after every target change and reselects the first strategy allowed for the
                // new target.
                CreateAllocationStrategyList();
            }
        }

        private TRXMarket market;
        /// <summary>
        /// 交易市场
        /// </summary>
        public TRXMarket Market
        {
            get => market;
            set
            {
                Set(() => Market, ref market, value);

                // StockName is read only for its side effects: it reloads the trading rule and
                // updates TickSize and QuantityStepSize for the current Symbol and Market pair. If
                // the pair is not yet a known stock, nothing is updated.
                _ = StockName;
            }
        }

        public long HighAmount { get; set; } = 1000000L;

        private TRXCreditPositionType positionType;
        /// <summary>
        /// 上下方向 信用交易:信用类型
        /// </summary>
        public TRXCreditPositionType PositionType
        {
            get => positionType;
            set
            {
                Set(() => PositionType, ref positionType, value);
            }
        }

        private double price;
        /// <summary>
        /// 价格
        /// </summary>
        public double Price
        {
            get => price;
            set
            {
                // Changing the price does not recompute TickSize; for HK stocks the price band is
                // only re-chosen when Symbol or Market is set.
                Set(() => Price, ref price, value);
            }
        }

        private TRXPriceType priceType;
        /// <summary>
        /// 报价方式
        /// </summary>
        public TRXPriceType PriceType
        {
            get => priceType;
            set
            {
                Set(() => PriceType, ref priceType, value);
            }
        }

        private long quantity;
        /// <summary>
        /// 数量
        /// </summary>
        public long Quantity
        {
            get => quantity;
            set
            {
                Set(() => Quantity, ref quantity, value);
            }
        }

        private Side side;
        /// <summary>
        /// 买卖方向
        /// </summary>
        public Side Side
        {
            get => side;
            set
            {
                Set(() => Side, ref side, value);
                // The allowed group targets are rebuilt from the new side before the
                // credit-trading input is toggled.
                CreateGroupTargetType(value);

                switch (value)
                {
                    // Only the two credit sides show the PositionType input; every other side
                    // hides it.
                    case Side.MarginBuy:
                    case Side.ShortSell:
                        PositionTypeVisibility = Visibility.Visible;
                        break;
                    default:
                        PositionTypeVisibility = Visibility.Collapsed;
                        break;
                }
            }
        }

        private int sort;
        /// <summary>
        /// 排序 用于点击界面上刷新按钮时还原排序
        /// </summary>
        public int Sort
        {
            get => sort;
            set
            {
                Set(() => Sort, ref sort, value);
            }
        }

        private string symbol;
        /// <summary>
        /// 证券代码
        /// </summary>
        public string Symbol
        {
            get => symbol;
            set
            {
                Set(() => Symbol, ref symbol, value);

                _ = StockName;
            }
        }

        private double targetRatio;
        /// <summary>
        /// 目标占比
        /// </summary>
        public double TargetRatio
        {
            get => targetRatio;
            set
            {
                Set(() => TargetRatio, ref targetRatio, value);
            }
        }

        private TradeType tradeType;
        /// <summary>
        /// 交易类型
        /// </summary>
        public TradeType TradeType
        {
            get => tradeType;
            set => Set(() => TradeType, ref tradeType, value);
        }

        private string tradeUnitsString;
        /// <summary>
        /// 交易单元编号数组(JSON格式)
        /// </summary>
        public string TradeUnitsString
        {
            get => tradeUnitsString;
            set
            {
                // Stored without raising a change notification.
                tradeUnitsString = value;

                // Read only for its side effects: parsing the JSON refreshes
                // TradeUnitNamesVisibility, SideList, AccountType and UserOrderProductDataList.
                _ = TradeUnits;
            }
        }

        [ColumnAttribute(IsPrimaryKey = true)]
        public string ID { get; set; } = System.Guid.NewGuid().ToString();
        #endregion

        /// <summary>
        /// 手动下单
        /// </summary>
        public void Order()
        {
            // Check only gates algo trades; other trade types go straight to submission.
            if (Check())
            {
                foreach (var productData in UserOrderProductDataList)
                {
                    // Each product data was built for one trade unit and creates that unit's
                    // orders; the flag tells it whether they are algo orders.
                    var orders = productData.CreateOrder(TradeType == TradeType.Algo);
                    foreach (var v in orders)
                    {
                        if (TradeType == TradeType.Algo)
                        {
                            // A new parameter object is built for each order, so with a relative
                            // template each order's window starts when its parameters are built.
                            v.AlgoParameters = CreateAlgoParameters();
                        }

                        HttpChannel.NormalOrders(v);

                        // When auto-cancel is switched on in its config, each submitted order is
                        // also handed to AutoCancelManager.
                        if (AutoCancelManager.Instance.AutoCancelConfig.IsAutoCancel)
                        {
                            AutoCancelManager.Instance.AddOrder(v, 0, false, 0);
                        }
                    }
                }

                // One summary toast for the whole batch. Reading ProductName re-reads TradeUnits,
                // which rebuilds UserOrderProductDataList after the loop has finished with it.
                Toast.Show(string.Format("交易单元[{0}] 以价格[{1}] [{2}] [{3}],报价方式[{4}]下单已报出", ProductName, Price, Side.GetDescription(), Quantity, PriceType.GetDescription()));
            }
        }

        private bool Check()
        {
            // Algo trades need a template because CreateAlgoParameters reads it without a null
            // check.
            if (TradeType == TradeType.Algo && AlgoTemplate == null)
            {
                Toast.Show("算法模板为空");
                return false;
            }
            return true;
        }

        private TRXAlgoParameters CreateAlgoParameters()
        {
            DateTime startTime = AlgoTemplate.StartTime;
            DateTime endTime = AlgoTemplate.EndTime;
            // StartTimeType 0 makes the window relative: at 10:00 with During 30 the order runs
            // from 10:00 to 10:30. Any other value keeps the template's absolute start and end.
            if (AlgoTemplate.StartTimeType == 0)
            {
                startTime = DateTime.Now;
                endTime = DateTime.Now.AddMinutes(AlgoTemplate.During);
            }

            // Enum settings go out as ToString text (AlgoName, PxType, ExtendParam) or as ints
            // (Style, TradingCondition). EligibleToTrading maps a template value of 0 to true and
            // anything else to false, and ReferenceIndex is upper-cased with null kept.
            return new TRXAlgoParameters()
            {
                AlgoName = AlgoTemplate.SelectedAlgoType.ToString(),
                AmAuctionFlag = AlgoTemplate.AmAuctionFlag,
                BuyOnDownLimit = AlgoTemplate.BuyOnDownLimit,
                BuyOnUpLimit = AlgoTemplate.BuyOnUpLimit,
                CancelRate = AlgoTemplate.CancelRate,
                CloseAuctionFlag = AlgoTemplate.CloseAuctionFlag,
                ConditionControl = AlgoTemplate.ConditionControl,
                CountEligibleVolumeLimitPrice = AlgoTemplate.CountEligibleVolumeLimitPrice,
                CustomizedMinute = AlgoTemplate.CustomizedMinute,
                CustomizedPctOfPx = AlgoTemplate.CustomizedPctOfPx,
                EligibleToTrading = AlgoTemplate.EligibleToTrading == 0 ? true : false,
                EndTime = endTime,
                IsAbsolutePx = AlgoTemplate.IsAbsolutePx,
                ParticipationRate = AlgoTemplate.ParticipationRate,
                PxType = AlgoTemplate.PxType.ToString(),
                ReferenceIndex = AlgoTemplate.ReferenceIndex?.ToUpper(),
                RefPrice = AlgoTemplate.RefPrice,
                RelativePriceLimitOffset = AlgoTemplate.RelativePriceLimitOffset,
                SellOnDownLimit = AlgoTemplate.SellOnDownLimit,
                SellOnUpLimit = AlgoTemplate.SellOnUpLimit,
                StartTime = startTime,
                Style = (int)AlgoTemplate.Style,
                TradingCondition = (int)AlgoTemplate.TradingCondition,
                DisplayOrderSize = AlgoTemplate.DisplayOrderSize,
                ExtendParam = AlgoTemplate.ZiChengExtend.ToString()
            };
        }

        #region 界面绑定
        private AccountType accountType;
        /// <summary>
        /// 交易单元账户的账户类型，包含现金账户、融资账户和融券账户 参考KMAX.UI.Structs.AccountType
        /// </summary>
        [NotMapped]
        public AccountType AccountType
        {
            get => accountType;
            set
            {
                Set(() => AccountType, ref accountType, value);
            }
        }

        private AlgoTemplate algoTemplate;
        /// <summary>
        /// 算法交易模板
        /// </summary>
        [NotMapped]
        public AlgoTemplate AlgoTemplate
        {
            get => algoTemplate;
            set
            {
                // Writes AlgoTemplateID's backing field, not the property, so the ID follows the
                // template without the ID setter looking the template up again; a null template
                // clears the ID.
                if (value != algoTemplate)
                {
                    Set(() => AlgoTemplateID, ref algoTemplateID, value?.ID);
                }

                Set(() => AlgoTemplate, ref algoTemplate, value);
            }
        }

        private List<AllocationStrategy> allocationStrategyList;
        /// <summary>
        /// 分拆策略集合
        /// </summary>
        [NotMapped]
        public List<AllocationStrategy> AllocationStrategyList
        {
            get => allocationStrategyList;
            set
            {
                Set(() => AllocationStrategyList, ref allocationStrategyList, value);

                // Selecting another entry first and then the first entry makes the final write a
                // real change whenever the list holds some other value, so AllocationStrategy's
                // setter effects run even if the first entry was already chosen. With a single
                // entry equal to the current choice, the first write yields the default value
                // before that entry is restored.
                if (!value.IsEmpty())
                {
                    AllocationStrategy = value.FirstOrDefault(i => i != AllocationStrategy);
                    AllocationStrategy = value.FirstOrDefault();
                }
            }
        }

        private Visibility allocationStrategyVisibility;
        /// <summary>
        /// 分拆策略的可视化状态
        /// </summary>
        [NotMapped]
        public Visibility AllocationStrategyVisibility
        {
            get => allocationStrategyVisibility;
            set
            {
                Set(() => AllocationStrategyVisibility, ref allocationStrategyVisibility, value);
            }
        }

        /// <summary>
        /// Created lazily on the first IsHotKeyDown write; its callback resets IsHotKeyDown to
        /// false.
        /// </summary>
        private DelayNotification<bool> DelayIsHotKeyDown;

        private Visibility entrustAmountVisibility;
        /// <summary>
        /// 委托金额的可视化状态
        /// </summary>
        [NotMapped]
        public Visibility EntrustAmountVisibility
        {
            get => entrustAmountVisibility;
            set
            {
                Set(() => EntrustAmountVisibility, ref entrustAmountVisibility, value);
            }
        }

        private List<GroupTargetType> groupTargetTypeList;
        /// <summary>
        /// 指令目标集合
        /// </summary>
        [NotMapped]
        public List<GroupTargetType> GroupTargetTypeList
        {
            get => groupTargetTypeList;
            set
            {
                Set(() => GroupTargetTypeList, ref groupTargetTypeList, value);
            }
        }

        private HotKeySetting hotKeySetting;
        /// <summary>
        /// 下单热键1设置
        /// </summary>
        [NotMapped]
        public HotKeySetting HotKeySetting
        {
            get => hotKeySetting;
            set
            {
                Set(() => HotKeySetting, ref hotKeySetting, value);
                // HotKeySettings is computed from both hot key fields, so each of the two setters
                // announces it as changed.
                RaisePropertyChanged(() => HotKeySettings);
            }
        }

        private HotKeySetting hotKeySetting1;
        /// <summary>
        /// 下单热键2设置
        /// </summary>
        [NotMapped]
        public HotKeySetting HotKeySetting1
        {
            get => hotKeySetting1;
            set
            {
                Set(() => HotKeySetting1, ref hotKeySetting1, value);
                RaisePropertyChanged(() => HotKeySettings);
            }
        }

        /// <summary>
        /// 本页面中下单热键集合
        /// </summary>
        [NotMapped]
        public List<HotKeySetting> HotKeySettings { get => new List<HotKeySetting> { HotKeySetting, HotKeySetting1 }; }

        private bool isHotKeyDown;
        /// <summary>
        /// 下单热键是否按下
        /// </summary>
        [NotMapped]
        public bool IsHotKeyDown
        {
            get => isHotKeyDown;
            set
            {
                Set(() => IsHotKeyDown, ref isHotKeyDown, value);

                if (DelayIsHotKeyDown is null)
                {
                    // The callback writes false through this same setter, and a false write does
                    // not touch the notifier again.
                    DelayIsHotKeyDown = new DelayNotification<bool>(_value => { IsHotKeyDown = false; }, false, 500, true);
                }
                if (value)
                {
                    // Flipping instead of writing true gives the notifier a new value on every
                    // press, including repeated presses before the reset.
                    DelayIsHotKeyDown.Value = !DelayIsHotKeyDown.Value;
                }
            }
        }

        /// <summary>
        /// 行情代码(600000.SH格式)
        /// </summary>
        [NotMapped]
        public string MDSymbol { get => Symbol + "." + Market.GetMarketName(); }

        /// <summary>
        /// 证券名称，未知证券为空；读取时按证券的交易规则设置最小价位与数量步长
        /// </summary>
        [NotMapped]
        public string StockName
        {
            get
            {
                // For an unknown symbol and market pair this returns null and leaves tradingRule,
                // TickSize and QuantityStepSize as they were.
                var stock = DataCoach.Instance.GetStock(Symbol, Market);
                if (stock == null)
                {
                    return null;
                }
                // tradingRule has to be loaded before the two calls below, since both read it.
                tradingRule = DataCoach.Instance.GetTradingRule(stock.TradingRuleCode);
                SetTickSize(stock.Exchange);
                SetQuantityStepSize(stock);
                return stock.ShortName;
            }
        }

        private Visibility positionTypeVisibility;
        /// <summary>
        /// 上下方向的可视化状态
        /// </summary>
        [NotMapped]
        public Visibility PositionTypeVisibility
        {
            get => positionTypeVisibility;
            set
            {
                Set(() => PositionTypeVisibility, ref positionTypeVisibility, value);
            }
        }

        private IEnumerable<TRXPriceType> priceTypeList;
        /// <summary>
        /// 报价方式集合
        /// </summary>
        [NotMapped]
        public IEnumerable<TRXPriceType> PriceTypeList
        {
            get => priceTypeList;
            set
            {
                Set(() => PriceTypeList, ref priceTypeList, value);
            }
        }

        /// <summary>
        /// 交易单元的显示名称
        /// </summary>
        [NotMapped]
        public string ProductName
        {
            get
            {
                // A null list and an empty list both fall to the last branch. Each of these checks
                // reads TradeUnits again, and every read re-parses the JSON and rebuilds
                // UserOrderProductDataList.
                if (TradeUnits?.Count > 1)
                {
                    return "多交易单元";
                }
                else if (TradeUnits?.Count == 1)
                {
                    return GetTradeUnitName(TradeUnits[0]);
                }
                else
                {
                    return "交易单元为空";
                }
            }
        }

        private double quantityStepSize;
        /// <summary>
        /// 输入的数量间隔
        /// </summary>
        [NotMapped]
        public double QuantityStepSize
        {
            get => quantityStepSize;
            set
            {
                Set(() => QuantityStepSize, ref quantityStepSize, value);
            }
        }

        private Visibility quantityVisibility;
        /// <summary>
        /// 数量的可视化状态
        /// </summary>
        [NotMapped]
        public Visibility QuantityVisibility
        {
            get => quantityVisibility;
            set
            {
                Set(() => QuantityVisibility, ref quantityVisibility, value);
            }
        }

        private List<Side> sideList;
        /// <summary>
        /// 买卖方向集合
        /// </summary>
        [NotMapped]
        public List<Side> SideList
        {
            get => sideList;
            set
            {
                Set(() => SideList, ref sideList, value);
            }
        }

        private Visibility targetRatioVisibility;
        /// <summary>
        /// 目标占比的可视化状态
        /// </summary>
        [NotMapped]
        public Visibility TargetRatioVisibility
        {
            get => targetRatioVisibility;
            set
            {
                Set(() => TargetRatioVisibility, ref targetRatioVisibility, value);
            }
        }

        private double tickSize;
        /// <summary>
        /// 输入的价格间隔
        /// </summary>
        [NotMapped]
        public double TickSize
        {
            get => tickSize;
            set
            {
                Set(() => TickSize, ref tickSize, value);
            }
        }

        private Visibility tradeUnitNamesVisibility;
        /// <summary>
        /// 交易多单元的交易单元集合的可视化状态
        /// </summary>
        [NotMapped]
        public Visibility TradeUnitNamesVisibility
        {
            get => tradeUnitNamesVisibility;
            set
            {
                Set(() => TradeUnitNamesVisibility, ref tradeUnitNamesVisibility, value);
            }
        }

        /// <summary>
        /// 交易单元编号数组
        /// </summary>
        [NotMapped]
        public List<int> TradeUnits
        {
            get
            {
                // Parsed afresh on every read; nothing is cached.
                var _tradeUnits = JsonHelper.ToObject<List<int>>(TradeUnitsString);

                TradeUnitNamesVisibility = _tradeUnits?.Count > 1 ? Visibility.Visible : Visibility.Collapsed;

                // For a null or empty list, FirstOrDefault yields 0, so account 0 is looked up.
                var accountType = DataCoach.Instance.GetAccount(_tradeUnits?.FirstOrDefault() ?? 0).AccountType;
                // SideList is replaced only for Margin accounts. Any other account type
                // keeps the previous list.
                switch (accountType)
                {
                    case AccountType.Margin:
                        SideList = new List<Side> { Side.BUY, Side.SELL, Side.MarginBuy, Side.ShortSell };
                        break;
                    default:
                        break;
                }

                // AccountType always follows the first trade unit, whatever the count of units.
                AccountType = DataCoach.Instance.GetAccount(_tradeUnits?.FirstOrDefault() ?? 0).AccountType;

                // Every read replaces the list with new UserOrderProductData objects, one per
                // trade unit, so references taken from an earlier read are no longer the ones
                // Order iterates.
                UserOrderProductDataList = _tradeUnits?.Select(i => new UserOrderProductData(this, i)).ToList();

                return _tradeUnits;
            }
            set
            {
                // Goes through the TradeUnitsString setter, so the getter's side effects already
                // run once before the lines below set AccountType, visibility and the product data
                // list again.
                TradeUnitsString = JsonHelper.ToJson(value, Formatting.None);
                AccountType = DataCoach.Instance.GetAccount(value?.FirstOrDefault() ?? 0).AccountType;

                // Raised by hand because TradeUnits has no backing field of its own.
                RaisePropertyChanged(() => TradeUnits);
                TradeUnitNamesVisibility = value?.Count > 1 ? Visibility.Visible : Visibility.Collapsed;

                UserOrderProductDataList = value?.Select(i => new UserOrderProductData(this, i)).ToList();
            }
        }

        private List<UserOrderProductData> userOrderProductDataList;
        /// <summary>
        /// 针对每个交易单元生成的订单
        /// </summary>
        [NotMapped]
        public List<UserOrderProductData> UserOrderProductDataList
        {
            get => userOrderProductDataList;
            set
            {
                Set(() => UserOrderProductDataList, ref userOrderProductDataList, value);
            }
        }

        public void Dispose()
        {
            // Only drops the notifier reference; a later true write to IsHotKeyDown creates a new
            // one.
            DelayIsHotKeyDown = null;
        }

        private static string GetTradeUnitName(int tradeUnit)
        {
            // Yields "ShortName(unit)", e.g. a product named Alpha with unit 1001 gives
            // Alpha(1001); if the account or its product is not found, only the unit number is
            // returned, e.g. 1001.
            var account = DataCoach.Instance.GetAccount(tradeUnit);
            if (account != null)
            {
                var product = DataCoach.Instance.GetProduct(account.ProductID);
                if (product != null)
                {
                    return $"{product.ShortName}({tradeUnit})";
                }
            }
            return tradeUnit.ToString();
        }

        /// <summary>
        /// 初始化AllocationStrategyList
        /// </summary>
        private void CreateAllocationStrategyList()
        {
            // Keeps the AllocationStrategy values whose GroupTargetTypeAttribute lists the current
            // target; each value is expected to carry that attribute. Assigning the list already
            // selects its first entry through the setter.
            AllocationStrategyList = this.Enums<AllocationStrategy>()
                .Where(i => i.GetAttribute<GroupTargetTypeAttribute>(true).GroupTargetTypes.Contains(GroupTargetType))
                .ToList();

            // Selects the first allowed strategy again, or the default value when no strategy is
            // allowed.
            AllocationStrategy = this.AllocationStrategyList.FirstOrDefault();
        }

        /// <summary>
        /// 初始化GroupTargetTypeList
        /// </summary>
        private void CreateGroupTargetType(Side side)
        {
            // Keeps the GroupTargetType values whose GroupTargetTypeAttribute lists the given
            // side; each value is expected to carry that attribute.
            GroupTargetTypeList = this.Enums<GroupTargetType>()
                .Where(i => i.GetAttribute<GroupTargetTypeAttribute>(true).Sides.Contains(side))
                .ToList();
        }
        /// <summary>
        /// 设置 分拆策略的可视化状态
        /// </summary>
        private void SetAllocationStrategyVisibility()
        {
            // Called only after the GroupTargetType setter has collapsed this input;
            // AvailableAmount and unlisted targets leave it as it is.
            switch (GroupTargetType)
            {
                case GroupTargetType.OrderCount:
                case GroupTargetType.Position:
                case GroupTargetType.Account:
                    AllocationStrategyVisibility = Visibility.Collapsed;
                    break;
                case GroupTargetType.EntrustAmount:
                case GroupTargetType.Product:
                    AllocationStrategyVisibility = Visibility.Visible;
                    break;
                case GroupTargetType.AvailableAmount:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 设置QuantityStepSize
        /// </summary>
        /// <param name="stock"></param>
        private void SetQuantityStepSize(EX_Stock stock)
        {
            // Hong Kong stocks take the lot size from the stock itself, with no fallback; other
            // exchanges use the trading rule's lot size.
            if (stock.Exchange == Exchange.HK)
            {
                QuantityStepSize = stock.LotSize;
            }
            else
            {
                if (tradingRule != null)
                {
                    QuantityStepSize = tradingRule.LotSize;
                }
                // With no rule the previous step is kept, and a step of 0 becomes 1, e.g. on the
                // first lookup of a stock whose rule is missing.
                if (QuantityStepSize == 0)
                {
                    QuantityStepSize = 1;
                }
            }
        }

        /// <summary>
        /// 设置TickSize
        /// </summary>
        /// <param name="exchange"></param>
        private void SetTickSize(Exchange exchange)
        {
            // Without a rule TickSize keeps its previous value.
            if (tradingRule != null)
            {
                if (exchange == Exchange.HK)
                {
                    // Bands include both ends and the scan does not stop at a match, so at a
                    // shared boundary the later band wins: with bands 0.01 to 0.25 at tick 0.001
                    // and 0.25 to 0.5 at tick 0.005, a Price of 0.25 gives 0.005.
                    foreach (var tickRule in tradingRule.TickRules)
                    {
                        if (tickRule.From <= Price && tickRule.To >= Price)
                        {
                            TickSize = tickRule.TickSize;
                        }
                    }
                    // TickSize is not cleared before the scan, so this fallback to the band with
                    // the lowest From only applies while TickSize is still 0, e.g. on the first
                    // lookup when Price lies outside every band.
                    if (TickSize == 0 && !tradingRule.TickRules.IsEmpty())
                    {
                        var minFrom = tradingRule.TickRules.Min(i => i.From);
                        TickSize = tradingRule.TickRules.FirstOrDefault(i => i.From == minFrom).TickSize;
                    }
                }
                else
                {
                    // Other exchanges use the single tick size of the rule.
                    TickSize = tradingRule.TickSize;
                }
            }
        }

        /// <summary>
        /// Set by the StockName getter and read by SetTickSize and SetQuantityStepSize; when a
        /// stock lookup fails it keeps the rule of the last known stock.
        /// </summary>
        private EX_TradingRule tradingRule;
        #endregion
    }

}
