using System.Windows;
using System.Windows.Controls;
using GALRETRA.UI.Controls.Models;
namespace GALRETRA.UI.Client
{
    /// <summary>
    /// LeftBar.xaml 的交互逻辑
    /// </summary>
    public partial class LeftBar : UserControl
    {
        public LeftBar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Choosing a menu item shows its screen in the main window.
        /// </summary>
        private void TreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (e.NewValue is MenuSecondItem item)
            {
                MenuManager.Instance.SetContent(item.MenuItemType);
            }
        }
    }
}
