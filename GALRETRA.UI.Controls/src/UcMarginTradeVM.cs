/*
 * Holds the state and bindable properties of a margin-trading view model: debit and liability
 * collections, repayment inputs, per-grid filter text, panel visibility flags and the limits on
 * how much can be sold short or bought on margin. Setters notify the view through `Set` or
 * `RaisePropertyChanged`. Each filter setter stores its text and then re-runs the matching data
 * handler over the full list cached in `DataCoach`, so the grid is rebuilt from cached data. The
 * `IsLock...` flags let other code freeze an input: while a flag is set, the matching setter drops
 * the write. The limit properties derive their values from the first credit-asset row, the entrust
 * price, the selected fund and the stock's lot size.
 */
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.Plugin.Appoint;
using GALRETRA.UI.Controls.Models;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.DataStructs;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Structs.APIStructs;
using GALRETRA.UI.Utility;
using Newtonsoft.Json;
using Swifter.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace GALRETRA.UI.Controls
{
    public partial class UcMarginTradeVM : BaseTradeVM
    {
        /// <summary>
        /// Set by the `AvailableToLoadQty` setter to the incoming value after clamping negatives to
        /// 0 but before the cap from assets and price, so it can be larger than
        /// `availableToLoadQty`.
        /// </summary>
        private long availableQty;
        private long availableToLoadQty;
        private long availableToLoadQtyBuy;
        private Visibility buyVisibility;
        private double cashRepayAmount;
        private OrderFilter collateralOrderFilterIndex;
        private IEnumerable<CollateralSecurity> collateralSecurityList;
        private Visibility contractVisibility;
        private IEnumerable<CreditCashRepayReport> creditCashRepayReportList;
        private List<CreditSecurityRepayReport> creditSecurityRepayReportList;
        private DispatcherTimer DispatcherTimer;
        private string filterBorrowingSecurity;
        private string filterCollateralSecurity;
        private string filterFinancingLiability;
        private string filterFinancingSecurity;
        private string filterMarginSecurity;
        private string filterSecurityLiability;
        private string filterSummaryFinDebit;
        private string filterSummarySecurityLiability;
        private IEnumerable<MarginSecurity> financingSecurityList;
        /// <summary>
        /// While true, `CashRepayAmount` ignores writes. The next three flags do the same for
        /// `OrderTraFinDebit`, `OrderTraMarginDebit` and `CreditPositionType`.
        /// </summary>
        private bool isLockCashRepayAmount;
        private bool isLockOrderTraFinDebit;
        private bool isLockOrderTraMarginDebit;
        private bool isLockPositionType;
        private bool isLockRepayType;
        private bool isLockStockRepayCount;
        private IEnumerable<MarginSecurity> marginSecurityList;
        private TraFinDebit orderTraFinDebit;
        /// <summary>
        /// Stored wrapped in `SelectorItem`, the same wrapper used by the items of
        /// `traMarginDebitCollection`, so the grid items and the selection share one type.
        /// </summary>
        private SelectorItem<TraMarginDebit> orderTraMarginDebit;
        private double repayAmount;

        private RepayType selectedRepayType;

        private TraFinDebit selectedSummaryTraFinDebit;
        private TraMarginDebit selectedSummaryTraMarginDebit;
        private TraCreditAssets selectedTraCreditAssets;
        private TraFinDebit selectedTraFinDebit;
        private SelectorItem<TraMarginDebit> selectedTraMarginDebit;
        private BorrowingSecurity selectedTRXBorrowingSecurity;
        private string stockAccount;
        private double stockRepayCount;
        private List<TraFinDebit> summaryTraFinDebitCollection;
        private List<TraMarginDebit> summaryTraMarginDebitCollection;
        private Visibility tradeVisibility;
        private TransferModel<TraSecPosition> transferModelIn;
        private TransferModel<TraSecPosition> transferModelOut;
        private List<RefApplyCompactRepayModel> refApplyCompactRepayModels;
        private RelayCommand refrushRefApplyCompact;
        private RelayCommand bantchRepay;
        private Visibility tipRefApplyCompactRepayVisibility;
        private bool showBSColor;

        /// <summary>
        /// Readonly, so this list instance is never replaced. Only its contents can change.
        /// </summary>
        private readonly List<CollateralOrderInfo> CollateralOrderInfos = new List<CollateralOrderInfo>();

        /// <summary>
        /// All of these panel visibilities start collapsed. They stay hidden until other code sets
        /// them to visible.
        /// </summary>
        private Visibility buyRepayVisibility = Visibility.Collapsed;

        private Visibility cashRepayVisibility = Visibility.Collapsed;

        /// <summary>
        /// Defaults to a normal position. This value decides which borrowing cash
        /// `AvailableToLoadQtyBuy` uses and which liabilities `DebitCount` adds up.
        /// </summary>
        private TRXCreditPositionType? creditPositionType = TRXCreditPositionType.NormalPosition;

        private Visibility creditPositionTypeVisibility = Visibility.Collapsed;

        private DispatcherObservableCollection<BorrowingSecurity> lKXAvailableLoaningSecurityRspList = new DispatcherObservableCollection<BorrowingSecurity>();

        private Visibility marginBuyVisibility = Visibility.Collapsed;

        /// <summary>
        /// The trade type starts as a buy.
        /// </summary>
        private Side selectedMarginTradeType = Side.BUY;

        private Visibility sellRepayVisibility = Visibility.Collapsed;

        private Visibility sellVisibility = Visibility.Collapsed;

        private Visibility shortSellVisibility = Visibility.Collapsed;

        private Visibility stockRepayVisibility = Visibility.Collapsed;

        private Selectable<CollateralOrderInfo> traClientCollateralOrderComCollection = new Selectable<CollateralOrderInfo>();

        private DispatcherObservableCollection<TraCreditAssets> traCreditAssetsCollection = new DispatcherObservableCollection<TraCreditAssets>();

        private DispatcherObservableCollection<TraFinDebit> traFinDebitCollection = new DispatcherObservableCollection<TraFinDebit>();

        private DispatcherObservableCollection<SelectorItem<TraMarginDebit>> traMarginDebitCollection = new DispatcherObservableCollection<SelectorItem<TraMarginDebit>>();

        /// <summary>
        /// Read once, when the view model is created. Later changes to the user config are not
        /// picked up by this field.
        /// </summary>
        private UserConfig userConfig = DataCoach.Instance.GetUserConfig();

        /// <summary>
        /// Repayment is either by chosen contract or in order, in that order.
        /// </summary>
        public RepayType[] RepayTypeList { get; set; } = new RepayType[] { RepayType.Contract, RepayType.Sort };

        /// <summary>
        /// Commands are created first, then event subscriptions, then property defaults. Property
        /// setters that call the data handlers may need the first two steps already done.
        /// </summary>
        public UcMarginTradeVM()
        {
            InitCommand();
            InitSubEvent();
            InitProperty();
        }

        /// <summary>
        /// Each read returns a new array whose only element is `Margin`, so this view model reports
        /// margin accounts only.
        /// </summary>
        public override AccountType[] AccountType { get => new[] { Structs.AccountType.Margin }; }

        /// <summary>
        /// The setter treats the incoming value as a request and caps it at the amount that can be
        /// sold short. Negative input becomes 0. The cap is `AvailableToShortSell / EntrustPrice`,
        /// truncated and then rounded down to a whole lot. For example, with 10,500 available, a
        /// price of 10 and a lot size of 100, the quotient is 1,050 and the cap is 1,000, so a
        /// request of 1,200 is stored as 1,000. If the price is 0 or below, or there is no
        /// credit-asset row, the clamped value is stored as is.
        /// </summary>
        public long AvailableToLoadQty
        {
            get => availableToLoadQty;
            set
            {
                if (value < 0)
                    value = 0;
                availableQty = value;

                var creditAssets = TraCreditAssetsCollection.FirstOrDefault();

                if (EntrustPrice > 0 && creditAssets != null)
                {
                    // The cast to long drops the fractional share.
                    var MaxQty = (long)(creditAssets.TRXUICreditAsset.AvailableToShortSell / EntrustPrice);

                    if (Stock != null)
                    {
                        var lotsize = 0;
                        // This refreshes the shared `TradingRule` property from the cache as a
                        // side effect, so every read of this limit can change `TradingRule`.
                        TradingRule = DataCoach.Instance.GetTradingRule(Stock.TradingRuleCode);

                        // For Shenzhen the lot size comes from the stock's own `LotSize`.
                        // Otherwise it comes from the trading rule. If neither gives a positive
                        // value, `lotsize` stays 0 and the quantity is not rounded.
                        if (ExChangedArray.Contains(GALRETRA.UI.Structs.Exchange.SZ))
                        {
                            //深圳用后台的LotSize,否则会常常报广播失败
                            lotsize = Stock.LotSize;
                        }
                        else if (TradingRule != null)
                        {
                            lotsize = TradingRule.LotSize;
                        }

                        if (lotsize > 0)
                        {
                            // Integer division then multiplication rounds down to a whole lot,
                            // e.g. 1,050 / 100 * 100 = 1,000.
                            MaxQty = MaxQty / lotsize * lotsize;
                        }
                    }
                    value = Math.Min(MaxQty, value);
                }
                Set(() => AvailableToLoadQty, ref availableToLoadQty, value);
            }
        }
        /// <summary>
        /// The tip is visible only when the list is non-null and has at least one item. Assigning
        /// null or an empty list hides it.
        /// </summary>
        public List<RefApplyCompactRepayModel> RefApplyCompactRepayModels { get => refApplyCompactRepayModels; set { Set(() => RefApplyCompactRepayModels, ref refApplyCompactRepayModels, value); TipRefApplyCompactRepayVisibility = value?.Count > 0 ? Visibility.Visible : Visibility.Collapsed; } }
        public Visibility TipRefApplyCompactRepayVisibility { get=> tipRefApplyCompactRepayVisibility; set=> Set(() => TipRefApplyCompactRepayVisibility, ref tipRefApplyCompactRepayVisibility, value); }

        /// <summary>
        /// Unlike the short-sell limit, a positive price makes the setter throw away the incoming
        /// value and store the computed maximum. The usable cash is the smaller of the fund's
        /// borrowing cash and `AvailableMarginBuy`, divided by the price and rounded down to a lot.
        /// For example, 50,000 cash, 30,000 margin-buy capacity and a price of 7 give 30,000 / 7 =
        /// 4,285, which rounds to 4,200 with a lot size of 100. With no price, the value is stored
        /// unchanged.
        /// </summary>
        public long AvailableToLoadQtyBuy
        {
            get => availableToLoadQtyBuy;
            set
            {
                if (EntrustPrice > 0)
                {
                    var creditAssets = TraCreditAssetsCollection.FirstOrDefault();

                    // Normal positions use `NormalBorrowingCash`. Every other value, including
                    // null, uses `SpecialBorrowingCash`. With no selected fund the cash is 0, so
                    // the limit becomes 0.
                    var SelledMaxCash = this.CreditPositionType == TRXCreditPositionType.NormalPosition ? SelectedTraSecFund?.TRXBalance.NormalBorrowingCash ?? 0 : SelectedTraSecFund?.TRXBalance.SpecialBorrowingCash ?? 0; //可垫资金

                    var MaxQty = (long)(Math.Min(SelledMaxCash, creditAssets?.TRXUICreditAsset.AvailableMarginBuy ?? 0) / EntrustPrice);
                    if (Stock != null)
                    {
                        var lotsize = 0;
                        TradingRule = DataCoach.Instance.GetTradingRule(Stock.TradingRuleCode);

                        if (ExChangedArray.Contains(GALRETRA.UI.Structs.Exchange.SZ))
                        {
                            //深圳用后台的LotSize,否则会常常报广播失败
                            lotsize = Stock.LotSize;
                        }
                        else if (TradingRule != null)
                        {
                            lotsize = TradingRule.LotSize;
                        }

                        if (lotsize > 0)
                        {
                            MaxQty = MaxQty / lotsize * lotsize;
                        }
                    }
                    // The passed-in value is replaced here, so a caller cannot set a buy quantity
                    // above the computed limit while a price is set.
                    value = MaxQty;
                }
                Set(() => AvailableToLoadQtyBuy, ref availableToLoadQtyBuy, value);
            }
        }

        public RelayCommand BatchBondRepayCommand { get; set; }

        public Visibility BuyRepayVisibility { get => buyRepayVisibility; set => Set(() => BuyRepayVisibility, ref buyRepayVisibility, value); }

        public Visibility BuyVisibility { get => buyVisibility; set => Set(() => BuyVisibility, ref buyVisibility, value); }

        public RelayCommand<Selectable<CollateralOrderInfo>> CancelAllCollateralOrder { get; set; }

        public RelayCommand<Selectable<CollateralOrderInfo>> CancelCollateralOrderCommand { get; set; }

        public double CashRepayAmount
        {
            get => cashRepayAmount;
            set
            {
                // While the amount is locked the write is dropped silently, and no change
                // notification is raised.
                if (IsLockCashRepayAmount)
                    return;

                Set(() => CashRepayAmount, ref cashRepayAmount, value);
            }
        }

        public RelayCommand CashRepayCommand { get; set; }

        public Visibility CashRepayVisibility { get => cashRepayVisibility; set => Set(() => CashRepayVisibility, ref cashRepayVisibility, value); }

        /// <summary>
        /// Changing the filter re-runs the collateral order handler with a null argument, so the
        /// order list is filtered again under the new index.
        /// </summary>
        public OrderFilter CollateralOrderFilterIndex { get => collateralOrderFilterIndex; set { Set(() => CollateralOrderFilterIndex, ref collateralOrderFilterIndex, value); OnTRXCollateralOrderReport(null); } }

        public IEnumerable<OrderFilter> CollateralOrderFilters { get; set; }

        public IEnumerable<CollateralSecurity> CollateralSecurityList { get => collateralSecurityList; set => Set(() => CollateralSecurityList, ref collateralSecurityList, value); }

        public Visibility ContractVisibility { get => contractVisibility; set => Set(() => ContractVisibility, ref contractVisibility, value); }

        public IEnumerable<CreditCashRepayReport> CreditCashRepayReportList { get => creditCashRepayReportList; set => Set(() => CreditCashRepayReportList, ref creditCashRepayReportList, value); }

        /// <summary>
        /// Changing the position type recomputes the available quantities and refreshes
        /// `TotalDebit` and `DebitCount`, because those values depend on the position type. A
        /// locked write returns early, and none of these updates run.
        /// </summary>
        public TRXCreditPositionType? CreditPositionType
        {
            get => creditPositionType;
            set
            {
                if (IsLockPositionType)
                    return;
                Set(() => CreditPositionType, ref creditPositionType, value);
                SetAvailableToLoadQty();
                RaisePropertyChanged(() => TotalDebit);
                RaisePropertyChanged(() => DebitCount);
            }
        }

        public IEnumerable<TRXCreditPositionType> CreditPositionTypes { get; set; }

        public Visibility CreditPositionTypeVisibility { get => creditPositionTypeVisibility; set => Set(() => CreditPositionTypeVisibility, ref creditPositionTypeVisibility, value); }

        public CallBackCommand CreditSecurityCallBack { get; set; }

        public List<CreditSecurityRepayReport> CreditSecurityRepayReportList { get => creditSecurityRepayReportList; set => Set(() => CreditSecurityRepayReportList, ref creditSecurityRepayReportList, value); }

        /// <summary>
        /// Adds up `ContractDayQty` over the security liabilities for the current stock whose
        /// position type matches `CreditPositionType` and whose trade unit matches that of the
        /// selected fund. With no stock the result is 0. With no matching rows the sum is also 0.
        /// </summary>
        public long DebitCount
        {
            get
            {
                if (Stock == null)
                    return 0;

                return TraMarginDebitCollection.Where(i => i.Content.Stock == Stock &&
                            i.Content.TRXUISecurityLiability.PositionType == CreditPositionType &&
                            i.Content.TRXUISecurityLiability.TradeUnit == SelectedTraSecFund?.TRXBalance.TradeUnit).
                            Sum(i => i.Content.TRXUISecurityLiability.ContractDayQty);
            }
        }

        public RelayCommand<CollateralOrderInfo> DoubleCancelCollateralOrderCommand { get; set; }

        public ICommand DoubleClickTraFinDebitCommand { get; private set; }

        public ICommand DoubleClickTraMarginDebitCommand { get; private set; }

        /// <summary>
        /// Stores the text, then rebuilds the borrowing-security list from the full cached
        /// `TRXBorrowingSecurity` data so the new filter is applied to it.
        /// </summary>
        public string FilterBorrowingSecurity
        {
            get => filterBorrowingSecurity;
            set
            {
                Set(() => FilterBorrowingSecurity, ref filterBorrowingSecurity, value);
                OnTRXBorrowingSecurity(DataCoach.Instance.GetDataList<TRXBorrowingSecurity>());
            }
        }

        public string FilterCollateralSecurity
        {
            get => filterCollateralSecurity;
            set
            {
                Set(() => FilterCollateralSecurity, ref filterCollateralSecurity, value);
                OnTRXCollateralSecurity(DataCoach.Instance.GetDataList<EX_CollateralSecurity>());
            }
        }

        public string FilterFinancingLiability
        {
            get => filterFinancingLiability;
            set
            {
                Set(() => FilterFinancingLiability, ref filterFinancingLiability, value);
                OnTRXUIFinancingLiability(DataCoach.Instance.GetDataList<TRXUIFinancingLiability>());
            }
        }

        /// <summary>
        /// This filter and `FilterMarginSecurity` both rebuild through `DoEX_MarginSecurity` from
        /// the same cached data, so changing either one re-processes both lists.
        /// </summary>
        public string FilterFinancingSecurity
        {
            get => filterFinancingSecurity;
            set
            {
                Set(() => FilterFinancingSecurity, ref filterFinancingSecurity, value);
                DoEX_MarginSecurity(DataCoach.Instance.GetDataList<EX_MarginSecurity>());
            }
        }

        public string FilterMarginSecurity
        {
            get => filterMarginSecurity;
            set
            {
                Set(() => FilterMarginSecurity, ref filterMarginSecurity, value);
                DoEX_MarginSecurity(DataCoach.Instance.GetDataList<EX_MarginSecurity>());
            }
        }

        public string FilterSecurityLiability
        {
            get => filterSecurityLiability;
            set
            {
                Set(() => FilterSecurityLiability, ref filterSecurityLiability, value);
                OnTRXUISecurityLiability(DataCoach.Instance.GetDataList<TRXUISecurityLiability>());
            }
        }

        /// <summary>
        /// Re-runs the debit summary so it reflects the new filter text.
        /// `FilterSummarySecurityLiability` does the same through `SummaryMarginDebit`.
        /// </summary>
        public string FilterSummaryFinDebit
        {
            get => filterSummaryFinDebit;
            set
            {
                Set(() => FilterSummaryFinDebit, ref filterSummaryFinDebit, value);
                SummaryFinDebit();
            }
        }
        public string FilterSummarySecurityLiability
        {
            get => filterSummarySecurityLiability;
            set
            {
                Set(() => FilterSummarySecurityLiability, ref filterSummarySecurityLiability, value);
                SummaryMarginDebit();
            }
        }

        public IEnumerable<MarginSecurity> FinancingSecurityList { get => financingSecurityList; set => Set(() => FinancingSecurityList, ref financingSecurityList, value); }

        public bool IsLockCashRepayAmount { get => isLockCashRepayAmount; set => Set(() => IsLockCashRepayAmount, ref isLockCashRepayAmount, value); }

        public bool IsLockOrderTraFinDebit { get => isLockOrderTraFinDebit; set => Set(() => IsLockOrderTraFinDebit, ref isLockOrderTraFinDebit, value); }

        public bool IsLockOrderTraMarginDebit { get => isLockOrderTraMarginDebit; set => Set(() => IsLockOrderTraMarginDebit, ref isLockOrderTraMarginDebit, value); }

        public bool IsLockPositionType { get => isLockPositionType; set => Set(() => IsLockPositionType, ref isLockPositionType, value); }

        public bool IsLockRepayType { get => isLockRepayType; set => Set(() => IsLockRepayType, ref isLockRepayType, value); }

        public bool IsLockStockRepayCount { get => isLockStockRepayCount; set => Set(() => IsLockStockRepayCount, ref isLockStockRepayCount, value); }

        public Visibility MarginBuyVisibility { get => marginBuyVisibility; set => Set(() => MarginBuyVisibility, ref marginBuyVisibility, value); }

        public IEnumerable<MarginSecurity> MarginSecurityList { get => marginSecurityList; set => Set(() => MarginSecurityList, ref marginSecurityList, value); }

        public IEnumerable<Side> MarginTradeTypeArray { get; set; }

        /// <summary>
        /// A locked write is ignored. Setting null clears the selection without calling
        /// `OrderTraFinDebitChanged`, so dependent fields keep their last values.
        /// </summary>
        public TraFinDebit OrderTraFinDebit
        {
            get => orderTraFinDebit;
            set
            {
                if (IsLockOrderTraFinDebit)
                    return;
                Set(() => OrderTraFinDebit, ref orderTraFinDebit, value);
                if (value != null)
                    OrderTraFinDebitChanged();
            }
        }

        /// <summary>
        /// The write is skipped when the same item is assigned again or the selection is locked, so
        /// re-selecting a row does not re-run `OrderTraMarginDebitChanged`. As with the financing
        /// debit, null is stored without calling the change handler.
        /// </summary>
        public SelectorItem<TraMarginDebit> OrderTraMarginDebit
        {
            get => orderTraMarginDebit;
            set
            {
                if (orderTraMarginDebit != value && !IsLockOrderTraMarginDebit)
                {
                    Set(() => OrderTraMarginDebit, ref orderTraMarginDebit, value);
                    if (value != null)
                    {
                        OrderTraMarginDebitChanged();
                    }
                }
            }
        }

        public RelayCommand RefrushCollateralSecurity { get; set; }

        public RelayCommand RefrushMarginSecurity { get; set; }

        public RelayCommand RefrushTraCreditAssets { get; set; }

        public RelayCommand RefrushTraFinDebit { get; set; }
        public RelayCommand RefrushTraMarginDebit { get; set; }
        public RelayCommand RefrushTRXBorrowingSecurity { get; set; }
        /// <summary>
        /// Unlike `CashRepayAmount`, this amount has no lock, so every write is stored and
        /// notified.
        /// </summary>
        public double RepayAmount
        {
            get => repayAmount;
            set
            {
                Set(() => RepayAmount, ref repayAmount, value);
            }
        }
    }
}
