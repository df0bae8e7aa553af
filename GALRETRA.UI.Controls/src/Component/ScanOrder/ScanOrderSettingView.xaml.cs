/*
 * Code-behind for a modal dialog that edits a copy of ScanOrderSetting. Show builds the window,
 * runs it modally, and returns the edited copy on OK or null otherwise. The caller then decides
 * whether to replace and save its settings. The window binds to itself, exposing the disposal
 * choices, the setting copy, and the commands for browsing to a folder and exporting a template.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Shell;

namespace GALRETRA.UI.Controls.Component.ScanOrder
{
    /// <summary>
    /// ScanOrderSettingView.xaml 的交互逻辑
    /// </summary>
    public partial class ScanOrderSettingView : GALRETRA.UI.CSS.WindowBase
    {

        public List<DisposalType> DisposalTypeList { get; }
        public ScanOrderSetting ScanOrderSetting { get; }
        public ScanOrderSettingView(ScanOrderSetting scanOrderSetting)
        {
            InitializeComponent();
            this.DisposalTypeList = this.Enums<DisposalType>().ToList();
            // A JSON deep copy keeps edits away from the live settings that the scan loop reads
            // until the user confirms.
            this.ScanOrderSetting = scanOrderSetting.DeepCloneJson();
            this.OpenPathCommand = new RelayCommand(DoOpenPathCommand);
            this.ExportScanOrderTemplateCommand = new RelayCommand(DoExportScanOrderTemplateCommand);
            this.DataContext = this;
        }



        public static ScanOrderSetting Show(ScanOrderSetting scanOrderSetting)
        {
            var window = new ScanOrderSettingView(scanOrderSetting);
            if (window.ShowDialog() == true)
            {
                // The copy is returned, not the object that was passed in.
                return window.ScanOrderSetting;
            }
            return null;
        }

        /// <summary>
        /// Setting DialogResult closes the modal window and makes ShowDialog return true.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        void DoExportScanOrderTemplateCommand()
        {

            ExcelHelper.ExportTemplate(ExportDataType.ScanOrder);
        }

        public RelayCommand OpenPathCommand { get; set; }
        /// <summary>
        /// Starts the folder browser at the current path when one is set. Cancelling leaves the
        /// path unchanged.
        /// </summary>
        void DoOpenPathCommand()
        {
            var fd = new System.Windows.Forms.FolderBrowserDialog();
            if (!this.ScanOrderSetting.ScanPath.IsEmpty())
            {
                fd.SelectedPath = this.ScanOrderSetting.ScanPath;
            }

            if (fd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.ScanOrderSetting.ScanPath = fd.SelectedPath;
            }
        }

        public RelayCommand ExportScanOrderTemplateCommand { get; set; }
    }
}
