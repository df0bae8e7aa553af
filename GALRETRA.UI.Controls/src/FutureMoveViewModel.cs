/*
 * Keeps the list of futures-extension strategies in step with server pushes, and turns user
 * commands into dialogs or strategy action requests. StrategyInstruction pushes, and the
 * instructions inside StrategyInstructionReport pushes, all pass through OnStrategyTemplate. That
 * method is the only place that adds, updates or removes rows, using dicts as the index by
 * strategy id and ItemsSource as the bound list. The action commands send requests through
 * HttpChannel and leave the list alone, so their effect shows only when a later push arrives.
 * Three child view models are created lazily. Only the order list depends on the current
 * selection, so changing SelectedItem refreshes it.
 */
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Prism.Commands;
using System;
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using com.cytatix.jalratra.common.netcomm.proto;

namespace GALRETRA.UI.Controls
{
    public class FutureMoveViewModel : BaseViewModel
    {
        /// <summary>
        /// Index from StrategyId to the same FutureMoveItem instance held in ItemsSource. Rows are
        /// added to and removed from both together, and OnQuery empties both, so a push can find
        /// its row without scanning the bound collection.
        /// </summary>
        private readonly ConcurrentDictionary<long, FutureMoveItem> dicts = new ConcurrentDictionary<long, FutureMoveItem>();

        public FutureMoveViewModel()
        {
            AddCommand = new DelegateCommand<object>(OnAdd);
            QueryCommand = new DelegateCommand<object>(OnQuery);
            EditCommand = new DelegateCommand<object>(OnEdit);
            StopCommand = new DelegateCommand<object>(OnStop);
            StartOrStopCommand = new DelegateCommand<object>(OnStartOrStop);
            RemoveCommand = new DelegateCommand<object>(OnRemove);
            ShowDetailCommand = new DelegateCommand<object>(OnShowDetail);

            // Created before the subscriptions and the first query, because OnStrategyTemplate and
            // OnQuery both call into ItemsSource and would throw on null.
            ItemsSource = new DispatcherObservableCollection<FutureMoveItem>();

            DataCoach.Instance.SubSingleEvent<StrategyInstruction>(OnStrategyTemplate);
            DataCoach.Instance.SubSingleEvent<StrategyInstructionReport>(OnStrategyReport);

            // The handlers are registered first, then the list is emptied and the strategies are
            // requested from the server. Rows appear only as instructions reach
            // OnStrategyTemplate.
            QueryCommand.Execute(null);
        }

        #region Property binding

        public ICommand AddCommand { get; private set; }

        public ICommand EditCommand { get; private set; }

        private ObservableCollection<FutureMoveItem> itemsSource;

        public ObservableCollection<FutureMoveItem> ItemsSource
        {
            get { return itemsSource; }
            set { Set(() => ItemsSource, ref itemsSource, value); }
        }

        private OrderInfoViewModel orderInfoViewModel;
        public OrderInfoViewModel OrderInfoViewModel
        {
            get
            {
                // Built on first access. The predicate reads SelectedItem each time it is
                // evaluated, so the SelectedItem setter must call Refresh for the list to follow
                // the selection. With no selection, every order is rejected.
                if (orderInfoViewModel == null)
                {
                    orderInfoViewModel = new OrderInfoViewModel(x =>
                    {
                        var rp = x.TRXOrderReport;
                        if (rp == null)
                        {
                            return false;
                        }
                        if (!rp.IsStrategyOrder)
                        {
                            return false;
                        }
                        if (rp.StrategyType != TRXStrategyType.FuturesExtension )
                        {
                            return false;
                        }
                        if (SelectedItem == null || SelectedItem.Content == null)
                        {
                            return false;
                        }
                        // The report carries the id as a string, so the numeric id is compared as
                        // text: strategy 1024 matches only the StrategyID "1024".
                        return SelectedItem.Content.StrategyId.ToString() == rp.StrategyID;
                    });
                    orderInfoViewModel.OperationVisibility = Visibility.Collapsed;
                }
                return orderInfoViewModel;
            }
            set { Set(() => OrderInfoViewModel, ref orderInfoViewModel, value); }
        }

        private PositionViewModel positionViewModel;
        public PositionViewModel PositionViewModel
        {
            get
            {
                if (positionViewModel == null)
                {
                    // Accepts every position. FutueMoveVisibility is collapsed on this nested
                    // view.
                    positionViewModel = new PositionViewModel(x => true);
                    positionViewModel.FutueMoveVisibility = Visibility.Collapsed;
                }
                return positionViewModel;
            }
            set { Set(() => PositionViewModel, ref positionViewModel, value); }
        }

        public ICommand QueryCommand { get; private set; }

        public ICommand RemoveCommand { get; private set; }

        private FutureMoveItem selectedItem;

        public FutureMoveItem SelectedItem
        {
            get { return selectedItem; }
            set
            {
                Set(() => SelectedItem, ref selectedItem, value);
                // Runs after Set so the order filter sees the new selection. The getter creates
                // the order view model first if it does not exist yet.
                OrderInfoViewModel.Refresh();
            }
        }

        public ICommand ShowDetailCommand { get; private set; }

        public ICommand StartOrStopCommand { get; private set; }

        public ICommand StopCommand { get; private set; }

        private TradeReportViewModel tradeReportViewModel;
        public TradeReportViewModel TradeReportViewModel
        {
            get
            {
                if (tradeReportViewModel == null)
                {
                    tradeReportViewModel = new TradeReportViewModel(x =>
                    {
                        // Only TRXTradeReportEx reports flagged as strategy orders pass. Neither
                        // the strategy type nor the selected strategy is checked.
                        var rp = x as TRXTradeReportEx;
                        if (rp == null)
                        {
                            return false;
                        }
                        return rp.IsStrategyOrder;
                    });
                }
                return tradeReportViewModel;
            }
            set { Set(() => TradeReportViewModel, ref tradeReportViewModel, value); }
        }

        #endregion Property binding

        /// <summary>
        /// Disposes each item through a ToList copy but leaves the items in ItemsSource and dicts.
        /// Only OnQuery and a Removed push take rows out.
        /// </summary>
        public void Clear()
        {
            if (ItemsSource != null)
            {
                ItemsSource.ToList().ForEach(x =>
                {
                    x.Dispose();
                });
            }
        }

        private void OnAdd(object o)
        {
            // Opened modeless with Show, so no dialog result is read here. If no position is
            // selected, account id 0 is used for the product lookup.
            var dialog = new FutureMoveEditView
            {
                btSure = { Content = "展期并启动" }
            };

            (dialog.DataContext as FutureMoveEditViewModel).StrategyOperationType = StrategyOperationType.StrategyInsertOperation;
            // The roll is added for the account of the position selected in the list below.
            (dialog.DataContext as FutureMoveEditViewModel).Product = TradeProxy.Instance.GetProductListItemByAccountID(PositionViewModel.SelectedItem?.TradeUnit ?? 0);
            dialog.Owner = Application.Current.MainWindow;
            dialog.Show();
        }

        private void OnEdit(object o)
        {
            if (SelectedItem == null)
            {
                return;
            }
            // Only a RUNNING strategy may be modified. The update instruction itself carries the
            // change to the server.
            if (SelectedItem.Content.Status != com.cytatix.jalratra.common.netcomm.proto.StrategyStatusType.StrategyStatusNormal)
            {
                Toast.Show("当前状态不允许修改");
                return;
            }
            var dialog = new FutureMoveEditView();
            dialog.btSure.Content = "修改";
            var vm = dialog.DataContext as FutureMoveEditViewModel;
            vm.StrategyOperationType = StrategyOperationType.StrategyUpdateOperation;
            // If Check rejects the selected item, the dialog's view model is disposed and the
            // dialog is never shown.
            if (!vm.Check(SelectedItem))
            {
                vm.Dispose();
                return;
            }
            vm.SetFutureMoveItem(SelectedItem);
            dialog.Owner = Application.Current.MainWindow;
            // ShowDialog blocks until the dialog closes. On a true result, OnStartOrStop runs
            // against whatever SelectedItem is at that moment, and it sends a resume only if that
            // item's status is Stopped.
            dialog.ShowDialog();
            if (vm.DialogResult)
            {
                OnStartOrStop(null);
            }
        }

        private void OnQuery(object o)
        {
            try
            {
                // Items are disposed before both collections are emptied. If anything throws, the
                // message is logged and toasted, and the collections may be left partly cleared.
                dicts.ForEach(x => x.Value.Dispose());
                ItemsSource.Clear();
                dicts.Clear();

                HttpChannel.QueryStrategy();
            }
            catch (Exception e)
            {
                AppLog.ShellLogger.Error(e.Message);
                Toast.Show(e.Message);
            }
        }

        private void OnRemove(object o)
        {
            if (SelectedItem == null)
            {
                return;
            }
            // Only Rejected or Complete strategies can be removed, and only after a Yes. The row
            // itself disappears later, when a push with Removed status reaches OnStrategyTemplate.
            if (SelectedItem.Content.Status == StrategyStatusType.StrategyStatusRejected || SelectedItem.Content.Status == StrategyStatusType.StrategyStatusComplete)
            {
                if (MessageBoxEx.Show($"确定删除策略:策略ID[{SelectedItem.Content.StrategyId}]", "提示", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) ==
                    MessageBoxResult.Yes)
                {
                    HttpChannel.T0SendStrategyInstructionAction(new TRXStrategyInstructionActionRequest
                    {
                        ActionType = TRXStrategyActionType.StrategyRemoveAction,
                        StrategyId = SelectedItem.Content.StrategyId,
                        TradeUnit = SelectedItem.Content.Account,
                    });
                }
            }
            else
            {
                MessageBoxEx.Show("当前状态无法删除");
            }
        }

        private void OnShowDetail(object o)
        {
            if (SelectedItem == null)
            {
                return;
            }
            var dialog = new FutureMoveEditView();
            var vm = dialog.DataContext as FutureMoveEditViewModel;
            // Uses neither the insert nor the update operation type, and the dialog result is
            // ignored, so this only displays the selected item.
            vm.StrategyOperationType = StrategyOperationType.UnknownStrategyOperationType;
            vm.SetFutureMoveItem(SelectedItem);
            dialog.Owner = Application.Current.MainWindow;
            dialog.ShowDialog();
        }

        #region 启动 展开 停止

        /// <summary>
        /// STOPED sends Start. Any other status sends nothing.
        /// </summary>
        private void OnStartOrStop(object o)
        {
            if (SelectedItem == null)
            {
                return;
            }
            if (SelectedItem.Content.Status == StrategyStatusType.StrategyStatusStopped)
            {
                //启动
                HttpChannel.T0SendStrategyInstructionAction(new TRXStrategyInstructionActionRequest
                {
                    ActionType = TRXStrategyActionType.StrategyResumeAction,
                    StrategyId = SelectedItem.Content.StrategyId,
                    TradeUnit = SelectedItem.Content.Account,
                });
            }
        }

        private void OnStop(object o)
        {
            if (SelectedItem == null)
            {
                return;
            }
            // Unlike start/resume and remove, stopping checks no status. Any selected strategy
            // gets a stop request once the user confirms.
            if (MessageBoxEx.Show("停止后将无法恢复, 确认是否停止?", "提示", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) ==
                MessageBoxResult.Yes)
            {
                //手动停止
                HttpChannel.T0SendStrategyInstructionAction(new TRXStrategyInstructionActionRequest
                {
                    ActionType = TRXStrategyActionType.StrategyStopAction,
                    StrategyId = SelectedItem.Content.StrategyId,
                    TradeUnit = SelectedItem.Content.Account,
                });
            }
        }

        #endregion 启动 展开 停止

        #region 回报和推送

        private void OnStrategyReport(StrategyInstructionReport arg1, DataOp? arg2)
        {
            // Null reports and reports without an instruction are dropped. Otherwise the
            // instruction takes the same path as a direct push, with no DataOp.
            if (arg1 != null && arg1.Instruction != null)
            {
                OnStrategyTemplate(arg1.Instruction, null);
            }
        }

        private void OnStrategyTemplate(StrategyInstruction arg1, DataOp? arg2)
        {
            // Instructions of any other strategy type are ignored.
            if (arg1.StrategyType != StrategyType.FuturesExtension)
            {
                return;
            }
            // A rejection is only toasted. The instruction is neither added to the list nor used
            // to update an existing row.
            if (arg1.Status == StrategyStatusType.StrategyStatusRejected)
            {
                Toast.Show(arg1.Remark);
                return;
            }
            if (arg1.Status == StrategyStatusType.StrategyStatusRemoved)
            {
                // Ids that are not in dicts are ignored. A known row is removed from the index,
                // disposed, and then removed from the bound list.
                if (dicts.ContainsKey(arg1.StrategyId))
                {
                    dicts.TryRemove(arg1.StrategyId, out FutureMoveItem vm);
                    vm.Dispose();
                    ItemsSource.Remove(vm);
                }
                return;
            }

            if (dicts.ContainsKey(arg1.StrategyId))
            {
                // A Pending push keeps the last known status. For example, if the row is Normal
                // and a Pending update arrives, the incoming instruction is rewritten to Normal
                // before Set. This changes the pushed object itself.
                if (arg1.Status == StrategyStatusType.StrategyStatusPending)
                {
                    arg1.Status = dicts[arg1.StrategyId].Content.Status;
                }
                dicts[arg1.StrategyId].Set(arg1);
            }
            else
            {
                // For a new id, the item is indexed first and then the indexed instance is added,
                // so both collections hold the same object.
                var item = new FutureMoveItem(arg1);
                dicts.TryAdd(item.Content.StrategyId, item);
                ItemsSource.Add(dicts[arg1.StrategyId]);
            }
        }

        #endregion 回报和推送
    }
}
