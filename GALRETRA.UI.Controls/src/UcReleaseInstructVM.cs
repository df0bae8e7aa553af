/*
 * Drives the instruction-release screen. It keeps one instruction form per account type, shows the
 * form that matches the selected fund's account and switches panel visibilities to suit it. Picks
 * from the position, margin and liability lists prefill the current form. Cancel and stop commands
 * send TRXInstructionActionRequest messages through HttpChannel for instructions held by an
 * InstructManager, filtered by status through EnableCancel and EnableStop. The basket template
 * view model is created on a background task, and orders placed from the forms or from baskets
 * move the tab index.
 */
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.DataStructs;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// Fund changes reach this class through PropertyChanged and OnBalanceChanged, which update the
    /// trade unit on every form and on the InstructManager.
    /// </summary>
    public class UcReleaseInstructVM : BaseTradeVM, Controls.Models.IVewAsync, ITabIndex
    {
        /// <summary>
        /// Holds one form per account type, filled once in the constructor; lookups are keyed by
        /// the selected fund's account type.
        /// </summary>
        private readonly ConcurrentDictionary<AccountType, BaseInstruct> TradeMap = new ConcurrentDictionary<AccountType, BaseInstruct>();

        private BasketTemplateVM basketTemplateVM;

        private BaseInstruct currentTrade;

        private Visibility futureVisibility = Visibility.Collapsed;

        private Visibility marginVisibility = Visibility.Collapsed;

        private Visibility optionVisibility = Visibility.Collapsed;

        /// <summary>
        /// Left at the default, which for Visibility is Visible, unlike the panel flags that start
        /// Collapsed.
        /// </summary>
        private Visibility positionVisibility;

        private BorrowingSecurity selectedBorrowingSecurity;

        private TraFinDebit selectedFinancingLiability;

        private MarginSecurity selectedMarginSecurity;

        private SelectorItem<TraMarginDebit> selectedSecurityLiability;

        private TraSecPosition selectedTraSecPosition;

        private Visibility stockVisibility = Visibility.Collapsed;

        /// <summary>
        /// Also starts at the default Visible until the CurrentTrade setter sets it.
        /// </summary>
        private Visibility marketDataViewVisibility;

        private Visibility futureQuoViewVisibility = Visibility.Collapsed;

        private int tabControlIndex;

        private int tabSelectedIndex;

        public UcReleaseInstructVM()
        {
            // Each form's OnPlaceOrdered is hooked below, so placing an order from any form moves
            // TabControlIndex.
            TradeMap.TryAdd(GALRETRA.UI.Structs.AccountType.Future, new FutureInstruct());
            TradeMap.TryAdd(GALRETRA.UI.Structs.AccountType.Margin, new MarginInstruct());
            TradeMap.TryAdd(GALRETRA.UI.Structs.AccountType.Option, new OptionInstruct());
            TradeMap.TryAdd(GALRETRA.UI.Structs.AccountType.Stock, new NormalInstruct());
            foreach (var item in TradeMap.Values)
            {
                item.OnPlaceOrdered += Item_OnPlaceOrdered;
            }
            PropertyChanged += UcReleaseInstructVM_PropertyChanged;
            // With no selected fund the account id passed is 0. The callback sets SelectedTabIndex
            // to the trade type's integer value.
            this.InstructManager= new InstructManager(SelectedTraSecFund?.Account.AccountID ?? 0, Controls.Models.MenuItemType.ReleaseInstruct, (tradeType) => { SelectedTabIndex = (int)tradeType;});

            // The single-item commands can run only while at least one instruction model is
            // selected; the cancel-all and stop-all commands have no condition.
            CancelInstructOrder = new RelayCommand(DoCancelInstructOrder, () => InstructManager.InstructOrderModels.Any(i => i.IsSelected)); //撤销
            // Basket cancel is enabled only while a basket model is selected.
            CancelBasketInstructOrder = new RelayCommand(DoCancelBasketInstructOrder, () => InstructManager.SelectedBasketInstuctOrderModel != null); //撤销一篮子
            CancelAllInstructOrder = new RelayCommand(DoCancelAllInstructOrder); //全部撤销

            StopInstructOrder = new RelayCommand(DoStopInstructOrder, () => InstructManager.InstructOrderModels.Any(i => i.IsSelected));//停止
            StopAllInstructOrder = new RelayCommand(DoStopAllInstructOrder);//全部停止

            // The basket view model is built on a thread-pool task that is not awaited, so
            // BasketTemplateVM stays null until the task finishes, and any failure is only logged.
            // Its ViewCompleted is forwarded to this view model's event, and a completed basket
            // order sets TabControlIndex to 3.
            Task.Run(() =>
            {
                try
                {
                    BasketTemplateVM = new BasketTemplateVM(this);
                    BasketTemplateVM.ViewCompleted += () => ViewCompleted?.Invoke();
                    BasketTemplateVM.PlaceOrderComplated += () => TabControlIndex = 3;
                }catch(Exception e)
                {
                    AppLog.ShellLogger.Error(e);
                }
            });

            // With no fund selected the lookup key falls back to 0, and CurrentTrade is set only
            // if that key is in the map.
            if (TradeMap.TryGetValue(SelectedTraSecFund?.Account.AccountType ?? 0, out BaseInstruct baseInstruct))
            {
                CurrentTrade = baseInstruct;
            }
        }

        public event Action ViewCompleted;

        /// <summary>
        /// Set by the CurrentTrade setter, which always shows one of the two quote views and hides
        /// the other.
        /// </summary>
        public Visibility MarketDataViewVisibility
        {
            get { return marketDataViewVisibility; }
            set { Set(() => MarketDataViewVisibility, ref marketDataViewVisibility, value); }
        }

        public Visibility FutureQuoViewVisibility
        {
            get { return futureQuoViewVisibility; }
            set { Set(() => FutureQuoViewVisibility, ref futureQuoViewVisibility, value); }
        }

        /// <summary>
        /// Lists the four account types handled here, the same four keys that TradeMap holds.
        /// </summary>
        public override AccountType[] AccountType
        {
            get
            {
                return new AccountType[]
                {
                    GALRETRA.UI.Structs.AccountType.Future,
                    GALRETRA.UI.Structs.AccountType.Margin,
                    GALRETRA.UI.Structs.AccountType.Option,
                    GALRETRA.UI.Structs.AccountType.Stock
                };
            }
        }

        public BasketTemplateVM BasketTemplateVM
        {
            get { return basketTemplateVM; }
            set { Set(() => this.BasketTemplateVM, ref basketTemplateVM, value); }
        }

        public RelayCommand CancelAllInstructOrder { get; set; }

        public RelayCommand CancelInstructOrder { get; set; }

        public RelayCommand CancelBasketInstructOrder { get; set; }

        public BaseInstruct CurrentTrade
        {
            get { return currentTrade; }
            set
            {
                // The visibilities change before the new form is stored, so the quote views switch
                // first: future accounts show the futures quote view and all other accounts show
                // the market-data view. This reads SelectedTraSecFund.Account, so a fund is
                // expected to be selected whenever a form is assigned.
                if (SelectedTraSecFund.Account.AccountType==GALRETRA.UI.Structs.AccountType.Future)
                {
                    MarketDataViewVisibility = Visibility.Collapsed;
                    FutureQuoViewVisibility = Visibility.Visible;
                }
                else
                {
                    MarketDataViewVisibility = Visibility.Visible;
                    FutureQuoViewVisibility = Visibility.Collapsed;
                }
                Set(() => this.CurrentTrade, ref currentTrade, value);
            }
        }

        public Visibility FutureVisibility
        {
            get { return futureVisibility; }
            set { Set(() => FutureVisibility, ref futureVisibility, value); }
        }

        /// <summary>
        /// Created in the constructor; OnBalanceChanged refreshes its TradeUnit.
        /// </summary>
        public InstructManager InstructManager { get; set; }

        public Visibility MarginVisibility
        {
            get { return marginVisibility; }
            set { Set(() => MarginVisibility, ref marginVisibility, value); }
        }

        public Visibility OptionVisibility
        {
            get { return optionVisibility; }
            set { Set(() => OptionVisibility, ref optionVisibility, value); }
        }

        public Visibility PositionVisibility
        {
            get { return positionVisibility; }
            set { Set(() => PositionVisibility, ref positionVisibility, value); }
        }

        public BorrowingSecurity SelectedBorrowingSecurity
        {
            get { return selectedBorrowingSecurity; }
            set
            {
                // The value is stored first. A non-null pick then prefills the current form for a
                // collateral transfer-in, with the stock, the position type and the full quantity
                // available to borrow; clearing the pick leaves the form as it is.
                Set(() => SelectedBorrowingSecurity, ref selectedBorrowingSecurity, value);
                if (value != null)
                {
                    CurrentTrade.MarginSide = GALRETRA.UI.Structs.Side.CollateralTransIn;
                    CurrentTrade.Stock = value.Stock;
                    CurrentTrade.PositionType = value.TRXBorrowingSecurity.PositionType;
                    CurrentTrade.EntrustQty = value.TRXBorrowingSecurity.AvailableToBorrowQty;
                }
            }
        }

        public TraFinDebit SelectedFinancingLiability
        {
            get { return selectedFinancingLiability; }
            set
            {
                Set(() => SelectedFinancingLiability, ref selectedFinancingLiability, value);
                if (value != null)
                {
                    // A non-null pick switches the form to cash repayment of that financing
                    // liability.
                    CurrentTrade.MarginSide = GALRETRA.UI.Structs.Side.CashRepay;
                    CurrentTrade.FinancingLiability = value;
                }
            }
        }

        public MarginSecurity SelectedMarginSecurity
        {
            get { return selectedMarginSecurity; }
            set
            {
                Set(() => SelectedMarginSecurity, ref selectedMarginSecurity, value);
                if (value != null)
                {
                    // Switches the form to a short sale of the chosen security; only the stock is
                    // set, and the quantity is left unchanged.
                    CurrentTrade.MarginSide = GALRETRA.UI.Structs.Side.ShortSell;
                    CurrentTrade.Stock=value.Stock;
                }
            }
        }

        public SelectorItem<TraMarginDebit> SelectedSecurityLiability
        {
            get { return selectedSecurityLiability; }
            set
            {
                Set(() => SelectedSecurityLiability, ref selectedSecurityLiability, value);
                    // Runs whether or not something is picked: clearing the pick still sets
                    // StockRepay, and the null-conditional sets SecurityLiability to null.
                    CurrentTrade.MarginSide = GALRETRA.UI.Structs.Side.StockRepay;
                    CurrentTrade.SecurityLiability = value?.Content;
            }
        }

        public TraSecPosition SelectedTraSecPosition
        {
            get { return selectedTraSecPosition; }
            set
            {
                Set(() => SelectedTraSecPosition, ref selectedTraSecPosition, value);

                // A position pick prepares an order against that position. The price is reset to 0
                // on both the form and this view model, the quantity type becomes an explicit
                // quantity and IsSell is set.
                if (value!=null)
                {
                    CurrentTrade.EntrustPrice = 0;
                    CurrentTrade.InstructionQtyType = TRXInstructionQtyType.InstructionQty;
                    CurrentTrade.IsSell = true;
                    EntrustPrice = 0;
                    // The first non-null of Stock, Option and Future is loaded into the form. If
                    // none is set, all three are cleared and the position's raw symbol and market
                    // are used instead.
                    if (value.Stock != null)
                    {
                        CurrentTrade.Stock = value.Stock;
                    }
                    else if (value.Option != null)
                    {
                        CurrentTrade.Option = value.Option;
                    }
                    else if (value.Future != null)
                    {
                        CurrentTrade.Future = value.Future;
                    }
                    else
                    {
                        CurrentTrade.Stock = null;
                        CurrentTrade.Option = null;
                        CurrentTrade.Future = null;
                        CurrentTrade.Symbol = value.TRXPosition.Symbol;
                        CurrentTrade.Market = value.TRXPosition.Market;
                    }
                    // The quantity defaults to the whole available quantity, and the start time to
                    // the current time of day, for example 14:05:12.
                    CurrentTrade.EntrustQty = value.TRXPosition.AvailableQty;
                    CurrentTrade.StartTime = new TimeSpan(DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
                    // IsBuy is set opposite to the position's side: a BUY position gives a sell
                    // form and a SELL position a buy form. Any other side leaves IsBuy unchanged.
                    switch (value.TRXPosition.Side)
                    {
                        case TRXSide.BUY:
                            {
                                CurrentTrade.IsBuy = false;
                                break;
                            }
                        case TRXSide.SELL:
                            {
                                CurrentTrade.IsBuy = true;
                                break;
                            }
                    }
                }
            }
        }

        public Visibility StockVisibility
        {
            get { return stockVisibility; }
            set { Set(() => StockVisibility, ref stockVisibility, value); }
        }

        public RelayCommand StopAllInstructOrder { get; set; }

        public RelayCommand StopInstructOrder { get; set; }

        /// <summary>
        /// Set from placed-order events, from both the forms and the basket view model, to switch
        /// tabs.
        /// </summary>
        public int TabControlIndex
        {
            get { return tabControlIndex; }
            set { Set(() => TabControlIndex, ref tabControlIndex, value); }
        }

        public int TabSelectedIndex
        {
            get { return tabSelectedIndex; }
            set { Set(() => TabSelectedIndex, ref tabSelectedIndex, value); }
        }

        /// <summary>
        /// Does nothing while no fund is selected.
        /// </summary>
        public override void OnBalanceChanged()
        {
            if (SelectedTraSecFund != null)
            {
                if (InstructManager != null)
                {
                    InstructManager.TradeUnit = SelectedTraSecFund.Account.AccountID;
                }
                // Switches to the form for the fund's account type, and preselects the trader only
                // when the product has exactly one.
                if (TradeMap.TryGetValue(SelectedTraSecFund.Account.AccountType, out BaseInstruct instruct))
                {
                    CurrentTrade = instruct;
                    if (SelectedTraSecFund.CsrProduct.Traders != null&& SelectedTraSecFund.CsrProduct.Traders.Count()==1)
                    {
                        CurrentTrade.Trade = SelectedTraSecFund.CsrProduct.Traders.First();
                    }
                }
                //初始化可视
                FutureVisibility = Visibility.Collapsed;
                MarginVisibility = Visibility.Collapsed;
                OptionVisibility = Visibility.Collapsed;
                StockVisibility = Visibility.Collapsed;
                PositionVisibility = Visibility.Collapsed;

                // Every panel flag is reset first, so only the panel for the current account type
                // becomes visible. Stock and margin accounts also show positions; future and
                // option accounts do not. An account type outside these four leaves all five
                // panels collapsed.
                switch (SelectedTraSecFund.Account.AccountType)
                {
                    case GALRETRA.UI.Structs.AccountType.Stock:
                        {
                            StockVisibility = Visibility.Visible;
                            PositionVisibility = Visibility.Visible;
                            break;
                        }
                    case GALRETRA.UI.Structs.AccountType.Margin:
                        {
                            MarginVisibility = Visibility.Visible;
                            PositionVisibility = Visibility.Visible;
                            break;
                        }
                    case GALRETRA.UI.Structs.AccountType.Future:
                        {
                            FutureVisibility = Visibility.Visible;
                            break;
                        }
                    case GALRETRA.UI.Structs.AccountType.Option:
                        {
                            OptionVisibility = Visibility.Visible;
                            break;
                        }
                }
            }
        }

        private void DoCancelAllInstructOrder()
        {
            // Where is deferred, so IsEmpty, the loop and Count each enumerate the models again
            // with EnableCancel applied.
            var orders = InstructManager.InstructOrderModels.Where(i => EnableCancel(i));
            if (!orders.IsEmpty())
            {
                foreach (var x in orders)
                {
                    // One cancel request is sent per instruction, identified by its instruction
                    // id, trader and account.
                    HttpChannel.SendInstrustOrderAction(new TRXInstructionActionRequest()
                    {
                        ActionType = TRXInstructionActionType.InstructionCancelAction,
                        InstructionId = x.Content.InstructionId,
                        TraderId = x.Content.TraderId,
                        TradeUnit = x.Content.Account,
                    });
                }
                Toast.Show($"撤销[{orders.Count()}]条指令已发出");
            }
            else
            {
                Toast.Show("无可撤销指令");
            }
        }

        private void DoCancelInstructOrder()
        {
            // Works like cancel-all, but only on the selected models.
            var orders = InstructManager.InstructOrderModels.Where(i => i.IsSelected && EnableCancel(i));
            if (!orders.IsEmpty())
            {
                foreach (var x in orders)
                {
                    HttpChannel.SendInstrustOrderAction(new TRXInstructionActionRequest()
                    {
                        ActionType = TRXInstructionActionType.InstructionCancelAction,
                        InstructionId = x.Content.InstructionId,
                        TraderId = x.Content.TraderId,
                        TradeUnit = x.Content.Account,
                    });
                }
                Toast.Show($"撤销[{orders.Count()}]条指令已发出");
            }
            else
            {
                Toast.Show("无可撤销指令");
            }
        }

        private void DoCancelBasketInstructOrder()
        {
            // With no basket selected, EnableCancel returns false and the failure toast is shown.
            var basketOrder = InstructManager.SelectedBasketInstuctOrderModel;
            if (EnableCancel(basketOrder))
            {
                // A cancel is sent for the whole basket by BasketId, then one for each leg whose
                // status is below InstructionTrade, each carrying both BasketId and InstructionId.
                // No success toast is shown on this path.
                HttpChannel.SendInstrustOrderAction(new TRXInstructionActionRequest()
                {
                    ActionType = TRXInstructionActionType.InstructionCancelAction,
                    BasketId = basketOrder.Content.BasketId,
                    TraderId = basketOrder.Content.TraderId,
                    TradeUnit = basketOrder.Content.Account,
                });
                // Each leg's status is cast to TRXInstructionStatus, so the same status ordering
                // as EnableCancel applies.
                foreach (var x in basketOrder.Content.Legs.Where(i => (TRXInstructionStatus)i.InstructionStatus < TRXInstructionStatus.InstructionTrade))
                {
                    HttpChannel.SendInstrustOrderAction(new TRXInstructionActionRequest()
                    {
                        ActionType = TRXInstructionActionType.InstructionCancelAction,
                        BasketId = x.BasketId,
                        TraderId = x.TraderId,
                        TradeUnit = x.Account,
                        InstructionId = x.InstructionId
                    });
                }
            }
            else
            {
                Toast.Show("该篮子指令无法撤销");
            }
        }

        private void DoStopAllInstructOrder()
        {
            // Uses EnableStop, so instructions in statuses that cancel rejects can still be
            // stopped.
            var orders = InstructManager.InstructOrderModels.Where(i => EnableStop(i));
            if (!orders.IsEmpty())
            {
                foreach (var x in orders)
                {
                    HttpChannel.SendInstrustOrderAction(new TRXInstructionActionRequest()
                    {
                        ActionType = TRXInstructionActionType.InstructionStopAction,
                        InstructionId = x.Content.InstructionId,
                        TraderId = x.Content.TraderId,
                        TradeUnit = x.Content.Account,
                    });
                }
                Toast.Show($"停止[{orders.Count()}]条指令已发出");
            }
            else
            {
                Toast.Show("无可停止指令");
            }
        }

        private void DoStopInstructOrder()
        {
            // The stop counterpart of DoCancelInstructOrder, limited to the selected models.
            var orders = InstructManager.InstructOrderModels.Where(i => i.IsSelected && EnableStop(i));
            if (!orders.IsEmpty())
            {
                foreach (var x in orders)
                {
                    HttpChannel.SendInstrustOrderAction(new TRXInstructionActionRequest()
                    {
                        ActionType = TRXInstructionActionType.InstructionStopAction,
                        InstructionId = x.Content.InstructionId,
                        TraderId = x.Content.TraderId,
                        TradeUnit = x.Content.Account,
                    });
                }
                Toast.Show($"停止[{orders.Count()}]条指令已发出");
            }
            else
            {
                Toast.Show("无可停止指令");
            }
        }

        /// <summary>
        /// An instruction can be cancelled only while its status is below InstructionTrade; this
        /// depends on the enum order. A null instruction is never cancellable.
        /// </summary>
        private bool EnableCancel(InstructOrderModel instructOrder)
        {
            if (instructOrder != null)
            {
                return instructOrder.InstructionStatus < TRXInstructionStatus.InstructionTrade;
            }
            return false;
        }

        /// <summary>
        /// The basket version of the cancel rule: a null basket is never cancellable.
        /// </summary>
        private bool EnableCancel(BasketInstuctOrderModel basket)
        {
            if (basket != null)
            {
                return basket.InstructionStatus < TRXInstructionStatus.InstructionTrade;
            }
            return false;
        }

        /// <summary>
        /// An instruction can be stopped while its status is below InstructionStopped, which is a wider range
        /// than cancel allows.
        /// </summary>
        private bool EnableStop(InstructOrderModel instructOrder)
        {
            if (instructOrder != null)
            {
                return instructOrder.InstructionStatus < TRXInstructionStatus.InstructionStopped;
            }
            return false;
        }

        /// <summary>
        /// Shared handler for all four forms; the trade type's integer value is used as the tab
        /// index.
        /// </summary>
        private void Item_OnPlaceOrdered(TradeType orderType)
        {
            TabControlIndex = (int)orderType;
        }


        /// <summary>
        /// Keeps every form's TradeUnit in step with the selected fund's account id, whatever the
        /// current account type, so switching forms later needs no refresh.
        /// </summary>
        private void UcReleaseInstructVM_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(SelectedTraSecFund))
            {
                foreach (var item in TradeMap.Values)
                {
                    item.TradeUnit = SelectedTraSecFund.Account.AccountID;
                }
            }
        }
    }
}
