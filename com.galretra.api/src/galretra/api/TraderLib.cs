using System.ComponentModel;

namespace com.galretra.api {
/// <summary>
/// UNKNOWN has no Description, so any code that builds a label from the Description attribute gets
/// no label for it. Zero is also default(TRXOrderStatus), so a status that was never set shows up
/// as UNKNOWN.
/// </summary>
public enum TRXOrderStatus {

    ///<summary>
    ///未知状态
    ///</summary>
    UNKNOWN = 0,
    ///<summary>
    ///待报
    ///</summary>
    [Description("待报")]
    PENDING_NEW = 1,
    ///<summary>
    ///已报
    ///</summary>
    [Description("已报")]
    NEW = 2,
    ///<summary>
    ///部分成交
    ///</summary>
    [Description("部分成交")]
    PARTIALLY_FILLED = 3,
    ///<summary>
    ///全部成交
    ///</summary>
    [Description("全部成交")]
    FILLED = 4,
    ///<summary>
    ///已撤
    ///</summary>
    [Description("已撤")]
    CANCELED = 5,
    ///<summary>
    ///待撤
    ///</summary>
    [Description("待撤")]
    PENDING_CANCEL = 6,
    ///<summary>
    ///拒单
    ///</summary>
    [Description("拒单")]
    REJECTED = 7,
    ///<summary>
    ///挂起
    ///</summary>
    [Description("挂起")]
    SUSPENDED = 8,
    ///<summary>
    ///超时
    ///</summary>
    [Description("超时")]
    EXPIRED = 9
}
/// <summary>
/// Each member's PriceTypeLimit attribute lists the markets where that price type may be used. A
/// price type is offered for a market only if the market appears in its list, so adding a market
/// means editing every member that should accept it. LIMIT is the widest and covers CFFEX too. The
/// HK types list only the HK markets.
/// </summary>
public enum TRXPriceType {

    ///<summary>
    ///未知
    ///</summary>
    [Description("未知")]
    UNKNOWN = 0,
    ///<summary>
    ///限价单
    ///</summary>
    [Description("限价单")]
    [com.galretra.api.impl.PriceTypeLimit(new TRXMarket[] { TRXMarket.SH_A, TRXMarket.SH_B, TRXMarket.SZ_A, TRXMarket.SZ_B, TRXMarket.CFFEX, TRXMarket.SH_OPTION, TRXMarket.NQ_A, TRXMarket.NQ_B, TRXMarket.BJ_A, TRXMarket.BJ_B })]
    LIMIT = 1,
    ///<summary>
    ///即时成交剩转撤
    ///</summary>
    [Description("即时成交剩转撤")]
    [com.galretra.api.impl.PriceTypeLimit(new TRXMarket[] { TRXMarket.SZ_A, TRXMarket.SZ_B })]
    BEST_OR_CANCEL = 2,
    ///<summary>
    ///最优五档剩转限
    ///</summary>
    [Description("最优五档剩转限")]
    [com.galretra.api.impl.PriceTypeLimit(new TRXMarket[] { TRXMarket.SH_A, TRXMarket.SH_B, TRXMarket.SH_OPTION, TRXMarket.NQ_A, TRXMarket.NQ_B, TRXMarket.BJ_A, TRXMarket.BJ_B })]
    BEST5_OR_LIMIT = 3,
    ///<summary>
    ///最优五档剩转撤
    ///</summary>
    [Description("最优五档剩转撤")]
    [com.galretra.api.impl.PriceTypeLimit(new TRXMarket[] { TRXMarket.SH_A, TRXMarket.SH_B, TRXMarket.SZ_A, TRXMarket.SZ_B, TRXMarket.SH_OPTION, TRXMarket.NQ_A, TRXMarket.NQ_B, TRXMarket.BJ_A, TRXMarket.BJ_B })]
    BEST5_OR_CANCEL = 4,
    ///<summary>
    ///本方最优
    ///</summary>
    [Description("本方最优")]
    [com.galretra.api.impl.PriceTypeLimit(new TRXMarket[] { TRXMarket.SH_A, TRXMarket.SH_A, TRXMarket.SZ_A, TRXMarket.SZ_B, TRXMarket.NQ_A, TRXMarket.NQ_B, TRXMarket.BJ_A, TRXMarket.BJ_B })]
    NEAR_BEST = 5,
    ///<summary>
    ///对方最优
    ///</summary>
    [Description("对方最优")]
    [com.galretra.api.impl.PriceTypeLimit(new TRXMarket[] { TRXMarket.SH_A, TRXMarket.SH_A, TRXMarket.SZ_A, TRXMarket.SZ_B, TRXMarket.NQ_A, TRXMarket.NQ_B, TRXMarket.BJ_A, TRXMarket.BJ_B })]
    FAR_BEST = 6,
    ///<summary>
    ///沪期权限价FOK
    ///</summary>
    [Description("沪期权限价FOK")]
    [com.galretra.api.impl.PriceTypeLimit(new TRXMarket[] { TRXMarket.SH_OPTION })]
    LIMIT_FILL_OR_KILL = 7,
    ///<summary>
    ///全部成交或撤销
    ///</summary>
    [Description("全部成交或撤销")]
    [com.galretra.api.impl.PriceTypeLimit(new TRXMarket[] { TRXMarket.SH_OPTION, TRXMarket.SZ_A, TRXMarket.SZ_B })]
    FILL_OR_KILL = 8,
    ///<summary>
    ///增强限价盘
    ///</summary>
    [Description("增强限价盘")]
    [com.galretra.api.impl.PriceTypeLimit(new TRXMarket[] { TRXMarket.SH_HK, TRXMarket.SZ_HK, TRXMarket.HK })]
    HK_ENHANCED_LIMIT = 9,
    ///<summary>
    ///竞价限价盘
    ///</summary>
    [Description("竞价限价盘")]
    [com.galretra.api.impl.PriceTypeLimit(new TRXMarket[] { TRXMarket.SH_HK, TRXMarket.SZ_HK, TRXMarket.HK })]
    HK_AUCTION_LIMIT = 10
}
/// <summary>
/// Unknown has no Description. Zero is the default value.
/// </summary>
public enum TRXSecurityStatus {

    ///<summary>
    ///未知
    ///</summary>
    Unknown = 0,
    ///<summary>
    ///正常
    ///</summary>
    [Description("正常")]
    Normal = 1,
    ///<summary>
    ///暂停
    ///</summary>
    [Description("暂停")]
    Suspend = 2,
    ///<summary>
    ///作废
    ///</summary>
    [Description("作废")]
    Discard = 3
}
/// <summary>
/// Zero is Authentification and not an unknown value, so an unset TRXServerType field means the
/// authentication server.
/// </summary>
public enum TRXServerType {

    ///<summary>
    ///认证服务器
    ///</summary>
    [Description("认证服务器")]
    Authentification = 0,
    ///<summary>
    ///交易服务器
    ///</summary>
    [Description("交易服务器")]
    Trading = 1,
    ///<summary>
    ///查询服务器
    ///</summary>
    [Description("查询服务器")]
    Querying = 2
}
/// <summary>
/// Values 3 to 14 are credit, ETF, split/merge, exercise and repay actions on top of plain BUY and
/// SELL. A check written as side == BUY misses MarginBuy, and side == SELL misses ShortSell.
/// </summary>
public enum TRXSide {

    ///<summary>
    ///未知
    ///</summary>
    UNKNOWN = 0,
    ///<summary>
    ///买入
    ///</summary>
    [Description("买入")]
    BUY = 1,
    ///<summary>
    ///卖出
    ///</summary>
    [Description("卖出")]
    SELL = 2,
    ///<summary>
    ///融资买入
    ///</summary>
    [Description("融资买入")]
    MarginBuy = 3,
    ///<summary>
    ///融券卖出
    ///</summary>
    [Description("融券卖出")]
    ShortSell = 4,
    ///<summary>
    ///买券还券
    ///</summary>
    [Description("买券还券")]
    BuyRepay = 5,
    ///<summary>
    ///卖券还款
    ///</summary>
    [Description("卖券还款")]
    SellRepay = 6,
    ///<summary>
    ///ETF申购
    ///</summary>
    [Description("ETF申购")]
    Creation = 7,
    ///<summary>
    ///ETF赎回
    ///</summary>
    [Description("ETF赎回")]
    Redemption = 8,
    ///<summary>
    ///拆分
    ///</summary>
    [Description("拆分")]
    Split = 9,
    ///<summary>
    ///合并
    ///</summary>
    [Description("合并")]
    Merge = 10,
    ///<summary>
    ///期权行权
    ///</summary>
    [Description("期权行权")]
    Exercise = 11,
    ///<summary>
    ///组合行权
    ///</summary>
    [Description("组合行权")]
    CombinationExercise = 12,
    ///<summary>
    ///现金还款
    ///</summary>
    [Description("现金还款")]
    CashRepay = 13,
    ///<summary>
    ///现券还券
    ///</summary>
    [Description("现券还券")]
    StockRepay = 14
}
/// <summary>
/// Unknown has no Description and is the default value.
/// </summary>
public enum TRXTradeUnitConnectStatus {

    ///<summary>
    ///未知
    ///</summary>
    Unknown = 0,
    ///<summary>
    ///已连接
    ///</summary>
    [Description("已连接")]
    Connected = 1,
    ///<summary>
    ///已断开
    ///</summary>
    [Description("已断开")]
    Disconnected = 2
}
/// <summary>
/// Uninitialized is 3, not 0. Zero is Unknown, meaning the status was never set.
/// </summary>
public enum TRXTradeUnitStatus {

    ///<summary>
    ///未知
    ///</summary>
    Unknown = 0,
    ///<summary>
    ///正常
    ///</summary>
    [Description("正常")]
    Normal = 1,
    ///<summary>
    ///已冻结
    ///</summary>
    [Description("已冻结")]
    Frozen = 2,
    ///<summary>
    ///未初始化
    ///</summary>
    [Description("未初始化")]
    Uninitialized = 3
}
}
namespace com.galretra.api.impl {
/// <summary>
/// No member carries a Description, so these values have no screen label.
/// </summary>
public enum TRXAlgoOrdType {

    ///<summary>
    ///无效拆分类别
    ///</summary>
    UnknownAlgoOrdType = 0,
    ///<summary>
    ///穿透式
    ///</summary>
    SmallOrdersByAlgo = 1,
    ///<summary>
    ///扫板式
    ///</summary>
    SmallOrdersByMarketDepth = 2
}
/// <summary>
/// Zero means the type is not valid and has no Description.
/// </summary>
public enum TRXBlockTradeType {

    ///<summary>
    ///无效大宗委托类型
    ///</summary>
    UnknownBlockTradeType = 0,
    ///<summary>
    ///意向委托
    ///</summary>
    [Description("意向委托")]
    IntentOrders = 1,
    ///<summary>
    ///定价委托
    ///</summary>
    [Description("定价委托")]
    PricingOrders = 2,
    ///<summary>
    ///成交委托
    ///</summary>
    [Description("成交委托")]
    ExecutionOrders = 3,
    ///<summary>
    ///互报成交确认委托
    ///</summary>
    [Description("互报成交确认委托")]
    OtherTypesOfOrders = 4,
    ///<summary>
    ///盘后大宗委托
    ///</summary>
    [Description("盘后大宗委托")]
    BlockOrdersAfterHour = 5
}
/// <summary>
/// Zero means unknown and has no Description.
/// </summary>
public enum TRXBusinessType {

    ///<summary>
    ///未知业务类型
    ///</summary>
    UnknownBusinessType = 0,
    ///<summary>
    ///回购
    ///</summary>
    [Description("回购")]
    Repo = 1,
    ///<summary>
    ///ETF申购赎回
    ///</summary>
    [Description("ETF申购赎回")]
    ETFCreationRedeption = 2
}
/// <summary>
/// Zero means unset and has no Description.
/// </summary>
public enum TRXCallOrPut {

    ///<summary>
    ///无效认沽认购
    ///</summary>
    UnknownCallOrPut = 0,
    ///<summary>
    ///认购
    ///</summary>
    [Description("认购")]
    CALL = 1,
    ///<summary>
    ///认沽
    ///</summary>
    [Description("认沽")]
    PUT = 2
}
/// <summary>
/// Unlike most other enums, zero carries a Description here too, so it gets a screen label.
/// </summary>
public enum TRXCollateralActionType {

    ///<summary>
    ///未知划转类型
    ///</summary>
    [Description("未知划转类型")]
    UnknownActionType = 0,
    ///<summary>
    ///普通转信用
    ///</summary>
    [Description("普通转信用")]
    FromNormalAccountToCredit = 1,
    ///<summary>
    ///信用转普通
    ///</summary>
    [Description("信用转普通")]
    FromCreditToNormalAccount = 2
}
/// <summary>
/// The Description of each member holds the comparison symbol itself rather than a word, so screens
/// can put it directly between two operands. Changing a Description changes the symbol that is
/// displayed.
/// </summary>
public enum TRXCompareSign {

    ///<summary>
    ///无效 
    ///</summary>
    UnknownCompareSign = 0,
    ///<summary>
    ///大于号
    ///</summary>
    [Description(">")]
    Gt = 1,
    ///<summary>
    ///大于等于号
    ///</summary>
    [Description("≥")]
    Ge = 2,
    ///<summary>
    ///小于号
    ///</summary>
    [Description("<")]
    Lt = 3,
    ///<summary>
    ///小于等于号
    ///</summary>
    [Description("≤")]
    Le = 4,
    ///<summary>
    ///等于号
    ///</summary>
    [Description("=")]
    Eq = 5
}
/// <summary>
/// Each member names the quote that an execution price is taken from. Zero is not a valid choice.
/// </summary>
public enum TRXExecutionPriceType {

    ///<summary>
    ///未知价格类型
    ///</summary>
    UnknownExecutionType = 0,
    ///<summary>
    ///以最新价计价
    ///</summary>
    [Description("最新价")]
    LastPrice = 1,
    ///<summary>
    ///以买一价计价
    ///</summary>
    [Description("买一价")]
    BidPrice1 = 2,
    ///<summary>
    ///以买二价计价
    ///</summary>
    [Description("买二价")]
    BidPrice2 = 3,
    ///<summary>
    ///以卖一价计价
    ///</summary>
    [Description("卖一价")]
    AskPrice1 = 4,
    ///<summary>
    ///以卖二价计价
    ///</summary>
    [Description("卖二价")]
    AskPrice2 = 5,
    ///<summary>
    ///市价
    ///</summary>
    [Description("市价")]
    MarketPrice = 6
}
/// <summary>
/// Each value is one kind of request outside normal trading. Zero is unset.
/// </summary>
public enum TRXExtraTradingRequestType {

    ///<summary>
    ///未知业务场景
    ///</summary>
    UnknownTradingRequestType = 0,
    ///<summary>
    ///盘后定价交易
    ///</summary>
    [Description("盘后定价交易")]
    STARMarketAfterHourTrading = 1,
    ///<summary>
    ///大宗交易
    ///</summary>
    [Description("大宗交易")]
    BlockTrade = 2,
    ///<summary>
    ///新股申购
    ///</summary>
    [Description("新股申购")]
    IPO = 3,
    ///<summary>
    ///可转债转股
    ///</summary>
    [Description("可转债转股")]
    Convert = 4,
    ///<summary>
    ///债券回售
    ///</summary>
    [Description("债券回售")]
    PutBack = 5,
    ///<summary>
    ///网络投票
    ///</summary>
    [Description("网络投票")]
    OnlineVoting = 6,
    ///<summary>
    ///沪深LOF申赎
    ///</summary>
    [Description("沪深LOF申赎")]
    LOFCR = 7,
    ///<summary>
    ///沪深ETF单市场与跨市场申赎
    ///</summary>
    [Description("沪深ETF单市场与跨市场申赎")]
    ETFHSMarketCR = 8,
    ///<summary>
    ///沪深ETF跨境申赎
    ///</summary>
    [Description("沪深ETF跨境申赎")]
    ETFHSCrossBorderCR = 9,
    ///<summary>
    ///黄金ETF申赎
    ///</summary>
    [Description("黄金ETF申赎")]
    ETFGoldCR = 10,
    ///<summary>
    ///债券ETF申赎
    ///</summary>
    [Description("债券ETF申赎")]
    ETFBondCR = 11,
    ///<summary>
    ///货币ETF申赎
    ///</summary>
    [Description("货币ETF申赎")]
    ETFMoneyCR = 12,
    ///<summary>
    ///商品期货ETF申赎
    ///</summary>
    [Description("商品期货ETF申赎")]
    ETFCommodityFutureCR = 13,
    ///<summary>
    ///盘后ETF申赎
    ///</summary>
    [Description("盘后ETF申赎")]
    ETFMarketAfterHourCR = 14,
    ///<summary>
    ///上证通货币基金申赎
    ///</summary>
    [Description("上证通货币基金申赎")]
    SHMoneyCR = 15,
    ///<summary>
    ///上证通基金申赎
    ///</summary>
    [Description("上证通基金申赎")]
    SHFundCR = 16,
    ///<summary>
    ///增发
    ///</summary>
    [Description("增发")]
    AdditionalIssue = 17,
    ///<summary>
    ///配股/配债
    ///</summary>
    [Description("配股/配债")]
    RightsOffering = 18,
    ///<summary>
    ///网上现金认购
    ///</summary>
    [Description("网上现金认购")]
    OnlineCapitalSubscription = 19,
    ///<summary>
    ///网下现金认购
    ///</summary>
    [Description("网下现金认购")]
    OfflineCapitalSubscription = 20,
    ///<summary>
    ///网下股份认购
    ///</summary>
    [Description("网下股份认购")]
    OfflineStockSubscription = 21,
    ///<summary>
    ///IPO询价
    ///</summary>
    [Description("IPO询价")]
    IpoQuote = 22
}
/// <summary>
/// No member carries a Description. Each value names one cached data set that can be refreshed on
/// its own.
/// </summary>
public enum TRXForceRefreshQueryType {

    ///<summary>
    ///无效
    ///</summary>
    UnknownForceQueryType = 0,
    ///<summary>
    ///强制刷新资金
    ///</summary>
    ForceRefreshCash = 1,
    ///<summary>
    ///强制刷新持仓
    ///</summary>
    ForceRefreshPosition = 2,
    ///<summary>
    ///强制刷新融资融券
    ///</summary>
    ForceRefershCreditAsset = 3,
    ///<summary>
    ///强制刷新期权额度
    ///</summary>
    ForceRefreshOptionAsset = 4,
    ///<summary>
    ///强制刷新股东大会
    ///</summary>
    ForceRefreshShareholderMeeting = 5,
    ///<summary>
    ///强制刷新议案列表
    ///</summary>
    ForceRefreshMeetingProposalList = 6,
    ///<summary>
    ///强制刷新期权单合约担保物
    ///</summary>
    ForceRefreshOptionCoverStocks = 7,
    ///<summary>
    ///强制刷新期权单合约欠款
    ///</summary>
    ForceRefreshOptionExerciseDebts = 8,
    ///<summary>
    ///强制刷新期权资金缺口
    ///</summary>
    ForceRefreshOptionExerciseGap = 9,
    ///<summary>
    ///强制刷新期权已交付
    ///</summary>
    ForceRefreshOptionExerciseDeliverys = 10,
    ///<summary>
    ///强制刷新期权已分派
    ///</summary>
    ForceRefreshOptionExerciseAssigns = 11
}
/// <summary>
/// These are the actions that can be applied to an instruction. The matching resulting states are
/// in TRXInstructionStatus, where the same label is a different number. For example, 分派 is 2 in
/// both enums, but 取消 is 1 here and 4 there.
/// </summary>
public enum TRXInstructionActionType {

    ///<summary>
    ///无效
    ///</summary>
    UnknownInstructionActionType = 0,
    ///<summary>
    ///取消
    ///</summary>
    [Description("取消")]
    InstructionCancelAction = 1,
    ///<summary>
    ///分派
    ///</summary>
    [Description("分派")]
    InstructionDispatchAction = 2,
    ///<summary>
    ///结束
    ///</summary>
    [Description("结束")]
    InstructionStopAction = 3,
    ///<summary>
    ///完成
    ///</summary>
    [Description("完成")]
    InstructionFillAction = 4
}
/// <summary>
/// Zero is invalid and has no Description.
/// </summary>
public enum TRXInstructionPriceType {

    ///<summary>
    ///无效
    ///</summary>
    UnknownInstructionPriceType = 0,
    ///<summary>
    ///限价
    ///</summary>
    [Description("限价")]
    InstructionLimitPrice = 1,
    ///<summary>
    ///市价
    ///</summary>
    [Description("市价")]
    InstructionMarketPrice = 2
}
/// <summary>
/// InstructionAmount means the quantity field holds a money amount rather than a number of units.
/// </summary>
public enum TRXInstructionQtyType {

    ///<summary>
    ///无效
    ///</summary>
    UnknownInstructionQtyType = 0,
    ///<summary>
    ///数量
    ///</summary>
    [Description("数量")]
    InstructionQty = 1,
    ///<summary>
    ///金额
    ///</summary>
    [Description("金额")]
    InstructionAmount = 2
}
/// <summary>
/// An instruction moves through these states. Values 4 to 7 are end states, and zero means the
/// status was not set.
/// </summary>
public enum TRXInstructionStatus {

    ///<summary>
    ///无效
    ///</summary>
    UnknownInstructionStatus = 0,
    ///<summary>
    ///初始
    ///</summary>
    [Description("初始")]
    InstructionCreation = 1,
    ///<summary>
    ///分派
    ///</summary>
    [Description("分派")]
    InstructionDispatch = 2,
    ///<summary>
    ///交易中
    ///</summary>
    [Description("交易中")]
    InstructionTrade = 3,
    ///<summary>
    ///取消
    ///</summary>
    [Description("取消")]
    InstructionCanceled = 4,
    ///<summary>
    ///拒绝
    ///</summary>
    [Description("拒绝")]
    InstructionRejected = 5,
    ///<summary>
    ///结束
    ///</summary>
    [Description("结束")]
    InstructionStopped = 6,
    ///<summary>
    ///成交
    ///</summary>
    [Description("成交")]
    InstructionFilled = 7
}
/// <summary>
/// No member carries a Description, so these values have no screen label. Zero marks an invalid
/// message type.
/// </summary>
public enum TRXMonitorMessageType {

    ///<summary>
    ///无效程序状态 
    ///</summary>
    UnknownMonitorMessageType = 0,
    ///<summary>
    ///进程监控类型
    ///</summary>
    ProcessMsgType = 1,
    ///<summary>
    ///内部系统模块连接类型
    ///</summary>
    IntraSystemConnStatusType = 2,
    ///<summary>
    ///连接用户连接类型
    ///</summary>
    UserConnStatusType = 3,
    ///<summary>
    ///告警消息类型
    ///</summary>
    AlertMessageType = 4,
    ///<summary>
    ///FIX通道连接类
    ///</summary>
    FIXConnStateMsgType = 5,
    ///<summary>
    ///客户端登录类型
    ///</summary>
    ClientLoginStatusType = 6,
    ///<summary>
    ///账户连接类型
    ///</summary>
    AccountConnStateMsgType = 7,
    ///<summary>
    ///风控提示信息
    ///</summary>
    RiskWarningMsgType = 8
}
/// <summary>
/// This sets how a quantity that is not a whole lot is adjusted. DoNothing is 1, so a zero value is
/// not the same as doing nothing.
/// </summary>
public enum TRXOddLotWay {

    ///<summary>
    ///无效
    ///</summary>
    UnknownOddLotWay = 0,
    ///<summary>
    ///不处理
    ///</summary>
    [Description("不处理")]
    DoNothing = 1,
    ///<summary>
    ///四舍五入
    ///</summary>
    [Description("四舍五入")]
    Round = 2,
    ///<summary>
    ///向上取整
    ///</summary>
    [Description("向上取整")]
    Ceil = 3,
    ///<summary>
    ///向下取整
    ///</summary>
    [Description("向下取整")]
    Floor = 4
}
/// <summary>
/// Zero is invalid. Members 1 and 2 are the two opposite directions of a transfer.
/// </summary>
public enum TRXOptionCoveredSecuritiesFrozenSide {

    ///<summary>
    ///无效
    ///</summary>
    UnknownFrozenSide = 0,
    ///<summary>
    ///划入
    ///</summary>
    [Description("划入")]
    FrozenCoveredSecurities = 1,
    ///<summary>
    ///划出
    ///</summary>
    [Description("划出")]
    UnFrozenCoveredSecurities = 2
}
/// <summary>
/// Zero is invalid and has no Description.
/// </summary>
public enum TRXOptionLoanContractType {

    ///<summary>
    ///无效
    ///</summary>
    UnknownOptionLoanContractType = 0,
    ///<summary>
    ///垫资
    ///</summary>
    [Description("垫资")]
    AdvanceFund = 1,
    ///<summary>
    ///垫券
    ///</summary>
    [Description("垫券")]
    AdvanceStock = 2,
    ///<summary>
    ///转处置
    ///</summary>
    [Description("转处置")]
    TurnToDisposal = 3,
    ///<summary>
    ///待清偿
    ///</summary>
    [Description("待清偿")]
    ToPayoff = 4
}
/// <summary>
/// Zero is invalid and has no Description.
/// </summary>
public enum TRXOptionPositionType {

    ///<summary>
    ///无效
    ///</summary>
    UnknownOptionPositionType = 0,
    ///<summary>
    ///权利方
    ///</summary>
    [Description("权利方")]
    LongPosition = 1,
    ///<summary>
    ///义务方
    ///</summary>
    [Description("义务方")]
    ShortPosition = 2,
    ///<summary>
    ///备兑方
    ///</summary>
    [Description("备兑方")]
    CoveredPosition = 3
}
/// <summary>
/// The spread members are numbered in pairs of bull and bear. Zero is invalid.
/// </summary>
public enum TRXOptionStrategyType {

    ///<summary>
    ///无效
    ///</summary>
    UnknownOptionStrategyType = 0,
    ///<summary>
    ///认购牛市价差
    ///</summary>
    [Description("认购牛市价差")]
    BullCallSpread = 1,
    ///<summary>
    ///认沽熊市价差
    ///</summary>
    [Description("认沽熊市价差")]
    BearPutSpread = 2,
    ///<summary>
    ///认沽牛市价差
    ///</summary>
    [Description("认沽牛市价差")]
    BullPutSpread = 3,
    ///<summary>
    ///认购熊市价差
    ///</summary>
    [Description("认购熊市价差")]
    BearCallSpread = 4,
    ///<summary>
    ///跨式空头
    ///</summary>
    [Description("跨式空头")]
    SellStraddle = 5,
    ///<summary>
    ///宽跨式空头
    ///</summary>
    [Description("宽跨式空头")]
    SellStrangle = 6,
    ///<summary>
    ///普通转备兑
    ///</summary>
    [Description("普通转备兑")]
    NormalToCovered = 7,
    ///<summary>
    ///备兑转普通
    ///</summary>
    [Description("备兑转普通")]
    CoveredToNormal = 8
}
/// <summary>
/// This marks which leg of a two-strike strategy has the higher or lower strike.
/// </summary>
public enum TRXOptionStrikePriceSequence {

    ///<summary>
    ///未知价格类型
    ///</summary>
    UnknownOptionExercisePriceSequence = 0,
    ///<summary>
    ///较高的行权价
    ///</summary>
    [Description("高行权价")]
    HigherStrikePrice = 1,
    ///<summary>
    ///较低的行权价
    ///</summary>
    [Description("低行权价")]
    LowerStrikePrice = 2
}
/// <summary>
/// Zero means the type is unknown.
/// </summary>
public enum TRXOptionType {

    ///<summary>
    ///未知期权类型
    ///</summary>
    UnknownOptionType = 0,
    ///<summary>
    ///欧式期权
    ///</summary>
    [Description("欧式期权")]
    European = 1,
    ///<summary>
    ///美式期权
    ///</summary>
    [Description("美式期权")]
    American = 2
}
/// <summary>
/// There is no unknown member here, so default(TRXPairLegOrderType), or any field left unset, reads
/// as Active. Renumbering would silently change the meaning of unset values.
/// </summary>
public enum TRXPairLegOrderType {

    ///<summary>
    ///主动下
    ///</summary>
    [Description("主动")]
    Active = 0,
    ///<summary>
    ///被动下
    ///</summary>
    [Description("被动")]
    Passive = 1
}
/// <summary>
/// The Descriptions reuse the labels of TRXPriceType NEAR_BEST and FAR_BEST, but the numbers
/// differ, so the two enums cannot be cast to each other.
/// </summary>
public enum TRXPairTradingOrdType {

    ///<summary>
    ///未知的
    ///</summary>
    UnknownPairTradingOrdType = 0,
    ///<summary>
    ///带本方最新报单排队
    ///</summary>
    [Description("本方最优")]
    PtNearBest = 1,
    ///<summary>
    ///贴对手方排队
    ///</summary>
    [Description("对方最优")]
    PtFarBest = 2,
    ///<summary>
    ///贴截止到查询时的交易所最新价
    ///</summary>
    [Description("最新价")]
    PtLast = 3,
    ///<summary>
    ///跟随对手方盘口N档报价，
    ///</summary>
    [Description("盘口N档")]
    PtBestNDepth = 4,
    ///<summary>
    ///跟对手方涨跌停板价
    ///</summary>
    [Description("涨跌停价")]
    PtFloorOrCeil = 5
}
/// <summary>
/// No member carries a Description. Zero is not a valid query.
/// </summary>
public enum TRXQuerySecuritiesType {

    ///<summary>
    ///无效
    ///</summary>
    UnknownQuerySecuritiesType = 0,
    ///<summary>
    ///查询沪、深普通股票、ETF、QDII的LOF、REITs
    ///</summary>
    QueryCommonSecurity = 1,
    ///<summary>
    ///查询沪深融资融券标的及保证金比例
    ///</summary>
    QueryMarginSecurity = 2,
    ///<summary>
    ///沪、深市场的ETF现金替代及清单成份股信息
    ///</summary>
    QueryETF = 3,
    ///<summary>
    ///查询沪、深普通股票的行情信息
    ///</summary>
    QueryCommonSecurityMareketDataInfo = 4
}
/// <summary>
/// These values differ from TRXOrderStatus even where the names match. For example, FILLED is 3
/// here but 4 there, so the two enums cannot be converted by casting the integer.
/// </summary>
public enum TRXSecurityRepayStatus {

    ///<summary>
    ///未知状态
    ///</summary>
    UNKNOWN_STATUS = 0,
    ///<summary>
    ///发送确认事件（还券待报）
    ///</summary>
    [Description("待报")]
    PENDING_NEW = 1,
    ///<summary>
    ///发送撮合事件（已报）
    ///</summary>
    [Description("已报")]
    NEW = 2,
    ///<summary>
    ///发送成交事件（成交）
    ///</summary>
    [Description("成交")]
    FILLED = 3,
    ///<summary>
    ///风控拦截
    ///</summary>
    [Description("拒单")]
    REJECTED = 4
}
/// <summary>
/// Zero means the type is unknown and has no Description.
/// </summary>
public enum TRXStockLiquidityType {

    ///<summary>
    ///未知原因
    ///</summary>
    UnknownStockLiquidityType = 0,
    ///<summary>
    ///只能在场内交易或者还款的股份，
    ///</summary>
    [Description("受限股份委托")]
    LiquidityRestrictedStock = 1,
    ///<summary>
    ///可以在场内或场外进行交易或者还款的股份
    ///</summary>
    [Description("非受限股份委托")]
    NonRestrictedStock = 2
}
/// <summary>
/// Zero means the type is unknown and has no Description.
/// </summary>
public enum TRXStockPositionType {

    ///<summary>
    ///未知类型
    ///</summary>
    UnknownStockPositionType = 0,
    ///<summary>
    ///股票
    ///</summary>
    [Description("股票")]
    CommonStockPositionType = 1,
    ///<summary>
    ///基金
    ///</summary>
    [Description("基金")]
    FundPositionType = 2,
    ///<summary>
    ///配股
    ///</summary>
    [Description("配股")]
    RightsOfferingPositionType = 3,
    ///<summary>
    ///回购
    ///</summary>
    [Description("回购")]
    RepoPositionType = 4,
    ///<summary>
    ///债券
    ///</summary>
    [Description("债券")]
    BondPositionType = 5
}
/// <summary>
/// These are the actions applied to a strategy. The resulting states are in TRXStrategyStatusType,
/// with different numbers.
/// </summary>
public enum TRXStrategyActionType {

    ///<summary>
    ///未知类型
    ///</summary>
    UnknownStrategyActionType = 0,
    ///<summary>
    ///停止
    ///</summary>
    [Description("停止")]
    StrategyStopAction = 1,
    ///<summary>
    ///挂起
    ///</summary>
    [Description("挂起")]
    StrategySuspendAction = 2,
    ///<summary>
    ///恢复
    ///</summary>
    [Description("恢复")]
    StrategyResumeAction = 3,
    ///<summary>
    ///完成
    ///</summary>
    [Description("完成")]
    StrategyCompleteAction = 4,
    ///<summary>
    ///移除
    ///</summary>
    [Description("移除")]
    StrategyRemoveAction = 5
}
/// <summary>
/// Note that the numbers do not follow severity: StrategyError is 3, above StrategyInfo at 2, and
/// StrategyWarning is 1.
/// </summary>
public enum TRXStrategyLogLevel {

    ///<summary>
    ///未知
    ///</summary>
    UnknownStrategyLogLevel = 0,
    ///<summary>
    ///警告
    ///</summary>
    [Description("警告")]
    StrategyWarning = 1,
    ///<summary>
    ///信息
    ///</summary>
    [Description("信息")]
    StrategyInfo = 2,
    ///<summary>
    ///错误
    ///</summary>
    [Description("错误")]
    StrategyError = 3
}
/// <summary>
/// No member carries a Description. The delete member ends in Action, unlike the other two, which
/// end in Operation.
/// </summary>
public enum TRXStrategyOperationType {

    ///<summary>
    ///未知操作类型
    ///</summary>
    UnknownStrategyOperationType = 0,
    ///<summary>
    ///插入操作
    ///</summary>
    StrategyInsertOperation = 1,
    ///<summary>
    ///更新操作
    ///</summary>
    StrategyUpdateOperation = 2,
    ///<summary>
    ///删除
    ///</summary>
    StrategyDeleteAction = 3
}
/// <summary>
/// The only real type has no Description, so it gets no screen label.
/// </summary>
public enum TRXStrategyOrderType {

    ///<summary>
    ///未知类型
    ///</summary>
    UnknownStrategyType = 0,
    ///<summary>
    ///满足可时间段条件后才生成策略单，用于开盘前准备单
    ///</summary>
    HiddenOrderBeforeMarketOpen = 1
}
/// <summary>
/// Apart from AbsolutePrice, each member means a ratio taken against the reference price named in
/// its label.
/// </summary>
public enum TRXStrategyPriceType {

    ///<summary>
    ///未知类型
    ///</summary>
    UnknownPriceStrategy = 0,
    ///<summary>
    ///绝对价格
    ///</summary>
    [Description("绝对价格")]
    AbsolutePrice = 1,
    ///<summary>
    ///按成本价比例
    ///</summary>
    [Description("按成本价比例")]
    CostPriceRatio = 2,
    ///<summary>
    ///最新价比例
    ///</summary>
    [Description("最新价比例")]
    LastPriceRatio = 3,
    ///<summary>
    ///昨日收盘涨跌幅
    ///</summary>
    [Description("昨日收盘涨跌幅")]
    ClosePriceRatio = 4,
    ///<summary>
    ///开盘价涨跌幅
    ///</summary>
    [Description("开盘价涨跌幅")]
    OpenPriceRatio = 5
}
/// <summary>
/// The Description of StrategyStatusRejected is shorter than its doc comment, which says the order
/// was rejected.
/// </summary>
public enum TRXStrategyStatusType {

    ///<summary>
    ///未知类型
    ///</summary>
    UnknownStrategyStatusType = 0,
    ///<summary>
    ///正常
    ///</summary>
    [Description("正常")]
    StrategyStatusNormal = 1,
    ///<summary>
    ///暂停
    ///</summary>
    [Description("暂停")]
    StrategyStatusSuspended = 2,
    ///<summary>
    ///停止
    ///</summary>
    [Description("停止")]
    StrategyStatusStopped = 3,
    ///<summary>
    ///报单被拒绝
    ///</summary>
    [Description("拒绝")]
    StrategyStatusRejected = 4,
    ///<summary>
    ///完成
    ///</summary>
    [Description("完成")]
    StrategyStatusComplete = 5,
    ///<summary>
    ///移除
    ///</summary>
    [Description("移除")]
    StrategyStatusRemoved = 6
}
/// <summary>
/// Zero means the type is unknown and has no Description.
/// </summary>
public enum TRXStrategyType {

    ///<summary>
    ///未知类型
    ///</summary>
    UnknownArbitrageStrategy = 0,
    ///<summary>
    ///条件单
    ///</summary>
    [Description("条件单")]
    ConditionSheet = 1,
    ///<summary>
    ///期限套利
    ///</summary>
    [Description("期限套利")]
    FuturesArbitrage = 2,
    ///<summary>
    ///跨期套利
    ///</summary>
    [Description("跨期套利")]
    CalendarSpreadArbitrage = 3,
    ///<summary>
    ///T0策略
    ///</summary>
    [Description("T0策略")]
    T0Strategy = 4,
    ///<summary>
    ///高频量化
    ///</summary>
    [Description("高频量化")]
    HighFrequencyQuant = 5,
    ///<summary>
    ///期货展期
    ///</summary>
    [Description("期货展期")]
    FuturesExtension = 6
}
}
