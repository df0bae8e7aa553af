/*
 * Distinguishes approving a single order from approving a basket.
 */
using System.ComponentModel;

namespace GALRETRA.UI.Controls
{
    public enum ApproveOrderType
    {
        [Description("订单审批")]
        Order,
        [Description("篮子审批")]
        Basket
    }
}
