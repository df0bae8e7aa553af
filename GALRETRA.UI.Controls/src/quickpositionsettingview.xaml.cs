/*
 * Modal dialog, bound to itself, for editing quick-quantity settings; it returns the edited
 * setting only when the user confirms.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework.DataStructs;
using GALRETRA.UI.Utility;
using System.Windows;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// QuickPositionSettingView.xaml 的交互逻辑
    /// </summary>
    public partial class QuickPositionSettingView : WindowBase
    {
        public QuickPositionSettingView(QuickPositionSetting quickPositionSetting)
        {
            InitializeComponent();
            this.QuickPositionSetting = quickPositionSetting;
            // Bindings in the window resolve against this instance, so they reach
            // QuickPositionSetting directly.
            this.DataContext = this;
        }

        public QuickPositionSetting QuickPositionSetting { get; set; }

        public static QuickPositionSetting Show(QuickPositionSetting quickPositionSetting)
        {
            // The dialog edits the object returned by DeepCloneJson, not the argument itself.
            QuickPositionSettingView view = new QuickPositionSettingView(quickPositionSetting.DeepCloneJson());
            // ShowDialog returns false or null on cancel or close, and Show then returns null.
            if (view.ShowDialog()??false)
            {
                return view.QuickPositionSetting;
            }
            return null;
        }


        private void Button_Cancel(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes the window and becomes the value ShowDialog returns.
            this.DialogResult = false;
        }

        private void Button_Ok(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }
    }
}
