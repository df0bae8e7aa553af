/*
 * Backs a basket-execution view. It keeps a list of Implementation rows built from order and trade
 * events that DataCoach publishes, and tracks which row is selected. It exposes commands that
 * cancel, suspend, resume or refill the orders under that row through HttpChannel. The constructor
 * sets up properties, then commands, then event subscriptions, so the list and the auto-cancel
 * handler exist before any order or trade data arrives. Bulk order lists are merged in parallel
 * and the first row is then selected. Trades are attached to their basket at most once each, keyed
 * by trade ID in a shared concurrent map. Refill commands rebuild the unfilled legs of the
 * selected row, show a dialog, send one basket order and record the returned IDs as basket
 * history.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using com.galretra.api;
using GALRETRA.UI.Net;
using com.galretra.api.impl;
using GALRETRA.UI.Framework.DataStructs;
using APIStructs = GALRETRA.UI.Structs.APIStructs;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// Most commands act on SelectedImplementation, and their can-execute checks keep them disabled
    /// while nothing is selected. Commands that take their target as a parameter (double-click
    /// cancel, single cancel, export, stop/play and auto-cancel) do not depend on the selection.
    /// </summary>
    public class ImplementationVM : BaseViewModel
    {
        /// <summary>
        /// Trade IDs already attached to a basket, shared by the single-trade and bulk-trade
        /// handlers. TryAdd on a ConcurrentDictionary lets the parallel bulk loop claim each trade
        /// ID exactly once, even when the same trade arrives twice.
        /// </summary>
        readonly ConcurrentDictionary<string, TRXTradeReport> TradeHasMap = new ConcurrentDictionary<string, TRXTradeReport>();

        /// <summary>
        /// Backing field for ImplementationList, replaced by InitProperty during construction; the
        /// bulk trade handler iterates this field directly.
        /// </summary>
        DispatcherObservableCollection<Implementation> implementationList = new DispatcherObservableCollection<Implementation>();

        /// <summary>
        /// Client basket ID of a newly created basket waiting to be shown. While it is above 0,
        /// OnTRXOrderReport looks for a row with that ClientBasketID, selects it and resets this to
        /// 0, so 0 means nothing is pending.
        /// </summary>
        internal static int UserNewBasketID = 0;

        /// <summary>
        /// InitProperty must run before InitSubEvent because the subscribed handlers write into
        /// ImplementationList, and before InitCommand's can-execute checks read the selection.
        /// </summary>
        public ImplementationVM()
        {
            this.InitProperty();
            this.InitCommand();
            this.InitSubEvent();
        }

        // <summary>
        // 对篮子进行算法补单
        // </summary>
        public RelayCommand AlgoOrderCommand { get; set; }

        /// <summary>
        /// Toggles auto-cancel for the basket passed as parameter. It is enabled only for baskets
        /// of type BasketType.Noraml that still have a child whose CumQty is below its Quantity.
        /// </summary>
        public RelayCommand<Implementation> AutoCancelCommand { get; set; }

        // <summary>
        // 篮子撤单
        // </summary>
        public RelayCommand CancelBasketCommand { get; set; }

        // <summary>
        // 撤销选中的子单
        // </summary>
        public RelayCommand CancelChildOrderCommand { get; set; }

        // <summary>
        // 撤单
        // </summary>
        public RelayCommand CancelOrderCommand { get; set; }

        // <summary>
        // 撤母单的所有子单
        // </summary>
        public RelayCommand CancelParentLegsCommand { get; set; }

        // <summary>
        // 单行撤单
        // </summary>
        public RelayCommand<OrderInfo> CancelSingleOrderCommand { get; set; }

        // <summary>
        // 双击撤单
        // </summary>
        public RelayCommand<OrderInfo> DoubleCancelOrderCommand { get; set; }

        /// <summary>
        /// Exports the DataGrid passed as parameter; the file name is built in DoExportCommand from
        /// the grid's Tag and export name.
        /// </summary>
        public RelayCommand<DataGrid> ExportCommand { get; set; }

        /// <summary>
        /// One row per basket, filled and updated by Implementation.UpdateImplementationOrder from
        /// order reports, and also searched by the trade and auto-cancel handlers.
        /// </summary>
        public DispatcherObservableCollection<Implementation> ImplementationList
        {
            get
            {
                return this.implementationList;
            }
            set
            {
                this.Set(() => ImplementationList, ref this.implementationList, value, false);
            }
        }

        /// <summary>
        /// The flag lives in a static on Implementation, so it is shared by every instance rather
        /// than held per basket.
        /// </summary>
        public Boolean IsTrackCancel
        {
            get { return Implementation.IsTrackCancel; }
            set
            {
                Implementation.IsTrackCancel = value;
                // Reapplies the auto-cancel setting to the current selection; this passes null
                // while no row is selected.
                Implementation.SetAutoCancelOrders(this.SelectedImplementation);

                this.RaisePropertyChanged("IsTrackCancel");
            }
        }

        /// <summary>
        /// Direct refill of the selected basket with limit orders, handled by DoOrderCommand.
        /// </summary>
        public RelayCommand OrderCommand { get; set; }

        /// <summary>
        /// Resumes ticked child orders that are SUSPENDED; see DoResumeAlgoOrderCommand.
        /// </summary>
        public RelayCommand ResumeAlgoOrderCommand { get; set; }

        Implementation selectedImplementation;
        /// <summary>
        /// Row currently shown in the detail area; the can-execute checks of most commands read it.
        /// </summary>
        public Implementation SelectedImplementation
        {
            get
            {
                return this.selectedImplementation;
            }
            set
            {
                // The previous row's IsItemSelected flag is cleared before Set replaces the field,
                // and the new row's flag is set afterwards. This keeps the flag on the selected
                // row only, as far as selection goes through this property.
                if (this.selectedImplementation != null)
                {
                    this.selectedImplementation.IsItemSelected = false;
                }
                this.Set(() => SelectedImplementation, ref this.selectedImplementation, value, true);
                // The detail area is collapsed whenever the selection is cleared, for example
                // before the first order list has loaded.
                this.SelectedImplementationVisibility = value == null ? Visibility.Collapsed : Visibility.Visible;
                if (this.SelectedImplementation != null)
                {
                    this.SelectedImplementation.IsItemSelected = true;
                }
            }
        }

        /// <summary>
        /// Starts collapsed because no row is selected at construction.
        /// </summary>
        Visibility selectedImplementationVisibility = Visibility.Collapsed;
        public Visibility SelectedImplementationVisibility
        {
            get
            {
                return this.selectedImplementationVisibility;
            }
            set
            {
                this.Set(() => SelectedImplementationVisibility, ref this.selectedImplementationVisibility, value, false);
            }
        }

        /// <summary>
        /// Suspends or resumes every child of the basket passed as parameter, depending on its
        /// IsPlaying state.
        /// </summary>
        public RelayCommand<Implementation> StopOrPlayBasketCommand { get; set; }

        /// <summary>
        /// Suspends ticked child orders that are still live; see DoSuspendAlgoOrderCommand.
        /// </summary>
        public RelayCommand SuspendAlgoOrderCommand { get; set; }

        /// <summary>
        /// Precondition for both refill commands. It returns an empty string only when every child
        /// of the selected basket is CANCELED, EXPIRED, NEW or PENDING_CANCEL. Otherwise it returns
        /// the message asking the user to cancel the basket first. A basket with no children
        /// passes, because All is true on an empty sequence.
        /// </summary>
        string CheckOrders()
        {
            if (this.SelectedImplementation.Children.All(i => i.TRXOrderReport.OrderStatus == TRXOrderStatus.CANCELED
                  || i.TRXOrderReport.OrderStatus == TRXOrderStatus.EXPIRED
                  || i.TRXOrderReport.OrderStatus == TRXOrderStatus.NEW
                  || i.TRXOrderReport.OrderStatus == TRXOrderStatus.PENDING_CANCEL))
            {
                return "";
            }
            else
            {
                return "无法补单,请先进行[篮子撤单],确保没有在途订单";
            }
        }

        /// <summary>
        /// Builds one leg for each child whose Progress is below 1 and whose Stock is set. The leg
        /// quantity is the unfilled remainder: an order of 1000 with CumQty 300 gives a leg of 700.
        /// Market, symbol, side, price, lot type and credit position type are copied from the
        /// child's report. LIMIT, FAR_BEST and BEST5_OR_CANCEL legs are marked IsLock. StrategyID
        /// is kept only for non-algo orders, meaning AlgoParameters is null: it takes the report's
        /// own StrategyID, or "AutoCancel:" plus the OrderID when that is empty. Algo orders get
        /// null.
        /// </summary>
        List<BasketLegTemplate> CreateLegs()
        {
            return this.SelectedImplementation.Children.Where(i => i.Progress < 1d && i.Stock != null).ToList().ConvertAll(i =>
            {
                // The account is looked up by the report's TradeUnit, and its ProductID then
                // selects the product paired with it in the leg.
                var account = DataCoach.Instance.GetAccount(i.TRXOrderReport.TradeUnit);
                var product = DataCoach.Instance.GetProduct(account.ProductID);
                // Maps the API price type onto the framework enum through its name, so the two
                // enums must share the member names this code compares against.
                var priceType = i.TRXOrderReport.PriceType.ToString().ToEnum<Framework.PriceType>();
                return new BasketLegTemplate()
                {
                    IsLock = priceType == Framework.PriceType.LIMIT
                          || priceType == Framework.PriceType.FAR_BEST
                          || priceType == Framework.PriceType.BEST5_OR_CANCEL,
                    Stock = i.Stock,
                    MarketType = i.TRXOrderReport.Market,
                    Product = new Tuple<CsrProduct, CsrAccount>(product, account),
                    Quantity = (long)(i.TRXOrderReport.Quantity - i.TRXOrderReport.CumQty),
                    Symbol = i.TRXOrderReport.Symbol,
                    TRXHKOrderLotType = i.TRXOrderReport.HKStockLotType,
                    TRXSide = i.TRXOrderReport.Side,
                    PriceType = priceType,
                    Price = i.TRXOrderReport.Price,
                    PositionType = i.TRXOrderReport.CreditPositionType,
                    StrategyID = i.TRXOrderReport.AlgoParameters == null
                        ? (i.TRXOrderReport.As<TRXOrderReportEx>().StrategyID.IsEmpty()
                            ? $"AutoCancel:{i.OrderID}"
                            : i.TRXOrderReport.As<TRXOrderReportEx>().StrategyID)
                        : null
                };
            });
        }

        /// <summary>
        /// Algorithmic refill. After CheckOrders passes and the user confirms, CreateLegs runs
        /// under a loading view and the algorithm dialog fills algoParams. If that dialog is
        /// confirmed, all legs go out as one basket order carrying those parameters.
        /// </summary>
        void DoAlgoOrderCommand()
        {
            var checkResult = this.CheckOrders();
            if (!checkResult.IsEmpty())
            {
                Toast.Show(checkResult);
                return;
            }
            if (MessageBoxEx.Show("是否对[" + this.SelectedImplementation.BasketName + "进行算法补单]", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                // The first lambda produces the legs; the second receives them and drives the
                // dialog and the sending.
                LoadingView.Show(ct=> CreateLegs(), legs => 
                {
                    if (legs.IsEmpty())
                    {
                        Toast.Show("篮子中无可补单的订单");
                        return;
                    }
                    var algoParams = new TRXAlgoParameters();
                    // Legs subscribe to market data before the dialog opens and unsubscribe once
                    // the basket order has been sent.
                    foreach(var leg in legs)
                    {
                        leg.SubMarket();
                    }
                    // The dialog returns a nullable bool, so only an explicit true sends the
                    // order.
                    if (UcAlgorithmOrder.Show(algoParams, DataCoach.Instance.GetAccount(this.SelectedImplementation.AccountID), legs, isModify: false) == true)
                    {
                        // The legs are converted to TRXBasketLeg in the same order as the legs
                        // list. The returned IDs are paired with the legs by that position further
                        // down.
                        var res = HttpChannel.BasketOrders(new TRXBasketOrder()
                        {
                            TradeUnit = this.SelectedImplementation.AccountID,
                            Legs = legs.ConvertAll(i => new TRXBasketLeg()
                            {
                                Market = i.MarketType,
                                Symbol = i.Symbol,
                                Price = i.Price,
                                PriceType = i.GetPriceType(),
                                Quantity = i.Quantity,
                                Side = i.TRXSide,
                                HKStockLotType = i.GetOrderLotType(),
                                CreditPositionType = i.PositionType
                            }),
                            AlgoParameters = algoParams
                        });
                        foreach (var leg in legs)
                        {
                            leg.UnSubMarket();
                        }
                        // A null result means nothing is recorded. Otherwise Item1 is recorded as
                        // the refill's basket, named after the original with a "(补)" suffix.
                        if (res != null)
                        {
                            var history = new APIStructs.BasketOrderHistory()
                            {
                                BasketID = res.Item1,
                                BasketName = this.SelectedImplementation.BasketName + "(补)"
                            };
                            DataCoach.Instance.Add(history);

                            // Each ID in Item2 is recorded against the leg at the same index,
                            // found through IndexOf, which gives the position of the first equal
                            // ID.
                            foreach (var id in res.Item2)
                            {
                                history = new APIStructs.BasketOrderHistory()
                                {
                                    BasketID = id,
                                    BasketName = this.SelectedImplementation.BasketName + "(补)",
                                    BasketLegTemplateID = legs[res.Item2.IndexOf(id)].ID
                                };
                                DataCoach.Instance.Add(history);
                            }
                        }
                    };
                }, "创建订单"); 
            }
        }

        /// <summary>
        /// Works as a toggle. A basket that still has auto-cancel tasks left is stopped; otherwise
        /// it is handed to AutoCancelManager. TaskLeftCount is kept current by
        /// Instance_AutoCancelTaskChanged.
        /// </summary>
        void DoAutoCancelCommand(Implementation obj)
        {
            if (obj.TaskLeftCount > 0)
            {
                AutoCancelManager.Instance.Stop(obj);
                return;
            }
            AutoCancelManager.Instance.AddBasket(obj);
        }

        /// <summary>
        /// Cancels the selected basket at the batch level. It asks first only when the user's
        /// config requests prompts. Choosing not to be asked again runs noTipAction, which clears
        /// that setting for later cancels.
        /// </summary>
        void DoCancelBasketCommand()
        {
            // A missing user config makes this comparison false, so no prompt is shown.
            if (DataCoach.Instance.GetUserConfig()?.IsTipOnCancelOrder == true)
            {
                if (MessageBoxEx.Show($"是否对篮子名称: [{this.SelectedImplementation.BasketName}], 篮子编号: [{this.SelectedImplementation.BasketID}],进行撤单?", MessageBoxButton.YesNo, 
                    noTipAction:()=> DataCoach.Instance.GetUserConfig().IsTipOnCancelOrder = false) != MessageBoxResult.Yes)
                {
                    return;
                }
            }
            // Gathers the batch orders of every child, drops those already CANCELED, EXPIRED, NEW
            // or PENDING_CANCEL, and keeps their BasketIDs.
            var basketIDs = from i in this.SelectedImplementation.Children.SelectMany(i => i.BatchOrderMap)
                            select i.Value into i
                            where i.OrderStatus != TRXOrderStatus.CANCELED
                               && i.OrderStatus != TRXOrderStatus.EXPIRED
                               && i.OrderStatus != TRXOrderStatus.NEW
                               && i.OrderStatus != TRXOrderStatus.PENDING_CANCEL
                            select i.BasketID into basketID
                            select basketID;
            // Sends one cancel request per distinct BasketID. For example, five live orders spread
            // over baskets 7 and 9 give two requests.
            foreach(var basketID in basketIDs.Distinct())
            {
                // Every request uses the first child's TradeUnit, and 0 when the basket has no
                // children.
                var cb = new TRXBasketCancelRequest()
                {
                    BasketID = basketID,
                    TradeUnit = this.SelectedImplementation.Children.FirstOrDefault()?.TRXOrderReport.TradeUnit ?? 0
                };
                HttpChannel.CancelBasketOrders(cb);
            }
        }

        /// <summary>
        /// Cancels the ticked rows in the child list of the selected order, skipping rows that are
        /// not live. The query is deferred, so the loop and the Count in the toast each evaluate it
        /// again after the dialog.
        /// </summary>
        void DoCancelChildOrderCommand()
        {
            var orders = from i in this.SelectedImplementation.SelectedOrderInfo.Children
                         where i.IsSelected == true
                            && i.TRXOrderReport.OrderStatus != TRXOrderStatus.CANCELED
                            && i.TRXOrderReport.OrderStatus != TRXOrderStatus.EXPIRED
                            && i.TRXOrderReport.OrderStatus != TRXOrderStatus.NEW
                            && i.TRXOrderReport.OrderStatus != TRXOrderStatus.PENDING_CANCEL
                         select i;
            if (orders.IsEmpty())
            {
                Toast.Show("未选中可撤单订单");
                return;
            }
            // Same optional prompt as the other cancel commands; the noTipAction turns future
            // prompts off.
            if(DataCoach.Instance.GetUserConfig()?.IsTipOnCancelOrder == true)
            {
                if (MessageBoxEx.Show("是否撤单选中的订单?", MessageBoxButton.YesNo, 
                    noTipAction:()=> DataCoach.Instance.GetUserConfig().IsTipOnCancelOrder = false) != MessageBoxResult.Yes)
                {
                    return;
                }
            }
            // One CancelOrders request per order, using that order's own TradeUnit.
            foreach (var order in orders)
            {
                HttpChannel.CancelOrders(new TRXOrderCancelRequest()
                {
                    OrderID = order.OrderID,
                    TradeUnit = order.TRXOrderReport.TradeUnit
                });
            }
            Toast.Show($"撤销指令发送完成,共发出[{orders.Count()}]条撤单请求");
        }

        /// <summary>
        /// Cancels the live batch orders under each ticked parent row. ToList fixes the set before
        /// the dialog. Ticks are cleared when nothing qualifies and after sending, but kept if the
        /// user declines.
        /// </summary>
        void DoCancelOrderCommand()
        {
            var cancelOrders = (from i in this.SelectedImplementation.Children.Where(i => i.IsSelected == true)
                                from j in i.BatchOrderMap
                                select j.Value into i
                                where i.OrderStatus != TRXOrderStatus.CANCELED
                                   && i.OrderStatus != TRXOrderStatus.EXPIRED
                                   && i.OrderStatus != TRXOrderStatus.NEW
                                   && i.OrderStatus != TRXOrderStatus.PENDING_CANCEL
                                select i).ToList();
            if (cancelOrders.IsEmpty())
            {
                // Clearing the ticks also makes the selection-based can-execute checks false until
                // the user ticks rows again.
                this.SelectedImplementation.Children.ForEach(i => i.IsSelected = false);
                Toast.Show("未选中可撤单订单");
                return;
            }
            if (DataCoach.Instance.GetUserConfig()?.IsTipOnCancelOrder == true)
            {
                if (MessageBoxEx.Show("是否撤单选中的订单?", MessageBoxButton.YesNo,
                    noTipAction: () => DataCoach.Instance.GetUserConfig().IsTipOnCancelOrder = false) != MessageBoxResult.Yes)
                {
                    return;
                }
            }
            foreach(var order in cancelOrders)
            {
                HttpChannel.CancelOrders(new TRXOrderCancelRequest()
                {
                    OrderID = order.OrderID,
                    TradeUnit = order.TradeUnit
                });
            }
            this.SelectedImplementation.Children.ForEach(i => i.IsSelected = false);
            Toast.Show($"撤销指令发送完成,共发出[{cancelOrders.Count()}]条撤单请求");
        }

        /// <summary>
        /// Same flow as DoCancelOrderCommand, but it collects the reports of each ticked row's
        /// Children instead of its BatchOrderMap values.
        /// </summary>
        void DoCancelParentLegsCommand()
        {
            var cancelOrders = (from i in this.SelectedImplementation.Children.Where(i => i.IsSelected == true).SelectMany(i => i.Children)
                                select i.TRXOrderReport into i
                                where i.OrderStatus != TRXOrderStatus.CANCELED
                                  && i.OrderStatus != TRXOrderStatus.EXPIRED
                                  && i.OrderStatus != TRXOrderStatus.NEW
                                  && i.OrderStatus != TRXOrderStatus.PENDING_CANCEL
                                select i).ToList();
            if (cancelOrders.IsEmpty())
            {
                this.SelectedImplementation.Children.ForEach(i => i.IsSelected = false);
                Toast.Show("未找到任何可撤子单");
                return;
            }
            if (DataCoach.Instance.GetUserConfig()?.IsTipOnCancelOrder == true)
            {
                if (MessageBoxEx.Show("是否撤单选中母单的所有在途子单?", MessageBoxButton.YesNo, 
                    noTipAction:()=> DataCoach.Instance.GetUserConfig().IsTipOnCancelOrder = false) != MessageBoxResult.Yes)
                {
                    return;
                }
            }
            foreach (var order in cancelOrders)
            {
                HttpChannel.CancelOrders(new TRXOrderCancelRequest()
                {
                    OrderID = order.OrderID,
                    TradeUnit = order.TradeUnit
                });
            }
            this.SelectedImplementation.Children.ForEach(i => i.IsSelected = false);
            Toast.Show($"撤销指令发送完成,共发出[{cancelOrders.Count()}]条撤单请求");
        }

        /// <summary>
        /// Cancels one row. The command's can-execute check already rejects null rows and statuses
        /// that are not live, so only the optional prompt remains here.
        /// </summary>
        void DoCancelSingleOrderCommand(OrderInfo obj)
        {
            if (DataCoach.Instance.GetUserConfig()?.IsTipOnCancelOrder == true)
            {
                if (MessageBoxEx.Show("是否撤单代码:[" + obj.Stock.Symbol + "],名称:[" + obj.Stock.ShortName + "]?", MessageBoxButton.YesNo,
                    noTipAction: () => DataCoach.Instance.GetUserConfig().IsTipOnCancelOrder = false) != MessageBoxResult.Yes)
                {
                    return;
                }
            }
            HttpChannel.CancelOrders(new TRXOrderCancelRequest()
            {
                OrderID = obj.OrderID,
                TradeUnit = obj.TRXOrderReport.TradeUnit
            });
            // The toast appears right after the request is issued; no result from CancelOrders is
            // checked.
            Toast.Show("撤销执行成功");
        }

        /// <summary>
        /// Double-click handler with no can-execute check, so it tests for null and status itself.
        /// It always asks for confirmation, whatever the user's prompt setting, and uses
        /// CancelOrder rather than CancelOrders.
        /// </summary>
        void DoDoubleCancelOrderCommand(OrderInfo obj)
        {
            if (obj != null)
            {
                if (obj.TRXOrderReport.OrderStatus != TRXOrderStatus.CANCELED 
                 && obj.TRXOrderReport.OrderStatus != TRXOrderStatus.EXPIRED 
                 && obj.TRXOrderReport.OrderStatus != TRXOrderStatus.NEW 
                 && obj.TRXOrderReport.OrderStatus != TRXOrderStatus.PENDING_CANCEL)
                {
                    if (MessageBoxEx.Show($"是否撤销订单:[{obj.OrderID}]?", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                    {
                        HttpChannel.CancelOrder(new TRXOrderCancelRequest()
                        {
                            TradeUnit = obj.TRXOrderReport.TradeUnit,
                            OrderID = obj.OrderID
                        });
                        Toast.Show($"撤销订单:[{obj.OrderID}]已发出");
                    }
                }
                else
                {
                    // Rows that are CANCELED, EXPIRED, NEW or PENDING_CANCEL only produce a toast
                    // saying the order cannot be cancelled.
                    Toast.Show($"订单:[{obj.OrderID}]不可撤销");
                }
            }
        }

        /// <summary>
        /// Exports the grid to a file named after the grid's Tag, the basket name and the current
        /// time.
        /// </summary>
        void DoExportCommand(DataGrid obj)
        {
            // The doubled braces leave a literal {0} placeholder between the basket name and the
            // timestamp, which the switch fills in. For tag G and basket B, the default case gives
            // G_B_ followed by the yyyyMMdd_HHmmss time.
            var fileName = $"{obj.Tag}_{this.SelectedImplementation.BasketName}{{0}}_{DateTime.Now:yyyyMMdd_HHmmss}";
            switch (obj.GetExportName())
            {
                case null:
                    break;
                // The child-order grid puts the selected order's stock short name into the
                // placeholder. This needs SelectedOrderInfo and its Stock to be set.
                case "子单":
                    fileName = string.Format(fileName, this.SelectedImplementation.SelectedOrderInfo.Stock.ShortName);
                    break;
                default:
                    fileName = string.Format(fileName, string.Empty);
                    break;
            }
            ExcelHelper.ExportData(obj, fileName);
        }

        /// <summary>
        /// Direct refill. It uses the same check, confirmation and leg building as
        /// DoAlgoOrderCommand, but every leg must be LIMIT. The dialog and the sending run through
        /// DispatcherHelper.CheckBeginInvokeOnUI.
        /// </summary>
        void DoOrderCommand()
        {
            var checkResult = this.CheckOrders();
            if (!checkResult.IsEmpty())
            {
                Toast.Show(checkResult);
                return;
            }
            if(MessageBoxEx.Show("是否对[" + this.SelectedImplementation.BasketName + "进行直接补单]", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                LoadingView.Show(ct=> CreateLegs(), legs => 
                {
                    if (legs.IsEmpty())
                    {
                        Toast.Show("篮子中无可补单的订单");
                        return;
                    }
                    // A single leg with any other price type rejects the whole refill.
                    if (legs.Any(leg => leg.PriceType != Framework.PriceType.LIMIT))
                    {
                        Toast.Show("市价单不支持直接补单");
                        return;
                    }
                    DispatcherHelper.CheckBeginInvokeOnUI(() => 
                    {
                        foreach (var leg in legs)
                        {
                            leg.SubMarket();
                        }
                        if (UcDirectOrder.Show(legs) == true)
                        {
                            // Holds only the legs actually sent, in send order, so the IDs in
                            // res.Item2 are paired against this list instead of legs.
                            var sentLegs = new List<BasketLegTemplate>();
                            var res = HttpChannel.BasketOrders(new TRXBasketOrder()
                            {
                                TradeUnit = this.SelectedImplementation.AccountID,
                                Legs = legs.ConvertAll(i => 
                                {
                                    // The quantity is rounded down to whole lots when a trading
                                    // rule is found. For example, 1250 with lot size 100 gives
                                    // 1200, and 80 gives 0. Without a rule the quantity is sent
                                    // unchanged.
                                    var qty = i.Quantity;
                                    var lot = DataCoach.Instance.GetTradingRule(i.Stock?.TradingRuleCode ?? 0);
                                    if(lot != null && i.Quantity % lot.LotSize > 0)
                                    {
                                        qty = i.Quantity / lot.LotSize * lot.LotSize;
                                    }
                                    // Legs rounded to 0 are left out of sentLegs here and out of
                                    // the request by the Where after the cast, so both lists stay
                                    // aligned.
                                    if (qty > 0)
                                    {
                                        sentLegs.Add(i);
                                    }
                                    // TRXBasketLegEx is used so StrategyID travels with the leg.
                                    // It is then cast back to TRXBasketLeg for the Legs list.
                                    return new TRXBasketLegEx()
                                    {
                                        Market = i.MarketType,
                                        Symbol = i.Symbol,
                                        Price = i.Price,
                                        PriceType = i.GetPriceType(),
                                        Quantity = qty,
                                        Side = i.TRXSide,
                                        HKStockLotType = i.GetOrderLotType(),
                                        CreditPositionType = i.PositionType,
                                        StrategyID = i.StrategyID
                                    };
                                }).Cast<TRXBasketLeg>().Where(i => i.Quantity > 0).ToList()
                            });
                            // Unsubscribes every leg, including the ones dropped for zero
                            // quantity.
                            foreach (var leg in legs)
                            {
                                leg.UnSubMarket();
                            }
                            if (res != null)
                            {
                                var history = new APIStructs.BasketOrderHistory()
                                {
                                    BasketID = res.Item1,
                                    BasketName = this.SelectedImplementation.BasketName + "(补)"
                                };
                                DataCoach.Instance.Add(history);

                                foreach (var id in res.Item2)
                                {
                                    // Records each returned ID against the sent leg at the same
                                    // position.
                                    history = new APIStructs.BasketOrderHistory()
                                    {
                                        BasketID = id,
                                        BasketName = this.SelectedImplementation.BasketName + "(补)",
                                        BasketLegTemplateID = sentLegs[res.Item2.IndexOf(id)].ID
                                    };
                                    DataCoach.Instance.Add(history);
                                }
                            }
                        }
                    });
                }, "创建订单");
            }
        }

        /// <summary>
        /// After confirmation, resumes only ticked children whose report status is SUSPENDED; no
        /// request is sent for any other row.
        /// </summary>
        void DoResumeAlgoOrderCommand()
        {
            if (MessageBoxEx.Show("是否恢复选中的算法篮子", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                foreach (var order in this.SelectedImplementation.Children.Where(i=> i.IsSelected == true && i.TRXOrderReport.OrderStatus == TRXOrderStatus.SUSPENDED))
                {
                    HttpChannel.ResumeAlgoOrder(new TRXAlgoOrderResumeRequest()
                    {
                        TradeUnit = order.TRXOrderReport.TradeUnit,
                        OrderID = order.TRXOrderReport.OrderID
                    });
                }
            }
        }

        /// <summary>
        /// IsPlaying decides both the prompt wording and the action. A playing basket has every
        /// child suspended; otherwise every child is resumed. No status filter is applied.
        /// </summary>
        void DoStopOrPlayBasketCommand(Implementation obj)
        {
            if (MessageBoxEx.Show("是否"+ (obj.IsPlaying ? "暂停" : "恢复") + "算法篮子[" + obj.BasketName + "]", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                foreach (var order in obj.Children)
                {
                    if (obj.IsPlaying)
                    {
                        HttpChannel.SuspendAlgoOrder(new TRXAlgoOrderSuspendRequest()
                        {
                            TradeUnit = order.TRXOrderReport.TradeUnit,
                            OrderID = order.TRXOrderReport.OrderID
                        });
                    }
                    else
                    {
                        HttpChannel.ResumeAlgoOrder(new TRXAlgoOrderResumeRequest()
                        {
                            TradeUnit = order.TRXOrderReport.TradeUnit,
                            OrderID = order.TRXOrderReport.OrderID
                        });
                    }
                }
            }
        }

        /// <summary>
        /// After confirmation, suspends every ticked child whose status is not PENDING_CANCEL,
        /// CANCELED, EXPIRED or NEW.
        /// </summary>
        void DoSuspendAlgoOrderCommand()
        {
            if(MessageBoxEx.Show("是否挂起选中的算法篮子", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                foreach(var order in this.SelectedImplementation.Children.Where(i=> 
                i.IsSelected == true 
                && i.TRXOrderReport.OrderStatus != TRXOrderStatus.PENDING_CANCEL
                && i.TRXOrderReport.OrderStatus != TRXOrderStatus.CANCELED
                && i.TRXOrderReport.OrderStatus != TRXOrderStatus.EXPIRED
                && i.TRXOrderReport.OrderStatus != TRXOrderStatus.NEW))
                {
                    HttpChannel.SuspendAlgoOrder(new TRXAlgoOrderSuspendRequest()
                    {
                        TradeUnit = order.TRXOrderReport.TradeUnit,
                        OrderID = order.TRXOrderReport.OrderID
                    });
                }
            }
        }

        /// <summary>
        /// Binds each command to its handler. The can-execute lambdas read the current selection
        /// and tick state each time they are queried, rather than capturing values at construction.
        /// </summary>
        void InitCommand()
        {
            this.DoubleCancelOrderCommand = new RelayCommand<OrderInfo>(this.DoDoubleCancelOrderCommand);
            this.CancelBasketCommand = new RelayCommand(this.DoCancelBasketCommand, () =>
            {
                return this.SelectedImplementation != null;
            });
            this.CancelOrderCommand = new RelayCommand(this.DoCancelOrderCommand, () =>
            {
                return this.SelectedImplementation != null 
                    && this.SelectedImplementation.Children.Any(i => i.IsSelected == true);
            });
            this.CancelParentLegsCommand = new RelayCommand(this.DoCancelParentLegsCommand, () =>
            {
                return this.SelectedImplementation != null
                    && this.SelectedImplementation.Children.Any(i => i.IsSelected == true);
            });
            // Requires a selected order with at least one ticked child row; the IsEmpty test comes
            // before the Any over the same children.
            this.CancelChildOrderCommand = new RelayCommand(this.DoCancelChildOrderCommand, () =>
            {
                return this.SelectedImplementation != null 
                    && this.SelectedImplementation.SelectedOrderInfo != null
                    && !this.SelectedImplementation.SelectedOrderInfo.Children.IsEmpty() 
                    && this.SelectedImplementation.SelectedOrderInfo.Children.Any(i => i.IsSelected == true);
            });
            // Enables single-row cancel only for a non-null row whose status is not CANCELED,
            // EXPIRED, NEW or PENDING_CANCEL.
            this.CancelSingleOrderCommand = new RelayCommand<OrderInfo>(this.DoCancelSingleOrderCommand, (order) => 
            {
                return order != null
                   && (order.TRXOrderReport?.OrderStatus != TRXOrderStatus.CANCELED
                   && order.TRXOrderReport?.OrderStatus != TRXOrderStatus.EXPIRED
                   && order.TRXOrderReport?.OrderStatus != TRXOrderStatus.NEW
                   && order.TRXOrderReport?.OrderStatus != TRXOrderStatus.PENDING_CANCEL);
            });
            this.StopOrPlayBasketCommand = new RelayCommand<Implementation>(this.DoStopOrPlayBasketCommand);
            this.SuspendAlgoOrderCommand = new RelayCommand(this.DoSuspendAlgoOrderCommand, () =>
            {
                return this.SelectedImplementation != null
                    && this.SelectedImplementation.Children.Any(i => i.IsSelected == true);
            });
            this.ResumeAlgoOrderCommand = new RelayCommand(this.DoResumeAlgoOrderCommand, () =>
            {
                return this.SelectedImplementation != null
                    && this.SelectedImplementation.Children.Any(i => i.IsSelected == true);
            });
            this.AlgoOrderCommand = new RelayCommand(this.DoAlgoOrderCommand, () =>
             {
                 return this.SelectedImplementation != null;
             });
            this.OrderCommand = new RelayCommand(this.DoOrderCommand, () =>
            {
                return this.SelectedImplementation != null;
            });
            this.ExportCommand = new RelayCommand<DataGrid>(this.DoExportCommand);
            // The lambda parameter named SelectedImplementation is the command parameter, not the
            // property of the same name, which it hides inside the lambda.
            this.AutoCancelCommand = new RelayCommand<Implementation>(this.DoAutoCancelCommand,
                SelectedImplementation => SelectedImplementation?.BasketType == BasketType.Noraml && SelectedImplementation.Children.Any(j => j.TRXOrderReport.CumQty < j.TRXOrderReport.Quantity));
        }

        /// <summary>
        /// Creates the list and listens for auto-cancel task changes, so progress updates for
        /// baskets reach the rows.
        /// </summary>
        void InitProperty()
        {
            this.ImplementationList = new DispatcherObservableCollection<Implementation>();
            AutoCancelManager.Instance.AutoCancelTaskChanged += new AutoCancelTaskChangedHandler(this.Instance_AutoCancelTaskChanged);
        }

        /// <summary>
        /// SubEvent handlers receive whole lists during bulk loading. SubSingleEvent handlers
        /// receive one item together with a DataOp.
        /// </summary>
        void InitSubEvent()
        {
            DataCoach.Instance.SubEvent<OrderInfo>(this.OnTRXOrderReportList);
            DataCoach.Instance.SubEvent<TRXTradeReportList>(this.OnTRXTradeReportList);
            DataCoach.Instance.SubSingleEvent<OrderInfo>(this.OnTRXOrderReport);
            DataCoach.Instance.SubSingleEvent<TRXTradeReport>(this.OnTRXTradeReport);
        }

        /// <summary>
        /// Finds the basket whose ClientBasketID matches the task, either on the row or on any of
        /// its batch orders, and copies the remaining count. TaskCount keeps the first total seen
        /// while work remains and goes back to 0 once nothing is left, so the next run picks up its
        /// own total. For example, events with 5, 3 and 0 left and a total of 5 give TaskCount 5, 5
        /// and 0.
        /// </summary>
        void Instance_AutoCancelTaskChanged(AutoCancelTask autoCancelTask)
        {
            var implementation = this.ImplementationList.FirstOrDefault(i =>
                i.ClientBasketID == autoCancelTask.ClientBasketID || i.Children.SelectMany(j => j.BatchOrderMap).Any(j => j.Value.ClientBasketID == autoCancelTask.ClientBasketID));
            if (implementation != null)
            {
                implementation.TaskLeftCount = autoCancelTask.TaskLeftCount;
                if (autoCancelTask.TaskLeftCount > 0)
                {
                    if (implementation.TaskCount == 0)
                    {
                        implementation.TaskCount = autoCancelTask.TaskCount;
                    }
                }
                else
                {
                    implementation.TaskCount = 0;
                }
            }
        }

        /// <summary>
        /// Merges one order report into its basket row. It then selects a pending new basket once
        /// that basket's row exists.
        /// </summary>
        void OnTRXOrderReport(OrderInfo obj, DataOp? dataOp)
        {
            Implementation.UpdateImplementationOrder(this.ImplementationList, obj);
            if (UserNewBasketID > 0)
            {
                var currenImplementation = this.ImplementationList.FirstOrDefault(i => i.ClientBasketID == ImplementationVM.UserNewBasketID);
                if (currenImplementation != null)
                {
                    this.SelectedImplementation = currenImplementation;
                    ImplementationVM.UserNewBasketID = 0;
                }
            }
        }

        /// <summary>
        /// Merges a bulk list of order reports in parallel with PLINQ, at twice the processor
        /// count, so UpdateImplementationOrder runs on several threads against the same list at
        /// once. Descriptions are then computed once per row after the merge, and the first row, or
        /// null for an empty list, becomes the selection.
        /// </summary>
        void OnTRXOrderReportList(List<OrderInfo> obj)
        {
            int processCount = Environment.ProcessorCount;
            int degreeOfParallelism = processCount * 2;
            AppLog.ShellLogger.Info($"basket order report list start, count: {obj.Count}, processorCount: {processCount}, degreeOfParallelism: {degreeOfParallelism}");
            obj.AsParallel().WithDegreeOfParallelism(degreeOfParallelism).ForAll(order =>
            {
                Implementation.UpdateImplementationOrder(this.ImplementationList, order);
            });
            // Raises the change notification for the whole list once the parallel merge has
            // finished.
            this.RaisePropertyChanged(() => ImplementationList);

            AppLog.ShellLogger.Info($"basket order report list complated,list count:{this.ImplementationList.Count}");
            AppLog.ShellLogger.Info("basket order report description start");
            foreach(var implementation in this.ImplementationList)
            {
                implementation.InternalSetDescription();
            }
            this.SelectedImplementation = this.ImplementationList?.FirstOrDefault();
            AppLog.ShellLogger.Info("basket order report description complated");
        }

        /// <summary>
        /// Attaches one live trade to its basket. Trades with BasketID 0 or below, or already in
        /// TradeHasMap, are ignored. The row is found by BasketID or by the trade's OrderID in any
        /// child's batch order map.
        /// </summary>
        void OnTRXTradeReport(TRXTradeReport item, DataOp? dataOp)
        {
            if (item.BasketID > 0 && !this.TradeHasMap.ContainsKey(item.TradeID))
            {
                var implementation = this.ImplementationList.FirstOrDefault(i => i.BasketID == item.BasketID ||
                  i.Children.Any(j => j.BatchOrderMap.ContainsKey(item.OrderID)));
                // Only an attached trade is marked as seen, so the bulk load still attaches one
                // whose basket was not listed yet.
                if (implementation != null && this.TradeHasMap.TryAdd(item.TradeID, item))
                {
                    var trade = new TradeReport()
                    {
                        TRXTradeReport = item,
                    };
                    // Locking on the row object serializes this addition with the bulk handler,
                    // which locks the same row before adding.
                    lock (implementation)
                    {
                        implementation.TradeReportList.Add(trade);
                    }
                    // Here the description is refreshed after every single trade; the bulk handler
                    // refreshes all rows once at the end.
                    implementation.InternalSetDescription();
                }
            }
        }

        /// <summary>
        /// Attaches bulk trade lists. Each trade ID is claimed in TradeHasMap before its basket is
        /// looked up, so a trade repeated within one parallel batch is added only once. No BasketID
        /// check is made here.
        /// </summary>
        void OnTRXTradeReportList(List<TRXTradeReportList> obj)
        {
            foreach (var record in obj)
            {
                // Trades within one record are processed in parallel, while records themselves are
                // handled one after another.
                int degreeOfParallelism = Environment.ProcessorCount * 2;
                record.Trades.AsParallel().WithDegreeOfParallelism(degreeOfParallelism).ForAll(item =>
                {
                    if (!this.TradeHasMap.TryAdd(item.TradeID, item))
                    {
                        return;
                    }
                    var implementation = this.ImplementationList.FirstOrDefault(i => i.BasketID == item.BasketID ||
                      i.Children.Any(j => j.BatchOrderMap.ContainsKey(item.OrderID)));
                    if (implementation != null)
                    {
                        var trade = new TradeReport()
                        {
                            TRXTradeReport = item,
                        };
                        lock (implementation)
                        {
                            implementation.TradeReportList.Add(trade);
                        }
                    }
                });
            }
            // Recomputes the description of every row once all records are attached, so totals
            // reflect the complete trade lists.
            foreach (var implementation in this.implementationList)
            {
                implementation.InternalSetDescription();
            }
        }
    }
}
