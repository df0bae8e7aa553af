/*
 * Opens a modal dialog over a risk rule, backed by a WinCopyRuleVM, and reports whether it closed
 * with a true dialog result.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// WinCopyRule.xaml 的交互逻辑
    /// </summary>
    public partial class WinCopyRule : WindowBase
    {
        public WinCopyRule(RskRule rskRule)
        {
            InitializeComponent();

            DataContext = new WinCopyRuleVM(rskRule);
        }
        public static bool Show(RskRule rskRule)
        {
            WinCopyRule win = new WinCopyRule(rskRule);
            win.ShowDialog();
            // DialogResult is null when the window closes without it being set, so that case
            // counts as false.
            return win.DialogResult.GetValueOrDefault();
        }
    }
}
