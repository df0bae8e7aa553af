using System;

namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// 与行情相关的所有共用常量定义
    /// </summary>
    public class MarketConstant
    {
        /// <summary>
        /// 股票
        /// </summary>
        public const String STOCK = "股票";

        /// <summary>
        /// 基金
        /// </summary>
        public const String FUND = "基金";

        /// <summary>
        /// 加权
        /// </summary>
        public const String WEIGHT = "加权";

        /// <summary>
        /// 前复权
        /// </summary>
        public const String FORWARD = "前复权";

        /// <summary>
        /// 后复权
        /// </summary>
        public const String BACKWARD = "后复权";

        /// <summary>
        /// 日K线
        /// </summary>
        public const String Day = "日";

        /// <summary>
        /// 周K线
        /// </summary>
        public const String Week = "周";

        /// <summary>
        /// 月K线
        /// </summary>
        public const String Month = "月";
    }
}
