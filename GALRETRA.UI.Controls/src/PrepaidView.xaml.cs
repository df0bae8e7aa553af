/*
 * Code-behind for the stock prepaid order view. It creates its own PrepaidViewModel for stock
 * accounts and exports the prepaid import template when the link text is clicked.
 */
namespace GALRETRA.UI.Controls
{
    using GALRETRA.UI.Framework;
    using GALRETRA.UI.Structs;
    using System.Windows.Controls;
    using System.Windows.Input;

    /// <summary>
    /// PrepaidView.xaml 的交互逻辑
    /// </summary>
    public partial class PrepaidView : UserControl
    {
        public PrepaidView()
        {
            InitializeComponent();
            this.DataContext = new PrepaidViewModel(AccountType.Stock);
            // The date picker displays only tomorrow through twenty days ahead. Both bounds are
            // computed once, when the control is built.
            dpr.DisplayDateStart = System.DateTime.Now.AddDays(1);
            dpr.DisplayDateEnd = System.DateTime.Now.AddDays(20);
        }

        private void TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ExcelHelper.ExportTemplate(ExportDataType.Prepaid);
        }
    }
}
