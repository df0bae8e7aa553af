/*
 * Shows the pair-trading strategies in a dockable layout and sends the user's edits and actions
 * for them. No request changes StrategyList directly; the list changes only in OnStrategyList.
 * Add, copy and modify go through PairTradingWindow.Show and send an insert or update. Delete,
 * pause, start and stop ask for confirmation and then send an action for SelectedStrategy.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using AvalonDock.Layout.Serialization;
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using APIStructs = GALRETRA.UI.Structs.APIStructs;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcPairTrading.xaml 的交互逻辑
    /// </summary>
    public partial class UcPairTrading : UserControl
    {
        /// <summary>
        /// A relative path, resolved against the process's current directory; the same name is
        /// handed to DataCoach.AddDocking with the DockingManager.
        /// </summary>
        string fileName = @".\AvalonDock_UcPairTrading.config";
        public UcPairTrading()
        {
            InitializeComponent();
            this.DataContext = new UcPairTradingViewModel();
            DataCoach.Instance.AddDocking(fileName, DockingManager);
            // The saved layout is applied only after the DockingManager has loaded and only if the
            // file exists; otherwise the XAML layout stays.
            DockingManager.Loaded += UcPairTrading_Loaded;
        }
        void UcPairTrading_Loaded(object sender, RoutedEventArgs e)
        {
            // 加载Docking布局
            if (File.Exists(fileName))
            {
                XmlLayoutSerializer layoutSerializer = new XmlLayoutSerializer(DockingManager);
                using (StreamReader reader = new StreamReader(fileName))
                    layoutSerializer.Deserialize(reader);
            }
        }
    }

    /// <summary>
    /// ViewModel
    /// </summary>
    public partial class UcPairTradingViewModel : NotifyPropertyChanged
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public UcPairTradingViewModel()
        {
            AddStrategy = new RelayCommand(DoAddStrategy);
            CopyStrategy = new RelayCommand(DoCopyStrategy);
            DeleteStrategy = new RelayCommand(DoDeleteStrategy);
            ModifyStrategy = new RelayCommand(DoModifyStrategy);
            PauseStrategy = new RelayCommand(DoPauseStrategy);
            StartStrategy = new RelayCommand(DoStartStrategy);
            StopStrategy = new RelayCommand(DoStopStrategy);
            StrategySearchCallBack = new CallBackCommand(DoStrategySearchCallBack);
            // Created before the subscription, so OnStrategyList never finds it null.
            StrategyList = new DispatcherObservableCollection<APIStructs.TRXPairTradingStrategy>();
            // The query's answer, the answers to the operations and actions and the server's pushes.
            MessageHub.SubNetMsg<NetData<List<APIStructs.TRXPairTradingStrategy>>>(OnStrategyList);
            // The handler is registered before the query goes out, so the reply has a receiver.
            HttpChannel.QueryPairTradingStrategy(new APIStructs.TRXQueryPairTradingStrategyRequest());
        }

        /// <summary>
        /// 添加策略
        /// </summary>
        public RelayCommand AddStrategy { get; set; }

        /// <summary>
        /// 复制策略
        /// </summary>
        public RelayCommand CopyStrategy { get; set; }

        /// <summary>
        /// 删除策略
        /// </summary>
        public RelayCommand DeleteStrategy { get; set; }

        /// <summary>
        /// 修改策略
        /// </summary>
        public RelayCommand ModifyStrategy { get; set; }

        /// <summary>
        /// 暂停策略
        /// </summary>
        public RelayCommand PauseStrategy { get; set; }

        /// <summary>
        /// 选中的策略
        /// </summary>
        private APIStructs.TRXPairTradingStrategy selectedStrategy;
        public APIStructs.TRXPairTradingStrategy SelectedStrategy
        {
            get { return selectedStrategy; }
            set
            {
                Set(() => SelectedStrategy, ref selectedStrategy, value);
            }
        }

        /// <summary>
        /// 启动策略
        /// </summary>
        public RelayCommand StartStrategy { get; set; }

        /// <summary>
        /// 停止策略
        /// </summary>
        public RelayCommand StopStrategy { get; set; }

        public DispatcherObservableCollection<APIStructs.TRXPairTradingStrategy> StrategyList { get; set; }

        public CallBackCommand StrategySearchCallBack { get; set; }

        /// <summary>
        /// 添加策略
        /// </summary>
        private void DoAddStrategy()
        {
            SendStrategyOperation(EditorType.Add, null);
        }

        /// <summary>
        /// 复制策略
        /// </summary>
        private void DoCopyStrategy()
        {
            // With nothing selected, copy and modify open a new strategy, as Show does for null; a
            // copy is sent as an insert.
            SendStrategyOperation(EditorType.Copy, SelectedStrategy);
        }

        /// <summary>
        /// 修改策略
        /// </summary>
        private void DoModifyStrategy()
        {
            SendStrategyOperation(EditorType.Modify, SelectedStrategy);
        }

        /// <summary>
        /// 删除策略
        /// </summary>
        private void DoDeleteStrategy()
        {
            SendStrategyAction(TRXStrategyActionType.StrategyRemoveAction, "删除");
        }

        /// <summary>
        /// 暂停策略
        /// </summary>
        private void DoPauseStrategy()
        {
            SendStrategyAction(TRXStrategyActionType.StrategySuspendAction, "暂停");
        }

        /// <summary>
        /// 启动策略
        /// </summary>
        private void DoStartStrategy()
        {
            // Start is sent as StrategyResumeAction.
            SendStrategyAction(TRXStrategyActionType.StrategyResumeAction, "启动");
        }

        /// <summary>
        /// 停止策略
        /// </summary>
        private void DoStopStrategy()
        {
            SendStrategyAction(TRXStrategyActionType.StrategyStopAction, "停止");
        }

        /// <summary>
        /// Sends the strategy the dialog hands back: a modified one as an update, an added or
        /// copied one as a new strategy. Nothing is sent when the dialog is canceled.
        /// </summary>
        private void SendStrategyOperation(EditorType editorType, APIStructs.TRXPairTradingStrategy strategy)
        {
            strategy = PairTradingWindow.Show(editorType, strategy);
            if (strategy == null)
            {
                return;
            }
            HttpChannel.SendPairTradingOperation(new APIStructs.TRXPairTradingOperationRequest
            {
                Operation = editorType == EditorType.Modify ? TRXStrategyOperationType.StrategyUpdateOperation : TRXStrategyOperationType.StrategyInsertOperation,
                Strategy = strategy
            });
        }

        /// <summary>
        /// Sends the action for the selected strategy after a confirmation.
        /// </summary>
        private void SendStrategyAction(TRXStrategyActionType actionType, string actionName)
        {
            if (SelectedStrategy == null)
            {
                return;
            }
            // The prompt shows the strategy's ID and name and defaults to No, so only an explicit
            // Yes sends the action.
            if (MessageBoxEx.Show($"确定{actionName}策略?\r\n策略ID:{SelectedStrategy.StrategyId}\r\n策略名称:{SelectedStrategy.StrategyName}", "提示",
                MessageBoxButton.YesNo, MessageBoxImage.Asterisk, MessageBoxResult.No) != MessageBoxResult.Yes)
            {
                return;
            }
            HttpChannel.SendPairTradingAction(new APIStructs.TRXPairTradingActionRequest
            {
                Action = actionType,
                Strategy = SelectedStrategy
            });
        }

        /// <summary>
        /// A known strategy is replaced (and stays selected), a new one is added and a removed one
        /// taken out; a rejected one only shows its error.
        /// </summary>
        private void OnStrategyList(NetData<List<APIStructs.TRXPairTradingStrategy>> obj)
        {
            foreach (var strategy in obj.Data)
            {
                // Rejected entries are only reported; they neither add to the list nor replace a
                // listed strategy.
                if (strategy.StrategyStatus.Status == TRXStrategyStatusType.StrategyStatusRejected)
                {
                    Toast.Show(strategy.StrategyStatus.ErrorMessage);
                    continue;
                }
                // Strategies are matched by StrategyId alone.
                var old = StrategyList.FirstOrDefault(i => i.StrategyId == strategy.StrategyId);
                if (strategy.StrategyStatus.Status == TRXStrategyStatusType.StrategyStatusRemoved)
                {
                    StrategyList.Remove(old);
                }
                else if (old == null)
                {
                    StrategyList.Add(strategy);
                }
                else
                {
                    // Taken first: the grid drops its selection when the row is replaced.
                    var selected = SelectedStrategy;
                    // Replacing in place keeps the row's position instead of moving the updated
                    // strategy to the end.
                    StrategyList[StrategyList.IndexOf(old)] = strategy;
                    if (selected == old)
                    {
                        SelectedStrategy = strategy;
                    }
                }
            }
        }

        private System.Collections.IList DoStrategySearchCallBack(string filter, int pageNum, int pageSize)
        {
            // The filter text is not applied. Paging is zero-based, so pageNum 2 with pageSize 20
            // returns items 40 to 59, and a page past the end is empty.
            return StrategyList.Where(i => true)
                .Skip(pageNum * pageSize)
                .Take(pageSize)
                .ToList();
        }
    }
}
