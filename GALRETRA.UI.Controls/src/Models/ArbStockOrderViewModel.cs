/*
 * Backs one stock leg of an ETF arbitrage basket. It holds the chosen stock's price, volume,
 * position, cash and creation-trade state, and sends limit or algorithmic orders for that leg.
 * Assigning Stock clears the leg, moves the ETF arbitrage feed subscription to the new stock, then
 * loads the matching position, trading rule and cached creation record. Property setters chain
 * recalculations: EntrustPrice refreshes Amount, CanBuyQty and EstimatedDiscount, CanRemQty
 * refreshes GapQty, and AvailableBalance refreshes CanBuyQty. Balance and creation-record events
 * are subscribed in the constructor and removed again in Dispose.
 */
namespace GALRETRA.UI.Controls.Models {
    using GALRETRA.UI.CSS;
    using GALRETRA.UI.Framework;
    using GALRETRA.UI.Framework.Units;
    using GALRETRA.UI.Net;
    using GALRETRA.UI.Structs;
    using GALRETRA.UI.Utility;
    using static GALRETRA.UI.Utility.AppLog;
    using Prism.Commands;
    using Newtonsoft.Json;
    using com.dalbevan.galretra.mdapi;
    using com.cytatix.jalratra.common.netcomm.proto;
    using com.galretra.api;
    using com.galretra.api.impl;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Input;

    public class ArbStockOrderViewModel : NotifyPropertyChanged, IDisposable {
        /// <summary>
        /// Largest quantity a single order may carry. BuyOrder and SellOrder split EntrustVolume
        /// into slices of at most this size, so with the default, 2,500,000 is sent as 1,000,000,
        /// 1,000,000 and 500,000.
        /// </summary>
        public long HighAmount { get; set; } = 1000000;
        private Int32? accountId;
        private Double amount;
        private Double availableBalance;
        private Int64 availableQty;
        private Int64 canBuyQty;
        private Int64 canRemQty;
        private Double entrustPrice;
        private Int64 entrustVolume;
        private String estimatedDiscount;
        private ETFArbMarketData etfArbMarektData;
        private Int64 gapQty;
        private Boolean isOrderByUableQty;
        private MarketData marketData;
        private String mdSymbol;
        private ArbBasket parent;
        /// <summary>
        /// Highest creation-record sequence accepted so far. Starting at -1 lets the first record
        /// with sequence 0 or more through. The check is strict, so a record with the same sequence
        /// is processed again.
        /// </summary>
        private Int64 lastSequence = -1;
        private TRXPosition position;
        private Action<Double> priceChangedAction;
        private ProductListItem product;
        private EX_Stock stock;
        private String symbol;
        private Double tickSize;
        private Boolean syncQtyEnabled = true;
        private Int32 volumeStepSize;

        /// <summary>
        /// The basket's product is copied here, and later product changes arrive through
        /// OnProductChanged. The two DataCoach handlers subscribed below are the same ones Dispose
        /// removes.
        /// </summary>
        public ArbStockOrderViewModel(ArbBasket basket) {
            this.Parent = basket;
            this.product = basket.Product;
            this.Parent.OnProductChanged += this.Parent_OnProductChanged;

            this.StockCallBack = new CallBackCommand(this.DoStockCallBack);
            this.SetAvailableQtyCommand = new RelayCommand<Object>(this.OnSetAvailableQty);
            this.BuyOrderCommand = new RelayCommand<Object>(this.OnBuyOrder);
            this.SellAlgoCommand = new RelayCommand<Object>(this.OnSellAlgo);
            this.SellOrderCommand = new RelayCommand<Object>(this.OnSellOrder);
            this.BuyAlgoCommand = new RelayCommand<Object>(this.OnBuyAlgo);
            this.SetCanBuyQtyCommand = new DelegateCommand<object>(OnSetCanBuyQty);
            this.SetGapQtyCommand = new DelegateCommand<object>(OnSetGapQty);
            this.CanRemQtyCommandCommand = new DelegateCommand<object>(OnCanRemQtyCommand);
            DataCoach.Instance.SubSingleEvent<TRXBalance>(this.OnTRXBalance);
            DataCoach.Instance.SubSingleEvent<ETFCreationTradeRecord>(this.OnETFCreationTradeRecord);
        }

        public Int32? AccountId {
            get {
                return this.accountId;
            }
            set {
                this.Set(() => this.AccountId, ref this.accountId, value);
                // The trade unit chooses the basket's product and the cash the buyable quantity
                // is counted from.
                this.Parent.Product = TradeProxy.Instance.GetProductListItemByAccountID(value ?? 0);
                // A null account looks up id 0. When no balance is found, AvailableBalance falls
                // back to 0, and its setter then recomputes CanBuyQty.
                this.AvailableBalance = DataCoach.Instance.GetBalacne(value ?? 0)?.AvailableBalance ?? 0;
            }
        }

        public ICommand AlgoOrderCommand {
            get; private set;
        }

        public Double Amount {
            get {
                return this.amount;
            }
            set {
                this.Set(() => this.Amount, ref this.amount, value);
            }
        }

        public Double AvailableBalance {
            get {
                return this.availableBalance;
            }
            set {
                this.Set(() => this.AvailableBalance, ref this.availableBalance, value);
                // Runs on every assignment, even an unchanged one, because the buyable quantity is
                // counted from this cash.
                this.CalCanBuyQty();
            }
        }

        public Int64 AvailableQty {
            get {
                return this.availableQty;
            }
            set {
                this.Set(() => this.AvailableQty, ref this.availableQty, value);
            }
        }

        public ICommand BuyAlgoCommand {
            private set; get;
        }

        public ICommand BuyOrderCommand {
            get; private set;
        }

        public Int64 CanBuyQty {
            get {
                return this.canBuyQty;
            }
            set {
                this.Set(() => this.CanBuyQty, ref this.canBuyQty, value);
            }
        }

        public Int64 CanRemQty {
            get {
                return this.canRemQty;
            }
            set {
                this.Set(() => this.CanRemQty, ref this.canRemQty, value);
                // The gap is counted from what has already been created, so it must follow every
                // change here.
                this.CalGapQty();
            }
        }

        public ICommand CanRemQtyCommandCommand {
            get; private set;
        }

        public Double EntrustPrice {
            get {
                return this.entrustPrice;
            }
            set {
                // The equality guard stops repeated pushes of the same price from re-running the
                // three calculations. Each of them reads the new price.
                if (this.entrustPrice != value) {
                    this.Set(() => this.EntrustPrice, ref this.entrustPrice, value);
                    this.CalUsedAmount();
                    this.CalCanBuyQty();
                    this.CalEstimatedDiscount();
                }
            }
        }

        public Int64 EntrustVolume {
            get {
                return this.entrustVolume;
            }
            set {
                this.Set(() => this.EntrustVolume, ref this.entrustVolume, value);
                // Only the amount depends on volume. The buyable quantity is counted from price
                // and cash alone.
                this.CalUsedAmount();
            }
        }

        public String EstimatedDiscount {
            get {
                return this.estimatedDiscount;
            }
            set {
                this.Set(() => this.EstimatedDiscount, ref this.estimatedDiscount, value);
            }
        }

        public ETFArbMarketData EtfArbMarektData {
            get {
                return this.etfArbMarektData;
            }
            set {
                this.Set(() => this.EtfArbMarektData, ref this.etfArbMarektData, value);
                // UnSubETF assigns null here, and that turns the discount back into "--".
                this.CalEstimatedDiscount();
            }
        }

        public Int64 GapQty {
            get {
                return this.gapQty;
            }
            set {
                this.Set(() => this.GapQty, ref this.gapQty, value);
            }
        }

        public Boolean IsOrderByUableQty {
            get {
                return this.isOrderByUableQty;
            }
            set {
                this.Set(() => this.IsOrderByUableQty, ref this.isOrderByUableQty, value);
            }
        }

        public MarketData MarketData {
            get {
                return this.marketData;
            }
            set {
                this.Set(() => this.MarketData, ref this.marketData, value);
            }
        }

        public String MdSymbol {
            get {
                return this.mdSymbol;
            }
            set {
                this.Set(() => this.MdSymbol, ref this.mdSymbol, value);
            }
        }

        public ICommand OrderCommand {
            get; private set;
        }

        public ArbBasket Parent {
            get {
                return this.parent;
            }
            set {
                this.Set(() => this.Parent, ref this.parent, value);
            }
        }

        public TRXPosition Position {
            get {
                return this.position;
            }
            set {
                if (this.position != value) {
                    this.Set(() => this.Position, ref this.position, value);
                    // Runs only when the position object actually changes. A null position leaves
                    // AvailableQty untouched unless the stock is null or a repo.
                    this.SetAvailableQty();
                }
            }
        }

        public Action<Double> PriceChangedAction {
            get {
                // When no action is assigned, a default one is created lazily that writes
                // EntrustPrice. A price picker can then push prices through that setter and its
                // recalculations. Assigning an action replaces this default.
                if (priceChangedAction == null) {
                    priceChangedAction = (x) => { this.EntrustPrice = x; };
                }
                return priceChangedAction;
            }
            set {
                this.Set(() => this.PriceChangedAction, ref this.priceChangedAction, value);
            }
        }

        public ICommand SellAlgoCommand {
            get; private set;
        }

        public ICommand SellOrderCommand {
            get; private set;
        }

        public ICommand SetAvailableQtyCommand {
            get; private set;
        }

        public ICommand SetCanBuyQtyCommand {
            get; private set;
        }

        public ICommand SetGapQtyCommand {
            get; private set;
        }

        public EX_Stock Stock {
            get {
                return this.stock;
            }
            set {
                // The reset runs on every assignment, including the same stock again. It happens
                // while the old stock is still stored, so the recalculations and UnSubETF act on
                // the old stock.
                MdSymbol = string.Empty;
                Position = null;
                this.EntrustPrice = 0;
                this.EntrustVolume = 0;
                this.GapQty = 0;
                this.CanRemQty = 0;
                this.AvailableQty = 0;
                // Must run before Set, because it builds the unsubscribe request from the old
                // stock's MdSymbol and the product.
                this.UnSubETF();
                this.Set(() => this.Stock, ref this.stock, value);
                // A null stock leaves the leg cleared and unsubscribed.
                if (value == null) {
                    return;
                }
                // Comes after Set because SubETF reads this.Stock.
                this.SubETF();
                MdSymbol = value?.MdSymbol;
                DataCoach.Instance.GetTradingRule(value.TradingRuleCode);


                // Matches on symbol, on market equal to the stock's destination, and on the
                // basket's AccountId. When nothing matches, Position is set to null.
                this.Position = DataCoach.Instance.GetDataList<TRXPosition>().FirstOrDefault(x => {
                    return x.Symbol == value.Symbol && x.Market == value.Destination && x.TradeUnit == parent.AccountId;
                });
                this.SetAvailableQty();
                // Quotes are requested only for a non-blank market-data symbol.
                if (!string.IsNullOrWhiteSpace(MdSymbol)) {
                    HttpChannel.SubStock(MdSymbol);
                }

                EX_TradingRule rule = DataCoach.Instance.GetTradingRule(value.TradingRuleCode);
                // Without a rule, VolumeStepSize and TickSize keep the values of the previous
                // stock.
                if (rule != null) {
                    this.VolumeStepSize = rule.LotSize;
                    this.TickSize = rule.TickSize;
                }
                // Seeds CanRemQty and GapQty from cached creation records that match symbol,
                // converted destination and this leg's account. When the cache is empty, both stay
                // at the 0 set by the reset. When no record matches, a null is passed, which also
                // gives 0.
                var allData = DataCoach.Instance.GetData<ETFCreationTradeRecord>();
                if (!allData.IsEmpty()) {
                    this.CalCanRemQtyAndGapQty(allData.FirstOrDefault(
                           x => {
                               return x.Symbol == value.Symbol && com.galretra.api.impl.Utils.Convert(x.ExDestination) == value.Destination && x.Account == this.accountId;
                           }
                        ));
                }
            }
        }

        public CallBackCommand StockCallBack {
            get;
            set;
        }

        public String Symbol {
            get {
                return this.symbol;
            }
            set {
                this.Set(() => this.Symbol, ref this.symbol, value);
            }
        }

        public Boolean SyncQtyEnabled {
            get {
                return this.syncQtyEnabled;
            }
            set {
                this.Set(() => this.SyncQtyEnabled, ref this.syncQtyEnabled, value);
            }
        }

        public Double TickSize {
            get {
                return this.tickSize;
            }
            set {
                this.Set(() => this.TickSize, ref this.tickSize, value);
            }
        }

        public Int32 VolumeStepSize {
            get {
                return this.volumeStepSize;
            }
            set {
                this.Set(() => this.VolumeStepSize, ref this.volumeStepSize, value);
            }
        }

        /// <summary>
        /// A stock that is not listed as an ETF in EX_ETFSecurity gets 0 for both values. Otherwise
        /// CanRemQty is taken from the record, and its setter recomputes GapQty.
        /// </summary>
        public void CalCanRemQtyAndGapQty(ETFCreationTradeRecord obj) {
            var etf = this.GetETFSecurity();
            if (etf == null) {
                this.CanRemQty = 0;
                this.GapQty = 0;
                return;
            }

            this.CalCanRemQty(obj);
        }

        /// <summary>
        /// Result = EstimatedSellETF × unit − price × unit − service charge. For example, price 2.5
        /// and unit 100,000 give 250,000, a charge of 0.5 gives 125, and EstimatedSellETF 2.505
        /// gives 250,500 − 250,000 − 125, shown as "375.00". When an exception occurs, it is logged
        /// and the previous text stays.
        /// </summary>
        public void CalEstimatedDiscount() {
            try {
                if (!this.CalEstimatedDiscountCheck()) {
                    this.EstimatedDiscount = "--";
                    return;
                }

                var unit = this.Parent.SelectedETF.LotSize;
                var purchaseAmount = this.EntrustPrice * unit;

                // The configured charge is a rate per thousand, so it is divided by 1000.
                var serviceCharge = purchaseAmount * this.Parent.ProductCharge.EtfBuyServiceCharge / 1000;

                this.EstimatedDiscount = Math.Round(this.etfArbMarektData.EstimatedSellETF * unit - purchaseAmount - serviceCharge, 2).ToString("N2");
            } catch (Exception err) {
                ShellLogger.Error(err.Message);
            }
        }

        /// <summary>
        /// Must be called when the leg goes away. It drops the ETF feed for the current stock and
        /// product, and the balance and creation-record handlers.
        /// </summary>
        public void Dispose() {
            this.UnSubETF();
            DataCoach.Instance.UnSubSingleEvent<TRXBalance>(this.OnTRXBalance);
            DataCoach.Instance.UnSubSingleEvent<ETFCreationTradeRecord>(this.OnETFCreationTradeRecord);
        }

        /// <summary>
        /// 查询申购成交
        /// </summary>
        public void SetCreationTradeRecord(ETFCreationTradeRecord obj) {
            // Locking keeps the sequence check and the lastSequence update together when calls
            // overlap.
            lock (this) {
                if (obj == null || this.stock == null) {
                    return;
                }

                // Records for another account or another symbol are ignored.
                if (this.AccountId != obj.Account) {
                    return;
                }

                if (obj.Symbol != this.stock.Symbol) {
                    return;
                }

                // Records older than the last accepted one are dropped, so a late update cannot
                // overwrite newer counts.
                if (obj.Sequence < this.lastSequence) {
                    return;
                }
                this.lastSequence = obj.Sequence;


                // Failures are shown to the user and logged, and are not thrown back to the event
                // source.
                try {
                    this.CalCanRemQtyAndGapQty(obj);
                } catch (Exception err) {
                    ArbLogger.Error("查询申购成交数量异常", err);
                    Toast.Show(err.Message);
                }
            }
        }

        /// <summary>
        /// Lot checks apply only to buys, and only when a rule gives a positive lot size, so a
        /// missing stock or rule passes. With lot 100, a volume of 50 is rejected. A volume of 250
        /// asks whether to drop the odd shares: yes rounds it to 200 and passes, no fails.
        /// </summary>
        protected virtual Boolean CheckEntrustVolume(Boolean isBuy) {
            var tradingRule = this.Stock?.TradingRuleCode;
            var lotSize = DataCoach.Instance.GetTradingRule(tradingRule ?? 0)?.LotSize ?? 0;

            if (lotSize > 0) {
                if (isBuy) {
                    if (this.EntrustVolume < lotSize) {
                        Toast.Show($"委托数量小于最小委托单位[{lotSize}]");
                        return false;
                    }

                    if (this.EntrustVolume % lotSize > 0) {
                        if (MessageBoxEx.Show("[委托数量]包含[零股],是否继续下单?\r\n是:自动舍弃零股", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes) {
                            // Integer division truncates, so 250 / 100 × 100 = 200. The setter
                            // then refreshes Amount.
                            this.EntrustVolume = this.EntrustVolume / lotSize * lotSize;
                        } else {
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Validates, optionally asks for confirmation, then sends slices. An exception is only
        /// logged, and slices already sent stay sent. EntrustVolume and EntrustPrice are left as
        /// they were.
        /// </summary>
        private void BuyOrder() {
            try {
                if (!this.CheckOrder(true)) {
                    return;
                }
                if (this.Parent.IsOrderConfirm) {
                    if (MessageBoxEx.Show($"是否确认下单?\r\n代码[{this.Stock?.Symbol ?? Symbol}],委托价[{this.EntrustPrice}],委托数量[{this.EntrustVolume:N0}]", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) != MessageBoxResult.Yes) {
                        return;
                    }
                }
                // With 1,500,000 and the default cap, the first pass sends 1,000,000 and the
                // second sends 500,000. After that vol drops to −500,000 and the loop ends.
                for (var vol = this.EntrustVolume; vol > 0; vol -= this.HighAmount) {
                    var order = new TRXSingleOrderEx {
                        TradeUnit = this.AccountId.Value,
                        Quantity = vol > HighAmount ? HighAmount : vol,
                        Side = TRXSide.BUY,
                        Symbol = this.Stock?.Symbol ?? Symbol,
                        Price = this.EntrustPrice,
                        Market = this.Stock.Destination.ToString().ToEnum<TRXMarket>().GetValueOrDefault(),
                        PriceType = TRXPriceType.LIMIT,
                        StrategyID = this.Parent.StrategyID
                    };
                    HttpChannel.NormalOrders(order);
                }
            } catch (Exception err) {
                ShellLogger.Error("下单失败:" + err.Message);
            }
        }

        /// <summary>
        /// The algorithm dialog fills algoParameters, and a false or null result cancels. The whole
        /// volume goes in one order with no HighAmount split. Confirmation comes after the dialog,
        /// and volume and price are cleared only after sending.
        /// </summary>
        private void BuySellAlgoOrder(Boolean isBuy) {
            if (!this.CheckOrder(isBuy)) {
                return;
            }
            var algoParameters = new TRXAlgoParameters();
            if (UcAlgorithmOrder.Show(algoParameters, DataCoach.Instance.GetAccount(this.AccountId ?? 0), new[] { new BasketLegTemplate {
                Price= EntrustPrice,
                    Quantity = EntrustVolume,
                    Symbol = Stock.Symbol,
                    PriceTypeName = TRXPriceType.LIMIT.GetDescription(),
            }}) ?? false) {
                var order = new TRXSingleOrder {
                    TradeUnit = this.AccountId.Value,
                    Quantity = this.EntrustVolume,
                    Side = isBuy ? TRXSide.BUY : TRXSide.SELL,
                    Symbol = this.Stock?.Symbol ?? Symbol,
                    Price = this.EntrustPrice,
                    Market = this.Stock.Destination.ToString().ToEnum<TRXMarket>().GetValueOrDefault(),
                    PriceType = TRXPriceType.LIMIT,
                    AlgoParameters = algoParameters
                };

                if (this.Parent.IsOrderConfirm && MessageBoxEx.Show($"是否确认下单?\r\n代码[{this.Stock.Symbol}],委托价[{this.EntrustPrice}],委托数量[{this.EntrustVolume:N0}]", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) != MessageBoxResult.Yes) {
                    return;
                }
                HttpChannel.NormalOrders(order);
                this.EntrustVolume = 0;
                this.EntrustPrice = 0;
            }
        }

        /// <summary>
        /// Repos and a missing stock get 0. The fee is 0.001 unless the basket has a charge for
        /// this stock's destination. In that case the service and transfer charges are added and
        /// divided by 1000. BusinessHelper then turns price, cash and fee into a quantity.
        /// </summary>
        private void CalCanBuyQty() {
            if (this.Stock == null || this.Stock.SecurityTypeCode == StockType.SH_REPO || this.Stock.SecurityTypeCode == StockType.SZ_REPO) {
                this.CanBuyQty = 0;
                return;
            }
            double fee = 0.001;
            if (this.Parent != null && this.Parent.ProductCharges != null) {
                var charge = this.Parent.ProductCharges.FirstOrDefault(x => x.Destination == this.Stock.Destination);
                if (charge != null) {
                    fee = (charge.CsBuyServiceCharge + charge.CsBuyTranferCharge) / 1000;
                }
            }

            this.CanBuyQty = BusinessHelper.CalPurchasableQuantity(this.Stock, this.EntrustPrice, this.AvailableBalance, fee, 0);
        }

        /// <summary>
        /// The record's cumulative quantity is what can be redeemed. A null record gives 0, and the
        /// setter then recomputes GapQty.
        /// </summary>
        private void CalCanRemQty(ETFCreationTradeRecord obj) {
            if (obj != null) {
                this.CanRemQty = obj.CumQty;
            } else {
                this.CanRemQty = 0;
            }
        }


        /// <summary>
        /// Every reference the discount formula reads must exist, and the price must be non-zero.
        /// The stock must itself be the basket's selected ETF. The feed symbol must have exactly
        /// three underscore-separated parts, the second being the product id and the third the
        /// stock symbol. For example, x_7_ABC passes only for product 7 and stock ABC.
        /// </summary>
        private Boolean CalEstimatedDiscountCheck() {
            if (this.Parent == null) {

                return false;
            }
            if (this.Parent.SelectedETF == null) {
                return false;
            }
            if (this.Parent.Product == null) {
                return false;
            }
            if (this.Parent.Product.Product == null) {
                return false;
            }

            if (this.Stock == null) {
                return false;
            }

            if (this.EtfArbMarektData == null) {
                return false;
            }

            if (this.Parent.ProductCharge == null) {
                return false;
            }

            if (this.Stock.Symbol != this.Parent.SelectedETF.Symbol) {
                return false;
            }

            if (this.EntrustPrice == 0) {
                return false;
            }

            var symbol = this.EtfArbMarektData.Symbol.Split('_');

            if (symbol.Length != 3 || symbol[2] != this.Stock.Symbol) {
                return false;

            }

            if (symbol[1] != this.Parent.Product.Product.ProductID.ToString()) {
                return false;
            }

            return true;
        }

        private void CalGapQty() {
            var etf = this.GetETFSecurity();
            if (etf == null) {
                this.GapQty = 0;
                return;
            }

            // With ETF LotSize 900,000 and CanRemQty 300,000 the gap is 600,000. With CanRemQty
            // 1,000,000 it is clamped to 0.
            this.GapQty = Math.Max(etf.LotSize - this.CanRemQty, 0L);
        }

        private void CalUsedAmount() {
            this.Amount = this.EntrustPrice * this.EntrustVolume;
        }

        /// <summary>
        /// Checks run in order, and the first failure shows a message and returns false.
        /// CheckEntrustVolume may round EntrustVolume down before the minimum-quantity check sees
        /// it.
        /// </summary>
        private Boolean CheckOrder(Boolean isBuy) {
            if (!this.AccountId.HasValue) {
                Toast.Show("[交易单元]不能为空");
                return false;
            }
            if (this.Stock == null && Symbol.IsEmpty()) {
                Toast.Show("[代码]不能为空");
                return false;
            }
            if (this.Stock?.IsSuspended ?? false) {
                if (MessageBoxEx.Show("[" + Stock.ShortName + "]" + "已停牌,是否继续下单?", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) != MessageBoxResult.Yes) {
                    return false;
                }
            }
            // Only the exact runtime type UcDebtToQquityVM may order at price 0. Types derived
            // from it are still checked.
            if (this.EntrustPrice == 0 && this.GetType() != typeof(UcDebtToQquityVM)) {
                if (this.Stock != null) {
                    Toast.Show("名称:[" + this.Stock.ShortName + "],代码:[" + this.Stock.Symbol + "],方向:[" + (isBuy ? "买入" : "卖出") + "],委托价:[0],不能下单!");
                } else {
                    Toast.Show("代码:[" + this.Symbol + "],方向:[" + (isBuy ? "买入" : "卖出") + "],委托价:[0],不能下单!");
                }
                return false;
            }
            if (this.EntrustVolume == 0) {
                if (this.Stock != null) {
                    Toast.Show("名称:[" + this.Stock.ShortName + "],代码:[" + this.Stock.Symbol + "],方向:[" + (isBuy ? "买入" : "卖出") + "],委托数量:[0],不能下单!");
                } else {
                    Toast.Show("代码:[" + this.Symbol + "],方向:[" + (isBuy ? "买入" : "卖出") + "],委托数量:[0],不能下单!");
                }
                return false;
            }

            if (!this.CheckEntrustVolume(isBuy))
                return false;

            var ci = DataCoach.Instance;
            // Without a stock, trading-rule code 0 is looked up.
            var rule = ci.GetTradingRule(this.Stock?.TradingRuleCode ?? 0);
            if (rule != null && rule.MinQty > 0 && this.EntrustVolume < rule.MinQty) {
                Toast.Show($"[委托数量]不能小于[最小委托数量] [{rule.MinQty}]");
                return false;
            }

            if (isBuy) {
                // Buys of SH_STAR stocks need at least 200 shares, on top of any rule minimum.
                if (this.Stock?.TradingRuleCode == TradeRuleType.SH_STAR) {
                    if (this.EntrustVolume < 200) {
                        Toast.Show("[科创板]最少买入数量为[200]");
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// StockCallBack event dispatcher.
        /// </summary>
        private List<EX_Stock> DoStockCallBack(String filter, Int32 pageNum, Int32 pageSize) {
            // Matches the filter against MdSymbol or PinYin, then sorts by match position in
            // MdSymbol. A stock matched only by PinYin has index −1 there, so it sorts ahead of
            // MdSymbol matches. With an empty filter every index is 0, so the order is by
            // MdSymbol. pageNum counts from zero, so page 2 of size 20 skips 40.
            return DataCoach.Instance.GetData<EX_Stock>()
                                    .Where(i => filter.IsEmpty() || i.MdSymbol.Contains(filter) || i.PinYin.Contains(filter))
                                    .OrderBy(i => i.MdSymbol.IndexOf(filter))
                                    .ThenBy(i => i.PinYin.IndexOf(filter))
                                    .ThenBy(i => i.MdSymbol)
                                    .Skip(pageNum * pageSize)
                                    .Take(pageSize).ToList();
        }

        /// <summary>
        /// Returns the ETF whose MdETFSymbol equals the current stock's MdSymbol, or null. Gap and
        /// redeemable counts exist only for ETF stocks.
        /// </summary>
        private EX_ETFSecurity GetETFSecurity() {
            var etfs = DataCoach.Instance.GetDataList<EX_ETFSecurity>();
            if (etfs == null || etfs.Count == 0 || this.Stock == null) {
                return null;
            }
            return etfs.FirstOrDefault(x => x.MdETFSymbol == Stock.MdSymbol);
        }

        private void OnBuyAlgo(Object o) {
            this.BuySellAlgoOrder(true);
        }

        private void OnBuyOrder(Object o) {
            this.BuyOrder();
        }

        private void OnCanRemQtyCommand(Object o) {
            this.EntrustVolume = this.CanRemQty;
        }

        /// <summary>
        /// ETF最小申赎套利行情
        /// </summary>
        private void OnMarketData(ETFArbMarketData obj) {
            // The second underscore-separated part of the feed symbol is read as a product id.
            // Data for another product is ignored, while a null passes through and clears the
            // current data.
            if (obj != null) {
                var i = obj.Symbol.Split('_')[1].ToInt32();
                if (i != this.product?.Product.ProductID) {
                    return;
                }
            }
            this.EtfArbMarektData = obj;
        }

        private void OnETFCreationTradeRecord(ETFCreationTradeRecord obj, DataOp? op) {
            this.SetCreationTradeRecord(obj);
        }

        private void OnTRXBalance(TRXBalance obj, DataOp? op) {
            // Only updates for the selected trade unit change the cash.
            if (obj.TradeUnit == this.AccountId) {
                this.AvailableBalance = obj.AvailableBalance;
            }
        }

        private void OnSellAlgo(Object o) {
            this.BuySellAlgoOrder(false);
        }

        private void OnSellOrder(Object o) {
            this.SellOrder();
        }

        /// <summary>
        /// Without a position there is nothing to sell, so the volume is zeroed.
        /// </summary>
        private void OnSetAvailableQty(Object o) {
            if (this.Position == null) {
                this.EntrustVolume = 0;
            } else {
                this.EntrustVolume = this.AvailableQty;
            }
        }

        private void OnSetCanBuyQty(Object o) {
            this.EntrustVolume = this.CanBuyQty;
        }

        /// <summary>
        /// Sets the volume to the gap rounded up to whole lots. With gap 250 and lot 100, the
        /// remainder is 50, giving (2 + 1) × 100 = 300 and a notice about the rounding. Without a
        /// stock, rule or positive lot size, the raw gap is used.
        /// </summary>
        private void OnSetGapQty(Object o) {
            if (this.Stock != null) {
                var rule = DataCoach.Instance.GetTradingRule(this.Stock.TradingRuleCode);
                if (rule != null && rule.LotSize > 0) {

                    if (rule.MaxQty > 0 && this.EntrustVolume > rule.MaxQty) {
                        this.EntrustVolume = rule.MaxQty;
                    }

                    if (rule.MinQty > 0 && this.EntrustVolume < rule.MinQty) {
                        this.EntrustVolume = rule.MinQty;
                    }

                    var temp = this.GapQty % rule.LotSize;
                    this.EntrustVolume = (GapQty / rule.LotSize + (temp > 0 ? 1 : 0)) * rule.LotSize;

                    if (temp > 0) {
                        Toast.Show("补足库缺口包含零股,已自动向上取整");
                    }
                } else {
                    this.EntrustVolume = this.GapQty;
                }
            }
            else {
                this.EntrustVolume = this.GapQty;
            }
        }

        /// <summary>
        /// The feed is dropped under the old product and requested under the new one. A null
        /// product only unsubscribes and keeps the old product in the field.
        /// </summary>
        private void Parent_OnProductChanged(object sender, ProductListItem e) {
            if (this.product != null) {
                UnSubETF();
            }

            if (e != null) {
                this.product = e;
                SubETF();
            }
        }

        /// <summary>
        /// Validates, then with IsOrderByUableQty caps the volume at AvailableQty. For example,
        /// 5,000 requested with 3,000 available sends 3,000, and nothing available stops with a
        /// notice. EntrustVolume itself is not changed. The capped volume is shown for confirmation
        /// and split like a buy.
        /// </summary>
        private void SellOrder() {
            try {
                if (!this.CheckOrder(false)) {
                    return;
                }

                var volume = this.EntrustVolume;
                if (this.IsOrderByUableQty && volume > this.AvailableQty) {
                    if (this.AvailableQty <= 0) {
                        Toast.Show("可卖数量不足");
                        return;
                    }
                    volume = this.AvailableQty;
                }

                if (this.Parent.IsOrderConfirm) {
                    if (MessageBoxEx.Show($"是否确认下单?\r\n代码[{this.Stock?.Symbol ?? Symbol}],委托价[{this.EntrustPrice}],委托数量[{volume:N0}]", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) != MessageBoxResult.Yes) {
                        return;
                    }
                }
                while (volume > 0) {

                    var order = new TRXSingleOrderEx {
                        TradeUnit = this.AccountId.Value,
                        Quantity = volume > HighAmount ? HighAmount : volume,
                        Side = TRXSide.SELL,
                        Symbol = this.Stock?.Symbol ?? Symbol,
                        Price = this.EntrustPrice,
                        Market = this.Stock.Destination.ToString().ToEnum<TRXMarket>().GetValueOrDefault(),
                        PriceType = TRXPriceType.LIMIT,
                        StrategyID = this.Parent.StrategyID
                    };
                    HttpChannel.NormalOrders(order);

                    volume -= HighAmount;
                }
            } catch (Exception err) {
                ShellLogger.Error("下单失败:" + err.Message);
            }
        }

        /// <summary>
        /// Repos take their sellable quantity from cash, and other stocks take it from the
        /// position. Without a position the current value stays, which after a stock change is the
        /// 0 set by the Stock setter.
        /// </summary>
        private void SetAvailableQty() {
            if (this.Stock == null) {
                this.AvailableQty = 0;
                return;
            }
            if (this.Stock.SecurityTypeCode == StockType.SH_REPO || this.Stock.SecurityTypeCode == StockType.SZ_REPO) {
                this.AvailableQty = GALRETRA.UI.Framework.Units.BusinessHelper.CalRepoSellQuantity(Stock, AvailableBalance, 0);
                return;

            }
            if (this.Position != null) {
                this.AvailableQty = this.Position.AvailableQty;
            }
        }

        /// <summary>
        /// Both are needed: the server request starts the ETF feed for this stock and product id,
        /// and the DataCoach registration routes it to OnMarketData.
        /// </summary>
        private void SubETF() {
            if (this.Stock != null && this.product != null) {
                HttpChannel.SubETF(new SubETFParam(this.Stock.MdSymbol, this.product.Product.ProductID));
                DataCoach.Instance.SubETFArbMarketData(() => DataCoach.Instance.GetETFSecurity(this.Stock.MdSymbol), this.OnMarketData);
            }
        }

        /// <summary>
        /// The data is cleared first, so the discount shows "--" until a new feed arrives.
        /// </summary>
        private void UnSubETF() {
            if (this.Stock != null && this.product != null) {
                this.EtfArbMarektData = null;
                HttpChannel.UnSubETF(new SubETFParam(this.Stock.MdSymbol, this.product.Product.ProductID));
                DataCoach.Instance.UnSubETFArbMarketData(this.OnMarketData);
            }
        }
    }
}
