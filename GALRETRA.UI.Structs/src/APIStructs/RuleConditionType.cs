/*
 * Fields a rule condition can test, each with a Chinese display label.
 */
using System.ComponentModel;
namespace GALRETRA.UI.Structs.APIStructs
{
    public enum RuleConditionType:int
    {
        /// <summary>
        /// Unknown is the unlabelled 0; later values count up implicitly, so inserting one shifts
        /// every value after it.
        /// </summary>
        Unknown,
        [Description("年日均成交额")]
        AnnualAverageTurnover,
        [Description("总市值")]
        TotalMarketValue,
        [Description("昨收价")]
        PreClosePrice,
        [Description("转股溢价率")]
        ConvertiblePremiumRate,
        [Description("是否是恒生成分股")]
        IsHSIndexComponentstock,
        [Description("最新价")]
        NewPrice,
        [Description("基金类型")]
        FundType,

    }
}
