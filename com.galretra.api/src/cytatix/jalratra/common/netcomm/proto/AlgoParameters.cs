/*
 * Holds one protobuf message of 33 scalar fields (strings, doubles, int32s, one int64 and bools)
 * and converts it to and from the protobuf binary wire format through the Google.Protobuf runtime.
 * Parser creates empty instances that MergeFrom(CodedInputStream) fills tag by tag. WriteTo emits
 * the same fields in ascending field-number order, and CalculateSize must predict exactly the
 * bytes WriteTo produces. Every field follows proto3 default rules: an empty string, zero or false
 * counts as unset, so WriteTo, CalculateSize, GetHashCode and both MergeFrom overloads skip it.
 * Tags the parse switch does not recognise are kept in _unknownFields and written back out, so a
 * message can pass through this code without losing them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {

  /// <summary>
  /// Mutable message: the setters, both MergeFrom overloads and the copy constructor change fields
  /// in place, and the shown code takes no locks, so an instance shared across threads needs
  /// outside synchronisation.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AlgoParameters : pb::IMessage<AlgoParameters> {
    /// <summary>
    /// One parser is shared by all callers, but its factory lambda builds a fresh AlgoParameters
    /// for each parse, which MergeFrom(CodedInputStream) then fills, so parsed messages never share
    /// state.
    /// </summary>
    private static readonly pb::MessageParser<AlgoParameters> _parser = new pb::MessageParser<AlgoParameters>(() => new AlgoParameters());
    /// <summary>
    /// Stays null until a parse meets a tag the switch does not handle; every reader either checks
    /// for null or goes through UnknownFieldSet helpers that accept it.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<AlgoParameters> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Takes position 4 of the message list in the TradeReflection file descriptor; that list
      // follows the declaration order of messages in the descriptor, so the index must stay in
      // step with it.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.TradeReflection.Descriptor.MessageTypes[4]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Leaves every field at its proto3 default: strings empty, numbers zero, bools false, and no
    /// unknown-field set.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public AlgoParameters() {
    }

    /// <summary>
    /// Copy constructor behind Clone: each field is assigned directly rather than through the
    /// setters, which is fine because the source's strings are already non-null. Strings are
    /// immutable, so sharing them between the two instances cannot leak changes from one to the
    /// other.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public AlgoParameters(AlgoParameters other) : this() {
      orderAlgo_ = other.orderAlgo_;
      startTime_ = other.startTime_;
      endTime_ = other.endTime_;
      participationRate_ = other.participationRate_;
      style_ = other.style_;
      amAuctionFlag_ = other.amAuctionFlag_;
      closeAuctionFlag_ = other.closeAuctionFlag_;
      countEligibleVolumeLimitPrice_ = other.countEligibleVolumeLimitPrice_;
      displayOrderSize_ = other.displayOrderSize_;
      ratioOfRandom_ = other.ratioOfRandom_;
      minTradeInetrval_ = other.minTradeInetrval_;
      buyOnUpLimit_ = other.buyOnUpLimit_;
      sellOnUpLimit_ = other.sellOnUpLimit_;
      buyOnDownLimit_ = other.buyOnDownLimit_;
      sellOnDownLimit_ = other.sellOnDownLimit_;
      customizedMinute_ = other.customizedMinute_;
      customizedPctOfPx_ = other.customizedPctOfPx_;
      cancelRate_ = other.cancelRate_;
      conditionControl_ = other.conditionControl_;
      referenceIndex_ = other.referenceIndex_;
      tradingCondition_ = other.tradingCondition_;
      isAbsolutePx_ = other.isAbsolutePx_;
      refPrice_ = other.refPrice_;
      relativePriceLimitOffset_ = other.relativePriceLimitOffset_;
      pxType_ = other.pxType_;
      autoPauseResume_ = other.autoPauseResume_;
      eligibleToTrading_ = other.eligibleToTrading_;
      isFromUi_ = other.isFromUi_;
      riskControl_ = other.riskControl_;
      enableBasketOrder_ = other.enableBasketOrder_;
      completeRate_ = other.completeRate_;
      exposure_ = other.exposure_;
      extendParam_ = other.extendParam_;
      // The unknown-field set is the only mutable part, so it is cloned rather than shared; a null
      // set in the source gives a null set in the copy.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public AlgoParameters Clone() {
      // Every field is a value type or an immutable string and the unknown fields are cloned, so
      // changing the clone never affects this instance.
      return new AlgoParameters(this);
    }

    /// <summary>Field number for the "OrderAlgo" field.</summary>
    public const int OrderAlgoFieldNumber = 1;
    /// <summary>
    /// Defaults to the empty string, never null; that empty value is what the serialisation,
    /// hashing and merge code treat as unset. When set, it is written after tag 10, which is field
    /// 1 with wire type 2 (1 &lt;&lt; 3 | 2).
    /// </summary>
    private string orderAlgo_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string OrderAlgo {
      get { return orderAlgo_; }
      set {
        // ProtoPreconditions.CheckNotNull throws ArgumentNullException for null, which keeps the
        // non-null invariant that the Length checks elsewhere rely on; an empty string is accepted
        // and means unset.
        orderAlgo_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "StartTime" field.</summary>
    public const int StartTimeFieldNumber = 2;
    private string startTime_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string StartTime {
      get { return startTime_; }
      set {
        startTime_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "EndTime" field.</summary>
    public const int EndTimeFieldNumber = 3;
    private string endTime_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string EndTime {
      get { return endTime_; }
      set {
        endTime_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "ParticipationRate" field.</summary>
    public const int ParticipationRateFieldNumber = 4;
    /// <summary>
    /// Serialised as a fixed 8-byte double (wire type 1), so its tag is 4 &lt;&lt; 3 | 1 = 33; zero
    /// is the unset value and is not written.
    /// </summary>
    private double participationRate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double ParticipationRate {
      get { return participationRate_; }
      set {
        participationRate_ = value;
      }
    }

    /// <summary>Field number for the "Style" field.</summary>
    public const int StyleFieldNumber = 5;
    /// <summary>
    /// Written as a varint under tag 40 (5 &lt;&lt; 3 | 0). A negative value takes ten bytes on the
    /// wire, because int32 varints are sign-extended to 64 bits.
    /// </summary>
    private int style_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Style {
      get { return style_; }
      set {
        style_ = value;
      }
    }

    /// <summary>Field number for the "AmAuctionFlag" field.</summary>
    public const int AmAuctionFlagFieldNumber = 6;
    /// <summary>
    /// A bool takes a one-byte varint after tag 48. False is the default and is never written, so a
    /// receiver cannot tell an explicit false from an absent field.
    /// </summary>
    private bool amAuctionFlag_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool AmAuctionFlag {
      get { return amAuctionFlag_; }
      set {
        amAuctionFlag_ = value;
      }
    }

    /// <summary>Field number for the "CloseAuctionFlag" field.</summary>
    public const int CloseAuctionFlagFieldNumber = 7;
    private bool closeAuctionFlag_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool CloseAuctionFlag {
      get { return closeAuctionFlag_; }
      set {
        closeAuctionFlag_ = value;
      }
    }

    /// <summary>Field number for the "CountEligibleVolumeLimitPrice" field.</summary>
    public const int CountEligibleVolumeLimitPriceFieldNumber = 8;
    private bool countEligibleVolumeLimitPrice_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool CountEligibleVolumeLimitPrice {
      get { return countEligibleVolumeLimitPrice_; }
      set {
        countEligibleVolumeLimitPrice_ = value;
      }
    }

    /// <summary>Field number for the "DisplayOrderSize" field.</summary>
    public const int DisplayOrderSizeFieldNumber = 9;
    /// <summary>
    /// The only 64-bit integer field. It is written with WriteInt64 under tag 72 (9 &lt;&lt; 3 |
    /// 0), and ComputeInt64Size gives its varint length; for example, 300 needs 2 bytes.
    /// </summary>
    private long displayOrderSize_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long DisplayOrderSize {
      get { return displayOrderSize_; }
      set {
        displayOrderSize_ = value;
      }
    }

    /// <summary>Field number for the "RatioOfRandom" field.</summary>
    public const int RatioOfRandomFieldNumber = 10;
    private double ratioOfRandom_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double RatioOfRandom {
      get { return ratioOfRandom_; }
      set {
        ratioOfRandom_ = value;
      }
    }

    /// <summary>Field number for the "MinTradeInetrval" field.</summary>
    public const int MinTradeInetrvalFieldNumber = 11;
    private int minTradeInetrval_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int MinTradeInetrval {
      get { return minTradeInetrval_; }
      set {
        minTradeInetrval_ = value;
      }
    }

    /// <summary>Field number for the "BuyOnUpLimit" field.</summary>
    public const int BuyOnUpLimitFieldNumber = 12;
    private bool buyOnUpLimit_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool BuyOnUpLimit {
      get { return buyOnUpLimit_; }
      set {
        buyOnUpLimit_ = value;
      }
    }

    /// <summary>Field number for the "SellOnUpLimit" field.</summary>
    public const int SellOnUpLimitFieldNumber = 13;
    private bool sellOnUpLimit_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool SellOnUpLimit {
      get { return sellOnUpLimit_; }
      set {
        sellOnUpLimit_ = value;
      }
    }

    /// <summary>Field number for the "BuyOnDownLimit" field.</summary>
    public const int BuyOnDownLimitFieldNumber = 14;
    private bool buyOnDownLimit_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool BuyOnDownLimit {
      get { return buyOnDownLimit_; }
      set {
        buyOnDownLimit_ = value;
      }
    }

    /// <summary>Field number for the "SellOnDownLimit" field.</summary>
    public const int SellOnDownLimitFieldNumber = 15;
    /// <summary>
    /// Field 15 is the last one whose tag fits in a single byte: 15 &lt;&lt; 3 | 0 = 120 is below
    /// 128, so WriteTo passes one tag byte and CalculateSize counts 1 for it.
    /// </summary>
    private bool sellOnDownLimit_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool SellOnDownLimit {
      get { return sellOnDownLimit_; }
      set {
        sellOnDownLimit_ = value;
      }
    }

    /// <summary>Field number for the "CustomizedMinute" field.</summary>
    public const int CustomizedMinuteFieldNumber = 16;
    /// <summary>
    /// From field 16 onward the tag exceeds 127 and needs two varint bytes: 16 &lt;&lt; 3 | 0 = 128
    /// is written as 128, 1. That is why CalculateSize adds 2 instead of 1 for this field and every
    /// later one.
    /// </summary>
    private int customizedMinute_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CustomizedMinute {
      get { return customizedMinute_; }
      set {
        customizedMinute_ = value;
      }
    }

    /// <summary>Field number for the "CustomizedPctOfPx" field.</summary>
    public const int CustomizedPctOfPxFieldNumber = 17;
    /// <summary>
    /// Double field 17: its tag is 17 &lt;&lt; 3 | 1 = 137, encoded as the two bytes 137, 1 and
    /// followed by 8 value bytes, so a non-zero value costs 10 bytes in all.
    /// </summary>
    private double customizedPctOfPx_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double CustomizedPctOfPx {
      get { return customizedPctOfPx_; }
      set {
        customizedPctOfPx_ = value;
      }
    }

    /// <summary>Field number for the "CancelRate" field.</summary>
    public const int CancelRateFieldNumber = 18;
    private double cancelRate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double CancelRate {
      get { return cancelRate_; }
      set {
        cancelRate_ = value;
      }
    }

    /// <summary>Field number for the "ConditionControl" field.</summary>
    public const int ConditionControlFieldNumber = 19;
    private bool conditionControl_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool ConditionControl {
      get { return conditionControl_; }
      set {
        conditionControl_ = value;
      }
    }

    /// <summary>Field number for the "ReferenceIndex" field.</summary>
    public const int ReferenceIndexFieldNumber = 20;
    /// <summary>
    /// String field 20: its tag is 20 &lt;&lt; 3 | 2 = 162, sent as the bytes 162, 1, and the
    /// setter's CheckNotNull keeps it non-null like the other strings.
    /// </summary>
    private string referenceIndex_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string ReferenceIndex {
      get { return referenceIndex_; }
      set {
        referenceIndex_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "TradingCondition" field.</summary>
    public const int TradingConditionFieldNumber = 21;
    private int tradingCondition_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int TradingCondition {
      get { return tradingCondition_; }
      set {
        tradingCondition_ = value;
      }
    }

    /// <summary>Field number for the "IsAbsolutePx" field.</summary>
    public const int IsAbsolutePxFieldNumber = 22;
    private bool isAbsolutePx_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsAbsolutePx {
      get { return isAbsolutePx_; }
      set {
        isAbsolutePx_ = value;
      }
    }

    /// <summary>Field number for the "RefPrice" field.</summary>
    public const int RefPriceFieldNumber = 23;
    private double refPrice_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double RefPrice {
      get { return refPrice_; }
      set {
        refPrice_ = value;
      }
    }

    /// <summary>Field number for the "RelativePriceLimitOffset" field.</summary>
    public const int RelativePriceLimitOffsetFieldNumber = 24;
    private double relativePriceLimitOffset_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double RelativePriceLimitOffset {
      get { return relativePriceLimitOffset_; }
      set {
        relativePriceLimitOffset_ = value;
      }
    }

    /// <summary>Field number for the "PxType" field.</summary>
    public const int PxTypeFieldNumber = 25;
    private string pxType_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string PxType {
      get { return pxType_; }
      set {
        pxType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "AutoPauseResume" field.</summary>
    public const int AutoPauseResumeFieldNumber = 26;
    private bool autoPauseResume_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool AutoPauseResume {
      get { return autoPauseResume_; }
      set {
        autoPauseResume_ = value;
      }
    }

    /// <summary>Field number for the "EligibleToTrading" field.</summary>
    public const int EligibleToTradingFieldNumber = 27;
    private bool eligibleToTrading_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool EligibleToTrading {
      get { return eligibleToTrading_; }
      set {
        eligibleToTrading_ = value;
      }
    }

    /// <summary>Field number for the "IsFromUi" field.</summary>
    public const int IsFromUiFieldNumber = 28;
    private bool isFromUi_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsFromUi {
      get { return isFromUi_; }
      set {
        isFromUi_ = value;
      }
    }

    /// <summary>Field number for the "RiskControl" field.</summary>
    public const int RiskControlFieldNumber = 29;
    private bool riskControl_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool RiskControl {
      get { return riskControl_; }
      set {
        riskControl_ = value;
      }
    }

    /// <summary>Field number for the "EnableBasketOrder" field.</summary>
    public const int EnableBasketOrderFieldNumber = 30;
    private bool enableBasketOrder_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool EnableBasketOrder {
      get { return enableBasketOrder_; }
      set {
        enableBasketOrder_ = value;
      }
    }

    /// <summary>Field number for the "CompleteRate" field.</summary>
    public const int CompleteRateFieldNumber = 31;
    /// <summary>
    /// Double field 31: 31 &lt;&lt; 3 | 1 = 249, whose varint bytes are 249, 1 (249 &amp; 127 = 121
    /// plus the continuation bit gives 249, and 249 &gt;&gt; 7 = 1).
    /// </summary>
    private double completeRate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double CompleteRate {
      get { return completeRate_; }
      set {
        completeRate_ = value;
      }
    }

    /// <summary>Field number for the "Exposure" field.</summary>
    public const int ExposureFieldNumber = 32;
    /// <summary>
    /// Double field 32: its tag is 32 &lt;&lt; 3 | 1 = 257, which goes out as 129, 2 (257 &amp; 127
    /// = 1 plus the continuation bit gives 129, and 257 &gt;&gt; 7 = 2).
    /// </summary>
    private double exposure_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double Exposure {
      get { return exposure_; }
      set {
        exposure_ = value;
      }
    }

    /// <summary>Field number for the "ExtendParam" field.</summary>
    public const int ExtendParamFieldNumber = 33;
    /// <summary>
    /// Highest field number in the message: its tag is 33 &lt;&lt; 3 | 2 = 266, written as 138, 2
    /// and matched by case 266 in the parse loop.
    /// </summary>
    private string extendParam_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string ExtendParam {
      get { return extendParam_; }
      set {
        extendParam_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      // Any object that is not an AlgoParameters, including null, becomes null through the as cast
      // and therefore compares unequal.
      return Equals(other as AlgoParameters);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(AlgoParameters other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // The same instance returns early, before the 33 field comparisons.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Strings are compared by value through the string operator, so two distinct string
      // instances holding the same text are equal.
      if (OrderAlgo != other.OrderAlgo) return false;
      if (StartTime != other.StartTime) return false;
      if (EndTime != other.EndTime) return false;
      // Doubles are compared by bit pattern, not with ==. Two NaN values with identical bits count
      // as equal, while 0.0 and -0.0 count as different because their sign bits differ.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(ParticipationRate, other.ParticipationRate)) return false;
      if (Style != other.Style) return false;
      if (AmAuctionFlag != other.AmAuctionFlag) return false;
      if (CloseAuctionFlag != other.CloseAuctionFlag) return false;
      if (CountEligibleVolumeLimitPrice != other.CountEligibleVolumeLimitPrice) return false;
      if (DisplayOrderSize != other.DisplayOrderSize) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(RatioOfRandom, other.RatioOfRandom)) return false;
      if (MinTradeInetrval != other.MinTradeInetrval) return false;
      if (BuyOnUpLimit != other.BuyOnUpLimit) return false;
      if (SellOnUpLimit != other.SellOnUpLimit) return false;
      if (BuyOnDownLimit != other.BuyOnDownLimit) return false;
      if (SellOnDownLimit != other.SellOnDownLimit) return false;
      if (CustomizedMinute != other.CustomizedMinute) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(CustomizedPctOfPx, other.CustomizedPctOfPx)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(CancelRate, other.CancelRate)) return false;
      if (ConditionControl != other.ConditionControl) return false;
      if (ReferenceIndex != other.ReferenceIndex) return false;
      if (TradingCondition != other.TradingCondition) return false;
      if (IsAbsolutePx != other.IsAbsolutePx) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(RefPrice, other.RefPrice)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(RelativePriceLimitOffset, other.RelativePriceLimitOffset)) return false;
      if (PxType != other.PxType) return false;
      if (AutoPauseResume != other.AutoPauseResume) return false;
      if (EligibleToTrading != other.EligibleToTrading) return false;
      if (IsFromUi != other.IsFromUi) return false;
      if (RiskControl != other.RiskControl) return false;
      if (EnableBasketOrder != other.EnableBasketOrder) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(CompleteRate, other.CompleteRate)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Exposure, other.Exposure)) return false;
      if (ExtendParam != other.ExtendParam) return false;
      // The static object.Equals handles null on either side, so two messages with no unknown
      // fields are equal here; otherwise the unknown-field set's own equality decides.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-default field, matching the proto3 rule that
      // defaults are unset. A default adds nothing, and -0.0 hashes like 0.0 because it compares
      // equal to 0D here, even though Equals tells them apart. This stays consistent, because
      // messages that Equals accepts always have bitwise-identical values and so produce the same
      // hash.
      int hash = 1;
      if (OrderAlgo.Length != 0) hash ^= OrderAlgo.GetHashCode();
      if (StartTime.Length != 0) hash ^= StartTime.GetHashCode();
      if (EndTime.Length != 0) hash ^= EndTime.GetHashCode();
      if (ParticipationRate != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(ParticipationRate);
      if (Style != 0) hash ^= Style.GetHashCode();
      if (AmAuctionFlag != false) hash ^= AmAuctionFlag.GetHashCode();
      if (CloseAuctionFlag != false) hash ^= CloseAuctionFlag.GetHashCode();
      if (CountEligibleVolumeLimitPrice != false) hash ^= CountEligibleVolumeLimitPrice.GetHashCode();
      if (DisplayOrderSize != 0L) hash ^= DisplayOrderSize.GetHashCode();
      if (RatioOfRandom != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(RatioOfRandom);
      if (MinTradeInetrval != 0) hash ^= MinTradeInetrval.GetHashCode();
      if (BuyOnUpLimit != false) hash ^= BuyOnUpLimit.GetHashCode();
      if (SellOnUpLimit != false) hash ^= SellOnUpLimit.GetHashCode();
      if (BuyOnDownLimit != false) hash ^= BuyOnDownLimit.GetHashCode();
      if (SellOnDownLimit != false) hash ^= SellOnDownLimit.GetHashCode();
      if (CustomizedMinute != 0) hash ^= CustomizedMinute.GetHashCode();
      if (CustomizedPctOfPx != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(CustomizedPctOfPx);
      if (CancelRate != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(CancelRate);
      if (ConditionControl != false) hash ^= ConditionControl.GetHashCode();
      if (ReferenceIndex.Length != 0) hash ^= ReferenceIndex.GetHashCode();
      if (TradingCondition != 0) hash ^= TradingCondition.GetHashCode();
      if (IsAbsolutePx != false) hash ^= IsAbsolutePx.GetHashCode();
      if (RefPrice != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(RefPrice);
      if (RelativePriceLimitOffset != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(RelativePriceLimitOffset);
      if (PxType.Length != 0) hash ^= PxType.GetHashCode();
      if (AutoPauseResume != false) hash ^= AutoPauseResume.GetHashCode();
      if (EligibleToTrading != false) hash ^= EligibleToTrading.GetHashCode();
      if (IsFromUi != false) hash ^= IsFromUi.GetHashCode();
      if (RiskControl != false) hash ^= RiskControl.GetHashCode();
      if (EnableBasketOrder != false) hash ^= EnableBasketOrder.GetHashCode();
      if (CompleteRate != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(CompleteRate);
      if (Exposure != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Exposure);
      if (ExtendParam.Length != 0) hash ^= ExtendParam.GetHashCode();
      // Unknown fields contribute only when a parse has kept some.
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      // Renders the message as JSON text through JsonFormatter for logging and debugging; the
      // result is not the binary wire format.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes each non-default field in ascending field number: first its precomputed tag bytes,
    /// then its value. Strings go out as length-prefixed UTF-8, doubles as 8 little-endian bytes,
    /// and ints and bools as varints. The number of bytes written must equal CalculateSize, so any
    /// change here needs the same change there.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (OrderAlgo.Length != 0) {
        // Tag 10 is field 1 with wire type 2 (length-delimited): 1 << 3 | 2.
        output.WriteRawTag(10);
        output.WriteString(OrderAlgo);
      }
      if (StartTime.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(StartTime);
      }
      if (EndTime.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(EndTime);
      }
      // The test != 0D also treats -0.0 as zero, so a negative zero is not written and reads back
      // as 0.0; NaN is not equal to 0D and is written.
      if (ParticipationRate != 0D) {
        // Tag 33 is field 4 with wire type 1 (64-bit): 4 << 3 | 1.
        output.WriteRawTag(33);
        output.WriteDouble(ParticipationRate);
      }
      if (Style != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Style);
      }
      if (AmAuctionFlag != false) {
        output.WriteRawTag(48);
        output.WriteBool(AmAuctionFlag);
      }
      if (CloseAuctionFlag != false) {
        output.WriteRawTag(56);
        output.WriteBool(CloseAuctionFlag);
      }
      if (CountEligibleVolumeLimitPrice != false) {
        output.WriteRawTag(64);
        output.WriteBool(CountEligibleVolumeLimitPrice);
      }
      if (DisplayOrderSize != 0L) {
        output.WriteRawTag(72);
        output.WriteInt64(DisplayOrderSize);
      }
      if (RatioOfRandom != 0D) {
        output.WriteRawTag(81);
        output.WriteDouble(RatioOfRandom);
      }
      if (MinTradeInetrval != 0) {
        output.WriteRawTag(88);
        output.WriteInt32(MinTradeInetrval);
      }
      if (BuyOnUpLimit != false) {
        output.WriteRawTag(96);
        output.WriteBool(BuyOnUpLimit);
      }
      if (SellOnUpLimit != false) {
        output.WriteRawTag(104);
        output.WriteBool(SellOnUpLimit);
      }
      if (BuyOnDownLimit != false) {
        output.WriteRawTag(112);
        output.WriteBool(BuyOnDownLimit);
      }
      if (SellOnDownLimit != false) {
        output.WriteRawTag(120);
        output.WriteBool(SellOnDownLimit);
      }
      if (CustomizedMinute != 0) {
        // Two-byte tag for field 16: the first byte 128 is the continuation bit over a zero
        // payload, and the second byte 1 adds 1 × 128, giving 128 = 16 << 3 | 0.
        output.WriteRawTag(128, 1);
        output.WriteInt32(CustomizedMinute);
      }
      if (CustomizedPctOfPx != 0D) {
        output.WriteRawTag(137, 1);
        output.WriteDouble(CustomizedPctOfPx);
      }
      if (CancelRate != 0D) {
        output.WriteRawTag(145, 1);
        output.WriteDouble(CancelRate);
      }
      if (ConditionControl != false) {
        output.WriteRawTag(152, 1);
        output.WriteBool(ConditionControl);
      }
      if (ReferenceIndex.Length != 0) {
        output.WriteRawTag(162, 1);
        output.WriteString(ReferenceIndex);
      }
      if (TradingCondition != 0) {
        output.WriteRawTag(168, 1);
        output.WriteInt32(TradingCondition);
      }
      if (IsAbsolutePx != false) {
        output.WriteRawTag(176, 1);
        output.WriteBool(IsAbsolutePx);
      }
      if (RefPrice != 0D) {
        output.WriteRawTag(185, 1);
        output.WriteDouble(RefPrice);
      }
      if (RelativePriceLimitOffset != 0D) {
        output.WriteRawTag(193, 1);
        output.WriteDouble(RelativePriceLimitOffset);
      }
      if (PxType.Length != 0) {
        output.WriteRawTag(202, 1);
        output.WriteString(PxType);
      }
      if (AutoPauseResume != false) {
        output.WriteRawTag(208, 1);
        output.WriteBool(AutoPauseResume);
      }
      if (EligibleToTrading != false) {
        output.WriteRawTag(216, 1);
        output.WriteBool(EligibleToTrading);
      }
      if (IsFromUi != false) {
        output.WriteRawTag(224, 1);
        output.WriteBool(IsFromUi);
      }
      if (RiskControl != false) {
        output.WriteRawTag(232, 1);
        output.WriteBool(RiskControl);
      }
      if (EnableBasketOrder != false) {
        output.WriteRawTag(240, 1);
        output.WriteBool(EnableBasketOrder);
      }
      if (CompleteRate != 0D) {
        output.WriteRawTag(249, 1);
        output.WriteDouble(CompleteRate);
      }
      if (Exposure != 0D) {
        output.WriteRawTag(129, 2);
        output.WriteDouble(Exposure);
      }
      if (ExtendParam.Length != 0) {
        output.WriteRawTag(138, 2);
        output.WriteString(ExtendParam);
      }
      // Unknown fields kept from parsing are written after all known ones, so relaying a message
      // that carries fields this code does not handle preserves their data.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Mirrors WriteTo byte for byte: for each non-default field it adds the tag length (1 for
    /// fields 1 to 15, 2 for 16 to 33) plus the value length. Doubles always add 8 and bools 1.
    /// Strings use ComputeStringSize, which includes the length prefix, so a 5-character ASCII
    /// OrderAlgo adds 1 + (1 + 5) = 7.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (OrderAlgo.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(OrderAlgo);
      }
      if (StartTime.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(StartTime);
      }
      if (EndTime.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(EndTime);
      }
      if (ParticipationRate != 0D) {
        size += 1 + 8;
      }
      if (Style != 0) {
        // The int32 varint length depends on the value: 1 byte for 0 to 127, 2 bytes for 128 to
        // 16383, and 10 bytes for any negative number.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Style);
      }
      if (AmAuctionFlag != false) {
        size += 1 + 1;
      }
      if (CloseAuctionFlag != false) {
        size += 1 + 1;
      }
      if (CountEligibleVolumeLimitPrice != false) {
        size += 1 + 1;
      }
      if (DisplayOrderSize != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(DisplayOrderSize);
      }
      if (RatioOfRandom != 0D) {
        size += 1 + 8;
      }
      if (MinTradeInetrval != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MinTradeInetrval);
      }
      if (BuyOnUpLimit != false) {
        size += 1 + 1;
      }
      if (SellOnUpLimit != false) {
        size += 1 + 1;
      }
      if (BuyOnDownLimit != false) {
        size += 1 + 1;
      }
      if (SellOnDownLimit != false) {
        size += 1 + 1;
      }
      if (CustomizedMinute != 0) {
        // The 2 covers the two-byte tag 128, 1 that WriteTo emits for this field.
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(CustomizedMinute);
      }
      if (CustomizedPctOfPx != 0D) {
        size += 2 + 8;
      }
      if (CancelRate != 0D) {
        size += 2 + 8;
      }
      if (ConditionControl != false) {
        size += 2 + 1;
      }
      if (ReferenceIndex.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(ReferenceIndex);
      }
      if (TradingCondition != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(TradingCondition);
      }
      if (IsAbsolutePx != false) {
        size += 2 + 1;
      }
      if (RefPrice != 0D) {
        size += 2 + 8;
      }
      if (RelativePriceLimitOffset != 0D) {
        size += 2 + 8;
      }
      if (PxType.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(PxType);
      }
      if (AutoPauseResume != false) {
        size += 2 + 1;
      }
      if (EligibleToTrading != false) {
        size += 2 + 1;
      }
      if (IsFromUi != false) {
        size += 2 + 1;
      }
      if (RiskControl != false) {
        size += 2 + 1;
      }
      if (EnableBasketOrder != false) {
        size += 2 + 1;
      }
      if (CompleteRate != 0D) {
        size += 2 + 8;
      }
      if (Exposure != 0D) {
        size += 2 + 8;
      }
      if (ExtendParam.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(ExtendParam);
      }
      // Adds the size of every retained unknown field, including its own tag, so the total still
      // matches what WriteTo emits.
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Merges another message into this one using proto3 scalar rules: each field that is
    /// non-default in other replaces the value here, while defaults in other leave this instance
    /// untouched. A merge therefore cannot clear a field: with CancelRate 0.5 here, merging
    /// other.CancelRate = 0 keeps 0.5, whereas other.CancelRate = 0.2 gives 0.2. A null other
    /// changes nothing.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(AlgoParameters other) {
      if (other == null) {
        return;
      }
      if (other.OrderAlgo.Length != 0) {
        // Goes through the property setter, whose null check cannot fail here because the other
        // message's strings are non-null.
        OrderAlgo = other.OrderAlgo;
      }
      if (other.StartTime.Length != 0) {
        StartTime = other.StartTime;
      }
      if (other.EndTime.Length != 0) {
        EndTime = other.EndTime;
      }
      if (other.ParticipationRate != 0D) {
        ParticipationRate = other.ParticipationRate;
      }
      if (other.Style != 0) {
        Style = other.Style;
      }
      if (other.AmAuctionFlag != false) {
        AmAuctionFlag = other.AmAuctionFlag;
      }
      if (other.CloseAuctionFlag != false) {
        CloseAuctionFlag = other.CloseAuctionFlag;
      }
      if (other.CountEligibleVolumeLimitPrice != false) {
        CountEligibleVolumeLimitPrice = other.CountEligibleVolumeLimitPrice;
      }
      if (other.DisplayOrderSize != 0L) {
        DisplayOrderSize = other.DisplayOrderSize;
      }
      if (other.RatioOfRandom != 0D) {
        RatioOfRandom = other.RatioOfRandom;
      }
      if (other.MinTradeInetrval != 0) {
        MinTradeInetrval = other.MinTradeInetrval;
      }
      if (other.BuyOnUpLimit != false) {
        BuyOnUpLimit = other.BuyOnUpLimit;
      }
      if (other.SellOnUpLimit != false) {
        SellOnUpLimit = other.SellOnUpLimit;
      }
      if (other.BuyOnDownLimit != false) {
        BuyOnDownLimit = other.BuyOnDownLimit;
      }
      if (other.SellOnDownLimit != false) {
        SellOnDownLimit = other.SellOnDownLimit;
      }
      if (other.CustomizedMinute != 0) {
        CustomizedMinute = other.CustomizedMinute;
      }
      if (other.CustomizedPctOfPx != 0D) {
        CustomizedPctOfPx = other.CustomizedPctOfPx;
      }
      if (other.CancelRate != 0D) {
        CancelRate = other.CancelRate;
      }
      if (other.ConditionControl != false) {
        ConditionControl = other.ConditionControl;
      }
      if (other.ReferenceIndex.Length != 0) {
        ReferenceIndex = other.ReferenceIndex;
      }
      if (other.TradingCondition != 0) {
        TradingCondition = other.TradingCondition;
      }
      if (other.IsAbsolutePx != false) {
        IsAbsolutePx = other.IsAbsolutePx;
      }
      if (other.RefPrice != 0D) {
        RefPrice = other.RefPrice;
      }
      if (other.RelativePriceLimitOffset != 0D) {
        RelativePriceLimitOffset = other.RelativePriceLimitOffset;
      }
      if (other.PxType.Length != 0) {
        PxType = other.PxType;
      }
      if (other.AutoPauseResume != false) {
        AutoPauseResume = other.AutoPauseResume;
      }
      if (other.EligibleToTrading != false) {
        EligibleToTrading = other.EligibleToTrading;
      }
      if (other.IsFromUi != false) {
        IsFromUi = other.IsFromUi;
      }
      if (other.RiskControl != false) {
        RiskControl = other.RiskControl;
      }
      if (other.EnableBasketOrder != false) {
        EnableBasketOrder = other.EnableBasketOrder;
      }
      if (other.CompleteRate != 0D) {
        CompleteRate = other.CompleteRate;
      }
      if (other.Exposure != 0D) {
        Exposure = other.Exposure;
      }
      if (other.ExtendParam.Length != 0) {
        ExtendParam = other.ExtendParam;
      }
      // Combines both unknown-field sets; if other has none, this instance's set is kept as it is,
      // so two messages without unknown fields leave it null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Reads fields from the stream into this instance until ReadTag returns 0, at the end of the
    /// input or of the current length limit. Each case label is a full tag (field number &lt;&lt; 3
    /// | wire type), so a known field that arrives with an unexpected wire type falls to default
    /// and is kept as unknown instead of being misread. Values are assigned, not accumulated, so a
    /// field seen twice keeps the last value, and fields absent from the stream keep whatever this
    /// instance already held.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Reads the field's payload according to its wire type and stores it, so WriteTo can
            // emit it again; either way the stream position moves past the field.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          // Tag 10 is field 1 with wire type 2; ReadString decodes the UTF-8 payload that follows
          // its length prefix.
          case 10: {
            OrderAlgo = input.ReadString();
            break;
          }
          case 18: {
            StartTime = input.ReadString();
            break;
          }
          case 26: {
            EndTime = input.ReadString();
            break;
          }
          // Tag 33 is field 4 with wire type 1, read as eight little-endian bytes.
          case 33: {
            ParticipationRate = input.ReadDouble();
            break;
          }
          case 40: {
            Style = input.ReadInt32();
            break;
          }
          case 48: {
            AmAuctionFlag = input.ReadBool();
            break;
          }
          case 56: {
            CloseAuctionFlag = input.ReadBool();
            break;
          }
          case 64: {
            CountEligibleVolumeLimitPrice = input.ReadBool();
            break;
          }
          case 72: {
            DisplayOrderSize = input.ReadInt64();
            break;
          }
          case 81: {
            RatioOfRandom = input.ReadDouble();
            break;
          }
          case 88: {
            MinTradeInetrval = input.ReadInt32();
            break;
          }
          case 96: {
            BuyOnUpLimit = input.ReadBool();
            break;
          }
          case 104: {
            SellOnUpLimit = input.ReadBool();
            break;
          }
          case 112: {
            BuyOnDownLimit = input.ReadBool();
            break;
          }
          case 120: {
            SellOnDownLimit = input.ReadBool();
            break;
          }
          // Case labels compare the decoded tag value, not raw bytes: the two bytes 128, 1 decode
          // to 128 here.
          case 128: {
            CustomizedMinute = input.ReadInt32();
            break;
          }
          case 137: {
            CustomizedPctOfPx = input.ReadDouble();
            break;
          }
          case 145: {
            CancelRate = input.ReadDouble();
            break;
          }
          case 152: {
            ConditionControl = input.ReadBool();
            break;
          }
          case 162: {
            ReferenceIndex = input.ReadString();
            break;
          }
          case 168: {
            TradingCondition = input.ReadInt32();
            break;
          }
          case 176: {
            IsAbsolutePx = input.ReadBool();
            break;
          }
          case 185: {
            RefPrice = input.ReadDouble();
            break;
          }
          case 193: {
            RelativePriceLimitOffset = input.ReadDouble();
            break;
          }
          case 202: {
            PxType = input.ReadString();
            break;
          }
          case 208: {
            AutoPauseResume = input.ReadBool();
            break;
          }
          case 216: {
            EligibleToTrading = input.ReadBool();
            break;
          }
          case 224: {
            IsFromUi = input.ReadBool();
            break;
          }
          case 232: {
            RiskControl = input.ReadBool();
            break;
          }
          case 240: {
            EnableBasketOrder = input.ReadBool();
            break;
          }
          case 249: {
            CompleteRate = input.ReadDouble();
            break;
          }
          // 257 is field 32 as a double; WriteTo emits this tag as the bytes 129, 2.
          case 257: {
            Exposure = input.ReadDouble();
            break;
          }
          // 266 is string field 33. Any other tag value, including ones above 266, falls to the
          // default case.
          case 266: {
            ExtendParam = input.ReadString();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
