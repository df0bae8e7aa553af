/*
 * Defines int-backed enums for the API's order, account, contract and market fields, with display
 * labels attached through System.ComponentModel's DescriptionAttribute. The labels are metadata
 * only and a caller reads them by reflection on the enum field. Code stores and compares the
 * numbers, not the labels.
 */
using System.ComponentModel;

namespace com.galretra.api
{
    /// <summary>
    /// 算法供应商
    /// </summary>
    public enum AlgoSupplier
    {
        /// <summary>
        /// This is the only enum in the file with a real member at zero, so a default AlgoSupplier
        /// means SelfAlgo rather than an unknown supplier.
        /// </summary>
        [Description("KMAX算法")]
        SelfAlgo = 0,
        [Description("卡方算法")]
        ThirdPartyKaFang = 1,
        [Description("自诚算法")]
        ThirdPartyZiCheng = 2,
    }

    /// <summary>
    /// 合约状态
    /// </summary>
    public enum TRXContractStatus
    {
        /// <summary>
        /// Unknown has no Description, and neither do the other zero members below, so a label
        /// lookup on them finds no attribute and needs a fallback.
        /// </summary>
        Unknown = 0,
        [Description("开仓未归还")]
        NoRepay = 1,               		
        [Description("部分归还")]
        PartiallyRepay = 2,            
        [Description("合约已过期")]
        Expired = 3,            		
        [Description("客户自行了结")]
        ClientRepay = 4,      
        [Description("手工了结")]
        ManualRepay = 5,            	
        [Description("未形成负债")]
        NotLiability = 6,                            
    }

    /// <summary>
    /// 信用头寸类型
    /// </summary>
    public enum TRXCreditPositionType
    {
        Unknown = 0,
        [Description("普通头寸")]
        NormalPosition = 1,
        [Description("专项头寸")]
        SpecialPosition = 2,
    }

    /// <summary>
    /// 禁止划出状态
    /// </summary>
    public enum TRXFundStatus
    {
        /// <summary>
        /// Zero is neither Allow nor NotAllow. A test status != NotAllow would let an unset status
        /// through, while status == Allow would not.
        /// </summary>
        Unknown = 0,
        [Description("允许")]
        Allow = 1,
        [Description("禁止")]
        NotAllow = 2,
    }

    /// <summary>
    /// 港股交易整零标识
    /// </summary>
    public enum TRXHKOrderLotType
    {
        Unknown = 0,
        [Description("整股")]
        BoardLot = 1,
        [Description("零股")]
        OddLot = 2,
    }

    /// <summary>
    /// 交易类别
    /// </summary>
    public enum TRXHedgeFlag
    {
        Unknown = 0,
        [Description("投机")]
        Speculation = 1,
        [Description("套利")]
        Arbitrage = 2,
        [Description("套保")]
        Hedge = 3,
        [Description("做市")]
        MarketMaker = 4,
    }

    /// <summary>
    /// 市场或交易所类型
    /// </summary>
    public enum TRXMarket
    {
        /// <summary>
        /// Zero means no market; the market values run from 1 to 20 with no gaps.
        /// </summary>
        Unknown_Destination = 0,
        /// <summary>
        /// SH_ values 1 to 4 and SZ_ values 5 to 8 follow the same A, B, HK, OPTION order, so each
        /// SZ_ value is its SH_ value plus 4; for example SH_OPTION 4 pairs with SZ_OPTION 8. The
        /// offset does not hold for SH_ETF 18 and SZ_ETF 19.
        /// </summary>
        [Description("上海A股")]
        SH_A = 1,
        [Description("上海B股")]
        SH_B = 2,
        [Description("沪港通")]
        SH_HK = 3,
        [Description("上海期权")]
        SH_OPTION = 4,
        [Description("深圳A股")]
        SZ_A = 5,
        [Description("深圳B股")]
        SZ_B = 6,
        [Description("深港通")]
        SZ_HK = 7,
        [Description("深圳期权")]
        SZ_OPTION = 8,
        [Description("中金所")]
        CFFEX = 9,
        [Description("上期所")]
        SHFE = 10,
        [Description("郑商所")]
        CZCE = 11,
        [Description("大商所")]
        DCE = 12,
        [Description("上期能源")]
        INE = 13,
        [Description("股转A股")]
        NQ_A = 14,
        [Description("股转B股")]
        NQ_B = 15,
        [Description("北京A股")]
        BJ_A = 16,
        [Description("北京B股")]
        BJ_B = 17,
        [Description("上海ETF")]
        SH_ETF = 18,
        [Description("深圳ETF")]
        SZ_ETF = 19,
        [Description("香港")]
        HK = 20,
    }

    /// <summary>
    /// 开平标识
    /// </summary>
    public enum TRXOpenClose
    {
        /// <summary>
        /// Numbers here are implicit: UNKNOWN 0, OPEN 1, CLOSE 2, CLOSE_TODAY 3, CLOSE_YESTERDAY 4,
        /// and TRXApprovalStatus below is numbered the same way. Inserting a member shifts every
        /// later number and changes what stored ints mean.
        /// </summary>
        UNKNOWN,
        [Description("开仓")]
        OPEN,
        [Description("平仓")]
        CLOSE,
        [Description("平今")]
        CLOSE_TODAY,
        [Description("平昨")]
        CLOSE_YESTERDAY,
    }

    /// <summary>
    /// 审批状态
    /// </summary>
    public enum TRXApprovalStatus
    {
        UNKNOWN,                    //未知
        [Description("待审批")]
        PENDING_APPROVAL,           //待审批
        [Description("审批通过")]
        APPROVED,                   //审批通过
        [Description("审批未通过")]
        UNAPPROVAED,                //审批未通过
        [Description("审批取消")]
        CANCELED,                   //审批取消
    }
}
