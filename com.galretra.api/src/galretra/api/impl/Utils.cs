/*
 * All members are static with no shared state, so the methods can be called in any order. Enum
 * pairs are converted one of two ways: a switch that sends any value it does not list to the
 * target enum's unknown member, or a plain numeric cast where both enums share their numbering.
 * Both directions are overloads named Convert, so the type of the argument picks the direction,
 * and several types convert in one direction only. The date helpers read zero or negative wire
 * numbers as unset and return DateTime.MinValue instead of throwing. The algo parameters are
 * copied field by field between the two nested message types.
 */
using System;
using System.Globalization;
using com.cytatix.jalratra.common.netcomm.proto;

namespace com.galretra.api.impl
{
    /// <summary>
    /// Checks requests and converts between the TRX types of the API and the protobuf types of
    /// the wire: enums by meaning, dates as yyyyMMdd and yyyyMMddHHmmssfff numbers.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// Only null is rejected, by throwing GALRETRAException; the request's fields are not
        /// looked at, so call this before reading any of them.
        /// </summary>
        public static void Check(object request)
        {
            if (request == null)
            {
                throw new GALRETRAException("Request must not be null.");
            }
        }

        /// <summary>
        /// Derives the security type from the market alone: the two option markets give Option, the
        /// five futures exchanges give Future, and every other market falls through to CommonStock.
        /// </summary>
        public static SecurityType GetSecurityType(TRXMarket market)
        {
            switch (market)
            {
                case TRXMarket.SH_OPTION:
                case TRXMarket.SZ_OPTION:
                    return SecurityType.Option;
                case TRXMarket.CFFEX:
                case TRXMarket.SHFE:
                case TRXMarket.CZCE:
                case TRXMarket.DCE:
                case TRXMarket.INE:
                    return SecurityType.Future;
                // The HK markets, the NQ and BJ markets and any unknown market all land here, so a
                // market added to TRXMarket counts as a stock until it gets its own case.
                default:
                    return SecurityType.CommonStock;
            }
        }

        #region Dates

        /// <summary>
        /// Packs the date by arithmetic: month 3 adds 300 and day 5 adds 5, so the last four digits
        /// read 0305 after the year. The time of day is dropped.
        /// </summary>
        public static int ToyyyyMMdd(DateTime time)
        {
            return time.Year * 10000 + time.Month * 100 + time.Day;
        }

        public static long ToyyyyMMddHHmmssfff(DateTime time)
        {
            // The date goes through invariant-culture text and back to a number, so the result has
            // 17 digits for any four-digit year. "fff" keeps whole milliseconds and drops finer
            // ticks. DateTime.Kind is ignored, so the value is written in whatever zone it already
            // holds.
            return long.Parse(time.ToString("yyyyMMddHHmmssfff", CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// 0 (a field left unset) gives DateTime.MinValue.
        /// </summary>
        public static DateTime ToDateTimeFromYYYYMMdd(int date)
        {
            // A protobuf int field that was never set reads 0; negative numbers are treated the
            // same way rather than passed to the constructor.
            if (date <= 0)
            {
                return DateTime.MinValue;
            }
            // Integer division splits the digits: date / 10000 is the year, date / 100 % 100 the
            // month and date % 100 the day. A month or day outside its range makes the DateTime
            // constructor throw ArgumentOutOfRangeException.
            return new DateTime(date / 10000, date / 100 % 100, date % 100);
        }

        /// <summary>
        /// 0 (a field left unset) gives DateTime.MinValue.
        /// </summary>
        public static DateTime ToDateTimeFromyyyyMMddHHmmssfff(long time)
        {
            // Zero and negative numbers are read as unset before any parsing is tried.
            if (time <= 0)
            {
                return DateTime.MinValue;
            }
            // ParseExact needs the decimal text to match all 17 positions of the pattern; a number
            // with fewer digits, or with a field out of range, throws FormatException.
            return DateTime.ParseExact(time.ToString(CultureInfo.InvariantCulture), "yyyyMMddHHmmssfff", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Text that is not yyyyMMddHHmmss gives DateTime.MinValue.
        /// </summary>
        public static DateTime FromYYYYMMDDHHMMSS(string time)
        {
            DateTime result;
            // DateTimeStyles.None allows no surrounding whitespace, and a null string makes
            // TryParseExact return false, so bad or missing text gives MinValue here and never
            // throws.
            if (DateTime.TryParseExact(time, "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
            {
                return result;
            }
            return DateTime.MinValue;
        }

        #endregion

        #region TRX <-> proto

        /// <summary>
        /// One case for each of the 18 listed markets, and the switch at the reverse overload below
        /// mirrors them one to one, so those 18 round-trip unchanged. A new market must be added to
        /// both switches, or it leaves as UnknownDestination and comes back as Unknown_Destination.
        /// </summary>
        public static ExDestination Convert(TRXMarket market)
        {
            switch (market)
            {
                case TRXMarket.SH_A: return ExDestination.ShA;
                case TRXMarket.SH_B: return ExDestination.ShB;
                case TRXMarket.SH_HK: return ExDestination.ShHk;
                case TRXMarket.SH_OPTION: return ExDestination.ShOption;
                case TRXMarket.SZ_A: return ExDestination.SzA;
                case TRXMarket.SZ_B: return ExDestination.SzB;
                case TRXMarket.SZ_HK: return ExDestination.SzHk;
                case TRXMarket.SZ_OPTION: return ExDestination.SzOption;
                case TRXMarket.CFFEX: return ExDestination.Cffex;
                case TRXMarket.SHFE: return ExDestination.Shfe;
                case TRXMarket.CZCE: return ExDestination.Czce;
                case TRXMarket.DCE: return ExDestination.Dce;
                case TRXMarket.INE: return ExDestination.Ine;
                case TRXMarket.NQ_A: return ExDestination.NqA;
                case TRXMarket.NQ_B: return ExDestination.NqB;
                case TRXMarket.BJ_A: return ExDestination.BjA;
                case TRXMarket.BJ_B: return ExDestination.BjB;
                case TRXMarket.HK: return ExDestination.Hk;
                default: return ExDestination.UnknownDestination;
            }
        }

        /// <summary>
        /// The mirror of the switch above; a destination the API has no member for becomes
        /// Unknown_Destination instead of failing.
        /// </summary>
        public static TRXMarket Convert(ExDestination destination)
        {
            switch (destination)
            {
                case ExDestination.ShA: return TRXMarket.SH_A;
                case ExDestination.ShB: return TRXMarket.SH_B;
                case ExDestination.ShHk: return TRXMarket.SH_HK;
                case ExDestination.ShOption: return TRXMarket.SH_OPTION;
                case ExDestination.SzA: return TRXMarket.SZ_A;
                case ExDestination.SzB: return TRXMarket.SZ_B;
                case ExDestination.SzHk: return TRXMarket.SZ_HK;
                case ExDestination.SzOption: return TRXMarket.SZ_OPTION;
                case ExDestination.Cffex: return TRXMarket.CFFEX;
                case ExDestination.Shfe: return TRXMarket.SHFE;
                case ExDestination.Czce: return TRXMarket.CZCE;
                case ExDestination.Dce: return TRXMarket.DCE;
                case ExDestination.Ine: return TRXMarket.INE;
                case ExDestination.NqA: return TRXMarket.NQ_A;
                case ExDestination.NqB: return TRXMarket.NQ_B;
                case ExDestination.BjA: return TRXMarket.BJ_A;
                case ExDestination.BjB: return TRXMarket.BJ_B;
                case ExDestination.Hk: return TRXMarket.HK;
                default: return TRXMarket.Unknown_Destination;
            }
        }

        /// <summary>
        /// Fourteen sides are mapped one to one, and the reverse switch lists the same fourteen.
        /// </summary>
        public static Side Convert(TRXSide side)
        {
            switch (side)
            {
                case TRXSide.BUY: return Side.Buy;
                case TRXSide.SELL: return Side.Sell;
                case TRXSide.MarginBuy: return Side.MarginBuy;
                case TRXSide.ShortSell: return Side.ShortSell;
                case TRXSide.BuyRepay: return Side.BuyRepay;
                case TRXSide.SellRepay: return Side.SellRepay;
                case TRXSide.Creation: return Side.Creation;
                case TRXSide.Redemption: return Side.Redemption;
                case TRXSide.Split: return Side.Split;
                case TRXSide.Merge: return Side.Merge;
                case TRXSide.Exercise: return Side.Exercise;
                case TRXSide.CombinationExercise: return Side.CombinationExercise;
                case TRXSide.CashRepay: return Side.CashRepay;
                case TRXSide.StockRepay: return Side.StockRepay;
                default: return Side.UnknownSide;
            }
        }

        /// <summary>
        /// Side.CollateralTransIn and Side.CollateralTransOut, which the collateral overload below
        /// produces, are not listed here, so they come back as TRXSide.UNKNOWN.
        /// </summary>
        public static TRXSide Convert(Side side)
        {
            switch (side)
            {
                case Side.Buy: return TRXSide.BUY;
                case Side.Sell: return TRXSide.SELL;
                case Side.MarginBuy: return TRXSide.MarginBuy;
                case Side.ShortSell: return TRXSide.ShortSell;
                case Side.BuyRepay: return TRXSide.BuyRepay;
                case Side.SellRepay: return TRXSide.SellRepay;
                case Side.Creation: return TRXSide.Creation;
                case Side.Redemption: return TRXSide.Redemption;
                case Side.Split: return TRXSide.Split;
                case Side.Merge: return TRXSide.Merge;
                case Side.Exercise: return TRXSide.Exercise;
                case Side.CombinationExercise: return TRXSide.CombinationExercise;
                case Side.CashRepay: return TRXSide.CashRepay;
                case Side.StockRepay: return TRXSide.StockRepay;
                default: return TRXSide.UNKNOWN;
            }
        }

        /// <summary>
        /// Collateral moves are sent as order sides: moving from the normal account into credit
        /// gives CollateralTransIn, and the opposite move gives CollateralTransOut. Any other
        /// action gives UnknownSide.
        /// </summary>
        public static Side Convert(TRXCollateralActionType action)
        {
            switch (action)
            {
                case TRXCollateralActionType.FromNormalAccountToCredit: return Side.CollateralTransIn;
                case TRXCollateralActionType.FromCreditToNormalAccount: return Side.CollateralTransOut;
                default: return Side.UnknownSide;
            }
        }

        /// <summary>
        /// Ten price types map one to one, and the reverse switch lists the same ten. An unlisted
        /// value goes out as UnknownOrdType, so it is not silently sent as a limit order.
        /// </summary>
        public static OrdType Convert(TRXPriceType priceType)
        {
            switch (priceType)
            {
                case TRXPriceType.LIMIT: return OrdType.Limit;
                case TRXPriceType.BEST_OR_CANCEL: return OrdType.BestOrCancel;
                case TRXPriceType.BEST5_OR_LIMIT: return OrdType.Best5OrLimit;
                case TRXPriceType.BEST5_OR_CANCEL: return OrdType.Best5OrCancel;
                case TRXPriceType.NEAR_BEST: return OrdType.NearBest;
                case TRXPriceType.FAR_BEST: return OrdType.FarBest;
                case TRXPriceType.LIMIT_FILL_OR_KILL: return OrdType.LimitFillOrKill;
                case TRXPriceType.FILL_OR_KILL: return OrdType.FillOrKill;
                case TRXPriceType.HK_ENHANCED_LIMIT: return OrdType.HkEnhancedLimit;
                case TRXPriceType.HK_AUCTION_LIMIT: return OrdType.HkAuctionLimit;
                default: return OrdType.UnknownOrdType;
            }
        }

        /// <summary>
        /// The reverse of the price type map; any order type without an API member becomes
        /// TRXPriceType.UNKNOWN.
        /// </summary>
        public static TRXPriceType Convert(OrdType ordType)
        {
            switch (ordType)
            {
                case OrdType.Limit: return TRXPriceType.LIMIT;
                case OrdType.BestOrCancel: return TRXPriceType.BEST_OR_CANCEL;
                case OrdType.Best5OrLimit: return TRXPriceType.BEST5_OR_LIMIT;
                case OrdType.Best5OrCancel: return TRXPriceType.BEST5_OR_CANCEL;
                case OrdType.NearBest: return TRXPriceType.NEAR_BEST;
                case OrdType.FarBest: return TRXPriceType.FAR_BEST;
                case OrdType.LimitFillOrKill: return TRXPriceType.LIMIT_FILL_OR_KILL;
                case OrdType.FillOrKill: return TRXPriceType.FILL_OR_KILL;
                case OrdType.HkEnhancedLimit: return TRXPriceType.HK_ENHANCED_LIMIT;
                case OrdType.HkAuctionLimit: return TRXPriceType.HK_AUCTION_LIMIT;
                default: return TRXPriceType.UNKNOWN;
            }
        }

        /// <summary>
        /// Order status converts only from the wire to the API. A status not listed here, for
        /// example one added to the proto enum later, reaches callers as UNKNOWN.
        /// </summary>
        public static TRXOrderStatus Convert(OrdStatus status)
        {
            switch (status)
            {
                case OrdStatus.PendingNew: return TRXOrderStatus.PENDING_NEW;
                case OrdStatus.New: return TRXOrderStatus.NEW;
                case OrdStatus.PartiallyFilled: return TRXOrderStatus.PARTIALLY_FILLED;
                case OrdStatus.Filled: return TRXOrderStatus.FILLED;
                case OrdStatus.Canceled: return TRXOrderStatus.CANCELED;
                case OrdStatus.PendingCancel: return TRXOrderStatus.PENDING_CANCEL;
                case OrdStatus.Rejected: return TRXOrderStatus.REJECTED;
                case OrdStatus.Expired: return TRXOrderStatus.EXPIRED;
                default: return TRXOrderStatus.UNKNOWN;
            }
        }

        /// <summary>
        /// The six strategy statuses map by name in both directions, and anything else becomes the
        /// unknown member on either side.
        /// </summary>
        public static StrategyStatusType Convert(TRXStrategyStatusType status)
        {
            switch (status)
            {
                case TRXStrategyStatusType.StrategyStatusNormal: return StrategyStatusType.StrategyStatusNormal;
                case TRXStrategyStatusType.StrategyStatusSuspended: return StrategyStatusType.StrategyStatusSuspended;
                case TRXStrategyStatusType.StrategyStatusStopped: return StrategyStatusType.StrategyStatusStopped;
                case TRXStrategyStatusType.StrategyStatusRejected: return StrategyStatusType.StrategyStatusRejected;
                case TRXStrategyStatusType.StrategyStatusComplete: return StrategyStatusType.StrategyStatusComplete;
                case TRXStrategyStatusType.StrategyStatusRemoved: return StrategyStatusType.StrategyStatusRemoved;
                default: return StrategyStatusType.UnknownStrategyStatusType;
            }
        }

        /// <summary>
        /// The mirror of the switch above; the two switches must keep the same six members for a
        /// round trip to hold.
        /// </summary>
        public static TRXStrategyStatusType Convert(StrategyStatusType status)
        {
            switch (status)
            {
                case StrategyStatusType.StrategyStatusNormal: return TRXStrategyStatusType.StrategyStatusNormal;
                case StrategyStatusType.StrategyStatusSuspended: return TRXStrategyStatusType.StrategyStatusSuspended;
                case StrategyStatusType.StrategyStatusStopped: return TRXStrategyStatusType.StrategyStatusStopped;
                case StrategyStatusType.StrategyStatusRejected: return TRXStrategyStatusType.StrategyStatusRejected;
                case StrategyStatusType.StrategyStatusComplete: return TRXStrategyStatusType.StrategyStatusComplete;
                case StrategyStatusType.StrategyStatusRemoved: return TRXStrategyStatusType.StrategyStatusRemoved;
                default: return TRXStrategyStatusType.UnknownStrategyStatusType;
            }
        }

        /// <summary>
        /// Strategy actions convert only from the API to the wire; the five named actions map by
        /// name, and anything else is sent as UnknownStrategyActionType.
        /// </summary>
        public static StrategyActionType Convert(TRXStrategyActionType action)
        {
            switch (action)
            {
                case TRXStrategyActionType.StrategyStopAction: return StrategyActionType.StrategyStopAction;
                case TRXStrategyActionType.StrategySuspendAction: return StrategyActionType.StrategySuspendAction;
                case TRXStrategyActionType.StrategyResumeAction: return StrategyActionType.StrategyResumeAction;
                case TRXStrategyActionType.StrategyCompleteAction: return StrategyActionType.StrategyCompleteAction;
                case TRXStrategyActionType.StrategyRemoveAction: return StrategyActionType.StrategyRemoveAction;
                default: return StrategyActionType.UnknownStrategyActionType;
            }
        }

        /// <summary>
        /// IpoQuote is 22 here and 23 on the wire; every other member has the same number.
        /// </summary>
        public static ExtraTradingRequestType Convert(TRXExtraTradingRequestType type)
        {
            // IpoQuote is checked before the cast, because casting its number would pick whichever
            // wire member happens to hold that number.
            if (type == TRXExtraTradingRequestType.IpoQuote)
            {
                return ExtraTradingRequestType.Ipoquote;
            }
            // Every other value is cast by number without checking, so a number with no wire
            // member goes out as an unnamed enum value.
            return (ExtraTradingRequestType)type;
        }

        public static TRXExtraTradingRequestType Convert(ExtraTradingRequestType type)
        {
            // Same special case in reverse, so that IpoQuote round-trips even though its numbers
            // differ.
            if (type == ExtraTradingRequestType.Ipoquote)
            {
                return TRXExtraTradingRequestType.IpoQuote;
            }
            return (TRXExtraTradingRequestType)type;
        }

        // The enums below have the same members with the same numbers on both sides.

        public static OpenClose Convert(TRXOpenClose openClose) => (OpenClose)openClose;
        /// <summary>
        /// A cast never checks its value, so a number that has no member on the other side passes
        /// through as an unnamed value instead of becoming an unknown member.
        /// </summary>
        public static TRXOpenClose Convert(OpenClose openClose) => (TRXOpenClose)openClose;
        public static HedgeFlag Convert(TRXHedgeFlag hedgeFlag) => (HedgeFlag)hedgeFlag;
        public static TRXHedgeFlag Convert(HedgeFlag hedgeFlag) => (TRXHedgeFlag)hedgeFlag;
        public static CreditPositionType Convert(TRXCreditPositionType type) => (CreditPositionType)type;
        public static TRXCreditPositionType Convert(CreditPositionType type) => (TRXCreditPositionType)type;
        public static HkOrderLotType Convert(TRXHKOrderLotType type) => (HkOrderLotType)type;
        public static TRXHKOrderLotType Convert(HkOrderLotType type) => (TRXHKOrderLotType)type;
        public static BlockTradeType Convert(TRXBlockTradeType type) => (BlockTradeType)type;
        public static TRXBlockTradeType Convert(BlockTradeType type) => (TRXBlockTradeType)type;
        public static StockLiquidityType Convert(TRXStockLiquidityType type) => (StockLiquidityType)type;
        public static TRXStockLiquidityType Convert(StockLiquidityType type) => (TRXStockLiquidityType)type;
        public static ApprovalStatus Convert(TRXApprovalStatus status) => (ApprovalStatus)status;
        public static TRXApprovalStatus Convert(ApprovalStatus status) => (TRXApprovalStatus)status;
        public static TRXOptionPositionType Convert(OptionPositionType type) => (TRXOptionPositionType)type;
        public static OptionPositionType Convert(TRXOptionPositionType type) => (OptionPositionType)type;
        /// <summary>
        /// CallOrPut through StrategyType convert only from the wire to the API. The lines from
        /// ForceRefreshQueryType on convert only from the API to the wire, apart from
        /// ExecutionPriceType, which goes both ways.
        /// </summary>
        public static TRXCallOrPut Convert(CallOrPut callOrPut) => (TRXCallOrPut)callOrPut;
        public static TRXStockPositionType Convert(StockPositionType type) => (TRXStockPositionType)type;
        public static TRXSecurityRepayStatus Convert(SecurityRepayStatus status) => (TRXSecurityRepayStatus)status;
        public static TRXContractStatus Convert(ContractStatus status) => (TRXContractStatus)status;
        public static TRXFundStatus Convert(FundStatus status) => (TRXFundStatus)status;
        public static TRXSecurityStatus Convert(SecurityStatus status) => (TRXSecurityStatus)status;
        public static TRXStrategyType Convert(StrategyType type) => (TRXStrategyType)type;
        public static ForceRefreshQueryType Convert(TRXForceRefreshQueryType type) => (ForceRefreshQueryType)type;
        public static MonitorMessageType Convert(TRXMonitorMessageType type) => (MonitorMessageType)type;
        public static QuerySecuritiesType Convert(TRXQuerySecuritiesType type) => (QuerySecuritiesType)type;
        public static BusinessType Convert(TRXBusinessType type) => (BusinessType)type;
        public static InstructionActionType Convert(TRXInstructionActionType type) => (InstructionActionType)type;
        public static InstructionPriceType Convert(TRXInstructionPriceType type) => (InstructionPriceType)type;
        public static InstructionQtyType Convert(TRXInstructionQtyType type) => (InstructionQtyType)type;
        public static ExecutionPriceType Convert(TRXExecutionPriceType type) => (ExecutionPriceType)type;
        public static TRXExecutionPriceType Convert(ExecutionPriceType type) => (TRXExecutionPriceType)type;
        public static StrategyOperationType Convert(TRXStrategyOperationType type) => (StrategyOperationType)type;
        public static StrategyOrderType Convert(TRXStrategyOrderType type) => (StrategyOrderType)type;
        public static OptionStrategyType Convert(TRXOptionStrategyType type) => (OptionStrategyType)type;
        public static OptionCoveredSecuritiesFrozenSide Convert(TRXOptionCoveredSecuritiesFrozenSide side) => (OptionCoveredSecuritiesFrozenSide)side;

        /// <summary>
        /// No parameters (null) gives null, so the order goes out without an algo.
        /// </summary>
        public static AlgoParameters Convert(TRXAlgoParameters parameters)
        {
            if (parameters == null)
            {
                return null;
            }
            // Null strings become "" because the setters of generated protobuf messages reject
            // null. The times are written as 24-hour "HH:mm:ss" with invariant culture, so their
            // date part and milliseconds are dropped: 9:30 am goes out as "09:30:00".
            return new AlgoParameters
            {
                OrderAlgo = parameters.AlgoName ?? "",
                StartTime = parameters.StartTime.ToString("HH:mm:ss", CultureInfo.InvariantCulture),
                EndTime = parameters.EndTime.ToString("HH:mm:ss", CultureInfo.InvariantCulture),
                ParticipationRate = parameters.ParticipationRate,
                Style = parameters.Style,
                AmAuctionFlag = parameters.AmAuctionFlag,
                CloseAuctionFlag = parameters.CloseAuctionFlag,
                CountEligibleVolumeLimitPrice = parameters.CountEligibleVolumeLimitPrice,
                DisplayOrderSize = parameters.DisplayOrderSize,
                BuyOnUpLimit = parameters.BuyOnUpLimit,
                SellOnUpLimit = parameters.SellOnUpLimit,
                BuyOnDownLimit = parameters.BuyOnDownLimit,
                SellOnDownLimit = parameters.SellOnDownLimit,
                CustomizedMinute = parameters.CustomizedMinute,
                CustomizedPctOfPx = parameters.CustomizedPctOfPx,
                CancelRate = parameters.CancelRate,
                ConditionControl = parameters.ConditionControl,
                ReferenceIndex = parameters.ReferenceIndex ?? "",
                TradingCondition = parameters.TradingCondition,
                IsAbsolutePx = parameters.IsAbsolutePx,
                RefPrice = parameters.RefPrice,
                RelativePriceLimitOffset = parameters.RelativePriceLimitOffset,
                PxType = parameters.PxType ?? "",
                EligibleToTrading = parameters.EligibleToTrading,
                ExtendParam = parameters.ExtendParam ?? ""
            };
        }

        /// <summary>
        /// The reverse of the above; null gives null, and a time that is not "HH:mm:ss" stays
        /// default(DateTime).
        /// </summary>
        public static TRXAlgoParameters Convert(AlgoParameters parameters)
        {
            if (parameters == null)
            {
                return null;
            }
            // The bool result is ignored on purpose, so a failed parse leaves the default value. A
            // format with no date part makes TryParseExact fill in the current date, so the date
            // part of the returned time is the day of conversion and not the one that was sent.
            DateTime.TryParseExact(parameters.StartTime, "HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime startTime);
            DateTime.TryParseExact(parameters.EndTime, "HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime endTime);
            // String fields are copied as they are; a proto3 string that was left unset reads "",
            // not null. DisplayOrderSize needs an explicit cast because the wire field is not of
            // type int.
            return new TRXAlgoParameters
            {
                AlgoName = parameters.OrderAlgo,
                StartTime = startTime,
                EndTime = endTime,
                ParticipationRate = parameters.ParticipationRate,
                Style = parameters.Style,
                AmAuctionFlag = parameters.AmAuctionFlag,
                CloseAuctionFlag = parameters.CloseAuctionFlag,
                CountEligibleVolumeLimitPrice = parameters.CountEligibleVolumeLimitPrice,
                DisplayOrderSize = (int)parameters.DisplayOrderSize,
                BuyOnUpLimit = parameters.BuyOnUpLimit,
                SellOnUpLimit = parameters.SellOnUpLimit,
                BuyOnDownLimit = parameters.BuyOnDownLimit,
                SellOnDownLimit = parameters.SellOnDownLimit,
                CustomizedMinute = parameters.CustomizedMinute,
                CustomizedPctOfPx = parameters.CustomizedPctOfPx,
                CancelRate = parameters.CancelRate,
                ConditionControl = parameters.ConditionControl,
                ReferenceIndex = parameters.ReferenceIndex,
                TradingCondition = parameters.TradingCondition,
                IsAbsolutePx = parameters.IsAbsolutePx,
                RefPrice = parameters.RefPrice,
                RelativePriceLimitOffset = parameters.RelativePriceLimitOffset,
                PxType = parameters.PxType,
                EligibleToTrading = parameters.EligibleToTrading,
                ExtendParam = parameters.ExtendParam
            };
        }

        #endregion
    }
}
