/*
 * Opens the futures settings window and binds it to a FutureSettingViewModel that is handed the
 * window itself.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Prism.Commands;
using System.Windows;
using System.Windows.Controls;
namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// FutureSettingView.xaml 的交互逻辑
    /// </summary>
    public partial class FutureSettingView : WindowBase
    {
        public FutureSettingView()
        {
            InitializeComponent();
            this.DataContext = new FutureSettingViewModel(this);
        }
    }
}
