/*
 * Holds one position record as a protocol buffers message with 39 fields: quantities, prices,
 * margins, profits, several enum classifications and two strings. It converts the record to and
 * from the protobuf binary wire format. Data comes in through the property setters, the copy
 * constructor or Clone, MergeFrom from another instance, or MergeFrom(CodedInputStream), which
 * decodes each tag and sends the value into the matching field. Data goes out through WriteTo, and
 * CalculateSize must predict its byte count exactly. Every field follows proto3 rules: a value
 * equal to its default (0, 0.0, the empty string, or an enum whose numeric value is 0) is skipped
 * when writing, sizing, hashing and merging. Tags no case recognises are kept in _unknownFields,
 * so they survive a read-then-write round trip.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace com.cytatix.jalratra.common.netcomm.proto
{
    public sealed partial class ClientPositionReport : pb::IMessage<ClientPositionReport>
    {
        /// <summary>
        /// The factory lambda gives the parser a fresh empty instance to decode into, and the
        /// parser's entry points then fill it through MergeFrom(CodedInputStream). The field is
        /// static and readonly, so one parser instance is shared by every caller.
        /// </summary>
        private static readonly pb::MessageParser<ClientPositionReport> _parser = new pb::MessageParser<ClientPositionReport>(() => new ClientPositionReport());
        /// <summary>
        /// Holds fields read from the wire whose tags match no case in MergeFrom(CodedInputStream).
        /// It stays null until the first such field arrives, which is why WriteTo, CalculateSize
        /// and GetHashCode test it for null before using it.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pb::MessageParser<ClientPositionReport> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pbr::MessageDescriptor Descriptor
        {
            // The descriptor is looked up by position 41 in the MessageTypes list of
            // QueryReflection's file descriptor. This index must stay in step with the order of
            // messages there; otherwise reflection-based code such as the JSON formatting in
            // ToString would describe a different message.
            get { return QueryReflection.Descriptor.MessageTypes[41]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        pbr::MessageDescriptor pb::IMessage.Descriptor
        {
            // This explicit interface implementation lets code that holds only an IMessage reach
            // the same static descriptor.
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public ClientPositionReport()
        {
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public ClientPositionReport(ClientPositionReport other) : this()
        {
            // Every field copied here is a number, an enum or a string. Strings are immutable in
            // .NET, so plain assignment leaves the copy with no mutable state shared with the
            // original.
            account_ = other.account_;
            symbol_ = other.symbol_;
            exDestination_ = other.exDestination_;
            availQty_ = other.availQty_;
            latestQty_ = other.latestQty_;
            yesterdayQty_ = other.yesterdayQty_;
            frozenQty_ = other.frozenQty_;
            costPx_ = other.costPx_;
            lastPx_ = other.lastPx_;
            pnl_ = other.pnl_;
            tradingDay_ = other.tradingDay_;
            side_ = other.side_;
            hedgeFlag_ = other.hedgeFlag_;
            ytdQty_ = other.ytdQty_;
            margin_ = other.margin_;
            optionCombQty_ = other.optionCombQty_;
            marketValue_ = other.marketValue_;
            positionType_ = other.positionType_;
            callOrPut_ = other.callOrPut_;
            dynamicMargin_ = other.dynamicMargin_;
            staticMargin_ = other.staticMargin_;
            longFrozen_ = other.longFrozen_;
            shortFrozen_ = other.shortFrozen_;
            positionCost_ = other.positionCost_;
            frozenMargin_ = other.frozenMargin_;
            frozenCash_ = other.frozenCash_;
            closeProfit_ = other.closeProfit_;
            positionProfit_ = other.positionProfit_;
            commission_ = other.commission_;
            openCost_ = other.openCost_;
            marginRate_ = other.marginRate_;
            openQty_ = other.openQty_;
            closeQty_ = other.closeQty_;
            exercisePnl_ = other.exercisePnl_;
            exerciseProfitRatio_ = other.exerciseProfitRatio_;
            dutyUsedMargin_ = other.dutyUsedMargin_;
            stockPositionType_ = other.stockPositionType_;
            todayQty_ = other.todayQty_;
            stockAccount_ = other.stockAccount_;
            // Unknown fields are cloned rather than shared, so later merging into one message's
            // unknown set leaves the other message's set alone.
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public ClientPositionReport Clone()
        {
            // Clone relies entirely on the copy constructor, so any field added to the class must
            // also be copied there or clones will not carry it.
            return new ClientPositionReport(this);
        }

        /// <summary>
        /// Field number 1 combines with wire type 0 (varint) into the tag 1 &lt;&lt; 3 | 0 = 8.
        /// WriteTo writes this tag and MergeFrom(CodedInputStream) matches it.
        /// </summary>
        public const int AccountFieldNumber = 1;
        /// <summary>
        /// The default 0 is never written, so after a round trip a reader cannot tell an Account of
        /// 0 from one that was never set.
        /// </summary>
        private int account_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public int Account
        {
            get { return account_; }
            set { account_ = value; }
        }

        /// <summary>
        /// Strings are length-delimited (wire type 2), so field 2 gives the tag 2 &lt;&lt; 3 | 2 =
        /// 18.
        /// </summary>
        public const int SymbolFieldNumber = 2;
        /// <summary>
        /// The field starts as the empty string rather than null, so the Length checks in WriteTo,
        /// CalculateSize, GetHashCode and MergeFrom never meet a null.
        /// </summary>
        private string symbol_ = "";
        [global::System.Diagnostics.DebuggerNonUserCode]
        public string Symbol
        {
            get { return symbol_; }
            // A null value is rejected with an ArgumentNullException from
            // ProtoPreconditions.CheckNotNull, which keeps the non-null rule; assign "" to clear
            // the field instead.
            set { symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        public const int ExDestinationFieldNumber = 3;
        /// <summary>
        /// Elsewhere this field is tested against 0, so whichever ExDestination member has numeric
        /// value 0 counts as unset and is neither written nor merged.
        /// </summary>
        private global::com.cytatix.jalratra.common.netcomm.proto.ExDestination exDestination_ = global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public global::com.cytatix.jalratra.common.netcomm.proto.ExDestination ExDestination
        {
            get { return exDestination_; }
            set { exDestination_ = value; }
        }

        /// <summary>
        /// int64 quantities use varint wire type 0, so field 4 gives tag 32. int64 is not zigzag
        /// encoded, so any negative quantity takes ten bytes on the wire.
        /// </summary>
        public const int AvailQtyFieldNumber = 4;
        private long availQty_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public long AvailQty
        {
            get { return availQty_; }
            set { availQty_ = value; }
        }

        public const int LatestQtyFieldNumber = 5;
        private long latestQty_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public long LatestQty
        {
            get { return latestQty_; }
            set { latestQty_ = value; }
        }

        public const int YesterdayQtyFieldNumber = 6;
        private long yesterdayQty_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public long YesterdayQty
        {
            get { return yesterdayQty_; }
            set { yesterdayQty_ = value; }
        }

        public const int FrozenQtyFieldNumber = 7;
        private long frozenQty_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public long FrozenQty
        {
            get { return frozenQty_; }
            set { frozenQty_ = value; }
        }

        /// <summary>
        /// Doubles use wire type 1 (fixed 64-bit), so field 8 gives the tag 8 &lt;&lt; 3 | 1 = 65,
        /// and the value always takes 8 bytes after the tag.
        /// </summary>
        public const int CostPxFieldNumber = 8;
        private double costPx_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public double CostPx
        {
            get { return costPx_; }
            set { costPx_ = value; }
        }

        public const int LastPxFieldNumber = 9;
        private double lastPx_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public double LastPx
        {
            get { return lastPx_; }
            set { lastPx_ = value; }
        }

        public const int PnlFieldNumber = 10;
        private double pnl_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public double Pnl
        {
            get { return pnl_; }
            set { pnl_ = value; }
        }

        public const int TradingDayFieldNumber = 11;
        /// <summary>
        /// TradingDay is a plain int32 with no format check, so any int is accepted, stored and
        /// written as a varint when nonzero.
        /// </summary>
        private int tradingDay_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public int TradingDay
        {
            get { return tradingDay_; }
            set { tradingDay_ = value; }
        }

        public const int SideFieldNumber = 12;
        /// <summary>
        /// As with ExDestination, the member of Side with numeric value 0 is treated as unset by
        /// every method below.
        /// </summary>
        private global::com.cytatix.jalratra.common.netcomm.proto.Side side_ = global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public global::com.cytatix.jalratra.common.netcomm.proto.Side Side
        {
            get { return side_; }
            set { side_ = value; }
        }

        public const int HedgeFlagFieldNumber = 13;
        private global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag hedgeFlag_ = global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag.UnknownHedgeFlag;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag HedgeFlag
        {
            get { return hedgeFlag_; }
            set { hedgeFlag_ = value; }
        }

        public const int YtdQtyFieldNumber = 14;
        private long ytdQty_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public long YtdQty
        {
            get { return ytdQty_; }
            set { ytdQty_ = value; }
        }

        public const int MarginFieldNumber = 15;
        private double margin_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public double Margin
        {
            get { return margin_; }
            set { margin_ = value; }
        }

        /// <summary>
        /// Field 16 is the first whose tag no longer fits in one varint byte. 16 &lt;&lt; 3 = 128
        /// is encoded as the bytes 128, 1, so from here on WriteTo passes two tag bytes and
        /// CalculateSize counts 2 for the tag.
        /// </summary>
        public const int OptionCombQtyFieldNumber = 16;
        private long optionCombQty_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public long OptionCombQty
        {
            get { return optionCombQty_; }
            set { optionCombQty_ = value; }
        }

        public const int MarketValueFieldNumber = 17;
        private double marketValue_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public double MarketValue
        {
            get { return marketValue_; }
            set { marketValue_ = value; }
        }

        public const int PositionTypeFieldNumber = 18;
        /// <summary>
        /// This field is typed OptionPositionType and is separate from StockPositionType (field
        /// 37); the two are read, written and compared independently.
        /// </summary>
        private global::com.cytatix.jalratra.common.netcomm.proto.OptionPositionType positionType_ = global::com.cytatix.jalratra.common.netcomm.proto.OptionPositionType.UnknownOptionPositionType;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public global::com.cytatix.jalratra.common.netcomm.proto.OptionPositionType PositionType
        {
            get { return positionType_; }
            set { positionType_ = value; }
        }

        public const int CallOrPutFieldNumber = 19;
        private global::com.cytatix.jalratra.common.netcomm.proto.CallOrPut callOrPut_ = global::com.cytatix.jalratra.common.netcomm.proto.CallOrPut.UnknownCallOrPut;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public global::com.cytatix.jalratra.common.netcomm.proto.CallOrPut CallOrPut
        {
            get { return callOrPut_; }
            set { callOrPut_ = value; }
        }

        public const int DynamicMarginFieldNumber = 20;
        private double dynamicMargin_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public double DynamicMargin
        {
            get { return dynamicMargin_; }
            set { dynamicMargin_ = value; }
        }

        public const int StaticMarginFieldNumber = 21;
        private double staticMargin_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public double StaticMargin
        {
            get { return staticMargin_; }
            set { staticMargin_ = value; }
        }

        public const int LongFrozenFieldNumber = 22;
        private long longFrozen_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public long LongFrozen
        {
            get { return longFrozen_; }
            set { longFrozen_ = value; }
        }

        public const int ShortFrozenFieldNumber = 23;
        private long shortFrozen_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public long ShortFrozen
        {
            get { return shortFrozen_; }
            set { shortFrozen_ = value; }
        }

        public const int PositionCostFieldNumber = 24;
        private double positionCost_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public double PositionCost
        {
            get { return positionCost_; }
            set { positionCost_ = value; }
        }

        public const int FrozenMarginFieldNumber = 25;
        private double frozenMargin_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public double FrozenMargin
        {
            get { return frozenMargin_; }
            set { frozenMargin_ = value; }
        }

        public const int FrozenCashFieldNumber = 26;
        private double frozenCash_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public double FrozenCash
        {
            get { return frozenCash_; }
            set { frozenCash_ = value; }
        }

        public const int CloseProfitFieldNumber = 27;
        private double closeProfit_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public double CloseProfit
        {
            get { return closeProfit_; }
            set { closeProfit_ = value; }
        }

        public const int PositionProfitFieldNumber = 28;
        private double positionProfit_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public double PositionProfit
        {
            get { return positionProfit_; }
            set { positionProfit_ = value; }
        }

        public const int CommissionFieldNumber = 29;
        private double commission_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public double Commission
        {
            get { return commission_; }
            set { commission_ = value; }
        }

        public const int OpenCostFieldNumber = 30;
        private double openCost_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public double OpenCost
        {
            get { return openCost_; }
            set { openCost_ = value; }
        }

        public const int MarginRateFieldNumber = 31;
        private double marginRate_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public double MarginRate
        {
            get { return marginRate_; }
            set { marginRate_ = value; }
        }

        /// <summary>
        /// Field 32 gives the tag 32 &lt;&lt; 3 = 256, which as a varint is the bytes 128, 2 (0 + 2
        /// × 128 = 256).
        /// </summary>
        public const int OpenQtyFieldNumber = 32;
        private long openQty_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public long OpenQty
        {
            get { return openQty_; }
            set { openQty_ = value; }
        }

        public const int CloseQtyFieldNumber = 33;
        private long closeQty_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public long CloseQty
        {
            get { return closeQty_; }
            set { closeQty_ = value; }
        }

        public const int ExercisePnlFieldNumber = 34;
        private double exercisePnl_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public double ExercisePnl
        {
            get { return exercisePnl_; }
            set { exercisePnl_ = value; }
        }

        public const int ExerciseProfitRatioFieldNumber = 35;
        private double exerciseProfitRatio_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public double ExerciseProfitRatio
        {
            get { return exerciseProfitRatio_; }
            set { exerciseProfitRatio_ = value; }
        }

        public const int DutyUsedMarginFieldNumber = 36;
        private double dutyUsedMargin_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public double DutyUsedMargin
        {
            get { return dutyUsedMargin_; }
            set { dutyUsedMargin_ = value; }
        }

        public const int StockPositionTypeFieldNumber = 37;
        /// <summary>
        /// StockPositionType follows the same zero-means-unset rule; the value named in this
        /// initializer is stored until a setter or merge replaces it.
        /// </summary>
        private global::com.cytatix.jalratra.common.netcomm.proto.StockPositionType stockPositionType_ = global::com.cytatix.jalratra.common.netcomm.proto.StockPositionType.UnknownStockPositionType;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public global::com.cytatix.jalratra.common.netcomm.proto.StockPositionType StockPositionType
        {
            get { return stockPositionType_; }
            set { stockPositionType_ = value; }
        }

        public const int TodayQtyFieldNumber = 38;
        private long todayQty_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public long TodayQty
        {
            get { return todayQty_; }
            set { todayQty_ = value; }
        }

        /// <summary>
        /// Field 39 is the highest field number here. Its tag is 39 &lt;&lt; 3 | 2 = 314, written
        /// as the bytes 186, 2, because 186 - 128 = 58 and 58 + 2 × 128 = 314.
        /// </summary>
        public const int StockAccountFieldNumber = 39;
        private string stockAccount_ = "";
        [global::System.Diagnostics.DebuggerNonUserCode]
        public string StockAccount
        {
            get { return stockAccount_; }
            // The same null rule as Symbol applies, so StockAccount is never null and its Length
            // checks below are always valid.
            set { stockAccount_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override bool Equals(object other)
        {
            // The as cast yields null for an object of any other type, and the typed overload then
            // returns false for that null.
            return Equals(other as ClientPositionReport);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public bool Equals(ClientPositionReport other)
        {
            // The reference checks come first: null never matches, and an instance always equals
            // itself without walking through the 39 fields.
            if (ReferenceEquals(other, null)) return false;
            if (ReferenceEquals(other, this)) return true;
            if (Account != other.Account) return false;
            // C# string != compares contents ordinally, so two Symbol strings with the same
            // characters match even when they are different objects.
            if (Symbol != other.Symbol) return false;
            if (ExDestination != other.ExDestination) return false;
            if (AvailQty != other.AvailQty) return false;
            if (LatestQty != other.LatestQty) return false;
            if (YesterdayQty != other.YesterdayQty) return false;
            if (FrozenQty != other.FrozenQty) return false;
            // Doubles are compared by their bit pattern rather than with ==. As a result, a NaN
            // equals a NaN with identical bits, while 0.0 and -0.0 count as different values.
            if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(CostPx, other.CostPx)) return false;
            if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(LastPx, other.LastPx)) return false;
            if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Pnl, other.Pnl)) return false;
            if (TradingDay != other.TradingDay) return false;
            if (Side != other.Side) return false;
            if (HedgeFlag != other.HedgeFlag) return false;
            if (YtdQty != other.YtdQty) return false;
            if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Margin, other.Margin)) return false;
            if (OptionCombQty != other.OptionCombQty) return false;
            if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(MarketValue, other.MarketValue)) return false;
            if (PositionType != other.PositionType) return false;
            if (CallOrPut != other.CallOrPut) return false;
            if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(DynamicMargin, other.DynamicMargin)) return false;
            if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(StaticMargin, other.StaticMargin)) return false;
            if (LongFrozen != other.LongFrozen) return false;
            if (ShortFrozen != other.ShortFrozen) return false;
            if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(PositionCost, other.PositionCost)) return false;
            if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(FrozenMargin, other.FrozenMargin)) return false;
            if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(FrozenCash, other.FrozenCash)) return false;
            if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(CloseProfit, other.CloseProfit)) return false;
            if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(PositionProfit, other.PositionProfit)) return false;
            if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Commission, other.Commission)) return false;
            if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(OpenCost, other.OpenCost)) return false;
            if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(MarginRate, other.MarginRate)) return false;
            if (OpenQty != other.OpenQty) return false;
            if (CloseQty != other.CloseQty) return false;
            if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(ExercisePnl, other.ExercisePnl)) return false;
            if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(ExerciseProfitRatio, other.ExerciseProfitRatio)) return false;
            if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(DutyUsedMargin, other.DutyUsedMargin)) return false;
            if (StockPositionType != other.StockPositionType) return false;
            if (TodayQty != other.TodayQty) return false;
            if (StockAccount != other.StockAccount) return false;
            // The static object.Equals treats two nulls as equal and otherwise calls
            // UnknownFieldSet's Equals. So messages that carried different unknown fields are
            // unequal even when every known field matches.
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override int GetHashCode()
        {
            // The hash starts at 1, and each field that differs from its default is XORed in.
            // Because Int32.GetHashCode returns the value itself, a message with only Account = 5
            // hashes to 1 ^ 5 = 4. Adding AvailQty = 5 (whose Int64 hash is also 5) cancels this
            // back to 1. Such collisions are allowed because equal messages still hash equally.
            int hash = 1;
            if (Account != 0) hash ^= Account.GetHashCode();
            if (Symbol.Length != 0) hash ^= Symbol.GetHashCode();
            if (ExDestination != 0) hash ^= ExDestination.GetHashCode();
            if (AvailQty != 0L) hash ^= AvailQty.GetHashCode();
            if (LatestQty != 0L) hash ^= LatestQty.GetHashCode();
            if (YesterdayQty != 0L) hash ^= YesterdayQty.GetHashCode();
            if (FrozenQty != 0L) hash ^= FrozenQty.GetHashCode();
            // Because -0.0 != 0D is false, a -0.0 price adds nothing here, just like 0.0, even
            // though Equals tells the two apart. Unequal messages may share a hash, so this keeps
            // the rules intact.
            if (CostPx != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(CostPx);
            if (LastPx != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(LastPx);
            if (Pnl != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Pnl);
            if (TradingDay != 0) hash ^= TradingDay.GetHashCode();
            if (Side != 0) hash ^= Side.GetHashCode();
            if (HedgeFlag != 0) hash ^= HedgeFlag.GetHashCode();
            if (YtdQty != 0L) hash ^= YtdQty.GetHashCode();
            if (Margin != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Margin);
            if (OptionCombQty != 0L) hash ^= OptionCombQty.GetHashCode();
            if (MarketValue != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(MarketValue);
            if (PositionType != 0) hash ^= PositionType.GetHashCode();
            if (CallOrPut != 0) hash ^= CallOrPut.GetHashCode();
            if (DynamicMargin != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(DynamicMargin);
            if (StaticMargin != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(StaticMargin);
            if (LongFrozen != 0L) hash ^= LongFrozen.GetHashCode();
            if (ShortFrozen != 0L) hash ^= ShortFrozen.GetHashCode();
            if (PositionCost != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(PositionCost);
            if (FrozenMargin != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(FrozenMargin);
            if (FrozenCash != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(FrozenCash);
            if (CloseProfit != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(CloseProfit);
            if (PositionProfit != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(PositionProfit);
            if (Commission != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Commission);
            if (OpenCost != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(OpenCost);
            if (MarginRate != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(MarginRate);
            if (OpenQty != 0L) hash ^= OpenQty.GetHashCode();
            if (CloseQty != 0L) hash ^= CloseQty.GetHashCode();
            if (ExercisePnl != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(ExercisePnl);
            if (ExerciseProfitRatio != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(ExerciseProfitRatio);
            if (DutyUsedMargin != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(DutyUsedMargin);
            if (StockPositionType != 0) hash ^= StockPositionType.GetHashCode();
            if (TodayQty != 0L) hash ^= TodayQty.GetHashCode();
            if (StockAccount.Length != 0) hash ^= StockAccount.GetHashCode();
            // The unknown set is only hashed once it exists, matching the null left by a message
            // that never met an unrecognised tag.
            if (_unknownFields != null)
            {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override string ToString()
        {
            // JsonFormatter.ToDiagnosticString renders the message as readable JSON text for logs
            // and debugging; this is not the binary form that WriteTo produces.
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        /// <summary>
        /// Writes the fields in ascending field-number order, each as a tag followed by its value,
        /// skipping defaults, with unknown fields appended last. A message whose fields are all
        /// default and that has no unknown fields writes no bytes at all.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        public void WriteTo(pb::CodedOutputStream output)
        {
            if (Account != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(Account);
            }
            if (Symbol.Length != 0)
            {
                output.WriteRawTag(18);
                output.WriteString(Symbol);
            }
            if (ExDestination != 0)
            {
                output.WriteRawTag(24);
                // Enums go on the wire as their int value through WriteEnum, so a numeric value
                // with no named member is still written unchanged.
                output.WriteEnum((int)ExDestination);
            }
            if (AvailQty != 0L)
            {
                output.WriteRawTag(32);
                output.WriteInt64(AvailQty);
            }
            if (LatestQty != 0L)
            {
                output.WriteRawTag(40);
                output.WriteInt64(LatestQty);
            }
            if (YesterdayQty != 0L)
            {
                output.WriteRawTag(48);
                output.WriteInt64(YesterdayQty);
            }
            if (FrozenQty != 0L)
            {
                output.WriteRawTag(56);
                output.WriteInt64(FrozenQty);
            }
            // This test uses numeric comparison, so -0.0 counts as zero and is not written, while
            // NaN differs from 0 and is written. A -0.0 therefore comes back as 0.0 after a round
            // trip.
            if (CostPx != 0D)
            {
                output.WriteRawTag(65);
                output.WriteDouble(CostPx);
            }
            if (LastPx != 0D)
            {
                output.WriteRawTag(73);
                output.WriteDouble(LastPx);
            }
            if (Pnl != 0D)
            {
                output.WriteRawTag(81);
                output.WriteDouble(Pnl);
            }
            if (TradingDay != 0)
            {
                output.WriteRawTag(88);
                output.WriteInt32(TradingDay);
            }
            if (Side != 0)
            {
                output.WriteRawTag(96);
                output.WriteEnum((int)Side);
            }
            if (HedgeFlag != 0)
            {
                output.WriteRawTag(104);
                output.WriteEnum((int)HedgeFlag);
            }
            if (YtdQty != 0L)
            {
                output.WriteRawTag(112);
                output.WriteInt64(YtdQty);
            }
            if (Margin != 0D)
            {
                output.WriteRawTag(121);
                output.WriteDouble(Margin);
            }
            if (OptionCombQty != 0L)
            {
                // The bytes 128, 1 are the varint form of tag 128 (field 16, wire type 0).
                // MergeFrom(CodedInputStream) matches this decoded value as case 128.
                output.WriteRawTag(128, 1);
                output.WriteInt64(OptionCombQty);
            }
            if (MarketValue != 0D)
            {
                // The bytes 137, 1 decode to (137 - 128) + 1 × 128 = 137, which is 17 << 3 | 1:
                // field 17 as a fixed 64-bit double.
                output.WriteRawTag(137, 1);
                output.WriteDouble(MarketValue);
            }
            if (PositionType != 0)
            {
                output.WriteRawTag(144, 1);
                output.WriteEnum((int)PositionType);
            }
            if (CallOrPut != 0)
            {
                output.WriteRawTag(152, 1);
                output.WriteEnum((int)CallOrPut);
            }
            if (DynamicMargin != 0D)
            {
                output.WriteRawTag(161, 1);
                output.WriteDouble(DynamicMargin);
            }
            if (StaticMargin != 0D)
            {
                output.WriteRawTag(169, 1);
                output.WriteDouble(StaticMargin);
            }
            if (LongFrozen != 0L)
            {
                output.WriteRawTag(176, 1);
                output.WriteInt64(LongFrozen);
            }
            if (ShortFrozen != 0L)
            {
                output.WriteRawTag(184, 1);
                output.WriteInt64(ShortFrozen);
            }
            if (PositionCost != 0D)
            {
                output.WriteRawTag(193, 1);
                output.WriteDouble(PositionCost);
            }
            if (FrozenMargin != 0D)
            {
                output.WriteRawTag(201, 1);
                output.WriteDouble(FrozenMargin);
            }
            if (FrozenCash != 0D)
            {
                output.WriteRawTag(209, 1);
                output.WriteDouble(FrozenCash);
            }
            if (CloseProfit != 0D)
            {
                output.WriteRawTag(217, 1);
                output.WriteDouble(CloseProfit);
            }
            if (PositionProfit != 0D)
            {
                output.WriteRawTag(225, 1);
                output.WriteDouble(PositionProfit);
            }
            if (Commission != 0D)
            {
                output.WriteRawTag(233, 1);
                output.WriteDouble(Commission);
            }
            if (OpenCost != 0D)
            {
                output.WriteRawTag(241, 1);
                output.WriteDouble(OpenCost);
            }
            if (MarginRate != 0D)
            {
                output.WriteRawTag(249, 1);
                output.WriteDouble(MarginRate);
            }
            if (OpenQty != 0L)
            {
                // The second tag byte rises to 2 here because field 32 makes the tag 256, one past
                // what a second byte of 1 can express.
                output.WriteRawTag(128, 2);
                output.WriteInt64(OpenQty);
            }
            if (CloseQty != 0L)
            {
                output.WriteRawTag(136, 2);
                output.WriteInt64(CloseQty);
            }
            if (ExercisePnl != 0D)
            {
                output.WriteRawTag(145, 2);
                output.WriteDouble(ExercisePnl);
            }
            if (ExerciseProfitRatio != 0D)
            {
                output.WriteRawTag(153, 2);
                output.WriteDouble(ExerciseProfitRatio);
            }
            if (DutyUsedMargin != 0D)
            {
                output.WriteRawTag(161, 2);
                output.WriteDouble(DutyUsedMargin);
            }
            if (StockPositionType != 0)
            {
                output.WriteRawTag(168, 2);
                output.WriteEnum((int)StockPositionType);
            }
            if (TodayQty != 0L)
            {
                output.WriteRawTag(176, 2);
                output.WriteInt64(TodayQty);
            }
            if (StockAccount.Length != 0)
            {
                // The bytes 186, 2 decode to 314, field 39 with wire type 2, followed by the
                // length prefix and the UTF-8 bytes written by WriteString.
                output.WriteRawTag(186, 2);
                output.WriteString(StockAccount);
            }
            if (_unknownFields != null)
            {
                // Unknown fields go after all known fields, in the order they were read, so a
                // message read and written again keeps data this class does not model.
                _unknownFields.WriteTo(output);
            }
        }

        /// <summary>
        /// The result must match byte for byte what WriteTo emits, because callers use it to size
        /// buffers and length prefixes. Any field added to one method needs the same skip condition
        /// and size in the other.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        public int CalculateSize()
        {
            int size = 0;
            if (Account != 0)
            {
                // The 1 counts the single tag byte, and ComputeInt32Size gives the varint length.
                // For example, Account = 300 needs 2 varint bytes, so the field costs 3. A
                // negative int32 is sign-extended and takes 10 bytes.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
            }
            if (Symbol.Length != 0)
            {
                // ComputeStringSize counts the length prefix plus the UTF-8 bytes. "ABC" gives 1 +
                // 3 = 4, and adding the tag byte makes 5.
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Symbol);
            }
            if (ExDestination != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int)ExDestination);
            }
            if (AvailQty != 0L)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(AvailQty);
            }
            if (LatestQty != 0L)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(LatestQty);
            }
            if (YesterdayQty != 0L)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(YesterdayQty);
            }
            if (FrozenQty != 0L)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(FrozenQty);
            }
            if (CostPx != 0D)
            {
                // A double is always 8 bytes on the wire, so no compute call is needed: 1 tag byte
                // plus 8.
                size += 1 + 8;
            }
            if (LastPx != 0D)
            {
                size += 1 + 8;
            }
            if (Pnl != 0D)
            {
                size += 1 + 8;
            }
            if (TradingDay != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(TradingDay);
            }
            if (Side != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int)Side);
            }
            if (HedgeFlag != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int)HedgeFlag);
            }
            if (YtdQty != 0L)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(YtdQty);
            }
            if (Margin != 0D)
            {
                size += 1 + 8;
            }
            if (OptionCombQty != 0L)
            {
                // From field 16 onward the tag costs 2 bytes, matching the two-byte WriteRawTag
                // calls in WriteTo.
                size += 2 + pb::CodedOutputStream.ComputeInt64Size(OptionCombQty);
            }
            if (MarketValue != 0D)
            {
                size += 2 + 8;
            }
            if (PositionType != 0)
            {
                size += 2 + pb::CodedOutputStream.ComputeEnumSize((int)PositionType);
            }
            if (CallOrPut != 0)
            {
                size += 2 + pb::CodedOutputStream.ComputeEnumSize((int)CallOrPut);
            }
            if (DynamicMargin != 0D)
            {
                size += 2 + 8;
            }
            if (StaticMargin != 0D)
            {
                size += 2 + 8;
            }
            if (LongFrozen != 0L)
            {
                size += 2 + pb::CodedOutputStream.ComputeInt64Size(LongFrozen);
            }
            if (ShortFrozen != 0L)
            {
                size += 2 + pb::CodedOutputStream.ComputeInt64Size(ShortFrozen);
            }
            if (PositionCost != 0D)
            {
                size += 2 + 8;
            }
            if (FrozenMargin != 0D)
            {
                size += 2 + 8;
            }
            if (FrozenCash != 0D)
            {
                size += 2 + 8;
            }
            if (CloseProfit != 0D)
            {
                size += 2 + 8;
            }
            if (PositionProfit != 0D)
            {
                size += 2 + 8;
            }
            if (Commission != 0D)
            {
                size += 2 + 8;
            }
            if (OpenCost != 0D)
            {
                size += 2 + 8;
            }
            if (MarginRate != 0D)
            {
                size += 2 + 8;
            }
            if (OpenQty != 0L)
            {
                size += 2 + pb::CodedOutputStream.ComputeInt64Size(OpenQty);
            }
            if (CloseQty != 0L)
            {
                size += 2 + pb::CodedOutputStream.ComputeInt64Size(CloseQty);
            }
            if (ExercisePnl != 0D)
            {
                size += 2 + 8;
            }
            if (ExerciseProfitRatio != 0D)
            {
                size += 2 + 8;
            }
            if (DutyUsedMargin != 0D)
            {
                size += 2 + 8;
            }
            if (StockPositionType != 0)
            {
                size += 2 + pb::CodedOutputStream.ComputeEnumSize((int)StockPositionType);
            }
            if (TodayQty != 0L)
            {
                size += 2 + pb::CodedOutputStream.ComputeInt64Size(TodayQty);
            }
            if (StockAccount.Length != 0)
            {
                size += 2 + pb::CodedOutputStream.ComputeStringSize(StockAccount);
            }
            if (_unknownFields != null)
            {
                // Unknown fields are sized by their own set, so the total still matches WriteTo
                // when unrecognised data is carried through.
                size += _unknownFields.CalculateSize();
            }
            // Example: a message with only Account = 5 and CostPx = 1.5 set gives (1 + 1) + (1 +
            // 8) = 11 bytes.
            return size;
        }

        /// <summary>
        /// Copies only those fields of other that differ from their defaults, so a merge can never
        /// reset a field back to 0, 0.0 or "". For example, if this.AvailQty is 10, merging an
        /// other whose AvailQty is 0 leaves 10, while merging one whose AvailQty is 7 gives 7.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(ClientPositionReport other)
        {
            // A null source makes the merge a no-op instead of throwing, and this instance keeps
            // all its values.
            if (other == null)
            {
                return;
            }
            if (other.Account != 0)
            {
                Account = other.Account;
            }
            if (other.Symbol.Length != 0)
            {
                // The setter's null check cannot fail here, because other's Symbol is never null
                // and is nonempty on this branch.
                Symbol = other.Symbol;
            }
            if (other.ExDestination != 0)
            {
                ExDestination = other.ExDestination;
            }
            if (other.AvailQty != 0L)
            {
                AvailQty = other.AvailQty;
            }
            if (other.LatestQty != 0L)
            {
                LatestQty = other.LatestQty;
            }
            if (other.YesterdayQty != 0L)
            {
                YesterdayQty = other.YesterdayQty;
            }
            if (other.FrozenQty != 0L)
            {
                FrozenQty = other.FrozenQty;
            }
            if (other.CostPx != 0D)
            {
                CostPx = other.CostPx;
            }
            if (other.LastPx != 0D)
            {
                LastPx = other.LastPx;
            }
            if (other.Pnl != 0D)
            {
                Pnl = other.Pnl;
            }
            if (other.TradingDay != 0)
            {
                TradingDay = other.TradingDay;
            }
            if (other.Side != 0)
            {
                Side = other.Side;
            }
            if (other.HedgeFlag != 0)
            {
                HedgeFlag = other.HedgeFlag;
            }
            if (other.YtdQty != 0L)
            {
                YtdQty = other.YtdQty;
            }
            if (other.Margin != 0D)
            {
                Margin = other.Margin;
            }
            if (other.OptionCombQty != 0L)
            {
                OptionCombQty = other.OptionCombQty;
            }
            if (other.MarketValue != 0D)
            {
                MarketValue = other.MarketValue;
            }
            if (other.PositionType != 0)
            {
                PositionType = other.PositionType;
            }
            if (other.CallOrPut != 0)
            {
                CallOrPut = other.CallOrPut;
            }
            if (other.DynamicMargin != 0D)
            {
                DynamicMargin = other.DynamicMargin;
            }
            if (other.StaticMargin != 0D)
            {
                StaticMargin = other.StaticMargin;
            }
            if (other.LongFrozen != 0L)
            {
                LongFrozen = other.LongFrozen;
            }
            if (other.ShortFrozen != 0L)
            {
                ShortFrozen = other.ShortFrozen;
            }
            if (other.PositionCost != 0D)
            {
                PositionCost = other.PositionCost;
            }
            if (other.FrozenMargin != 0D)
            {
                FrozenMargin = other.FrozenMargin;
            }
            if (other.FrozenCash != 0D)
            {
                FrozenCash = other.FrozenCash;
            }
            if (other.CloseProfit != 0D)
            {
                CloseProfit = other.CloseProfit;
            }
            if (other.PositionProfit != 0D)
            {
                PositionProfit = other.PositionProfit;
            }
            if (other.Commission != 0D)
            {
                Commission = other.Commission;
            }
            if (other.OpenCost != 0D)
            {
                OpenCost = other.OpenCost;
            }
            if (other.MarginRate != 0D)
            {
                MarginRate = other.MarginRate;
            }
            if (other.OpenQty != 0L)
            {
                OpenQty = other.OpenQty;
            }
            if (other.CloseQty != 0L)
            {
                CloseQty = other.CloseQty;
            }
            if (other.ExercisePnl != 0D)
            {
                ExercisePnl = other.ExercisePnl;
            }
            if (other.ExerciseProfitRatio != 0D)
            {
                ExerciseProfitRatio = other.ExerciseProfitRatio;
            }
            if (other.DutyUsedMargin != 0D)
            {
                DutyUsedMargin = other.DutyUsedMargin;
            }
            if (other.StockPositionType != 0)
            {
                StockPositionType = other.StockPositionType;
            }
            if (other.TodayQty != 0L)
            {
                TodayQty = other.TodayQty;
            }
            if (other.StockAccount.Length != 0)
            {
                StockAccount = other.StockAccount;
            }
            // Combines other's unknown fields with this message's set and stores the result back
            // into this message's own field.
            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        /// <summary>
        /// Reads tags until ReadTag returns 0, which marks the end of the input or of the current
        /// length limit. Each known tag sets one field, so a field repeated on the wire keeps its
        /// last value, and fields absent from the input keep whatever this instance already held.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    // Any tag not listed is stored with its value in the unknown set rather than
                    // dropped, so WriteTo can emit it again. This includes a known field number
                    // arriving with a different wire type, whose tag then matches no case.
                    default:
                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                        break;
                    case 8:
                        // The value goes through the setter, which for numeric fields has the same
                        // effect as assigning the backing field.
                        Account = input.ReadInt32();
                        break;
                    case 18:
                        // A string read from the wire is never null, so the setter's null check
                        // always passes here.
                        Symbol = input.ReadString();
                        break;
                    case 24:
                        // Enums are written straight to the backing field. The cast accepts any
                        // int, so a number with no named ExDestination member is kept as that raw
                        // value and written back unchanged.
                        exDestination_ = (global::com.cytatix.jalratra.common.netcomm.proto.ExDestination)input.ReadEnum();
                        break;
                    case 32:
                        AvailQty = input.ReadInt64();
                        break;
                    case 40:
                        LatestQty = input.ReadInt64();
                        break;
                    case 48:
                        YesterdayQty = input.ReadInt64();
                        break;
                    case 56:
                        FrozenQty = input.ReadInt64();
                        break;
                    // Case 65 is field 8 with wire type 1, and ReadDouble consumes exactly 8
                    // little-endian bytes.
                    case 65:
                        CostPx = input.ReadDouble();
                        break;
                    case 73:
                        LastPx = input.ReadDouble();
                        break;
                    case 81:
                        Pnl = input.ReadDouble();
                        break;
                    case 88:
                        TradingDay = input.ReadInt32();
                        break;
                    case 96:
                        side_ = (global::com.cytatix.jalratra.common.netcomm.proto.Side)input.ReadEnum();
                        break;
                    case 104:
                        hedgeFlag_ = (global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag)input.ReadEnum();
                        break;
                    case 112:
                        YtdQty = input.ReadInt64();
                        break;
                    case 121:
                        Margin = input.ReadDouble();
                        break;
                    // Case 128 is the decoded value of the two tag bytes 128, 1 that WriteTo
                    // writes for field 16. All cases compare decoded tags, never raw bytes.
                    case 128:
                        OptionCombQty = input.ReadInt64();
                        break;
                    case 137:
                        MarketValue = input.ReadDouble();
                        break;
                    case 144:
                        positionType_ = (global::com.cytatix.jalratra.common.netcomm.proto.OptionPositionType)input.ReadEnum();
                        break;
                    case 152:
                        callOrPut_ = (global::com.cytatix.jalratra.common.netcomm.proto.CallOrPut)input.ReadEnum();
                        break;
                    case 161:
                        DynamicMargin = input.ReadDouble();
                        break;
                    case 169:
                        StaticMargin = input.ReadDouble();
                        break;
                    case 176:
                        LongFrozen = input.ReadInt64();
                        break;
                    case 184:
                        ShortFrozen = input.ReadInt64();
                        break;
                    case 193:
                        PositionCost = input.ReadDouble();
                        break;
                    case 201:
                        FrozenMargin = input.ReadDouble();
                        break;
                    case 209:
                        FrozenCash = input.ReadDouble();
                        break;
                    case 217:
                        CloseProfit = input.ReadDouble();
                        break;
                    case 225:
                        PositionProfit = input.ReadDouble();
                        break;
                    case 233:
                        Commission = input.ReadDouble();
                        break;
                    case 241:
                        OpenCost = input.ReadDouble();
                        break;
                    case 249:
                        MarginRate = input.ReadDouble();
                        break;
                    // 256 is field 32 shifted left by 3 with wire type 0, the value WriteTo sends
                    // as the bytes 128, 2.
                    case 256:
                        OpenQty = input.ReadInt64();
                        break;
                    case 264:
                        CloseQty = input.ReadInt64();
                        break;
                    case 273:
                        ExercisePnl = input.ReadDouble();
                        break;
                    case 281:
                        ExerciseProfitRatio = input.ReadDouble();
                        break;
                    case 289:
                        DutyUsedMargin = input.ReadDouble();
                        break;
                    // 296 is 37 << 3 with wire type 0. As with the other enums, the raw int is
                    // cast and stored without range checking.
                    case 296:
                        stockPositionType_ = (global::com.cytatix.jalratra.common.netcomm.proto.StockPositionType)input.ReadEnum();
                        break;
                    case 304:
                        TodayQty = input.ReadInt64();
                        break;
                    // 314 is 39 << 3 | 2, the length-delimited StockAccount string and the last
                    // field this switch recognises.
                    case 314:
                        StockAccount = input.ReadString();
                        break;
                }
            }
        }
    }
}
