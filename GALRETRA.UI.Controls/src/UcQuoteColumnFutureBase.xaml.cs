/*
 * Code-behind that only loads the XAML layout of this futures quote column control.
 */
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcQuoteColumnFutureBase.xaml 的交互逻辑
    /// </summary>
    public partial class UcQuoteColumnFutureBase : UserControl
    {
        public UcQuoteColumnFutureBase()
        {
            InitializeComponent();
        }
    }
}
