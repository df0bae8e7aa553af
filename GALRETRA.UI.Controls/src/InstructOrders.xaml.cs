/*
 * Turns instruction rows into orders that can be placed and shows them in a modal dialog,
 * returning the order list when the user confirms. The window binds to itself, so the XAML reads
 * Orders directly. The OK and Cancel buttons set DialogResult, which closes the dialog and decides
 * what Show returns.
 */
using GALRETRA.UI.Controls.Component.Trade;
using GALRETRA.UI.CSS;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// InstructOrders.xaml 的交互逻辑
    /// </summary>
    public partial class InstructOrders : WindowBase
    {
       public System.Collections.Generic.List<NormalTradeInstruct> Orders { get; private set; }
        public InstructOrders(System.Collections.Generic.List<NormalTradeInstruct> order)
        {
            InitializeComponent();
            this.Orders = order;
            this.DataContext = this; 
        }

        /// <summary>
        /// 显示弹窗接口
        /// </summary>
        /// <param name="instructs"></param>
        /// <returns></returns>
        internal static System.Collections.Generic.List<NormalTradeInstruct> Show(IEnumerable<InstructOrderModel> instructs)
        {
            // Each model becomes a NormalTradeInstruct; rows left with a zero or negative quantity
            // are dropped.
            var orders = instructs.Select(i =>
            {
                var o = new NormalTradeInstruct(i);
                // Reassigning runs the property setter, and the Where below filters on the value
                // read afterwards.
                o.EntrustQty = o.EntrustQty; // 强制更新成可下单yl手数
                return o;
            }).Where(i => i.EntrustQty > 0).ToList();

            InstructOrders win = new InstructOrders(orders);
            if (!orders.IsEmpty())
            {
                // Orders come back only when OK was pressed; Cancel or closing the window falls
                // through to null.
                if (win.ShowDialog() == true)
                    return win.Orders;
            }
            else
                Toast.Show("无可下单指令");

            // Null means there is nothing to place: either no row survived the filter or the
            // dialog was cancelled.
            return null;
        }

        private void Ok_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
    }
}
