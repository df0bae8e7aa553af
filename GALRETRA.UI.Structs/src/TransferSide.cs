using System.ComponentModel;
namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// Direction of a fund transfer between counters, banks, or LDP centres. Values 1 and 2 are
    /// seen from the fast counter, so TransferIn means money arriving there from the central
    /// counter.
    /// </summary>
    public enum TransferSide : int
    {
        [Description("--")]
        UnknownTransferSide = 0,
        /// <summary>
        /// 集中柜台到极速柜台
        /// </summary>
        [Description("集中柜台到极速柜台")]
        TransferIn = 1,//转入本账户
        /// <summary>
        /// 极速柜台到集中柜台
        /// </summary>
        [Description("极速柜台到集中柜台")]
        TransferOut = 2,//转出本账户
        /// <summary>
        /// 银行到极速
        /// </summary>
        [Description("银行到极速")]
        BankToSecurities = 3,
        /// <summary>
        /// 极速到银行
        /// </summary>
        [Description("极速到银行")]
        SecuritiesToBank = 4,
        /// <summary>
        /// 银行到主柜台
        /// </summary>
        [Description("银行到主柜台")]
        BankToMainSystem = 5,
        /// <summary>
        /// 主柜台到银行
        /// </summary>
        [Description("主柜台到银行")]
        MainSystemToBank = 6,
        /// <summary>
        /// LDP对端中心调入本中心
        /// </summary>
        [Description("LDP对端中心调入本中心")]
        LdptransferIn = 7,
        /// <summary>
        /// LDP本中心调出对端中心
        /// </summary>
        [Description("LDP本中心调出对端中心")]
        LdptransferOut = 8,
    }
}
