/*
 * Modal dialog for adding or changing a price limit. It binds a UcPriceLimitEditorVM, titles the
 * window from the editor mode, and returns the dialog result from Show.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System.Windows;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcPriceLimitEditor.xaml 的交互逻辑
    /// </summary>
    public partial class UcPriceLimitEditor : WindowBase
    {
        public UcPriceLimitEditor(EX_PriceLimit priceLimit, EditorType editorType)
        {
            InitializeComponent();
            this.Title = editorType.GetDescription() + "涨跌幅限制";
            this.DataContext = new UcPriceLimitEditorVM(priceLimit, editorType);
        }

        /// <summary>
        /// Returns true only after a validated save; the caller reads the edited values from the
        /// passed instance.
        /// </summary>
        public static bool? Show(EX_PriceLimit priceLimit, EditorType editorType)
        {
            UcPriceLimitEditor ucv = new UcPriceLimitEditor(priceLimit, editorType);
            ucv.ShowDialog();
            return ucv.DialogResult;
        }
    }
}
