/*
 * Modal dialog for adding or editing one exchange record, titled from the EditorType description
 * and bound to a UCTradeExchangeEditorVM.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using System.Windows;
using System.Windows.Controls;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UCTradeExchangeEditor.xaml 的交互逻辑
    /// </summary>
    public partial class UCTradeExchangeEditor : WindowBase
    {
        public UCTradeExchangeEditor(EX_Exchange exchange, EditorType editorType)
        {
            InitializeComponent();
            Title = editorType.GetDescription() + "交易所";
            this.DataContext = new UCTradeExchangeEditorVM(exchange, editorType);
        }

        /// <summary>
        /// Blocks until the dialog closes and returns its DialogResult, which the view model sets
        /// to true only after validation passes.
        /// </summary>
        public static bool? Show(EX_Exchange exchange, EditorType editorType)
        {
            var wnd = new UCTradeExchangeEditor(exchange, editorType);
            wnd.ShowDialog();
            return wnd.DialogResult;
        }
    }
}
