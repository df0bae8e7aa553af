using System;

namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// 委托
    /// </summary>
    public class TraClientOrder
    {
    }

    /// <summary>
    /// 成交
    /// </summary>
    public class TraTransaction
    {
    }

    /// <summary>
    /// 清算委托
    /// </summary>
    public class TraClientOrderClear : TraClientOrder
    {
    }

    /// <summary>
    /// 清算成交
    /// </summary>
    public class TraTransactionClear : TraTransaction
    {
    }

    /// <summary>
    /// 订单操作记录
    /// </summary>
    public class TraOrderStatusHis
    {
        /// <summary>
        /// 订单编号
        /// </summary>
        [Filter("订单编号")]
        public long OrderID { get; set; }

        /// <summary>
        /// 操作用户ID
        /// </summary>
        public int UserID { get; set; }

        /// <summary>
        /// 变更时间
        /// </summary>
        public DateTime ChangeTime { get; set; }
    }
}
