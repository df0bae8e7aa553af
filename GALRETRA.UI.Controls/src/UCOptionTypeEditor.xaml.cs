/*
 * Modal dialog for adding or changing an option type. It binds a UCOptionTypeEditorVM and returns
 * the dialog result from Show.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System.Windows;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UCOptionTypeEditor.xaml 的交互逻辑
    /// </summary>
    public partial class UCOptionTypeEditor : WindowBase
    {
        public UCOptionTypeEditor(EX_OptionType optionType, EditorType editorType)
        {
            InitializeComponent();

            // The title is the editor mode's description followed by a fixed suffix.
            this.Title = editorType.GetDescription() + "交易所";
            this.DataContext = new UCOptionTypeEditorVM(optionType, editorType);
        }

        /// <summary>
        /// Returns true only after a save that passed validation; edits are made on the passed
        /// instance itself.
        /// </summary>
        public static bool? Show(EX_OptionType optionType,EditorType editorType)
        {
            UCOptionTypeEditor ucv = new UCOptionTypeEditor(optionType, editorType);
            ucv.ShowDialog();
            return ucv.DialogResult;
        }
    }
}
