/*
 * Declares property-only data classes with public auto-properties and no constructors, methods or
 * validation, so every field starts at its type default (0, false, null, enum value 0,
 * DateTime.MinValue) until a caller sets it. The classes fall into request objects, single records
 * and list wrappers. Orders, baskets and instructions nest a shared TRXAlgoParameters reference,
 * and baskets, templates and strategies hold leg lists. Most list wrappers pair a RequestID, an
 * IsLast flag, an error flag and message with a List of records. The Ex classes extend a base
 * record, so they can travel in slots typed as the base.
 */
using System;
using System.Collections.Generic;
using com.galretra.api.impl;
using com.cytatix.jalratra.common.netcomm.proto;

namespace com.galretra.api
{
    /// <summary>
    /// Nothing here checks any field, so a request with only Password set still carries ClientId 0
    /// and null LoginURL, IP, MAC, HardDrive and Text.
    /// </summary>
    public class TRXLoginRequest
    {
        public int ClientId { get; set; }
        public string Password { get; set; }
        public string LoginURL { get; set; }
        public string IP { get; set; }
        public string MAC { get; set; }
        public string HardDrive { get; set; }
        public string Text { get; set; }
    }

    /// <summary>
    /// IsSuccess defaults to false and SessionID to 0, so a response that was never filled in reads
    /// as a failure with no session, and ErrorMessage stays null.
    /// </summary>
    public class TRXLoginResponse
    {
        public bool IsSuccess { get; set; }
        public int SessionID { get; set; }
        public string ErrorMessage { get; set; }
    }

    /// <summary>
    /// TRXSingleOrder, TRXBasketOrder, TRXOrderReport, TRXInstructionOrder and TRXInstructionBasket
    /// each hold this class by reference. One instance assigned to several of them is a single
    /// object, so a change made through one order is seen by the others.
    /// </summary>
    public class TRXAlgoParameters
    {
        public string AlgoName { get; set; }
        /// <summary>
        /// Both times are non-nullable, so an unset StartTime or EndTime reads DateTime.MinValue
        /// rather than null. No check here keeps StartTime before EndTime.
        /// </summary>
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public double ParticipationRate { get; set; }
        public int Style { get; set; }
        public double RefPrice { get; set; }
        public string PxType { get; set; }
        public bool IsAbsolutePx { get; set; }
        public double RelativePriceLimitOffset { get; set; }
        public int DisplayOrderSize { get; set; }
        public double CancelRate { get; set; }
        public bool AmAuctionFlag { get; set; }
        public bool CloseAuctionFlag { get; set; }
        public bool BuyOnUpLimit { get; set; }
        public bool BuyOnDownLimit { get; set; }
        public bool SellOnUpLimit { get; set; }
        public bool SellOnDownLimit { get; set; }
        public bool ConditionControl { get; set; }
        public int TradingCondition { get; set; }
        public bool CountEligibleVolumeLimitPrice { get; set; }
        public bool EligibleToTrading { get; set; }
        public int CustomizedMinute { get; set; }
        public double CustomizedPctOfPx { get; set; }
        public string ReferenceIndex { get; set; }
        public string ExtendParam { get; set; }
    }

    /// <summary>
    /// Price and Quantity have no range checks, so zero or negative values pass through unchanged.
    /// Enum fields left unset hold their value-0 member, and AlgoParameters is null until assigned.
    /// </summary>
    public class TRXSingleOrder
    {
        public int TradeUnit { get; set; }
        /// <summary>
        /// ClientOrderID is a long here and on TRXOrderReport, TRXTradeReport, TRXOrderCancelReject
        /// and TRXRiskWarningMessage, so those records can be matched to this order by plain
        /// equality. An unset id reads 0 on both sides.
        /// </summary>
        public long ClientOrderID { get; set; }
        public string Symbol { get; set; }
        public TRXMarket Market { get; set; }
        public TRXSide Side { get; set; }
        public TRXPriceType PriceType { get; set; }
        public double Price { get; set; }
        public long Quantity { get; set; }
        public TRXOpenClose OpenClose { get; set; }
        public TRXHedgeFlag HedgeFlag { get; set; }
        public bool IsCovered { get; set; }
        public TRXAlgoParameters AlgoParameters { get; set; }
        public string ContractID { get; set; }
        public TRXCreditPositionType CreditPositionType { get; set; }
        public TRXHKOrderLotType HKStockLotType { get; set; }
    }

    /// <summary>
    /// Because this derives from TRXSingleOrder, it can go wherever the base is expected. Code
    /// holding it as the base type can't reach the added fields without a cast, e.g. (o as
    /// TRXSingleOrderEx)?.StrategyID, which yields null when o is a plain TRXSingleOrder.
    /// </summary>
    public class TRXSingleOrderEx : TRXSingleOrder
    {
        public string StockAccount { get; set; }
        public TRXBlockTradeType BlockTradeType { get; set; }
        public TRXExtraTradingRequestType ExtraTradingType { get; set; }
        public TRXStockLiquidityType LiquidityType { get; set; }
        public string CounterSeatNO { get; set; }
        public string ContractNO { get; set; }
        public string ContractName { get; set; }
        public string ContractPhone { get; set; }
        public string StrategyID { get; set; }
        /// <summary>
        /// InstructionId has the same long type as TRXInstructionActionRequest.InstructionId and
        /// TRXInstructionActionRequest.InstructionId, so values copy between them without
        /// conversion.
        /// </summary>
        public long InstructionId { get; set; }
    }

    /// <summary>
    /// A leg has no TradeUnit of its own. In a TRXBasketOrder, the only TradeUnit is the one on the
    /// basket.
    /// </summary>
    public class TRXBasketLeg
    {
        public string Symbol { get; set; }
        public TRXMarket Market { get; set; }
        public TRXSide Side { get; set; }
        public TRXPriceType PriceType { get; set; }
        public double Price { get; set; }
        public long Quantity { get; set; }
        public TRXCreditPositionType CreditPositionType { get; set; }
        public TRXHKOrderLotType HKStockLotType { get; set; }
        public string StockAccount { get; set; }
        /// <summary>
        /// Each leg carries its own ClientOrderID, separate from the basket's ClientBasketID.
        /// Nothing here checks that ids within one basket differ.
        /// </summary>
        public long ClientOrderID { get; set; }
    }

    /// <summary>
    /// TRXBasketOrder.Legs is typed as the base class, so Ex legs stored there must be tested with
    /// `leg is TRXBasketLegEx ex` before ContractID, OpenClose or StrategyID can be read.
    /// </summary>
    public class TRXBasketLegEx : TRXBasketLeg
    {
        public string ContractID { get; set; }
        public TRXOpenClose OpenClose { get; set; }
        public TRXHedgeFlag HedgeFlag { get; set; }
        public bool IsCovered { get; set; }
        public string StrategyID { get; set; }
    }

    /// <summary>
    /// Legs is null on a new instance, so order.Legs.Add(leg) throws NullReferenceException until
    /// Legs = new List&lt;TRXBasketLeg&gt;() is assigned. An empty list is accepted here like any
    /// other.
    /// </summary>
    public class TRXBasketOrder
    {
        public int TradeUnit { get; set; }
        /// <summary>
        /// ClientBasketID is an int here but a long on TRXInstructionOrder and
        /// TRXInstructionBasket. Copying from those needs an explicit cast, and in an unchecked
        /// context (long)3000000000 cast to int becomes -1294967296.
        /// </summary>
        public int ClientBasketID { get; set; }
        public List<TRXBasketLeg> Legs { get; set; }
        public TRXAlgoParameters AlgoParameters { get; set; }
    }

    /// <summary>
    /// OrderID is a long and TradeUnit an int, and nothing here ties the two together. Both read 0
    /// when left unset.
    /// </summary>
    public class TRXOrderCancelRequest
    {
        public int TradeUnit { get; set; }
        public long OrderID { get; set; }
    }

    /// <summary>
    /// BasketID is an int, the same type as BasketID on TRXOrderReport and TRXOrderCancelReject, so
    /// ids copy across directly.
    /// </summary>
    public class TRXBasketCancelRequest
    {
        public int TradeUnit { get; set; }
        public int BasketID { get; set; }
    }

    /// <summary>
    /// The suspend, resume and strategy action requests have the same two fields but are distinct
    /// classes. The type alone tells them apart, and an instance of one can't be passed where
    /// another is expected.
    /// </summary>
    public class TRXAlgoOrderSuspendRequest
    {
        public int TradeUnit { get; set; }
        public long OrderID { get; set; }
    }

    public class TRXAlgoOrderResumeRequest
    {
        public int TradeUnit { get; set; }
        public long OrderID { get; set; }
    }

    public class TRXStrategyOrderActionRequest
    {
        public int TradeUnit { get; set; }
        public long OrderID { get; set; }
    }

    /// <summary>
    /// OrderID, ClientOrderID and BasketID all default to 0, so a field left unset can't be told
    /// apart from a real id of 0.
    /// </summary>
    public class TRXOrderCancelReject
    {
        public long OrderID { get; set; }
        public long ClientOrderID { get; set; }
        public int BasketID { get; set; }
        public TRXOrderStatus OrderStatus { get; set; }
        public string ErrorMessage { get; set; }
    }

    /// <summary>
    /// Each field is set on its own. Nothing here derives LeavesQty from Quantity and CumQty, or
    /// TotalTradingAmount from AvgPrice, so the values agree only if whoever fills them in makes
    /// them agree.
    /// </summary>
    public class TRXOrderReport
    {
        public int ClientID { get; set; }
        public int TradeUnit { get; set; }
        public long OrderID { get; set; }
        public long ClientOrderID { get; set; }
        public long ParentOrderID { get; set; }
        public int BasketID { get; set; }
        public int ClientBasketID { get; set; }
        public string Symbol { get; set; }
        public TRXMarket Market { get; set; }
        public TRXSide Side { get; set; }
        public TRXPriceType PriceType { get; set; }
        public double Price { get; set; }
        /// <summary>
        /// Quantity, CumQty and LeavesQty are doubles here but longs on TRXTradeReport. Converting
        /// with (long) truncates toward zero, e.g. 99.9 becomes 99.
        /// </summary>
        public double Quantity { get; set; }
        public double CumQty { get; set; }
        public double LeavesQty { get; set; }
        public double AvgPrice { get; set; }
        public double TotalTradingAmount { get; set; }
        public TRXOrderStatus OrderStatus { get; set; }
        public DateTime OrderTime { get; set; }
        public DateTime TransactTime { get; set; }
        public string ErrorMessage { get; set; }
        public TRXOpenClose OpenClose { get; set; }
        public TRXHedgeFlag HedgeFlag { get; set; }
        public bool IsCovered { get; set; }
        public string ContractID { get; set; }
        public TRXCreditPositionType CreditPositionType { get; set; }
        public TRXHKOrderLotType HKStockLotType { get; set; }
        /// <summary>
        /// IsParentOrder and IsChildOrder are independent flags, so all four true/false
        /// combinations can be represented. ParentOrderID is a separate long that neither flag
        /// constrains.
        /// </summary>
        public bool IsParentOrder { get; set; }
        public bool IsChildOrder { get; set; }
        public TRXApprovalStatus ApprovalStatus { get; set; }
        public int Approver { get; set; }
        /// <summary>
        /// ApprovalTime is non-nullable, so a report with no approval time set reads
        /// DateTime.MinValue.
        /// </summary>
        public DateTime ApprovalTime { get; set; }
        public TRXAlgoParameters AlgoParameters { get; set; }
    }

    /// <summary>
    /// Same wrapper shape as the other report lists. HasError and ErrorMessage are independent, so
    /// HasError true with a null ErrorMessage, or the reverse, can both occur. Orders is null
    /// unless assigned, so readers should guard before iterating.
    /// </summary>
    public class TRXOrderReportList
    {
        /// <summary>
        /// RequestID has the same long type as the RequestID on the query request classes, so a
        /// reply can be paired with its query by equality.
        /// </summary>
        public long RequestID { get; set; }
        public bool IsLast { get; set; }
        public bool HasError { get; set; }
        public string ErrorMessage { get; set; }
        public List<TRXOrderReport> Orders { get; set; }
    }

    /// <summary>
    /// Quantities here are longs, while the money fields TradeAmount, AvgPrice and
    /// TotalTradingAmount are doubles. TradeID is a string, unlike the numeric OrderID.
    /// </summary>
    public class TRXTradeReport
    {
        public int ClientID { get; set; }
        public int TradeUnit { get; set; }
        public long OrderID { get; set; }
        public long ClientOrderID { get; set; }
        public int BasketID { get; set; }
        public int ClientBasketID { get; set; }
        public string Symbol { get; set; }
        public TRXMarket Market { get; set; }
        public TRXSide Side { get; set; }
        public TRXOpenClose OpenClose { get; set; }
        public string TradeID { get; set; }
        public double TradePrice { get; set; }
        public long TradeQuantity { get; set; }
        public double TradeAmount { get; set; }
        public DateTime TradeTime { get; set; }
        public long CumQty { get; set; }
        public long LeavesQty { get; set; }
        public double AvgPrice { get; set; }
        public double TotalTradingAmount { get; set; }
    }

    /// <summary>
    /// Trades is null until assigned, and IsLast and HasError default to false.
    /// </summary>
    public class TRXTradeReportList
    {
        public long RequestID { get; set; }
        public bool IsLast { get; set; }
        public bool HasError { get; set; }
        public string ErrorMessage { get; set; }
        public List<TRXTradeReport> Trades { get; set; }
    }

    /// <summary>
    /// Market (enum) and MarketCode (string) are stored separately, and nothing keeps them in
    /// agreement. AvailableQty and Avail are also two independent longs.
    /// </summary>
    public class TRXPosition
    {
        public int TradeUnit { get; set; }
        public string Symbol { get; set; }
        public TRXMarket Market { get; set; }
        public string MarketCode { get; set; }
        public TRXSide Side { get; set; }
        public TRXHedgeFlag HedgeFlag { get; set; }
        public string AccountType { get; set; }
        public long LatestQty { get; set; }
        public long AvailableQty { get; set; }
        public long Avail { get; set; }
        public long FrozenQty { get; set; }
        public long TodayQty { get; set; }
        public long YesterdayQty { get; set; }
        public long AvailableTransferOutQty { get; set; }
        public double CostPrice { get; set; }
        public double LastPrice { get; set; }
        public double MarketValue { get; set; }
        public double ProfitAndLoss { get; set; }
        public double Margin { get; set; }
    }

    /// <summary>
    /// Positions defaults to null, so a list built without it has no records rather than an empty
    /// collection.
    /// </summary>
    public class TRXPositionList
    {
        public long RequestID { get; set; }
        public bool IsLast { get; set; }
        public bool HasError { get; set; }
        public string ErrorMessage { get; set; }
        public List<TRXPosition> Positions { get; set; }
    }

    /// <summary>
    /// Every amount is a binary double, so sums carry rounding error, e.g. 0.1 + 0.2 gives
    /// 0.30000000000000004. Comparisons between amounts need a tolerance instead of ==.
    /// </summary>
    public class TRXBalance
    {
        public int TradeUnit { get; set; }
        public double TotalAsset { get; set; }
        public double AvailableBalance { get; set; }
        public double AvailableMargin { get; set; }
        public double NormalBorrowingCash { get; set; }
        public double SpecialBorrowingCash { get; set; }
        public double InitialBalance { get; set; }
        public double FrozenBalance { get; set; }
        public double MarketValue { get; set; }
        public double NetAsset { get; set; }
        public double WithdrawableBalance { get; set; }
        public double HKAvailableBalance { get; set; }
    }

    /// <summary>
    /// Derives from TRXBalance, so it can sit in TRXBalanceList.Balances. Reading FrozenCash or
    /// Commission from that list needs a type test first.
    /// </summary>
    public class TRXBalanceEx : TRXBalance
    {
        public double FrozenCash { get; set; }
        public double FrozenMargin { get; set; }
        public double CurrentMargin { get; set; }
        public double EnableOutAsset { get; set; }
        public double CloseProfit { get; set; }
        public double PositionProfit { get; set; }
        public double Commission { get; set; }
        public double HKMarketValue { get; set; }
    }

    /// <summary>
    /// Balances is typed List&lt;TRXBalance&gt; but may hold TRXBalanceEx instances. A reader must
    /// use `b is TRXBalanceEx ex` to reach the extended fields.
    /// </summary>
    public class TRXBalanceList
    {
        public long RequestID { get; set; }
        public bool IsLast { get; set; }
        public bool HasError { get; set; }
        public string ErrorMessage { get; set; }
        public List<TRXBalance> Balances { get; set; }
    }

    /// <summary>
    /// Nothing here generates or checks RequestID, so two query objects left at their defaults both
    /// carry 0 and can't be told apart by their replies.
    /// </summary>
    public class TRXOrderQueryRequest
    {
        public int TradeUnit { get; set; }
        public long RequestID { get; set; }
    }

    public class TRXTradeQueryRequest
    {
        public int TradeUnit { get; set; }
        public long RequestID { get; set; }
    }

    /// <summary>
    /// Symbol is null unless set. These classes themselves give no meaning to a null Symbol.
    /// </summary>
    public class TRXPositionQueryRequest
    {
        public int TradeUnit { get; set; }
        public long RequestID { get; set; }
        public string Symbol { get; set; }
    }

    public class TRXBalanceQueryRequest
    {
        public int TradeUnit { get; set; }
        public long RequestID { get; set; }
    }

    public class TRXTradeUnitStatusQueryRequest
    {
        public int TradeUnit { get; set; }
        public long RequestID { get; set; }
    }

    /// <summary>
    /// ConnStatus and Status use two different enums and are set independently. A notice can carry
    /// any pairing of them.
    /// </summary>
    public class TRXTradeUnitConnStatusNotice
    {
        public int TradeUnit { get; set; }
        public TRXTradeUnitConnectStatus ConnStatus { get; set; }
        public TRXTradeUnitStatus Status { get; set; }
        public string Message { get; set; }
    }

    /// <summary>
    /// MessageID, OrderID and ClientOrderID are all longs that default to 0. WarningTime reads
    /// DateTime.MinValue when not set.
    /// </summary>
    public class TRXRiskWarningMessage
    {
        public long MessageID { get; set; }
        public int ClientID { get; set; }
        public int TradeUnit { get; set; }
        public long OrderID { get; set; }
        public long ClientOrderID { get; set; }
        public string Process { get; set; }
        public string WarningMessage { get; set; }
        public DateTime WarningTime { get; set; }
    }

    /// <summary>
    /// PositionType uses TRXCreditPositionType, the same enum as TRXSingleOrder.CreditPositionType,
    /// so values assign across without conversion.
    /// </summary>
    public class TRXBorrowingSecurity
    {
        public int TradeUnit { get; set; }
        public string Symbol { get; set; }
        public TRXMarket Market { get; set; }
        public TRXCreditPositionType PositionType { get; set; }
        public double SecurityBorrowingRatio { get; set; }
        public long AvailableToBorrowQty { get; set; }
        public double RealBuyAmount { get; set; }
        public double RealSellAmount { get; set; }
        public TRXSecurityStatus SecurityStatus { get; set; }
    }

    /// <summary>
    /// BorrowingSecuritys is null until assigned, like the record lists in the other wrappers.
    /// </summary>
    public class TRXBorrowingSecurityList
    {
        public long RequestID { get; set; }
        public bool IsLast { get; set; }
        public bool HasError { get; set; }
        public string ErrorMessage { get; set; }
        public List<TRXBorrowingSecurity> BorrowingSecuritys { get; set; }
    }

    public class TRXBorrowingSecurityQueryRequest
    {
        public int TradeUnit { get; set; }
        public long RequestID { get; set; }
    }

    /// <summary>
    /// Follows the common wrapper shape with RequestID, IsLast, HasError and ErrorMessage. Orders
    /// defaults to null.
    /// </summary>
    public class TRXCollateralOrderReportList
    {
        public long RequestID { get; set; }
        public bool IsLast { get; set; }
        public bool HasError { get; set; }
        public string ErrorMessage { get; set; }
        public List<TRXCollateralOrderReport> Orders { get; set; }
    }

    /// <summary>
    /// This record carries DeskID as a long and no TradeUnit. TradingDay and UpdateTime are
    /// non-nullable and read DateTime.MinValue when unset.
    /// </summary>
    public class TRXCollateralSecurity
    {
        public long DeskID { get; set; }
        public string Symbol { get; set; }
        public TRXMarket Market { get; set; }
        public double AssetPrice { get; set; }
        public double ConversionRate { get; set; }
        public double FloatRate { get; set; }
        public TRXFundStatus FundStatus { get; set; }
        public TRXSecurityStatus Status { get; set; }
        public DateTime TradingDay { get; set; }
        public DateTime UpdateTime { get; set; }
    }

    public class TRXCollateralSecurityList
    {
        public long RequestID { get; set; }
        public bool IsLast { get; set; }
        public bool HasError { get; set; }
        public string ErrorMessage { get; set; }
        public List<TRXCollateralSecurity> CollateralSecurities { get; set; }
    }

    /// <summary>
    /// OptionTradeUnit is an int but CommonStockTradeUnit is a string, so moving a value between
    /// them needs int.Parse("12") → 12 or ToString(). Quantity is an int, capped at 2147483647,
    /// unlike the long quantities on orders.
    /// </summary>
    public class TRXCoveredSecuritiesTransferOrder
    {
        public int OptionTradeUnit { get; set; }
        public string CommonStockTradeUnit { get; set; }
        public long ClientOrderID { get; set; }
        public string Symbol { get; set; }
        public TRXMarket Market { get; set; }
        public TRXOptionCoveredSecuritiesFrozenSide Side { get; set; }
        public int Quantity { get; set; }
    }

    /// <summary>
    /// Market and Side are non-nullable enums. Leaving them unset sends their value-0 member, which
    /// can't be told apart from choosing that member.
    /// </summary>
    public class TRXCoveredSecuritiesTransferQueryRequest
    {
        public long RequestID { get; set; }
        public int OptionTradeUnit { get; set; }
        public string CommonStockTradeUnit { get; set; }
        public string Symbol { get; set; }
        public TRXMarket Market { get; set; }
        public TRXOptionCoveredSecuritiesFrozenSide Side { get; set; }
    }

    /// <summary>
    /// This list has no HasError, so failure is visible only through ErrorMessage. It holds the
    /// same TRXUICreditAsset records as TRXUICreditAssetList, which does carry HasError.
    /// </summary>
    public class TRXCreditAssetList
    {
        public long RequestID { get; set; }
        public bool IsLast { get; set; }
        public string ErrorMessage { get; set; }
        public List<TRXUICreditAsset> CreditAssets { get; set; }
    }

    public class TRXCreditAssetQueryRequest
    {
        public int TradeUnit { get; set; }
        public long RequestID { get; set; }
    }

    /// <summary>
    /// Same wrapper shape, and Reports is null unless assigned.
    /// </summary>
    public class TRXCreditCashRepayReportList
    {
        public long RequestID { get; set; }
        public bool IsLast { get; set; }
        public bool HasError { get; set; }
        public string ErrorMessage { get; set; }
        public List<TRXCreditCashRepayReport> Reports { get; set; }
    }

    /// <summary>
    /// The security repay list mirrors the cash repay list field for field, differing only in its
    /// record type.
    /// </summary>
    public class TRXCreditSecurityRepayReportList
    {
        public long RequestID { get; set; }
        public bool IsLast { get; set; }
        public bool HasError { get; set; }
        public string ErrorMessage { get; set; }
        public List<TRXCreditSecurityRepayReport> Reports { get; set; }
    }

    /// <summary>
    /// Like TRXCreditAssetList, this has no HasError. It holds the same records as
    /// TRXUIFinancingLiabilityList.
    /// </summary>
    public class TRXFinancingLiabilityList
    {
        public long RequestID { get; set; }
        public bool IsLast { get; set; }
        public string ErrorMessage { get; set; }
        public List<TRXUIFinancingLiability> FinancingLiabilities { get; set; }
    }

    /// <summary>
    /// Symbol is a nullable string filter, while TradeUnit and RequestID default to 0.
    /// </summary>
    public class TRXFinancingLiabilityQueryRequest
    {
        public int TradeUnit { get; set; }
        public long RequestID { get; set; }
        public string Symbol { get; set; }
    }

    /// <summary>
    /// Also lacks HasError. Its counterpart with that flag is TRXUISecurityLiabilityList in the
    /// impl namespace.
    /// </summary>
    public class TRXSecurityLiabilityList
    {
        public long RequestID { get; set; }
        public bool IsLast { get; set; }
        public string ErrorMessage { get; set; }
        public List<TRXUISecurityLiability> SecurityLiabilities { get; set; }
    }

    public class TRXSecurityLiabilityQueryRequest
    {
        public int TradeUnit { get; set; }
        public long RequestID { get; set; }
        public string Symbol { get; set; }
    }

    /// <summary>
    /// Symbol and SymbolWithSuffix are separate strings, and nothing here derives one from the
    /// other. The Min and Max volume pairs are ints with no check that Min ≤ Max.
    /// </summary>
    public class TRXFutureContract
    {
        public string SymbolWithSuffix { get; set; }
        public string Symbol { get; set; }
        public string FullName { get; set; }
        public TRXMarket Market { get; set; }
        public string ProductID { get; set; }
        public string DeliveryYear { get; set; }
        public string DeliveryMonth { get; set; }
        public int MaxMarketOrderVolume { get; set; }
        public int MinMarketOrderVolume { get; set; }
        public int MaxLimitOrderVolume { get; set; }
        public int MinLimitOrderVolume { get; set; }
        /// <summary>
        /// VolumeMultiple and TickSize are doubles, so tick arithmetic is inexact, e.g. 0.3 % 0.1
        /// yields about 0.09999999999999998 rather than 0.
        /// </summary>
        public double VolumeMultiple { get; set; }
        public double TickSize { get; set; }
        public DateTime CreateDate { get; set; }
        public DateTime OpenDate { get; set; }
        public DateTime ExpireDate { get; set; }
        public DateTime StartDeliveryDate { get; set; }
        public DateTime EndDeliveryDate { get; set; }
        public double LongMarginRatio { get; set; }
        public double ShortMarginRatio { get; set; }
        /// <summary>
        /// IsTrading defaults to false, so a contract record that never had it set reads as not
        /// trading.
        /// </summary>
        public bool IsTrading { get; set; }
        public string ExtensionType { get; set; }
    }

    public class TRXFutureContractList
    {
        public long RequestID { get; set; }
        public bool IsLast { get; set; }
        public bool HasError { get; set; }
        public string ErrorMessage { get; set; }
        public List<TRXFutureContract> Contracts { get; set; }
    }

    /// <summary>
    /// Carries only a RequestID, with no TradeUnit or symbol filter.
    /// </summary>
    public class TRXFutureContractQueryRequest
    {
        public long RequestID { get; set; }
    }

    /// <summary>
    /// Every amount is an independent double. Nothing here computes NetAsset, MaintenanceRatio or
    /// the Used/Left quotas from the other fields, so they agree only as supplied.
    /// </summary>
    public class TRXUICreditAsset
    {
        public int TradeUnit { get; set; }
        public DateTime TradingDay { get; set; }
        public DateTime UpdateTime { get; set; }
        public string CreditLevel { get; set; }
        public double NetAsset { get; set; }
        public double UnfairNetAsset { get; set; }
        public double GuarantyAsset { get; set; }
        public double CashAsset { get; set; }
        public double MarketValue { get; set; }
        public double UnderlyingMarketValue { get; set; }
        public double CollateralAsset { get; set; }
        public double CollateralConversionAsset { get; set; }
        public double CollateralFinProdAsset { get; set; }
        public double CollateralConversionFinProdAsset { get; set; }
        public double TotalDebit { get; set; }
        public double TotalInterest { get; set; }
        public double MaintenanceRatio { get; set; }
        public double AvailableMargin { get; set; }
        public double UsedMargin { get; set; }
        public double AvailableMarginBuy { get; set; }
        public double AvailableToShortSell { get; set; }
        public double AvailableBuyCollateral { get; set; }
        public double AvailableBuyRepay { get; set; }
        public double AvailableCashRepay { get; set; }
        public double AvailableIPOAmount { get; set; }
        public double WithdrawQuota { get; set; }
        public double MarginBuyLimit { get; set; }
        public double MarginBuyAmount { get; set; }
        public double MarginBuyMarketValue { get; set; }
        public double MarginBuyProfit { get; set; }
        public double MarginBuyInterest { get; set; }
        public double MarginBuyCommission { get; set; }
        public double MarginBuyRatio { get; set; }
        public double NoFillMarginBuyAmount { get; set; }
        public double UsedMarginBuyQuota { get; set; }
        public double ShortSellLimit { get; set; }
        public double ShortSellAmount { get; set; }
        public double ShortSellBalance { get; set; }
        public double ShortSellMarketValue { get; set; }
        public double ShortSellProfit { get; set; }
        public double ShortSellInterest { get; set; }
        public double ShortSellCommission { get; set; }
        public double NoFillShortSellAmount { get; set; }
        public double UsedShortSellAmount { get; set; }
        public double UsedShortSellQuota { get; set; }
        public double LeftShortSellAmount { get; set; }
        public double OtherCommission { get; set; }
        public double OtherAmount { get; set; }
        public double OtherInterest { get; set; }
        public double SecuritiesFinancingCost { get; set; }
    }

    /// <summary>
    /// Holds the same records as TRXCreditAssetList but adds HasError.
    /// </summary>
    public class TRXUICreditAssetList
    {
        public long RequestID { get; set; }
        public bool IsLast { get; set; }
        public bool HasError { get; set; }
        public string ErrorMessage { get; set; }
        public List<TRXUICreditAsset> CreditAssets { get; set; }
    }

    /// <summary>
    /// OrderID is a numeric long while ExOrderID is a string, and both are stored independently.
    /// The three DateTime deadlines read DateTime.MinValue when unset.
    /// </summary>
    public class TRXUIFinancingLiability
    {
        public int TradeUnit { get; set; }
        public DateTime TradingDay { get; set; }
        public DateTime UpdateTime { get; set; }
        public string StockAccount { get; set; }
        public string CashGroupNo { get; set; }
        public string ContractCode { get; set; }
        public TRXContractStatus ContractStatus { get; set; }
        public TRXCreditPositionType PositionType { get; set; }
        public string Symbol { get; set; }
        public TRXMarket Market { get; set; }
        public long OrderID { get; set; }
        public string ExOrderID { get; set; }
        public double OrderPrice { get; set; }
        public long OrderQty { get; set; }
        public double TradePrice { get; set; }
        public long TradeQty { get; set; }
        public double TradeTurnover { get; set; }
        public double TradeCharges { get; set; }
        public DateTime OpenDate { get; set; }
        public DateTime ReturnDeadline { get; set; }
        public DateTime RenewalDueDate { get; set; }
        public double AnnualRate { get; set; }
        public double MarginRatio { get; set; }
        public double BondUsed { get; set; }
        /// <summary>
        /// The Fund and Paid fields here are doubles. Their counterparts on TRXUISecurityLiability
        /// (ContractInitQty, ContractDayQty, QtyPaid) are longs.
        /// </summary>
        public double ContractInitFund { get; set; }
        public double ContractInitCharges { get; set; }
        public double ContractDayFund { get; set; }
        public double ContractDayCharges { get; set; }
        public double ContractDayInterest { get; set; }
        public double ContractInterest { get; set; }
        public double ContractIncome { get; set; }
        public double FundPaid { get; set; }
        public double InterestPaid { get; set; }
        public double TotalDebit { get; set; }
    }

    public class TRXUIFinancingLiabilityList
    {
        public long RequestID { get; set; }
        public bool IsLast { get; set; }
        public bool HasError { get; set; }
        public string ErrorMessage { get; set; }
        public List<TRXUIFinancingLiability> FinancingLiabilities { get; set; }
    }

    /// <summary>
    /// Shares most fields with TRXUIFinancingLiability, but the two have no common base class. Code
    /// handling both must treat each type separately.
    /// </summary>
    public class TRXUISecurityLiability
    {
        public int TradeUnit { get; set; }
        public DateTime TradingDay { get; set; }
        public DateTime UpdateTime { get; set; }
        public string StockAccount { get; set; }
        public string CashGroupNo { get; set; }
        public string ContractCode { get; set; }
        public TRXContractStatus ContractStatus { get; set; }
        public TRXCreditPositionType PositionType { get; set; }
        public string Symbol { get; set; }
        public TRXMarket Market { get; set; }
        public long OrderID { get; set; }
        public string ExOrderID { get; set; }
        public double OrderPrice { get; set; }
        public long OrderQty { get; set; }
        public double TradePrice { get; set; }
        public long TradeQty { get; set; }
        public double TradeTurnover { get; set; }
        public double TradeCharges { get; set; }
        public DateTime OpenDate { get; set; }
        public DateTime ReturnDeadline { get; set; }
        public DateTime RenewalDueDate { get; set; }
        public double AnnualRate { get; set; }
        public double MarginRatio { get; set; }
        public double BondUsed { get; set; }
        public long ContractInitQty { get; set; }
        public double ContractInitCharges { get; set; }
        public long ContractDayQty { get; set; }
        public double ContractDayCharges { get; set; }
        public double ContractDayInterest { get; set; }
        public double ContractInterest { get; set; }
        public double ContractIncome { get; set; }
        public long QtyPaid { get; set; }
        public double InterestPaid { get; set; }
        public double TotalDebit { get; set; }
    }

    /// <summary>
    /// OrdType carries TRXPriceType, the enum TRXSingleOrder calls PriceType, while PriceType here
    /// is TRXInstructionPriceType. Copying between them must map by type, not by name.
    /// </summary>
    public class TRXInstructionOrder
    {
        public int TradeUnit { get; set; }
        public int TraderId { get; set; }
        public int DispatcherId { get; set; }
        public long ClientInstructionID { get; set; }
        /// <summary>
        /// ClientBasketID and IsBasketOrder are set independently, so an order can have
        /// IsBasketOrder false and a nonzero ClientBasketID.
        /// </summary>
        public long ClientBasketID { get; set; }
        public bool IsBasketOrder { get; set; }
        public string Symbol { get; set; }
        public TRXMarket Market { get; set; }
        public TRXSide Side { get; set; }
        public TRXPriceType OrdType { get; set; }
        public TRXInstructionPriceType PriceType { get; set; }
        /// <summary>
        /// InstructionQty (long) and InstructionAmount (double) are both stored. QtyType is a
        /// separate field, and nothing here clears the one it doesn't select.
        /// </summary>
        public TRXInstructionQtyType QtyType { get; set; }
        public double InstructionPrice { get; set; }
        public long InstructionQty { get; set; }
        public double InstructionAmount { get; set; }
        public TRXOpenClose OpenClose { get; set; }
        public TRXHedgeFlag HedgeFlag { get; set; }
        public bool IsCovered { get; set; }
        public string ContractId { get; set; }
        public TRXCreditPositionType CreditPositionType { get; set; }
        public TRXHKOrderLotType HKStockLotType { get; set; }
        public TRXBlockTradeType BlockTradeType { get; set; }
        public TRXExtraTradingRequestType ExtraTradingType { get; set; }
        public TRXInstructionStatus InstructionStatus { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public string Text { get; set; }
        public TRXAlgoParameters AlgoParameters { get; set; }
    }

    /// <summary>
    /// The basket and each TRXInstructionOrder in Legs both carry TradeUnit, TraderId,
    /// DispatcherId, ClientBasketID, times and AlgoParameters. Nothing keeps the leg values equal
    /// to the basket's, and Legs is null until assigned.
    /// </summary>
    public class TRXInstructionBasket
    {
        public int TradeUnit { get; set; }
        public int TraderId { get; set; }
        public int DispatcherId { get; set; }
        public long ClientBasketID { get; set; }
        public string BasketName { get; set; }
        public List<TRXInstructionOrder> Legs { get; set; }
        public TRXInstructionStatus InstructionStatus { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public string Text { get; set; }
        public TRXAlgoParameters AlgoParameters { get; set; }
    }

    /// <summary>
    /// InstructionId and BasketId both default to 0, so a request naming only one leaves the other
    /// at 0.
    /// </summary>
    public class TRXInstructionActionRequest
    {
        public int TradeUnit { get; set; }
        public int TraderId { get; set; }
        public long InstructionId { get; set; }
        public long BasketId { get; set; }
        public TRXInstructionActionType ActionType { get; set; }
    }

    /// <summary>
    /// FromTime and EndTime are non-nullable, and there is no check that FromTime ≤ EndTime. Unset
    /// times read DateTime.MinValue.
    /// </summary>
    public class TRXInstructionQueryRequest
    {
        public long RequestID { get; set; }
        public int TradeUnit { get; set; }
        public int CustomerID { get; set; }
        public UserType UserType { get; set; }
        public InstructioQueryType QueryType { get; set; }
        public bool IsFromUI { get; set; }
        public bool IsHistory { get; set; }
        public DateTime FromTime { get; set; }
        public DateTime EndTime { get; set; }
    }

    /// <summary>
    /// Two leg symbols share a single Market, Side and int Quantity.
    /// </summary>
    public class TRXOptionCombinationExerciseOrder
    {
        public int TradeUnit { get; set; }
        public long ClientOrderID { get; set; }
        public TRXSide Side { get; set; }
        public int Quantity { get; set; }
        public TRXMarket Market { get; set; }
        public string Leg1Symbol { get; set; }
        public string Leg2Symbol { get; set; }
    }

    /// <summary>
    /// Each leg has its own TRXOptionPositionType, while StrategyCombId is a free string that
    /// nothing here parses.
    /// </summary>
    public class TRXOptionStrategyCombinationSplitOrder
    {
        public int TradeUnit { get; set; }
        public long ClientOrderID { get; set; }
        public TRXSide Side { get; set; }
        public int Quantity { get; set; }
        public TRXMarket Market { get; set; }
        public TRXOptionStrategyType StrategyType { get; set; }
        public string StrategyCombId { get; set; }
        public string Leg1Symbol { get; set; }
        public TRXOptionPositionType Leg1PositionType { get; set; }
        public string Leg2Symbol { get; set; }
        public TRXOptionPositionType Leg2PositionType { get; set; }
    }

    /// <summary>
    /// Uses the same time-window shape as TRXInstructionQueryRequest, with IsHistory and
    /// FromTime/EndTime defaulting to false and DateTime.MinValue.
    /// </summary>
    public class TRXQueryRefApplyCompactRequest
    {
        public long RequestID { get; set; }
        public int TradeUnit { get; set; }
        public int CustomerID { get; set; }
        public bool IsHistory { get; set; }
        public DateTime FromTime { get; set; }
        public DateTime EndTime { get; set; }
    }

    /// <summary>
    /// ExtraStrategyContent is a free-form string that these classes don't interpret. ExecutionDate
    /// reads DateTime.MinValue when unset.
    /// </summary>
    public class TRXStrategyOrder
    {
        public int TradeUnit { get; set; }
        public long ClientOrderID { get; set; }
        public string Symbol { get; set; }
        public TRXMarket Market { get; set; }
        public TRXSide Side { get; set; }
        public TRXPriceType PriceType { get; set; }
        public double Price { get; set; }
        public long Quantity { get; set; }
        public TRXOpenClose OpenClose { get; set; }
        public TRXHedgeFlag HedgeFlag { get; set; }
        public TRXCreditPositionType CreditPositionType { get; set; }
        public TRXStrategyOrderType StrategyOrderType { get; set; }
        public DateTime ExecutionDate { get; set; }
        public string ExtraStrategyContent { get; set; }
    }

    /// <summary>
    /// CreateDate is non-nullable, but EffectiveDate and ExpireDate are DateTime?. Reading
    /// ExpireDate.Value while it is null throws InvalidOperationException, so check HasValue first.
    /// </summary>
    public class TRXStrategyTemplate
    {
        public int TradeUnit { get; set; }
        public long TemplateID { get; set; }
        public string TemplateName { get; set; }
        public StrategySupplier StrategySupplier { get; set; }
        public double CapitalAmount { get; set; }
        public double OpenLimit { get; set; }
        public DateTime CreateDate { get; set; }
        public DateTime? EffectiveDate { get; set; }
        public DateTime? ExpireDate { get; set; }
        public TRXStrategyStatusType Status { get; set; }
        public string Remark { get; set; }
        /// <summary>
        /// Legs is null on a new template and must be allocated before adding legs.
        /// </summary>
        public List<TRXStrategyTemplateLeg> Legs { get; set; }
    }

    /// <summary>
    /// CreditPositionType and HkOrderLotType are un-prefixed types, distinct from the
    /// TRXCreditPositionType and TRXHKOrderLotType used on orders. Copying values between a leg and
    /// an order needs explicit conversion.
    /// </summary>
    public class TRXStrategyTemplateLeg
    {
        public int TradeUnit { get; set; }
        public long TemplateID { get; set; }
        public string Symbol { get; set; }
        public TRXMarket Market { get; set; }
        public SecurityType SecurityType { get; set; }
        public TRXSide Side { get; set; }
        public TRXSide OtherSide { get; set; }
        public TRXPriceType OrderType { get; set; }
        public long Qty { get; set; }
        public TRXOpenClose OpenClose { get; set; }
        public TRXHedgeFlag HedgeFlag { get; set; }
        public CreditPositionType CreditPositionType { get; set; }
        public HkOrderLotType HkOrderLotType { get; set; }
        public ExecutionPriceType ExecutionPriceType { get; set; }
        public double PriceOffset { get; set; }
        /// <summary>
        /// PriceRange is a string, whereas PriceOffset and PriceVolatility are doubles. Nothing
        /// here parses or checks PriceRange.
        /// </summary>
        public string PriceRange { get; set; }
        public double PriceVolatility { get; set; }
    }

    public class TRXStrategyTemplateQueryRequest
    {
        public long RequestID { get; set; }
        public int TradeUnit { get; set; }
        public int CustomerID { get; set; }
    }

    /// <summary>
    /// TemplateID appears both here and on Template.TemplateID, and nothing here keeps the two
    /// equal. Template is null unless set.
    /// </summary>
    public class TRXStrategyTemplateRequest
    {
        public long RequestID { get; set; }
        public int TradeUnit { get; set; }
        public long TemplateID { get; set; }
        public TRXStrategyOperationType OperationType { get; set; }
        public TRXStrategyTemplate Template { get; set; }
    }
}

namespace com.galretra.api.impl
{
    /// <summary>
    /// Holds the three TRXLoginResponse fields plus RandomFlag and UserType, but it doesn't derive
    /// from TRXLoginResponse. Converting between them means copying field by field.
    /// </summary>
    public class TRXUILoginResponse
    {
        public bool IsSuccess { get; set; }
        public int SessionID { get; set; }
        public int RandomFlag { get; set; }
        public UserType UserType { get; set; }
        public string ErrorMessage { get; set; }
    }

    /// <summary>
    /// Declared in the impl namespace even though its record type lives in com.galretra.api. Code
    /// that names it needs the impl namespace imported.
    /// </summary>
    public class TRXUISecurityLiabilityList
    {
        public long RequestID { get; set; }
        public bool IsLast { get; set; }
        public bool HasError { get; set; }
        public string ErrorMessage { get; set; }
        public List<TRXUISecurityLiability> SecurityLiabilities { get; set; }
    }

    /// <summary>
    /// StartTime and EndTime are nullable here, unlike the non-nullable times on instruction
    /// orders. StrategyID and ClientStrategyID are two independent longs, and Legs starts null.
    /// </summary>
    public class TRXStrategyInstruction
    {
        public long RequestID { get; set; }
        public int TradeUnit { get; set; }
        public long StrategyID { get; set; }
        public long ClientStrategyID { get; set; }
        public string StrategyName { get; set; }
        public StrategyType StrategyType { get; set; }
        public StrategySupplier StrategySupplier { get; set; }
        public StrategyOperationType StrategyOperationType { get; set; }
        public StrategyExecution StrategyExecution { get; set; }
        public double CapitalAmount { get; set; }
        public DateTime? StartTime { get; set; }
        public DateTime? EndTime { get; set; }
        public TRXStrategyStatusType Status { get; set; }
        public string Remark { get; set; }
        public List<TRXStrategyInstructionLeg> Legs { get; set; }
    }

    /// <summary>
    /// Qty is a long but LeavesQty an int, so assigning one to the other needs a cast. In an
    /// unchecked context, (int)3000000000L gives -1294967296.
    /// </summary>
    public class TRXStrategyInstructionLeg
    {
        public int TradeUnit { get; set; }
        public long StrategyID { get; set; }
        public long StrategyLegID { get; set; }
        public string Symbol { get; set; }
        public TRXMarket Market { get; set; }
        public SecurityType SecurityType { get; set; }
        public TRXSide Side { get; set; }
        public TRXSide OtherSide { get; set; }
        public TRXPriceType OrdType { get; set; }
        public long Qty { get; set; }
        public int LeavesQty { get; set; }
        public TRXOpenClose OpenClose { get; set; }
        public TRXHedgeFlag HedgeFlag { get; set; }
        public CreditPositionType CreditPositionType { get; set; }
        public HkOrderLotType HkOrderLotType { get; set; }
        /// <summary>
        /// ExecutionPriceType and SupplementPriceType both use TRXExecutionPriceType, whereas
        /// TRXStrategyTemplateLeg uses the un-prefixed ExecutionPriceType type. Copying a template
        /// leg into an instruction leg must convert that field.
        /// </summary>
        public TRXExecutionPriceType ExecutionPriceType { get; set; }
        public TRXExecutionPriceType SupplementPriceType { get; set; }
        public int ExecutionSeq { get; set; }
        public double PriceOffset { get; set; }
        public string PriceRange { get; set; }
        public double PriceVolatility { get; set; }
        /// <summary>
        /// Holds the same TRXStrategyStatusType as the parent's Status, and nothing keeps the two
        /// in agreement.
        /// </summary>
        public TRXStrategyStatusType status { get; set; }
    }

    /// <summary>
    /// StrategyLegId defaults to 0 when an action targets the whole strategy without naming a leg.
    /// </summary>
    public class TRXStrategyInstructionActionRequest
    {
        public int TradeUnit { get; set; }
        public long StrategyId { get; set; }
        public long StrategyLegId { get; set; }
        public TRXStrategyActionType ActionType { get; set; }
    }

    /// <summary>
    /// Uses the same IsHistory and FromTime/EndTime window as TRXQueryRefApplyCompactRequest, with
    /// no ordering check on the two times.
    /// </summary>
    public class TRXStrategyInstructionQueryRequest
    {
        public long RequestID { get; set; }
        public int TradeUnit { get; set; }
        public int CustomerID { get; set; }
        public bool IsHistory { get; set; }
        public DateTime FromTime { get; set; }
        public DateTime EndTime { get; set; }
    }
}
