/*
 * Lets the user edit the two option price-limit multipliers, UpWarm and DownWarm. The window
 * creates its view model, and on Loaded the view model reads the current values from
 * OptionOrderConfig. On confirm both values are checked, then each is written back through Get,
 * Value as text and Save, and the window closes with DialogResult true. Cancel closes it with
 * false.
 */
using GALRETRA.UI.Controls.ViewModel;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using Prism.Commands;
using System;
using System.Windows.Input;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// OptionSettingView.xaml 的交互逻辑
    /// </summary>
    public partial class OptionSettingView : WindowBase
    {
        public OptionSettingView()
        {
            InitializeComponent();
            this.DataContext = new OptionSettingViewModel(this);
            // The view model fills its values once the window has loaded, after
            // InitializeComponent and the DataContext are in place.
            this.Loaded += OptionSettingView_Loaded;
        }
        
        private void OptionSettingView_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            ((OptionSettingViewModel)this.DataContext).SetParas();
        }
    }
    public class OptionSettingViewModel : NotifyPropertyChanged
    {
        #region 字段
        private WindowBase windowBase;
        private double upWarm;
        private double downWarm;
        #endregion

        #region 构造
        /// <summary>
        /// Keeps the window so the commands can set its DialogResult and close it.
        /// </summary>
        public OptionSettingViewModel(WindowBase windowBase)
        {
            this.windowBase = windowBase;
            this.SureCommand = new DelegateCommand<object>(OnSure);
            this.CancelCommand = new DelegateCommand<object>(OnCancel);
        }
        #endregion

        #region 属性

        #region 命令属性

        /// <summary>
        /// 获取 SureCommand。
        /// </summary>
        public ICommand SureCommand { get; private set; }

        /// <summary>
        /// 获取 CancelCommand。
        /// </summary>
        public ICommand CancelCommand { get; private set; }
        #endregion

        #region UpWarm。
        /// <summary>
        /// 获取或设置 UpWarm。
        /// </summary>
        public double UpWarm
        {
            get { return this.upWarm; }
            set { this.Set(() => this.UpWarm, ref this.upWarm, value); }
        }
        #endregion

        #region DownWarm。
        /// <summary>
        /// 获取或设置 DownWarm。
        /// </summary>
        public double DownWarm
        {
            get { return this.downWarm; }
            set { this.Set(() => this.DownWarm, ref this.downWarm, value); }
        }
        #endregion
        #endregion

        #region 方法

        #region 数据类方法
        /// <summary>
        /// 设置参数
        /// </summary>
        public void SetParas()
        {
            try
            {
                // Both reads share one try, so if GetUpWarm throws, DownWarm keeps its previous
                // value and the error is only logged.
                UpWarm = OptionOrderConfig.GetUpWarm();
                DownWarm = OptionOrderConfig.GetDownWarm();

            }
            catch (Exception ex)
            {
                Utility.AppLog.ShellLogger.Error(ex);
            }
        }

        /// <summary>
        /// 检查输入
        /// </summary>
        /// <returns></returns>
        private bool Checked()
        {
            var message = string.Empty;
            // Accepted ranges are UpWarm above 0 and at most 100, and DownWarm from 0 up to but
            // not including 1; for example, UpWarm 0 or DownWarm 1 is refused. Only the first
            // failing check produces the message.
            if (UpWarm <= 0 || UpWarm > 100)
            {
                message = "请检查价格超限乘数";
            }
            else if (DownWarm < 0 || DownWarm >= 1)
            {
                message = "请检查价格超限乘数";
            }

            // An empty message means both checks passed; otherwise the message is shown as a toast
            // and saving stops.
            if (string.IsNullOrWhiteSpace(message))
            {
                return true;
            }
            else
            {
                Toast.Show(message);
                return false;
            }
        }
        #endregion

        #region 界面类方法

        private void OnSure(object o)
        {
            try
            {
                if (!Checked()) return;
                // Each setting is fetched as a config entry, its Value is replaced by the number
                // as text, and it is saved on its own. If the second save throws, the first is
                // already stored, the error is only logged and the window stays open.
                var upWarmConfig = OptionOrderConfig.Get(OptionOrderConfigEnum.UpWarm);
                upWarmConfig.Value = UpWarm.ToString();
                OptionOrderConfig.Save(upWarmConfig);
                var downWarmConfig = OptionOrderConfig.Get(OptionOrderConfigEnum.DownWarm);
                downWarmConfig.Value = DownWarm.ToString();
                OptionOrderConfig.Save(downWarmConfig);
                // DialogResult is set before Close so the caller of ShowDialog sees true.
                windowBase.DialogResult = true;
                windowBase.Close();
            }
            catch (Exception ex)
            {
                Utility.AppLog.ShellLogger.Error(ex);
            }
        }

        private void OnCancel(object o)
        {
            windowBase.DialogResult = false;
            windowBase.Close();
        }
        #endregion
        #endregion 方法
    }
}
