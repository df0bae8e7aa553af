/*
 * Loads the control's markup and sets a new UcSystemStockTodayPostionVM as its data context, so
 * this control uses that view model's query logic.
 */
namespace GALRETRA.UI.Controls {
    using System.Windows.Controls;

    /// <summary>
    /// UcSystemStockHistoryPostion.xaml 的交互逻辑
    /// </summary>
    public partial class UcSystemStockHistoryPostion : UserControl {
        public UcSystemStockHistoryPostion() {
            InitializeComponent();
            var vm = new UcSystemStockTodayPostionVM();
            DataContext = vm;
        }
    }
}
