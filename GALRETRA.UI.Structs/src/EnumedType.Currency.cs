using System.ComponentModel;

namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// 交易币种
    /// </summary>
    #region 交易币种
    public enum Currency
    {
        /// <summary>
        /// 未知
        /// </summary>
        UNKNOWN_CURRENCY = 0,

        /// <summary>
        /// 人民币
        /// </summary>
        [Description("人民币")]
        CNY = 1,

        /// <summary>
        /// 美元
        /// </summary>
        [Description("美元")]
        USD = 2,

        /// <summary>
        /// 港币
        /// </summary>
        [Description("港币")]
        HKD = 3,

        /// <summary>
        /// 日元
        /// </summary>
        [Description("日元")]
        JPY = 4
    }

    #endregion 交易币种
}
