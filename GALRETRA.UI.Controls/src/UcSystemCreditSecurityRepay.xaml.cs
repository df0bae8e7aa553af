/*
 * Loads the control's markup and then sets a new UcSystemCreditSecurityRepayVM as its data
 * context, giving each control instance its own view model.
 */
namespace GALRETRA.UI.Controls {
    using System.Windows.Controls;

    /// <summary>
    /// UcSystemCreditSecurityRepay.xaml 的交互逻辑
    /// </summary>
    public partial class UcSystemCreditSecurityRepay : UserControl {
        public UcSystemCreditSecurityRepay() {
            InitializeComponent();
            var vm = new UcSystemCreditSecurityRepayVM();
            DataContext = vm;
        }
    }
}
