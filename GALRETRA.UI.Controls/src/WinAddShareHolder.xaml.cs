/*
 * Opens the shareholder-account editor as a modal dialog, gives its view model the record and
 * editor type, and reports whether the user confirmed.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using System.Collections.Generic;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// WinAddShareHolder.xaml 的交互逻辑
    /// </summary>
    public partial class WinAddShareHolder : WindowBase
    {

        public WinAddShareHolder(CsrShareHolder csrShareHolder, EditorType editorType)
        {
            InitializeComponent();
            this.DataContext = new WinAddShareHolderVM(csrShareHolder, editorType);
        }

        public static new bool Show(CsrShareHolder csrShareHolder, EditorType editorType)
        {
            WinAddShareHolder win = new WinAddShareHolder(csrShareHolder, editorType);
            win.ShowDialog();
            // If the window closes without DialogResult being set, the value is null, which
            // GetValueOrDefault turns into false, the same result as cancel.
            return win.DialogResult.GetValueOrDefault();
        }
    }
}
