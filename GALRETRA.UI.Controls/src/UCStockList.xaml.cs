/*
 * Hosts the stock list view and gives it a new UCStockListVM as its data context, one per control
 * instance.
 */
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UCStockList.xaml 的交互逻辑
    /// </summary>
    public partial class UCStockList : UserControl
    {
        #region 构造

        public UCStockList()
        {
            InitializeComponent();
            this.DataContext = new UCStockListVM();
        }

        #endregion
    }
}
