/*
 * Enumerates the JSON message kinds and ties each one to a display text through Description and to
 * a payload type through JsonMsgMapping. Most members use the one-argument mapping, usually a List
 * of one API struct. The rest use a three-argument form that puts a DataOp array and a Type array,
 * each with one element here, before the payload type. Members have no explicit values, so each
 * takes its position counting from 0: UserPermission is 0, SysConfig 1 and SysRole 2. Inserting or
 * moving a member therefore changes the number of every member after it.
 */
using GALRETRA.UI.Structs.APIStructs;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// 用于装饰JsonMessage的枚举类JsonMsgNames
    /// </summary>
    public enum JsonMsgNames
    {
        /// <summary>
        /// UserPermission maps to a single UserPermission object rather than a list. SysConfig,
        /// AccountClearing, CollateralClearing, DataArchive, UserPermissionChanged and ETFDataSync
        /// use the same single-object form.
        /// </summary>
        [Description("用户权限"), JsonMsgMapping(typeof(UserPermission))]
        UserPermission,

        [Description("系统设置"), JsonMsgMapping(typeof(SysConfig))]
        SysConfig,

        /// <summary>
        /// First use of the three-argument form: DataOp.ADD is paired with Int32, and the payload
        /// is a List of SysRole. SysUser through CsrAccount, then CsrUser, CsrShareholder, RskRule,
        /// CsrBank and RskCustomizeCondition repeat the ADD plus integer pairing.
        /// </summary>
        [Description("用户角色"),
            JsonMsgMapping((new DataOp[] { DataOp.ADD }), (new Type[] { typeof(Int32) }), typeof(List<SysRole>))]
        SysRole,

        [Description("功能菜单"), JsonMsgMapping(typeof(List<SysMenu>))]
        SysMenu,

        [Description("系统用户"),
            JsonMsgMapping((new DataOp[] { DataOp.ADD }), (new Type[] { typeof(Int32) }), typeof(List<SysUser>))]
        SysUser,

        [Description("柜台"),
            JsonMsgMapping((new DataOp[] { DataOp.ADD }), (new Type[] { typeof(Int32) }), typeof(List<SysDesk>))]
        SysDesk,

        [Description("分组管理"),
            JsonMsgMapping((new DataOp[] { DataOp.ADD }), (new Type[] { typeof(Int32) }), typeof(List<SysTradeGroup>))]
        SysTradeGroup,

        [Description("进程管理"),
        JsonMsgMapping((new DataOp[] { DataOp.ADD }), (new Type[] { typeof(Int32) }), typeof(List<SysTradeProcess>))]
        SysTradeProcess,

        [Description("机构管理"),
            JsonMsgMapping((new DataOp[] { DataOp.ADD }), (new Type[] { typeof(Int32) }), typeof(List<CsrCustomer>))]
        CsrCustomer,

        [Description("产品管理"),
            JsonMsgMapping((new DataOp[] { DataOp.ADD }), (new Type[] { typeof(Int32) }), typeof(List<CsrProduct>))]
        CsrProduct,

        [Description("交易单元"),
            JsonMsgMapping((new DataOp[] { DataOp.ADD }), (new Type[] { typeof(Int32) }), typeof(List<CsrAccount>))]
        CsrAccount,

        /// <summary>
        /// AccountPwdCheck and AccountSync carry the same mapping, DataOp.NONE paired with
        /// UserAccount and a List of UserAccount. They differ only in their Description text and
        /// position.
        /// </summary>
        [Description("密码校验"),
            JsonMsgMapping((new DataOp[] { DataOp.NONE }), (new Type[] { typeof(UserAccount) }), typeof(List<UserAccount>))]
        AccountPwdCheck,

        [Description("数据同步"),
            JsonMsgMapping((new DataOp[] { DataOp.NONE }), (new Type[] { typeof(UserAccount) }), typeof(List<UserAccount>))]
        AccountSync,
        /// <summary>
        /// Also uses DataOp.NONE, here paired with AccountFundAndSecuritySync, so the paired type
        /// matches the list element, as in the two members above.
        /// </summary>
        [Description("资金股份同步"),
            JsonMsgMapping((new DataOp[] { DataOp.NONE }), (new Type[] { typeof(AccountFundAndSecuritySync) }), typeof(List<AccountFundAndSecuritySync>))]
        FundAndSecurityFlowSync,

        [Description("交易用户"),
JsonMsgMapping((new DataOp[] { DataOp.ADD }), (new Type[] { typeof(Int32) }), typeof(List<CsrUser>))]
        CsrUser,

        /// <summary>
        /// The member is spelled CsrShareholder while the mapped struct is CsrShareHolder; the
        /// mapping, not the member name, gives the type.
        /// </summary>
        [Description("证券账户"),
            JsonMsgMapping((new DataOp[] { DataOp.ADD }), (new Type[] { typeof(Int32) }), typeof(List<CsrShareHolder>))]
        CsrShareholder,

        [Description("交易所"), JsonMsgMapping(typeof(List<EX_Exchange>))]
        Exchange,

        [Description("市场"), JsonMsgMapping(typeof(List<EX_Destination>))]
        ExDestination,

        [Description("交易日期"), JsonMsgMapping(typeof(List<EX_TradingDay>))]
        ExTradingDay,

        [Description("交易规则"), JsonMsgMapping(typeof(List<EX_TradingRule>))]
        ExTradingRule,

        [Description("市场汇率"), JsonMsgMapping(typeof(List<EX_ExchangeRate>))]
        ExExchangeRate,

        [Description("交易时间"), JsonMsgMapping(typeof(List<EX_SessionRule>))]
        ExSessionRule,

        [Description("证券分类"), JsonMsgMapping(typeof(List<EX_SecurityType>))]
        ExSecurityType,

        [Description("证券"), JsonMsgMapping(typeof(List<EX_Stock>))]
        ExStock,

        [Description("担保券"), JsonMsgMapping(typeof(List<EX_CollateralSecurity>))]
        EXCollateralSecurity,

        [Description("两融标的"), JsonMsgMapping(typeof(List<EX_MarginSecurity>))]
        ExMarginSecurity,

        /// <summary>
        /// Here DataOp.ADD is paired with string instead of an integer type; FullSecurityCustomType
        /// uses the same ADD plus string pairing.
        /// </summary>
        [Description("证券自定义分类"),
            JsonMsgMapping((new DataOp[] { DataOp.ADD }), (new Type[] { typeof(string) }), typeof(List<EX_SecurityCustomType>))]
        ExSecurityCustomType,

        [Description("证券自定义分类集合"), JsonMsgMapping(typeof(List<EX_SecurityCustomSets>))]
        ExSecurityCustomSet,

        [Description("期货分类"), JsonMsgMapping(typeof(List<EX_FutureType>))]
        ExFutureType,

        [Description("期货列表"), JsonMsgMapping(typeof(List<EX_FutureCommon>))]
        ExFuture,

        [Description("期权分类"), JsonMsgMapping(typeof(List<EX_OptionType>))]
        ExOptionType,

        [Description("期权列表"), JsonMsgMapping(typeof(List<EX_Option>))]
        ExOption,

        [Description("涨跌幅列表"), JsonMsgMapping(typeof(List<EX_PriceLimit>))]
        ExPriceLimit,

        [Description("ETF基金篮子"), JsonMsgMapping(typeof(List<EX_ETFBasket>))]
        ExETFBasket,

        [Description("ETF清单"), JsonMsgMapping(typeof(List<EX_ETFSecurity>))]
        ExETFSecurity,

        [Description("清算结果"), JsonMsgMapping(typeof(List<EodClearingResult>))]
        EodClearingResult,

        [Description("委托问题"), JsonMsgMapping(typeof(List<EodOrderProblem>))]
        EodOrderProblem,

        [Description("成交问题"), JsonMsgMapping(typeof(List<EodTransProblem>))]
        EodTransProblem,

        [Description("担保品划转结果"), JsonMsgMapping(typeof(List<EodCollateralOrder>))]
        EodCollateralOrder,

        /// <summary>
        /// TraClientOrder and TraTransaction map to the clearing structs TraClientOrderClear and
        /// TraTransactionClear, not to types named after the members.
        /// </summary>
        [Description("清算委托"), JsonMsgMapping(typeof(List<TraClientOrderClear>))]
        TraClientOrder,

        [Description("清算成交"), JsonMsgMapping(typeof(List<TraTransactionClear>))]
        TraTransaction,

        [Description("委托问题处理记录"), JsonMsgMapping(typeof(List<EodOrderDealRecord>))]
        EodOrderDealRecord,

        [Description("成交问题处理记录"), JsonMsgMapping(typeof(List<EodTransDealRecord>))]
        EodTransDealRecord,

        /// <summary>
        /// EodArchiveResult and DataArchive share the same Description text, so that text alone
        /// does not tell them apart. This one maps to a list, while DataArchive maps to one
        /// DataArchive object.
        /// </summary>
        [Description("归档结果"), JsonMsgMapping(typeof(List<EodArchiveResult>))]
        EodArchiveResult,

        [Description("账号清算"), JsonMsgMapping(typeof(AccountClearing))]
        AccountClearing,

        [Description("委托清算"), JsonMsgMapping(typeof(List<OrderClearing>))]
        OrderClearing,

        [Description("成交清算"), JsonMsgMapping(typeof(List<TransClearing>))]
        TransClearing,

        [Description("担保品清算"), JsonMsgMapping(typeof(CollateralClearing))]
        CollateralClearing,

        [Description("归档结果"), JsonMsgMapping(typeof(DataArchive))]
        DataArchive,

        [Description("用户登录状态"), JsonMsgMapping(typeof(List<Mon_ClientLogin>))]
        MonClientLogin,

        [Description("柜台连接状态"), JsonMsgMapping(typeof(List<Mon_AccountConn>))]
        MonAccountConn,

        [Description("系统提醒消息"), JsonMsgMapping(typeof(List<Mon_AlertMsg>))]
        MonAlertMsg,

        [Description("用户连接状态"), JsonMsgMapping(typeof(List<Mon_ClientConn>))]
        MonClientConn,

        [Description("Fix连接状态"), JsonMsgMapping(typeof(List<Mon_FixConnStatus>))]
        MonFixConnStatus,

        [Description("进程连接状态"), JsonMsgMapping(typeof(List<Mon_ProcessConn>))]
        MonProcessConn,

        [Description("后台进程状态"), JsonMsgMapping(typeof(List<Mon_ProcessStatus>))]
        MonProcessStatus,

        [Description("风控警告状态"), JsonMsgMapping(typeof(List<Mon_RiskWarningMsg>))]
        MonRiskWarningMsg,

        /// <summary>
        /// The payload is a List of TraOrderStatusHis, not a type named after the member.
        /// </summary>
        [Description("订单操作"), JsonMsgMapping(typeof(List<TraOrderStatusHis>))]
        TraOrderActionRecord,

        [Description("风控规则"),
            JsonMsgMapping((new DataOp[] { DataOp.ADD }), (new Type[] { typeof(Int32) }), typeof(List<RskRule>))]
        RskRule,

        [Description("风控证券集合"), JsonMsgMapping(typeof(List<RskSymbolSet>))]
        RskSymbolSet,

        [Description("风控模板"), JsonMsgMapping(typeof(List<RskTemplate>))]
        RskTemplate,

        [Description("风控类别"), JsonMsgMapping(typeof(List<RskType>))]
        RskType,

        /// <summary>
        /// UserPwdModify maps to plain string rather than to a struct type.
        /// </summary>
        [Description("修改用户密码"), JsonMsgMapping(typeof(string))]
        UserPwdModify,

        [Description("历史委托"), JsonMsgMapping(typeof(List<HisClientOrder>))]
        HisClientOrder,

        [Description("历史成交"), JsonMsgMapping(typeof(List<HisTransaction>))]
        HisTransaction,

        [Description("用户权限变更"), JsonMsgMapping(typeof(UserPermissionChanged))]
        UserPermissionChanged,

        [Description("ETF重载"), JsonMsgMapping(typeof(ETFSyncInfo))]
        ETFDataSync,

        /// <summary>
        /// Maps to the same List of CsrUser as CsrUser, but through the one-argument form, without
        /// the DataOp and Type arrays.
        /// </summary>
        [Description("用户解锁"), JsonMsgMapping(typeof(List<CsrUser>))]
        UserUnlock,

        [Description("产品数据"), JsonMsgMapping(typeof(List<CsrProductData>))]
        CsrProductData,

        [Description("产品费率"), JsonMsgMapping(typeof(List<CsrProductCharge>))]
        CsrProductCharge,

        /// <summary>
        /// int is the C# alias of Int32, so this pairing is the same as the Int32 pairings above.
        /// </summary>
        [Description("银行信息"),
            JsonMsgMapping(new DataOp[] { DataOp.ADD }, new Type[] { typeof(int) }, typeof(List<CsrBank>))]
        CsrBank,

        /// <summary>
        /// Shares both its Description text and its ADD plus string pairing with
        /// ExSecurityCustomType, but its payload is a List of FullSecurityCustomType.
        /// </summary>
        [Description("证券自定义分类"),
    JsonMsgMapping(new DataOp[] { DataOp.ADD }, new Type[] { typeof(string) }, typeof(List<FullSecurityCustomType>))]
        FullSecurityCustomType,

        [Description("安全规则配置"),
            JsonMsgMapping(typeof(List<EX_SaftyConfigs>))]
        ExSaftyConfigs,

        [Description("自定义条件"),
        JsonMsgMapping(new DataOp[] { DataOp.ADD }, new Type[] { typeof(int) }, typeof(List<RskCustomizeCondition>))]
        RskCustomizeCondition,

        /// <summary>
        /// Last member, so a member added after it gets the next number without shifting any
        /// existing value.
        /// </summary>
        [Description("证券扩展信息"), JsonMsgMapping(typeof(List<EX_Stock_Extend>))]
        ExStockExtend,
    }

}
