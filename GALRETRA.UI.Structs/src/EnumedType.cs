using GALRETRA.UI.Utility;
using System.ComponentModel;

namespace GALRETRA.UI.Structs
{
    #region Common

    public enum SortedType
    {
        /// <summary>
        /// Values start at 1, so zero is not a valid sort type.
        /// </summary>
        NumberSort = 1,
        StringSort = 2,
        DateSort = 3,
    }

    /// <summary>
    /// 委托状态
    /// </summary>
    public enum ExecStatus
    {
        /// <summary>
        /// 第一次接受委托
        /// </summary>
        [Description("新建")]
        New,
        /// <summary>
        /// 具体执行状态
        /// </summary>
        [Description("已确定")]
        Confirm,
        /// <summary>
        /// 已成交
        /// </summary>
        [Description("已成交")]
        Expired,
        /// <summary>
        /// 被拒绝
        /// </summary>
        [Description("被拒绝")]
        Rejected,
        /// <summary>
        /// 被撤销
        /// </summary>
        [Description("被撤销")]
        Done,
        /// <summary>
        /// 等待撤销
        /// </summary>
        [Description("等待撤销")]
        PendingCancel
    };

    public enum TriggeredType
    {
        //触发机制
        trgNone = 0,
        /// <summary>
        /// Implicit values continue from 0, giving 1 to 3.
        /// </summary>
        trgImmediately,
        trgPriceRise,
        trgPriceDown
    };

    /// <summary>
    /// 正价类型
    /// </summary>
    public enum PosideType
    {
        /// <summary>
        /// Values 1, 2 and 4 are distinct bits, so they can be combined, e.g. Long|Short = 3.
        /// </summary>
        [Description("多头")]
        Posi_Long = 1,
        [Description("空头")]
        Posi_Short = 2,
        [Description("净")]
        Posi_Net = 4
    }

    #region Spot相关属性：交易单类型

    /*************************************************
     * 以下为期货单，订单开平状态设置信息
    */

    /// <summary>
    /// (模拟)订单交易状态
    /// </summary>
    public enum OrderCategary
    {
        /// <summary>
        /// Implicit values 0 to 3, with Unkonw at 0.
        /// </summary>
        Unkonw,
        /// <summary>
        /// 正常委托
        /// </summary>
        NormalOrder,
        /// <summary>
        /// 报价单下出特殊委托
        /// </summary>
        QuoteOrder,
        /// <summary>
        /// 执行单下出特殊委托
        /// </summary>
        ExecuteOrder
    }

    #endregion Spot相关属性：交易单类型

    #endregion Common

    #region 账户

    #endregion 账户

    #region 证券

    /// <summary>
    /// 证券集-目标状态
    /// </summary>
    public enum RuleSetStatus
    {
        /// <summary>
        /// All is 0, so a default RuleSetStatus means all products.
        /// </summary>
        [Description("全部产品")]
        All = 0,

        [Description("部分产品")]
        Part = 1,

        [Description("无产品")]
        None = 2
    }

    /// <summary>
    /// 证券集范围
    /// </summary>
    public enum SymbolSetRange
    {
        /// <summary>
        /// Unset is 0 and Set is 1, so the value can be read as a boolean.
        /// </summary>
        [Description("取消全局范围")]
        Unset = 0,

        [Description("设置全局范围")]
        Set = 1
    }


    /// <summary>
    /// 改单控制
    /// </summary>
    public enum RskCtrlModifyType
    {
        /// <summary>
        /// Implicit values: Forbid is 0, NotAdd is 1.
        /// </summary>
        [Description("禁止")]
        Forbid,

        [Description("不能增加")]
        NotAdd,
    }

    #endregion 证券

    #region 持仓

    /// <summary>
    /// 持仓同步类型
    /// </summary>
    public enum PositionSyncType
    {
        /// <summary>
        /// Explicit values 0 to 3.
        /// </summary>
        [Description("首次上载")]
        First = 0,

        [Description("链路中断")]
        LinkStop = 1,

        [Description("补偿")]
        Offset = 2,

        [Description("重大变更")]
        Change = 3
    }

    /// <summary>
    /// Explicit values 0 to 2.
    /// </summary>
    public enum PositionSecurityType
    {
        [Description("A股")]
        CommonStock = 0,

        [Description("期货")]
        Futures = 1,

        [Description("现货")]
        Cash = 2,
    }

    /// <summary>
    /// 证券持仓查询排序杯举
    /// </summary>
    public enum OrderByType
    {
        /// <summary>
        /// 名称正序
        /// </summary>
        NameIncrement = 0,

        /// <summary>
        /// 名称倒序
        /// </summary>
        NameDecrement = 1,

        /// <summary>
        /// 代码正序
        /// </summary>
        StockCodeIncrement = 2,

        /// <summary>
        /// 代码倒序
        /// </summary>
        StockCodeDecrement = 3,

        /// <summary>
        /// 可用正序
        /// </summary>
        AvailableSecurityIncrement = 4,

        /// <summary>
        /// 可用倒序
        /// </summary>
        AvailableSecurityDecrement = 5
    }

    #endregion 持仓

    #region 期货

    /// <summary>
    /// 期货交易类型
    /// </summary>
    public enum FuturesTradeType
    {
        /// <summary>
        /// Implicit values 0 to 2.
        /// </summary>
        Buy,

        Sell,

        CloseOut
    }

    /// <summary>
    /// 开平仓方式
    /// </summary>
    public enum OpenClose
    {
        /// <summary>
        /// Zero is unknown and -1 unrecognised. Real modes are 1 to 4.
        /// </summary>
        UNKNOWN_OPENCLOSE = 0,
        OPEN = 1,
        CLOSE = 2,
        CLOSE_TODAY = 3,
        CLOSE_YESTERDAY = 4,
        UNRECOGNIZED = -1,
    }
    #endregion 期货

    #region 期权
    /// <summary>
    /// 期权订单状态
    /// </summary>
    public enum OptionOrderStatus
    {
        /// <summary>
        /// 未知
        /// </summary>
        UNKNOWN = 0,

        /// <summary>
        /// 激活
        /// </summary>
        [Description("激活")]
        Activate = 1,

        /// <summary>
        /// 暂停
        /// </summary>
        [Description("暂停")]
        Cancelled = 2,
    }


    #endregion 期权
}
