using GALRETRA.UI.Structs;
using System.ComponentModel;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// Each target lists the sides it allows. AvailableAmount allows only Buy, while Account and
    /// Product also accept Side.Unknown.
    /// </summary>
    public enum GroupTargetType
    {
        [Description("委托总量")]
        [GroupTargetType(Side.Buy, Side.Sell)]
        EntrustAmount,
        [Description("单笔数量")]
        [GroupTargetType(Side.Buy, Side.Sell)]
        OrderCount,
        [Description("持仓数量比例")]
        [GroupTargetType(Side.Buy, Side.Sell)]
        Position,
        [Description("单元净值比例")]
        [GroupTargetType(Side.Buy, Side.Sell, Side.Unknown)]
        Account,
        [Description("可用金额比例")]
        [GroupTargetType(Side.Buy)]
        AvailableAmount,
        [Description("产品净值比例")]
        [GroupTargetType(Side.Buy, Side.Sell, Side.Unknown)]
        Product,
    }
}
