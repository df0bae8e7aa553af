/*
 * Edits a copy of a QueryTimeExportSetting in a modal dialog and hands it back only on
 * confirmation. The constructor deep-clones the input through JSON, so edits abandoned by Cancel
 * never reach the caller's object. Show returns the edited copy on OK and null otherwise. The
 * window is its own DataContext and exposes commands, created on first read, for OK, Cancel and
 * choosing an export folder.
 */
using GALRETRA.UI.Controls.Models;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using System.Windows.Input;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// AutoExportWindow.xaml 的交互逻辑
    /// </summary>
    public partial class AutoExportWindow : WindowBase
    {
        public AutoExportWindow(QueryTimeExportSetting queryTimeExportSetting)
        {
            this.QueryTimeExportSetting = queryTimeExportSetting.DeepCloneJson();
            this.InitializeComponent();
            this.DataContext = this;
        }

        public QueryTimeExportSetting QueryTimeExportSetting { get; }

        /// <summary>
        /// 执行命令
        /// </summary>
        public ICommand OkCommand
        {
            get
            {
                okCommand = okCommand ?? new RelayCommand(Ok);
                return okCommand;
            }
        }


        /// <summary>
        /// 执行命令
        /// </summary>
        public ICommand CancelCommand
        {
            get
            {
                cancelCommand = cancelCommand ?? new RelayCommand(Cancel);
                return cancelCommand;
            }
        }

        /// <summary>
        /// 选择路径
        /// </summary>
        public ICommand SelectPathCommand
        {
            get
            {
                selectPathCommand = selectPathCommand ?? new RelayCommand(SelectPath);
                return selectPathCommand;
            }
        }


        RelayCommand okCommand;
        ICommand cancelCommand;
        RelayCommand selectPathCommand;

        internal static QueryTimeExportSetting Show(QueryTimeExportSetting queryTimeExportSetting)
        {
            var autoExportWindow = new AutoExportWindow(queryTimeExportSetting);
            // Closing through the title bar leaves DialogResult unset, so ShowDialog returns false
            // and only OK yields a non-null result.
            if (autoExportWindow.ShowDialog() == true)
            {
                return autoExportWindow.QueryTimeExportSetting;
            }
            return null;
        }

        private void Ok()
        {
            // On a modal window, setting DialogResult closes it and becomes ShowDialog's return
            // value.
            DialogResult = true;
        }

        private void Cancel()
        {
            DialogResult = false;
        }

        /// <summary>
        /// 选择文件路径
        /// </summary>
        private void SelectPath()
        {
            var dialog = new System.Windows.Forms.FolderBrowserDialog();
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The path changes only when the folder dialog returns OK; cancelling it keeps the
                // previous path.
                QueryTimeExportSetting.ExportPath = dialog.SelectedPath;
            }
        }
    }
}
