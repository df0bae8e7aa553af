using System.ComponentModel;
using GALRETRA.UI.Utility;
namespace GALRETRA.UI.Structs
{
    //证券类型

    public enum StockType
    {
        /// <summary>
        /// 未知
        /// </summary>
        UNKNOWN = 0,

        /// <summary>
        /// ST
        /// </summary>
        [Unit("股")]
        [Description("ST")]
        ST = 1,

        /// <summary>
        /// 上交所A股
        /// </summary>
        [Unit("股")]
        [Description("上交A股")]
        SH_CS_A = 2,
        /// <summary>
        /// 上交所B股
        /// </summary>
        [Unit("股")]
        [Description("上交B股")]
        SH_CS_B = 3,
        /// <summary>
        /// 科创板
        /// </summary>
        [Unit("股")]
        [Description("科创板")]
        SH_CS_STAR =4,
        /// <summary>
        /// 封闭式基金，不可申赎基金
        /// </summary>
        [Unit("份")]
        [Description("封闭式基金")]
        SH_FUND_CEF = 5,
        /// <summary>
        /// 开放式基金
        /// </summary>
        [Unit("份")]
        [Description("开放式基金")]
        SH_FUND_OEF =6,
        /// <summary>
        /// 交易基金
        /// </summary>
        [Unit("份")]
        [Description("上交所交易基金")]
        SH_FUND_EBS = 7,
        /// <summary>
        /// LOF基金
        /// </summary>
        [Unit("份")]
        [Description("上交所LOF基金")]
        SH_FUND_LOF = 8,
        /// <summary>
        /// 回购
        /// </summary>
        [Unit("张")]
        [Description("上交所回购")]
        SH_REPO = 9,
        /// <summary>
        /// 可转债
        /// </summary>
        [Unit("张")]
        [Description("上交所可转债")]
        SH_BDC = 10,
        /// <summary>
        /// 债券
        /// </summary>
        [Unit("张")]
        [Description("上交所债券")]
        SH_BOND = 11,
        /// <summary>
        /// 可交换公司债
        /// </summary>
        [Unit("张")]
        [Description("上交所可交换债券")]
        SH_EB = 12,
        /// <summary>
        /// 权证
        /// </summary>
        [Unit("张")]
        [Description("上交所权证")]
        SH_WARRANT = 13,

        /// <summary>
        /// 深交所主板A股
        /// </summary>
        [Unit("股")]
        [Description("深交所主板")]
        SZ_CS_A_MAIN = 14,
        /// <summary>
        /// 深交所中小板A股
        /// </summary>
        [Unit("股")]
        [Description("深交所中小板")]
        SZ_CS_A_SME = 15,
        /// <summary>
        /// 深交所创业板A股	
        /// </summary>
        [Unit("股")]
        [Description("深交所创业版")]
        SZ_CS_GEM = 16,
        /// <summary>
        /// 深交所B股
        /// </summary>
        [Unit("股")]
        [Description("深交B股")]
        SZ_CS_B = 17,
        /// <summary>
        /// 封闭式基金	封闭式基金，含杠杆
        /// </summary>
        [Unit("份")]
        [Description("深交所封闭式基金")]
        SZ_FUND_CEF = 18,
        /// <summary>
        /// 开放式基金	
        /// </summary>
        [Unit("份")]
        [Description("深交所开放式基金")]
        SZ_FUND_OEF = 19,
        /// <summary>
        /// 交易基金
        /// </summary>
        [Unit("份")]
        [Description("深交所交易基金")]
        SZ_FUND_EBS = 20,
        /// <summary>
        /// LOF基金
        /// </summary>
        [Unit("份")]
        [Description("深交所LOF基金")]
        SZ_FUND_LOF = 21,
        /// <summary>
        /// 回购
        /// </summary>
        [Unit("张")]
        [Description("深交所回购")]
        SZ_REPO = 22,
        /// <summary>
        /// 可转债
        /// </summary>
        [Unit("张")]
        [Description("深交所可转债")]
        SZ_BDC = 23,
        /// <summary>
        /// 债券
        /// </summary>
        [Unit("张")]
        [Description("深交所债券")]
        SZ_BOND = 24,
        /// <summary>
        /// 可交换公司债
        /// </summary>
        [Unit("张")]
        [Description("深交所可交换债券")]
        SZ_EB = 25,
        /// <summary>
        /// 权证
        /// </summary>
        [Unit("张")]
        [Description("深交所权证")]
        SZ_WARRANT = 26,
        /// <summary>
        /// 港股
        /// </summary>
        [Unit("股")]
        [Description("港股")]
        HK_CS = 27,
        /// <summary>
        /// 可转债转股
        /// 可交换公司债换股
        /// </summary>
        [Unit("张")]
        [Description("可转债转股/可交换公司债换股")]
        SH_FJY_CV = 28,
        /// <summary>
        /// 可转债回售
        /// </summary>
        [Unit("张")]
        [Description("上交所可转债回售")]
        SH_FJY_CR = 29,
        /// <summary>
        /// 配股或配债
        /// </summary>
        [Unit("张")]
        [Description("上交所配股或配债")]
        SH_FJY_RI = 30,
        /// <summary>
        /// 深交所配股或配债
        /// </summary>
        [Unit("张")]
        [Description("深交所配股或配债")]
        SZ_FJY_RI = 31,

        /// <summary>
        ///股转挂牌公司股票
        /// </summary>
        [Unit("股")]
        [Description("挂牌公司股票")]
        NQ_CS_A=32,
        /// <summary>
        ///股转两网公司及退市公司股票
        /// </summary>
        [Unit("股")]
        [Description("两网公司及退市公司A股")]
        NQ_CS_A_DE = 33,
        /// <summary>
        ///股转两网公司及退市公司股票
        /// </summary>
        [Unit("股")]
        [Description("两网公司及退市公司B股")]
        NQ_CS_B_DE = 34,
        /// <summary>
        /// 优先股
        /// </summary>
        [Unit("股")]
        [Description("优先股")]
        NQ_CS_PS = 35,
        /// <summary>
        /// 要约收购
        /// </summary>
        [Unit("股")]
        [Description("要约收购")]
        NQ_FJY_TO = 36,
        /// <summary>
        /// 要约回购
        /// </summary>
        [Unit("股")]
        [Description("要约回购")]
        NQ_FJY_RO = 37,
        /// <summary>
        /// 股权激励期权
        /// </summary>
        [Unit("股")]
        [Description("股权激励期权")]
        NQ_FJY_EIO = 38,

        /// <summary>
        /// 发型业务
        /// </summary>
        [Unit("股")]
        [Description("发型业务")]
        NQ_FJY_IB = 39,
        /// <summary>
        /// 指数
        /// </summary>
        [Unit("股")]
        [Description("指数")]
        NQ_FJY_INDEX = 40,
        /// <summary>
        ///上海公募REITs
        /// </summary>
        [Unit("张")]
        [Description("上海公募REITs")]
        SH_RET=41,
        /// <summary>
        ///深圳公募REITs
        /// </summary>
        [Unit("张")]
        [Description("深圳公募REITs")]
        SZ_RET=42
    }
}
