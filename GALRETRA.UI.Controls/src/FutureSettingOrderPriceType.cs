/*
 * Reference price for an order: last, best ask or best bid.
 */
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    public enum FutureSettingOrderPriceType
    {
        [Description1("最新")]
        Last,
        [Description1("卖盘1")]
        Ask,
        [Description1("买盘1")]
        Bid
    }
}
