/*
 * Declares enums and delegate types used across the framework: order price types tagged with the
 * markets they list, algorithm types tagged with their supplier, basket, database file, repayment
 * and position kinds, and several callback signatures. Description attributes carry each member's
 * display text. The PriceTypeLimit and AlgoSupplierLimit attributes attach market or supplier data
 * to each member.
 */
namespace GALRETRA.UI.Framework
{
    using com.galretra.api;
    using com.galretra.api.impl;
    using System.ComponentModel;

    /// <summary>
    /// 委托类型
    /// </summary>
    public enum PriceType
    {
        /// <summary>
        /// Values are fixed from 0 to 10. Only HK_ENHANCED_LIMIT, HK_AUCTION_LIMIT and OddLot list
        /// SH_HK and SZ_HK. CFFEX is listed on BEST_OR_CANCEL, FAR_BEST, LIMIT_FILL_OR_KILL and
        /// FILL_OR_KILL, and not on LIMIT.
        /// </summary>
        [Description("限价单"), PriceTypeLimit(TRXMarket.SH_A, TRXMarket.SZ_A, TRXMarket.SH_OPTION, TRXMarket.SZ_OPTION)]
        LIMIT = 0,
        [Description("增强限价盘"), PriceTypeLimit(TRXMarket.SH_HK, TRXMarket.SZ_HK)]
        HK_ENHANCED_LIMIT = 1,
        [Description("竞价限价盘"), PriceTypeLimit(TRXMarket.SH_HK, TRXMarket.SZ_HK)]
        HK_AUCTION_LIMIT = 2,
        [Description("即时成交剩转撤"), PriceTypeLimit(TRXMarket.CFFEX, TRXMarket.SH_OPTION, TRXMarket.SZ_OPTION)]
        BEST_OR_CANCEL = 3,
        [Description("最优五档剩转限"), PriceTypeLimit(TRXMarket.SH_A, TRXMarket.SZ_A)]
        BEST5_OR_LIMIT = 4,
        [Description("最优五档剩转撤"), PriceTypeLimit(TRXMarket.SH_A, TRXMarket.SZ_A, TRXMarket.SH_OPTION, TRXMarket.SZ_OPTION)]
        BEST5_OR_CANCEL = 5,
        [Description("本方最优"), PriceTypeLimit(TRXMarket.SH_OPTION, TRXMarket.SZ_OPTION, TRXMarket.SH_A, TRXMarket.SZ_A)]
        NEAR_BEST = 6,
        [Description("对方最优"), PriceTypeLimit(TRXMarket.CFFEX, TRXMarket.SH_OPTION, TRXMarket.SZ_OPTION, TRXMarket.SH_A, TRXMarket.SZ_A)]
        FAR_BEST = 7,
        [Description("期权限价申报FOK"), PriceTypeLimit(TRXMarket.CFFEX)]
        LIMIT_FILL_OR_KILL = 8,
        [Description("全部成交或撤销"), PriceTypeLimit(TRXMarket.CFFEX, TRXMarket.SH_OPTION, TRXMarket.SZ_OPTION)]
        FILL_OR_KILL = 9,
        [Description("零股"), PriceTypeLimit(TRXMarket.SH_HK, TRXMarket.SZ_HK)]
        OddLot = 10,
    }

    /// <summary>
    /// 算法类型，这里的顺序会影响前端获取算法类型的索引
    /// </summary>
    public enum AlgoType
    {
        /// <summary>
        /// Only TWAP has an explicit value; the rest count up by one in declaration order. So VWAP
        /// is 1, MOC is 13 and RECLOSETRIKE is 18, and inserting a member renumbers every later
        /// one.
        /// </summary>
        [Description("TWAP"), AlgoSupplierLimit(AlgoSupplier.SelfAlgo)]
        TWAP = 0,
        /// <summary>
        /// VWAP 用作对标
        /// </summary>
        [Description("VWAP"), AlgoSupplierLimit(AlgoSupplier.SelfAlgo)]
        VWAP,
        [Description("STRICTTWAP"), AlgoSupplierLimit(AlgoSupplier.SelfAlgo)]
        STRICTTWAP,
        [Description("VWAPPLUS"), AlgoSupplierLimit(AlgoSupplier.SelfAlgo)]
        VWAPPLUS,
        [Description("POV"), AlgoSupplierLimit(AlgoSupplier.SelfAlgo)]
        POV,
        /// <summary>
        /// 中金智能
        /// </summary>
        [Description("ZC_SMART"), AlgoSupplierLimit(AlgoSupplier.ThirdPartyZiCheng)]
        ZC_SMART,
        /// <summary>
        /// 中金被动
        /// </summary>
        [Description("ZC_POV"), AlgoSupplierLimit(AlgoSupplier.ThirdPartyZiCheng)]
        ZC_POV,
        [Description("KF_TWAP_PLUS"), AlgoSupplierLimit(AlgoSupplier.ThirdPartyKaFang)]
        KF_TWAP_PLUS,
        [Description("KF_VWAP_PLUS"), AlgoSupplierLimit(AlgoSupplier.ThirdPartyKaFang)]
        KF_VWAP_PLUS,
        [Description("KF_TWAP_CORE"), AlgoSupplierLimit(AlgoSupplier.ThirdPartyKaFang)]
        KF_TWAP_CORE,
        [Description("KF_VWAP_CORE"), AlgoSupplierLimit(AlgoSupplier.ThirdPartyKaFang)]
        KF_VWAP_CORE,
        [Description("KF_POV_CORE"), AlgoSupplierLimit(AlgoSupplier.ThirdPartyKaFang)]
        KF_POV_CORE,
        /// <summary>
        /// STATION is tagged SelfAlgo although it comes after the ThirdPartyKaFang members; the
        /// supplier comes from the attribute, not from the position.
        /// </summary>
        [Description("STATION"), AlgoSupplierLimit(AlgoSupplier.SelfAlgo)]
        STATION,
        /// <summary>
        /// 参数取自自诚扩展
        /// </summary>
        [Description("MOC"), AlgoSupplierLimit(AlgoSupplier.ThirdPartyZiCheng)]
        MOC,
        /// <summary>
        /// STRIKE、SNIPER、CLOSE、WARSHI、RECLOSETRIKE 的参数取自卡方扩展
        /// </summary>
        [Description("STRIKE"), AlgoSupplierLimit(AlgoSupplier.ThirdPartyKaFang)]
        STRIKE,
        [Description("SNIPER"), AlgoSupplierLimit(AlgoSupplier.ThirdPartyKaFang)]
        SNIPER,
        [Description("CLOSE"), AlgoSupplierLimit(AlgoSupplier.ThirdPartyKaFang)]
        CLOSE,
        [Description("WARSHI"), AlgoSupplierLimit(AlgoSupplier.ThirdPartyKaFang)]
        WARSHI,
        [Description("RECLOSETRIKE"), AlgoSupplierLimit(AlgoSupplier.ThirdPartyKaFang)]
        RECLOSETRIKE,
    }

    /// <summary>
    /// 篮子类型
    /// </summary>
    public enum BasketType
    {
        /// <summary>
        /// Values are explicit: Noraml is 0 and Algo is 1.
        /// </summary>
        [Description("普通篮子")]
        Noraml = 0,

        [Description("算法篮子")]
        Algo = 1
    }

    /// <summary>
    /// 篮子切分的总金额类型
    /// </summary>
    public enum BasketSwitchTotalType
    {
        /// <summary>
        /// Going by their Description text, BasketTotal (0) splits by total basket quantity and
        /// BaskeyAmount (1) by total basket amount.
        /// </summary>
        [Description("篮子总数量")]
        BasketTotal = 0,

        [Description("篮子总金额")]
        BaskeyAmount = 1
    }

    /// <summary>
    /// 数据库文件类型
    /// </summary>
    public enum DBFileType
    {
        /// <summary>
        /// None takes 0, so Day, Durable and Temporary are 1, 2 and 3.
        /// </summary>
        None = 0,

        /// <summary>
        /// 日内数据库
        /// </summary>
        Day,

        /// <summary>
        /// 持久化数据库
        /// </summary>
        Durable,

        /// <summary>
        /// 临时数据库
        /// </summary>
        Temporary
    }

    /// <summary>
    /// 是否选中的委托
    /// </summary>
    public delegate void IsSelectedChangedHandler(object sender, bool isSelected);

    /// <summary>
    /// 冻结息系统委托
    /// </summary>
    public delegate void OnRestSystemEvent();

    /// <summary>
    /// The handler receives a millisecond count as its only argument.
    /// </summary>
    public delegate void OnUnDoMillisecondsBiggerEvent(int unDoMilliseconds);

    /// <summary>
    /// 还券类型
    /// </summary>
    public enum RepayType
    {
        /// <summary>
        /// Contract is 0 and Sort is 1, by declaration order.
        /// </summary>
        [Description("按合约归还")]
        Contract,
        [Description("按顺序归还")]
        Sort
    }

    /// <summary>
    /// 枚举
    /// </summary>
    public enum TRXPositionExtEnum
    {
        /// <summary>
        /// STOCK is 0 and FUTURE is 1.
        /// </summary>
        STOCK,

        FUTURE
    }
}
