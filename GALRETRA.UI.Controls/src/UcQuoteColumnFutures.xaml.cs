/*
 * Code-behind that only loads the XAML layout of the futures quote column control.
 */
using System.Windows.Controls;


namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcQuoteColumnFutures.xaml 的交互逻辑
    /// </summary>
    public partial class UcQuoteColumnFutures : UserControl
    {
        public UcQuoteColumnFutures()
        {
            InitializeComponent();
        }
    }
}
