/*
 * Order entry fields that can take focus: symbol, price, quantity.
 */
using System.ComponentModel;

namespace GALRETRA.UI.Controls
{
    public enum OrderFocus
    {
        [Description("证券代码")]
        Symbol,
        [Description("价格")]
        Price,
        [Description("数量")]
        Quantity,
    }
}
