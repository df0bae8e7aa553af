#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {

  #region Enums
  /// <summary>
  /// Zero is the value an unset enum field holds, so UnknownOrdType is what a never-filled order
  /// type reads as; all but four enums in this file likewise put an unknown member at zero. A cast
  /// such as (OrdType)11 is still a legal value with no member: Enum.IsDefined returns false and
  /// ToString() yields "11", so a switch over this type needs a default branch.
  /// </summary>
  public enum OrdType {
    [pbr::OriginalName("Unknown_OrdType")] UnknownOrdType = 0,
    [pbr::OriginalName("LIMIT")] Limit = 1,
    [pbr::OriginalName("HK_ENHANCED_LIMIT")] HkEnhancedLimit = 2,
    [pbr::OriginalName("BEST_OR_CANCEL")] BestOrCancel = 3,
    [pbr::OriginalName("BEST5_OR_LIMIT")] Best5OrLimit = 4,
    [pbr::OriginalName("BEST5_OR_CANCEL")] Best5OrCancel = 5,
    [pbr::OriginalName("NEAR_BEST")] NearBest = 6,
    [pbr::OriginalName("FAR_BEST")] FarBest = 7,
    [pbr::OriginalName("LIMIT_FILL_OR_KILL")] LimitFillOrKill = 8,
    [pbr::OriginalName("FILL_OR_KILL")] FillOrKill = 9,
    [pbr::OriginalName("HK_AUCTION_LIMIT")] HkAuctionLimit = 10,
  }

  public enum OrderActionType {
    [pbr::OriginalName("UnknownActionType")] UnknownActionType = 0,
    [pbr::OriginalName("CANCEL_ACTION")] CancelAction = 1,
    [pbr::OriginalName("SUSPEND_ACTION")] SuspendAction = 2,
    [pbr::OriginalName("RESUME_ACTION")] ResumeAction = 3,
  }

  public enum PairTradingOrdType {
    [pbr::OriginalName("UnknownPairTradingOrdType")] UnknownPairTradingOrdType = 0,
    [pbr::OriginalName("PT_NEAR_BEST")] PtNearBest = 1,
    [pbr::OriginalName("PT_FAR_BEST")] PtFarBest = 2,
    [pbr::OriginalName("PT_LAST")] PtLast = 3,
    [pbr::OriginalName("PT_BEST_N_DEPTH")] PtBestNDepth = 4,
    [pbr::OriginalName("PT_FLOOR_OR_CEIL")] PtFloorOrCeil = 5,
  }

  /// <summary>
  /// Here zero is a real choice, not an unknown. A payload type that is never set reads as Proto,
  /// so a sender cannot signal "unspecified", and a JSON payload must set Json (1) explicitly.
  /// </summary>
  public enum PayloadType {
    [pbr::OriginalName("PROTO")] Proto = 0,
    [pbr::OriginalName("JSON")] Json = 1,
  }

  public enum ProductClassType {
    [pbr::OriginalName("UnknownProductClassType")] UnknownProductClassType = 0,
    [pbr::OriginalName("Futures")] Futures = 1,
    [pbr::OriginalName("Options")] Options = 2,
    [pbr::OriginalName("Combination")] Combination = 3,
    [pbr::OriginalName("Spot")] Spot = 4,
    [pbr::OriginalName("EFP")] Efp = 5,
    [pbr::OriginalName("SpotOption")] SpotOption = 6,
  }

  public enum QueryOrderType {
    [pbr::OriginalName("UnknownOrderType")] UnknownOrderType = 0,
    [pbr::OriginalName("CommonOrder")] CommonOrder = 1,
    [pbr::OriginalName("CollateralInOutOrder")] CollateralInOutOrder = 2,
  }

  public enum QueryPositionType {
    [pbr::OriginalName("UnknownQueryPositionType")] UnknownQueryPositionType = 0,
    [pbr::OriginalName("NormalPostionType")] NormalPostionType = 1,
    [pbr::OriginalName("StandardSecuritiesType")] StandardSecuritiesType = 2,
  }

  public enum QuerySecuritiesType {
    [pbr::OriginalName("UnknownQuerySecuritiesType")] UnknownQuerySecuritiesType = 0,
    [pbr::OriginalName("QueryCommonSecurity")] QueryCommonSecurity = 1,
    [pbr::OriginalName("QueryMarginSecurity")] QueryMarginSecurity = 2,
    [pbr::OriginalName("QueryETF")] QueryEtf = 3,
    [pbr::OriginalName("QueryCommonSecurityMareketDataInfo")] QueryCommonSecurityMareketDataInfo = 4,
  }

  /// <summary>
  /// Zero is neither QueryNormal nor QueryError, so a test such as status != QueryError also passes
  /// a status that was never set; only status == QueryNormal excludes it.
  /// </summary>
  public enum QueryStatus {
    [pbr::OriginalName("Unknown_QueryStatus")] UnknownQueryStatus = 0,
    [pbr::OriginalName("QueryNormal")] QueryNormal = 1,
    [pbr::OriginalName("QueryError")] QueryError = 2,
  }

  public enum RefCompactStatus {
    [pbr::OriginalName("UnknownRefCompactStatus")] UnknownRefCompactStatus = 0,
    [pbr::OriginalName("NoRepayRefCompactStatus")] NoRepayRefCompactStatus = 1,
    [pbr::OriginalName("PartiallyRepayRefCompactStatus")] PartiallyRepayRefCompactStatus = 2,
    [pbr::OriginalName("AdvanceRefCompactStatus")] AdvanceRefCompactStatus = 3,
    [pbr::OriginalName("ExpireRefCompactStatus")] ExpireRefCompactStatus = 4,
    [pbr::OriginalName("OverdueRefCompactStatus")] OverdueRefCompactStatus = 5,
  }

  public enum RefCompactType {
    [pbr::OriginalName("UnknownRefCompactType")] UnknownRefCompactType = 0,
    [pbr::OriginalName("DayRefCompact")] DayRefCompact = 1,
    [pbr::OriginalName("EquityCompensationRefCompact")] EquityCompensationRefCompact = 2,
    [pbr::OriginalName("MarginBreachRefCompact")] MarginBreachRefCompact = 3,
    [pbr::OriginalName("AccountAdjustmentRefCompact")] AccountAdjustmentRefCompact = 4,
    [pbr::OriginalName("InsideRefCompact")] InsideRefCompact = 5,
    [pbr::OriginalName("InsideEquityCompensationRefCompact")] InsideEquityCompensationRefCompact = 6,
    [pbr::OriginalName("ExtensionRefCompact")] ExtensionRefCompact = 7,
    [pbr::OriginalName("CashSettlementRefCompact")] CashSettlementRefCompact = 8,
    [pbr::OriginalName("BreachRefCompact")] BreachRefCompact = 9,
    [pbr::OriginalName("AdvanceSettlementRefCompact")] AdvanceSettlementRefCompact = 10,
  }

  /// <summary>
  /// As with PayloadType, zero is a real member, so an unset source type cannot be told apart from
  /// Caa.
  /// </summary>
  public enum RefSourceType {
    [pbr::OriginalName("CAA")] Caa = 0,
    [pbr::OriginalName("SPA")] Spa = 1,
  }

  /// <summary>
  /// Zero is FinancingRef, so a default-initialised value already means FinancingRef; only
  /// AccommodationRef has to be set.
  /// </summary>
  public enum RefType {
    [pbr::OriginalName("FinancingRef")] FinancingRef = 0,
    [pbr::OriginalName("AccommodationRef")] AccommodationRef = 1,
  }

  /// <summary>
  /// PendingNew 1 and New 2 come before Filled 3 and Rejected 4; TransferStatus swaps the last two
  /// numbers.
  /// </summary>
  public enum SecurityRepayStatus {
    [pbr::OriginalName("UNKNOWN_REPAY_STATUS")] UnknownRepayStatus = 0,
    [pbr::OriginalName("REPAY_PENDING_NEW")] RepayPendingNew = 1,
    [pbr::OriginalName("REPAY_NEW")] RepayNew = 2,
    [pbr::OriginalName("REPAY_FILLED")] RepayFilled = 3,
    [pbr::OriginalName("REPAY_REJECTED")] RepayRejected = 4,
  }

  public enum SecurityStatus {
    [pbr::OriginalName("UnknownSecurityStatus")] UnknownSecurityStatus = 0,
    [pbr::OriginalName("Normal")] Normal = 1,
    [pbr::OriginalName("Suspend")] Suspend = 2,
    [pbr::OriginalName("Discard")] Discard = 3,
  }

  /// <summary>
  /// Zero is CommonStock, so a security type that is never set reads as a common stock rather than
  /// as unknown.
  /// </summary>
  public enum SecurityType {
    [pbr::OriginalName("COMMON_STOCK")] CommonStock = 0,
    [pbr::OriginalName("FUTURE")] Future = 1,
    [pbr::OriginalName("OPTION")] Option = 2,
    [pbr::OriginalName("CONVERTIBLE_BOND")] ConvertibleBond = 3,
    [pbr::OriginalName("REPO")] Repo = 4,
  }

  public enum SelfPeerSystemType {
    [pbr::OriginalName("UnKnownnSelfPeerSystemType")] UnKnownnSelfPeerSystemType = 0,
    [pbr::OriginalName("SelfSystem")] SelfSystem = 1,
    [pbr::OriginalName("PeerSystem")] PeerSystem = 2,
  }

  /// <summary>
  /// Only 1 and 2 are plain buy and sell. Numbers 3 to 16 reuse the same field for margin,
  /// repayment, collateral transfer, creation and redemption, split and merge, and exercise
  /// actions. Code that treats Side as two-valued must handle the rest explicitly, since a check
  /// for Buy alone misses MarginBuy (3) and BuyRepay (5).
  /// </summary>
  public enum Side {
    [pbr::OriginalName("UNKNOWN_SIDE")] UnknownSide = 0,
    [pbr::OriginalName("BUY")] Buy = 1,
    [pbr::OriginalName("SELL")] Sell = 2,
    [pbr::OriginalName("MarginBuy")] MarginBuy = 3,
    [pbr::OriginalName("ShortSell")] ShortSell = 4,
    [pbr::OriginalName("BuyRepay")] BuyRepay = 5,
    [pbr::OriginalName("SellRepay")] SellRepay = 6,
    [pbr::OriginalName("CashRepay")] CashRepay = 7,
    [pbr::OriginalName("StockRepay")] StockRepay = 8,
    [pbr::OriginalName("CollateralTransIn")] CollateralTransIn = 9,
    [pbr::OriginalName("CollateralTransOut")] CollateralTransOut = 10,
    [pbr::OriginalName("Creation")] Creation = 11,
    [pbr::OriginalName("Redemption")] Redemption = 12,
    [pbr::OriginalName("Split")] Split = 13,
    [pbr::OriginalName("Merge")] Merge = 14,
    [pbr::OriginalName("Exercise")] Exercise = 15,
    [pbr::OriginalName("CombinationExercise")] CombinationExercise = 16,
  }

  /// <summary>
  /// SignalSide is a separate type from Side. Here 1 and 2 are Buy and Sell too, but 3 and 4 are
  /// BuyClose and SellClose, whereas in Side they are MarginBuy and ShortSell. Casting a value
  /// between the two types by number therefore changes its meaning.
  /// </summary>
  public enum SignalSide {
    [pbr::OriginalName("UnknownSignalSide")] UnknownSignalSide = 0,
    [pbr::OriginalName("Buy")] Buy = 1,
    [pbr::OriginalName("Sell")] Sell = 2,
    [pbr::OriginalName("BuyClose")] BuyClose = 3,
    [pbr::OriginalName("SellClose")] SellClose = 4,
  }

  public enum StockLiquidityType {
    [pbr::OriginalName("UnknownStockLiquidityType")] UnknownStockLiquidityType = 0,
    [pbr::OriginalName("LiquidityRestrictedStock")] LiquidityRestrictedStock = 1,
    [pbr::OriginalName("NonRestrictedStock")] NonRestrictedStock = 2,
  }

  public enum StockPositionType {
    [pbr::OriginalName("UnknownStockPositionType")] UnknownStockPositionType = 0,
    [pbr::OriginalName("CommonStockPositionType")] CommonStockPositionType = 1,
    [pbr::OriginalName("FundPositionType")] FundPositionType = 2,
    [pbr::OriginalName("RightsOfferingPositionType")] RightsOfferingPositionType = 3,
    [pbr::OriginalName("RepoPositionType")] RepoPositionType = 4,
    [pbr::OriginalName("BondPositionType")] BondPositionType = 5,
  }

  /// <summary>
  /// OrderActionType and StrategyActionType have their own numbering, so casting one to the other
  /// maps by number, not by meaning. For example, CancelAction 1 would become StrategySuspendAction
  /// 1.
  /// </summary>
  public enum StrategyActionType {
    [pbr::OriginalName("UnknownStrategyActionType")] UnknownStrategyActionType = 0,
    [pbr::OriginalName("Strategy_Suspend_Action")] StrategySuspendAction = 1,
    [pbr::OriginalName("Strategy_Stop_Action")] StrategyStopAction = 2,
    [pbr::OriginalName("Strategy_Resume_Action")] StrategyResumeAction = 3,
    [pbr::OriginalName("Strategy_Complete_Action")] StrategyCompleteAction = 4,
    [pbr::OriginalName("Strategy_Remove_Action")] StrategyRemoveAction = 5,
  }

  /// <summary>
  /// The numbers do not follow severity: Warning is 1, Info 2 and Error 3. A filter such as level
  /// &gt;= StrategyWarning would also pass Info, so compare against explicit members instead.
  /// </summary>
  public enum StrategyLogLevel {
    [pbr::OriginalName("UnknownStrategyLogLevel")] UnknownStrategyLogLevel = 0,
    [pbr::OriginalName("StrategyWarning")] StrategyWarning = 1,
    [pbr::OriginalName("StrategyInfo")] StrategyInfo = 2,
    [pbr::OriginalName("StrategyError")] StrategyError = 3,
  }

  public enum StrategyOperationType {
    [pbr::OriginalName("UnknownStrategyOperationType")] UnknownStrategyOperationType = 0,
    [pbr::OriginalName("Strategy_Insert_Operation")] StrategyInsertOperation = 1,
    [pbr::OriginalName("Strategy_Update_Operation")] StrategyUpdateOperation = 2,
    [pbr::OriginalName("Strategy_Delete_Action")] StrategyDeleteAction = 3,
  }

  public enum StrategyOrderType {
    [pbr::OriginalName("UnknownStrategyType")] UnknownStrategyType = 0,
    [pbr::OriginalName("HiddenOrderBeforeMarketOpen")] HiddenOrderBeforeMarketOpen = 1,
  }

  /// <summary>
  /// Only AbsolutePrice is not a ratio. Members 2 to 5 each name a ratio against a different
  /// reference price (cost, last, close, open).
  /// </summary>
  public enum StrategyPriceType {
    [pbr::OriginalName("UnknownPriceStrategy")] UnknownPriceStrategy = 0,
    [pbr::OriginalName("AbsolutePrice")] AbsolutePrice = 1,
    [pbr::OriginalName("CostPriceRatio")] CostPriceRatio = 2,
    [pbr::OriginalName("LastPriceRatio")] LastPriceRatio = 3,
    [pbr::OriginalName("ClosePriceRatio")] ClosePriceRatio = 4,
    [pbr::OriginalName("OpenPriceRatio")] OpenPriceRatio = 5,
  }

  /// <summary>
  /// Status numbers differ from their StrategyActionType counterparts. StrategySuspendAction is 1
  /// but StrategyStatusSuspended is 3, and StrategyStopAction is 2 but StrategyStatusStopped is 4.
  /// Map actions to statuses by name, not by value.
  /// </summary>
  public enum StrategyStatusType {
    [pbr::OriginalName("UnknownStrategyStatusType")] UnknownStrategyStatusType = 0,
    [pbr::OriginalName("StrategyStatusPending")] StrategyStatusPending = 1,
    [pbr::OriginalName("StrategyStatusNormal")] StrategyStatusNormal = 2,
    [pbr::OriginalName("StrategyStatusSuspended")] StrategyStatusSuspended = 3,
    [pbr::OriginalName("StrategyStatusStopped")] StrategyStatusStopped = 4,
    [pbr::OriginalName("StrategyStatusRejected")] StrategyStatusRejected = 5,
    [pbr::OriginalName("StrategyStatusComplete")] StrategyStatusComplete = 6,
    [pbr::OriginalName("StrategyStatusRemoved")] StrategyStatusRemoved = 7,
  }

  public enum StrategySupplier {
    [pbr::OriginalName("UnknownStrategySupplier")] UnknownStrategySupplier = 0,
    [pbr::OriginalName("SelfStrategy")] SelfStrategy = 1,
    [pbr::OriginalName("ThirdPartyShengGuanDa")] ThirdPartyShengGuanDa = 2,
    [pbr::OriginalName("ThirdPartyZiWu")] ThirdPartyZiWu = 3,
    [pbr::OriginalName("ThirdPartyGALRETRA")] ThirdPartyGalretra = 4,
    [pbr::OriginalName("ThirdPartyKepler")] ThirdPartyKepler = 5,
    [pbr::OriginalName("ThirdPartyJukuan")] ThirdPartyJukuan = 6,
    [pbr::OriginalName("LightningTrader")] LightningTrader = 7,
  }

  public enum StrategyType {
    [pbr::OriginalName("UnknownArbitrageStrategy")] UnknownArbitrageStrategy = 0,
    [pbr::OriginalName("Condition_Sheet")] ConditionSheet = 1,
    [pbr::OriginalName("Futures_Arbitrage")] FuturesArbitrage = 2,
    [pbr::OriginalName("Calendar_Spread_Arbitrage")] CalendarSpreadArbitrage = 3,
    [pbr::OriginalName("T0_Strategy")] T0Strategy = 4,
    [pbr::OriginalName("High_Frequency_Quant")] HighFrequencyQuant = 5,
    [pbr::OriginalName("Futures_Extension")] FuturesExtension = 6,
  }

  /// <summary>
  /// Zero sits below Starting, so a numeric test such as status &lt; Running is true both for
  /// Starting and for a status that was never set.
  /// </summary>
  public enum SystemStatus {
    [pbr::OriginalName("UnknownSysStatus")] UnknownSysStatus = 0,
    [pbr::OriginalName("Starting")] Starting = 1,
    [pbr::OriginalName("Running")] Running = 2,
    [pbr::OriginalName("Stoped")] Stoped = 3,
  }

  public enum T0SignalType {
    [pbr::OriginalName("UnknownT0SignalType")] UnknownT0SignalType = 0,
    [pbr::OriginalName("OF")] Of = 1,
    [pbr::OriginalName("BSSL")] Bssl = 2,
    [pbr::OriginalName("REG")] Reg = 3,
    [pbr::OriginalName("CF")] Cf = 4,
  }

  public enum TradeChangingType {
    [pbr::OriginalName("UnknownTradeChangingType")] UnknownTradeChangingType = 0,
    [pbr::OriginalName("DepositoryAdjust")] DepositoryAdjust = 1,
    [pbr::OriginalName("TradeFrozen")] TradeFrozen = 2,
    [pbr::OriginalName("ReportUnfrozen")] ReportUnfrozen = 3,
    [pbr::OriginalName("EodClearing")] EodClearing = 4,
    [pbr::OriginalName("MarginClosing")] MarginClosing = 5,
  }

  /// <summary>
  /// Members form direction pairs: each odd value n has its reverse at n + 1. For example,
  /// BankToMainSystem 5 reverses to MainSystemToBank 6, and TwoMarketTransferIn 7 reverses to
  /// TwoMarketTransferOut 8.
  /// </summary>
  public enum TransferSide {
    [pbr::OriginalName("UnknownTransferSide")] UnknownTransferSide = 0,
    [pbr::OriginalName("TransferIn")] TransferIn = 1,
    [pbr::OriginalName("TransferOut")] TransferOut = 2,
    [pbr::OriginalName("BankToSecurities")] BankToSecurities = 3,
    [pbr::OriginalName("SecuritiesToBank")] SecuritiesToBank = 4,
    [pbr::OriginalName("BankToMainSystem")] BankToMainSystem = 5,
    [pbr::OriginalName("MainSystemToBank")] MainSystemToBank = 6,
    [pbr::OriginalName("TwoMarketTransferIn")] TwoMarketTransferIn = 7,
    [pbr::OriginalName("TwoMarketTransferOut")] TwoMarketTransferOut = 8,
  }

  /// <summary>
  /// Unlike SecurityRepayStatus, Rejected is 3 and Filled is 4 here, so the two status types cannot
  /// share numeric handling.
  /// </summary>
  public enum TransferStatus {
    [pbr::OriginalName("TRANSFER_UNKNOWN_STATUS")] TransferUnknownStatus = 0,
    [pbr::OriginalName("TRANSFER_PENDING_NEW")] TransferPendingNew = 1,
    [pbr::OriginalName("TRANSFER_NEW")] TransferNew = 2,
    [pbr::OriginalName("TRANSFER_REJECTED")] TransferRejected = 3,
    [pbr::OriginalName("TRANSFER_FILLED")] TransferFilled = 4,
  }

  public enum UserType {
    [pbr::OriginalName("UnknownUserType")] UnknownUserType = 0,
    [pbr::OriginalName("SysAdmin")] SysAdmin = 1,
    [pbr::OriginalName("Admin")] Admin = 2,
    [pbr::OriginalName("Trade")] Trade = 3,
    [pbr::OriginalName("InstructionManager")] InstructionManager = 4,
    [pbr::OriginalName("InstructionDispatcher")] InstructionDispatcher = 5,
    [pbr::OriginalName("InstructionTrader")] InstructionTrader = 6,
  }

  /// <summary>
  /// Zero is neither kind of vote, so a test such as type != NotCumulativeVote also accepts a vote
  /// type that was never set.
  /// </summary>
  public enum VoteType {
    [pbr::OriginalName("UnknownVoteType")] UnknownVoteType = 0,
    [pbr::OriginalName("CumulativeVote")] CumulativeVote = 1,
    [pbr::OriginalName("NotCumulativeVote")] NotCumulativeVote = 2,
  }

  #endregion

}

#endregion Designer generated code
