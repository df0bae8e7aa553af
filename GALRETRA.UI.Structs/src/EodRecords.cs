using System;

namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// 清算结果
    /// </summary>
    public class EodClearingResult
    {
        /// <summary>
        /// 交易单元ID
        /// </summary>
        public int AccountID { get; set; }
    }

    /// <summary>
    /// 委托问题
    /// </summary>
    public class EodOrderProblem
    {
    }

    /// <summary>
    /// 成交问题
    /// </summary>
    public class EodTransProblem
    {
    }

    /// <summary>
    /// 担保品划转结果
    /// </summary>
    public class EodCollateralOrder
    {
        /// <summary>
        /// 交易单元ID
        /// </summary>
        public int AccountID { get; set; }

        /// <summary>
        /// 订单ID
        /// </summary>
        public long OrderId { get; set; }

        /// <summary>
        /// 交易日
        /// </summary>
        public DateTime TradingDay { get; set; }
    }

    /// <summary>
    /// 委托问题处理记录
    /// </summary>
    public class EodOrderDealRecord
    {
    }

    /// <summary>
    /// 成交问题处理记录
    /// </summary>
    public class EodTransDealRecord
    {
    }

    /// <summary>
    /// 归档结果
    /// </summary>
    public class EodArchiveResult
    {
        /// <summary>
        /// 归档日期
        /// </summary>
        public DateTime ArchiveDate { get; set; }

        /// <summary>
        /// 归档类型(自动,或强制归档的手动)
        /// </summary>
        public ArchiveType ArchiveType { get; set; }

        /// <summary>
        /// 归档结果
        /// </summary>
        public string Text { get; set; }
    }

    /// <summary>
    /// 账号清算
    /// </summary>
    public class AccountClearing
    {
    }

    /// <summary>
    /// 委托清算
    /// </summary>
    public class OrderClearing
    {
    }

    /// <summary>
    /// 成交清算
    /// </summary>
    public class TransClearing
    {
    }

    /// <summary>
    /// 担保品清算
    /// </summary>
    public class CollateralClearing
    {
    }

    /// <summary>
    /// 数据归档
    /// </summary>
    public class DataArchive
    {
        /// <summary>
        /// 归档结果
        /// </summary>
        public string Text { get; set; }
    }
}
