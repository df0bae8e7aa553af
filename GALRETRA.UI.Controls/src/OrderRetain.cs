/*
 * Which entered values are retained: price, quantity, both, or None for neither.
 */
using System.ComponentModel;

namespace GALRETRA.UI.Controls
{
    public enum OrderRetain
    {
        [Description("价格")]
        Price,
        [Description("数量")]
        Quantity,
        [Description("价格+数量")]
        PriceQuantity,
        [Description("无")]
        None
    }
}
