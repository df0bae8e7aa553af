/*
 * Plain data holders whose public get/set properties mirror JSON records: positions, trades,
 * client orders with their algorithm parameters, two kinds of debit contract, and fund balances.
 * The classes have no behaviour. They have no access modifier, so they are internal, and a
 * parameterless constructor with settable properties lets a name-based serializer create and fill
 * them. Quantities are long, money and prices are mostly double, and days and times are kept as
 * unparsed strings. TraClientOrder nests an AlgoParam, and some fields use enums from the proto
 * namespace.
 */
using com.cytatix.jalratra.common.netcomm.proto;

// ReSharper disable once CheckNamespace
namespace com.dalbevan.galretra.api.Json
{
    /// <summary>
    /// Holds per-account, per-symbol quantities as long (available, holding, current, frozen) and
    /// cost price, last price and income as double. Any property that is never set keeps its C#
    /// default, so a missing quantity reads as 0 rather than signalling absence.
    /// </summary>
    class TraSecPosition
    {
        
        /// <summary>
        /// Property names keep their lower camel case exactly. Under a name-based JSON mapping each
        /// name is the key, so renaming a property changes or loses that field.
        /// </summary>
        public string accountID { get; set; }
        public string symbol { get; set; }
        public string destination { get; set; }
        public string exchange { get; set; }
        public string stockAccount { get; set; }
        public long availableQty { get; set; }
        public long holdingQty { get; set; }
        public long currentQty { get; set; }
        public long frozenQty { get; set; }
        public double costPrice { get; set; }
        public double lastPrice { get; set; }
        public double income { get; set; }
        /// <summary>
        /// As in the other classes, tradingDay and syncTime are plain strings, and nothing here
        /// parses them or checks their format.
        /// </summary>
        public string tradingDay { get; set; }
        public string syncTime { get; set; }
    }

    /// <summary>
    /// Links a fill to its order through the orderID, clientOrderID, parentOrderID and basketID
    /// identifiers.
    /// </summary>
    class TraTrade
    {
        public string userID { get; set; }
        public string accountID { get; set; }
        public string tradeID { get; set; }
        public string orderID { get; set; }
        public string clientOrderID { get; set; }
        public string basketID { get; set; }
        public string parentOrderID { get; set; }
        public bool isAlgoOrder { get; set; }
        public string exOrderID { get; set; }
        public string destination { get; set; }
        /// <summary>
        /// orderSide and openClose are typed with the Side and OpenClose enums from the proto
        /// namespace. TraClientOrder holds the same two fields as strings.
        /// </summary>
        public Side orderSide { get; set; }
        public OpenClose openClose { get; set; }
        public long orderQty { get; set; }
        public string tradeTime { get; set; }
        /// <summary>
        /// tradePrice is a string while avgPx, turnover and grossTurnover are double, so any
        /// arithmetic on the trade price needs an explicit parse first.
        /// </summary>
        public string tradePrice { get; set; }
        public long tradeVolume { get; set; }
        public long cumQty { get; set; }
        public long leavesQty { get; set; }
        public double avgPx { get; set; }
        public double turnover { get; set; }
        public double grossTurnover { get; set; }
        public string tradingDay { get; set; }
        public string processCode { get; set; }
    }

    /// <summary>
    /// Settings nested in TraClientOrder.algoParam. Times are strings, and several options (style,
    /// tradingCondition, cancelRate) are int codes whose values are not defined here. Unset bools
    /// stay false, so buyOnUpLimit and the other flags are off unless set.
    /// </summary>
    class AlgoParam

    {
        public string orderAlgo { get; set; }
        public string startTime { get; set; }
        public string endTime { get; set; }
        public bool useAMAuction { get; set; }
        public bool useClsAuction { get; set; }
        public double participationRate { get; set; }
        public bool countEligibleVolWithinLimitPrice { get; set; }
        public int style { get; set; }
        public int minTradeInterval { get; set; }
        public long displaySize { get; set; }
        public double ratioOfRandom { get; set; }
        public bool conditionControl { get; set; }
        public string referenceIndex { get; set; }
        public int tradingCondition { get; set; }
        public bool absolutePx { get; set; }
        public double refPrice { get; set; }
        public double relativePriceLimitOffset { get; set; }
        public string pxType { get; set; }
        public bool autoPauseResume { get; set; }
        public bool eligibleToTrading { get; set; }
        public bool buyOnUpLimit { get; set; }
        public bool sellOnUpLimit { get; set; }
        public bool buyOnDownLimit { get; set; }
        public bool sellOnDownLimit { get; set; }
        public int customizedMinute { get; set; }
        public double customizedPctOfPx { get; set; }
        public int cancelRate { get; set; }
        public bool settedRiskParams { get; set; }

    }

    /// <summary>
    /// A flat order record. Apart from the quantities, a few money fields and the isAlgo flags,
    /// every field is a string, including status, side, type and prices, so these values can only
    /// be compared as text.
    /// </summary>
    class TraClientOrder
    {
        public string orderID { get; set; }
        public string userID { get; set; }
        public string accountID { get; set; }
        public string clientOrderID { get; set; }
        public string userToken { get; set; }
        public string exOrderID { get; set; }
        public string parentOrderID { get; set; }
        public string basketID { get; set; }
        public string exBasketID { get; set; }
        public string orderTime { get; set; }
        public string orderStatus { get; set; }
        public string execType { get; set; }
        public string orderType { get; set; }
        public string destination { get; set; }
        public string orderSide { get; set; }
        public string openClose { get; set; }
        public string marginType { get; set; }
        public string hedgeFlag { get; set; }
        public string hkOrderLotType { get; set; }
        public string symbol { get; set; }
        /// <summary>
        /// orderPrice and lastPx are strings while avgPrice, grossTurnOver and turnover are double.
        /// </summary>
        public string orderPrice { get; set; }
        public long orderQty { get; set; }
        public long cumQty { get; set; }
        public long leavesQty { get; set; }
        public double avgPrice { get; set; }
        public double grossTurnOver { get; set; }
        public string lastPx { get; set; }
        public long lastShares { get; set; }
        public double turnover { get; set; }
        public long canceledQty { get; set; }
        public bool isAlgoOrder { get; set; }
        public bool isAlgoParentOrder { get; set; }
        /// <summary>
        /// algoParam is a reference that stays null when no parameters are supplied, so check it
        /// before reading its fields.
        /// </summary>
        public AlgoParam algoParam { get; set; }
        public string tradingDay { get; set; }
        public string remark { get; set; }
        public string processCode { get; set; }
    }

    /// <summary>
    /// Shares most fields with TraMarginDebit. This class tracks the contract in money
    /// (contractInitFund, contractDayFund and fundPaid as double) and keeps contractStatus as a
    /// string.
    /// </summary>
    class TraFinDebit
    {
        public string accountID { get; set; }
        public string contractCode { get; set; }
        public string openDate { get; set; }
        public string stockAccount { get; set; }
        public string symbol { get; set; }
        public string exchange { get; set; }
        public string destination { get; set; }
        public double totalDebit { get; set; }
        public double contractIncome { get; set; }
        public string contractStatus { get; set; }
        public double marginRatio { get; set; }
        public string orderID { get; set; }
        public string exOrderID { get; set; }
        public double orderPrice { get; set; }
        public long orderQty { get; set; }
        public double tradePrice { get; set; }
        public long tradeQty { get; set; }
        public double tradeTurnover { get; set; }
        public double tradeCharges { get; set; }
        public double contractInitFund { get; set; }
        public double contractInitCharges { get; set; }
        public double contractDayFund { get; set; }
        public double contractDayCharges { get; set; }
        public double contractDayInterest { get; set; }
        public double interestPaid { get; set; }
        public double fundPaid { get; set; }
        public double contractInterest { get; set; }
        public double bondUsed { get; set; }
        public double annualRate { get; set; }
        public string returnDeadline { get; set; }
        public string renewalDueDate { get; set; }
        public string tradingDay { get; set; }
        public string syncTime { get; set; }
    }

    /// <summary>
    /// Counterpart of TraFinDebit that tracks the contract in shares (contractInitQty,
    /// contractDayQty and qtyPaid as long) and types contractStatus with the ContractStatus enum
    /// from the proto namespace.
    /// </summary>
    class TraMarginDebit
    {
        public string accountID { get; set; }
        public string contractCode { get; set; }
        public string openDate { get; set; }
        public string stockAccount { get; set; }
        public string symbol { get; set; }
        public string exchange { get; set; }
        public string destination { get; set; }
        public double totalDebit { get; set; }
        public double contractIncome { get; set; }
        public ContractStatus contractStatus { get; set; }
        public double marginRatio { get; set; }
        public string orderID { get; set; }
        public string exOrderID { get; set; }
        public double orderPrice { get; set; }
        public long orderQty { get; set; }
        public double tradePrice { get; set; }
        public long tradeQty { get; set; }
        public double tradeTurnover { get; set; }
        public double tradeCharges { get; set; }
        public long contractInitQty { get; set; }
        public double contractInitCharges { get; set; }
        public long contractDayQty { get; set; }
        public double contractDayCharges { get; set; }
        public double contractDayInterest { get; set; }
        public double interestPaid { get; set; }
        public long qtyPaid { get; set; }
        public double bondUsed { get; set; }
        public double contractInterest { get; set; }
        public double annualRate { get; set; }
        public string returnDeadline { get; set; }
        public string renewalDueDate { get; set; }
        public string tradingDay { get; set; }
        public string syncTime { get; set; }
    }

    /// <summary>
    /// Account-level balances, all double, plus the same tradingDay and syncTime strings. The class
    /// does not check how the balances relate to each other.
    /// </summary>
    class TraSecFund
    {
        public string accountID { get; set; }
        public double currentBalance { get; set; }
        public double hkAvailableBalance { get; set; }
        public double availableBalance { get; set; }
        public double fetchBalance { get; set; }
        public double frozenBalance { get; set; }
        public double unfrozenBalance { get; set; }
        public double fundBalance { get; set; }
        public double entrustBuyBalance { get; set; }
        public double realBuyBalance { get; set; }
        public string tradingDay { get; set; }
        public string syncTime { get; set; }
    }
}
