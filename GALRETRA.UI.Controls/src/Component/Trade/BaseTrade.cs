/*
 * Backs an order-entry panel: it holds one draft order (instrument, account, side, price,
 * quantity, amount) and keeps the linked fields in step through their property setters. Choosing a
 * Stock, Future or Option loads the trading rule, market, allowed price types, lot size and tick
 * size. A new price or quantity recomputes the amount, and a typed amount recomputes a quantity
 * rounded down to the lot. MarginSide decides which side panels are shown. The order commands run
 * CheckOrder and then raise OnPlaceOrdered for derived classes to send. Pushes from DataCoach keep
 * the account list and liability count current, and the paged search callbacks feed the instrument
 * and liability pickers. Several setters write a backing field directly on purpose, so that two
 * setters do not keep triggering each other.
 */
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.Units;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using static GALRETRA.UI.Utility.AppLog;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Media;
using AccountType = GALRETRA.UI.Structs.AccountType;

namespace GALRETRA.UI.Controls.Component.Trade
{
    /// <summary>
    /// With opt-in serialization, only the members marked JsonProperty are written: the order
    /// fields, side, market, price type, repay type and stock account. Instrument objects, the
    /// product and every visibility flag are left out. On load the values go through the property
    /// setters, so their side effects run too.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public abstract class BaseTrade : NotifyPropertyChanged
    {
        /// <summary>
        /// Backing field of EntrustAmount. SetEntrustAmount writes it through Set with this ref, so
        /// the EntrustAmount setter, and the quantity recompute inside it, does not run.
        /// </summary>
        protected double entrustAmount;
        /// <summary>
        /// Null means no market has been chosen, and CheckOrder rejects that unless the side is
        /// CashRepay.
        /// </summary>
        protected TRXMarket? market;
        /// <summary>
        /// Code typed in by hand. MdSymbol, GetSymbolEM and CheckOrder use it only when no Stock is
        /// set.
        /// </summary>
        protected string symbol;
        private Visibility buyRepayVisibility;
        private Visibility buyVisibility;
        private long canBuyQty;
        private long canSellQty;
        private double cashRepayAmount;
        private Visibility cashRepayVisibility;
        private Visibility contractVisibility;
        private bool enableAmount;
        private bool enableQty;
        private double entrustPrice;
        /// <summary>
        /// Read through CheckEntrustQty on every get. SetEntrustVolume writes it directly so the
        /// EntrustQty setter does not recompute the amount.
        /// </summary>
        private long entrustQty;
        private TraFinDebit financingLiability;
        /// <summary>
        /// A value of 0 or less means no override, and HighestPrice then falls back to the market
        /// data upper limit.
        /// </summary>
        private double highestPrice;
        private bool isBuy;
        private bool isCovered;
        private bool isEnableMarket;
        private bool isSell;
        /// <summary>
        /// A value of 0 or less means no override, and LowestPrice then falls back to the market
        /// data lower limit.
        /// </summary>
        private double lowestPrice;
        private Visibility marginBuyVisibility;
        private Side marginSide;
        private TRXOpenClose openClose;
        private EX_Option option;
        private Brush orderBtnBackground;
        private TRXCreditPositionType positionType;
        private Visibility positionTypeVisibility;
        private TRXPriceType priceType;
        private IEnumerable<TRXPriceType> priceTypeList;
        private Visibility priceVisibility;
        /// <summary>
        /// Item2 is the account, and its AccountID serves as the trade unit used for balances,
        /// positions and liabilities.
        /// </summary>
        private Tuple<CsrProduct, CsrAccount> product;
        private List<Tuple<CsrProduct, CsrAccount>> productListSource;
        private double repayAmount;
        private TraMarginDebit securityLiability;
        /// <summary>
        /// The liability setters write this field directly, because the SelectedRepayType setter
        /// would clear the liability they are setting.
        /// </summary>
        private RepayType selectedRepayType;
        private TRXSide selectedSide;
        private Visibility sellRepayVisibility;
        private Visibility sellVisibility;
        private Visibility shortSellVisibility;
        private EX_Stock stock;
        private string stockAccount;
        private Visibility stockRepayVisibility;
        private double tickSize;
        /// <summary>
        /// Product writes this field directly when the selection changes, so the TradeUnit setter
        /// does not run again and reselect the product.
        /// </summary>
        private int tradeUnit;
        private EX_TradingRule tradingRule;
        private Visibility tradingVisibility;
        /// <summary>
        /// Lot size. When it is 0, GetStepValume no longer rounds and CheckEntrustVolume no longer
        /// checks lots.
        /// </summary>
        private double volumeStepSize;
        private EX_Future future;
        private TRXHedgeFlag hedgeFlag;
        private PriceType hkPriceType;
        private Visibility hkPriceTypeVisibility;
        private string contractCode;
        private string contractID;
        private bool isOption;

        /// <summary>
        /// Joins the order buttons and the search boxes to their handlers, and keeps the product
        /// list and the liability count up to date.
        /// </summary>
        protected BaseTrade()
        {
            // Any account or product push rebuilds ProductListSource, and an account push also
            // recomputes CanBuyQty.
            DataCoach.Instance.SubEvent<CsrAccount>(OnCsrAccount);
            DataCoach.Instance.SubEvent<CsrProduct>(OnCsrProduct);
            // Each security liability push only re-raises DebitCount, because that value is
            // computed afresh on every read.
            DataCoach.Instance.SubSingleEvent<TRXUISecurityLiability>(OnTRXUISecurityLiability);
            // Both order commands run CheckOrder first, and only a passing check reaches DoOrder
            // or DoAlgoOrder.
            OrderCommand = new RelayCommand(OnOrder);
            AlgoOrderCommand = new RelayCommand(OnAlgoOrder);
            SetEnturstQtyCommand = new RelayCommand(OnSetEnturstQty);
            // Each callback is a paged search (filter, pageNum, pageSize) that returns the rows
            // for one picker page.
            StockCallBack = new CallBackCommand(DoStockCallBack);
            FutureCallBack = new CallBackCommand(DoFutureCallBack);
            OptionCallBack = new CallBackCommand(DoOptionCallBack);
            FinancingLiabilityCallBack = new CallBackCommand(DoFinancingLiabilityCallBack);
            SecurityLiabilityCallBack = new CallBackCommand(DoSecurityLiabilityCallBack);
        }

        /// <summary>
        /// Only accounts whose AccountType is in this array get into ProductListSource.
        /// </summary>
        public abstract AccountType[] AccountTypes { get; }
        /// <summary>
        /// Raised only through RaiseOrderSuccess, which derived classes call.
        /// </summary>
        public event Action<TradeType> OnOrderSuccess;
        /// <summary>
        /// Raised by the base DoOrder and DoAlgoOrder with TradeType.Normal or TradeType.Algo.
        /// </summary>
        public event Action<TradeType> OnPlaceOrdered;
        /// <summary>
        /// Raised at the end of the PriceType setter, after PriceVisibility has been updated.
        /// </summary>
        public event Action<TRXPriceType> OnPriceTypeChanged;
        /// <summary>
        /// Raised last in the Stock setter, after market, price types, lot size and quantities are
        /// updated. The value may be null.
        /// </summary>
        public event Action<EX_Stock> StockChanged;
        public abstract TRXExtraTradingRequestType ExtraTradingRequestType { get; }
        /// <summary>
        /// Algo orders are allowed for non-futures only.
        /// </summary>
        public bool EnableAglo => Future == null;
        public List<TRXHedgeFlag> HedgeFlags { get; set; }
        [JsonProperty]
        public bool IsSimplify { get; set; }
        public RelayCommand AlgoOrderCommand { get; set; }
        public Visibility BuyRepayVisibility
        {
            get { return buyRepayVisibility; }
            set { Set(() => BuyRepayVisibility, ref buyRepayVisibility, value); }
        }

        public Visibility BuyVisibility
        {
            get { return buyVisibility; }
            set { Set(() => BuyVisibility, ref buyVisibility, value); }
        }

        /// <summary>
        /// Set by OnCanBuyQty, forced to 0 by OnCanSellQty for repo stocks, and copied into
        /// EntrustQty by OnSetEnturstQty on the buy side.
        /// </summary>
        public long CanBuyQty
        {
            get { return canBuyQty; }
            set
            {
                Set(() => CanBuyQty, ref canBuyQty, value);
            }
        }

        public long CanSellQty
        {
            get { return canSellQty; }
            set { Set(() => CanSellQty, ref canSellQty, value); }
        }

        public double CashRepayAmount
        {
            get { return cashRepayAmount; }
            set { Set(() => CashRepayAmount, ref cashRepayAmount, value); }
        }

        public Visibility CashRepayVisibility
        {
            get { return cashRepayVisibility; }
            set { Set(() => CashRepayVisibility, ref cashRepayVisibility, value); }
        }

        public Visibility ContractVisibility
        {
            get { return contractVisibility; }
            set { Set(() => ContractVisibility, ref contractVisibility, value); }
        }

        /// <summary>
        /// Adds up ContractDayQty over the security liabilities that match the stock symbol,
        /// PositionType and TradeUnit, and is 0 when no stock is set. For example, two matching
        /// liabilities of 300 and 200 give 500. It is computed again on every read.
        /// </summary>
        public long DebitCount => Stock == null ? 0 : DataCoach.Instance.GetDataList<TRXUISecurityLiability>().Where(i => i.Symbol == Stock?.Symbol && i.PositionType == PositionType && i.TradeUnit == TradeUnit).Sum(i => i.ContractDayQty);

        public bool EnableAmount
        {
            get { return enableAmount; }
            set { Set(() => EnableAmount, ref enableAmount, value); }
        }

        public bool EnableQty
        {
            get { return enableQty; }
            set { Set(() => EnableQty, ref enableQty, value); }
        }

        [JsonProperty]
        public double EntrustAmount
        {
            get { return entrustAmount; }
            set
            {
                Set(() => EntrustAmount, ref entrustAmount, value);
                SetEntrustVolume();
            }
        }

        [JsonProperty]
        public double EntrustPrice
        {
            get { return entrustPrice; }
            set
            {
                Set(() => EntrustPrice, ref entrustPrice, value);
                SetEntrustAmount();
                OnCanBuyQty();
            }
        }

        [JsonProperty]
        public string ContractID
        {
            get { return contractID; }
            set { Set(() => ContractID, ref contractID, value); }
        }


        [JsonProperty]
        public long EntrustQty
        {
            // CheckEntrustQty may adjust the backing field before each read. The base version
            // leaves it as it is.
            get
            {
                CheckEntrustQty(ref entrustQty);
                return entrustQty;
            }

            set
            {
                // The amount follows the quantity. SetEntrustAmount writes the amount field
                // directly, so it does not loop back into SetEntrustVolume.
                Set(() => EntrustQty, ref entrustQty, value);
                SetEntrustAmount();
            }
        }

        public TraFinDebit FinancingLiability
        {
            get { return financingLiability; }
            set
            {
                Set(() => FinancingLiability, ref financingLiability, value);

                if (value != null)
                {
                    if (value.TRXUIFinancingLiability.ContractCode.IsEmpty())
                    {
                        // Writes the backing field so the SelectedRepayType setter does not run,
                        // since it would clear this liability again. No contract code means repaying
                        // in order; otherwise it is a repay by contract.
                        Set(() => SelectedRepayType, ref selectedRepayType, RepayType.Sort);
                    }
                    else
                    {
                        Set(() => SelectedRepayType, ref selectedRepayType, RepayType.Contract);
                    }
                    // Goes through the setter, so SetEntrustVolume also derives a quantity from
                    // the liability's fund.
                    EntrustAmount = value.TRXUIFinancingLiability.ContractDayFund;
                    PositionType = value.TRXUIFinancingLiability.PositionType;
                    // Runs after the amount and position type are set. It may then replace Stock
                    // and the cash repay amounts.
                    FinancingLiabilityChanged();
                }
                // Follows the liability, and becomes null when the liability is cleared.
                ContractID = value?.TRXUIFinancingLiability.ContractCode;
            }
        }

        public CallBackCommand FinancingLiabilityCallBack { get; set; }

        /// <summary>
        /// A positive override wins. Otherwise the upper limit from market data for MdSymbol is
        /// used, and 0 when there is no data. For example, with no override and an upper limit of
        /// 11.00 it returns 11.00.
        /// </summary>
        public double HighestPrice
        {
            get
            {
                if (highestPrice > 0)
                {
                    return highestPrice;
                }
                return DataCoach.Instance.GetMarketData(MdSymbol)?.UpperLimitPrice ?? 0;
            }
            set
            {
                Set(() => HighestPrice, ref highestPrice, value);
            }
        }

        /// <summary>
        /// Sets the button colour, calls the derived hook, and then moves SelectedSide to BUY or
        /// SELL directly, without going through MarginSide.
        /// </summary>
        public bool IsBuy
        {
            get { return isBuy; }
            set
            {
                Set(() => IsBuy, ref isBuy, value);
                SetOrderBtnBackground(value);
                OnIsBuyChanged();
                if (value)
                {
                    SelectedSide = TRXSide.BUY;
                }
                else
                {
                    SelectedSide = TRXSide.SELL;
                }
            }
        }

        public bool IsCovered
        {
            get { return isCovered; }
            set { Set(() => IsCovered, ref isCovered, value); }
        }

        public bool IsEnableMarket
        {
            get { return isEnableMarket; }
            set { Set(() => IsEnableMarket, ref isEnableMarket, value); }
        }

        /// <summary>
        /// Only true has an effect here: it moves MarginSide to SELL, which resets the side panels.
        /// False leaves MarginSide unchanged.
        /// </summary>
        public bool IsSell
        {
            get { return isSell; }
            set
            {
                Set(() => IsSell, ref isSell, value);
                if (value)
                {
                    MarginSide = Side.SELL;
                }
                OnIsSellChanged();
            }
        }

        /// <summary>
        /// Same fallback as HighestPrice, using the lower limit. For example, with no override and
        /// a lower limit of 9.00 it returns 9.00.
        /// </summary>
        public double LowestPrice
        {
            get
            {
                if (lowestPrice > 0)
                {
                    return lowestPrice;
                }
                return DataCoach.Instance.GetMarketData(MdSymbol)?.LowerLimitPrice ?? 0;
            }
            set { Set(() => LowestPrice, ref lowestPrice, value); }
        }

        public Visibility MarginBuyVisibility
        {
            get { return marginBuyVisibility; }
            set { Set(() => MarginBuyVisibility, ref marginBuyVisibility, value); }
        }
        [JsonProperty]
        public Side MarginSide
        {
            // Collapse every side panel first so only the panel for the new side is shown. CashRepay and
            // StockRepay then also switch the trading area off in favour of the cash or stock repay
            // panel.
            get { return marginSide; }
            set
            {
                BuyVisibility = Visibility.Collapsed;
                SellVisibility = Visibility.Collapsed;
                MarginBuyVisibility = Visibility.Collapsed;
                ShortSellVisibility = Visibility.Collapsed;
                SellRepayVisibility = Visibility.Collapsed;
                BuyRepayVisibility = Visibility.Collapsed;
                PositionTypeVisibility = Visibility.Collapsed;
                // Each of BUY, SELL, the margin and repay sides is mapped to its TRXSide. The four
                // margin and repay sides also show the position type picker. Any value not listed
                // gives UNKNOWN.
                Set(() => MarginSide, ref marginSide, value);
                switch (value)
                {
                    case Side.BUY:
                        SelectedSide = TRXSide.BUY;
                        BuyVisibility = Visibility.Visible;
                        break;
                    case Side.SELL:
                        SelectedSide = TRXSide.SELL;
                        SellVisibility = Visibility.Visible;
                        break;
                    case Side.MarginBuy:
                        SelectedSide = TRXSide.MarginBuy;
                        PositionTypeVisibility = Visibility.Visible;
                        MarginBuyVisibility = Visibility.Visible;
                        break;
                    case Side.ShortSell:
                        SelectedSide = TRXSide.ShortSell;
                        PositionTypeVisibility = Visibility.Visible;
                        ShortSellVisibility = Visibility.Visible;
                        break;
                    case Side.BuyRepay:
                        SelectedSide = TRXSide.BuyRepay;
                        PositionTypeVisibility = Visibility.Visible;
                        BuyRepayVisibility = Visibility.Visible;
                        break;
                    case Side.SellRepay:
                        SelectedSide = TRXSide.SellRepay;
                        PositionTypeVisibility = Visibility.Visible;
                        SellRepayVisibility = Visibility.Visible;
                        break;
                    case Side.CashRepay:
                        SelectedSide = TRXSide.CashRepay;
                        break;
                    case Side.StockRepay:
                        SelectedSide = TRXSide.StockRepay;
                        break;
                    default:
                        SelectedSide = TRXSide.UNKNOWN;
                        break;
                }
                switch (value)
                {
                    case Side.CashRepay:
                        TradingVisibility = Visibility.Collapsed;
                        CashRepayVisibility = Visibility.Visible;
                        StockRepayVisibility = Visibility.Collapsed;
                        break;
                    case Side.StockRepay:
                        TradingVisibility = Visibility.Collapsed;
                        CashRepayVisibility = Visibility.Collapsed;
                        StockRepayVisibility = Visibility.Visible;
                        break;
                    default:
                        TradingVisibility = Visibility.Visible;
                        CashRepayVisibility = Visibility.Collapsed;
                        StockRepayVisibility = Visibility.Collapsed;
                        break;
                }
            }
        }

        /// <summary>
        /// Builds a new list on each read, with the buying sides first and then the selling sides.
        /// </summary>
        public List<Side> MarginSides => new List<Side> { Side.BUY, Side.MarginBuy, Side.BuyRepay, Side.StockRepay, Side.SELL, Side.ShortSell, Side.SellRepay, Side.CashRepay };

        [JsonProperty]
        public TRXMarket? Market
        {
            get { return market; }
            set
            {
                Set(() => Market, ref market, value);
                RaisePropertyChanged(() => MdSymbol);
                // The ?: operator binds more loosely than ||, so the whole || chain is the
                // condition. For example, an SZ_A market with a non-limit price type hides the
                // price box unless the stock type matches.
                PriceVisibility = Market == TRXMarket.SH_A ||
                    Market == TRXMarket.SH_B ||
                    PriceType == TRXPriceType.LIMIT ||
                    PriceType == TRXPriceType.BEST5_OR_CANCEL ||
                    (Stock?.SecurityTypeCode == StockType.SH_FJY_RI || Stock?.SecurityTypeCode == StockType.SZ_FJY_RI) ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Uses the stock's own MdSymbol when a stock is set. Otherwise it builds
        /// "symbol.marketname", where a null Market falls back to the enum's default value, and it
        /// returns empty when no symbol has been typed.
        /// </summary>
        public string MdSymbol
        {
            get
            {
                if (Stock != null) return Stock.MdSymbol;
                return Symbol.IsEmpty() ? string.Empty : Symbol + "." + Market.GetValueOrDefault().GetMarketName();
            }
        }

        /// <summary>
        /// Uses the stock short name, or else the option's contract symbol, or else an empty
        /// string. A selected future gives no name here.
        /// </summary>
        public string Name
        {
            get
            {
                if (Stock != null)
                    return Stock.ShortName;
                return Option != null ? Option.ContractSymbol : string.Empty;
            }
        }

        [JsonProperty]
        public TRXOpenClose OpenClose
        {
            get { return openClose; }
            set { Set(() => OpenClose, ref openClose, value); }
        }

        [JsonProperty]
        public TRXHedgeFlag HedgeFlag
        {
            get { return hedgeFlag; }
            set { Set(() => HedgeFlag, ref hedgeFlag, value); }
        }

        public List<TRXOpenClose> OpenCloseList { get; set; }

        /// <summary>
        /// An option resets the lot to 1 and the tick to 0.0001, takes the symbol and market from
        /// the option, and limits the price types to SH_A or SZ_A rules.
        /// </summary>
        public EX_Option Option
        {
            get { return option; }
            set
            {
                Set(() => Option, ref option, value);
                VolumeStepSize = 1;
                TickSize = 0.0001;
                Symbol = value?.SecurityID;
                Market = value?.Destination;
                if (value != null)
                {
                    GetSymbolEM();
                    // Market names that contain "SH" use the price types allowed for SH_A, and all
                    // others use those allowed for SZ_A.
                    PriceTypeList = this.Enums<TRXPriceType>().Where(i => i != TRXPriceType.UNKNOWN && i.GetAttribute<PriceTypeLimitAttribute>().Types.Contains(Market.GetValueOrDefault().ToString().Contains("SH") ? TRXMarket.SH_A : TRXMarket.SZ_A));
                    // A positive tick from the option replaces the default tick set above.
                    if (value.TickSize > 0)
                    {
                        
                        TickSize = value.TickSize;
                    }
                }
            }
        }

        public bool IsOption
        {
            get { return isOption; }
            set { Set(() => IsOption, ref isOption, value); }
        }

        public CallBackCommand OptionCallBack { get; set; }

        public Brush OrderBtnBackground
        {
            get { return orderBtnBackground; }
            set { Set(() => OrderBtnBackground, ref orderBtnBackground, value); }
        }

        public RelayCommand OrderCommand { get; set; }

        /// <summary>
        /// DebitCount filters by position type, so every change here raises it again.
        /// </summary>
        [JsonProperty]
        public TRXCreditPositionType PositionType
        {
            get { return positionType; }
            set
            {
                Set(() => PositionType, ref positionType, value);
                RaisePropertyChanged(() => DebitCount);
            }
        }

        

        public string ContractCode
        {
            get { return contractCode; }
            set { Set(() => ContractCode, ref contractCode, value); }
        }


        

        public List<TRXCreditPositionType> PositionTypeList { get; set; }

        public Visibility PositionTypeVisibility
        {
            get { return positionTypeVisibility; }
            set { Set(() => PositionTypeVisibility, ref positionTypeVisibility, value); }
        }

        [JsonProperty]
        public TRXPriceType PriceType
        {
            get { return priceType; }
            set
            {
                Set(() => PriceType, ref priceType, value);
                PriceVisibility = Market == TRXMarket.SH_A ||
                    Market == TRXMarket.SH_B ||
                    value == TRXPriceType.LIMIT ||
                    value == TRXPriceType.BEST5_OR_CANCEL ||
                     (Stock?.SecurityTypeCode == StockType.SH_FJY_RI || Stock?.SecurityTypeCode == StockType.SZ_FJY_RI) ? Visibility.Visible : Visibility.Collapsed;

                OnPriceTypeChanged?.Invoke(value);
            }
        }

        /// <summary>
        /// Keeps the current PriceType if the new list contains it. Otherwise it switches to the
        /// first entry. For example, LIMIT with a list that lacks LIMIT becomes the list's first
        /// type. An empty list changes nothing.
        /// </summary>
        public IEnumerable<TRXPriceType> PriceTypeList
        {
            get { return priceTypeList; }
            set
            {
                Set(() => PriceTypeList, ref priceTypeList, value);
                if (!value.IsEmpty())
                {
                    if (PriceType == TRXPriceType.UNKNOWN || !value.Contains(PriceType))
                    {
                        PriceType = value.FirstOrDefault();
                    }
                }
            }
        }

        public Visibility PriceVisibility
        {
            get { return priceVisibility; }
            set { Set(() => PriceVisibility, ref priceVisibility, value); }
        }

        /// <summary>
        /// After a change, all of buy capacity, sell capacity, amount and quantity are recomputed
        /// for the new account.
        /// </summary>
        public Tuple<CsrProduct, CsrAccount> Product
        {
            get { return product; }
            set
            {
                var temp = product;
                Set(() => Product, ref product, value);
                // The comparison is by reference, because Tuple does not overload ==. Setting null
                // keeps the old trade unit.
                if (value != null && value != temp)
                {
                    tradeUnit = value.Item2.AccountID;
                }
                OnProductChanged();
                OnCanSellQty();
                OnCanBuyQty();
                SetEntrustAmount();
                SetEntrustVolume();
            }
        }

        /// <summary>
        /// The first entry is selected only when nothing is selected yet. A rebuild keeps the
        /// current Product object even if the new list holds a different instance.
        /// </summary>
        public List<Tuple<CsrProduct, CsrAccount>> ProductListSource
        {
            get { return productListSource; }
            set
            {
                Set(() => ProductListSource, ref productListSource, value);
                if (!value.IsEmpty() && Product == null)
                {
                    Product = productListSource.FirstOrDefault();
                }
            }
        }

        public double RepayAmount
        {
            get { return repayAmount; }
            set { Set(() => RepayAmount, ref repayAmount, value); }
        }

        public List<RepayType> RepayTypeList { get; set; }

        /// <summary>
        /// Picking a stock liability loads the stock, quantity, position type and stock account,
        /// and sets the repay type without clearing anything.
        /// </summary>
        public TraMarginDebit SecurityLiability
        {
            get { return securityLiability; }
            set
            {
                Set(() => SecurityLiability, ref securityLiability, value);
                if (value != null)
                {
                    if (value.TRXUISecurityLiability.ContractCode.IsEmpty())
                    {
                        Set(() => SelectedRepayType, ref selectedRepayType, RepayType.Sort);
                    }
                    else
                    {
                        Set(() => SelectedRepayType, ref selectedRepayType, RepayType.Contract);
                    }
                    // The stock is set before the quantity, so the quantity's amount recompute
                    // already sees the new stock type.
                    Stock = value.Stock;
                    EntrustQty = value.TRXUISecurityLiability.ContractDayQty;
                    PositionType = value.TRXUISecurityLiability.PositionType;
                    StockAccount = value.TRXUISecurityLiability.StockAccount;
                }
                else
                {
                    StockAccount = null;
                }
                ContractID = value?.TRXUISecurityLiability.ContractCode;
            }
        }

        public CallBackCommand SecurityLiabilityCallBack { get; set; }

        [JsonProperty]
        public RepayType SelectedRepayType
        {
            get { return selectedRepayType; }
            set
            {
                Set(() => SelectedRepayType, ref selectedRepayType, value);
                ContractVisibility = value == RepayType.Sort ? Visibility.Collapsed : Visibility.Visible;
                SecurityLiability = null;
                FinancingLiability = null;
                if (value == RepayType.Contract)
                {
                    if (FinancingLiability != null)
                    {
                        var liability = DataCoach.Instance.GetDataList<TRXUIFinancingLiability>().FirstOrDefault(i => i.ContractCode == FinancingLiability.TRXUIFinancingLiability.ContractCode && i.TradeUnit == TradeUnit);
                        RepayAmount = liability.TotalDebit;
                    }
                    else
                    {
                        RepayAmount = 0;
                    }
                }
            }
        }

        [JsonProperty]
        public TRXSide SelectedSide
        {
            get { return selectedSide; }
            set
            {
                Set(() => SelectedSide, ref selectedSide, value);
            }
        }

        public Visibility SellRepayVisibility
        {
            get { return sellRepayVisibility; }
            set { Set(() => SellRepayVisibility, ref sellRepayVisibility, value); }
        }

        public Visibility SellVisibility
        {
            get { return sellVisibility; }
            set { Set(() => SellVisibility, ref sellVisibility, value); }
        }

        public RelayCommand SetEnturstQtyCommand { get; set; }

        public Visibility ShortSellVisibility
        {
            get { return shortSellVisibility; }
            set { Set(() => ShortSellVisibility, ref shortSellVisibility, value); }
        }

        /// <summary>
        /// A future turns off manual market choice and loads its trading rule, market, price types,
        /// lot (at least 1) and tick. Clearing it turns manual market choice back on.
        /// </summary>
        public EX_Future Future
        {
            get { return future; }
            set
            {
                Set(() => Future, ref future, value);
                if (value != null)
                {
                    IsEnableMarket = false;
                    TradingRule = DataCoach.Instance.GetTradingRule(value.TradingRuleCode);
                    var em = GetSymbolEM();
                    Market = value.Market;
                    PriceTypeList = this.Enums<TRXPriceType>().Where(i => i != TRXPriceType.UNKNOWN && i.GetAttribute<PriceTypeLimitAttribute>().Types.Contains(em.Item1 == Exchange.HK ? TRXMarket.HK : (em.Item2 ?? TRXMarket.HK)));
                    if (TradingRule != null)
                    {
                        VolumeStepSize = TradingRule.LotSize;
                    }
                    // A lot of 0 would turn off rounding and lot checks, so futures always get at
                    // least 1.
                    if (VolumeStepSize == 0)
                    {
                        VolumeStepSize = 1;
                    }
                    if (value.TickSize > 0)
                    {
                        TickSize = value.TickSize;   
                    } else
                    {
                        value.TickSize = 0.2;
                    }
                }
                else
                {
                    IsEnableMarket = true;
                }
                // MdSymbol, quantities, DebitCount and EnableAglo all depend on the instrument, so
                // they are raised after each change.
                RaisePropertyChanged(() => MdSymbol);
                OnCanBuyQty();
                OnCanSellQty();
                OnStockChanged();
                RaisePropertyChanged(() => EnableAglo);
            }
        }

        public IEnumerable<PriceType> HKPriceTypeList { get; set; }

        /// <summary>
        /// Maps HK order kinds onto the generic price type. HK_ENHANCED_LIMIT becomes BESTFIVE.
        /// Other values leave PriceType unchanged.
        /// </summary>
        [JsonProperty]
        public PriceType HKPriceType
        {
            get { return hkPriceType; }
            set
            {
                Set(() => HKPriceType, ref hkPriceType, value);
                if (value == GALRETRA.UI.Framework.PriceType.HK_ENHANCED_LIMIT)
                {
                    PriceType = TRXPriceType.BEST5_OR_CANCEL;
                }
            }
        }

        public Visibility HKPriceTypeVisibility
        {
            get { return hkPriceTypeVisibility; }
            set { Set(() => HKPriceTypeVisibility, ref hkPriceTypeVisibility, value); }
        }

        /// <summary>
        /// A stock turns off manual market choice, then loads its trading rule (which also sets the
        /// tick), market, price types and lot size, and shows the HK price type picker only for HK
        /// stocks.
        /// </summary>
        public EX_Stock Stock
        {
            get { return stock; }
            set
            {
                Set(() => Stock, ref stock, value);
                if (value != null)
                {
                    IsEnableMarket = false;
                    TradingRule = DataCoach.Instance.GetTradingRule(value.TradingRuleCode);
                    
                    var em = GetSymbolEM();
                    // The stock's Destination wins. When it is null, the market is guessed from
                    // the first digit of the symbol.
                    Market = value.Destination ?? em.Item2.GetValueOrDefault();
                    PriceTypeList = this.Enums<TRXPriceType>().Where(i => i != TRXPriceType.UNKNOWN && i.GetAttribute<PriceTypeLimitAttribute>().Types.Contains(value.Exchange == Exchange.HK ? TRXMarket.HK : (em.Item2.HasValue ? Market.GetValueOrDefault() : TRXMarket.HK)));
                    HKPriceTypeVisibility = value.Exchange == Exchange.HK ? Visibility.Visible : Visibility.Collapsed;
                    // Panels whose Markets include HK take the lot from the stock itself. All
                    // other panels use the trading rule's lot and raise 0 to 1.
                    if (Markets.Contains(TRXMarket.HK))
                    {
                        VolumeStepSize = value.LotSize;
                    }
                    else
                    {
                        if (TradingRule != null)
                        {
                            VolumeStepSize = TradingRule.LotSize;
                        }
                        if (VolumeStepSize == 0)
                        {
                            VolumeStepSize = 1;
                        }
                    }
                }
                else
                {
                    IsEnableMarket = true;
                }
                RaisePropertyChanged(() => MdSymbol);
                OnCanBuyQty();
                OnCanSellQty();
                OnStockChanged();
                // Raised last, so subscribers see the market, price types and quantities already
                // refreshed.
                StockChanged?.Invoke(value);
            }
        }

        [JsonProperty]
        public string StockAccount
        {
            get { return stockAccount; }
            set { Set(() => StockAccount, ref stockAccount, value); }
        }

        public CallBackCommand StockCallBack { get; }
        public CallBackCommand FutureCallBack { get; set; }

        public Visibility StockRepayVisibility
        {
            get { return stockRepayVisibility; }
            set { Set(() => StockRepayVisibility, ref stockRepayVisibility, value); }
        }

        public string Symbol
        {
            get { return symbol; }
            set
            {
                Set(() => Symbol, ref symbol, value);
                RaisePropertyChanged(() => MdSymbol);
            }
        }

        public double TickSize
        {
            get { return tickSize; }
            set { Set(() => TickSize, ref tickSize, value); }
        }

        /// <summary>
        /// Selects the product whose account matches, or null when none matches, and then rebuilds
        /// the list. If nothing matched and the rebuilt list is not empty, ProductListSource
        /// selects its first entry, and that moves tradeUnit to that entry's account.
        /// </summary>
        public int TradeUnit
        {
            get { return tradeUnit; }
            set
            {
                Set(() => TradeUnit, ref tradeUnit, value);
                Product = ProductListSource.FirstOrDefault(i => i.Item2.AccountID == value);
                CreateProductList();
            }
        }

        /// <summary>
        /// The tick depends on the rule, so every rule change recomputes it.
        /// </summary>
        public EX_TradingRule TradingRule
        {
            get { return tradingRule; }
            set
            {
                Set(() => TradingRule, ref tradingRule, value);
                SetTickSize();
            }
        }

        public Visibility TradingVisibility
        {
            get { return tradingVisibility; }
            set { Set(() => TradingVisibility, ref tradingVisibility, value); }
        }

        public double VolumeStepSize
        {
            get { return volumeStepSize; }
            set { Set(() => VolumeStepSize, ref volumeStepSize, value); }
        }

        public abstract List<TRXMarket> Markets { get; }
        public abstract List<TRXSide> Sides { get; }
        public abstract string TradeName { get; }

        /// <summary>
        /// Hook run on every EntrustQty read. The base assigns the field to itself, so the quantity
        /// stays as stored.
        /// </summary>
        public virtual void CheckEntrustQty(ref long entrustQty)
        {
            entrustQty = this.entrustQty;
        }

        /// <summary>
        /// Validates the order in a fixed order and shows a toast at the first failure. CashRepay orders
        /// skip the symbol, market, price and quantity checks. The optional confirmation box comes
        /// last and can turn itself off through its callback. CheckEntrustVolume may round
        /// EntrustQty as a side effect.
        /// </summary>
        public virtual bool CheckOrder()
        {
            // A trade unit of 0 means no account has been chosen.
            if (TradeUnit == 0)
            { Toast.Show("[产品名称]不能为空"); return false; }
            // A code is required only when no instrument object is selected. A chosen Stock or
            // Future is accepted without a typed symbol.
            if (SelectedSide != TRXSide.CashRepay && Stock == null && Future == null && Symbol.IsEmpty())
            { Toast.Show("[代码]不能为空"); return false; }
            // Typed codes may hold ASCII letters and digits only.
            if (SelectedSide != TRXSide.CashRepay && Stock == null && Future == null && !new Regex("^[a-zA-Z0-9]+$").Match(Symbol).Success)
            { Toast.Show("[代码]只能由数字或字母组成"); return false; }
            if (!Market.HasValue && SelectedSide != TRXSide.CashRepay)
            { Toast.Show("[市场]不能为空"); return false; }
            // A zero price is rejected only for LIMIT orders. Other price types can go out without
            // an entered price.
            if (EntrustPrice == 0 && PriceType == TRXPriceType.LIMIT && SelectedSide != TRXSide.CashRepay)
            {
                if (Stock != null)
                    Toast.Show($"名称:[{Stock.ShortName}],代码:[{Stock.Symbol}],方向:[{SelectedSide.GetDescription()}],委托价:[0],不能下单!");
                else
                    Toast.Show($"代码:[{Symbol}],方向:[{SelectedSide.GetDescription()}],委托价:[0],不能下单!");
                return false;
            }
            if (EntrustQty == 0 && PriceType == TRXPriceType.LIMIT && SelectedSide != TRXSide.CashRepay)
            {
                if (Stock != null)
                    Toast.Show($"名称:[{Stock.ShortName}],代码:[{Stock.Symbol}],方向:[{SelectedSide.GetDescription()}],委托数量:[0],不能下单!");
                else
                    Toast.Show($"代码:[{Symbol}],方向:[{SelectedSide.GetDescription()}],委托数量:[0],不能下单!"); return false;
            }
            // A MaxQty or MinQty of 0 or less turns that bound off.
            if (TradingRule != null)
            {
                if (TradingRule.MaxQty > 0 && EntrustQty > TradingRule.MaxQty)
                {
                    Toast.Show($"[委托数量]不能大于[最大委托数量] [{TradingRule.MaxQty}]"); return false;
                }
                if (TradingRule.MinQty > 0 && EntrustQty < TradingRule.MinQty)
                {
                    Toast.Show($"[委托数量]不能小于[最小委托数量] [{TradingRule.MinQty}]"); return false;
                }
            }
            // Runs after the rule bounds, and may round the quantity down after asking the user.
            if (!CheckEntrustVolume()) return false;
            // The confirmation callback sets IsTipOrderSure to false, so the prompt can switch
            // itself off for later orders.
            if (DataCoach.Instance.GetUserConfig().IsTipOrderSure)
            {
                if (MessageBoxEx.Show("是否下单?", MessageBoxButton.YesNo, MessageBoxImage.Asterisk, MessageBoxResult.None, MessageBoxOptions.None, () => DataCoach.Instance.GetUserConfig().IsTipOrderSure = false) != MessageBoxResult.Yes)
                {
                    return false;
                }
            }
            return true;

        }

        public virtual void DoAlgoOrder()
        {
            OnPlaceOrdered?.Invoke(TradeType.Algo);
        }

        public virtual void DoOrder()
        {
            OnPlaceOrdered?.Invoke(TradeType.Normal);
        }

        /// <summary>
        /// Fills in the largest quantity for the side that IsBuy marks, taking CanBuyQty or
        /// CanSellQty as already computed.
        /// </summary>
        public virtual void OnSetEnturstQty()
        {
            if (IsBuy)
            {
                EntrustQty = CanBuyQty;
            }
            else
            {
                EntrustQty = CanSellQty;
            }
        }

        /// <summary>
        /// Lot check: every side except SELL must reach one full lot, and SELL may go below it to
        /// sell an odd remainder. A buy with an odd lot asks whether to drop it. For example, a
        /// step of 100 and 250 becomes 200 on Yes and blocks the order on No. A step of 0 or a
        /// CashRepay skips the whole check.
        /// </summary>
        protected virtual bool CheckEntrustVolume()
        {
            if (VolumeStepSize > 0 && SelectedSide != TRXSide.CashRepay)
            {
                if (SelectedSide != TRXSide.SELL && EntrustQty < VolumeStepSize)
                {
                    Toast.Show($"委托数量小于最小委托单位[{VolumeStepSize}]"); return false;
                }
                else
                {
                    if (SelectedSide == TRXSide.BUY)
                    {
                        if (EntrustQty % VolumeStepSize > 0)
                        {
                            if (MessageBoxEx.Show("[委托数量]包含[零股],是否继续下单?\r\n是:自动舍弃零股", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
                            {
                                // Truncates to whole lots. For example, 250 / 100 = 2.5 becomes 2,
                                // and 2 × 100 gives 200.
                                EntrustQty = (long)((long)(EntrustQty / VolumeStepSize) * VolumeStepSize);
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                    else
                    {
                        // A sell may carry an odd lot only when it matches the odd lot of the
                        // available position, so the whole remainder can be sold. Example: step
                        // 100 and available 1250 allow 350 (odd 50) without asking, but 330
                        // prompts. Without a stock no position matches, so any odd lot prompts.
                        double odd = EntrustQty % VolumeStepSize;
                        if (odd > 0)
                        {
                            if ((DataCoach.Instance.GetDataList<TRXPosition>().FirstOrDefault(i => i.Symbol == Stock?.Symbol && i.Market == Stock?.Destination)?.AvailableQty % VolumeStepSize) != odd)
                            {
                                if (MessageBoxEx.Show("[委托数量]包含[零股],与[当前持仓数量] [可用数量] [零股] 不相同,是否继续下单?\r\n是:自动舍弃零股", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
                                {
                                    EntrustQty = (long)((long)(EntrustQty / VolumeStepSize) * VolumeStepSize);
                                }
                                else
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Matches the filter inside MdSymbol or PinYin, and an empty filter matches all. It ranks
        /// by where the filter occurs in MdSymbol and then in PinYin, then by MdSymbol. pageNum
        /// starts at 0, so page 2 with a size of 20 gives rows 40 to 59.
        /// </summary>
        protected virtual IList DoStockCallBack(string filter, int pageNum, int pageSize)
        {
            var datalist = DataCoach.Instance.GetData<EX_Stock>().Where(i => filter.IsEmpty() || i.MdSymbol.Contains(filter) || i.PinYin.Contains(filter)).OrderBy(i => i.MdSymbol.IndexOf(filter)).ThenBy(i => i.PinYin.IndexOf(filter)).ThenBy(i => i.MdSymbol).Skip(pageNum * pageSize).Take(pageSize);
            // When the page finds no stock but a code has been typed, the code is treated as a
            // free symbol: manual market choice is turned on, and the market and price types are
            // guessed from its first digit.
            if (datalist.IsEmpty() && !Symbol.IsEmpty())
            {
                IsEnableMarket = true;
                var em = GetSymbolEM();
                Market = em.Item2.GetValueOrDefault();
                PriceTypeList = this.Enums<TRXPriceType>().Where(i => i != TRXPriceType.UNKNOWN && i.GetAttribute<PriceTypeLimitAttribute>().Types.Contains(em.Item1 == Exchange.HK ? TRXMarket.HK : (em.Item2 ?? TRXMarket.HK)));
            }
            return datalist.ToList();
        }

        /// <summary>
        /// Guesses exchange and market from the first character of the stock symbol, or of the
        /// typed symbol when no stock is set. 0, 1 and 3 give SZ/SZ_A, 9 gives SH/SH_B, and any
        /// other character or no symbol gives SH/SH_A. For example, a symbol starting with 3 maps
        /// to SZ_A.
        /// </summary>
        protected Tuple<Exchange, TRXMarket?> GetSymbolEM()
        {
            switch ((Stock?.Symbol.First() ?? Symbol?.FirstOrDefault()))
            {
                case '0':
                case '1':
                case '3':
                    return new Tuple<Exchange, TRXMarket?>(Exchange.SZ, TRXMarket.SZ_A);
                case '9':
                    return new Tuple<Exchange, TRXMarket?>(Exchange.SH, TRXMarket.SH_B);
                default:
                    return new Tuple<Exchange, TRXMarket?>(Exchange.SH, TRXMarket.SH_A);
            }
        }

        /// <summary>
        /// Without a product the result is 0. Otherwise BusinessHelper works it out from stock,
        /// price and the account's available balance, using 0 when there is no balance. Any
        /// exception is logged and gives 0.
        /// </summary>
        protected virtual void OnCanBuyQty()
        {
            try
            {
                if (this.Product == null)
                {
                    this.CanBuyQty = 0;
                    return;
                }
                this.CanBuyQty = BusinessHelper.CalPurchasableQuantity(this.Stock, this.EntrustPrice, DataCoach.Instance.GetBalacne(this.Product.Item2.AccountID)?.AvailableBalance ?? 0);
            }
            catch (Exception ex) { TradeLogger.ErrorFormat("计算可买数量异常:{0}", ex.Message); this.CanBuyQty = 0; }
        }

        /// <summary>
        /// Called by the IsBuy setter after the button colour is set and before SelectedSide
        /// changes.
        /// </summary>
        protected virtual void OnIsBuyChanged()
        {

        }

        /// <summary>
        /// Called by the IsSell setter after MarginSide has been set.
        /// </summary>
        protected virtual void OnIsSellChanged()
        {

        }

        /// <summary>
        /// Called by the Product setter after the trade unit is updated and before the quantities
        /// and amount are recomputed.
        /// </summary>
        protected virtual void OnProductChanged()
        {

        }

        /// <summary>
        /// Called by the Stock and Future setters. An override that does not call this base leaves
        /// DebitCount without a refresh.
        /// </summary>
        protected virtual void OnStockChanged()
        {
            RaisePropertyChanged(() => DebitCount);
        }

        /// <summary>
        /// Derived classes call this to raise OnOrderSuccess with the trade type.
        /// </summary>
        protected void RaiseOrderSuccess(TradeType tradeType)
        {
            OnOrderSuccess?.Invoke(tradeType);
        }

        /// <summary>
        /// Recomputes the amount from quantity and price. It writes the backing field directly so
        /// the EntrustAmount setter, which recomputes the quantity, is not triggered, then raises
        /// the change notification by hand. Nothing happens for CashRepay orders.
        /// </summary>
        protected virtual void SetEntrustAmount()
        {
            if (SelectedSide != TRXSide.CashRepay)
            {
                // Repo stock types take a fixed factor of 100 per unit in place of a price. For
                // example, a quantity of 10 gives 1000.
                if (Stock?.SecurityTypeCode != StockType.SH_REPO && Stock?.SecurityTypeCode != StockType.SZ_REPO)
                {
                    switch (PriceType)
                    {
                        case TRXPriceType.LIMIT:
                        case TRXPriceType.BEST5_OR_CANCEL:
                            // Quantity times the entered price. For example, 500 at 10.50 gives
                            // 5250.
                            Set(() => EntrustAmount, ref entrustAmount, EntrustQty * EntrustPrice);
                            break;
                        default:
                            // Other orders have no entered price, so the amount is estimated at
                            // the limit price: the upper limit for buys, the lower limit for
                            // sells. Example: 1000 at an upper limit of 11.00 gives 11000.
                            Set(() => EntrustAmount, ref entrustAmount, IsBuy ? EntrustQty * HighestPrice : EntrustQty * LowestPrice);
                            break;
                    }
                }
                else
                {
                    Set(() => EntrustAmount, ref entrustAmount, EntrustQty * 100);
                }
                RaisePropertyChanged(() => EntrustAmount);
            }
        }

        /// <summary>
        /// Builds a new brush on every call, with one colour for buy and another for sell.
        /// </summary>
        protected void SetOrderBtnBackground(bool isBuy)
        {
            var brushConverter = new BrushConverter();
            string colorHex = isBuy ? "#FC2721" : "#FF008000";
            OrderBtnBackground = (Brush)brushConverter.ConvertFromString(colorHex);
        }
        
        /// <summary>
        /// Lists only futures that are trading, matching MdSymbol without regard to case, sorted by
        /// MdSymbol and paged like the stock search.
        /// </summary>
        private IList DoFutureCallBack(string filter, int pageNum, int pageSize)
        {
            return DataCoach.Instance.GetData<EX_Future>().Where(i => i.IsTrading && i.MdSymbol.ToUpper().Contains(filter.ToUpper()))
                .OrderBy(i => i.MdSymbol).Skip(pageNum * pageSize).Take(pageSize).ToList();
        }

        /// <summary>
        /// Lists only accounts with trade permission whose trade-unit status is ALLUP with the
        /// connection UP, and whose type is in AccountTypes, ordered by account id. The product may
        /// be null when no product id matches. If products or accounts are empty, the list is left
        /// unchanged.
        /// </summary>
        private void CreateProductList()
        {
            // Both lists are read fresh from DataCoach, and the lists passed to the event handlers
            // are not used.
            var products = DataCoach.Instance.GetDataList<CsrProduct>();
            var accounts = DataCoach.Instance.GetDataList<CsrAccount>();
            if (!products.IsEmpty() && !accounts.IsEmpty())
            {
                ProductListSource = accounts.Where(i => LoginInfo.AccountPermission.Where(j => j.Value.Contains(Permission.Trade)).Any(j => j.Key == i.AccountID) && DataCoach.Instance.GetDataList<TRXTradeUnitConnStatusNotice>().FirstOrDefault(j => j.TradeUnit == i.AccountID) is TRXTradeUnitConnStatusNotice trxTradeUnitConnStatusNotice && trxTradeUnitConnStatusNotice != null && trxTradeUnitConnStatusNotice.Status == TRXTradeUnitStatus.Normal && trxTradeUnitConnStatusNotice != null && trxTradeUnitConnStatusNotice.ConnStatus == TRXTradeUnitConnectStatus.Connected)
                    .Select(i => new Tuple<CsrProduct, CsrAccount>(products.FirstOrDefault(j => i != null && j != null && i.ProductID == j.ProductID), i))
                    .Where(i => i.Item2 != null && AccountTypes.Contains(i.Item2.AccountType)).OrderBy(i => i.Item2.AccountID).ToList();
            }
        }

        /// <summary>
        /// Lists financing liabilities of the current trade unit only, filtered by contract code,
        /// ordered by contract code from high to low, and wrapped as TraFinDebit for the picker.
        /// </summary>
        private IList DoFinancingLiabilityCallBack(string filter, int pageNum, int pageSize)
        {
            return DataCoach.Instance.GetDataList<TRXUIFinancingLiability>().Where(i => (filter.IsEmpty() || i.ContractCode.Contains(filter)) && i.TradeUnit == TradeUnit).OrderByDescending(i => i.ContractCode).Skip(pageNum * pageSize).Take(pageSize).Select(i => new TraFinDebit() { TRXUIFinancingLiability = i }).ToList();
        }

        /// <summary>
        /// Loads instrument, position type and repay amounts from the selected financing liability.
        /// CashRepay and SELLREPAY never carry a stock. Clearing the liability resets to NORMAL and a
        /// cash repay of 0.
        /// </summary>
        private void FinancingLiabilityChanged()
        {
            if (FinancingLiability == null)
            {
                if (MarginSide == Side.CashRepay || MarginSide == Side.SellRepay)
                {
                    Stock = null;
                }
                PositionType = TRXCreditPositionType.NormalPosition;
                CashRepayAmount = 0;
                return;
            }
            else
            {
                if (MarginSide == Side.CashRepay || MarginSide == Side.SellRepay)
                {
                    Stock = null;
                }
                else
                {
                    // Builds the "symbol.marketname" key from the liability to look up the stock,
                    // in the same form MdSymbol uses.
                    Stock = DataCoach.Instance.GetStock(FinancingLiability.TRXUIFinancingLiability.Symbol + "." + FinancingLiability.TRXUIFinancingLiability.Market.GetMarketName());
                }
                PositionType = FinancingLiability.TRXUIFinancingLiability.PositionType;
                CashRepayAmount = FinancingLiability.TRXUIFinancingLiability.TotalDebit;
                // Only a by-contract repay copies the total debit into RepayAmount. A Sort repay
                // leaves RepayAmount unchanged.
                if (SelectedRepayType == RepayType.Contract)
                {
                    RepayAmount = FinancingLiability.TRXUIFinancingLiability.TotalDebit;
                }
            }
        }

        /// <summary>
        /// Matches MdSymbol or ContractID without regard to case, then sorts by contract id,
        /// security id and contract symbol before paging.
        /// </summary>
        private IList DoOptionCallBack(string filter, int pageNum, int pageSize)
        {
            return DataCoach.Instance.GetDataList<EX_Option>().Where(i => i.MdSymbol.ToUpper().Contains(filter.ToUpper()) || i.ContractID.ToUpper().Contains(filter.ToUpper())).OrderBy(i => i.ContractID).ThenBy(x => x.SecurityID).ThenBy(x => x.ContractID).ThenBy(x => x.ContractSymbol).Skip(pageNum * pageSize).Take(pageSize).ToList();
        }

        /// <summary>
        /// Same as the financing liability search, but for security liabilities wrapped as
        /// TraMarginDebit.
        /// </summary>
        private IList DoSecurityLiabilityCallBack(string filter, int pageNum, int pageSize)
        {
            return DataCoach.Instance.GetDataList<TRXUISecurityLiability>().Where(i => (filter.IsEmpty() || i.ContractCode.Contains(filter)) && i.TradeUnit == TradeUnit).OrderByDescending(i => i.ContractCode).Skip(pageNum * pageSize).Take(pageSize).Select(i => new TraMarginDebit() { TRXUISecurityLiability = i }).ToList();
        }

        /// <summary>
        /// Rounds down to a whole number of lots, truncating toward zero. For example, 1234.5 with
        /// a step of 100 gives 1200, and with a step of 0 it gives 1234.
        /// </summary>
        private long GetStepValume(double value)
        {
            return VolumeStepSize > 0 ? (long)((long)(value / VolumeStepSize) * VolumeStepSize) : (long)value;
        }

        /// <summary>
        /// Repo stocks can only be sold, so buy capacity is forced to 0 and sell capacity comes
        /// from the balance. Other stocks use the available quantity of the position that matches
        /// symbol, market and trade unit, or 0 when there is none.
        /// </summary>
        private void OnCanSellQty()
        {
            if (Stock != null && Product != null)
            {
                if (Stock.SecurityTypeCode == StockType.SH_REPO || Stock.SecurityTypeCode == StockType.SZ_REPO)
                {
                    CanBuyQty = 0;
                    CanSellQty = BusinessHelper.CalRepoSellQuantity(Stock, DataCoach.Instance.GetBalacne(Product.Item2.AccountID)?.AvailableBalance ?? 0);
                }
                else
                {
                    if (DataCoach.Instance.GetDataList<TRXPosition>().FirstOrDefault(x => x.Symbol == stock.Symbol && Stock.Destination == x.Market && x.TradeUnit == Product.Item2.AccountID) is TRXPosition current && current != null)
                    {
                        CanSellQty = current.AvailableQty;
                    }
                    else
                    {
                        CanSellQty = 0;
                    }
                }
            }
            else
            {
                CanSellQty = 0;
            }
        }

        /// <summary>
        /// A change of account can change the balance used for buy capacity, so that is recomputed
        /// after the list is rebuilt.
        /// </summary>
        private void OnCsrAccount(List<CsrAccount> obj)
        {
            CreateProductList();
            OnCanBuyQty();
        }

        private void OnCsrProduct(List<CsrProduct> obj)
        {
            CreateProductList();
        }

        /// <summary>
        /// The pushed liability is not used. DebitCount sums the whole list again when it is read.
        /// </summary>
        private void OnTRXUISecurityLiability(TRXUISecurityLiability arg1, DataOp? arg2)
        {
            RaisePropertyChanged(() => DebitCount);
        }

        /// <summary>
        /// Derives the quantity from the amount and writes the field directly, so the quantity
        /// setter does not recompute the amount. For LIMIT and other price types it only lowers the
        /// quantity: an amount of 10000 at 9.80 with a step of 100 gives 1000, so 1500 drops to
        /// 1000 but 800 stays. BEST5_OR_CANCEL always overwrites the quantity, using the upper
        /// limit as the price.
        /// </summary>
        private void SetEntrustVolume()
        {
            if (Stock?.SecurityTypeCode != StockType.SH_REPO && Stock?.SecurityTypeCode != StockType.SZ_REPO)
            {
                // Futures divide by the contract multiplier. For example, 50000 at a price of 1000
                // with a multiplier of 10 gives 5 contracts.
                var contractMultiplier = Future == null ? 1 : Future.ContactMultiplier;
                switch (PriceType)
                {
                    case TRXPriceType.LIMIT:
                        if (EntrustPrice != 0)
                        {
                            if (GetStepValume(EntrustAmount / EntrustPrice / contractMultiplier) < entrustQty)
                            {
                                Set(() => EntrustQty, ref entrustQty, GetStepValume(EntrustAmount / EntrustPrice / contractMultiplier));
                            }
                        }
                        else
                        {
                            // With no price the quantity cannot be derived, so it is set to 0.
                            Set(() => EntrustQty, ref entrustQty, 0);
                        }
                        break;
                    case TRXPriceType.BEST5_OR_CANCEL:
                        if (HighestPrice != 0) { Set(() => EntrustQty, ref entrustQty, GetStepValume(EntrustAmount / HighestPrice / contractMultiplier)); }
                        else { Set(() => EntrustQty, ref entrustQty, 0); }
                        break;
                    default:
                        if (EntrustPrice != 0)
                        {
                            var stepVolume = GetStepValume(EntrustAmount / EntrustPrice / contractMultiplier);
                            if (stepVolume < entrustQty)
                                Set(() => EntrustQty, ref entrustQty, stepVolume);
                        }
                        else if (PriceType != TRXPriceType.UNKNOWN) { Set(() => EntrustQty, ref entrustQty, 0); }
                        break;
                }
            }
            else
            {
                // Repo stocks use the same factor of 100 as SetEntrustAmount, and also only ever
                // lower the quantity. For example, 1000 gives 10.
                var temp = GetStepValume(EntrustAmount / 100);
                if (temp < entrustQty)
                {
                    Set(() => EntrustQty, ref entrustQty, temp);
                }
            }
        }

        /// <summary>
        /// HK panels take the tick from the rule band that contains EntrustPrice, and the last
        /// matching band wins. If no band matches, the current tick is kept. Only when that tick is
        /// 0 is the band with the smallest From used. Other panels take the rule's single tick, and
        /// with no rule the tick is 0.1.
        /// </summary>
        private void SetTickSize()
        {
            if (TradingRule != null)
            {
                if (Markets.Contains(TRXMarket.HK))
                {
                    foreach (var item in TradingRule.TickRules)
                    {
                        if (item.From <= EntrustPrice && item.To >= EntrustPrice)
                        {
                            TickSize = item.TickSize;
                        }
                    }

                    if (TickSize == 0 && !TradingRule.TickRules.IsEmpty())
                    {
                        var minFrom = TradingRule.TickRules.Min(i => i.From);
                        TickSize = TradingRule.TickRules.FirstOrDefault(i => i.From == minFrom).TickSize;
                    }
                }
                else
                {
                    TickSize = TradingRule.TickSize;
                }
            }
            else
            {
                TickSize = 0.1;
            }
        }

        /// <summary>
        /// The sent toast appears after any DoOrder that returns without an exception.
        /// </summary>
        private void OnOrder()
        {
            if (CheckOrder())
            {
                DoOrder();
                Toast.Show("订单已发送");
            }
        }

        /// <summary>
        /// Same flow as OnOrder, but places an algo order through DoAlgoOrder.
        /// </summary>
        private void OnAlgoOrder()
        {
            if (CheckOrder())
            {
                DoAlgoOrder();
                Toast.Show("订单已发送");
            }
        }

    }
}
