/*
 * Hosts the history-position grid, whose DataContext is the today-position view model bound to the
 * stock_history_postion grid.
 */
using System.Windows.Controls;
using com.galretra.api;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Net;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Utility;
using GALRETRA.UI.Structs;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcStockHistoryPostion.xaml 的交互逻辑
    /// </summary>
    public partial class UcStockHistoryPostion : UserControl
    {
        public UcStockHistoryPostion()
        {
            InitializeComponent();
            DataContext = new UcStockTodayPostionViewModel(stock_history_postion);
        }
    }
}
