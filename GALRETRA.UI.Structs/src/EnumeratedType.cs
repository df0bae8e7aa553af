using GALRETRA.UI.Structs.APIStructs;
using System;
using System.ComponentModel;

namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// Implicit values 0 to 3 follow declaration order.
    /// </summary>
    public enum JsonOper { Add, Del, UPD, QUY };

    /// <summary>
    /// 审核类型
    /// </summary>
    public enum PermissionType
    {
        /// <summary>
        /// Implicit values: Trade is 0, Approval is 1.
        /// </summary>
        [Description("交易权限")]
        Trade,
        [Description("审批权限")]
        Approval
    }

    /// <summary>
    /// 交易所系统产品划分
    /// </summary>
    public enum ProductClassType
    {
        Unknown = 0,

        /// <summary>
        /// 期货
        /// </summary>
        [Description("期货")]
        Futures = 1,

        /// <summary>
        /// 期货期权
        /// </summary>
        [Description("期货期权")]
        Options = 2,

        /// <summary>
        /// 组合
        /// </summary>
        [Description("组合")]
        Combination = 3,

        /// <summary>
        /// 即期
        /// </summary>
        [Description("即期")]
        Spot = 4,

        /// <summary>
        /// 期转现
        /// </summary>
        [Description("期转现")]
        EFP = 5,

        /// <summary>
        /// 现货期权
        /// </summary>
        [Description("现货期权")]
        SpotOption = 6
    }

    /// <summary>
    /// 产品状态
    /// </summary>
    public enum ProductStatus
    {
        /// <summary>
        /// 正常
        /// </summary>
        [Description("正常")]
        Normal = 0,

        /// <summary>
        /// 冻结
        /// </summary>
        [Description("冻结")]
        Frozen = 1,

        /// <summary>
        /// 注销
        /// </summary>
        [Description("注销")]
        Cancelled = 2,
    }

    /// <summary>
    /// 资金校验方式
    /// </summary>
    public enum FundCheck
    {
        /// <summary>
        /// 仅交易时
        /// </summary>
        [Description("仅交易时")]
        OnlyTrading = 0,

        /// <summary>
        /// 大于0即可
        /// </summary>
        [Description("大于0即可")]
        CanCash = 1,

        /// <summary>
        /// 不校验
        /// </summary>
        [Description("不校验")]
        NoCheck = 2,

        /// <summary>
        /// 大于分组
        /// </summary>
        [Description("大于分组")]
        GreateThanGroup = 3
    }

    /// <summary>
    /// 权限枚举类型,FlagsAttribute标记,可以采用位运算(参考UserPermission)
    /// </summary>
    [Flags]
    public enum Permission
    {
        /// <summary>
        /// Zero means no permission. Flags combine bitwise, e.g. Query|Trade = 1|2 = 3, and
        /// Query|Trade|Approval = 7.
        /// </summary>
        Unknow = 0,
        [Description("查询")]
        Query = 1,
        [Description("交易")]
        Trade = 2,
        [Description("审批")]
        Approval = 4,
    }

    #region 菜单

    /// <summary>
    /// 账户登录状态
    /// </summary>
    public enum LoginStatus
    {
        /// <summary>
        /// 登录
        /// </summary>
        [Description("登录")]
        LoginIn = 0,

        /// <summary>
        /// 登录失败
        /// </summary>
        [Description("登录失败")]
        LoginFail = 1,

        /// <summary>
        /// 注销
        /// </summary>
        [Description("注销")]
        LoginOut = 2
    }

    /// <summary>
    /// 账户关系
    /// </summary>
    public enum MainFlag
    {
        /// <summary>
        /// 未知
        /// </summary>
        [Description("--")]
        Unknown = 0,

        /// <summary>
        /// 主账户
        /// </summary>
        [Description("主账户")]
        Main = 1,

        /// <summary>
        /// 子账户
        /// </summary>
        [Description("子账户")]
        Sub = 2
    }

    /// <summary>
    /// 担保品可使用范围
    /// </summary>
    public enum MortgageFundUseRangeType
    {
        /// <summary>
        /// 未知
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// 不能使用
        /// </summary>
        [Description("不能使用")]
        None = 1,

        /// <summary>
        /// 用于保证金
        /// </summary>
        [Description("用于保证金")]
        Margin = 2,

        /// <summary>
        /// 用于手续费、盈亏、保证金
        /// </summary>
        [Description("用于手续费、盈亏、保证金")]
        All = 3,

        /// <summary>
        /// CNY3是不同的方案,解决ALl3所带来的bug问题
        /// </summary>
        [Description("人民币方案3")]
        CNY3 = 4
    }

    /// <summary>
    /// 管理模式
    /// </summary>
    public enum ManageModel
    {
        /// <summary>
        /// 独立交易员模式
        /// </summary>
        [Description("独立交易员模式")]
        Trader = 0,
        /// <summary>
        /// 投顾模式
        /// </summary>
        [Description("投顾模式")]
        Advisor = 1,
        /// <summary>
        /// 指令模式(到交易员)
        /// </summary>
        [Description("指令模式(到交易员)")]
        Instruction_Trader = 2,
        /// <summary>
        /// 指令模式(到分派员)
        /// </summary>
        [Description("指令模式(到分派员)")]
        Instruction_Dispatcher = 3
    }

    /// <summary>
    /// 持仓合计类型
    /// </summary>
    public enum PositionTypeType
    {
        /// <summary>
        /// Zero is reserved for an unset value, so the real kinds start at 1.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// 净持仓
        /// </summary>
        [Description("净持仓")]
        Net = 1,

        /// <summary>
        /// 综合持仓
        /// </summary>
        [Description("综合持仓")]
        Gross = 2,
    }

    /// <summary>
    /// 是否使用历史持仓
    /// </summary>
    public enum PositionDateTypeType
    {
        /// <summary>
        /// Zero is reserved for an unset value, so the real choices start at 1.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// 使用历史持仓
        /// </summary>
        [Description("使用历史持仓")]
        UseHistory = 1,

        /// <summary>
        /// 不使用历史持仓
        /// </summary>
        [Description("不使用历史持仓")]
        NoUseHistory = 2,
    }

    /// <summary>
    /// 股东账户状态
    /// </summary>
    public enum ShareholderStatus
    {
        /// <summary>
        /// 开始
        /// </summary>
        [Description("开始")]
        Start = 0,

        /// <summary>
        /// 生效
        /// </summary>
        [Description("生效")]
        Valid = 1,

        /// <summary>
        /// 挂失
        /// </summary>
        [Description("挂失")]
        Loss = 2,

        /// <summary>
        /// 冻结
        /// </summary>
        [Description("冻结")]
        Frozen = 3,

        /// <summary>
        /// 注销
        /// </summary>
        [Description("注销")]
        Cancelled = 4,
    }

    /// <summary>
    /// 产品账户
    /// </summary>
    public enum SubAccountCode
    {
        /// <summary>
        /// 委托
        /// </summary>
        [Description("委托")]
        Order = 0,

        /// <summary>
        /// 成交
        /// </summary>
        [Description("成交")]
        Trade = 1,

        /// <summary>
        /// 初始
        /// </summary>
        [Description("初始")]
        Init = 2,

        /// <summary>
        /// 已提交
        /// </summary>
        [Description("已提交")]
        Deliver = 3,

        /// <summary>
        /// 已交收
        /// </summary>
        [Description("已交收")]
        Delivered = 4,

        /// <summary>
        /// 已取消
        /// </summary>
        [Description("已取消")]
        Cancelled = 5,

        /// <summary>
        /// 作废
        /// </summary>
        [Description("作废")]
        Invalid = 6,

        /// <summary>
        /// 账户状态
        /// </summary>
        [Description("账户状态")]
        AccountStatus = 7,

        /// <summary>
        /// 产品状态
        /// </summary>
        [Description("产品状态")]
        ProductStatus = 8,

        /// <summary>
        /// 股东账户状态
        /// </summary>
        [Description("股东账户状态")]
        ShareholderStatus = 9,

        /// <summary>
        /// 股东账户组
        /// </summary>
        [Description("股东账户组")]
        ShareholderGroup = 10,

        /// <summary>
        /// 金额同步
        /// </summary>
        [Description("金额同步")]
        FundSync = 11,

        /// <summary>
        /// 股份同步
        /// </summary>
        [Description("股份同步")]
        SecuritySync = 12,

        /// <summary>
        /// 金额流水
        /// </summary>
        [Description("金额流水")]
        FundFlow = 13,

        /// <summary>
        /// 股份流水
        /// </summary>
        [Description("股份流水")]
        SecurityFlow = 14,

        /// <summary>
        /// 组持仓同步
        /// </summary>
        [Description("组持仓同步")]
        GroupPositionSync = 17
    }

    /// <summary>
    /// 银证标识
    /// </summary>
    public enum TransFlag
    {
        /// <summary>
        /// 入金
        /// </summary>
        [Description("入金")]
        Adding = 0,

        /// <summary>
        /// 出金
        /// </summary>
        [Description("出金")]
        Counting = 1,
    }

    /// <summary>
    /// Implicit values run from 0 for TradeFront to 18 for TradeServer. Insert new processes only
    /// at the end to keep the existing numbers.
    /// </summary>
    public enum ProcessType
    {
        TradeFront,
        FixFront,
        QueryFront,
        RiskAdmin,
        SysAdmin,
        DataAdmin,
        AlgoRouter,
        Connectivity,
        DataSync,
        Archive,
        BaseSync,
        CommonDataAdmin,
        CommonQueryFront,
        MarketService,
        CalService,
        PositionAdmin,
        StrategyRouter,
        StrategyTrade,
        TradeServer
    }

    #endregion 菜单

    /// <summary>
    /// 金额来源
    /// </summary>
    public enum FundSourceType
    {
        /// <summary>
        /// Explicit values 0 to 2 match those of SecuritySourceType member for member.
        /// </summary>
        [Description("从组拆分金额")]
        Group = 0,

        [Description("从北交所系统同步金额")]
        System = 1,

        [Description("从客户交易系统同步金额")]
        Client = 2,
    }

    /// <summary>
    /// 证劵来源
    /// </summary>
    public enum SecuritySourceType
    {
        [Description("从组拆分证券")]
        Group = 0,

        [Description("从北交所系统同步证券")]
        System = 1,

        [Description("从客户交易系统同步金额")]
        Client = 2,
    }

    /// <summary>
    /// 查询类别
    /// </summary>
    public enum QueType
    {
        /// <summary>
        /// Implicit values 0 to 3.
        /// </summary>
        Add,
        Upd,
        Del,
        Show
    }

    /// <summary>
    /// 订单状态类别
    /// </summary>
    public enum OrderFilter
    {
        /// <summary>
        /// Implicit values 0 to 4, with All first at 0.
        /// </summary>
        [Description("全部")]
        All,
        /// <summary>
        /// 挂起
        /// </summary>
        [Description("挂起")]
        Suspend,
        /// <summary>
        /// 完成
        /// </summary>
        [Description("完成")]
        Completed,
        /// <summary>
        /// 已撤或废单
        /// </summary>
        [Description("已撤或废单")]
        Cancel,
        /// <summary>
        /// 在途订单
        /// </summary>
        [Description("在途订单")]
        OnTheWay,
    };

    /// <summary>
    /// 委托来源
    /// </summary>
    public enum OrderSource
    {
        /// <summary>
        /// 正常
        /// </summary>
        [Description("正常")]
        Normal,

        /// <summary>
        /// 手动增加
        /// </summary>
        [Description("手动增加")]
        ManualAdd,

        /// <summary>
        /// 手动更新
        /// </summary>
        [Description("手动更新")]
        ManualUPD
    };

    /// <summary>
    /// 分组类型
    /// </summary>
    public enum GroupType
    {
        /// <summary>
        /// 未知
        /// </summary>
        [Description("未知")]
        Unknown = 0,

        /// <summary>
        /// 个券
        /// </summary>
        [Description("个券")]
        Single = 1,

        /// <summary>
        /// 篮子券
        /// </summary>
        [Description("篮子券")]
        Basket = 2,
    };

    /// <summary>
    /// 报单操作
    /// </summary>
    public enum Operation
    {
        /// <summary>
        /// 无
        /// </summary>
        [Description("无")]
        None = 0,

        /// <summary>
        /// 限价委托
        /// </summary>
        [Description("限价指令")]
        NewLimit = 1,

        /// <summary>
        /// 撤单
        /// </summary>
        [Description("撤单指令")]
        Cancel = 2,

        /// <summary>
        /// 市价
        /// </summary>
        [Description("市价指令")]
        NewMarket = 3,

        /// <summary>
        /// 未知
        /// </summary>
        [Description("未知")]
        UNKNOWN = 4,
    };

    /// <summary>
    /// 订单状态
    /// </summary>
    public enum OrdStatus
    {
        /// <summary>
        /// 未确认
        /// </summary>
        UNKNOWN_STATUS = 0,

        /// <summary>
        /// 新订单
        /// </summary>
        NEW = 1,

        /// <summary>
        /// 部分成交
        /// </summary>
        PARTIALLY_FILLED = 2,

        /// <summary>
        /// 全部成交
        /// </summary>
        FILLED = 3,

        /// <summary>
        /// 已撤销
        /// </summary>
        CANCELED = 4,

        /// <summary>
        /// 等待撤销
        /// </summary>
        PENDING_CANCEL = 5,

        /// <summary>
        /// 已拒绝
        /// </summary>
        REJECTED = 6,

        /// <summary>
        /// 等待待确认
        /// </summary>
        PENDING_NEW = 7,

        /// <summary>
        /// 已失效
        /// </summary>
        EXPIRED = 8,

        /// <summary>
        /// The negative sentinel lies outside the range of real statuses, so it cannot collide with
        /// them.
        /// </summary>
        UNRECOGNIZED = -1,
    }

    /// <summary>
    /// 交易所标志
    /// </summary>
    public enum ExchangeType
    {
        /// <summary>
        /// Zero is the unknown exchange, and -1 is for codes not recognised.
        /// </summary>
        UNKNOWN_EXCHANGE_TYPE = 0,
        XSHG = 1,
        XSFE = 2,
        XDCE = 3,
        XCZC = 4,
        XSGE = 5,
        XHKG = 6,
        UNRECOGNIZED = -1,
    }

    /// <summary>
    /// Unknown is 4, after the real states, instead of 0.
    /// </summary>
    public enum IntentType
    {
        /// <summary>
        /// pre
        /// </summary>
        [Description("预排队")]
        Pre = 0,

        /// <summary>
        /// queued
        /// </summary>
        [Description("已排队")]
        Queued = 1,

        /// <summary>
        /// Recognized
        /// </summary>
        [Description("已确认")]
        Recognized = 2,

        /// <summary>
        /// failed
        /// </summary>
        [Description("预下单失败")]
        Failed = 3,

        Unknown = 4
    }

    /// <summary>
    /// 调整证券委托动作
    /// </summary>
    public enum SecurityOrderAction
    {
        /// <summary>
        /// Implicit values 0 to 3 in declaration order.
        /// </summary>
        High,

        Middle,

        Low,

        Append
    }

    /// <summary>
    /// 两融交易类型
    /// </summary>
    public enum MarginTradeType
    {
        /// <summary>
        /// Zero means unknown and -1 unrecognised. Real trade types are 1 to 8.
        /// </summary>
        Unknown_MarginTradeType = 0,
        NormalBuy = 1,
        NormalSell = 2,
        ShortBuy = 3,
        ShortSell = 4,
        Buy2Return = 5,
        Sell2Return = 6,
        Cash2Return = 7,
        Security2Return = 8,
        UNRECOGNIZED = -1
    }

    /// <summary>
    /// OK is 0, so a default ResultFlag reads as success.
    /// </summary>
    public enum ResultFlag
    {
        [Description("成功")]
        OK = 0,

        [Description("失败")]
        FAIL = 1
    }

    /// <summary>
    /// 自定义状态
    /// </summary>
    public enum CustomState
    {
        /// <summary>
        /// SourceData is 0, so a default CustomState shows the source data directly.
        /// </summary>
        [Description("直接显示源")]
        SourceData = 0,

        [Description("匹配后显示")]
        Matching = 1,
    }

    public enum OrderActionType
    {
        /// <summary>
        /// Zero is the unknown action. Real actions are 1 to 3.
        /// </summary>
        UnknownActionType = 0,
        CANCEL_ACTION = 1,
        SUSPEND_ACTION = 2,
        RESUME_ACTION = 3
    }

    /// <summary>
    /// 舍入方式
    /// </summary>
    public enum RoundingType
    {
        /// <summary>
        /// 向下取整
        /// </summary>
        [Description("向下取整")]
        Down = 0,

        /// <summary>
        /// 向上取整
        /// </summary>
        [Description("向上取整")]
        Up = 1,

        /// <summary>
        /// 四舍五入
        /// </summary>
        [Description("四舍五入")]
        Rounding = 2
    }

    /// <summary>
    /// 勾选状态变化事件
    /// </summary>
    /// <param name="sender">触发事件的对象</param>
    /// <param name="isChecked">当前勾选状态</param>
    /// <param name="parent">所属控件</param>
    public delegate void OnCheckDataIsCheckedChanged(Object sender, Boolean isChecked, Object parent);

    /// <summary>
    /// Zero is unknown, so a default value is neither In nor Out.
    /// </summary>
    public enum CashOrderSideType
    {
        Unknow = 0,
        In = 1,
        Out = 2
    }
    /// <summary>
    /// Implicit values 0 to 2. A default NetState reads as connected.
    /// </summary>
    public enum NetState
    {
        /// <summary>
        /// 正常连接
        /// </summary>
        [Description("连接正常")]
        Connect,
        /// <summary>
        /// 异常断开
        /// </summary>
        [Description("异常断开")]
        UnConnect,
        /// <summary>
        /// 部分断开
        /// </summary>
        [Description("部分断开")]
        SomnUnConnect
    }

    /// <summary>
    /// Implicit values: PointBehind is 0, PointFront is 1.
    /// </summary>
    public enum PriceFocusing
    {
        /// <summary>
        /// 小数点后
        /// </summary>
        [Description("小数点后")]
        PointBehind,
        /// <summary>
        /// 小数点前一位
        /// </summary>
        [Description("小数点前一位")]
        PointFront
    }
    /// <summary>
    /// 问题类型
    /// </summary>
    public enum ProblemType
    {
        /// <summary>
        /// 不一致
        /// </summary>
        [Description("不一致")]
        Unconformity,
        [Description("柜台丢失")]
        DeskLoss,
        [Description("KMAX丢失")]
        JalraTraLoss,

    }
}
