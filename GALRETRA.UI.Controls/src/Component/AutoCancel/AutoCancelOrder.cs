/*
 * Tracks one order placed under an auto-cancel task: it holds the task, the task's trade unit and
 * the client order ID, and watches the OrderInfo assigned to Order. When that order's
 * TRXOrderReport changes and shows CANCELED status, it raises the static OnOrderCompleted event
 * with itself and stops listening to the order.
 */
using com.galretra.api;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows;

namespace GALRETRA.UI.Controls.Component.AutoCancel
{
    /// <summary>
    /// 自动撤单实际生效的订单
    /// </summary>
    public class AutoCancelOrder : NotifyPropertyChanged
    {
        /// <summary>
        /// Prefix of the StrategyID of an order re-placed by auto-cancel; the rest is the ID of the
        /// order it replaces.
        /// </summary>
        public const string key = "AutoCancel";

        public AutoCancelOrder(AutoCancelTask autoCancelTask, long clientOrderID)
        {
            AutoCancelTask = autoCancelTask;
            // Read once from the task here; assigning a different AutoCancelTask later leaves
            // TradeUnit unchanged.
            TradeUnit = autoCancelTask.TradeUnit;
            ClientOrderId = clientOrderID;
        }

        /// <summary>
        /// Static, so subscribers hear completions from every instance and must use the argument to
        /// tell which order finished.
        /// </summary>
        public static event Action<AutoCancelOrder> OnOrderCompleted;

        private AutoCancelTask autoCancelTask;
        public AutoCancelTask AutoCancelTask
        {
            get { return autoCancelTask; }
            set
            {
                Set(() => AutoCancelTask, ref autoCancelTask, value);
            }
        }

        public long ClientOrderId { get; }

        private OrderInfo order;

        public OrderInfo Order
        {
            get { return order; }
            set
            {
                // Detaching the previous order first keeps a replaced order from still signalling
                // completion through this instance.
                if (order != null)
                {
                    order.PropertyChanged -= Order_PropertyChanged;
                }
                Set(() => Order, ref order, value);
                if (value != null)
                {
                    value.PropertyChanged += Order_PropertyChanged;
                }
            }
        }


        public int TradeUnit { get; }

        private void Order_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a new TRXOrderReport is checked; changes to other order properties are ignored.
            if (e.PropertyName == "TRXOrderReport")
            {
                if (Order.TRXOrderReport.OrderStatus == TRXOrderStatus.CANCELED)
                {
                    OnOrderCompleted?.Invoke(this);
                    if (order != null)
                        order.PropertyChanged -= Order_PropertyChanged;
                }
            }
        }
    }
}
