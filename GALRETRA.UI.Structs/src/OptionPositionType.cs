/*
 * Lists option position kinds with display text from Utility.Description1. Values 1 to 16 are
 * distinct powers of two, and 0 (UNKNOWN) carries the all-positions label.
 */
namespace GALRETRA.UI.Structs
{
    #region 公共

    /// <summary>
    /// 期权持仓类型
    /// </summary>
    public enum OptionPositionType
    {
        [Utility.Description1("所有持仓")]
        UNKNOWN = 0,

        [Utility.Description1("权利仓")]
        LongPosition = 1,

        [Utility.Description1("义务仓")]
        ShortPosition = 2,

        [Utility.Description1("备兑仓")]
        CoveredPosition = 4,

        [Utility.Description1("多仓")]
        Buy = 8,

        [Utility.Description1("空仓")]
        Sell = 16
    }

    #endregion 公共
}
