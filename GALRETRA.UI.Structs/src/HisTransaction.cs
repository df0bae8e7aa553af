using Chloe.Annotations;
using System;

namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// One trade of a historical order; OrderID and ExOrderID link it back to HisClientOrder.
    /// </summary>
    public class HisTransaction
    {
        /// <summary>
        /// Account the trade belongs to.
        /// </summary>
        public int AccountID { get; set; }

        /// <summary>
        /// 平均成交价
        /// </summary>
        public double AvgPx { get; set; }

        /// <summary>
        /// 累积成交数量
        /// </summary>
        public long CumQty { get; set; }

        /// <summary>
        /// 柜台委托单号
        /// </summary>
        public  string ExOrderID { get; set; }

        /// <summary>
        /// 成交总金额
        /// </summary>
        public double GrossTurnover { get; set; }

        /// <summary>
        /// 是否是算法子单
        /// </summary>
        public bool IsAlgoChildOrder { get; set; }

        /// <summary>
        /// 剩余数量
        /// </summary>
        public long LeavesQty { get; set; }

        /// <summary>
        /// cytatix委托单号
        /// </summary>
        public long OrderID { get; set; }

        /// <summary>
        /// 交易流水号
        /// </summary>
        public  string ProcessCode { get; set; }

        /// <summary>
        /// 成交时间
        /// </summary>
        public DateTime TradeTime { get; set; } = DateTime.Now;

        /// <summary>
        /// 交交易日
        /// </summary>
        public DateTime TradingDay { get; set; } = DateTime.Now;

        /// <summary>
        /// 交交易编号
        /// </summary>
        public string TradeID { get; set; }

        /// <summary>
        /// 成交价格
        /// </summary>
        public double TradePrice { get; set; }

        /// <summary>
        /// 成交数量
        /// </summary>
        public long TradeVolume { get; set; }

        /// <summary>
        /// 成交总金额
        /// </summary>
        public double Turnover { get; set; }

        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserID { get; set; }
    }

}
