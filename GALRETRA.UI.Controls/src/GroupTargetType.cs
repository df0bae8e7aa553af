/*
 * Target kinds for group orders. Each member has a Description label and a GroupTargetType
 * attribute listing the Side values it applies to. AvailableAmount lists only BUY, while Account
 * and Product also list UNKNOWN.
 */
using GALRETRA.UI.Structs;
using System.ComponentModel;

namespace GALRETRA.UI.Controls
{
    public enum GroupTargetType
    {
        [Description("委托总量")]
        [GroupTargetType(Side.BUY, Side.SELL)]
        EntrustAmount,
        [Description("单笔数量")]
        [GroupTargetType(Side.BUY, Side.SELL)]
        OrderCount,
        [Description("持仓数量比例")]
        [GroupTargetType(Side.BUY, Side.SELL)]
        Position,
        [Description("单元净值比例")]
        [GroupTargetType(Side.BUY, Side.SELL, Side.UNKNOWN)]
        Account,
        [Description("可用金额比例")]
        [GroupTargetType(Side.BUY)]
        AvailableAmount,
        [Description("产品净值比例")]
        [GroupTargetType(Side.BUY, Side.SELL, Side.UNKNOWN)]
        Product,
    }
}
