/*
 * Modal dialog for adding or editing one destination record, titled from the EditorType
 * description and bound to a UCTradeMarketEditorVM.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using System.Windows;
using System.Windows.Controls;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UCTradeMarketEditor.xaml 的交互逻辑
    /// </summary>
    public partial class UCTradeMarketEditor : WindowBase
    {
        public UCTradeMarketEditor(EX_Destination item, EditorType editorType)
        {
            InitializeComponent();
            Title = editorType.GetDescription() + "列表";
            this.DataContext = new UCTradeMarketEditorVM(item, editorType);
        }

        /// <summary>
        /// Blocks until the dialog closes; only a true result, set after validation, counts as a
        /// save.
        /// </summary>
        public static bool? Show(EX_Destination item, EditorType editorType)
        {
            var wnd = new UCTradeMarketEditor(item, editorType);
            wnd.ShowDialog();
            return wnd.DialogResult;
        }
    }
}
