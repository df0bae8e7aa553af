/*
 * Code-behind for a WPF control that sets a new subscription view model as its DataContext and,
 * when a grid row is double-clicked, hands the selected IPO to that view model's PerIPO.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcPublicOfferingSubscribe.xaml 的交互逻辑
    /// </summary>
    public partial class UcPublicOfferingSubscribe : UserControl
    {
        public UcPublicOfferingSubscribe()
        {
            InitializeComponent();
            this.DataContext = new UcPublicOfferingSubscribeViewModel();
        }

        private void DataGrid_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Only double-clicks landing inside a DataGridRow count; header or blank-area clicks
            // leave PerIPO unchanged.
            if (e.OriginalSource.As<UIElement>().FindParent<DataGridRow>() != null)
            {
                // The selected item is unwrapped from its SelectorItem wrapper; an empty selection
                // sets PerIPO to null.
                this.DataContext.As<UcPublicOfferingSubscribeViewModel>().PerIPO = sender.As<DataGrid>().SelectedItem?.As<SelectorItem<IPO>>().Content;
            }
        }
    }
}
