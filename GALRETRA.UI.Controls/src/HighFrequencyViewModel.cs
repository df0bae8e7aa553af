    /*
     * Keeps a live list of high-frequency strategy instructions and sends create, update, start,
     * stop and pause requests for them. Instructions come from DataCoach events, from reports on
     * earlier requests, and from a snapshot read in the constructor. All of them pass through
     * OnStrategyInstruction, which runs on the UI dispatcher and keeps the dictionary and the
     * bound collection in step by strategy ID. The command handlers never change the list
     * themselves: they build a TRXStrategyInstruction and post it through
     * HttpChannel.T0StrategyOrder. Rows change only when an instruction or report event comes
     * back.
     */
    using com.cytatix.jalratra.common.netcomm.proto;
    using com.galretra.api.impl;
    using GALRETRA.UI.CSS;
    using GALRETRA.UI.Controls.T0;
    using GALRETRA.UI.Framework;
    using GALRETRA.UI.Net;
    using GALRETRA.UI.Structs;
    using GALRETRA.UI.Utility;
    using Prism.Commands;
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Text;
    using System.Windows;
    using System.Windows.Input;

    namespace GALRETRA.UI.Controls
    {
        public class HighFrequencyViewModel : BaseViewModel
        {
            /// <summary>
            /// Maps a strategy ID to the same row object held in DataSource, so a later instruction
            /// for that ID updates the existing row instead of adding a duplicate. It is only read
            /// and written inside the dispatcher call in OnStrategyInstruction.
            /// </summary>
            private readonly ConcurrentDictionary<long, StrategyInstructionEx> dicts = new ConcurrentDictionary<long, StrategyInstructionEx>();

            private ObservableCollection<StrategyInstructionEx> dataSource;
            public ObservableCollection<StrategyInstructionEx> DataSource
            {
                // Created lazily so the event handler can Add before anything assigns the
                // property. Assigning a new collection through the setter does not clear dicts, so
                // IDs already indexed are updated but not re-added to the new collection.
                get
                {
                    if (dataSource == null)
                    {
                        dataSource = new ObservableCollection<StrategyInstructionEx>();
                    }

                    return dataSource;
                }
                set { Set(() => DataSource, ref dataSource, value); }
            }

            private StrategyInstructionEx selectedItem;
            /// <summary>
            /// The row that UpdateCommand edits. It is set automatically when the first row
            /// arrives, while Start, Stop and Suspend use the checked rows instead.
            /// </summary>
            public StrategyInstructionEx SelectedItem
            {
                get { return selectedItem; }
                set { Set(() => SelectedItem, ref selectedItem, value); }
            }

            public ICommand AddCommand { get; private set; }
            public ICommand UpdateCommand { get; private set; }
            public ICommand StartCommand { get; private set; }
            public ICommand StopCommand { get; private set; }
            public ICommand SuspendCommand { get; private set; }

            /// <summary>
            /// Each command handler takes an object parameter that it ignores.
            /// </summary>
            public HighFrequencyViewModel()
            {
                AddCommand = new DelegateCommand<object>(OnAdd);
                UpdateCommand = new DelegateCommand<object>(OnUpdate);
                StartCommand = new DelegateCommand<object>(OnStart);
                StopCommand = new DelegateCommand<object>(OnStop);
                SuspendCommand = new DelegateCommand<object>(OnSuspend);

                // Subscribing before reading the snapshot means an instruction arriving between
                // the two calls is not missed. If it shows up in both, the dictionary turns the
                // second copy into an in-place update.
                DataCoach.Instance.SubSingleEvent<StrategyInstruction>(OnStrategyInstruction);
                DataCoach.Instance.SubSingleEvent<StrategyInstructionReport>(OnStrategyReport);
                DataCoach.Instance.SubSingleEvent<StrategyActionReject>(OnStrategyActionReject);
                // Snapshot entries are replayed with DataOp.UPDF, though OnStrategyInstruction
                // never reads the operation value.
                DataCoach.Instance.GetData<StrategyInstruction>().ForEach(x =>
                {
                    OnStrategyInstruction(x, DataOp.UPDF);
                });
            }

            /// <summary>
            /// StrategyActionReject
            /// </summary>
            private void OnStrategyActionReject(StrategyActionReject arg1, DataOp? arg2)
            {
                // Null events are skipped. Otherwise the reject text is shown as-is and the list
                // is not touched.
                if(arg1 != null)
                {
                    Toast.Show(arg1.Text);
                }
            }

            /// <summary>
            /// 策略修改/开始/暂停/终止 回报
            /// </summary>
            private void OnStrategyReport(StrategyInstructionReport arg1, DataOp? arg2)
            {
                // Handles reports for modify, start, pause and stop requests.
                if (arg1 == null) return;

                // A toast appears only for a failed report that carries text. Successful reports
                // and failures without text go straight to the list update.
                if (!arg1.IsSuccess && !arg1.Text.IsEmpty())
                {
                    Toast.Show(arg1.Text);
                }

                // The embedded instruction is applied even when the report failed, so the row
                // shows whatever state the report carries. A null instruction is dropped by the
                // guard in OnStrategyInstruction.
                OnStrategyInstruction(arg1.Instruction, arg2);
            }

            private void OnStrategyInstruction(StrategyInstruction arg1, DataOp? arg2)
            {
                // Only HighFrequencyQuant instructions belong in this list. Instructions of other
                // strategy types on the same event stream are ignored.
                if (arg1 == null || arg1.StrategyType != StrategyType.HighFrequencyQuant) return;

                // The work is run on the UI dispatcher so changes to the bound
                // ObservableCollection and the check-then-add steps below happen on one thread.
                DispatcherHelper.UIDispatcher.Invoke(() =>
                {
                    // A rejected instruction only toasts its remark. It is neither added nor used
                    // to update an existing row with the same ID.
                    if (arg1.Status == StrategyStatusType.StrategyStatusRejected)
                    {
                        Toast.Show(arg1.Remark);
                        return;
                    }

                    if (dicts.ContainsKey(arg1.StrategyId))
                    {
                        // The known row is updated through Set on the existing object, so
                        // DataSource and SelectedItem keep the same reference and no row is added.
                        dicts[arg1.StrategyId].Set(arg1);
                    }
                    else
                    {
                        // A row is added to DataSource only when its ID was newly indexed, so each
                        // ID appears once.
                        if (dicts.TryAdd(arg1.StrategyId, new StrategyInstructionEx(arg1)))
                        {
                            DataSource.Add(dicts[arg1.StrategyId]);
                        }
                        // For example, the first accepted instruction makes Count 1 and becomes
                        // the selection. Later arrivals leave the selection alone.
                        if (DataSource.Count == 1)
                        {
                            SelectedItem = DataSource.First();
                        }
                    }
                });
            }

            /// <summary>
            /// Opens the settings dialog modally. Only a true result, which the dialog sets after
            /// validation passes, leads to an insert request with a fresh client key and an empty
            /// leg list. StrategyID is not set here. The new row appears only when a matching
            /// instruction event arrives.
            /// </summary>
            private void OnAdd(object o)
            {
                HighFrequencySetView set = new HighFrequencySetView();
                bool? r = set.ShowDialog();

                // A cancel or a window close leaves the result false or null, and nothing is sent.
                if (r.HasValue && r.Value)
                {
                    HighFrequencySetViewModel viewModel = set.DataContext as HighFrequencySetViewModel;

                    TRXStrategyInstruction trx = new TRXStrategyInstruction
                    {
                        ClientStrategyID = HttpChannel.CreateKey(),
                        StrategyName = viewModel.StrategyName,
                        StrategySupplier = viewModel.StrategySupplier.ID,
                        StrategyOperationType = StrategyOperationType.StrategyInsertOperation,
                        StrategyType = StrategyType.HighFrequencyQuant,
                        StartTime = viewModel.BeginDate,
                        EndTime = viewModel.EndDate,
                        TradeUnit = viewModel.Account.Account.AccountID,
                        Legs = new List<TRXStrategyInstructionLeg>() { }
                    };

                    HttpChannel.T0StrategyOrder(trx);
                }
            }

            /// <summary>
            /// Prefills a fresh dialog from the selected row before showing it, overwriting the
            /// defaults its view model's constructor chose. Nothing happens when no row is
            /// selected.
            /// </summary>
            private void OnUpdate(object o)
            {
                if (SelectedItem == null) return;

                HighFrequencySetView set = new HighFrequencySetView();
                HighFrequencySetViewModel viewModel = set.DataContext as HighFrequencySetViewModel;

                viewModel.StrategyName = SelectedItem.StrategyName;
                viewModel.StrategySupplier = SelectedItem.StrategySupplierEx;
                // The row stores only an account ID, so the matching fund object is looked up so
                // that the dialog and later Account.Account.AccountID have one to read.
                viewModel.Account = TradeProxy.Instance.GetTraSecFundByAccountID(SelectedItem.Account);
                // The row keeps start and end as stored values, which the Utils helper turns back
                // into DateTime for the dialog.
                viewModel.BeginDate = com.galretra.api.impl.Utils.ToDateTimeFromyyyyMMddHHmmssfff(SelectedItem.StartTime);
                viewModel.EndDate = com.galretra.api.impl.Utils.ToDateTimeFromyyyyMMddHHmmssfff(SelectedItem.EndTime);

                bool? r = set.ShowDialog();

                if (r.HasValue && r.Value)
                {
                    // Keeps the row's StrategyId so the request targets the same strategy, while
                    // taking a fresh ClientStrategyID. Unlike start, stop and pause, it passes the
                    // row's current status converted through Utils.Convert instead of setting a
                    // new one.
                    TRXStrategyInstruction trx = new TRXStrategyInstruction
                    {
                        StrategyID = SelectedItem.StrategyId,
                        ClientStrategyID = HttpChannel.CreateKey(),
                        StrategyName = viewModel.StrategyName,
                        StrategySupplier = viewModel.StrategySupplier.ID,
                        StrategyOperationType = StrategyOperationType.StrategyUpdateOperation,
                        StrategyType = StrategyType.HighFrequencyQuant,
                        StartTime = viewModel.BeginDate,
                        EndTime = viewModel.EndDate,
                        TradeUnit = viewModel.Account.Account.AccountID,
                        Status = com.galretra.api.impl.Utils.Convert(SelectedItem.Status),
                        Legs = new List<TRXStrategyInstructionLeg>() { }
                    };

                    HttpChannel.T0StrategyOrder(trx);
                }
            }

            /// <summary>
            /// Acts on rows whose IsChecked is set, not on SelectedItem. Nothing is sent if the
            /// list is empty, no row is checked, or the user declines the confirmation.
            /// </summary>
            private void OnStart(object o)
            {
                if (DataSource.IsNullOrEmpty()) return;

                List<StrategyInstructionEx> list = DataSource.Where(x => x.IsChecked).ToList();

                if (list.IsNullOrEmpty()) return;

                if (MessageBoxEx.Show("确定启动?", "提示", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) != MessageBoxResult.Yes) return;

                // Each checked row gets its own request. For example, three checked rows give
                // three T0StrategyOrder calls after a single confirmation. Each request resends
                // the row's stored fields and original ClientStrategyId with Status set to Normal.
                foreach (var instruction in list)
                {
                    TRXStrategyInstruction trx = new TRXStrategyInstruction
                    {
                        StrategyID = instruction.StrategyId,
                        ClientStrategyID = instruction.ClientStrategyId,
                        StrategyName = instruction.StrategyName,
                        StrategySupplier = instruction.StrategySupplierEx.ID,
                        StrategyOperationType = StrategyOperationType.StrategyUpdateOperation,
                        StrategyType = StrategyType.HighFrequencyQuant,
                        StartTime = com.galretra.api.impl.Utils.ToDateTimeFromyyyyMMddHHmmssfff(instruction.StartTime),
                        EndTime = com.galretra.api.impl.Utils.ToDateTimeFromyyyyMMddHHmmssfff(instruction.EndTime),
                        TradeUnit = instruction.Account,
                        Status = TRXStrategyStatusType.StrategyStatusNormal,
                        Legs = new List<TRXStrategyInstructionLeg>() { }
                    };

                    HttpChannel.T0StrategyOrder(trx);
                }
            }

            /// <summary>
            /// Follows the same flow as OnStart, but marks each checked row's status as Complete.
            /// </summary>
            private void OnStop(object o)
            {
                if (DataSource.IsNullOrEmpty()) return;

                List<StrategyInstructionEx> list = DataSource.Where(x => x.IsChecked).ToList();

                if (list.IsNullOrEmpty()) return;

                if (MessageBoxEx.Show("确定停止?", "提示", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) != MessageBoxResult.Yes) return;

                foreach (var instruction in list)
                {
                    TRXStrategyInstruction trx = new TRXStrategyInstruction
                    {
                        StrategyID = instruction.StrategyId,
                        ClientStrategyID = instruction.ClientStrategyId,
                        StrategyName = instruction.StrategyName,
                        StrategySupplier = instruction.StrategySupplierEx.ID,
                        StrategyOperationType = StrategyOperationType.StrategyUpdateOperation,
                        StrategyType = StrategyType.HighFrequencyQuant,
                        StartTime = com.galretra.api.impl.Utils.ToDateTimeFromyyyyMMddHHmmssfff(instruction.StartTime),
                        EndTime = com.galretra.api.impl.Utils.ToDateTimeFromyyyyMMddHHmmssfff(instruction.EndTime),
                        Status = TRXStrategyStatusType.StrategyStatusComplete,
                        TradeUnit = instruction.Account,
                        Legs = new List<TRXStrategyInstructionLeg>() { }
                    };

                    HttpChannel.T0StrategyOrder(trx);
                }
            }

            /// <summary>
            /// Sends PAUSE for each checked row. Unlike start and stop, the supplier is always set
            /// to StrategySupplier.ThirdPartyGalretra rather than the row's own supplier.
            /// </summary>
            private void OnSuspend(object o)
            {
                if (DataSource.IsNullOrEmpty()) return;

                List<StrategyInstructionEx> list = DataSource.Where(x => x.IsChecked).ToList();

                if (list.IsNullOrEmpty()) return;

                // After one confirmation, each checked row gets its own request with Status set to
                // Suspended, resending the row's ID, name, times and account.
                if (MessageBoxEx.Show("确定暂停?", "提示", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) != MessageBoxResult.Yes) return;

                foreach (var instruction in list)
                {
                    TRXStrategyInstruction trx = new TRXStrategyInstruction
                    {
                        StrategyID = instruction.StrategyId,
                        ClientStrategyID = instruction.ClientStrategyId,
                        StrategyName = instruction.StrategyName,
                        StrategySupplier = StrategySupplier.ThirdPartyGalretra,
                        StrategyOperationType = StrategyOperationType.StrategyUpdateOperation,
                        StrategyType = StrategyType.HighFrequencyQuant,
                        StartTime = com.galretra.api.impl.Utils.ToDateTimeFromyyyyMMddHHmmssfff(instruction.StartTime),
                        EndTime = com.galretra.api.impl.Utils.ToDateTimeFromyyyyMMddHHmmssfff(instruction.EndTime),
                        Status = TRXStrategyStatusType.StrategyStatusSuspended,
                        TradeUnit = instruction.Account,
                        Legs = new List<TRXStrategyInstructionLeg>() { }
                    };

                    HttpChannel.T0StrategyOrder(trx);
                }
            }
        }
    }
