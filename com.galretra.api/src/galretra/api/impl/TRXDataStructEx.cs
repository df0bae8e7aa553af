using log4net;
using System;

namespace com.galretra.api.impl
{
    #region TRXDataStructEx
    /// <summary>
    /// Report on splitting an option strategy combination. Leg1 and Leg2 each carry their own
    /// symbol and covered flag, so the legs can differ in position type.
    /// </summary>
    public class TRXOptionStrategyCombinationSplitReport
    {
        /// <summary>
        /// 交易单元
        /// </summary>
        public Int32 ClientID { get; set; }
        /// <summary>
        /// 普通账户交易单元
        /// </summary>
        public Int32 TradeUnit { get; set; }
        /// <summary>
        /// 柜员订单号
        /// </summary>
        public Int64 ClientOrderID { get; set; }
        /// <summary>
        /// 方向
        /// </summary>
        public TRXSide Side { get; set; }
        /// <summary>
        /// 请求组合数量
        /// </summary>
        public Int64 Quantity { get; set; }
        /// <summary>
        /// 第一腿合约代码
        /// </summary>
        public string Leg1Symbol { get; set; }
        /// <summary>
        /// 第一腿备兑标记
        /// </summary>
        public TRXOptionPositionType Leg1PositionType { get; set; }
        /// <summary>
        /// 第二腿合约代码
        /// </summary>
        public string Leg2Symbol { get; set; }
        /// <summary>
        /// 第二腿备兑标记
        /// </summary>
        public TRXOptionPositionType Leg2PositionType { get; set; }
        /// <summary>
        /// 市场
        /// </summary>
        public TRXMarket Market { get; set; }
        /// <summary>
        /// 期权多腿策略类型
        /// </summary>
        public TRXOptionStrategyType StrategyType { get; set; }
        /// <summary>
        /// 订单状态
        /// </summary>
        public TRXOrderStatus OrderStatus { get; set; }
        /// <summary>
        /// 错误信息
        /// </summary>
        public string ErrorMessage { get; set; }
        /// <summary>
        /// 执行时间
        /// </summary>
        public DateTime TransactTime { get; set; }
    }

    /// <summary>
    /// Report on exercising an option combination. Leg1Symbol holds the combined call/put contract
    /// code and Leg2Symbol the underlying, unlike the split report where both legs are option
    /// contracts.
    /// </summary>
    public class TRXOptionCombinationExerciseReport
    {
        /// <summary>
        /// 交易单元
        /// </summary>
        public Int32 ClientID { get; set; }
        /// <summary>
        /// 普通账户交易单元
        /// </summary>
        public Int32 TradeUnit { get; set; }
        /// <summary>
        /// 柜员订单号
        /// </summary>
        public Int64 ClientOrderID { get; set; }
        /// <summary>
        /// 方向
        /// </summary>
        public TRXSide Side { get; set; }
        /// <summary>
        /// 请求解锁组合数量
        /// </summary>
        public Int64 Quantity { get; set; }
        /// <summary>
        /// 市场
        /// </summary>
        public TRXMarket Market { get; set; }
        /// <summary>
        /// 期权行权合约，为认购和认沽期权合约的代码组合。
        /// </summary>
        public string Leg1Symbol { get; set; }
        /// <summary>
        /// 期权行权合约，为行权合约的合约标的，一般为股票。
        /// </summary>
        public string Leg2Symbol { get; set; }
        /// <summary>
        /// 订单状态
        /// </summary>
        public TRXOrderStatus OrderStatus { get; set; }
        /// <summary>
        /// 错误信息
        /// </summary>
        public string ErrorMessage { get; set; }
        /// <summary>
        /// 执行时间
        /// </summary>
        public DateTime TransactTime { get; set; }
    }
    #endregion  

    #region TRXDataStructEx
    /// <summary>
    /// Extends TRXPosition with option and margin figures. These are extra fields only, and no
    /// value here is derived from the base class.
    /// </summary>
    public class TRXPositionEx : TRXPosition
    {
        public TRXOptionPositionType OptionPositionType { get; set; }
        public TRXCallOrPut CallOrPut { get; set; }
        /// <summary>
        /// Quantity already used by option strategy combinations. It is an Int64 count, unlike
        /// OpenQty and CloseQty, which are doubles.
        /// </summary>
        public Int64 CombinationUsedQty { get; set; }    //期权策略成交量
        public double DynamicMargin { get; set; }
        public double StaticMargin { get; set; }
        /// <summary>
        /// LongFrozen and ShortFrozen are frozen quantities held separately per side. FrozenMargin
        /// and FrozenCash are frozen amounts of money.
        /// </summary>
        public Int64 LongFrozen { get; set; }
        public Int64 ShortFrozen { get; set; }
        public double PositionCost { get; set; }
        public double FrozenMargin { get; set; }
        public double FrozenCash { get; set; }
        public double CloseProfit { get; set; }
        public double PositionProfit { get; set; }
        public double Commission { get; set; }
        public double OpenCost { get; set; }
        public double MarginRate { get; set; }
        public double OpenQty { get; set; }
        public double CloseQty { get; set; }
        public double ExercisePnl { get; set; }       //行权损益
        public double ExerciseProfitRatio { get; set; } //行权盈亏比例
        /// <summary>
        /// Margin taken up by covered positions, kept apart from DynamicMargin and StaticMargin.
        /// </summary>
        public double DutyUsedMargin { get; set; }  //备兑占用保证金金额
        public TRXStockPositionType StockPositionType { get; set; }
    }
    #endregion

    #region TRXDataStructEx
    /// <summary>
    /// Adds contract, block trade and strategy fields to TRXOrderReport. StrategyID, StrategyType,
    /// StrategyLegId and IsStrategyOrder also appear on TRXTradeReportEx, so orders and trades can
    /// be joined on them.
    /// </summary>
    public class TRXOrderReportEx: TRXOrderReport
    {
        /// <summary>
        /// 对手方席位号, 外部不用
        /// </summary>
        public string CounterSeatNO { get; set; }
        /// <summary>
        /// 交易合约编号
        /// </summary>
        public string ContractNO { get; set; }
        /// <summary>
        /// 股票流动性（股票科创版交易成份股选股指标）
        /// </summary>
        public TRXStockLiquidityType LiquidityType { get; set; }
        /// <summary>
        /// 交易员姓名
        /// </summary>
        public string ContractName { get; set; }
        /// <summary>
        /// 交易员联系方式
        /// </summary>
        public string ContractPhone { get; set; }
        /// <summary>
        /// 投保标记:非前置填充
        /// </summary>
        public TRXExtraTradingRequestType ExtraTradingType { get; set; }
        /// <summary>
        /// 大宗交易类型
        /// </summary>
        public TRXBlockTradeType BlockTradeType { get; set; }
        /// <summary>
        /// 指令策略ID 用于，1、更新指令状态  2、如果是策略成交回报的，需要填写此ID，以便后台分析
        /// </summary>
        public string StrategyID { get; set; }
        /// <summary>
        /// 指令ID
        /// </summary>
        public long InstructionID { get; set; }
        /// <summary>
        /// 策略类型
        /// </summary>
        public TRXStrategyType StrategyType { get; set; }
        /// <summary>
        /// 策略腿ID
        /// </summary>
        public string StrategyLegId { get; set; }
        /// <summary>
        /// 是否机械订单
        /// </summary>
        public bool IsStrategyOrder { get; set; }
    }
    #endregion

    #region TRXDataStructEx
    /// <summary>
    /// Adds the same strategy fields that TRXOrderReportEx has to TRXTradeReport, so each fill can
    /// be traced to its strategy and leg.
    /// </summary>
    public class TRXTradeReportEx: TRXTradeReport
    {
        /// <summary>
        /// 指令策略ID 用于，1、更新指令状态  2、如果是策略成交回报的，需要填写此ID，以便后台分析
        /// </summary>
        public string StrategyID { get; set; }
        /// <summary>
        /// 策略类型
        /// </summary>
        public TRXStrategyType StrategyType { get; set; }
        /// <summary>
        /// 策略腿ID
        /// </summary>
        public string StrategyLegId { get; set; }
        /// <summary>
        /// 是否机械订单
        /// </summary>
        public bool IsStrategyOrder { get; set; }
    }
    #endregion
}
