/*
 * Modal dialog for a margin security (两融标的). Its title is the editor type's description, and its
 * data context is a UCTradeMarginEditorVM on the passed item.
 */
using System.Windows;
using System.Windows.Controls;
using GALRETRA.UI.Controls;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UCTradeMarginEditor.xaml 的交互逻辑
    /// </summary>
    public partial class UCTradeMarginEditor : WindowBase
    {
        public UCTradeMarginEditor(EX_MarginSecurity item, EditorType editorType)
        {
            InitializeComponent();
            this.Title = editorType.GetDescription() + "两融标的";

            this.DataContext = new UCTradeMarginEditorVM(item, editorType);
        }

        /// <summary>
        /// Returns true only when the save command passes validation and sets DialogResult. Returns
        /// false on cancel.
        /// </summary>
        public static bool? Show(EX_MarginSecurity item, EditorType editorType)
        {
            UCTradeMarginEditor wd = new UCTradeMarginEditor(item, editorType);
            wd.ShowDialog();
            return wd.DialogResult;
        }
    }
}
