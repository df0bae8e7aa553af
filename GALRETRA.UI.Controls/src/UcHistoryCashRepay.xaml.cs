/*
 * Builds the cash-repay history control from its markup and makes its data context a
 * UcHistoryCashRepayViewModel bound to the markup's datagrid.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcHistoryCashRepay.xaml 的交互逻辑
    /// </summary>
    public partial class UcHistoryCashRepay : UserControl
    {
        public UcHistoryCashRepay()
        {
            InitializeComponent();
            DataContext = new UcHistoryCashRepayViewModel(datagrid);
        }
    }
}
