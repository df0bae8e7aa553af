namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// Phase of the trading day, numbered 0 to 17. The numbering follows the Shanghai T-n phase
    /// codes minus one (T-2 maps to 1), except ExchIntervention at 5, which sits between T-5 and
    /// T-6. Code that compares phases by number depends on this order.
    /// </summary>
    public enum SessionType:int
    {
        /// <summary>
        /// 上海T-1自定义
        /// </summary>
        PreMarketOpen = 0,
        /// <summary>
        /// 上海T-2 9:15-9:25
        /// </summary>
        AMAuction=1,
        /// <summary>
        /// 上海T-3 9:25-9:30
        /// </summary>
        AMMatching=2,
        /// <summary>
        /// 上海T-4
        /// </summary>
        AMBlocking=3,
        /// <summary>
        /// 上海T-5
        /// </summary>
        AMContinuous=4,
        /// <summary>
        ///上海调试闭市用
        /// </summary>
        ExchIntervention=5,
        /// <summary>
        /// 上海T-6
        /// </summary>
        AMSuspending=6,
        /// <summary>
        /// 上海T-7
        /// </summary>
        LunchBreak=7,
        /// <summary>
        /// 上海T-8
        /// </summary>
        PMPreOpen=8,
        /// <summary>
        /// 上海T-9
        /// </summary>
        PMContinuous=9,
        /// <summary>
        /// 上海T-10
        /// </summary>
        RefPriceFixing=10,
        /// <summary>
        /// 上海T-11
        /// </summary>
        OrderInput=11,
        /// <summary>
        /// 上海T-12
        /// </summary>
        NonCancellation=12,
        /// <summary>
        /// 上海T-13
        /// </summary>
        CloseAuction=13,
        /// <summary>
        /// 上海T-14
        /// </summary>
        CloseAuction2=14,
        /// <summary>
        /// 上海T-15
        /// </summary>
        PMMatching=15,
        /// <summary>
        /// 上海T-16
        /// </summary>
        RandomClose=16,
        /// <summary>
        /// 上海T-17
        /// </summary>
        MarketClose=17,
    }
}
