/*
 * Shows a modal share holder dialog for one account, with WinShowShareHolderVM as its data
 * context, and returns true only when the window closes with a true DialogResult.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// WinShowShareHolder.xaml 的交互逻辑
    /// </summary>
    public partial class WinShowShareHolder : WindowBase
    {
        public WinShowShareHolder(CsrAccount csrAccount)
        {
            this.InitializeComponent();
            this.DataContext = new WinShowShareHolderVM(csrAccount);
        }

        public static bool Show(CsrAccount csrAccount)
        {
            var win = new WinShowShareHolder(csrAccount);
            win.ShowDialog();
            return win.DialogResult.GetValueOrDefault();
        }
    }
}
