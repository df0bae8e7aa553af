/*
 * Opens the product charge editor as a modal dialog for one product, with WinShowProductChargeVM
 * as its data context, and reports whether it closed with a true result; a null DialogResult
 * counts as false.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using System.Collections.Generic;
using System.Windows;
namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// WinShowProductCharge.xaml 的交互逻辑
    /// </summary>
    public partial class WinShowProductCharge : WindowBase
    {
        public WinShowProductCharge(CsrProduct csrProduct)
        {
            this.InitializeComponent();
            this.DataContext = new WinShowProductChargeVM(csrProduct);
        }
        public static bool Show(CsrProduct csrProduct)
        {
            var win = new WinShowProductCharge(csrProduct);
            win.ShowDialog();
            return win.DialogResult.GetValueOrDefault();
        }
    }
}
