/*
 * Modal dialog for adding or editing one trading-day record, titled from the EditorType
 * description and bound to a UCTradeDateEditorVM.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using System.Windows;
using System.Windows.Controls;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UCTradeDateEditor.xaml 的交互逻辑
    /// </summary>
    public partial class UCTradeDateEditor : WindowBase
    {
        public UCTradeDateEditor(EX_TradingDay tradingDay, EditorType editorType)
        {
            InitializeComponent();
            Title = editorType.GetDescription() + "交易日";
            this.DataContext = new UCTradeDateEditorVM(tradingDay, editorType);
        }

        /// <summary>
        /// Blocks until the dialog closes; callers treat any result other than true as cancelled.
        /// </summary>
        public static bool? Show(EX_TradingDay tradingDay, EditorType editorType)
        {
            var wnd = new UCTradeDateEditor(tradingDay, editorType);
            wnd.ShowDialog();
            return wnd.DialogResult;
        }
    }
}
