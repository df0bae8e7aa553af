/*
 * Saves a selected T0 order together with a text box's selection range so both can be restored
 * later.
 */
namespace GALRETRA.UI.Controls {
    using Structs;
    using System.CodeDom.Compiler;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Media.Animation;

    /// <summary>
    /// With a null text box, only the selected order is kept and restored.
    /// </summary>
    internal class T0InteractiveInfo {
        public T0InteractiveInfo(T0TradeItem selectedOrder, TextBox textBox) {
            this.SelectedOrder = selectedOrder;
            this.TextBox = textBox;
            if (this.TextBox == null) {
                return;
            }

            this.SelectionStart = this.TextBox.SelectionStart;
            this.SelectionLength = this.TextBox.SelectionLength;
        }

        public T0TradeItem SelectedOrder { get; }
        public TextBox TextBox { get; }
        public int SelectionStart { get; }
        public int SelectionLength { get; }

        /// <summary>
        /// Restores the selected order on the T0 view model first, then the text focus and
        /// selection.
        /// </summary>
        internal void Activate(T0Trade t0Trade) {
            t0Trade.ViewModel.SelectedOrder = this.SelectedOrder;

            if (this.TextBox == null) {
                return;
            }

            // Focus comes before Select so the restored range applies to the focused box.
            this.TextBox.Focus();
            this.TextBox.Select(this.SelectionStart, this.SelectionLength);
        }
    }
}
