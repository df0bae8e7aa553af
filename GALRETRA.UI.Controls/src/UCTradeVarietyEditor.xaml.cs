/*
 * Modal dialog for a security type (证券分类). Its title comes from the editor type, and its data
 * context is a UCTradeVarietyEditorVM on the passed item. Show returns the window's DialogResult.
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
    /// UCTradeVarietyEditor.xaml 的交互逻辑
    /// </summary>
    public partial class UCTradeVarietyEditor : WindowBase
    {
        public UCTradeVarietyEditor(EX_SecurityType item, EditorType editorType)
        {
            InitializeComponent();
            this.Title = editorType.GetDescription() + "证券分类";

            this.DataContext = new UCTradeVarietyEditorVM(item, editorType);
        }
         
        public static bool? Show(EX_SecurityType item, EditorType editorType)
        {
            UCTradeVarietyEditor wd = new UCTradeVarietyEditor(item, editorType);
            wd.ShowDialog();
            return wd.DialogResult;
        }
    }
}
