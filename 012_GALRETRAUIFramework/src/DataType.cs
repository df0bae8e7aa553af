namespace GALRETRA.UI.Framework
{
    using com.galretra.api;
    using com.galretra.api.impl;
    using GALRETRA.UI.Framework.DataStructs.TradeEntity;
    using System.ComponentModel;

    /// <summary>
    /// 委托类型
    /// </summary>
    public enum PriceType
    {
        /// <summary>
        /// PriceTypeLimit lists the markets where each price type may be offered.
        /// </summary>
        [Description("限价单"), PriceTypeLimit(TRXMarket.TRXMarket_SSE, TRXMarket.TRXMarket_SZE, TRXMarket.TRXMarket_SSE_OPT, TRXMarket.TRXMarket_SZE_OPT, TRXMarket.TRXMarket_dark)]
        LIMIT = 0,
        [Description("增强限价盘"), PriceTypeLimit(TRXMarket.TRXMarket_SEHK, TRXMarket.TRXMarket_SEHK_OPT)]
        HK_ENHANCED_LIMIT = 1,
        [Description("竞价限价盘"), PriceTypeLimit(TRXMarket.TRXMarket_SEHK, TRXMarket.TRXMarket_SEHK_OPT)]
        HK_AUCTION_LIMIT = 2,
        [Description("即时成交剩转撤"), PriceTypeLimit(TRXMarket.TRXMarket_CFE, TRXMarket.TRXMarket_SSE_OPT, TRXMarket.TRXMarket_SZE_OPT)]
        BEST_OR_CANCEL = 3,
        [Description("最优五档剩转限"), PriceTypeLimit(TRXMarket.TRXMarket_SSE, TRXMarket.TRXMarket_SZE)]
        BEST5_OR_LIMIT = 4,
        [Description("最优五档剩转撤"), PriceTypeLimit(TRXMarket.TRXMarket_SSE, TRXMarket.TRXMarket_SZE, TRXMarket.TRXMarket_SSE_OPT, TRXMarket.TRXMarket_SZE_OPT)]
        BEST5_OR_CANCEL = 5,
        [Description("本方最优"), PriceTypeLimit(TRXMarket.TRXMarket_SSE_OPT, TRXMarket.TRXMarket_SZE_OPT, TRXMarket.TRXMarket_SSE, TRXMarket.TRXMarket_SZE)]
        NEAR_BEST = 6,
        [Description("对方最优"), PriceTypeLimit(TRXMarket.TRXMarket_CFE, TRXMarket.TRXMarket_SSE_OPT, TRXMarket.TRXMarket_SZE_OPT, TRXMarket.TRXMarket_SSE, TRXMarket.TRXMarket_SZE)]
        FAR_BEST = 7,
        /// <summary>
        /// This type is allowed only on CFE.
        /// </summary>
        [Description("期权限价申报FOK"), PriceTypeLimit(TRXMarket.TRXMarket_CFE)]
        LIMIT_FILL_OR_KILL = 8,
        [Description("全部成交或撤销"), PriceTypeLimit(TRXMarket.TRXMarket_CFE, TRXMarket.TRXMarket_SSE_OPT, TRXMarket.TRXMarket_SZE_OPT)]
        FILL_OR_KILL = 9,
        [Description("零股"), PriceTypeLimit(TRXMarket.TRXMarket_SEHK, TRXMarket.TRXMarket_SEHK_OPT)]
        OddLot = 10,
    }

    /// <summary>
    /// 算法类型，这里的顺序会影响前端获取算法类型的索引
    /// </summary>
    public enum AlgoType
    {
        [Description("TWAP"), AlgoSupplierLimit(AlgoSupplier.AlgoSupplier_GALRETRA)]
        TWAP = 0,
        /// <summary>
        /// VWAP 用作对标
        /// </summary>
        [Description("VWAP"), AlgoSupplierLimit(AlgoSupplier.AlgoSupplier_GALRETRA)]
        VWAP,
        [Description("STRICTTWAP"), AlgoSupplierLimit(AlgoSupplier.AlgoSupplier_GALRETRA)]
        STRICTTWAP,
        [Description("VWAPPLUS"), AlgoSupplierLimit(AlgoSupplier.AlgoSupplier_GALRETRA)]
        VWAPPLUS,
        [Description("POV"), AlgoSupplierLimit(AlgoSupplier.AlgoSupplier_GALRETRA)]
        POV,
        /// <summary>
        /// 中金智能
        /// </summary>
        [Description("ZC_SMART"), AlgoSupplierLimit(AlgoSupplier.AlgoSupplier_ZC)]
        ZC_SMART,
        /// <summary>
        /// 中金被动
        /// </summary>
        [Description("ZC_POV"), AlgoSupplierLimit(AlgoSupplier.AlgoSupplier_ZC)]
        ZC_POV,
        [Description("KF_TWAP_PLUS"), AlgoSupplierLimit(AlgoSupplier.AlgoSupplier_KF)]
        KF_TWAP_PLUS,
        [Description("KF_VWAP_PLUS"), AlgoSupplierLimit(AlgoSupplier.AlgoSupplier_KF)]
        KF_VWAP_PLUS,
        [Description("KF_TWAP_CORE"), AlgoSupplierLimit(AlgoSupplier.AlgoSupplier_KF)]
        KF_TWAP_CORE,
        [Description("KF_VWAP_CORE"), AlgoSupplierLimit(AlgoSupplier.AlgoSupplier_KF)]
        KF_VWAP_CORE,
        [Description("KF_POV_CORE"), AlgoSupplierLimit(AlgoSupplier.AlgoSupplier_KF)]
        KF_POV_CORE,
    }

    /// <summary>
    /// 篮子类型
    /// </summary>
    public enum BasketType
    {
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
        /// None marks that no database file type is chosen.
        /// </summary>
        None = 0,

        /// <summary>
        /// 日内数据库
        /// </summary>
        Day,

        /// <summary>
        /// 持久化数据库
        /// </summary>
        Durable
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
    /// The handler gets the undo time in milliseconds.
    /// </summary>
    public delegate void OnUnDoMillisecondsBiggerEvent(int unDoMilliseconds);

    /// <summary>
    /// 还券类型
    /// </summary>
    public enum RepayType
    {
        /// <summary>
        /// Contract is 0 and Sort is 1, in declaration order.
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
        STOCK,

        FUTURE
    }
}
