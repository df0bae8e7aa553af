/*
 * Dialog window for adding or editing one EX_TradingRule. Its title is the EditorType description
 * plus a fixed suffix, and a UCTradeRuleEditorVM over the given rule is its data context.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UCTradeRuleEditor.xaml 的交互逻辑
    /// </summary>
    public partial class UCTradeRuleEditor : WindowBase
    {
        public UCTradeRuleEditor(EX_TradingRule tradingRule, EditorType editorType)
        {
            InitializeComponent();
            Title = editorType.GetDescription() + "交易规则";
            DataContext = new UCTradeRuleEditorVM(tradingRule, editorType);
        }

        /// <summary>
        /// 获取操作行为
        /// </summary>
        public static bool? Show(EX_TradingRule tradingRule, EditorType editorType)
        {
            // The result is null when the window is closed without Save or Cancel, and callers
            // treat that as false.
            var v = new UCTradeRuleEditor(tradingRule, editorType);
            v.ShowDialog();
            return v.DialogResult;
        }
    }
}
