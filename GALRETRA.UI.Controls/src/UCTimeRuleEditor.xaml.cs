/*
 * Dialog window for adding or editing one EX_SessionRule, titled with the EditorType description
 * plus a fixed suffix.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System.Windows;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UCTimeRuleEditor.xaml 的交互逻辑
    /// </summary>
    public partial class UCTimeRuleEditor : WindowBase
    {
        #region 构造


        public UCTimeRuleEditor(EX_SessionRule item, EditorType editorType)
        {
            InitializeComponent();
            Title = editorType.GetDescription() + "时段规则";
            DataContext = new UCTimeRuleEditorVM(item, editorType);
        }


        /// <summary>
        /// Shows the editor modally and returns its DialogResult: true after a valid save, false on
        /// cancel, null when the window is closed any other way.
        /// </summary>
        public static bool? Show(EX_SessionRule item, EditorType editorType)
        {
            var v = new UCTimeRuleEditor(item, editorType);
            v.ShowDialog();
            return v.DialogResult;
        }
        #endregion
    }
}
