/*
 * Code-behind for the deal record control: it loads its XAML, then sets a new UcDealRecordVM as
 * its data context.
 */
using System.Windows.Controls;
using GALRETRA.UI.Structs;

namespace GALRETRA.UI.Controls {
    /// <summary>
    ///     成交记录
    /// </summary>
    public partial class UcDealRecord : UserControl {
        public UcDealRecord() {
            InitializeComponent();
            DataContext = new UcDealRecordVM();
        }
    }
}
