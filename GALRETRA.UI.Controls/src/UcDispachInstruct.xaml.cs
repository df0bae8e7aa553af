/*
 * Drives the instruction-dispatch panel. The view model builds an InstructManager for the selected
 * fund's account and keeps one reusable order form per account type, swapping it in when the
 * account changes. It also exposes commands that hand pending instructions or baskets to a trader.
 * Dispatching collects the target orders, asks the user for a trader through the DispachUser
 * dialog, then sends one dispatch action request per order over HttpChannel. The manager's
 * order-added event feeds the control's UnDoCount, so the view model holds a reference back to its
 * control.
 */
using GALRETRA.UI.Controls.Component.Trade;
using GALRETRA.UI.Controls.Models;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using com.galretra.api;
using com.galretra.api.impl;
using MarketDataLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// DispachInstruct.xaml 的交互逻辑
    /// </summary>
    public partial class UcDispachInstruct : MessageMenuUserControl
    {
        public UcDispachInstruct()
        {
            InitializeComponent();
            // The view model is given this control so it can push UnDoCount updates back to it.
            this.DataContext = new UcDispachInstructVM(this);
        }
    }

    public class UcDispachInstructVM : BaseTradeVM
    {
        private readonly UcDispachInstruct ucDispachInstruct;
        /// <summary>
        /// One order form per account type, reused each time the account changes.
        /// </summary>
        private readonly Dictionary<GALRETRA.UI.Structs.AccountType, BaseTrade> TradeMap = new Dictionary<GALRETRA.UI.Structs.AccountType, BaseTrade>
        {
            { GALRETRA.UI.Structs.AccountType.Future, new FutureTrade() },
            { GALRETRA.UI.Structs.AccountType.Margin, new MarginTrade() },
            { GALRETRA.UI.Structs.AccountType.Option, new OptionTrade() },
            { GALRETRA.UI.Structs.AccountType.Stock, new NormalTrade() }
        };
        /// <summary>
        /// The form taken from TradeMap for the current account type; SelectedTraSecPosition writes
        /// into it, so OnBalanceChanged must have set it before a position is chosen.
        /// </summary>
        private BaseTrade currentTrade;
        private Visibility futureVisibility;
        private Visibility marginVisibility;
        private Visibility optionVisibility;
        private TraSecPosition selectedTraSecPosition;
        private Visibility stockVisibility;

        public UcDispachInstructVM(UcDispachInstruct ucDispachInstruct)
        {
            this.ucDispachInstruct = ucDispachInstruct;

            // Reads SelectedTraSecFund.Account during construction, so a fund must already be
            // selected; the callback casts the manager's value to the selected tab index.
            InstructManager = new InstructManager(SelectedTraSecFund.Account.AccountID, MenuItemType.DispatchInstruct, x =>
            {
                this.SelectedTabIndex = (int)x;
            });
            // Keeps the control's UnDoCount in step as instructions are added.
            InstructManager.OnAddInstructionOrder += InstructManager_OnAddInstructionOrder;

            //单个指令分派
            DispachCommand = new RelayCommand<InstructOrderModel>(DoDispachCommand, x => x != null && x.InstructionStatus < TRXInstructionStatus.InstructionDispatch);
            //分派选中的订单
            DispachListCommand = new RelayCommand(DoDispachListCommand, () => InstructManager.InstructOrderModels.Any(i => i.IsSelected));
            //单个篮子指令分派
            DispachBasketCommand = new RelayCommand<BasketInstuctOrderModel>(DoDispachBasketCommand, x => x != null && x.InstructionStatus < TRXInstructionStatus.InstructionDispatch);
            //分派选中的篮子订单
            DispachBasketListCommand = new RelayCommand(DoDispachBasketListCommand, () => InstructManager.BasketInstuctOrderModels.Any(i => i.IsSelected));
        }

        /// <summary>
        /// The same four account types that key TradeMap.
        /// </summary>
        public override GALRETRA.UI.Structs.AccountType[] AccountType
        {
            get => new GALRETRA.UI.Structs.AccountType[] { GALRETRA.UI.Structs.AccountType.Future, GALRETRA.UI.Structs.AccountType.Margin, GALRETRA.UI.Structs.AccountType.Option, GALRETRA.UI.Structs.AccountType.Stock };
        }


        public BaseTrade CurrentTrade
        {
            get
            {
                return currentTrade;
            }
            set
            {
                Set(() => CurrentTrade, ref currentTrade, value);
            }
        }
        /// <summary>
        /// Can run only for a non-null basket whose status is below InstructionDispatch.
        /// </summary>
        public RelayCommand<BasketInstuctOrderModel> DispachBasketCommand
        {
            get;
            set;
        }

        /// <summary>
        /// Enabled while any basket is selected; DispachBasket later drops selected baskets already
        /// at or past InstructionDispatch.
        /// </summary>
        public RelayCommand DispachBasketListCommand
        {
            get;
            set;
        }
        /// <summary>
        /// Can run only for a non-null order whose status is below InstructionDispatch.
        /// </summary>
        public RelayCommand<InstructOrderModel> DispachCommand
        {
            get;
            set;
        }
        /// <summary>
        /// Enabled while any order is selected; Dispach later drops selected orders already at or
        /// past InstructionDispatch.
        /// </summary>
        public RelayCommand DispachListCommand
        {
            get;
            set;
        }

        public Visibility FutureVisibility
        {
            get
            {
                return futureVisibility;
            }
            set
            {
                Set(() => FutureVisibility, ref futureVisibility, value);
            }
        }

        public InstructManager InstructManager
        {
            get;
            set;
        }

        public Visibility MarginVisibility
        {
            get
            {
                return marginVisibility;
            }
            set
            {
                Set(() => MarginVisibility, ref marginVisibility, value);
            }
        }

        public Visibility OptionVisibility
        {
            get
            {
                return optionVisibility;
            }
            set
            {
                Set(() => OptionVisibility, ref optionVisibility, value);
            }
        }

        /// <summary>
        /// Choosing a position prepares a sell of what can be sold. For example, a position with
        /// AvailableQty 300 gives IsSell true, EntrustPrice 0 and EntrustQty 300.
        /// </summary>
        public TraSecPosition SelectedTraSecPosition
        {
            get
            {
                return selectedTraSecPosition;
            }
            set
            {
                Set(() => SelectedTraSecPosition, ref selectedTraSecPosition, value);
                // Clearing the selection only stores null and leaves the form as it was.
                if (value != null)
                {
                    IsBuy = false;
                    IsSell = true;
                    EntrustPrice = 0;
                    // Without a Stock object the form is keyed by the raw position's Symbol and
                    // Market, and Stock is cleared so a previous stock does not stay on the form.
                    if (value.Stock != null)
                    {
                        CurrentTrade.Stock = value.Stock;
                    }
                    else
                    {
                        CurrentTrade.Stock = null;
                        CurrentTrade.Symbol = value.TRXPosition.Symbol;
                        CurrentTrade.Market = value.TRXPosition.Market;
                    }
                    CurrentTrade.EntrustQty = value.TRXPosition.AvailableQty;
                }
            }
        }

        public Visibility StockVisibility
        {
            get
            {
                return stockVisibility;
            }
            set
            {
                Set(() => StockVisibility, ref stockVisibility, value);
            }
        }

        /// <summary>
        /// Moves the manager and the order form of the account's type to the new account, and
        /// shows only the panel matching its type; every panel is collapsed when no fund is
        /// selected.
        /// </summary>
        public override void OnBalanceChanged()
        {
            // Retargets the existing manager to the new account instead of rebuilding it.
            if (InstructManager != null && SelectedTraSecFund != null)
                InstructManager.TradeUnit = SelectedTraSecFund.Account.AccountID;
            // Forms are reused across switches, so only TradeUnit is rewritten; an account type
            // with no TradeMap entry leaves CurrentTrade on the previous form.
            if (SelectedTraSecFund != null && TradeMap.TryGetValue(SelectedTraSecFund.Account.AccountType, out BaseTrade trade))
            {
                if (trade.TradeUnit != SelectedTraSecFund.Account.AccountID)
                    trade.TradeUnit = SelectedTraSecFund.Account.AccountID;
                CurrentTrade = trade;
            }
            FutureVisibility = SelectedTraSecFund?.Account.AccountType == GALRETRA.UI.Structs.AccountType.Future ? Visibility.Visible : Visibility.Collapsed;
            MarginVisibility = SelectedTraSecFund?.Account.AccountType == GALRETRA.UI.Structs.AccountType.Margin ? Visibility.Visible : Visibility.Collapsed;
            OptionVisibility = SelectedTraSecFund?.Account.AccountType == GALRETRA.UI.Structs.AccountType.Option ? Visibility.Visible : Visibility.Collapsed;
            StockVisibility = SelectedTraSecFund?.Account.AccountType == GALRETRA.UI.Structs.AccountType.Stock ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// With an order passed, exactly that order is dispatched; with null, every selected order
        /// still below InstructionDispatch is taken. For example, three selected orders with one
        /// already dispatched send two requests and show one toast.
        /// </summary>
        private void Dispach(InstructOrderModel instructOrder = null)
        {
            var orders = new List<InstructOrderModel>();
            if (instructOrder != null)
            {
                orders.Add(instructOrder);
            }
            else
            {
                orders = InstructManager.InstructOrderModels.Where(i => i.IsSelected && i.InstructionStatus < TRXInstructionStatus.InstructionDispatch).ToList();
            }
            // With nothing to send, a toast reports that there is nothing to dispatch and no
            // dialog opens.
            if (!orders.IsEmpty())
            {
                // The trader choices come from the selected fund's CsrProduct.
                var user = DispachUser.Show(SelectedTraSecFund.CsrProduct.Traders);
                // A cancelled dialog returns null, so nothing is sent and no toast appears.
                if (user != null)
                {
                    foreach (var item in orders)
                    {
                        // One request per order, each carrying the order's own Account as
                        // TradeUnit and the chosen trader's UserID.
                        HttpChannel.SendInstrustOrderAction(new TRXInstructionActionRequest()
                        {
                            ActionType = TRXInstructionActionType.InstructionDispatchAction,
                            InstructionId = item.Content.InstructionId,
                            TradeUnit = item.Content.Account,
                            TraderId = user.UserID
                        });
                    }
                    // Shown once after the loop, naming the trader by UserID and UserName; it does
                    // not depend on any result of the sends.
                    Toast.Show($"已执行分派到交易员[{user.UserID}({user.UserName})]");
                }
            }
            else
            {
                Toast.Show("无可分派指令");
            }
        }

        /// <summary>
        /// Same flow as Dispach for basket instructions, except requests carry BasketId instead of
        /// InstructionId and go through SendInstrustBasketAction.
        /// </summary>
        private void DispachBasket(BasketInstuctOrderModel instructOrder = null)
        {
            var orders = new List<BasketInstuctOrderModel>();
            if (instructOrder != null)
            {
                orders.Add(instructOrder);
            }
            else
            {
                orders = InstructManager.BasketInstuctOrderModels.Where(i => i.IsSelected && i.InstructionStatus < TRXInstructionStatus.InstructionDispatch).ToList();
            }
            if (!orders.IsEmpty())
            {
                var user = DispachUser.Show(SelectedTraSecFund.CsrProduct.Traders);
                if (user != null)
                {
                    foreach (var item in orders)
                    {
                        HttpChannel.SendInstrustBasketAction(new TRXInstructionActionRequest()
                        {
                            ActionType = TRXInstructionActionType.InstructionDispatchAction,
                            BasketId = item.Content.BasketId,
                            TradeUnit = item.Content.Account,
                            TraderId = user.UserID
                        });
                    }
                    Toast.Show($"已执行分派到交易员[{user.UserID}({user.UserName})]");
                }
            }
            else
            {
                Toast.Show("无可分派指令");
            }
        }

        private void DoDispachBasketCommand(BasketInstuctOrderModel obj)
        {
            DispachBasket(obj);
        }

        private void DoDispachBasketListCommand()
        {
            DispachBasket();
        }

        /// <summary>
        /// The command's can-execute has already rejected null and dispatched orders, so Dispach
        /// runs in single-order mode.
        /// </summary>
        private void DoDispachCommand(InstructOrderModel instructOrder)
        {
            Dispach(instructOrder);
        }

        /// <summary>
        /// Passing nothing puts Dispach in list mode over the selected orders.
        /// </summary>
        private void DoDispachListCommand()
        {
            Dispach();
        }

        /// <summary>
        /// arg2 from the manager becomes the control's UnDoCount; arg1, the added order, is not
        /// used here.
        /// </summary>
        private void InstructManager_OnAddInstructionOrder(InstructOrderModel arg1, int arg2)
        {
            ucDispachInstruct.UnDoCount = arg2;
        }
    }
}
