/*
 * Modal dialog for adding or editing one EX_SaftyConfigs entry; the title starts with the editor
 * type's description. Show blocks until the dialog closes and returns its DialogResult. The view
 * model sets that result to true on a valid save and to false on cancel.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcSaftyConfigsEditor.xaml 的交互逻辑
    /// </summary>
    public partial class UcSaftyConfigsEditor : WindowBase
    {
        public UcSaftyConfigsEditor(EX_SaftyConfigs saftyConfigs, EditorType editorType)
        {
            InitializeComponent();
            this.Title = editorType.GetDescription() + "安全规则配置";
            this.DataContext = new UcSaftyConfigsEditorVM(saftyConfigs, editorType);
        }

        public static bool? Show(EX_SaftyConfigs saftyConfigs, EditorType editorType)
        {
            var win = new UcSaftyConfigsEditor(saftyConfigs, editorType);
            win.ShowDialog();
            return win.DialogResult;
        }
    }
}
