/*
 * Modal window that adds or modifies one exchange rate. Its title joins the editor type's
 * description with a fixed suffix, and a UCExchangeRateEditorVM wraps the given item. Show blocks
 * until the window closes and then returns its DialogResult.
 */
using System.Windows;
using System.Windows.Controls;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UCExchangeRateEditor.xaml 的交互逻辑
    /// </summary>
    public partial class UCExchangeRateEditor : WindowBase
    {
        public UCExchangeRateEditor(EX_ExchangeRate item, EditorType editorType)
        {
            InitializeComponent();
            this.Title = editorType.GetDescription() + "市场汇率";
            DataContext = new UCExchangeRateEditorVM(item, editorType);
        }

        public static bool? Show(EX_ExchangeRate item, EditorType editorType)
        {
            UCExchangeRateEditor win = new UCExchangeRateEditor(item, editorType);
            win.ShowDialog();
            return win.DialogResult;
        }
    }
}
