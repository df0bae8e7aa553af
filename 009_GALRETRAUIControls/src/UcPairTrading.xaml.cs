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
        string fileName = @".\AvalonDock_UcPairTrading.config";
        public UcPairTrading()
        {
            InitializeComponent();
            this.DataContext = new UcPairTradingViewModel();
            // The layout file is registered with the same key as the path loaded below.
            DataCoach.Instance.AddDocking(fileName, DockingManager);
            // The saved layout is applied on Loaded, when the docking manager's panes exist.
            DockingManager.Loaded += UcPairTrading_Loaded;
        }
        void UcPairTrading_Loaded(object sender, RoutedEventArgs e)
        {
            // 加载Docking布局
            if (File.Exists(fileName))
            {
                XmlLayoutSerializer layoutSerializer = new XmlLayoutSerializer(DockingManager);
                // With no file the layout from XAML stays.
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
            // The result is ignored, so the strategy list is not changed here.
            PairTradingWindow.Show(EditorType.Add);
        }

        /// <summary>
        /// 复制策略
        /// </summary>
        private void DoCopyStrategy()
        {
            // No strategy is passed, so copy and update open with an empty strategy rather than
            // SelectedStrategy.
            PairTradingWindow.Show(EditorType.Copy);
        }

        /// <summary>
        /// 修改策略
        /// </summary>
        private void DoModifyStrategy()
        {
            PairTradingWindow.Show(EditorType.Modify);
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
        /// Sends the action for the selected strategy after a confirmation. The primary leg's
        /// account stands for the strategy's.
        /// </summary>
        private void SendStrategyAction(TRXStrategyActionType actionType, string actionName)
        {
            if (SelectedStrategy == null)
            {
                return;
            }
            if (MessageBoxEx.Show($"确定{actionName}策略?\r\n策略ID:{SelectedStrategy.StrategyId}\r\n策略名称:{SelectedStrategy.StrategyName}", "提示",
                MessageBoxButton.YesNo, MessageBoxImage.Asterisk, MessageBoxResult.No) != MessageBoxResult.Yes)
            {
                return;
            }
            HttpChannel.T0SendStrategyInstructionAction(new TRXStrategyInstructionActionRequest
            {
                ActionType = actionType,
                StrategyId = SelectedStrategy.StrategyId,
                TradeUnit = SelectedStrategy.StrategyParameters.PairTradingLegList[0].TradeUnit
            });
        }

        private System.Collections.IList DoStrategySearchCallBack(string filter, int pageNum, int pageSize)
        {
            // The filter text is ignored; every strategy is paged. pageNum counts from zero: page
            // 2 with size 20 skips 40.
            return StrategyList.Where(i => true)
                .Skip(pageNum * pageSize)
                .Take(pageSize)
                .ToList();
        }
    }
}
