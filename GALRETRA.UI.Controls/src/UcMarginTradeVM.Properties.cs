/*
 * Holds the margin-trading order form's bindable state and its validation. Changing the trade side
 * sets which panels are visible, picks or clears the credit position type, and can reset the order
 * inputs. Choosing a repay type works out the repay amount from the financing debit rows. Choosing
 * a borrowing security switches the form to short sell and loads that security's instrument.
 * CheckOrder adds credit rules on top of the base checks, CreateInsertInfo turns the form into a
 * single order request, and ClearUp removes the data event handlers.
 */
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.Plugin.Appoint;
using GALRETRA.UI.Controls.Models;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;

namespace GALRETRA.UI.Controls
{
    public partial class UcMarginTradeVM : BaseTradeVM
    {
        /// <summary>
        /// Setting the side drives most of the form: later steps read SelectedMarginTradeType, so
        /// the stored value has to change first. Each of the five side-specific flags is Visible
        /// only for its own side, so exactly one of them is shown when the side is one of those
        /// five.
        /// </summary>
        public override Side SelectedMarginTradeType
        {
            get => this.selectedMarginTradeType;
            set
            {
                this.Set<Side>(() => this.SelectedMarginTradeType, ref this.selectedMarginTradeType, value, false);
                this.IsBuy = value == Side.BUY;
                this.ShortSellVisibility = value == Side.ShortSell ? Visibility.Visible : Visibility.Collapsed;
                this.MarginBuyVisibility = value == Side.MarginBuy ? Visibility.Visible : Visibility.Collapsed;
                this.BuyVisibility = value == Side.BUY ? Visibility.Visible : Visibility.Collapsed;
                this.SellVisibility = value == Side.SELL ? Visibility.Visible : Visibility.Collapsed;
                this.BuyRepayVisibility = value == Side.BuyRepay ? Visibility.Visible : Visibility.Collapsed;
                // Passes whether the side's numeric enum value is odd, so the button colour
                // follows the numbering of Side; reordering or renumbering that enum changes which
                // sides get which colour.
                this.SetOrderBtnBackground((int)value % 2 == 1);
                // A side not listed here leaves the trade and repay panel flags as they were. Cash
                // and stock repay hide the trade panel, sell-repay shows it together with its own
                // repay panel, and every other listed side shows only the trade panel.
                switch (value)
                {
                    case Side.BUY:
                    case Side.SELL:
                    case Side.MarginBuy:
                    case Side.ShortSell:
                    case Side.BuyRepay:
                        this.TradeVisibility = Visibility.Visible;
                        this.CashRepayVisibility = Visibility.Collapsed;
                        this.StockRepayVisibility = Visibility.Collapsed;
                        this.SellRepayVisibility = Visibility.Collapsed;
                        break;
                    case Side.SellRepay:
                        this.TradeVisibility = Visibility.Visible;
                        this.CashRepayVisibility = Visibility.Collapsed;
                        this.StockRepayVisibility = Visibility.Collapsed;
                        this.SellRepayVisibility = Visibility.Visible;
                        break;
                    case Side.CashRepay:
                        this.TradeVisibility = Visibility.Collapsed;
                        this.CashRepayVisibility = Visibility.Visible;
                        this.StockRepayVisibility = Visibility.Collapsed;
                        this.SellRepayVisibility = Visibility.Collapsed;
                        break;
                    case Side.StockRepay:
                        this.TradeVisibility = Visibility.Collapsed;
                        this.CashRepayVisibility = Visibility.Collapsed;
                        this.StockRepayVisibility = Visibility.Visible;
                        this.SellRepayVisibility = Visibility.Collapsed;
                        break;
                }
                // Assigning Stock to itself runs its setter again with the current value, now that
                // the side has changed. Removing this line would skip whatever that setter
                // recomputes from the side.
                this.Stock = this.Stock;
                // The position type selector is shown for every side except plain BUY and SELL.
                // This matches the credit sides that keep a position type below.
                this.CreditPositionTypeVisibility = value != Side.BUY && value != Side.SELL ? Visibility.Visible : Visibility.Collapsed;
                // Only the credit sides (cash repay, stock repay, margin buy, buy-to-repay, short
                // sell, sell-repay) keep a position type; buy and sell always end with none.
                // Credit sides other than margin buy take the user's configured default, but only
                // when nothing is chosen yet, so an existing choice survives switching between
                // them.
                if (value != Side.CashRepay && value != Side.StockRepay && (value != Side.MarginBuy && value != Side.BuyRepay) && (value != Side.ShortSell && value != Side.SellRepay))
                    this.CreditPositionType = new TRXCreditPositionType?();
                else if (!this.CreditPositionType.HasValue && value != Side.MarginBuy)
                    this.CreditPositionType = GALRETRA.UI.Framework.DataCoach.Instance.GetUserConfig()?.CreditPositionType;
                // A missing user config gives null here, and GetValueOrDefault turns that into
                // false. In that case nothing is cleared and the setter ends.
                bool? clearOrderParams = GALRETRA.UI.Framework.DataCoach.Instance.GetUserConfig()?.IsClearOrderParams;
                if (!clearOrderParams.GetValueOrDefault())
                    return;
                // The reset runs in this order. First the order-sent handler. Then Sort is applied
                // through the SelectedRepayType setter, which also recomputes RepayAmount unless
                // the repay type is locked. Then the position type is cleared, undoing any default
                // set above. The explicit nulling of both contracts still takes effect when the
                // lock makes the setter return early.
                this.OnOrderSended();
                this.SelectedRepayType = RepayType.Sort;
                this.CreditPositionType = new TRXCreditPositionType?();
                this.OrderTraFinDebit = null;
                this.OrderTraMarginDebit = null;
            }
        }

        /// <summary>
        /// The whole setter is skipped while IsLockRepayType is set, so neither the value nor
        /// RepayAmount changes. Sort repays across all contracts, so RepayAmount becomes the sum of
        /// every row's TotalDebit. For example, rows of 1000 and 250.5 give 1250.5, and a null
        /// collection gives 0.
        /// </summary>
        public RepayType SelectedRepayType
        {
            get => this.selectedRepayType;
            set
            {
                if (this.IsLockRepayType)
                    return;
                this.Set<RepayType>(() => this.SelectedRepayType, ref this.selectedRepayType, value, false);
                this.ContractVisibility = value == RepayType.Contract ? Visibility.Visible : Visibility.Collapsed;
                // amount is reused by both branches. A null result always becomes 0 through
                // GetValueOrDefault.
                double? amount;
                if (this.SelectedRepayType == RepayType.Sort)
                {
                    // Sort clears both chosen contracts. That is why CheckOrder asks for a
                    // contract only in Contract mode.
                    this.OrderTraFinDebit = null;
                    this.OrderTraMarginDebit = null;
                    ObservableCollection<TraFinDebit> traFinDebitCollection = this.TraFinDebitCollection;
                    double? debitSum;
                    if (traFinDebitCollection == null)
                    {
                        amount = new double?();
                        debitSum = amount;
                    }
                    else
                        debitSum = new double?(traFinDebitCollection.Sum<TraFinDebit>(i => i.TRXUIFinancingLiability.TotalDebit));
                    amount = debitSum;
                    this.RepayAmount = amount.GetValueOrDefault();
                }
                else if (this.OrderTraFinDebit != null)
                {
                    ObservableCollection<TraFinDebit> traFinDebitCollection = this.TraFinDebitCollection;
                    TraFinDebit traFinDebit;
                    if (traFinDebitCollection == null)
                    {
                        amount = new double?();
                        traFinDebit = null;
                    }
                    else
                        traFinDebit = traFinDebitCollection.FirstOrDefault<TraFinDebit>(i => i.TRXUIFinancingLiability.ContractCode == this.OrderTraFinDebit.TRXUIFinancingLiability.ContractCode);
                    amount = traFinDebit?.TRXUIFinancingLiability.TotalDebit;
                    this.RepayAmount = amount.GetValueOrDefault();
                }
                else
                    this.RepayAmount = 0.0;
            }
        }

        public TraFinDebit SelectedSummaryTraFinDebit
        {
            get => this.selectedSummaryTraFinDebit;
            set => this.Set<TraFinDebit>(() => this.SelectedSummaryTraFinDebit, ref this.selectedSummaryTraFinDebit, value, false);
        }

        public TraMarginDebit SelectedSummaryTraMarginDebit
        {
            get => this.selectedSummaryTraMarginDebit;
            set => this.Set<TraMarginDebit>(() => this.SelectedSummaryTraMarginDebit, ref this.selectedSummaryTraMarginDebit, value, false);
        }

        public TraCreditAssets SelectedTraCreditAssets
        {
            get => this.selectedTraCreditAssets;
            set => this.Set<TraCreditAssets>(() => this.SelectedTraCreditAssets, ref this.selectedTraCreditAssets, value, false);
        }

        public TraFinDebit SelectedTraFinDebit
        {
            get => this.selectedTraFinDebit;
            set => this.Set<TraFinDebit>(() => this.SelectedTraFinDebit, ref this.selectedTraFinDebit, value, false);
        }

        public SelectorItem<TraMarginDebit> SelectedTraMarginDebit
        {
            get => this.selectedTraMarginDebit;
            set => this.Set<SelectorItem<TraMarginDebit>>(() => this.SelectedTraMarginDebit, ref this.selectedTraMarginDebit, value, false);
        }

        /// <summary>
        /// Picking a different non-null security while another side is active switches to ShortSell
        /// first. That runs the full side setter, including any order-parameter reset, before the
        /// new security is stored. Any assignment, including null, resets EntrustPrice to 0.
        /// </summary>
        public BorrowingSecurity SelectedTRXBorrowingSecurity
        {
            get => this.selectedTRXBorrowingSecurity;
            set
            {
                if (value != null && value != this.selectedTRXBorrowingSecurity && this.SelectedMarginTradeType != Side.ShortSell)
                    this.SelectedMarginTradeType = Side.ShortSell;
                this.EntrustPrice = 0.0;
                this.Set<BorrowingSecurity>(() => this.SelectedTRXBorrowingSecurity, ref this.selectedTRXBorrowingSecurity, value, false);
                if (value == null)
                    return;
                // When the security carries a Stock it becomes the form's instrument. Otherwise
                // Stock is cleared and Symbol and Market are copied from the raw record.
                // CreateInsertInfo falls back to exactly these two fields when Stock is null.
                if (value.Stock != null)
                {
                    this.EntrustPrice = 0.0;
                    this.Stock = value.Stock;
                }
                else
                {
                    this.Stock = null;
                    this.Symbol = value.TRXBorrowingSecurity.Symbol;
                    this.Market = new TRXMarket?(value.TRXBorrowingSecurity.Market);
                }
                // The security's own position type replaces whatever the side setter chose. It
                // therefore wins over the configured default.
                this.CreditPositionType = new TRXCreditPositionType?(value.TRXBorrowingSecurity.PositionType);
            }
        }

        public Visibility SellRepayVisibility
        {
            get => this.sellRepayVisibility;
            set => this.Set<Visibility>(() => this.SellRepayVisibility, ref this.sellRepayVisibility, value, false);
        }

        public Visibility SellVisibility
        {
            get => this.sellVisibility;
            set => this.Set<Visibility>(() => this.SellVisibility, ref this.sellVisibility, value, false);
        }

        public Visibility ShortSellVisibility
        {
            get => this.shortSellVisibility;
            set => this.Set<Visibility>(() => this.ShortSellVisibility, ref this.shortSellVisibility, value, false);
        }

        public string StockAccount
        {
            get => this.stockAccount;
            set => this.Set<string>(() => this.StockAccount, ref this.stockAccount, value, false);
        }

        public RelayCommand StockRepayCommand { get; set; }

        /// <summary>
        /// Assignments are ignored while IsLockStockRepayCount is set, so the bound count keeps its
        /// old value.
        /// </summary>
        public double StockRepayCount
        {
            get => this.stockRepayCount;
            set
            {
                if (this.IsLockStockRepayCount)
                    return;
                this.Set<double>(() => this.StockRepayCount, ref this.stockRepayCount, value, false);
            }
        }

        public Visibility StockRepayVisibility
        {
            get => this.stockRepayVisibility;
            set => this.Set<Visibility>(() => this.StockRepayVisibility, ref this.stockRepayVisibility, value, false);
        }

        public List<TraFinDebit> SummaryTraFinDebitCollection
        {
            get => this.summaryTraFinDebitCollection;
            set => this.Set<List<TraFinDebit>>(() => this.SummaryTraFinDebitCollection, ref this.summaryTraFinDebitCollection, value, false);
        }

        public ICommand SummaryTraFinDebitCommand { get; private set; }

        public List<TraMarginDebit> SummaryTraMarginDebitCollection
        {
            get => this.summaryTraMarginDebitCollection;
            set => this.Set<List<TraMarginDebit>>(() => this.SummaryTraMarginDebitCollection, ref this.summaryTraMarginDebitCollection, value, false);
        }

        public ICommand SummaryTraMarginDebitCommand { get; private set; }

        public RelayCommand BatchRepayCommand { get; set; }

        /// <summary>
        /// Sums TotalDebit over financing rows whose PositionType equals the selected position
        /// type. With no position type selected, the HasValue operand is false, so every row is
        /// excluded and the result is 0. For example, with type A selected and rows A:100, B:50 and
        /// A:30, the total is 130.
        /// </summary>
        public double TotalDebit => this.TraFinDebitCollection.Where<TraFinDebit>(i => i.TRXUIFinancingLiability.PositionType == this.CreditPositionType.GetValueOrDefault() & this.CreditPositionType.HasValue).Sum<TraFinDebit>(i => i.TRXUIFinancingLiability.TotalDebit);

        public Selectable<CollateralOrderInfo> TraClientCollateralOrderComCollection
        {
            get => this.traClientCollateralOrderComCollection;
            set => this.Set<Selectable<CollateralOrderInfo>>(() => this.TraClientCollateralOrderComCollection, ref this.traClientCollateralOrderComCollection, value, false);
        }

        public DispatcherObservableCollection<TraCreditAssets> TraCreditAssetsCollection
        {
            get => this.traCreditAssetsCollection;
            set => this.Set<DispatcherObservableCollection<TraCreditAssets>>(() => this.TraCreditAssetsCollection, ref this.traCreditAssetsCollection, value, false);
        }

        public Visibility TradeVisibility
        {
            get => this.tradeVisibility;
            set => this.Set<Visibility>(() => this.TradeVisibility, ref this.tradeVisibility, value, false);
        }

        public CallBackCommand TraFinDebitCallBack { get; set; }

        public DispatcherObservableCollection<TraFinDebit> TraFinDebitCollection
        {
            get => this.traFinDebitCollection;
            set => this.Set<DispatcherObservableCollection<TraFinDebit>>(() => this.TraFinDebitCollection, ref this.traFinDebitCollection, value, false);
        }

        public DispatcherObservableCollection<SelectorItem<TraMarginDebit>> TraMarginDebitCollection
        {
            get => this.traMarginDebitCollection;
            set => this.Set<DispatcherObservableCollection<SelectorItem<TraMarginDebit>>>(() => this.TraMarginDebitCollection, ref this.traMarginDebitCollection, value, false);
        }

        public RelayCommand TransferInCommand { get; set; }

        public TransferModel<TraSecPosition> TransferModelIn
        {
            get => this.transferModelIn;
            set => this.Set<TransferModel<TraSecPosition>>(() => this.TransferModelIn, ref this.transferModelIn, value, false);
        }

        public TransferModel<TraSecPosition> TransferModelOut
        {
            get => this.transferModelOut;
            set => this.Set<TransferModel<TraSecPosition>>(() => this.TransferModelOut, ref this.transferModelOut, value, false);
        }

        public RelayCommand TransferOutCommand { get; set; }

        public DispatcherObservableCollection<BorrowingSecurity> TRXBorrowingSecurityList
        {
            get => this.lKXAvailableLoaningSecurityRspList;
            set => this.Set<DispatcherObservableCollection<BorrowingSecurity>>(() => this.TRXBorrowingSecurityList, ref this.lKXAvailableLoaningSecurityRspList, value, false);
        }

        /// <summary>
        /// The command is created on first read and cached in its field, so every later read
        /// returns the same instance.
        /// </summary>
        public ICommand RefrushRefApplyCompact => this.refrushRefApplyCompact ?? (this.refrushRefApplyCompact = new RelayCommand(new Action(this.PerformRefrushRefApplyCompact)));

        /// <summary>
        /// Batch repay can execute only while at least one compact repay row is selected; before
        /// the first refresh there are no rows.
        /// </summary>
        public ICommand BantchRepay => this.bantchRepay ?? (this.bantchRepay = new RelayCommand(new Action(this.PerformBantchRepay), () => this.RefApplyCompactRepayModels?.Any<RefApplyCompactRepayModel>(i => i.IsSelected) == true));

        public bool ShowBSColor
        {
            get => this.showBSColor;
            set => this.Set<bool>(() => this.ShowBSColor, ref this.showBSColor, value, false);
        }

        /// <summary>
        /// The base checks run first, and the credit position-type rule applies only when they
        /// passed. The later rules run even after a base failure and may still show their toast.
        /// Either way the method returns false, because the final result is the base outcome. Each
        /// credit rule returns on its first failure, so at most one of them shows a message.
        /// </summary>
        public override bool CheckOrder(bool isAlgo, bool isShowToast = true)
        {
            var isSucess = base.CheckOrder(isAlgo, isShowToast);
            if (isSucess &&
            this.SelectedMarginTradeType != Side.BUY &&
            this.SelectedMarginTradeType != Side.SELL)
            {
                if (!this.CreditPositionType.HasValue)
                {
                    if (isShowToast)
                        Toast.Show($"[头寸类型]不能为空");
                    return false;
                }
            }

            // Only direct short-sell orders must use a limit price; algorithmic orders skip this
            // rule.
            if (!isAlgo && this.SelectedMarginTradeType == Side.ShortSell)
            {
                if (this.PriceType != TRXPriceType.LIMIT)
                {
                    if (isShowToast)
                        Toast.Show($"[{this.SelectedMarginTradeType.GetDescription()}]直接下单仅支持[{TRXPriceType.LIMIT.GetDescription()}]");
                    return false;
                }
            }

            // In Contract mode, sell-repay and cash-repay need a chosen financing contract
            // (OrderTraFinDebit). In Sort mode no contract is required.
            if (this.SelectedMarginTradeType == Side.SellRepay || this.SelectedMarginTradeType == Side.CashRepay)
            {
                if (this.SelectedRepayType == RepayType.Contract)
                {
                    if (this.OrderTraFinDebit == null) {
                        if (isShowToast)
                            Toast.Show($"请选择[还款合约]");
                        return false;
                    }
                }
            }

            // Buy-repay and stock-repay repay securities, so in Contract mode they need a chosen
            // margin contract (OrderTraMarginDebit) instead.
            if (this.SelectedMarginTradeType == Side.BuyRepay || this.SelectedMarginTradeType == Side.StockRepay)
            {
                if (this.SelectedRepayType == RepayType.Contract)
                {
                    if (this.OrderTraMarginDebit == null) {
                        if (isShowToast)
                            Toast.Show($"请选择[还款合约]");
                        return false;
                    }
                }
            }

            if (this.SelectedMarginTradeType == Side.BUY || this.SelectedMarginTradeType == Side.BuyRepay || this.SelectedMarginTradeType == Side.MarginBuy)
            {
                // Applies to the three buying sides only. With no Stock the null-conditional
                // comparison is false and the rule is skipped. For example, an entrust volume of
                // 100 on a STAR board stock is rejected, and 200 passes.
                if (this.Stock?.TradingRuleCode == TradeRuleType.SH_STAR && this.EntrustVolume < 200)
                {
                    if (isShowToast)
                        Toast.Show($"[科创板]最少买入数量为[200]");
                    return false;
                }
            }
            return isSucess;
        }

        /// <summary>
        /// The base cleanup runs before the handlers are removed. Each removal passes a new
        /// delegate; a .NET delegate for the same instance method on the same object compares
        /// equal, which is what lets it match a handler added that way.
        /// </summary>
        public override void ClearUp()
        {
            base.ClearUp();
            GALRETRA.UI.Framework.DataCoach.Instance.UnSubEvent<EX_MarginSecurity>(new Action<List<EX_MarginSecurity>>(this.DoEX_MarginSecurity));
            GALRETRA.UI.Framework.DataCoach.Instance.UnSubEvent<TRXBorrowingSecurity>(new Action<List<TRXBorrowingSecurity>>(this.OnTRXBorrowingSecurity));
            GALRETRA.UI.Framework.DataCoach.Instance.UnSubEvent<TRXCollateralOrderReportList>(new Action<List<TRXCollateralOrderReportList>>(this.OnTRXCollateralOrderReportList));
            GALRETRA.UI.Framework.DataCoach.Instance.UnSubEvent<EX_CollateralSecurity>(new Action<List<EX_CollateralSecurity>>(this.OnTRXCollateralSecurity));
            GALRETRA.UI.Framework.DataCoach.Instance.UnSubEvent<TRXCreditCashRepayReport>(new Action<List<TRXCreditCashRepayReport>>(this.OnTRXCreditCashRepayReport));
            GALRETRA.UI.Framework.DataCoach.Instance.UnSubEvent<TRXCreditSecurityRepayReport>(new Action<List<TRXCreditSecurityRepayReport>>(this.OnTRXCreditSecurityRepayReport));
            GALRETRA.UI.Framework.DataCoach.Instance.UnSubEvent<TRXUICreditAsset>(new Action<List<TRXUICreditAsset>>(this.OnTRXUICreditAsset));
            GALRETRA.UI.Framework.DataCoach.Instance.UnSubEvent<TRXUIFinancingLiability>(new Action<List<TRXUIFinancingLiability>>(this.OnTRXUIFinancingLiability));
            GALRETRA.UI.Framework.DataCoach.Instance.UnSubEvent<TRXUISecurityLiability>(new Action<List<TRXUISecurityLiability>>(this.OnTRXUISecurityLiability));
            GALRETRA.UI.Framework.DataCoach.Instance.UnSubSingleEvent<TRXCollateralOrderReport>(new Action<TRXCollateralOrderReport, DataOp?>(this.OnTRXCollateralOrderReport));
            GALRETRA.UI.Framework.DataCoach.Instance.UnSubSingleEvent<TRXPosition>(new Action<TRXPosition, DataOp?>(this.OnTRXPosition));
        }

        /// <summary>
        /// A short sell above AvailableToLoadQty asks for confirmation, and answering No returns
        /// null. For example, 1500 against 1000 available opens the dialog. Stock repay and cash
        /// repay always return null, so no single order request is built for them. Callers must
        /// therefore handle a null result.
        /// </summary>
        public override TRXSingleOrderEx CreateInsertInfo()
        {
            if (EntrustVolume > AvailableToLoadQty && this.SelectedMarginTradeType == Side.ShortSell
                && MessageBoxEx.Show("委托数量大于可融数量,是否继续下单?", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.No)
            {
                return null;
            }
            if (this.SelectedMarginTradeType == Side.StockRepay)
            {
                return null;
            }
            if (this.SelectedMarginTradeType == Side.CashRepay)
            {
                return null;
            }
            // The instrument comes from Stock when present, and otherwise from the Symbol and
            // Market fields filled by the borrowing-security path. Stock's Destination is parsed
            // by name into TRXMarket, and a failed parse falls back to the enum default. A missing
            // position type becomes the default value; CheckOrder is what rejects that case for
            // credit sides.
            var result = new TRXSingleOrderEx
            {
                TradeUnit = this.AccountID,
                Quantity = this.EntrustVolume,
                Side = Converters.TRXConverter.Convert(this.SelectedMarginTradeType),
                Symbol = this.Stock == null ? this.Symbol : this.Stock.Symbol,
                Price = this.EntrustPrice == .0 ?0: this.EntrustPrice,
                Market = this.Stock == null ? this.Market.GetValueOrDefault() : this.Stock.Destination.ToString().ToEnum<TRXMarket>() ?? default(TRXMarket),
                PriceType = this.PriceType.GetValueOrDefault(),
                CreditPositionType = this.CreditPositionType.GetValueOrDefault()

            };
            // A contract ID is set only for contract-mode repay with a chosen contract. Buy-repay
            // uses the margin debit's security liability code and sell-repay uses the financing
            // liability code. Every other order leaves ContractID unset.
            if (this.SelectedMarginTradeType == Side.BuyRepay && this.SelectedRepayType == RepayType.Contract && this.OrderTraMarginDebit != null)
            {
                result.ContractID = this.OrderTraMarginDebit.Content.TRXUISecurityLiability.ContractCode;
            }
            else if (this.SelectedMarginTradeType == Side.SellRepay && this.SelectedRepayType == RepayType.Contract && this.OrderTraFinDebit != null)
            {
                result.ContractID = this.OrderTraFinDebit.TRXUIFinancingLiability.ContractCode;
            }
            return result;
        }
    }
}
