/*
 * Code-behind for a WPF control that sets a new inquiry view model as its DataContext and, on a
 * row double-click, passes the grid's selected IPO to that view model's PerIPO.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GALRETRA.UI.Structs;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcPublicOfferingInquiry.xaml 的交互逻辑
    /// </summary>
    public partial class UcPublicOfferingInquiry : UserControl
    {
        public UcPublicOfferingInquiry()
        {
            InitializeComponent();
            this.DataContext = new UcPublicOfferingInquiryViewModel();
        }

        private void DataGrid_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Requiring an ancestor DataGridRow ignores double-clicks on headers or empty grid
            // space.
            if (e.OriginalSource.As<UIElement>().FindParent<DataGridRow>() != null)
            {
                // With no selected item, the null-conditional yields null, so PerIPO becomes null.
                this.DataContext.As<UcPublicOfferingInquiryViewModel>().PerIPO = sender.As<DataGrid>().SelectedItem?.As<SelectorItem<IPO>>().Content;
            }
        }
    }
}
