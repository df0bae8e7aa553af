/*
 * Issue types with explicit codes 0 to 7. UnknownIssueType, code 0, has no Description, and it is
 * also the enum's default value.
 */
using System.ComponentModel;

namespace GALRETRA.UI.Controls
{
    public enum IPOIssueType
    {
        UnknownIssueType = 0,

        [Description("首次发行")]
        InitialIssueType = 1,

        [Description("增发发行")]
        AdditionalIssueType = 2,

        [Description("可转债发行")]
        ConvertibleBondsIssueType = 3,

        [Description("公开发行询价")]
        BookbuildingIssueTypeBook = 4,

        [Description("询价发行申购")]
        BookbuildingIssueTypePurchase = 5,

        [Description("定价发行")]
        FixedIssueType = 6,

        [Description("竞价发行")]
        BiddingIssueType = 7,
    }
}
