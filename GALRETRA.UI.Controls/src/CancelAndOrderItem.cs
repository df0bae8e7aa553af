/*
 * Holds an existing order and the price to use for a cancel-and-reorder, exposed as notifying
 * properties for binding.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Utility;
using System;

namespace GALRETRA.UI.Controls
{
    public class CancelAndOrderItem : BaseViewModel
    {
        public CancelAndOrderItem(OrderInfo orderInfo, double price)
        {
            // Construction fails when no order is given or when the price equals zero by
            // DoubleEquals, so an instance always holds an order and a non-zero price.
            if (orderInfo == null || price.DoubleEquals(0))
            {
                throw new Exception($"撤补参数错误:{price}");
            }

            OrderInfo = orderInfo;

            OrderPrice = price;
        }

        public OrderInfo OrderInfo
        {
            get
            {
                return orderInfo;
            }
            set
            {
                Set(() => OrderInfo, ref orderInfo, value);
            }
        }

        public double OrderPrice
        {
            get
            {
                return orderPrice;
            }
            set
            {
                Set(() => OrderPrice, ref orderPrice, value);
            }
        }

        #region Privates

        private OrderInfo orderInfo;

        private double orderPrice; 

        #endregion
    }
}
