/*
 * Modal dialog for adding or changing one option. The title is built from the editor mode's
 * description, and a UCOptionEditorVM wraps the given option. Show reports how the dialog was
 * closed.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System.Windows;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UCOptionEditor.xaml 的交互逻辑
    /// </summary>
    public partial class UCOptionEditor : WindowBase
    {
        public UCOptionEditor(EX_Option option, EditorType editorType)
        {
            InitializeComponent();
            this.Title = editorType.GetDescription() + "期权";
            this.DataContext = new UCOptionEditorVM(option, editorType);
        }

        /// <summary>
        /// Blocks until the dialog closes. It returns true only when the view model accepted a
        /// save; the caller then reads the edits from the same option instance it passed in.
        /// </summary>
        public static bool? Show(EX_Option option, EditorType editorType)
        {
            UCOptionEditor ucv = new UCOptionEditor(option, editorType);
            ucv.ShowDialog();
            return ucv.DialogResult;
        }
    }
}
