/*
 * Hosts the historical deal view and gives each instance a new UcSystemStockHistoryDealVM as its
 * DataContext.
 */
using GALRETRA.UI.Structs;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    public partial class UcSystemStockHistoryDeal : UserControl
    {
        public UcSystemStockHistoryDeal()
        {
            InitializeComponent();
            DataContext = new UcSystemStockHistoryDealVM();
        }
    }
}
