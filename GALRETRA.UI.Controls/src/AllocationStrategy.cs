/*
 * Ways to split an allocation: average, unit net value, user-set or available ratio. Each member
 * has a Description label and a GroupTargetType attribute naming EntrustAmount and Product.
 */
using System.ComponentModel;

namespace GALRETRA.UI.Controls
{
    public enum AllocationStrategy
    {
        [Description("平均比例")]
        [GroupTargetType(GroupTargetType.EntrustAmount, GroupTargetType.Product)]
        Average,
        [Description("单元净值比例")]
        [GroupTargetType(GroupTargetType.EntrustAmount, GroupTargetType.Product)]
        Account,
        [Description("自定义比例")]
        [GroupTargetType(GroupTargetType.EntrustAmount, GroupTargetType.Product)]
        UserSet,
        [Description("可用比例")]
        [GroupTargetType(GroupTargetType.EntrustAmount, GroupTargetType.Product)]
        Available,
    }
}
