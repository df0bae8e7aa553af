/*
 * Holds the bindable state and order checks for a trading form view model: price type, product and
 * trade unit, shareholder account, stock or symbol, selected orders and positions. Setters
 * cascade: a picked stock sets Market and the allowed price types, that list may default
 * PriceType, and PriceType decides whether the entrust price box is shown. Product and
 * SelectedTraSecFund update each other by account ID, and each setter compares against the
 * previous reference so the round trip stops once both sides agree. CheckOrder validates the form
 * step by step before an order is sent, and ClearUp removes the DataCoach handlers.
 */
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Input;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs.APIStructs;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// 交易基础VM类
    /// </summary>
    public abstract partial class BaseTradeVM : BaseViewModel
    {
        #region 属性
        /// <summary>
        /// 交易价格类型
        /// </summary>
        public TRXPriceType? PriceType
        {
            get { return this.priceType; }
            set
            {
                // While the price type is locked the whole assignment is ignored, including the
                // visibility switch and the FAR_BEST price reset below.
                if (IsLockPriceType) return;
                // 等于涨跌停或者港股通或者科创板
                if (Market == TRXMarket.SH_HK ||
                    Market == TRXMarket.SZ_HK ||
                    value == TRXPriceType.LIMIT ||
                    value == TRXPriceType.BEST5_OR_CANCEL ||
                    value == TRXPriceType.BEST5_OR_LIMIT ||
                    Stock?.SecurityTypeCode == StockType.SH_CS_STAR ||
                    Market == TRXMarket.SH_B ||//沪B股
                    Market == TRXMarket.SZ_B //深B股
                    )
                {
                    // Both branches store the value; only the price box differs. It is shown for
                    // HK connect, B share and STAR board stocks and for limit or best-5 price
                    // types, and collapsed otherwise; after either branch FAR_BEST also zeroes
                    // EntrustPrice.
                    this.Set(() => PriceType, ref this.priceType, value);
                    EntrustPriceVisibility = Visibility.Visible;
                }
                else
                {
                    this.Set(() => PriceType, ref this.priceType, value);
                    EntrustPriceVisibility = Visibility.Collapsed;
                }
                // 对手价
                if (value == TRXPriceType.FAR_BEST) EntrustPrice = 0;
            }
        }

        public IEnumerable<TRXPriceType> PriceTypeList
        {
            get { return this.priceTypeList; }
            set
            {
                this.Set(() => PriceTypeList, ref this.priceTypeList, value);
                // A default is picked only when no price type is set yet, so an existing choice
                // survives a list change even if the new list lacks it. Example: PriceType null
                // and a new list whose first item is LIMIT gives LIMIT through the PriceType
                // setter, so the lock and visibility rules still apply.
                if (PriceType == null && value != null && !value.IsEmpty()) PriceType = value.FirstOrDefault();
            }
        }

        /// <summary>
        /// 交易股东账户列表
        /// </summary>
        public List<CsrShareHolder> ShareHolderList
        {
            get { return shareHolderList; }
            set
            {
                this.Set(() => ShareHolderList, ref shareHolderList, value);
                // The account picker is shown only when there are two or more holders; with one
                // holder there is nothing to choose.
                ShareHolderVisibility = !value.IsEmpty() && value.Count > 1 ? Visibility.Visible : Visibility.Collapsed;
                // Keeps only holders of the selected product's account on the current stock's
                // destination; Product must already be set, because Product.Item2 is read without
                // a null check.
                var arr = ShareHolderList?.Where(i => i.AccountID == this.Product.Item2.AccountID && i.Destination == (Stock?.Destination)).ToArray();
                // With two or more matches the main holder is preselected; with one match or none
                // the selection is cleared to null. Example: two matches, one flagged Main,
                // selects that one.
                SelectedShareHolder = arr.Length > 1 ? arr.FirstOrDefault(i => i.MainFlag == MainFlag.Main) : null;
            }
        }
        /// <summary>
        /// 选择的交易股东账户
        /// </summary>
        public CsrShareHolder SelectedShareHolder
        {
            get { return selectedShareHolder; }
            set
            {
                this.Set(() => SelectedShareHolder, ref this.selectedShareHolder, value);
            }
        }
        /// <summary>
        /// 股东账户列表显隐藏
        /// </summary>
        public Visibility ShareHolderVisibility
        {
            get { return this.shareHolderVisibility; }
            set
            {
                this.Set(() => ShareHolderVisibility, ref this.shareHolderVisibility, value);
            }
        }
        /// <summary>
        /// 选择的[产品名称]
        /// </summary>
        public Tuple<CsrProduct, CsrAccount> Product
        {
            get { return this.product; }
            set
            {
                // A locked product ignores every assignment, including the fund sync below.
                if (IsLockProduct) return;
                // The old reference is kept so the sync and OnProductChanged run only on a real
                // change, which also ends the round trip through SelectedTraSecFund.
                var tmp = this.product;
                this.Set(() => this.Product, ref this.product, value);
                if (value != null && value != tmp)
                {
                    // Finds the trade unit whose balance belongs to this account; if none matches,
                    // the selected fund is set to null.
                    var traSecFund = this.TraSecFundCollection.FirstOrDefault(i => i.TRXBalance.TradeUnit == value.Item2.AccountID);
                    if (traSecFund != this.SelectedTraSecFund) this.SelectedTraSecFund = traSecFund;
                    OnProductChanged();
                }
            }
        }

        /// <summary>
        /// 产品组
        /// </summary>
        public ProductGroupTrade ProductGroupTrade { get; set; }
        /// <summary>
        /// 产品组显隐藏
        /// </summary>
        public Visibility ProductGroupVisibility
        {
            get { return this.productGroupVisibility; }
            set
            {
                this.Set(() => ProductGroupVisibility, ref this.productGroupVisibility, value);
            }
        }

        /// <summary>
        /// [产品名称]下拉列表
        /// </summary>
        public IEnumerable<Tuple<CsrProduct, CsrAccount>> ProductListSource
        {
            get { return productListSource; }
            set
            {
                this.Set(() => ProductListSource, ref this.productListSource, value);
                // Defaults to the first product only when none is selected yet, so refreshing the
                // list keeps the current product.
                if (!value.IsEmpty() && Product == null) Product = value.FirstOrDefault();
            }
        }
        /// <summary>
        /// 融资融券比例显隐藏
        /// </summary>
        public Visibility RatioVisibility
        {
            get { return this.ratioVisibility; }
            // Setter only raises change notification; nothing else depends on it here.
            set { this.Set(() => RatioVisibility, ref this.ratioVisibility, value); }
        }
        /// <summary>
        /// 重连
        /// </summary>
        public RelayCommand<TraSecFund> ReConnectCommand { get; set; }
        /// <summary>
        /// 刷新账户信息
        /// </summary>
        public RelayCommand RefrushBlanceCommand { get; set; }
        /// <summary>
        /// 刷新委托单
        /// </summary>
        public RelayCommand RefrushOrderCommand { get; set; }
        /// <summary>
        /// 刷新持仓
        /// </summary>
        public RelayCommand RefrushPositionCommand { get; set; }
        /// <summary>
        /// 刷新成交
        /// </summary>
        public RelayCommand RefrushTradeCommand { get; set; }

        /// <summary>
        /// 恢复(算法委托)
        /// </summary>
        public RelayCommand<Selectable<OrderInfo>> ResumeAlgoOrderCommand { get; set; }
        /// <summary>
        /// 修改算法参数
        /// </summary>
        public RelayCommand ModifyAlgoParam { get; set; }
        /// <summary>
        /// 保存备单
        /// </summary>
        public RelayCommand SaveUserOrder { get; set; }

        /// <summary>
        /// 交易担保类型选中值
        /// </summary>
        public virtual Side SelectedMarginTradeType
        {
            get
            {
                // Virtual so derived views can react to a change of margin trade side.
                return this.selectedMarginTradeType;
            }
            set
            {
                this.Set(() => SelectedMarginTradeType, ref this.selectedMarginTradeType, value);
            }
        }
        /// <summary>
        /// 当前选中的页签索引
        /// </summary>
        public int SelectedTabIndex
        {
            get { return this.selectedTabIndex; }
            set { this.Set(() => SelectedTabIndex, ref this.selectedTabIndex, value); }
        }

        /// <summary>
        /// 选中的算法委托
        /// </summary>
        public OrderInfo SelectedTraClientOrderAlgo
        {
            get { return this.selectedTraClientOrderAlgo; }
            set
            {
                // The old item's IsItemSelected flag is cleared before replacing it, so only one
                // algo order shows as selected.
                if (this.selectedTraClientOrderAlgo != null) this.selectedTraClientOrderAlgo.IsItemSelected = false;
                this.Set(() => SelectedTraClientOrderAlgo, ref this.selectedTraClientOrderAlgo, value);
                if (value != null) value.IsItemSelected = true;
                // Child orders are filtered again on every assignment, including null or the same
                // order.
                FilterChildOrder();
            }
        }

        /// <summary>
        /// 查询结果中选中的算法委托(备单)
        /// </summary>
        public OrderInfo SelectedTraClientOrderAlgoFilterRes
        {
            get { return this.selectedTraClientOrderAlgoFilterRes; }
            set
            {
                // Same one-selected-item rule as SelectedTraClientOrderAlgo, but no child order
                // filtering follows.
                if (this.selectedTraClientOrderAlgoFilterRes != null) this.selectedTraClientOrderAlgoFilterRes.IsItemSelected = false;
                this.Set(() => SelectedTraClientOrderAlgoFilterRes, ref this.selectedTraClientOrderAlgoFilterRes, value);
                if (value != null) value.IsItemSelected = true;
            }
        }

        /// <summary>
        /// 选中的普通委托
        /// </summary>
        public TraClientOrder SelectedTraClientOrderCom
        {
            get { return this.selectedTraClientOrderCom; }
            set
            {
                this.Set(() => SelectedTraClientOrderCom, ref this.selectedTraClientOrderCom, value);
            }
        }
        /// <summary>
        /// 选中的交易单位
        /// </summary>
        public TraSecFund SelectedTraSecFund
        {
            get { return this.selectedTraSecFund; }
            set
            {
                var tmp = this.selectedTraSecFund;
                // The position list is emptied and rebuilt for the new unit, and cached order and
                // trade lists from DataCoach are replayed. This runs on every assignment, even
                // when the value is unchanged.
                this.Set(() => SelectedTraSecFund, ref this.selectedTraSecFund, value);
                this.TraSecPositionCollection?.Clear();
                // 改变持仓推送类型
                RefreshPosition();
                OnTRXOrderReportList(DataCoach.Instance.GetDataList<OrderInfo>());
                OnTRXTradeReportList(DataCoach.Instance.GetDataList<TRXTradeReportList>());
                // The product sync runs only for a new non-null unit, which stops the loop with
                // the Product setter.
                if (value != null && value != tmp)
                {
                    // Maps the unit back to its product by account ID; if no product matches,
                    // Product becomes null unless it is locked.
                    var product = this.ProductListSource?.FirstOrDefault(i => i.Item2.AccountID == value?.TRXBalance.TradeUnit);
                    this.Product = product;
                }
                // Buyable and sellable quantities and the balance hook are recomputed last, after
                // the product is in sync.
                OnCanBuyQty();
                OnCanSellQty();
                OnBalanceChanged();
            }
        }
        /// <summary>
        /// 选中的持仓
        /// </summary>
        public TraSecPosition SelectedTraSecPosition
        {
            get { return this.selectedTraSecPosition; }
            set
            {
                this.Set(() => SelectedTraSecPosition, ref this.selectedTraSecPosition, value);
                if (value != null)
                {
                    // Clicking a position switches the form to sell that position and clears the
                    // price.
                    IsBuy = false;
                    IsSell = true;
                    EntrustPrice = 0;
                    if (value.Stock != null)
                    {
                        Stock = value.Stock;
                        // The HK Shenzhen view also takes its market type from the position.
                        if (this is UcHKSzStockTradeVM hkSzTradeVM)
                            hkSzTradeVM.MarketType = value.TRXPosition.Market;
                    }
                    else
                    {
                        // Without stock details, symbol and market come from the raw position
                        // record instead.
                        Stock = null;
                        Symbol = value.TRXPosition.Symbol;
                        Market = value.TRXPosition.Market;
                    }
                    var userConfig = DataCoach.Instance.GetUserConfig();
                    // Volume rule: AvailableQuantity mode fills the full available quantity;
                    // otherwise a positive custom quantity is capped at what is available.
                    // Example: available 500 and custom 200 gives 200; available 100 and custom
                    // 200 gives 100; custom 0 leaves EntrustVolume unchanged.
                    if (userConfig.ClickPositionType == ClickPositionType.AvailableQuantity)
                    {
                        EntrustVolume = value.TRXPosition.AvailableQty;
                    }
                    else if (userConfig.CustomQuantity > 0)
                    {
                        EntrustVolume = Math.Min(value.TRXPosition.AvailableQty, userConfig.CustomQuantity);
                    }
                }
            }
        }
        /// <summary>
        /// 算法交易费用
        /// </summary>
        public TraTransaction SelectedTraTransactionAlgo
        {
            get { return this.selectedTraTransactionAlgo; }
            set { this.Set(() => SelectedTraTransactionAlgo, ref this.selectedTraTransactionAlgo, value); }
        }
        /// <summary>
        /// 普通交易费用
        /// </summary>
        public TraTransaction SelectedTraTransactionCom
        {
            get { return this.selectedTraTransactionCom; }
            set { this.Set(() => SelectedTraTransactionCom, ref this.selectedTraTransactionCom, value); }
        }

        /// <summary>
        /// 买入持仓数
        /// </summary>
        public ICommand SetEnturstQtyCommand { get; private set; }

        /// <summary>
        /// 期货单张权利金
        /// </summary>
        public double SinglePremium
        {
            // Setter only raises change notification.
            get { return this.singlePremium; }
            set { this.Set(() => SinglePremium, ref this.singlePremium, value); }
        }

        /// <summary>
        /// 股票信息
        /// </summary>
        public EX_Stock Stock
        {
            get => stock;
            set
            {
                Set(() => Stock, ref stock, value);
                // A picked stock brings its market (its destination) and that market's price types.
                if (value != null)
                {
                    // Market follows the stock's destination, and that assignment happens before
                    // the price types are filtered.
                    Market = value.Destination;
                    // Keeps price types whose PriceTypeLimitAttribute lists the market. HK
                    // exchange stocks are matched against TRXMarket.HK instead of their
                    // destination, and UNKNOWN is always dropped.
                    PriceTypeList = this.Enums<TRXPriceType>().Where(i => i != TRXPriceType.UNKNOWN && i.GetAttribute<PriceTypeLimitAttribute>().Types.Contains(value.Exchange == Exchange.HK ? TRXMarket.HK : Market.GetValueOrDefault()));
                }
                // Runs for every assignment, including null, so derived views can reset.
                OnStockChanged();
            }
        }
        /// <summary>
        /// 股票代码回调事件
        /// </summary>
        public CallBackCommand StockCallBack { get; set; }
        /// <summary>
        /// 期货代码回调事件
        /// </summary>
        public CallBackCommand FutureCallBack { get; set; }

        /// <summary>
        /// 产品组暂停(算法委托)
        /// </summary>
        public RelayCommand<Selectable<OrderInfo>> SuspendAlgoOrderCommand { get; set; }

        /// <summary>
        /// 证券代码
        /// </summary>
        public string Symbol
        {
            get { return this.symbol; }
            set
            {
                this.Set(() => Symbol, ref this.symbol, value);
                // Any symbol edit unlocks the market choice.
                IsEnableMarket = true;
                // Market data key is "symbol.market name"; with Market null the market part is
                // empty, leaving a trailing dot.
                MdSymbol = $"{this.symbol}.{Market?.GetMarketName()}";
                // Clearing the symbol also drops the selected stock.
                if ((Stock != null) && Symbol.IsEmpty()) Stock = null;
            }
        }

        /// <summary>
        /// 价格最小变动单位
        /// </summary>
        public double TickSize
        {
            get { return this.tickSize; }
            set
            {
                // Setter only raises change notification; it is set by SetTickSize when
                // TradingRule changes.
                this.Set(() => TickSize, ref this.tickSize, value);
            }
        }

        /// <summary>
        /// 总手(中文)
        /// </summary>
        public string TotalVolChn
        {
            get { return this.totalVolChn; }
            set
            {
                this.Set(() => TotalVolChn, ref this.totalVolChn, value);
            }
        }

        /// <summary>
        /// 可操作委托(算法)
        /// </summary>
        public Selectable<OrderInfo> TraClientAlgoOrderComCollection
        {
            get { return this.traClientAlgoOrderComCollection; }
            set { this.Set(() => TraClientAlgoOrderComCollection, ref this.traClientAlgoOrderComCollection, value); }
        }
        /// <summary>
        /// 算法委托
        /// </summary>
        public DispatcherObservableCollection<OrderInfo> TraClientOrderAlgoCollection
        {
            get { return this.traClientOrderAlgoCollection; }
            set { this.Set(() => TraClientOrderAlgoCollection, ref this.traClientOrderAlgoCollection, value); }
        }
        /// <summary>
        /// 普通委托
        /// </summary>
        public Selectable<OrderInfo> TraClientOrderComCollection
        {
            get { return traClientOrderComCollection; }
            set { this.Set(() => TraClientOrderComCollection, ref this.traClientOrderComCollection, value); }
        }
        /// <summary>
        /// 获取交易规则
        /// </summary>
        public EX_TradingRule TradingRule
        {
            get { return this.tradingRule; }
            set
            {
                this.Set(() => TradingRule, ref this.tradingRule, value);
                // Tick size depends on the trading rule, so it is recomputed on every rule change.
                SetTickSize();
            }
        }
        /// <summary>
        /// 交易单位
        /// </summary>
        public DispatcherObservableCollection<TraSecFund> TraSecFundCollection
        {
            get { return this.traSecFundCollection; }
            set { this.Set(() => TraSecFundCollection, ref this.traSecFundCollection, value); }
        }
        /// <summary>
        /// 持仓
        /// </summary>
        public DispatcherObservableCollection<TraSecPosition> TraSecPositionCollection
        {
            get { return this.traSecPositionCollection; }
            set { this.Set(() => TraSecPositionCollection, ref this.traSecPositionCollection, value); }
        }
        /// <summary>
        /// 成交(算法)
        /// </summary>
        public DispatcherObservableCollection<TradeReport> TraTransactionAlgoCollection
        {
            get { return this.traTransactionAlgoCollection; }
            set { this.Set(() => TraTransactionAlgoCollection, ref this.traTransactionAlgoCollection, value); }
        }

        /// <summary>
        /// 成交
        /// </summary>
        public DispatcherObservableCollection<TradeReport> TraTransactionComCollection
        {
            get { return this.traTransactionComCollection; }
            set { this.Set(() => TraTransactionComCollection, ref this.traTransactionComCollection, value); }
        }

        /// <summary>
        /// 港股、科创板委托请求类型
        /// </summary>
        public virtual TRXExtraTradingRequestType TRXExtraTrading { get; set; }

        /// <summary>
        /// 即时成交加减价
        /// </summary>
        public double VolumeStepSize
        {
            get { return this.volumeStepSize; }
            set
            {
                // Setter only raises change notification.
                this.Set(() => VolumeStepSize, ref this.volumeStepSize, value);
            }
        }
        /// <summary>
        /// 提示信息
        /// </summary>
        public string Warn
        {
            get { return this.warn; }
            set { this.Set(() => Warn, ref this.warn, value); }
        }
        #endregion 属性
        #region 方法

        /// <summary>
        /// 检测委托状态是否可用
        /// </summary>
        /// <param name="isAlgo">true 算法 false 普通</param>
        /// <param name="isShowToast">是否弹出提示</param>
        /// <returns></returns>
        public virtual bool CheckOrder(bool isAlgo, bool isShowToast = true)
        {
            // Checks run in order and return false at the first failure; isShowToast only controls
            // whether a message is shown.
            if (this.Product == null)
            {
                if (isShowToast)
                    MessageBoxEx.Show("[产品名称]不能为空");
                return false;
            }
            if (Stock == null && Symbol.IsEmpty())
            {
                if (isShowToast)
                    MessageBoxEx.Show("[代码]不能为空");
                return false;
            }
            // The letters and digits rule applies only to a typed symbol; a picked stock skips it,
            // and an empty symbol was already rejected above.
            if (Stock == null && !new Regex(@"^[a-zA-Z0-9]+$").Match(this.Symbol).Success)
            {
                if (isShowToast)
                    MessageBoxEx.Show("[代码]只能由数字或字母组成");
                return false;
            }
            if (this.Market == null)
            {
                if (isShowToast)
                    MessageBoxEx.Show("[市场]不能为空");
                return false;
            }

            // Trading a suspended stock needs explicit Yes; this prompt is shown even when
            // isShowToast is false.
            if (Stock?.IsSuspended == true)
            {
                var res = MessageBoxEx.Show($"[{Stock.ShortName}]已停牌,是否继续下单?", MessageBoxButton.YesNo, MessageBoxImage.Asterisk);
                if (res != MessageBoxResult.Yes) return false;
            }

            // A zero limit price is rejected except in UcDebtToQquityVM. The exact type comparison
            // means classes derived from it are not exempt.
            if (EntrustPrice == 0 && PriceType == TRXPriceType.LIMIT && GetType() != typeof(UcDebtToQquityVM))
            {
                if (this.Stock != null)
                {
                    if (isShowToast)
                        MessageBoxEx.Show($"名称:[{this.Stock.ShortName}],代码:[{this.Stock.Symbol}]," +
                                           $"方向:[{(IsBuy ? "买入" : "卖出")}],委托价:[0],不能下单!");
                }
                else if (isShowToast)
                {
                    MessageBoxEx.Show($"代码:[{this.Symbol}]," +
                                          $"方向:[{(IsBuy ? "买入" : "卖出")}],委托价:[0],不能下单!");
                }
                return false;
            }

            // The zero volume check applies only to LIMIT orders and has no type exemption.
            if (EntrustVolume == 0 && PriceType == TRXPriceType.LIMIT)
            {
                if (this.Stock != null)
                {
                    if (isShowToast)
                        MessageBoxEx.Show($"名称:[{this.Stock.ShortName}],代码:[{this.Stock.Symbol}]," +
                                          $"方向:[{(IsBuy ? "买入" : "卖出")}],委托数量:[0],不能下单!");
                }
                else if (isShowToast)
                {
                    MessageBoxEx.Show($"代码:[{this.Symbol}]," +
                                          $"方向:[{(IsBuy ? "买入" : "卖出")}],委托数量:[0],不能下单!");
                }

                return false;
            }

            // Derived views may add their own volume rules here; a false result stops the check
            // without a message from this method.
            if (!CheckEntrustVolume()) return false;

            // Minimum quantity rules apply only to buys; sells may be below the minimum.
            if (TradingRule != null && IsBuy)
            {
                if (TradingRule.MinQty > 0 && this.EntrustVolume < TradingRule.MinQty)
                {
                    if (isShowToast)
                        MessageBoxEx.Show($"[委托数量]不能小于[最小委托数量] [{TradingRule.MinQty}]");
                    return false;
                }

                // STAR board buys need at least 200, checked after MinQty. Example: MinQty 100 and
                // volume 150 passes the first check and fails this one.
                if (this.Stock?.TradingRuleCode == TradeRuleType.SH_STAR && this.EntrustVolume < 200)
                {
                    if (isShowToast)
                        MessageBoxEx.Show($"[科创板]最少买入数量为[200]");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 资源释放
        /// </summary>
        public override void ClearUp()
        {
            // Base cleanup runs first, then every list handler and single item handler is removed
            // from DataCoach so cached data no longer calls into this view model.
            base.ClearUp();
            DataCoach.Instance.UnSubEvent<CsrAccount>(OnCsrAccount);
            DataCoach.Instance.UnSubEvent<CsrProduct>(OnCsrProduct);
            DataCoach.Instance.UnSubEvent<TRXBalance>(OnTRXBalance);
            DataCoach.Instance.UnSubEvent<OrderInfo>(OnTRXOrderReportList);
            DataCoach.Instance.UnSubEvent<TRXTradeReportList>(OnTRXTradeReportList);
            DataCoach.Instance.UnSubEvent<EX_Stock>(OnExStock);
            DataCoach.Instance.UnSubSingleEvent<TRXTradeUnitConnStatusNotice>(OnTRXTradeUnitConnStatusNotice);
            DataCoach.Instance.UnSubSingleEvent<OrderInfo>(OnTRXOrderReport);
            DataCoach.Instance.UnSubSingleEvent<TRXPosition>(OnTRXPosition);
            DataCoach.Instance.UnSubSingleEvent<TRXTradeReport>(OnTRXTradeReport);
        }
        /// <summary>
        /// 得到行情价
        /// </summary>
        /// <param name="value"></param>
        public void GetEntrustPrice(double value)
        {
            // A zero price, as after FAR_BEST or a position click, is left alone, so the offset
            // applies only once a price exists.
            if (EntrustPrice == 0) return;
            // The offset is added to OrigEntrustPrice, not to the current price, so repeated calls
            // do not add up. Example: original 10.00 and value 0.01 gives 10.01 each time.
            EntrustPrice = OrigEntrustPrice + value;
        }

        /// <summary>
        /// Hook with no default behaviour; it is called at the end of the SelectedTraSecFund
        /// setter.
        /// </summary>
        public virtual void OnBalanceChanged() { }

        /// <summary>
        /// 设置买卖数量(最多可买数量/可卖数量)
        /// </summary>
        /// <param name="o"></param>
        public virtual void OnSetEnturstQty(object o)
        {
            // Fills the maximum quantity for the current side: CanBuyQty when buying, CanSellQty
            // otherwise.
            if (IsBuy) EntrustVolume = CanBuyQty;
            else EntrustVolume = CanSellQty;
        }
        #endregion
    }
}
