/*
 * Keeps the logged-in user's quick orders (UserOrder) in a process-wide singleton, loads them from
 * the durable SQLite store on first access, and writes the whole list back after any membership
 * change or any change to a persisted property. Each list position is bound to one of ten hot-key
 * pairs, so position, Sort and hot keys are reassigned together whenever the list changes.
 * UserOrderProductData splits one quick order across trade units. It recalculates its quantity,
 * buying power and amount from balances, positions and the order's settings when those settings
 * change, and turns the result into one or more TRXSingleOrder objects, cut at HighAmount when
 * auto-split is on.
 */
using Chloe.Annotations;
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.HotKey;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;

namespace GALRETRA.UI.Controls.Component.UserOrder
{
    /// <summary>
    /// Holds the quick-order list, the auto-split flag that UserOrderProductData.Check and
    /// CreateOrder read, and the commands the view binds to.
    /// </summary>
    public class UserOrderManager
        : NotifyPropertyChanged
    {
        #region 构造函数
        /// <summary>
        /// The constructor is private, so it runs once, on the first read of Instance, and that
        /// read does all loading below, including database access.
        /// </summary>
        UserOrderManager()
        {
            Algo.AlgoTemplateManager.Instance.Init();
            this.TradeTypes = this.Enums<TradeType>().ToList();
            //新建Sqlite快捷下单数据库
            SqliteHelper.Instance(DBFileType.Durable).CreateTable<UserOrder>();
            //读取快捷下单记录
            UserOrders = SqliteHelper.Instance(DBFileType.Durable).QueryList<UserOrder>(i => i.ClientID == LoginInfo.UserName).ToDispatcherObservableCollection();
            foreach (UserOrder item in UserOrders)
            {
                // Hot keys follow list position: index 0 gets F11/F21, index 1 gets F12/F22, and
                // so on; SaveUserOrders reapplies the same mapping after every list change.
                item.HotKeySetting = HotKeySettings[UserOrders.IndexOf(item)].Item1;
                item.HotKeySetting1 = HotKeySettings[UserOrders.IndexOf(item)].Item2;
                // The handler is attached after the hot keys are set, so these assignments do not
                // schedule a save.
                item.PropertyChanged += UserOrder_PropertyChanged;
            }
            // Attached only after loading, so building the list from the database does not trigger
            // a rewrite of the table.
            UserOrders.CollectionChanged += UserOrders_CollectionChanged;
            foreach (var item in UserOrders)
            {
                if (item is null)
                {
                    continue;
                }
                // Recomputes every per-unit split after loading so quantities reflect the balances
                // and positions available now rather than stored values.
                if (!item.UserOrderProductDataList.IsEmpty())
                {
                    foreach (var data in item.UserOrderProductDataList)
                    {
                        data.Cal();
                    }
                }
            }

            // The can-execute check rejects an order whose IsHotKeyDown is set, and DoOrderCommand
            // sets it before placing, so the same quick order cannot be fired again while the flag
            // stays set.
            this.OrderCommand = new RelayCommand<UserOrder>(this.DoOrderCommand, order => !order.IsHotKeyDown);
            this.DeleteUserOrder = new RelayCommand<UserOrder>(this.DoDeleteUserOrder);
            this.ClearAllUserOrder = new RelayCommand(this.DoClearAllUserOrder);
            this.ModifyAlgoTemplate = new RelayCommand(this.DoModifyAlgoTemplate);
        }

        /// <summary>
        /// Ten hot-key pairs, one per list slot; the count also caps how many quick orders Add
        /// accepts.
        /// </summary>
        readonly List<Tuple<HotKeySetting, HotKeySetting>> HotKeySettings = new List<Tuple<HotKeySetting, HotKeySetting>>()
        {
            new Tuple<HotKeySetting, HotKeySetting>(HotKeySetting.F11,HotKeySetting.F21),
            new Tuple<HotKeySetting, HotKeySetting>(HotKeySetting.F12,HotKeySetting.F22),
            new Tuple<HotKeySetting, HotKeySetting>(HotKeySetting.F13,HotKeySetting.F23),
            new Tuple<HotKeySetting, HotKeySetting>(HotKeySetting.F14,HotKeySetting.F24),
            new Tuple<HotKeySetting, HotKeySetting>(HotKeySetting.F15,HotKeySetting.F25),
            new Tuple<HotKeySetting, HotKeySetting>(HotKeySetting.F16,HotKeySetting.F26),
            new Tuple<HotKeySetting, HotKeySetting>(HotKeySetting.F17,HotKeySetting.F27),
            new Tuple<HotKeySetting, HotKeySetting>(HotKeySetting.F18,HotKeySetting.F28),
            new Tuple<HotKeySetting, HotKeySetting>(HotKeySetting.F19,HotKeySetting.F29),
            new Tuple<HotKeySetting, HotKeySetting>(HotKeySetting.F20,HotKeySetting.F30),
        };

        public DispatcherObservableCollection<UserOrder> UserOrders { get; set; } = new DispatcherObservableCollection<UserOrder>();
        private static readonly object syncObject = new object();
        static UserOrderManager instance;
        public static UserOrderManager Instance
        {
            get
            {
                // Double-checked locking: the unlocked test skips the lock once the instance
                // exists, and the second test inside the lock stops two threads that both passed
                // the first test from each building a manager.
                if (instance is null)
                {
                    lock (syncObject)
                    {
                        if (instance is null)
                        {
                            instance = new UserOrderManager();
                        }
                    }
                }
                return instance;
            }
        }

        #endregion

        void UserOrders_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Any add, remove, move or clear changes positions, so Sort and hot keys are
            // reassigned before saving.
            SaveUserOrders(true);
        }

        DelayNotification<bool> DelaySave;
        /// <summary>
        /// With isReSort, each item's Sort and hot-key pair are set from its current index, e.g.
        /// the item at index 2 gets Sort 2 and F13/F23. Without it, only the delayed save is
        /// requested.
        /// </summary>
        void SaveUserOrders(bool isReSort = true)
        {
            if (isReSort)
            {
                foreach (UserOrder item in UserOrders)
                {
                    int index = UserOrders.IndexOf(item);
                    item.Sort = index;
                    item.HotKeySetting = HotKeySettings[index].Item1;
                    item.HotKeySetting1 = HotKeySettings[index].Item2;
                }
            }
            // The delayed saver is created lazily on the first save request and then reused for
            // all later requests.
            if (DelaySave is null)
            {
                DelaySave = new DelayNotification<bool>(value =>
                {
                    // Each save rewrites the stored quick orders from scratch: the table is
                    // cleared, then every item currently in UserOrders is inserted.
                    SqliteHelper.Instance(DBFileType.Durable).Clear<UserOrder>();
                    SqliteHelper.Instance(DBFileType.Durable).AddList(UserOrders, false);
                }, false, 300, false);
            }
            // Flipping the value makes every request a different value from the one before, so
            // each call counts as a change for the delayed notifier.
            DelaySave.Value = !DelaySave.Value;
        }

        void UserOrder_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Properties marked NotMapped are not stored, so changing them schedules no save.
            if (Attribute.GetCustomAttribute(typeof(UserOrder).GetProperty(e.PropertyName), typeof(NotMappedAttribute)) == null)
            {
                SaveUserOrders(false);
            }
        }

        private bool isAutoMarket;

        public List<TRXCreditPositionType> PositionTypeList { get; set; } = new List<TRXCreditPositionType>() { TRXCreditPositionType.NormalPosition, TRXCreditPositionType.SpecialPosition };



        /// <summary>
        /// 是否自动切换市价
        /// </summary>
        public bool IsAutoMarket
        {
            get => this.isAutoMarket;
            set => this.Set(() => this.IsAutoMarket, ref this.isAutoMarket, value);
        }

        private bool isAutoSplit;

        /// <summary>
        /// 是否自动拆单
        /// </summary>
        public bool IsAutoSplit
        {
            get => this.isAutoSplit;
            set => this.Set(() => this.IsAutoSplit, ref this.isAutoSplit, value);
        }

        private UserOrder selectedUserOrder;

        public UserOrder SelectedUserOrder
        {
            get { return this.selectedUserOrder; }
            set { this.Set(() => this.SelectedUserOrder, ref selectedUserOrder, value); }
        }

        public List<TradeType> TradeTypes { get; set; }

        public RelayCommand ClearAllUserOrder { get; set; }

        public RelayCommand<UserOrder> OrderCommand { get; set; }

        public RelayCommand<UserOrder> DeleteUserOrder { get; set; }

        public RelayCommand ModifyAlgoTemplate { get; set; }

        private void DoModifyAlgoTemplate()
        {
            UcAlgorithmOrder.Show(null, null);
        }

        private void DoOrderCommand(UserOrder userOrder)
        {
            // Marks the order busy before placing it, which the command's can-execute check then
            // uses to block a repeat.
            userOrder.IsHotKeyDown = true;
            userOrder.Order();

            // The account type of the first trade unit picks which trade view is told to switch to
            // the order's trade type tab. Future accounts leave the view unchanged.
            switch (DataCoach.Instance.GetAccount(userOrder.TradeUnits[0]).AccountType)
            {
                case AccountType.Stock:
                    MessageHub.PubAppMsg(new Models.ViewModelMessage(Models.MenuItemType.NormalTrade, nameof(BaseTradeVM.SelectedTabIndex), (int)userOrder.TradeType));
                    break;

                case AccountType.Margin:
                    MessageHub.PubAppMsg(new Models.ViewModelMessage(Models.MenuItemType.MarginTrade, nameof(BaseTradeVM.SelectedTabIndex), (int)userOrder.TradeType));
                    break;

                case AccountType.Future:
                    break;

            }
        }

        public void Add(UserOrder userOrder)
        {
            // At most HotKeySettings.Count orders (ten) are allowed, because each one needs its
            // own hot-key pair.
            if (this.UserOrders.Count < this.HotKeySettings.Count)
            {
                this.UserOrders.Add(userOrder);
                // Attached after insertion; the collection-changed save has by then already given
                // the new item its Sort and hot keys.
                userOrder.PropertyChanged += this.UserOrder_PropertyChanged;
                UserOrderView.SingleShow();
                Toast.Show("添加新快捷下单成功");
            }
            else
            {
                Toast.Show("已达到最大快捷下单数量");
            }
        }

        private void DoDeleteUserOrder(UserOrder obj)
        {
            if (MessageBoxEx.Show($"是否删除快捷下单:{obj.StockName}", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
            {
                // Unsubscribing first means Dispose and any later change to the removed order no
                // longer schedule saves.
                obj.PropertyChanged -= this.UserOrder_PropertyChanged;
                this.UserOrders.Remove(obj);
                obj.Dispose();
                Toast.Show("删除成功");
            }
        }

        private void DoClearAllUserOrder()
        {
            if (MessageBoxEx.Show($"是否清空所有快捷下单?", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
            {
                // Clear raises CollectionChanged, which schedules a save that leaves no quick
                // orders stored.
                this.UserOrders.Clear();
                Toast.Show("清空成功");
            }
        }
    }

    /// <summary>
    /// One trade unit's share of a quick order: the quantity to send, the matching amount, the
    /// buying power, and for target-position orders the side derived from the current holding.
    /// </summary>
    public class UserOrderProductData
         : NotifyPropertyChanged
    {
        /// <summary>
        /// Largest quantity per child order; Check rejects more unless auto-split is on, and
        /// CreateOrder cuts larger quantities into pieces of this size.
        /// </summary>
        public long HighAmount { get; set; } = 1000000;

        public UserOrderProductData(UserOrder userOrder, int tradeUnit)
        {
            this.TradeUnit = tradeUnit;
            this.UserOrder = userOrder;
            this.ProductName = GetTradeUnitName(tradeUnit);
            // Changes to the parent order's inputs recalculate this unit; see
            // ProductGroupTrade_PropertyChanged.
            this.UserOrder.PropertyChanged += ProductGroupTrade_PropertyChanged;
            this.Cal();
        }

        /// <summary>
        /// Looked up on every read and never cached, so each use in Cal sees the balance the data
        /// store holds at that moment.
        /// </summary>
        public TRXBalance Balance => DataCoach.Instance.GetBalacne(this.TradeUnit);

        private int buyAble;

        /// <summary>
        /// 购买力
        /// </summary>
        public int BuyAble
        {
            get => this.buyAble;
            set => this.Set(() => this.BuyAble, ref this.buyAble, value);
        }

        private double entrustAmount;

        public double EntrustAmount
        {
            get => this.entrustAmount;
            set => this.Set(() => this.EntrustAmount, ref this.entrustAmount, value);
        }

        private long entrustQty;

        public long EntrustQty
        {
            get => this.entrustQty;
            set => this.Set(() => this.EntrustQty, ref this.entrustQty, value);
        }

        private bool isSelected = true;

        public bool IsSelected
        {
            get => this.isSelected;
            set => this.Set(() => this.IsSelected, ref this.isSelected, value);
        }



        /// <summary>
        /// Reads the unit's long buy-side position for the order's symbol and market, falling back
        /// to an empty TRXPosition so callers never get null.
        /// </summary>
        public TRXPosition Position
        {
            get
            {
                TRXPosition position = null;
                if (this.UserOrder is not null)
                {
                    position = DataCoach.Instance.GetPostion(UserOrder.Symbol, this.TradeUnit, UserOrder.Market, TRXSide.BUY, TRXOptionPositionType.LongPosition);
                }
                if (position is null)
                {
                    position = new TRXPosition();
                }
                return position;
            }
        }

        public string ProductName { get; }

        private double proportion;

        public double Proportion
        {
            get => this.proportion;
            set
            {
                this.Set(() => this.Proportion, ref this.proportion, value);
                // UserSet allocation divides by the sum of all units' proportions, so changing one
                // proportion changes every sibling's share, and all are recalculated.
                if (!this.UserOrder.UserOrderProductDataList.IsEmpty())
                {
                    foreach (var item in this.UserOrder.UserOrderProductDataList)
                    {
                        item.Cal();
                    }
                }
            }
        }

        public int TradeUnit { get; }

        public UserOrder UserOrder { get; }

        public void Cal()
        {
            // Without a product list there is nothing to share the order across, so nothing is
            // calculated.
            if (this.UserOrder.UserOrderProductDataList is null)
            {
                return;
            }

            switch (this.UserOrder.GroupTargetType)
            {
                case GroupTargetType.EntrustAmount:
                    switch (this.UserOrder.AllocationStrategy)
                    {
                        case AllocationStrategy.Average:
                            // Integer division: Quantity 1000 over 3 units gives 333 each, and the
                            // remainder is dropped.
                            this.EntrustQty = this.UserOrder.Quantity / this.UserOrder.UserOrderProductDataList.Count;
                            break;
                        case AllocationStrategy.Account:
                            // Shares Quantity by total assets: Quantity 1000 with assets 200 and
                            // 800 gives 200 and 800.
                            this.EntrustQty = (long)(this.UserOrder.Quantity / this.UserOrder.UserOrderProductDataList.Sum(i => i.Balance.TotalAsset) * this.Balance.TotalAsset);
                            break;
                        case AllocationStrategy.UserSet:
                            // Shares Quantity by user proportions: proportions 1 and 3 with
                            // Quantity 1000 give 250 and 750.
                            this.EntrustQty = (long)(this.UserOrder.Quantity / this.UserOrder.UserOrderProductDataList.Sum(i => i.Proportion) * this.Proportion);
                            break;
                        case AllocationStrategy.Available:
                            this.EntrustQty = (long)(this.UserOrder.Quantity / this.UserOrder.UserOrderProductDataList.Sum(i => i.Balance.AvailableBalance) * this.Balance.AvailableBalance);
                            break;
                    }
                    break;
                case GroupTargetType.OrderCount:
                    // Each unit receives the full Quantity, not a share of it.
                    this.EntrustQty = this.UserOrder.Quantity;
                    break;
                case GroupTargetType.Position:
                    // TargetRatio is a percentage of the available position: 5000 available at
                    // ratio 20 gives 1000.
                    this.EntrustQty = (long)(this.Position.AvailableQty * this.UserOrder.TargetRatio / 100);
                    break;
                case GroupTargetType.Account:
                    // Converts a percentage of total assets into shares at the order price: assets
                    // 1,000,000, price 10, ratio 50 gives 50,000.
                    this.EntrustQty = (long)(this.Balance.TotalAsset / this.UserOrder.Price * this.UserOrder.TargetRatio / 100);
                    break;
                case GroupTargetType.AvailableAmount:
                    this.EntrustQty = (long)(this.Balance.AvailableBalance / this.UserOrder.Price * this.UserOrder.TargetRatio / 100);
                    break;
                case GroupTargetType.Product:
                    // Product mode pools the balances of every trade unit belonging to the same
                    // product as this unit, converts the pooled value to shares at the order
                    // price, and then splits it among the list by the chosen strategy.
                    CsrAccount account = DataCoach.Instance.GetAccount(TradeUnit);
                    List<TRXBalance> balances = DataCoach.Instance.GetData<TRXBalance>().Where(i =>
                      {
                          CsrAccount unitAccount = DataCoach.Instance.GetAccount(i.TradeUnit);
                          return unitAccount is not null && unitAccount.ProductID == account.ProductID;
                      }).ToList();
                    switch (this.UserOrder.AllocationStrategy)
                    {
                        case AllocationStrategy.Average:
                            // E.g. pooled assets 2,000,000, price 20, 2 units, ratio 50 gives
                            // 2,000,000 / 20 / 2 × 50 / 100 = 25,000 per unit.
                            this.EntrustQty = (long)(balances.Sum(i => i.TotalAsset) / this.UserOrder.Price / this.UserOrder.UserOrderProductDataList.Count * this.UserOrder.TargetRatio / 100);
                            break;
                        case AllocationStrategy.Account:
                            this.EntrustQty = (long)(balances.Sum(i => i.TotalAsset) / this.UserOrder.Price / this.UserOrder.UserOrderProductDataList.Sum(i => i.Balance.TotalAsset) * this.Balance.TotalAsset * this.UserOrder.TargetRatio / 100);
                            break;
                        case AllocationStrategy.UserSet:
                            this.EntrustQty = (long)(balances.Sum(i => i.TotalAsset) / this.UserOrder.Price / this.UserOrder.UserOrderProductDataList.Sum(i => i.Proportion) * this.Proportion * this.UserOrder.TargetRatio / 100);
                            break;
                        case AllocationStrategy.Available:
                            this.EntrustQty = (long)(balances.Sum(i => i.AvailableBalance) / this.UserOrder.Price / this.UserOrder.UserOrderProductDataList.Sum(i => i.Balance.AvailableBalance) * this.Balance.AvailableBalance * this.UserOrder.TargetRatio / 100);
                            break;
                    }
                    break;

            }
            // Buying power is the available balance in shares at the order price, rounded down to
            // the lot step.
            this.BuyAble = this.Round(this.Balance.AvailableBalance / this.UserOrder.Price);

            // With no side set, the computed quantity is a target holding: the difference from the
            // latest position is sent and the side follows its sign. Target 1000 with 600 held
            // buys 400; target 300 with 600 held sells 300; equal means nothing is sent.
            if (this.UserOrder.Side == Side.UNKNOWN)
            {
                if (this.EntrustQty > this.Position.LatestQty)
                {
                    this.EntrustQty -= this.Position.LatestQty;
                    this.productGroupSide = Side.BUY;
                    this.RaisePropertyChanged(() => this.ProductGroupSide);
                }
                else if (this.EntrustQty < this.Position.LatestQty)
                {
                    this.EntrustQty = this.Position.LatestQty - this.EntrustQty;
                    this.productGroupSide = Side.SELL;
                    this.RaisePropertyChanged(() => this.ProductGroupSide);
                }
                else
                {
                    this.EntrustQty = 0;
                    this.productGroupSide = Side.UNKNOWN;
                    this.RaisePropertyChanged(() => this.ProductGroupSide);
                }
            }
            // Rounding happens after the side adjustment, so the sent quantity, not the target, is
            // a whole number of lot steps.
            this.EntrustQty = this.Round(this.EntrustQty);

            // The amount is derived from the already rounded quantity, so the two always match.
            this.EntrustAmount = this.EntrustQty * this.UserOrder.Price;
        }

        Side productGroupSide;

        public Side ProductGroupSide
        {
            get { return productGroupSide; }
            set { this.Set(() => this.ProductGroupSide, ref productGroupSide, value); }
        }

        /// <summary>
        /// 用于下单前的最后校验
        /// </summary>
        public bool Check(bool isAglo = false)
        {
            // Quantities above HighAmount are refused here only when they would not be split:
            // auto-split off and not an algorithmic order.
            if (UserOrderManager.Instance.IsAutoSplit == false && this.EntrustQty > this.HighAmount && !isAglo)
            {
                Toast.Show($"交易单元[{this.TradeUnit}] [{this.UserOrder.Side.GetDescription()}] [{this.UserOrder.Symbol}] 超过最大买入数量 [{this.HighAmount}]");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Lazy iterator: fields are read when the sequence is enumerated, not when CreateOrder is
        /// called, and nothing is produced for a zero or negative quantity.
        /// </summary>
        public IEnumerable<TRXSingleOrder> CreateOrder(bool isAglo = false)
        {
            if (this.EntrustQty > 0)
            {
                if (UserOrderManager.Instance.IsAutoSplit && !isAglo)
                {
                    long allqty = this.EntrustQty;
                    // Cuts the quantity into HighAmount pieces: 2,500,000 yields 1,000,000,
                    // 1,000,000 and then 500,000, after which the remainder goes negative and the
                    // loop ends.
                    while (allqty > 0)
                    {
                        long qty = allqty;
                        allqty -= this.HighAmount;
                        yield return new()
                        {
                            TradeUnit = this.TradeUnit,
                            Quantity = qty > this.HighAmount ? this.HighAmount : qty,
                            Side = Converters.TRXConverter.Convert(this.UserOrder.Side),
                            Symbol = this.UserOrder.Symbol,
                            Price = this.UserOrder.Price,
                            Market = this.UserOrder.Market,
                            PriceType = this.UserOrder.PriceType,
                            CreditPositionType = this.UserOrder.PositionType,
                        };
                    }
                }
                else
                {
                    // Sent as a single order, either because auto-split is off, where Check has
                    // already enforced the cap, or because it is an algorithmic order.
                    yield return new()
                    {
                        TradeUnit = this.TradeUnit,
                        Quantity = this.EntrustQty,
                        Side = Converters.TRXConverter.Convert(this.UserOrder.Side),
                        Symbol = this.UserOrder.Symbol,
                        Price = this.UserOrder.Price,
                        Market = this.UserOrder.Market,
                        PriceType = this.UserOrder.PriceType,
                        CreditPositionType = this.UserOrder.PositionType
                    };
                }

            }
            yield break;
        }

        /// <summary>
        /// Gives "ShortName(unit)" when the account and its product are found, otherwise the bare
        /// trade-unit number.
        /// </summary>
        private static string GetTradeUnitName(int tradeUnit)
        {
            var account = DataCoach.Instance.GetAccount(tradeUnit);
            if (account is not null)
            {
                var product = DataCoach.Instance.GetProduct(account.ProductID);
                if (product is not null)
                {
                    return $"{product.ShortName}({tradeUnit})";
                }
            }
            return tradeUnit.ToString();
        }

        internal void Clear()
        {
            this.UserOrder.PropertyChanged -= this.BaseTrade_PropertyChanged;
        }

        private void BaseTrade_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(BaseTradeVM.IsBuy):
                case nameof(BaseTradeVM.IsSell):
                case nameof(BaseTradeVM.IsSetTo):
                    break;
                // A change of stock or market changes which position applies, so views bound to
                // Position are told to read it again.
                case "Stock":
                case nameof(UserOrder.Market):
                    this.RaisePropertyChanged(() => this.Position);
                    break;
                default:
                    break;
            }
        }

        private void ProductGroupTrade_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only these inputs of the parent order feed the split, so a change to any of them
            // recalculates this unit.
            switch (e.PropertyName)
            {
                case nameof(this.UserOrder.Price):
                case nameof(this.UserOrder.Quantity):
                case nameof(this.UserOrder.TargetRatio):
                case nameof(this.UserOrder.GroupTargetType):
                case nameof(this.UserOrder.AllocationStrategy):
                    this.Cal();
                    break;
            }
        }

        /// <summary>
        /// Truncates down to a whole multiple of QuantityStepSize: count 1234 with step 100 gives
        /// 12 steps, so 1200.
        /// </summary>
        private int Round(double count)
        {
            return (int)(((int)(count / this.UserOrder.QuantityStepSize)) * this.UserOrder.QuantityStepSize);
        }
    }
}
