/*
 * Shows T0 strategy instructions in a grid, keeps them current from pushed data, and sends stop,
 * suspend, resume and close-out requests for the selected strategy or its legs. Instructions come
 * from three places: the cached snapshot read at construction, pushed instructions, and successful
 * instruction reports. All three go through OnStrategyTemplate, which on the UI thread either
 * merges into an existing row or adds a new one, keyed by strategy id in dicts. SelectedItem
 * drives two lazily built child views whose filters match orders and trades to the selected
 * strategy id, and every command reads SelectedItem at the moment it runs.
 */
using com.cytatix.jalratra.common.netcomm.proto;
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Prism.Commands;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using AccountType = GALRETRA.UI.Structs.AccountType;

namespace GALRETRA.UI.Controls.T0
{
    public class StrategyInstructionViewModel : BaseViewModel
    {
        //策略模板
        private readonly ConcurrentDictionary<long, StrategyInstructionEx> dicts
            = new ConcurrentDictionary<long, StrategyInstructionEx>();

        /// <summary>
        /// Holds the same StrategyInstructionEx objects that dicts maps by strategy id, so an
        /// update made through dicts changes the visible row in place; the two must be cleared and
        /// filled together.
        /// </summary>
        private DispatcherObservableCollection<StrategyInstructionEx> dataSource;

        /// <summary>
        /// Handlers are subscribed before the cached instructions are replayed as ADD. An
        /// instruction seen by both paths becomes an in-place Set on the second pass instead of a
        /// second row, because OnStrategyTemplate checks dicts first.
        /// </summary>
        public StrategyInstructionViewModel()
        {
            this.QueryCommand = new DelegateCommand<object>(OnQuery);
            this.StopCommand = new DelegateCommand<object>(OnStop);
            this.ResumeCommand = new DelegateCommand<object>(OnResume);
            this.StopAllCommand = new DelegateCommand<object>(OnStopAll);
            this.StopInstructCommand = new DelegateCommand<object>(OnStopInstruct);
            this.SuspendedCommand = new DelegateCommand<object>(OnSuspended);
            this.SuspendedAllCommand = new DelegateCommand<object>(OnSuspendedAll);
            this.RevertCommand = new DelegateCommand<object>(OnRevert);
            this.ResumeAllCommand = new DelegateCommand<object>(OnResumeAll);
            DataCoach.Instance.SubSingleEvent<StrategyInstruction>(OnStrategyTemplate);
            DataCoach.Instance.SubSingleEvent<StrategyInstructionReport>(OnStrategyReport);
            DataCoach.Instance.SubSingleEvent<StrategyActionReject>(OnStrategyActionReject);
            DataCoach.Instance.GetData<StrategyInstruction>().ForEach(x => OnStrategyTemplate(x, DataOp.ADD));
        }

        public OrderInfoViewModel OrderInfoViewModel
        {
            get
            {
                if (orderInfoViewModel == null)
                {
                    // Built on first read. The predicate admits an order report only when it is a
                    // T0 strategy report whose StrategyID text equals the selected strategy's id
                    // as a string; for example, StrategyId 1024 matches "1024". With no selection
                    // nothing passes.
                    orderInfoViewModel = new OrderInfoViewModel(x =>
                    {
                        if (SelectedItem == null)
                        {
                            return false;
                        }
                        //策略回报
                        if (x.TRXOrderReport.StrategyType == TRXStrategyType.T0Strategy)
                        {
                            if (this.SelectedItem.StrategyId.ToString() == x.TRXOrderReport.StrategyID)
                            {
                                return true;
                            }
                        }
                        return false;
                    });
                    orderInfoViewModel.AccountType = AccountType.Stock;
                    orderInfoViewModel.OrderPanelVisibility = Visibility.Collapsed;
                }
                return orderInfoViewModel;
            }
            set
            {
                Set(() => this.OrderInfoViewModel, ref orderInfoViewModel, value);
            }
        }

        public TradeReportViewModel TradeReportViewModel
        {
            get
            {
                if (tradeReportViewModel == null)
                {
                    // Same lazy pattern as the order view. Items that are not TRXTradeReportEx are
                    // rejected, and the rest pass when their StrategyID text equals the selected
                    // id as a string; unlike the order filter, no strategy-type check is made.
                    tradeReportViewModel = new TradeReportViewModel(x =>
                    {
                        if (SelectedItem == null)
                        {
                            return false;
                        }
                        TRXTradeReportEx tRXTradeReportEx = x as TRXTradeReportEx;
                        if (tRXTradeReportEx == null)
                        {
                            return false;
                        }
                        if (this.SelectedItem.StrategyId.ToString() != tRXTradeReportEx.StrategyID)
                        {
                            return false;
                        }
                        return true;
                    });
                }
                return tradeReportViewModel;
            }
            set
            {
                Set(() => this.TradeReportViewModel, ref tradeReportViewModel, value);
            }
        }

        public ICommand RevertCommand { get; private set; }

        /// <summary>
        /// 全部暂停
        /// </summary>
        public ICommand SuspendedAllCommand { get; private set; }

        public DispatcherObservableCollection<StrategyInstructionEx> DataSource
        {
            get
            {
                if (dataSource == null)
                {
                    dataSource = new DispatcherObservableCollection<StrategyInstructionEx>();
                }
                return dataSource;
            }
            set { Set(() => DataSource, ref dataSource, value); }
        }

        public ICommand QueryCommand { get; private set; }

        private StrategyInstructionEx selectedItem;
        private List<StrategyInstructionLegEx> stopLegSource;
        private OrderInfoViewModel orderInfoViewModel;
        private TradeReportViewModel tradeReportViewModel;

        public StrategyInstructionEx SelectedItem
        {
            get { return selectedItem; }
            set
            {
                // Setting the selection refreshes both child views so their filters run again
                // against the new strategy. Setting it to null skips the refresh, so the previous
                // strategy's orders and trades stay shown.
                Set(() => SelectedItem, ref selectedItem, value);
                OnStrategyInstructionExChanged();
            }
        }

        public ICommand StopAllCommand { get; private set; }

        public ICommand StopCommand { get; private set; }
        public ICommand StopInstructCommand { get; private set; }

        /// <summary>
        /// Filled by OnStop and OnStopAll just before the confirmation dialog opens. The dialog's
        /// content gets this view model as DataContext, so this list holds the legs about to be
        /// stopped.
        /// </summary>
        public List<StrategyInstructionLegEx> StopLegSource
        {
            get { return stopLegSource; }
            set { Set(() => StopLegSource, ref stopLegSource, value); }
        }

        public ICommand SuspendedCommand { get; private set; }

        public ICommand ResumeCommand { get; private set; }

        public ICommand ResumeAllCommand { get; private set; }

        //一键平仓
        private void OnRevert(object o)
        {
            // Validation failures are thrown so that the single catch below logs them and shows
            // the message as a toast. The dialog opens only when every lookup succeeds and at
            // least one item is built.
            try
            {
                if (SelectedItem == null || SelectedItem.LegSource == null)
                {
                    return;
                }

                // Any status other than stopped or complete, for example normal or suspended,
                // aborts here, and the message reaches the user through the catch.
                if (SelectedItem.Status != StrategyStatusType.StrategyStatusStopped && SelectedItem.Status != StrategyStatusType.StrategyStatusComplete)
                {
                    throw new Exception("当前状态无法一键平仓，请停止策略后再执行此操作");
                }

                CsrAccount csrAccount = TradeProxy.Instance.GetCsrAccount(SelectedItem.Account);
                if (csrAccount == null)
                {
                    throw new Exception(string.Format("无法获取账号信息AccountId:{0}", SelectedItem.Account));
                }

                CsrProduct csrProduct = TradeProxy.Instance.GetCsrProductByAccountId(SelectedItem.Account);
                if (csrAccount == null)
                {
                    throw new Exception(string.Format("无法获取产品信息AccountId:{0}", SelectedItem.Account));
                }

                var traSecFund = TradeProxy.Instance.GetTraSecFundByAccountID(SelectedItem.Account);
                if (traSecFund == null)
                {
                    throw new Exception(string.Format("无法获取账号信息AccountId:{0}", SelectedItem.Account));
                }

                List<ReverViewItem> reverViewItems = new List<ReverViewItem>();

                // Each leg yields at most one close-out item. A leg is left out when it has no
                // position record, no net quantity, or less than one whole lot of net quantity.
                foreach (var item in SelectedItem.LegSource)
                {
                    TRXPosition position = DataCoach.Instance.GetPostion(item.Stock.Symbol,
                        selectedItem.Account,
                        item.Stock.Destination.Value);
                    if (position == null)
                    {
                        continue;
                    }

                    //方向(买入还是卖出)
                    TRXSide tRXSide = TRXSide.UNKNOWN;
                    //对向开仓的数量
                    long qty = item.TotalBuyQty - item.TotalSellQty;
                    // A leg whose buys and sells cancel out needs no order.
                    if (qty == 0)
                    {
                        continue;
                    }
                    // Net quantity is bought minus sold. For example, 300 bought and 100 sold
                    // gives 200, closed on the leg's Side; 100 bought and 400 sold gives -300,
                    // closed on OtherSide with quantity 300 after Math.Abs.
                    if (qty > 0)
                    {
                        tRXSide = com.galretra.api.impl.Utils.Convert(item.Side);
                    }
                    else
                    {
                        tRXSide = com.galretra.api.impl.Utils.Convert(item.OtherSide);//使用代理智能单,OtherSide
                    }
                    qty = Math.Abs(qty);

                    //最小交易量
                    long lotSize = 100;
                    // The trading rule's LotSize replaces the default of 100 when a rule is found.
                    // A LotSize of 0 would make the modulo below throw, and the catch would report
                    // that.
                    var tirading = DataCoach.Instance.GetTradingRule(item.Stock.TradingRuleCode);
                    if (tirading != null)
                    {
                        lotSize = tirading.LotSize;
                    }

                    // The quantity is rounded down to whole lots, and IsAdjust marks that a
                    // remainder was dropped. With lot 100, qty 250 gives lotQty 200 and IsAdjust
                    // true, and qty 300 gives 300 and false. Qty 50 gives lotQty 0, so that leg is
                    // skipped.
                    long adjustQty = qty % lotSize == 0 ? 0 : lotSize;
                    long lotQty = qty / lotSize * lotSize;
                    if (lotQty != 0)
                    {
                        reverViewItems.Add(new ReverViewItem
                        {
                            Side = tRXSide,
                            Quantity = lotQty,
                            Position = position,
                            IsAdjust = adjustQty > 0,
                            CreditPositionType = com.galretra.api.impl.Utils.Convert(item.CreditPositionType)
                        });
                    }
                }

                // If no leg produced an item, the dialog is not opened.
                if (reverViewItems.IsEmpty())
                {
                    Toast.Show("无需要委托的证券");
                    return;
                }

                // The dialog's view model is taken from the view's own DataContext and is filled
                // with the account, product, fund and items before the modal ShowDialog call.
                RevertView reverView = new RevertView();
                RevertViewModel reverViewModel = (RevertViewModel)reverView.DataContext;
                reverViewModel.TraSecFund = traSecFund;
                reverViewModel.Account = csrAccount;
                reverViewModel.Product = csrProduct;
                reverViewModel.ItemsSource = reverViewItems;
                reverView.ShowDialog();
            }
            catch (Exception ex)
            {
                AppLog.ShellLogger.Error("T0一键平仓异常:" + ex.Message);
                Toast.Show(ex.Message);
            }
        }

        /// <summary>
        /// Shows the server's rejection text for a requested action; the grid is left unchanged.
        /// </summary>
        private void OnStrategyActionReject(StrategyActionReject arg1, DataOp? arg2)
        {
            if (arg1 != null)
            {
                Toast.Show(arg1.Text);
            }
        }

        /// <summary>
        /// A failed report only shows its text. A successful one that carries an instruction goes
        /// through the same merge path as pushed instructions, with the same DataOp.
        /// </summary>
        private void OnStrategyReport(StrategyInstructionReport arg1, DataOp? arg2)
        {
            if (arg1 == null)
                return;

            if (!arg1.IsSuccess)
            {
                Toast.Show(arg1.Text);
                return;
            }

            if (arg1.Instruction != null)
            {
                OnStrategyTemplate(arg1.Instruction, arg2);
            }
        }

        //订单确认界面
        private bool OnOrderConfirmView(object o)
        {
            // The command parameter must be the confirmation content control; anything else
            // returns false, which callers treat as cancel. Giving the control this view model as
            // DataContext lets it show StopLegSource and SelectedItem; a 300 by 300 modal dialog
            // then hosts it, and its Result decides whether the stop goes ahead.
            var con = o as System.Windows.Controls.Control;
            if (con == null)
            {
                return false;
            }
            con.DataContext = this;

            var orderConfirmView = new OrderConfirmView();
            orderConfirmView.Width = 300;
            orderConfirmView.Height = 300;
            orderConfirmView.ContentView = o;
            orderConfirmView.Title = "停止提示";
            orderConfirmView.ShowDialog();
            return orderConfirmView.Result;
        }

        /// <summary>
        /// The dictionary and the grid are cleared together before the query is sent, so
        /// instructions that come back are added as fresh rows instead of being merged into objects
        /// that are no longer shown.
        /// </summary>
        private void OnQuery(object o)
        {
            dicts.Clear();
            DataSource.Clear();
            HttpChannel.QueryT0Strategy();
        }

        /// <summary>
        /// Stops only the checked legs of the selected strategy, sending one request per leg with
        /// its StrategyLegId. Nothing is sent if no leg is checked or the dialog is not confirmed.
        /// </summary>
        private void OnStop(object o)
        {
            if (SelectedItem == null)
            {
                return;
            }
            StopLegSource = SelectedItem.LegSource.Where(x => x.IsChecked).ToList();
            if (StopLegSource.Count == 0)
            {
                return;
            }

            if (!OnOrderConfirmView(o))
            {
                return;
            }

            foreach (var item in SelectedItem.LegSource)
            {
                // Each send has its own try, so a failure on one leg is logged and shown as a
                // toast while the remaining legs are still sent.
                try
                {
                    if (!item.IsChecked)
                    {
                        continue;
                    }
                    HttpChannel.T0SendStrategyInstructionAction(new TRXStrategyInstructionActionRequest
                    {
                        ActionType = TRXStrategyActionType.StrategyStopAction,
                        StrategyLegId = item.StrategyLegId,
                        StrategyId = SelectedItem.StrategyId,
                        TradeUnit = SelectedItem.Account
                    });
                }
                catch (Exception ex)
                {
                    AppLog.ShellLogger.Error(ex);
                    Toast.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Like OnStop but for every leg regardless of IsChecked. It still sends one leg-level stop
        /// request per leg rather than a single strategy-level request.
        /// </summary>
        private void OnStopAll(object o)
        {
            if (SelectedItem == null || SelectedItem.LegSource.IsNullOrEmpty())
            {
                return;
            }

            StopLegSource = SelectedItem.LegSource.ToList();
            if (!OnOrderConfirmView(o))
            {
                return;
            }

            foreach (var item in SelectedItem.LegSource)
            {
                try
                {
                    HttpChannel.T0SendStrategyInstructionAction(new TRXStrategyInstructionActionRequest
                    {
                        ActionType = TRXStrategyActionType.StrategyStopAction,
                        StrategyLegId = item.StrategyLegId,
                        StrategyId = SelectedItem.StrategyId,
                        TradeUnit = SelectedItem.Account
                    });
                }
                catch (Exception ex)
                {
                    AppLog.ShellLogger.Error(ex);
                    Toast.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Suspends checked legs that are in normal status, one request per leg; other legs are
        /// skipped without a message. The prompt defaults to No, so only an explicit Yes goes
        /// ahead.
        /// </summary>
        private void OnSuspended(object o)
        {
            if (SelectedItem == null || SelectedItem.LegSource.IsNullOrEmpty())
            {
                return;
            }

            if (MessageBoxEx.Show("确定暂停策略?\r\n模板ID:{0}\r\n模板名称:{1}".F(SelectedItem.StrategyId, SelectedItem.StrategyName), "提示",
                MessageBoxButton.YesNo, MessageBoxImage.Asterisk, MessageBoxResult.No) != MessageBoxResult.Yes)
            {
                return;
            }

            // The loop iterates a ToList copy, so changes to LegSource while requests are being
            // sent do not disturb the enumeration.
            foreach (var item in SelectedItem.LegSource.ToList())
            {
                try
                {
                    if (item.Status != StrategyStatusType.StrategyStatusNormal || !item.IsChecked)
                    {
                        continue;
                    }
                    HttpChannel.T0SendStrategyInstructionAction(new TRXStrategyInstructionActionRequest
                    {
                        ActionType = TRXStrategyActionType.StrategySuspendAction,
                        StrategyLegId = item.StrategyLegId,
                        StrategyId = SelectedItem.StrategyId,
                        TradeUnit = SelectedItem.Account
                    });
                }
                catch (Exception ex)
                {
                    AppLog.ShellLogger.Error(ex);
                    Toast.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Strategy-level suspend: the request carries no StrategyLegId and is sent only while the
        /// whole strategy is in normal status.
        /// </summary>
        private void OnSuspendedAll(object o)
        {
            if (SelectedItem == null || SelectedItem.LegSource.IsNullOrEmpty())
            {
                return;
            }

            if (SelectedItem.Status != StrategyStatusType.StrategyStatusNormal)
            {
                Toast.Show("当前状态无法暂停");
                return;
            }

            if (MessageBoxEx.Show(@"确定暂停策略?
策略ID:{0}
策略名称:{1}".F(SelectedItem.StrategyId, SelectedItem.StrategyName), "提示",
                MessageBoxButton.YesNo, MessageBoxImage.Asterisk, MessageBoxResult.No) != MessageBoxResult.Yes)
            {
                return;
            }

            HttpChannel.T0SendStrategyInstructionAction(new TRXStrategyInstructionActionRequest
            {
                StrategyId = this.SelectedItem.StrategyId,
                TradeUnit = this.SelectedItem.Account,
                ActionType = TRXStrategyActionType.StrategySuspendAction
            });
        }

        /// <summary>
        /// Strategy-level resume, the counterpart of OnSuspendedAll, allowed only while the
        /// strategy is suspended; it also carries no leg id.
        /// </summary>
        private void OnResumeAll(object o)
        {
            if (SelectedItem == null || SelectedItem.LegSource.IsNullOrEmpty())
            {
                return;
            }

            if (SelectedItem.Status != StrategyStatusType.StrategyStatusSuspended)
            {
                Toast.Show("当前状态无法恢复");
                return;
            }

            if (MessageBoxEx.Show(@"确定恢复策略?
策略ID:{0}
策略名称:{1}".F(SelectedItem.StrategyId, SelectedItem.StrategyName), "提示",
                MessageBoxButton.YesNo, MessageBoxImage.Asterisk, MessageBoxResult.No) != MessageBoxResult.Yes)
            {
                return;
            }

            HttpChannel.T0SendStrategyInstructionAction(new TRXStrategyInstructionActionRequest
            {
                StrategyId = this.SelectedItem.StrategyId,
                TradeUnit = this.SelectedItem.Account,
                ActionType = TRXStrategyActionType.StrategyResumeAction
            });
        }

        /// <summary>
        /// Resumes checked legs one by one. A checked leg that is not suspended gets a toast and is
        /// skipped while the others continue.
        /// </summary>
        private void OnResume(object o)
        {
            if (SelectedItem == null || SelectedItem.LegSource.IsNullOrEmpty())
            {
                return;
            }

            if (MessageBoxEx.Show(@"确定恢复策略?
策略ID:{0}
策略名称:{1}".F(SelectedItem.StrategyId, SelectedItem.StrategyName), "提示",
                MessageBoxButton.YesNo, MessageBoxImage.Asterisk, MessageBoxResult.No) != MessageBoxResult.Yes)
            {
                return;
            }
            foreach (var item in SelectedItem.LegSource.ToList())
            {
                try
                {
                    if (!item.IsChecked)
                    {
                        continue;
                    }
                    if (item.Status != StrategyStatusType.StrategyStatusSuspended)
                    {
                        Toast.Show("{0}当前状态无法暂停".F(item.StrategyId));
                        continue;
                    }
                    HttpChannel.T0SendStrategyInstructionAction(new TRXStrategyInstructionActionRequest
                    {
                        ActionType = TRXStrategyActionType.StrategyResumeAction,
                        StrategyLegId = item.StrategyLegId,
                        StrategyId = SelectedItem.StrategyId,
                        TradeUnit = SelectedItem.Account
                    });
                }
                catch (Exception ex)
                {
                    AppLog.ShellLogger.Error(ex);
                    Toast.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Strategy-level stop without a leg id. Unlike the leg commands it does not look at
        /// LegSource, and it is refused only for complete or stopped strategies, so normal and
        /// suspended ones can be stopped.
        /// </summary>
        private void OnStopInstruct(object o)
        {
            if (SelectedItem == null)
            {
                return;
            }
            if (SelectedItem.Status == StrategyStatusType.StrategyStatusComplete ||
                SelectedItem.Status == StrategyStatusType.StrategyStatusStopped)
            {
                Toast.Show("当前状态无法停止!");
                return;
            }
            if (MessageBoxEx.Show(@"确定停止策略?
策略ID:{0}
策略名称:{1}".F(SelectedItem.StrategyId, SelectedItem.StrategyName), "提示",
                MessageBoxButton.YesNo, MessageBoxImage.Asterisk, MessageBoxResult.No) != MessageBoxResult.Yes)
            {
                return;
            }
            try
            {
                HttpChannel.T0SendStrategyInstructionAction(new TRXStrategyInstructionActionRequest
                {
                    ActionType = TRXStrategyActionType.StrategyStopAction,
                    StrategyId = SelectedItem.StrategyId,
                    TradeUnit = SelectedItem.Account
                });
            }
            catch (Exception ex)
            {
                AppLog.ShellLogger.Error(ex);
                Toast.Show(ex.Message);
            }
        }

        private void OnStrategyInstructionExChanged()
        {
            if (SelectedItem == null)
            {
                return;
            }
            this.OrderInfoViewModel.Refresh();
            this.TradeReportViewModel.Refresh();
        }

        /// <summary>
        /// The StrategyType filter runs on the calling thread. The rest runs synchronously on the
        /// UI dispatcher, so the lookup, merge and add all happen on the UI thread.
        /// </summary>
        private void OnStrategyTemplate(StrategyInstruction arg1, DataOp? arg2)
        {
            //消息不处理
            if (arg1.StrategyType != StrategyType.T0Strategy)
            {
                return;
            }
            DispatcherHelper.UIDispatcher.Invoke(() =>
            {
                // A rejected instruction only shows its remark; it neither adds a row nor updates
                // an existing one.
                if (arg1.Status == StrategyStatusType.StrategyStatusRejected)
                {
                    Toast.Show(arg1.Remark);
                    return;
                }
                // For a known id the existing object is updated in place with Set, so the row
                // stays where it is and stays selected if it was.
                if (dicts.ContainsKey(arg1.StrategyId))
                {
                    dicts[arg1.StrategyId].Set(arg1);
                }
                else
                {
                    // TryAdd makes sure a row is appended only once per id. The first row ever
                    // added is selected automatically, which also refreshes the child order and
                    // trade views.
                    if (dicts.TryAdd(arg1.StrategyId, new StrategyInstructionEx(arg1)))
                    {
                        DataSource.Add(dicts[arg1.StrategyId]);
                    }
                    if (DataSource.Count == 1)
                    {
                        SelectedItem = DataSource.First();
                    }
                }
            });
        }
    }
}
