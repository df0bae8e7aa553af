/*
 * Works out how many units of a security the user can trade and sets the order quantity from a
 * fraction of that amount. Changes to any bound property except Count go through OnValueChanged
 * into SetAvailableQty. So do DataCoach events for balances, positions, credit assets, borrowing
 * securities and market data, each run on the UI thread through Dispatcher.Invoke. SetAvailableQty
 * resolves the stock, picks a price and branches on Side to a per-side calculation. It then
 * refreshes LotSize and TradingRule, which Rounding uses when SetQuantityCommand scales
 * AvailableQty into Count. Quick-quantity settings come from a shared manager and are saved after
 * editing.
 */
using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.DataStructs;
using GALRETRA.UI.Framework.Units;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// 可交易证券数量
    /// </summary>
    public partial class PositionCount : System.Windows.Controls.UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Count has no change callback, so writing it, including from SetQuantityCommand, never
        /// causes AvailableQty to be recalculated.
        /// </summary>
        public static readonly DependencyProperty CountProperty = DependencyProperty.Register(
            "Count", typeof(long), typeof(PositionCount), new FrameworkPropertyMetadata((long)0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// This and every property after it register OnValueChanged, so changing market, position
        /// type, price, price type, side, stock, symbol or trade unit reruns SetAvailableQty.
        /// </summary>
        public static readonly DependencyProperty MarketProperty = DependencyProperty.Register(
            "Market", typeof(com.galretra.api.TRXMarket), typeof(PositionCount), new FrameworkPropertyMetadata((com.galretra.api.TRXMarket)0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        public static readonly DependencyProperty PositionTypeProperty = DependencyProperty.Register(
            "PositionType", typeof(com.galretra.api.TRXCreditPositionType), typeof(PositionCount), new FrameworkPropertyMetadata((com.galretra.api.TRXCreditPositionType)0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        public static readonly DependencyProperty PriceProperty = DependencyProperty.Register(
            "Price", typeof(double), typeof(PositionCount), new FrameworkPropertyMetadata((double)0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        /// <summary>
        /// PriceType is nullable and defaults to LIMIT; a null value counts as not LIMIT in
        /// GetPrice and OnMarketData.
        /// </summary>
        public static readonly DependencyProperty PriceTypeProperty = DependencyProperty.Register(
            "PriceType", typeof(com.galretra.api.TRXPriceType?), typeof(PositionCount), new FrameworkPropertyMetadata(com.galretra.api.TRXPriceType.LIMIT, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        public static readonly DependencyProperty SideProperty = DependencyProperty.Register(
            "Side", typeof(Side), typeof(PositionCount), new FrameworkPropertyMetadata(Side.BUY, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        public static readonly DependencyProperty StockProperty = DependencyProperty.Register(
            "Stock", typeof(EX_Stock), typeof(PositionCount), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        public static readonly DependencyProperty SymbolProperty = DependencyProperty.Register(
            "Symbol", typeof(string), typeof(PositionCount), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        public static readonly DependencyProperty TradeUnitProperty = DependencyProperty.Register(
            "TradeUnit", typeof(int), typeof(PositionCount), new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        /// <summary>
        /// Can hold a negative result; the AvailableQty getter clamps it when it is read.
        /// </summary>
        private long availableQty;

        /// <summary>
        /// Zero means no lot rule. SetLotSize sets it after each per-side calculation, and it is
        /// reset to 0 when TradeUnit is not positive.
        /// </summary>
        private int LotSize;

        private QuickPositionSetting quickPositionSetting;

        /// <summary>
        /// Mirror of the Stock property that the market-data subscription delegate reads. Only a
        /// non-null stock replaces it, so clearing Stock leaves the previous value here.
        /// </summary>
        private EX_Stock stock;

        /// <summary>
        /// Starts from BUY's Description1 name, matching the default of Side.
        /// </summary>
        private string title = Side.BUY.GetAttribute<Description1Attribute>(true).Name;

        public event PropertyChangedEventHandler PropertyChanged;

        public long AvailableQty
        {
            get
            {
                // A stored value of -5 reads as 0; the raw negative value stays in the field.
                if (availableQty < 0)
                    return 0;
                else
                    return availableQty;
            }
            set
            {
                availableQty = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(AvailableQty)));
            }
        }

        /// <summary>
        /// 数量
        /// </summary>
        public long Count
        {
            get { return (long)GetValue(CountProperty); }
            set { SetValue(CountProperty, value); }
        }

        /// <summary>
        /// 交易市场
        /// </summary>
        public com.galretra.api.TRXMarket Market
        {
            get { return (com.galretra.api.TRXMarket)GetValue(MarketProperty); }
            set { SetValue(MarketProperty, value); }
        }

        /// <summary>
        /// Latest snapshot from the market-data subscription; GetPrice uses it only when its Symbol
        /// equals the resolved symbol.
        /// </summary>
        public com.dalbevan.galretra.mdapi.MarketData MarketData { get; private set; }

        /// <summary>
        /// 借券类型
        /// </summary>
        public com.galretra.api.TRXCreditPositionType PositionType
        {
            get { return (com.galretra.api.TRXCreditPositionType)GetValue(PositionTypeProperty); }
            set { SetValue(PositionTypeProperty, value); }
        }

        /// <summary>
        /// 价格
        /// </summary>
        public double Price
        {
            get { return (double)GetValue(PriceProperty); }
            set { SetValue(PriceProperty, value); }
        }

        public com.galretra.api.TRXPriceType? PriceType
        {
            get { return (com.galretra.api.TRXPriceType?)GetValue(PriceTypeProperty); }
            set { SetValue(PriceTypeProperty, value); }
        }

        public RelayCommand QuickNumSettingCommand { get; set; }

        public QuickPositionSetting QuickPositionSetting
        {
            get { return quickPositionSetting; }
            set
            {
                quickPositionSetting = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(QuickPositionSetting)));
            }
        }

        /// <summary>
        /// The parameter is a fraction of AvailableQty, applied in DoSetQuantityCommand.
        /// </summary>
        public RelayCommand<double> SetQuantityCommand { get; set; }

        /// <summary>
        /// 交易方向
        /// </summary>
        public Side Side
        {
            get { return (Side)GetValue(SideProperty); }
            set { SetValue(SideProperty, value); }
        }

        /// <summary>
        /// 证券
        /// </summary>
        public EX_Stock Stock
        {
            get { return (EX_Stock)GetValue(StockProperty); }
            set { SetValue(StockProperty, value); }
        }

        /// <summary>
        /// 证券代码
        /// </summary>
        public string Symbol
        {
            get { return (string)GetValue(SymbolProperty); }
            set { SetValue(SymbolProperty, value); }
        }

        public string Title
        {
            get { return title; }
            set
            {
                title = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Title)));
            }
        }

        public int TradeUnit
        {
            get { return (int)GetValue(TradeUnitProperty); }
            set { SetValue(TradeUnitProperty, value); }
        }

        /// <summary>
        /// Refreshed by SetLotSize together with LotSize; Rounding raises quantities below its
        /// MinQty.
        /// </summary>
        public EX_TradingRule TradingRule { get; private set; }

        /// <summary>
        /// 参数改变时，改变可用数量
        /// </summary>
        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var v = d.As<PositionCount>();
            // Only a Stock change carries an EX_Stock value, so the field follows the latest
            // non-null Stock.
            if (e.NewValue is EX_Stock stock)
            {
                v.stock = stock;
            }

            // Recalculates on every registered property change, whichever property changed.
            v.SetAvailableQty();
        }

        public PositionCount()
        {
            InitializeComponent();
            // Starts from the shared setting and then follows later changes pushed by the manager.
            QuickPositionSetting = QuickPositionSettingManager.Instance.QuickPositionSetting;
            QuickPositionSettingManager.Instance.QuickPositionSettingChanged += Instance_QuickPositionSettingChanged;

            SetQuantityCommand = new RelayCommand<double>(DoSetQuantityCommand);
            QuickNumSettingCommand = new RelayCommand(DoQuickNumSettingCommand);

            // The account-data handlers filter by trade unit, and by symbol where relevant, before
            // recalculating.
            DataCoach.Instance.SubSingleEvent<com.galretra.api.TRXBalance>(OnBalance);
            DataCoach.Instance.SubSingleEvent<com.galretra.api.TRXPosition>(OnPosition);
            DataCoach.Instance.SubSingleEvent<com.galretra.api.TRXUICreditAsset>(OnCreditAsset);
            DataCoach.Instance.SubSingleEvent<com.galretra.api.TRXBorrowingSecurity>(OnBorrowingSecurity);

            // The symbol is passed as a delegate over the stock field, giving null while no stock
            // has been set.
            DataCoach.Instance.SubMarketData(() => stock?.MdSymbol, OnMarketData);
        }

        private void DoQuickNumSettingCommand()
        {
            // Show returns null on cancel; a confirmed setting replaces the current one and is
            // written to the durable database.
            var setting = QuickPositionSettingView.Show(QuickPositionSetting);
            if (setting != null)
            {
                QuickPositionSetting = setting;
                SqliteHelper.Instance(DBFileType.Durable).Update(QuickPositionSetting);
            }
        }

        private void DoSetQuantityCommand(double obj)
        {
            if (Stock != null)
            {
                // The fraction times AvailableQty is truncated toward zero: 0.5 of 1,250 gives
                // 625, which becomes 600 with lot size 100 and floor rounding.
                var quantity = (long)(obj * AvailableQty);
                // LotSize is the value left by the most recent SetAvailableQty.
                if (LotSize > 0)
                    quantity = Rounding(quantity);
                // For SH_BDC and SZ_BDC stocks a result under 200 becomes 0, so 150 gives 0. This
                // check runs after Rounding.
                if ((Stock?.SecurityTypeCode == GALRETRA.UI.Structs.StockType.SH_BDC || Stock?.SecurityTypeCode == GALRETRA.UI.Structs.StockType.SZ_BDC)
                    && quantity < 200)
                    quantity = 0;
                Count = quantity;
            }
        }

        private double GetPrice(string symbol)
        {
            // Starts from the bound Price. When the price type is not LIMIT (null included) and
            // the market data matches, buy-type sides take UpperLimitPrice and sell-type sides
            // take LowerLimitPrice. Other sides keep Price.
            var price = Price;
            if (PriceType != com.galretra.api.TRXPriceType.LIMIT && PriceType != com.galretra.api.TRXPriceType.LIMIT
                && MarketData?.Symbol == symbol)
            {
                switch (Side)
                {
                    case Side.BUY:
                    case Side.MarginBuy:
                    case Side.CashRepay:
                        price = MarketData.UpperLimitPrice;
                        break;

                    case Side.SELL:
                    case Side.ShortSell:
                    case Side.SellRepay:
                        price = MarketData.LowerLimitPrice;
                        break;
                }
            }
            return price;
        }

        private string GetSymbol()
        {
            // Looks up a Stock when only Symbol and Market are bound. Assigning Stock fires
            // OnValueChanged, so SetAvailableQty runs again, nested inside the current call.
            if (Stock == null && !Symbol.IsEmpty() && Market != com.galretra.api.TRXMarket.Unknown_Destination)
            {
                var stock = DataCoach.Instance.GetStock(Symbol, Market);

                if (stock != null)
                {
                    Stock = stock;
                }
            }
            if (Stock != null)
            {
                // The stock's symbol takes precedence over the bound Symbol.
                return Stock.Symbol;
            }
            return Symbol;
        }

        private void Instance_QuickPositionSettingChanged(QuickPositionSetting quickPositionSetting)
        {
            QuickPositionSetting = quickPositionSetting;
        }

        private void OnBalance(com.galretra.api.TRXBalance balance, GALRETRA.UI.Structs.DataOp? dataOp)
        {
            // Dispatcher.Invoke runs the check synchronously on the UI thread, where the control's
            // dependency properties can be read.
            Dispatcher.Invoke(() =>
            {
                // Any balance update for the same trade unit triggers a recalculation, whatever
                // the symbol.
                if (balance.TradeUnit == TradeUnit)
                {
                    SetAvailableQty();
                }
            });
        }

        private void OnBorrowingSecurity(com.galretra.api.TRXBorrowingSecurity borrowingSecurity, GALRETRA.UI.Structs.DataOp? dataOp)
        {
            Dispatcher.Invoke(() =>
            {
                string symbol = Stock == null ? Symbol : Stock.Symbol;

                // A borrowing record with TradeUnit 0 matches every trade unit; the symbol and
                // position type must also match.
                if (borrowingSecurity.TradeUnit == TradeUnit || borrowingSecurity.TradeUnit == 0)
                {
                    if (borrowingSecurity.Symbol == symbol && borrowingSecurity.PositionType == PositionType)
                    {
                        SetAvailableQty();
                    }
                }
            });
        }

        private void OnBUY(double price)
        {
            // A zero price, which is Price's default, gives 0 without calling the
            // purchasable-quantity calculation.
            if (price == 0)
            {
                AvailableQty = 0;
                return;
            }

            var account = DataCoach.Instance.GetAccount(TradeUnit);
            // Cash defaults to the balance's AvailableBalance, or 0 when no balance exists.
            var availableCash = DataCoach.Instance.GetBalacne(TradeUnit)?.AvailableBalance ?? 0;
            // Margin accounts use AvailableBuyCollateral from the credit asset, except monetary
            // funds, which keep AvailableBalance.
            if (account.AccountType == GALRETRA.UI.Structs.AccountType.Margin)
            {
                if (Stock != null && Stock.IsMonetaryFund)//货币基金，可买可用资金=可用余额
                {
                    availableCash = DataCoach.Instance.GetBalacne(TradeUnit)?.AvailableBalance ?? 0;
                }
                else
                {
                    availableCash = DataCoach.Instance.GetCreditAsset(TradeUnit)?.AvailableBuyCollateral ?? 0;
                }
            }

            // Sizing at the chosen price and cash is done by
            // BusinessHelper.CalPurchasableQuantity.
            AvailableQty = BusinessHelper.CalPurchasableQuantity(Stock, price, availableCash, 0.001, TradeUnit);
        }

        private void OnCreditAsset(com.galretra.api.TRXUICreditAsset creditAsset, GALRETRA.UI.Structs.DataOp? dataOp)
        {
            Dispatcher.Invoke(() =>
            {
                if (TradeUnit == creditAsset.TradeUnit)
                {
                    SetAvailableQty();
                }
            });
        }

        private void OnMarginBuy(double price)
        {
            // Fin_Ratio of the margin security whose MdSymbol matches the stock. A missing entry
            // or no stock gives 0, and then AvailableQty is 0.
            var finRatio = DataCoach.Instance.GetData<EX_MarginSecurity>().FirstOrDefault(i => i.MdSymbol == Stock?.MdSymbol)?.Fin_Ratio ?? 0;
            if (finRatio > 0)
            {
                // An unlisted type leaves AvailableQty unchanged.
                switch (PositionType)
                {
                    case com.galretra.api.TRXCreditPositionType.NormalPosition:
                        // Takes the smallest of borrowing cash, AvailableMarginBuy and
                        // AvailableMargin divided by the ratio, divides it by price and truncates.
                        // Example: 10,000, 8,000 and 4,000 / 0.5 = 8,000 give a minimum of 8,000,
                        // and at price 20 that is 400.
                        AvailableQty = (long)(new[] { DataCoach.Instance.GetBalacne(TradeUnit).NormalBorrowingCash, DataCoach.Instance.GetData<com.galretra.api.TRXUICreditAsset>().FirstOrDefault(i => i.TradeUnit == TradeUnit).AvailableMarginBuy, DataCoach.Instance.GetBalacne(TradeUnit).AvailableMargin / finRatio }.Min() / price);
                        break;

                    // Same as NormalPosition but capped by SpecialBorrowingCash.
                    case com.galretra.api.TRXCreditPositionType.SpecialPosition:
                        AvailableQty = (long)(new[] { DataCoach.Instance.GetBalacne(TradeUnit).SpecialBorrowingCash, DataCoach.Instance.GetData<com.galretra.api.TRXUICreditAsset>().FirstOrDefault(i => i.TradeUnit == TradeUnit).AvailableMarginBuy, DataCoach.Instance.GetBalacne(TradeUnit).AvailableMargin / finRatio }.Min() / price);
                        break;
                }
            }
            else
            {
                AvailableQty = 0;
            }
        }

        /// <summary>
        /// Stores each snapshot, but recalculates only for non-LIMIT price types, the only case
        /// where GetPrice reads limit prices.
        /// </summary>
        private void OnMarketData(com.dalbevan.galretra.mdapi.MarketData obj)
        {
            Dispatcher.Invoke(() =>
            {
                MarketData = obj;
                if (PriceType != com.galretra.api.TRXPriceType.LIMIT && PriceType != com.galretra.api.TRXPriceType.LIMIT)
                    SetAvailableQty();
            });
        }

        private void OnPosition(com.galretra.api.TRXPosition position, GALRETRA.UI.Structs.DataOp? dataOp)
        {
            Dispatcher.Invoke(() =>
            {
                string symbol = Stock == null ? Symbol : Stock.Symbol;
                // A position update counts only when both its trade unit and its symbol match.
                if (position.TradeUnit == TradeUnit && position.Symbol == symbol)
                {
                    SetAvailableQty();
                }
            });
        }

        private void OnSELL(string symbol)
        {
            // Repo stocks are sized from cash through CalRepoSellQuantity; other stocks use the
            // held position's available quantity, or 0 when there is no position.
            if (Stock?.SecurityTypeCode == GALRETRA.UI.Structs.StockType.SH_REPO ||
                Stock?.SecurityTypeCode == GALRETRA.UI.Structs.StockType.SZ_REPO)
            {
                AvailableQty = BusinessHelper.CalRepoSellQuantity(Stock, DataCoach.Instance.GetBalacne(TradeUnit)?.AvailableBalance ?? 0, TradeUnit);
            }
            else
            {
                AvailableQty = DataCoach.Instance.GetPostion(symbol, TradeUnit, Market)?.AvailableQty ?? 0;
            }
        }

        private void OnShortSell(string symbol, double price)
        {
            // Reads Slo_Ratio; a missing entry gives 0, and then AvailableQty is 0.
            var finRatio = DataCoach.Instance.GetData<EX_MarginSecurity>().FirstOrDefault(i => i.MdSymbol == Stock?.MdSymbol)?.Slo_Ratio ?? 0;
            if (finRatio > 0)
            {
                // Takes the smallest of three limits. Example: AvailableToShortSell 30,000 at
                // price 10 gives 3,000, the borrowable quantity is 2,000, and margin 5,000 / 0.5
                // gives 10,000, so the result is 2,000. No matching borrowing record makes it 0.
                AvailableQty = new long[]
                {
                    (long)(DataCoach.Instance.GetData<com.galretra.api.TRXUICreditAsset>().FirstOrDefault(i => i.TradeUnit == TradeUnit).AvailableToShortSell / price),
                    DataCoach.Instance.GetData<com.galretra.api.TRXBorrowingSecurity>().FirstOrDefault(i => i.Symbol == symbol && i.Market == Market && i.PositionType == PositionType && (i.TradeUnit == TradeUnit || i.TradeUnit == 0))?.AvailableToBorrowQty ?? 0,
                    (long)(DataCoach.Instance.GetBalacne(TradeUnit).AvailableMargin / finRatio)
                }.Min();
            }
            else
            {
                AvailableQty = 0;
            }
        }

        /// <summary>
        /// Rounds a quantity to whole lots using the user's rounding type, keeps sell-type
        /// quantities within AvailableQty, and applies the trading rule's minimum.
        /// </summary>
        private long Rounding(long quantity)
        {
            if (LotSize > 0)
            {
                // Integer division floors to whole lots. With lot 100 and quantity 250: floor 200,
                // Up 300, Rounding 300 (a half rounds up); 249 under Rounding gives 200. Other
                // rounding types keep the floor.
                var value = quantity / LotSize * LotSize;
                switch (DataCoach.Instance.GetUserConfig().RoundingType)
                {
                    case RoundingType.Up:
                        // Up adds a full lot for any remainder at all.
                        value += quantity % LotSize > 0 ? LotSize : 0;
                        break;

                    case RoundingType.Rounding:
                        value += ((quantity % LotSize / (double)LotSize) >= 0.5 ? 1 : 0) * LotSize;
                        break;
                }
                quantity = value;
            }

            //卖出类型指令，数量需 <= 可交易数量
            if (Side == Side.SELL || Side == Side.SellRepay || Side == Side.ShortSell)
            {
                // Only one lot is taken off: with AvailableQty 250, Up's 300 becomes 200.
                if (quantity > AvailableQty)
                {
                    quantity -= LotSize;
                }
            }

            // MinQty overrides any smaller result, including 0: with MinQty 100, a quantity of 0
            // becomes 100.
            if (TradingRule != null && TradingRule.MinQty > 0 && TradingRule.MinQty > quantity)
            {
                quantity = TradingRule.MinQty;
            }
            return quantity;
        }

        private void SetAvailableQty()
        {
            // The title is reset from the current side on each call, then overridden below for
            // rights and convertible stock types.
            Title = Side.GetAttribute<Description1Attribute>(true)?.Name;
            // With neither Symbol nor Stock set, nothing is computed and AvailableQty and LotSize
            // keep their previous values.
            if (!Symbol.IsEmpty() || Stock != null)
            {
                var symbol = GetSymbol();
                var price = GetPrice(symbol);
                if (TradeUnit > 0)
                {
                    // Sides not listed here, such as CashRepay or SellRepay, leave AvailableQty
                    // unchanged.
                    switch (Side)
                    {
                        case Side.BUY:
                            OnBUY(price);
                            break;

                        case Side.SELL:
                            OnSELL(symbol);
                            break;

                        case Side.MarginBuy:
                            OnMarginBuy(price);
                            break;

                        case Side.ShortSell:
                            OnShortSell(symbol, price);
                            break;
                    }
                    // The lot size is refreshed after the quantity is calculated; only the later
                    // Rounding reads it.
                    SetLotSize();
                }
                else
                {
                    LotSize = 0;
                    AvailableQty = 0;
                }
            }
            if (Stock != null)
            {
                if (Stock.SecurityTypeCode == GALRETRA.UI.Structs.StockType.SH_FJY_RI ||
                    Stock.SecurityTypeCode == GALRETRA.UI.Structs.StockType.SZ_FJY_RI)
                {
                    Title = "配股/配债额度";
                }
                else if (Stock.SecurityTypeCode == GALRETRA.UI.Structs.StockType.SH_FJY_CV)
                {
                    Title = "转股额度";
                }
            }
        }

        private void SetLotSize()
        {
            if (Stock != null)
            {
                // An unknown rule code leaves TradingRule null and LotSize 0.
                TradingRule = DataCoach.Instance.GetTradingRule(Stock.TradingRuleCode);
                LotSize = DataCoach.Instance.GetTradingRule(Stock.TradingRuleCode)?.LotSize ?? 0;
            }
            else
            {
                TradingRule = null;
                LotSize = 0;
            }
        }
    }
}
