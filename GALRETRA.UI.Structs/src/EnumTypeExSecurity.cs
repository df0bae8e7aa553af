using System.ComponentModel;

namespace GALRETRA.UI.Structs
{
    #region 证券

    /// <summary>
    /// 证券类型
    /// </summary>
    public enum SecurityType
    {
        /// <summary>
        /// Implicit values 0 to 3, with -1 for unrecognised types.
        /// </summary>
        COMMON_STOCK,
        FUTURE,
        OPTION,
        CONVERTIBLE_BOND,
        UNRECOGNIZED = -1,
    }

    /// <summary>
    /// 委托类型
    /// </summary>
    public enum OrderType
    {
        /// <summary>
        /// LIMIT is 1 and the later members continue implicitly, 2 to 10. Order matters for their
        /// numbers.
        /// </summary>
        UNRECOGNIZED = -1,
        Unknown_OrdType = 0,
        LIMIT = 1,
        HK_ENHANCED_LIMIT,
        BEST_OR_CANCEL,
        BEST5_OR_LIMIT,
        BEST5_OR_CANCEL,
        NEAR_BEST,
        FAR_BEST,
        LIMIT_FILL_OR_KILL,
        FILL_OR_KILL,
        HK_AUCTION_LIMIT,
    }

    public enum NQStockType
    {
        /// <summary>
        /// Zero is unknown. Board types are 1 to 3.
        /// </summary>
        UnknownNqStockType = 0,
        /// <summary>
		/// 北交所股票
		/// </summary>
		[Description("北交所")]
        BJNqStock = 1,
        /// <summary>
        /// 创新层股票
        /// </summary>
        [Description("创新层")]
        InnovativeLayer = 2,

        /// <summary>
        /// 基础层股票
        /// </summary>
        [Description("基础层")]
        BasicLayer = 3,
    }

    /// <summary>
    /// 北交所股票交易方式
    /// </summary>
    public enum NQTradeType
    {
        /// <summary>
        /// 未知北交所股票交易方式
        /// </summary>
        UnknownNqTradeType = 0,
        /// <summary>
        /// 协议交易方式
        /// </summary>
        [Description("协议交易方式")]
        Agreement = 1,
        /// <summary>
        /// 做市交易方式
        /// </summary>
        [Description("做市交易方式")]
        MarketMaking = 2,
        /// <summary>
        /// 集合竞价+连续竞价交易方式
        /// </summary>
        [Description("集合竞价+连续竞价交易方式")]
        ContinuousBidding = 3,
        /// <summary>
        /// 集合竞价交易方式
        /// </summary>
        [Description("集合竞价交易方式")]
        CallAuction = 4,
        /// <summary>
        /// 其他类型
        /// </summary>
        [Description("其他类型")]
        Other = 5,
        /// <summary>
        /// 发行方式
        /// </summary>
        [Description("发行方式")]
        IPONqTradeType = 6
    }
    #endregion 证券
}
