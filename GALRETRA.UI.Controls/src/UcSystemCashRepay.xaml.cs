/*
 * Loads the control's markup and then makes a new UcSystemCashRepayVM its data context, so each
 * control instance gets its own view model.
 */
namespace GALRETRA.UI.Controls {
    using System.Windows.Controls;

    /// <summary>
    /// UcSystemCashRepay.xaml 的交互逻辑
    /// </summary>
    public partial class UcSystemCashRepay : UserControl {
        public UcSystemCashRepay() {
            InitializeComponent();
            var vm = new UcSystemCashRepayVM();
            DataContext = vm;
        }
    }
}
