/*
 * Edits a quick-number setting in a modal dialog whose view binds to itself. Show works on a JSON
 * deep clone, so the caller's object stays untouched. It returns the edited clone when OK sets
 * DialogResult to true, and null on cancel or close.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework.DataStructs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// QuickNumSettingView.xaml 的交互逻辑
    /// </summary>
    public partial class QuickNumSettingView : WindowBase
    {
        public QuickNumSettingView(QuickNumSetting quickNumSetting)
        {
            InitializeComponent();

            QuickNumSetting = quickNumSetting;

            DataContext = this;
        }

        public QuickNumSetting QuickNumSetting { get; set; }


        public static QuickNumSetting Show(QuickNumSetting quickNumSetting)
        {
            // Because the clone is edited, cancelling leaves the original exactly as it was.
            var view = new QuickNumSettingView(DeepCloneableExtension.DeepCloneJson(quickNumSetting));
            if (view.ShowDialog() == true)
            {
                return view.QuickNumSetting;
            }

            return null;
        }

        private void Button_Cancel(object sender, System.Windows.RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private void Button_Ok(object sender, System.Windows.RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
