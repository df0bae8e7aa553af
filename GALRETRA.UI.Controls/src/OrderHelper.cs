/*
 * Decides from its reported status whether an order can still be cancelled.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using com.cytatix.jalratra.common.netcomm.proto;
using com.galretra.api;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
namespace GALRETRA.UI.Controls
{
    public class OrderHelper
    {
        public static bool CheckCancelOrderInfo(OrderInfo orderInfo)
        {
            // Any status other than canceled, filled or rejected counts as cancellable.
            return orderInfo.TRXOrderReport.OrderStatus != TRXOrderStatus.CANCELED &&
                   orderInfo.TRXOrderReport.OrderStatus != TRXOrderStatus.FILLED &&
                   orderInfo.TRXOrderReport.OrderStatus != TRXOrderStatus.REJECTED;
        }
    }
}
