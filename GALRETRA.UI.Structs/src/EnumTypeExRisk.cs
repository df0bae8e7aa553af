using System;
using System.ComponentModel;

namespace GALRETRA.UI.Structs
{
    #region 风控

    /// <summary>
    /// 限额范围
    /// </summary>
    public enum RiskScope
    {
        /// <summary>
        /// 证券
        /// </summary>
        [Description("证券")]
        COMMON_STOCK,

        /// <summary>
        /// 期货
        /// </summary>
        [Description("期货")]
        FUTURE,

        /// <summary>
        /// 期权
        /// </summary>
        [Description("期权")]
        OPTION
    }

    /// <summary>
    /// 生效类型
    /// </summary>
    public enum RiskPriceType
    {
        /// <summary>
        /// 全部
        /// </summary>
        [Description("全部")]
        All,

        /// <summary>
        /// 限价生效
        /// </summary>
        [Description("限价生效")]
        Limited,

        /// <summary>
        /// 市价生效
        /// </summary>
        [Description("市价生效")]
        Market,
    }

    /// <summary>
    /// 限额范围
    /// </summary>
    public enum RiskQuota
    {
        /// <summary>
        /// 当日合计
        /// </summary>
        [Description("当日合计")]
        Day,

        /// <summary>
        /// 单笔
        /// </summary>
        [Description("单笔")]
        Single,

        /// <summary>
        /// 金额
        /// </summary>
        [Description("金额")]
        Currency,
    }

    /// <summary>
    /// 买卖方向
    /// </summary>
    public enum RiskOrderSide
    {
        /// <summary>
        /// 全部
        /// </summary>
        [Description("全部")]
        All,

        /// <summary>
        /// 买入
        /// </summary>
        [Description("买入")]
        Buy,

        /// <summary>
        /// 卖出
        /// </summary>
        [Description("卖出")]
        Sell,
    }

    /// <summary>
    /// Zero is unknown. Real roles are 1 and 2.
    /// </summary>
    public enum OperationRole
    {
        UnknownOperationRole = 0,
        [Description("风控发起员")]
        RiskDrafter = 1,
        [Description("风控审批员")]
        RiskApprover = 2
    }

    /// <summary>
    /// Implicit values: Alert is 0, Rejected is 1.
    /// </summary>
    public enum RiskAction
    {
        /// <summary>
        /// 预警
        /// </summary>
        [Description("预警")]
        Alert,

        /// <summary>
        /// 禁止
        /// </summary>
        [Description("禁止")]
        Rejected,
    }

    /// <summary>
    /// 风控类型
    /// </summary>
    public enum RskTypeEnum
    {
        /// <summary>
        /// The attribute argument gives the rule scope. The first seven members are security rules
        /// and the rest are option rules.
        /// </summary>
        [RskTypeAttribute(RuleType.Security)]
        RiskType_A,

        [RskTypeAttribute(RuleType.Security)]
        RiskType_B,

        [RskTypeAttribute(RuleType.Security)]
        RiskType_C,

        [RskTypeAttribute(RuleType.Security)]
        RiskType_E,

        [RskTypeAttribute(RuleType.Security)]
        RiskType_I,

        [RskTypeAttribute(RuleType.Security)]
        RiskType_J,

        [RskTypeAttribute(RuleType.Security)]
        RiskType_S,

        [RskTypeAttribute(RuleType.Option)]
        RiskType_AO,

        [RskTypeAttribute(RuleType.Option)]
        RiskType_CO,

        [RskTypeAttribute(RuleType.Option)]
        RiskType_IO,

        [RskTypeAttribute(RuleType.Option)]
        RiskType_JO,

        [RskTypeAttribute(RuleType.Option)]
        RiskType_SO
    }

    /// <summary>
    /// 规则类型
    /// </summary>
    public enum RuleType
    {
        /// <summary>
        /// The implicit values 0 to 3 are what RskRuleSetItem writes as text into Rule.RuleType,
        /// e.g. Option becomes "2".
        /// </summary>
        [Description("证券")]
        Security,

        [Description("期货")]
        Future,

        [Description("期权")]
        Option,

        [Description("全局")]
        Global,

        [Description("产品")]
        PRODUCT
    }

    public enum RuleControlType
    {
        /// <summary>
        /// 单独控制
        /// </summary>
        [Description("单独控制")]
        Single,

        /// <summary>
        /// 联合控制
        /// </summary>
        [Description("联合控制")]
        Union,

        /// <summary>
        /// 延时控制
        /// </summary>
        [Description("延时控制")]
        Delay,
    }

    /// <summary>
    /// 影响范围
    /// </summary>
    public enum RuleActionRange
    {
        /// <summary>
        /// 委托
        /// </summary>
        [Description("委托")]
        Order,

        /// <summary>
        /// 指令
        /// </summary>
        [Description("指令")]
        Instruction,

        /// <summary>
        /// 静态查询
        /// </summary>
        [Description("静态查询")]
        Query,
    }

    /// <summary>
    /// 风险规则范围
    /// </summary>
    public enum RuleRange
    {
        /// <summary>
        /// Implicit values: Grobal is 0, Product is 1.
        /// </summary>
        [Description("全局风控")]
        Grobal,

        [Description("产品风控")]
        Product,
    }

    /// <summary>
    /// 控制类型
    /// </summary>
    public enum RuleCalType
    {
        /// <summary>
        /// 单个控制
        /// </summary>
        [Description("单个控制")]
        Single,

        /// <summary>
        /// 汇总控制
        /// </summary>
        [Description("汇总控制")]
        Sum,

        /// <summary>
        /// 选择控制
        /// </summary>
        [Description("选择控制")]
        Select,
    }

    /// <summary>
    /// 比较符
    /// </summary>
    public enum RuleCompareSign
    {
        /// <summary>
        /// The description holds the operator text that is shown for each comparison.
        /// </summary>
        [Description(">")]
        GT,

        [Description(">=")]
        GE,

        [Description("<")]
        LT,

        [Description("<=")]
        LE,

        [Description("=")]
        EQ,

        [Description("!=")]
        NE
    }

    /// <summary>
    /// 证券集类型
    /// </summary>
    public enum RuleSetType
    {
        /// <summary>
        /// 普通
        /// </summary>
        [Description("普通")]
        Normal,

        /// <summary>
        /// 白名单
        /// </summary>
        [Description("白名单")]
        White,

        /// <summary>
        /// 黑名单
        /// </summary>
        [Description("黑名单")]
        Black,

        /// <summary>
        /// 剩余标的
        /// </summary>
        [Description("剩余标的")]
        Other
    }

    /// <summary>
    /// 证券控制类型
    /// </summary>
    public enum RuleSymbolControlType
    {
        /// <summary>
        /// 单券控制
        /// </summary>
        [Description("单券控制")]
        Single,

        /// <summary>
        /// 汇总控制
        /// </summary>
        [Description("汇总控制")]
        Sum,

        /// <summary>
        /// 市场控制
        /// </summary>
        [Description("市场控制")]
        Market,

        /// <summary>
        /// 期权控制
        /// </summary>
        [Description("期权控制")]
        Option,

        /// <summary>
        /// 控制
        /// </summary>
        [Description("控制")]
        On,

        /// <summary>
        /// 不控制
        /// </summary>
        [Description("不控制")]
        Off
    }

    /// <summary>
    /// 规则有效性
    /// </summary>
    public enum RuleStatus
    {
        /// <summary>
        /// Valid is 0, so a default RuleStatus is valid.
        /// </summary>
        [Description("有效")]
        Valid,

        [Description("无效")]
        NotValid
    }

    #endregion 风控

    /// <summary>
    /// 取值范围
    /// </summary>
    public enum RuleSetValueType
    {
        /// <summary>
        /// 类别选择
        /// </summary>
        [Description("类别选择")]
        Category,

        /// <summary>
        /// 自由选择
        /// </summary>
        [Description("自由选择")]
        Symbols
    }

    /// <summary>
    /// 证券集类型
    /// </summary>
    public enum RuleSymbolSetType
    {
        /// <summary>
        /// 证券
        /// </summary>
        [Utility.Description2("普通交易")]
        Stock,

        /// <summary>
        /// 期货
        /// </summary>
        [Utility.Description2("期货交易")]
        Future,

        /// <summary>
        /// 期权
        /// </summary>
        [Utility.Description2("期权交易")]
        Option,

        /// <summary>
        /// 全部
        /// </summary>
        [Utility.Description2("全部交易")]
        All
    }

    /// <summary>
    /// 规则领域
    /// </summary>
    public enum RuleDomainType
    {
        /// <summary>
        /// 产品
        /// </summary>
        [Description("选择产品")]
        Product,

        /// <summary>
        /// 交易单元
        /// </summary>
        [Description("选择交易单元")]
        Account,

        /// <summary>
        /// 用户
        /// </summary>
        [Description("选择用户")]
        User
    }

    /// <summary>
    /// 风控编辑状态
    /// </summary>
    public enum RskRuleEditorType
    {
        /// <summary>
        /// 增加
        /// </summary>
        [Description("增加")]
        Add = 0,

        /// <summary>
        /// 修改
        /// </summary>
        [Description("修改")]
        Modify = 1,

        /// <summary>
        /// 浏览
        /// </summary>
        [Description("浏览")]
        Browse = 2,
    }

    /// <summary>
    /// 自定义分类权限控制方式
    /// </summary>
    public enum RskCustomType
    {
        /// <summary>
        /// 按机构控制
        /// </summary>
        [Description("按机构控制自定义分类权限")]
        ByCsrCustomer,

        /// <summary>
        /// 按操作员控制
        /// </summary>
        [Description("按操作员控制自定义分类权限")]
        ByCsrUser,
    }
}
