/*
 * Shows a dialog for a clearing operation, titled with that operation's description. Its view
 * model, WinOperResultVM, holds a ReasonText string and provides OK and Cancel commands. Each
 * command takes the hosting window as its parameter, sets DialogResult to true or false and closes
 * the window. The caller then reads the result from ShowDialog.
 */
using GALRETRA.UI.Controls;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Swifter.Json;
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// WinOperResult.xaml 的交互逻辑
    /// </summary>
    public partial class WinOperResult : WindowBase
    {
        public WinOperResult(ClearingOperation oper)
        {
            InitializeComponent();
            this.DataContext = new WinOperResultVM();
            // Falls back to an empty title when the operation has no description.
            this.Title = oper.GetDescription() ?? "";
        }
    }

    public class WinOperResultVM : BaseViewModel
    {
        public WinOperResultVM()
        {
            // Both commands expect the window itself as the command parameter.
            OkCommand = new RelayCommand<Window>(DoOK);
            CancelCommand = new RelayCommand<Window>(DoCancel);
        }
        public RelayCommand<Window> CancelCommand { get; set; }
        public RelayCommand<Window> OkCommand { get; set; }

        private string reasonText = "";
        public string ReasonText
        {
            get { return reasonText; }
            set
            {
                Set(() => ReasonText, ref reasonText, value);
            }
        }

        /// <summary>
        /// WPF allows DialogResult only on a window opened with ShowDialog; the value set here
        /// becomes the return value of ShowDialog.
        /// </summary>
        private void DoCancel(Window obj)
        {
            obj.DialogResult = false;
            obj.Close();
        }
        private void DoOK(Window obj)
        {
            obj.DialogResult = true;
            obj.Close();
        }


    }

}
