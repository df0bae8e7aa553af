/*
 * Enumerates every menu entry as a fixed integer, and uses attributes to tie each value to a
 * control type, a title and a MenuType group. Some entries also carry MenuItemDrap with
 * DrapType.Out or DrapType.Copy, and others carry Permission with one or two UserType values. Each
 * value is written out explicitly, so it keeps its number when members are added, moved or
 * retired. Entries of one MenuType are spread across the range, so the MenuType argument forms the
 * groups, not position in the enum. Some MenuItem attributes pass a small fourth number, such as
 * ReleaseInstruct 1, DispatchInstruct 2 and ExecuteInstruct 3 under Instruct, and a few add two
 * false arguments.
 */
using GALRETRA.UI.Controls.ViewModel;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using GALRETRA.UI.Framework;
using System;
using System.Threading;

namespace GALRETRA.UI.Controls.Models
{
    /// <summary>
    /// Handler signature that receives a MenuItem instance as its sender. This file declares no
    /// event of this type; it only fixes the shape that any such handler must have.
    /// </summary>
    public delegate void MenuItemChangedHandle(MenuItem sender);

    /// <summary>
    /// 菜单项状态
    /// </summary>
    public enum MenuItemType
    {
        /// <summary>
        /// Values -5 to -2 carry only a Permission attribute and no MenuItem attribute, so nothing
        /// in this file ties them to a control type, title or MenuType. They differ only in which
        /// UserType values they list: SysAdminOrAdmin lists SysAdmin and Admin, while Admin (-3)
        /// and SysAdmin (-2) each list one. SysConfig (-1) is the only negative value that also has
        /// a MenuItem attribute, with a null control type and MenuType.SysManager. Keeping these
        /// values below zero keeps them apart from the view entries, which run from 0 upward.
        /// </summary>
        [Permission(UserType.SysAdmin, UserType.Admin)]
        SysAdminOrAdmin = -5,

        /// <summary>
        /// Lists UserType.Admin and UserType.Trade, so it pairs a different set of user types than
        /// SysAdminOrAdmin does. Adding a new combination of user types means adding a new value
        /// here. Its number must stay unused, because the explicit values leave no automatic
        /// numbering to avoid clashes.
        /// </summary>
        [Permission(UserType.Admin, UserType.Trade)]
        AdminOrTrader = -4,
        /// <summary>
        /// 管理员
        /// </summary>
        [Permission(UserType.Admin)]
        Admin = -3,
        /// <summary>
        /// 系统管理员
        /// </summary>
        [Permission(UserType.SysAdmin)]
        SysAdmin = -2,
        /// <summary>
        /// 系统配置
        /// </summary>
        [Permission(UserType.SysAdmin)]
        [MenuItem(null, "系统配置", MenuType.SysManager)]
        SysConfig = -1,
        /// <summary>
        /// 证券交易
        /// </summary>
        [MenuItem(typeof(UcComSecurityTrade), "证券交易", MenuType.StockTrade)]
        [MenuItemDrap(DrapType.Copy)]
        NormalTrade = 0,
        /// <summary>
        /// 融资融券
        /// </summary>
        [MenuItem(typeof(UcMarginTrade), "融资融券", MenuType.MarginTrade)]
        [MenuItemDrap(DrapType.Copy)]
        MarginTrade = 1,
        /// <summary>
        /// 篮子交易
        /// </summary>
        [MenuItem(typeof(UcBasketTrade), "篮子交易", MenuType.BasketTrade)]
        BasketTrade = 2,
        /// <summary>
        ///期货交易
        /// </summary>
        [MenuItem(typeof(UcFuturesTrade), "期货交易", MenuType.FuturesTrade)]
        [MenuItemDrap(DrapType.Copy)]
        FuturesTrade = 3,
        /// <summary>
        /// 港股交易
        /// </summary>
        [MenuItem(typeof(UcHKSzStockTrade), "港股交易", MenuType.HKStockTrade)]
        [MenuItemDrap(DrapType.Copy)]
        HKSzStockTrade = 4,
        #region 历史查询
        /// <summary>
        /// 持仓查询
        /// </summary>
        [MenuItem(typeof(UcStockHistoryPostion), "持仓查询", MenuType.History, 2)]
        StockHistoryPostion = 5,
        /// <summary>
        /// 股票委托查询
        /// </summary>
        [MenuItem(typeof(UcStockEntrustInquiry), "委托查询", MenuType.History)]
        StockEntrustInquiry = 6,
        /// <summary>
        /// 历史成交查询 
        /// </summary>
        [MenuItem(typeof(UcStockHistoryDeal), "成交查询", MenuType.History)]
        StockHistoryDeal = 7,
        #endregion

        #region 清算管理
        /// <summary>
        /// 系统清算
        /// </summary>
        [MenuItem(typeof(UcClearingResult), "系统清算", MenuType.ClearManage)]
        ClearingResult = 8,
        /// <summary>
        /// 清算处理记录
        /// </summary>
        [MenuItem(typeof(UcDealRecord), "清算处理记录", MenuType.ClearManage)]
        DealRecord = 9,
        /// <summary>
        /// 归档结果
        /// </summary>
        [MenuItem(typeof(UcEodArchiveResult), "归档结果", MenuType.ClearManage)]
        EodArchiveResult = 10,
        #endregion

        #region 监控
        /// <summary>
        /// 系统进程监控
        /// </summary>
        [MenuItem(typeof(UcProcessStatus), "系统监控", MenuType.Monitor)]
        ProcessStatus = 11,
        /// <summary>
        /// 系统进程监控
        /// </summary>
        [Obsolete("该界面不在使用", true)]
        ProcessConn = 12,
        /// <summary>
        /// AccountConn sits between the retired values 12, 14 and 15, and its explicit 13 keeps it
        /// stable. If those neighbours were deleted instead of kept as obsolete members,
        /// AccountConn would still be 13 only because its value is written out. It uses the same
        /// MenuType.Monitor group as ProcessStatus (11) and AlertMsg (16).
        /// </summary>
        [MenuItem(typeof(UcAccountConn), "机构监控", MenuType.Monitor)]
        AccountConn = 13,
        /// <summary>
        /// Obsolete with true makes any reference to ClientLogin in source a compile error. The
        /// member still exists at run time: casting the integer 14 to MenuItemType still yields
        /// ClientLogin, and enumerating the enum's values still includes it. Code that walks all
        /// values has to handle such entries, which carry no MenuItem attribute.
        /// </summary>
        [Obsolete("该界面不在使用", true)]
        ClientLogin = 14,
        /// <summary>
        /// Like 12, 14, 17, 18 and 19, this entry is an error-level Obsolete member that has no
        /// MenuItem attribute. FunctionMenu (38) differs, because its Obsolete has no true
        /// argument, so referencing it only raises a compiler warning rather than an error.
        /// </summary>
        [Obsolete("该界面不在使用", true)]
        ClientConn = 15,
        /// <summary>
        /// 告警消息
        /// </summary>
        [MenuItem(typeof(UcAlertMsg), "系统提醒消息", MenuType.Monitor)]
        AlertMsg = 16,
        /// <summary>
        /// 风控预警消息
        /// </summary>
        [Obsolete("该界面不在使用", true)]
        RiskWarningMsg = 17,
        /// <summary>
        /// FIX通道状态
        /// </summary>
        [Obsolete("该界面不在使用", true)]
        FixConnStatus = 18,
        /// <summary>
        /// 订单状态历史
        /// </summary>
        [Obsolete("该界面不在使用", true)]
        OrderStatusHis = 19,
        #endregion

        #region 机构管理
        /// <summary>
        /// 机构管理
        /// </summary>
        [MenuItem(typeof(UcCsrCustomerManagement), "机构管理", MenuType.InstituteManage)]
        CustomerManagement = 20,
        /// <summary>
        /// 产品管理
        /// </summary>
        [MenuItem(typeof(UcProductManagement), "产品管理", MenuType.InstituteManage)]
        ProductManagement = 21,
        /// <summary>
        /// 用户管理
        /// </summary>
        [MenuItem(typeof(UcCsrUser), "用户管理", MenuType.InstituteManage)]
        UserManagement = 22,
        /// <summary>
        /// 资金调拨
        /// </summary>
        [MenuItem(typeof(UcBankTreasurer), "资金调拨", MenuType.InstituteManage)]
        BankTreasurer = 23,
        #endregion

        #region  基础数据
        /// <summary>
        /// 交易所
        /// </summary>
        [MenuItem(typeof(UCTradeExchange), "交易所", MenuType.BaseData)]
        TradeExchange = 24,
        /// <summary>
        /// 交易市场
        /// </summary>
        [MenuItem(typeof(UCTradeMarket), "交易市场", MenuType.BaseData)]
        TradeMarket = 25,
        /// <summary>
        /// 交易日
        /// </summary>
        [MenuItem(typeof(UCTradeDate), "交易日", MenuType.BaseData)]
        TradeDate = 26,
        /// <summary>
        /// 交易规则
        /// </summary>
        [MenuItem(typeof(UCTradeRule), "交易规则", MenuType.BaseData)]
        TradeRule = 27,
        /// <summary>
        /// 交易时间
        /// </summary>
        [MenuItem(typeof(UCTimeRule), "交易时间", MenuType.BaseData)]
        TimeRule = 28,
        /// <summary>
        /// 证券分类
        /// </summary>
        [MenuItem(typeof(UCTradeVariety), "证券分类", MenuType.BaseData)]
        TradeVariety = 29,
        /// <summary>
        /// 证券
        /// </summary>
        [MenuItem(typeof(UCStockList), "证券列表", MenuType.BaseData)]
        StockList = 30,
        /// <summary>
        /// 两融标的
        /// </summary>
        [MenuItem(typeof(UCTradeMargin), "两融标的", MenuType.BaseData)]
        TradeMargin = 31,
        /// <summary>
        /// 期货分类
        /// </summary>
        [MenuItem(typeof(UCTradeMargin), "期货分类", MenuType.BaseData, int.MaxValue, false, false)]
        FuturesClassification = 32,
        /// <summary>
        /// 期货列表
        /// </summary>
        [MenuItem(typeof(UCTradeMargin), "期货列表", MenuType.BaseData, int.MaxValue, false, false)]
        FuturesList = 33,
        /// <summary>
        /// 期权分类
        /// </summary>
        [MenuItem(typeof(UCOptionType), "期权分类", MenuType.BaseData)]
        OptionClassification = 34,
        /// <summary>
        /// 期权列表
        /// </summary>
        [MenuItem(typeof(UCOption), "期权列表", MenuType.BaseData)]
        OptionList = 35,
        #endregion

        #region 系统管理
        /// <summary>
        /// 系统用户
        /// </summary>
        [MenuItem(typeof(UcUserManagement), "系统用户", MenuType.SystemManage)]
        SysUserManagement = 36,
        /// <summary>
        /// 角色管理
        /// </summary>
        [MenuItem(typeof(UcRoleManagement), "角色管理", MenuType.SystemManage)]
        RoleManagement = 37,
        /// <summary>
        /// 功能菜单
        /// </summary>
        [Obsolete("该界面不在使用")]
        FunctionMenu = 38,
        /// <summary>
        /// 分组管理
        /// </summary>
        [MenuItem(typeof(UcGroupManagement), "分组管理", MenuType.SystemManage)]
        GroupManagement = 39,
        /// <summary>
        /// 柜台管理
        /// </summary>
        [MenuItem(typeof(UcDeskManage), "柜台管理", MenuType.SystemManage)]
        DeskManagement = 40,
        #endregion

        #region 风险管理
        /// <summary>
        /// 标准分类
        /// </summary>
        [MenuItem(typeof(UcRiskSecurityType), "标准分类", MenuType.RiskManage)]
        RiskSecurityType = 41,
        /// <summary>
        /// 自定义证券分类
        /// </summary>
        [MenuItem(typeof(UcRiskSecurityCustomType), "自定义分类", MenuType.RiskManage)]
        RiskSecurityCustomType = 42,
        /// <summary>
        /// 风控模板
        /// </summary>
        [MenuItem(typeof(UcRiskTemplate), "风控模板", MenuType.RiskManage)]
        RiskTemplate = 43,
        /// <summary>
        /// 风控规则
        /// </summary>
        [MenuItem(typeof(UcRiskControl), "风控规则", MenuType.RiskManage)]
        RiskControl = 44,
        #endregion
        /// <summary>
        /// 订单审批
        /// </summary>
        [MenuItem(typeof(OrderManagerView), "普通审批", MenuType.OrderApproval)]
        OrderManager = 45,
        /// <summary>
        /// 外汇比率
        /// </summary>
        [MenuItem(typeof(UCExchangeRate), "市场汇率", MenuType.BaseData)]
        ExchangeRate = 46,

        #region 历史查询

        #region 融资融券相关
        /// <summary>
        /// 现金还款查询
        /// </summary>
        [MenuItem(typeof(UcHistoryCashRepay), "现金还款查询", MenuType.History)]
        HistoryCashRepay = 47,

        /// <summary>
        /// 现券还券查询
        /// </summary>
        [MenuItem(typeof(UcHistoryCreditSecurityRepay), "现券还券查询", MenuType.History)]
        HistoryCreditSecurityRepay = 48,

        /// <summary>
        /// 担保品划转查询
        /// </summary>
        [MenuItem(typeof(UcHistoryCollateralOrder), "担保品划转查询", MenuType.History)]
        HistoryCollateralTransform = 49,

        /// <summary>
        /// 融资负债查询
        /// </summary>
        [MenuItem(typeof(UcFinancingLiability), "融资负债查询", MenuType.History)]
        HistoryFinancingLiabilities = 50,

        /// <summary>
        /// 融券负债查询
        /// </summary>
        [MenuItem(typeof(UcSecurityLiability), "融券负债查询", MenuType.History)]
        HistoryMarginDebt = 51,

        /// <summary>
        /// 资金查询
        /// </summary>
        [MenuItem(typeof(UcHistoryBalance), "资金查询", MenuType.History, 0)]
        HistoryCapital = 52,

        /// <summary>
        /// 可融证券查询
        /// </summary>
        [MenuItem(typeof(UcQueryBorrowingSecurity), "可融证券查询", MenuType.History)]
        HistoryNegotiableSecurities = 53,

        /// <summary>
        /// 信用资产查询
        /// </summary>
        [MenuItem(typeof(UcHistoryCreditAsset), "信用资产查询", MenuType.History)]
        HistoryCreditAssets = 54,

        /// <summary>
        /// 担保券查询
        /// </summary>
        [MenuItem(typeof(UcCollateralSecurity), "担保券查询", MenuType.History)]
        HistoryCollateral = 55,

        #endregion

        #endregion

        /// <summary>
        /// ETF交易
        /// </summary>
        [MenuItem(typeof(GALRETRA.UI.Controls.ETF.UcETFOrder), "ETF交易", MenuType.ETF)]
        [MenuItemDrap(DrapType.Copy)]
        ETF = 56,
        /// <summary>
        /// 篮子订单审批
        /// </summary>
        [MenuItem(typeof(BasketOrderManagerView), "篮子审批", MenuType.OrderApproval)]
        BaskeyOrderManager = 57,
        /// <summary>
        /// ETF清单
        /// </summary>
        [MenuItem(typeof(UcETFSecurity), "ETF清单", MenuType.BaseData)]
        ETFSecurity = 58,
        /// <summary>
        /// 涨跌幅限制
        /// </summary>
        [MenuItem(typeof(UcPriceLimit), "涨跌幅限制", MenuType.BaseData)]
        PriceLimit = 59,
        /// <summary>
        /// 资金股份流水
        /// </summary>
        [MenuItem(typeof(CapitalStockFlowView), "资金股份流水", MenuType.History)]
        CapitalStockFlow = 60,
        /// <summary>
        /// 非交易资金流水
        /// </summary>
        [MenuItem(typeof(NoneTradeCapitalFlowView), "非交易资金流水", MenuType.History)]
        NoneTradeCapitalFlow = 61,
        /// <summary>
        /// 产品数据
        /// </summary>
        [MenuItem(typeof(UcCsrProductData), "产品数据", MenuType.InstituteManage)]
        CsrProductData = 62,
        /// <summary>
        /// 未完成订单
        /// </summary>
        [MenuItem(typeof(UcUnfinishedOrderReport), "在途交易", MenuType.History)]
        UnfinishedOrderReport = 63,

        /// <summary>
        /// ETF套利
        /// </summary>
        [MenuItem(typeof(UcETFArbitrage), "ETF套利", MenuType.StrategyOrder)]
        [MenuItemDrap(DrapType.Out)]
        ETFArbitrage = 64,
        
        /// <summary>
        /// 产品管理(新) 
        /// </summary>
        [MenuItem(typeof(ProductManageHNW), "产品管理", MenuType.ProductManage)]
        ProductManageHNW = 65,
        /// <summary>
        /// Uses the same control type and title as BankTreasurer (23) but sits under
        /// MenuType.ProductManage rather than InstituteManage. So a control type plus a title does
        /// not pick out a single entry; only the enum value, or the MenuType together with the
        /// type, does. BankSecurityTransfer (70) and BankSecurityTransferHNW (71) follow the same
        /// pattern with UcBankSecurityTransfer, as do ExFuture (88) and HistoryExFuture (109) with
        /// UcFuture.
        /// </summary>
        [MenuItem(typeof(UcBankTreasurer), "资金调拨", MenuType.ProductManage)]
        BankTreasurerHNW = 66,
        /// <summary>
        /// 操作员分配产品
        /// </summary>
        [MenuItem(typeof(UcQueryProductByAccount), "产品查询", MenuType.SystemManage)]
        QueryProductByAccount = 67,
        /// <summary>
        /// 操作员分配机构
        /// </summary>
        [MenuItem(typeof(UcQueryCustomerByUser), "机构查询", MenuType.SystemManage)]
        QueryCustomerByUser = 68,
        /// <summary>
        /// 预埋单
        /// </summary>
        [MenuItem(typeof(PrepaidView), "预埋单", MenuType.StockTrade)]
        [MenuItemDrap(DrapType.Out)]
        PrepaidView = 69,
        /// <summary>
        /// 银证转账(客户)
        /// </summary>
        [MenuItem(typeof(UcBankSecurityTransfer), "银证转账", MenuType.InstituteManage)]
        BankSecurityTransfer = 70,
        /// <summary>
        /// 银证转账(产品)
        /// </summary>
        [MenuItem(typeof(UcBankSecurityTransfer), "银证转账", MenuType.ProductManage)]
        BankSecurityTransferHNW = 71,
        /// <summary>
        /// 预埋单查询
        /// </summary>
        [MenuItem(typeof(UcHistoryPrepaid), "预埋单查询", MenuType.History)]
        HisPrepaidView = 72,

        /// <summary>
        /// 期权交易
        /// </summary>
        [MenuItem(typeof(UcOptionTrade), "期权交易", MenuType.OptionTrade)]
        [MenuItemDrap(DrapType.Copy)]
        OptionTrade = 73,
        /// <summary>
        /// 新股申购
        /// </summary>
        [MenuItem(typeof(UcIPOTrade), "新股申购", MenuType.Synthesize)]
        [MenuItemDrap(DrapType.Out)]
        IPOTrade = 74,

        /// <summary>
        /// 大宗交易
        /// </summary>
        [MenuItem(typeof(UcBlockTrade), "大宗交易", MenuType.Synthesize)]
        [MenuItemDrap(DrapType.Out)]
        BlockTrade = 75,

        /// <summary>
        /// 转股及回售
        /// </summary>
        [MenuItem(typeof(UcDebtToQquity), "转股及回售", MenuType.Synthesize)]
        [MenuItemDrap(DrapType.Out)]
        DebtToQquity = 76,
        /// <summary>
        /// 分级基金拆分合并
        /// </summary>
        [MenuItem(typeof(UcSplitMerge), "分级基金拆分合并", MenuType.ETF)]
        [MenuItemDrap(DrapType.Out)]
        SplitMerge = 77,

        /// <summary>
        /// 盘后定价交易
        /// </summary>
        [MenuItem(typeof(UcAfterHoursTrading), "盘后定价交易", MenuType.Synthesize)]
        [MenuItemDrap(DrapType.Out)]
        AfterHoursTrading = 78,

        #region 基金管理系统查询
        /// <summary>
        /// 资金查询
        /// </summary>
        [MenuItem(typeof(UcSystemBalance), "资金查询", MenuType.SystemQuery, 0)]
        SystemBalance = 79,
        /// <summary>
        /// 持仓查询
        /// </summary>
        [MenuItem(typeof(UcSystemStockHistoryPostion), "持仓查询", MenuType.SystemQuery)]
        SystemStockHistoryPostion = 80,
        /// <summary>
        /// 委托查询
        /// </summary>
        [MenuItem(typeof(UcSystemStockEntrustInquiry), "委托查询", MenuType.SystemQuery)]
        SystemStockEntrustInquiry = 81,
        /// <summary>
        /// 成交查询
        /// </summary>
        [MenuItem(typeof(UcSystemStockHistoryDeal), "成交查询", MenuType.SystemQuery)]
        SystemStockHistoryDeal = 82,
        #endregion

        /// <summary>
        /// 股份调拨
        /// </summary>
        [MenuItem(typeof(UcShareAllocation), "股份调拨", MenuType.InstituteManage)]
        ShareAllocation = 83,
        /// <summary>
        /// 新股配号查询
        /// </summary>
        [MenuItem(typeof(UcIPOMatch), "新股配号查询", MenuType.History)]
        IPOMatch = 84,
        /// <summary>
        /// 新股中签查询
        /// </summary>
        [MenuItem(typeof(UcIPOApplying), "新股中签查询", MenuType.History)]
        IPOApplying = 85,

        /// <summary>
        /// 执行指令
        /// </summary>
        [MenuItem(typeof(UcExecuteInstruct), "执行指令", MenuType.Instruct, 3)]
        ExecuteInstruct = 86,
        /// <summary>
        /// 发布指令
        /// </summary>
        [MenuItem(typeof(UcReleaseInstruct), "发布指令", MenuType.Instruct, 1)]
        ReleaseInstruct = 87,
        /// <summary>
        /// 期货列表
        /// </summary>
        [MenuItem(typeof(UcFuture), "期货列表", MenuType.BaseData)]
        ExFuture = 88,

        /// <summary>
        /// 网络投票
        /// </summary>
        [MenuItem(typeof(UcVote), "网络投票", MenuType.Synthesize)]
        [MenuItemDrap(DrapType.Out)]
        Vote = 89,

        /// <summary>
        /// 产品预估净值
        /// </summary>
        [MenuItem(typeof(UcProductEstimate), "产品预估净值", MenuType.History)]
        ProductEstimate = 90,

        /// <summary>
        /// 风控预警查询
        /// </summary>
        [MenuItem(typeof(UcHistoryRisk), "风控预警查询", MenuType.History)]
        RiskHistory = 91,

        /// <summary>
        /// 分派指令
        /// </summary>
        [MenuItem(typeof(UcDispachInstruct), "分派指令", MenuType.Instruct, 2)]
        DispatchInstruct = 92,

        /// <summary>
        /// 指令查询
        /// </summary>
        [MenuItem(typeof(UcHistoryInstruct), "指令查询", MenuType.History)]
        HistoryInstruct = 93,

        /// <summary>
        /// LOF基金
        /// </summary>
        [MenuItem(typeof(LOFView), "LOF基金", MenuType.ETF)]
        [MenuItemDrap(DrapType.Out)]
        LOFFund = 94,

        /// <summary>
        /// 上证基金通
        /// </summary>
        [MenuItem(typeof(FundsThroughView), "上证基金通", MenuType.ETF, 0, false, false)]
        [MenuItemDrap(DrapType.Out)]
        FundsThroughView = 95,

        /// <summary>
        /// 增发配股
        /// </summary>
        [MenuItem(typeof(UcAdditionalRightsIssue), "增发配股", MenuType.Synthesize)]
        [MenuItemDrap(DrapType.Out)]
        AdditionalRightsIssue = 96,

        /// <summary>
        /// T0
        /// </summary>
        [MenuItem(typeof(T0MainView), "T0", MenuType.StrategyOrder)]
        [MenuItemDrap(DrapType.Out)]
        T0 = 97,

        /// <summary>
        /// 风控预警查询
        /// </summary>
        [MenuItem(typeof(UcSystemHistoryRisk), "风控预警查询", MenuType.SystemQuery)]
        RiskSystemHistory = 98,

        /// <summary>
        /// 期权资产查询
        /// </summary>
        [MenuItem(typeof(UcHistoryOptionBalance), "期权资产查询", MenuType.History, 1)]
        HistoryOptionCapital = 99,
        /// <summary>
        /// 安全规则配置
        /// </summary>
        [MenuItem(typeof(UcSaftyConfigs), "安全规则配置", MenuType.SystemManage, 0)]
        SaftyConfigs = 100,

        /// <summary>
        /// 网上申购-询价
        /// </summary>
        [MenuItem(typeof(UcPublicOfferingInquiry), "新三板询价", MenuType.Synthesize)]
        PublicOfferingInquiry = 101,
        /// <summary>
        /// 网上申购-申购确认
        /// </summary>
        [MenuItem(typeof(UcPublicOfferingSubscribe), "新三板申购", MenuType.Synthesize)]
        PublicOfferingSubscribe = 102,

        /// <summary>
        /// 转融通头寸合约
        /// </summary>
        [MenuItem(typeof(UcRefApplyCompact), "转融通头寸合约", MenuType.History)]
        RefApplyCompact = 103,

        /// <summary>
        /// 多品种套利
        /// </summary>
        [MenuItem(typeof(UcPairTrading), "多品种套利", MenuType.StrategyOrder)]
        [MenuItemDrap(DrapType.Out)]
        PairTrading = 104,
        /// <summary>
        /// 期货展期
        /// </summary>
        [MenuItem(typeof(FutureMoveView), "期货展期", MenuType.StrategyOrder)]
        [MenuItemDrap(DrapType.Out)]
        FutureMove = 105,

        /// <summary>
        /// 高频交易（套利）
        /// </summary>
        [MenuItem(typeof(HighFrequencyView), "高频交易", MenuType.StrategyOrder)]
        [MenuItemDrap(DrapType.Out)]
        HighFrequency = 106,
        /// <summary>
        /// 趋势图
        /// </summary>
        [MenuItem(typeof(Home), "实时资产走势", MenuType.History)]
        [MenuItemDrap(DrapType.Out)]
        Home = 107,

        /// <summary>
        /// 期货持仓查询
        /// </summary>
        [MenuItem(typeof(UcFutureHistoryPosition), "期货持仓查询", MenuType.History, 3)]
        FutureHistoryPostion = 108,

        /// <summary>
        /// 期货列表
        /// </summary>
        [MenuItem(typeof(UcFuture), "期货列表", MenuType.History)]
        HistoryExFuture = 109,

        /// <summary>
        /// 约券管理
        /// </summary>
        [MenuItem(typeof(AppointView), "约券管理", MenuType.Appoint, 1)]
        AppointView = 110,

        /// <summary>
        /// 融券展期
        /// </summary>
        [MenuItem(typeof(ExPeriodView), "融券展期", MenuType.Appoint, 2)]
        ExPeriod = 111,

        /// <summary>
        /// 预埋单(融资融券)
        /// </summary>
        [MenuItem(typeof(PrepaidMarginView), "预埋单", MenuType.MarginTrade)]
        [MenuItemDrap(DrapType.Out)]
        PrepaidMarginView = 112,

        /// <summary>
        /// 约券历史查询
        /// </summary>
        [MenuItem(typeof(HisAppointView), "约券历史查询", MenuType.Appoint, 3)]
        HisAppointView = 113,
        /// <summary>
        /// 期货资产查询
        /// </summary>
        [MenuItem(typeof(UcFutureAssetHistory), "期货资产查询", MenuType.History, 3)]
        FutureAssetHistory = 114,
        /// <summary>
        /// 订单审批查询
        /// </summary>
        [MenuItem(typeof(UcOrderApprovalLog), "订单审批查询", MenuType.History)]
        OrderApprovalLog = 115,

        /// <summary>
        /// Here the member and its control type share one name, as they also do for PrepaidView,
        /// AppointView, FundsThroughView, Home, OrderMonitor and T0Trade. This works because typeof
        /// accepts only a type name, so the name inside typeof resolves to the control type and not
        /// to the enum member. This entry has no MenuItemDrap attribute, unlike the trading entries
        /// that carry Out or Copy.
        /// </summary>
        [MenuItem(typeof(DoubleCenterAutoTransferView), "双中心自动调拨", MenuType.InstituteManage)]
        DoubleCenterAutoTransferView = 116,

        /// <summary>
        /// 算法绩效分析查询
        /// </summary>
        [MenuItem(typeof(UcAlgoPerformanceHistory), "算法绩效", MenuType.History)]
        AlgoPerformance = 117,
        /// <summary>
        /// 高频交易检查
        /// </summary>
        [MenuItem(typeof(UcUnusualView), "高频交易记录查询", MenuType.History)]
        UnusualView = 118,
        /// <summary>
        /// 订单监控
        /// </summary>
        [MenuItem(typeof(OrderMonitor), "订单监控", MenuType.Monitor)]
        OrderMonitor = 119,
        /// <summary>
        /// 自动撤单
        /// </summary>
        [MenuItem(typeof(UcAutoCancel), "自动撤单", MenuType.Monitor)]
        AutoCancel = 120,

        /// <summary>
        /// Belongs to MenuType.RiskManage together with entries 41 to 44, yet its value is 121.
        /// Numbering by addition order rather than by group is safe only because grouping comes
        /// from the MenuType argument. A new entry therefore takes the next free number, here 124,
        /// whatever group it joins.
        /// </summary>
        [MenuItem(typeof(UcRuleCondition), "自定义条件", MenuType.RiskManage)]
        RuleCondition = 121,
        /// <summary>
        /// 证券扩展信息
        /// </summary>
        [MenuItem(typeof(UcEXStockExtend), "证券扩展信息", MenuType.BaseData)]
        EXStockExtend = 122,

        /// <summary>
        /// T+0交易
        /// </summary>
        [MenuItem(typeof(T0Trade), "T+0交易", MenuType.StrategyOrder)]
        T0Trade = 123,
    }
}
