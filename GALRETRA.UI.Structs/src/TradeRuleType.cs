using System.ComponentModel;
using GALRETRA.UI.Utility;
namespace GALRETRA.UI.Structs
{
    //TradeRuleType 交易规则类型
    public enum TradeRuleType
    {
        /// <summary>
        /// 未知
        /// </summary>
        UNKNOWN =0,
        /// <summary>
        /// 上交所证券
        /// </summary>
        [Description("上交所证券")]
        SH_CS,
        /// <summary>
        /// 上交所回购
        /// </summary>
        [Description("上交所回购")]
        SH_REPO,
        /// <summary>
        /// 上交所基金
        /// </summary>
        [Description("上交所基金")]
        SH_FUND,
        /// <summary>
        /// 上交所可转债
        /// </summary>
        [Description("上交所可转债")]
        SH_BDC,
        /// <summary>
        /// 上交所科创板
        /// </summary>
        [Description("上交所科创板")]
        SH_STAR,
        /// <summary>
        /// 深交所证券
        /// </summary>
        [Description("深交所证券")]
        SZ_CS,
        /// <summary>
        /// 深交所回购
        /// </summary>
        [Description("深交所回购")]
        SZ_REPO,
        /// <summary>
        /// 深交所基金
        /// </summary>
        [Description("深交所基金")]
        SZ_FUND,
        /// <summary>
        /// 深交所可转债
        /// </summary>
        [Description("深交所可转债")]
        SZ_BDC,
        /// <summary>
        /// 港交所证券
        /// </summary>
        [Description("港交所证券")]
        HK_CS,

        /// <summary>
        /// 上交所债券
        /// </summary>
        [Description("上交所债券")]
        SH_BOND,

        /// <summary>
        /// 深交所债券
        /// </summary>
        [Description("深交所债券")]
        SZ_BOND,

        /// <summary>
        /// 可转债转股
        /// 可交换公司债换股
        /// </summary>
        [Unit("张")]
        [Description("可转债转股/可交换公司债换股")]
        SH_FJY_CV,
        /// <summary>
        /// 可转债回售
        /// </summary>
        [Unit("张")]
        [Description("上交所可转债回售")]
        SH_FJY_CR,
        /// <summary>
        /// 配股或配债
        /// </summary>
        [Unit("张")]
        [Description("上交所配股或配债")]
        SH_FJY_RI,
        /// <summary>
        /// 深交所配股或配债
        /// </summary>
        [Unit("张")]
        [Description("深交所配股或配债")]
        SZ_FJY_RI,

        /// <summary>
        /// 股转挂牌公司股票
        /// </summary>
        [Unit("股")]
        [Description("股转挂牌公司股票")]
        NQ_CS,
        /// <summary>
        /// 股转两网公司及退市公司股票
        /// </summary>
        [Unit("股")]
        [Description("股转两网公司及退市公司")]
        NQ_DE,
        /// <summary>
        /// 股转优先股
        /// </summary>
        [Unit("股")]
        [Description("股转优先股")]
        NQ_CS_PS,
        /// <summary>
        /// 要约收购
        /// </summary>
        [Unit("股")]
        [Description("要约收购")]
        NQ_FJY_TO,
        /// <summary>
        /// 要约回购
        /// </summary>
        [Unit("股")]
        [Description("要约回购")]
        NQ_FJY_RO,
        /// <summary>
        /// 股权激励期权
        /// </summary>
        [Unit("股")]
        [Description("股权激励期权")]
        NQ_FJY_EIO
    }
}
