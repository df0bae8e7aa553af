namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// Trading-session rule set per exchange and product group. Values run from 0 to 7 without
    /// gaps; the Description text is what the UI shows. Each exchange keeps a separate repo rule,
    /// apart from its default rule.
    /// </summary>
    public enum SessionRuleType : int
    {
        /// <summary>
        /// 上交所交易（证券、债券现券、可转债现券）时间候标准规则
        /// </summary>
        [System.ComponentModel.Description("上交所默认")]
        SH_DEFAULT=0,
        /// <summary>
        /// 上交所基金交易时段规则
        /// </summary>
        [System.ComponentModel.Description("上交所基金")]
        SH_FUND =1,
        /// <summary>
        /// 上交所回购交易时段规则
        /// </summary>
        [System.ComponentModel.Description("上交所回购")]
        SH_REPO =2,
        /// <summary>
        /// 深交所交易（证券、债券现券、可转债现券）时间候标准规则
        /// </summary>
        [System.ComponentModel.Description("深交所默认")]
        SZ_DEFAULT =3,
        /// <summary>
        /// 深交所回购交易时段规则
        /// </summary>
        [System.ComponentModel.Description("深交所回购")]
        SZ_REPO =4,
        /// <summary>
        /// 中金所期货交易时间规则
        /// </summary>
        [System.ComponentModel.Description("中金所默认")]
        CFFEX_DEFAULT =5,
        /// <summary>
        /// 港交所
        /// </summary>
        [System.ComponentModel.Description("港交所默认")]
        HK_DEFAULT = 6,
        /// <summary>
        /// 股转系统
        /// </summary>
        [System.ComponentModel.Description("股转系统")]
        NQ_DEFAULT = 7,
    }
}
