/*
 * Holds one ETF record as a protocol buffers message: fund and symbol identifiers, an exchange
 * destination, a lot size, cash and NAV figures, trading days, two limits, a repeated list of
 * ETFLeg messages and four flags. Data enters through the property setters or
 * MergeFrom(CodedInputStream), which the static Parser drives, and leaves through WriteTo, whose
 * byte count CalculateSize must predict exactly. Every scalar left at its default (empty string,
 * zero, false or the Unknown enum member) is skipped when writing, sizing, hashing and merging, so
 * on the wire a default value and an unset field look the same. Tags this class does not recognize
 * are kept in _unknownFields and written back after the known fields, so they survive a read-write
 * round trip.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {
  /// <summary>ETF</summary>
  public sealed class ETF : pb::IMessage<ETF> {
    /// <summary>
    /// Parser builds an empty ETF through this factory and then fills it from the input, so each
    /// parse yields a fresh instance.
    /// </summary>
    private static readonly pb::MessageParser<ETF> _parser = new pb::MessageParser<ETF>(() => new ETF());
    /// <summary>
    /// Holds fields whose tags this class does not recognize; it stays null until
    /// MergeFrom(CodedInputStream) meets such a tag, and every member that reads it checks for null
    /// first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>
    /// Static entry point for reading ETF instances from bytes or streams.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ETF> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Returns the entry at position 77 in the MessageTypes list of QueryReflection's descriptor,
      // so reordering messages in that descriptor would change which entry comes back.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryReflection.Descriptor.MessageTypes[77]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ETF() {
    }
    /// <summary>
    /// Copy constructor: strings and enums can be shared because they are immutable or values,
    /// while legs_ gets its own list through Clone, so adding or removing legs on the copy leaves
    /// the source list unchanged; unknown fields are cloned as well.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ETF(ETF other) : this() {
      fundIdWithSuffix_ = other.fundIdWithSuffix_;
      fundId_ = other.fundId_;
      symbolWithSuffix_ = other.symbolWithSuffix_;
      symbol_ = other.symbol_;
      destination_ = other.destination_;
      lotSize_ = other.lotSize_;
      maxCashRatio_ = other.maxCashRatio_;
      status_ = other.status_;
      estimatedCashComponent_ = other.estimatedCashComponent_;
      preNAV_ = other.preNAV_;
      preNAVPerCU_ = other.preNAVPerCU_;
      preCashComponent_ = other.preCashComponent_;
      preTradingDay_ = other.preTradingDay_;
      tradingDay_ = other.tradingDay_;
      szCreationLimit_ = other.szCreationLimit_;
      szRedemptionLimit_ = other.szRedemptionLimit_;
      legs_ = other.legs_.Clone();
      updateTime_ = other.updateTime_;
      publish_ = other.publish_;
      enableTrading_ = other.enableTrading_;
      crossMarket_ = other.crossMarket_;
      sendLegsBack_ = other.sendLegsBack_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ETF Clone() {
      // Goes through the copy constructor, so the legs and unknown fields come along.
      return new ETF(this);
    }

    /// <summary>Field number for the "FundIdWithSuffix" field.</summary>
    public const int FundIdWithSuffixFieldNumber = 1;
    /// <summary>
    /// Starts as an empty string, which is also how an absent field 1 reads; the setter throws
    /// ArgumentNullException on null, so the Length checks in WriteTo, CalculateSize, GetHashCode
    /// and MergeFrom never meet null.
    /// </summary>
    private string fundIdWithSuffix_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string FundIdWithSuffix {
      get { return fundIdWithSuffix_; }
      set {
        fundIdWithSuffix_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "FundId" field.</summary>
    public const int FundIdFieldNumber = 2;
    /// <summary>
    /// Same empty-string default and null check as FundIdWithSuffix.
    /// </summary>
    private string fundId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string FundId {
      get { return fundId_; }
      set {
        fundId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "SymbolWithSuffix" field.</summary>
    public const int SymbolWithSuffixFieldNumber = 3;
    /// <summary>
    /// Same empty-string default and null check as FundIdWithSuffix.
    /// </summary>
    private string symbolWithSuffix_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string SymbolWithSuffix {
      get { return symbolWithSuffix_; }
      set {
        symbolWithSuffix_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Symbol" field.</summary>
    public const int SymbolFieldNumber = 4;
    /// <summary>
    /// Same empty-string default and null check as FundIdWithSuffix.
    /// </summary>
    private string symbol_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Symbol {
      get { return symbol_; }
      set {
        symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Destination" field.</summary>
    public const int DestinationFieldNumber = 5;
    /// <summary>
    /// UnknownDestination is both the initial value and the value treated as unset: it is never
    /// written, hashed or merged.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.ExDestination destination_ = global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.ExDestination Destination {
      get { return destination_; }
      set {
        destination_ = value;
      }
    }

    /// <summary>Field number for the "LotSize" field.</summary>
    public const int LotSizeFieldNumber = 6;
    /// <summary>
    /// Zero counts as unset for this and every other numeric field: a LotSize of 0 is not written,
    /// and a reader falls back to the same 0 default.
    /// </summary>
    private long lotSize_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long LotSize {
      get { return lotSize_; }
      set {
        lotSize_ = value;
      }
    }

    /// <summary>Field number for the "MaxCashRatio" field.</summary>
    public const int MaxCashRatioFieldNumber = 7;
    /// <summary>
    /// Doubles travel as fixed eight-byte values (wire type 1); a value equal to 0.0 is skipped on
    /// write.
    /// </summary>
    private double maxCashRatio_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double MaxCashRatio {
      get { return maxCashRatio_; }
      set {
        maxCashRatio_ = value;
      }
    }

    /// <summary>Field number for the "Status" field.</summary>
    public const int StatusFieldNumber = 8;
    /// <summary>
    /// Follows the same rule as Destination: UnknownEtfcreationRedeptionStatus is the default and
    /// is never written.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.ETFCreationRedeptionStatus status_ = global::com.cytatix.jalratra.common.netcomm.proto.ETFCreationRedeptionStatus.UnknownEtfcreationRedeptionStatus;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.ETFCreationRedeptionStatus Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "EstimatedCashComponent" field.</summary>
    public const int EstimatedCashComponentFieldNumber = 9;
    private double estimatedCashComponent_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double EstimatedCashComponent {
      get { return estimatedCashComponent_; }
      set {
        estimatedCashComponent_ = value;
      }
    }

    /// <summary>Field number for the "PreNAV" field.</summary>
    public const int PreNAVFieldNumber = 10;
    private double preNAV_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double PreNAV {
      get { return preNAV_; }
      set {
        preNAV_ = value;
      }
    }

    /// <summary>Field number for the "PreNAVPerCU" field.</summary>
    public const int PreNAVPerCUFieldNumber = 11;
    private double preNAVPerCU_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double PreNAVPerCU {
      get { return preNAVPerCU_; }
      set {
        preNAVPerCU_ = value;
      }
    }

    /// <summary>Field number for the "PreCashComponent" field.</summary>
    public const int PreCashComponentFieldNumber = 12;
    private double preCashComponent_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double PreCashComponent {
      get { return preCashComponent_; }
      set {
        preCashComponent_ = value;
      }
    }

    /// <summary>Field number for the "PreTradingDay" field.</summary>
    public const int PreTradingDayFieldNumber = 13;
    /// <summary>
    /// PreTradingDay and TradingDay are int32 varints, so a negative value costs ten bytes on the
    /// wire because it is sign-extended.
    /// </summary>
    private int preTradingDay_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PreTradingDay {
      get { return preTradingDay_; }
      set {
        preTradingDay_ = value;
      }
    }

    /// <summary>Field number for the "TradingDay" field.</summary>
    public const int TradingDayFieldNumber = 14;
    private int tradingDay_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TradingDay {
      get { return tradingDay_; }
      set {
        tradingDay_ = value;
      }
    }

    /// <summary>Field number for the "SzCreationLimit" field.</summary>
    public const int SzCreationLimitFieldNumber = 15;
    private double szCreationLimit_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double SzCreationLimit {
      get { return szCreationLimit_; }
      set {
        szCreationLimit_ = value;
      }
    }

    /// <summary>Field number for the "SzRedemptionLimit" field.</summary>
    public const int SzRedemptionLimitFieldNumber = 16;
    private double szRedemptionLimit_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double SzRedemptionLimit {
      get { return szRedemptionLimit_; }
      set {
        szRedemptionLimit_ = value;
      }
    }

    /// <summary>Field number for the "Legs" field.</summary>
    public const int LegsFieldNumber = 17;
    /// <summary>
    /// Codec for the repeated legs: 138 is the full tag for field 17 with wire type 2 (17 &lt;&lt;
    /// 3 | 2 = 138), and each leg is parsed with ETFLeg.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::com.cytatix.jalratra.common.netcomm.proto.ETFLeg> _repeated_legs_codec
        = pb::FieldCodec.ForMessage(138, global::com.cytatix.jalratra.common.netcomm.proto.ETFLeg.Parser);
    /// <summary>
    /// Readonly with no setter: callers change the legs by adding to or clearing this list, never
    /// by replacing it.
    /// </summary>
    private readonly pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.ETFLeg> legs_ = new pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.ETFLeg>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.ETFLeg> Legs {
      get { return legs_; }
    }

    /// <summary>Field number for the "UpdateTime" field.</summary>
    public const int UpdateTimeFieldNumber = 18;
    /// <summary>
    /// UpdateTime is an int64 varint with field number 18, so its tag needs two bytes.
    /// </summary>
    private long updateTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long UpdateTime {
      get { return updateTime_; }
      set {
        updateTime_ = value;
      }
    }

    /// <summary>Field number for the "Publish" field.</summary>
    public const int PublishFieldNumber = 19;
    /// <summary>
    /// This and the three flags below default to false; only true is written, as one byte after a
    /// two-byte tag.
    /// </summary>
    private bool publish_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Publish {
      get { return publish_; }
      set {
        publish_ = value;
      }
    }

    /// <summary>Field number for the "EnableTrading" field.</summary>
    public const int EnableTradingFieldNumber = 20;
    private bool enableTrading_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool EnableTrading {
      get { return enableTrading_; }
      set {
        enableTrading_ = value;
      }
    }

    /// <summary>Field number for the "CrossMarket" field.</summary>
    public const int CrossMarketFieldNumber = 21;
    private bool crossMarket_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool CrossMarket {
      get { return crossMarket_; }
      set {
        crossMarket_ = value;
      }
    }

    /// <summary>Field number for the "SendLegsBack" field.</summary>
    public const int SendLegsBackFieldNumber = 22;
    private bool sendLegsBack_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool SendLegsBack {
      get { return sendLegsBack_; }
      set {
        sendLegsBack_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // An argument that is not an ETF becomes null through the as cast and so compares unequal.
      return Equals(other as ETF);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ETF other) {
      // Null is never equal, and the same reference returns true before any field is compared.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Strings compare by value through the != operator.
      if (FundIdWithSuffix != other.FundIdWithSuffix) return false;
      if (FundId != other.FundId) return false;
      if (SymbolWithSuffix != other.SymbolWithSuffix) return false;
      if (Symbol != other.Symbol) return false;
      if (Destination != other.Destination) return false;
      if (LotSize != other.LotSize) return false;
      // Doubles compare by bit pattern, so NaN equals a NaN with the same bits while 0.0 and -0.0
      // count as different.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(MaxCashRatio, other.MaxCashRatio)) return false;
      if (Status != other.Status) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(EstimatedCashComponent, other.EstimatedCashComponent)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(PreNAV, other.PreNAV)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(PreNAVPerCU, other.PreNAVPerCU)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(PreCashComponent, other.PreCashComponent)) return false;
      if (PreTradingDay != other.PreTradingDay) return false;
      if (TradingDay != other.TradingDay) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(SzCreationLimit, other.SzCreationLimit)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(SzRedemptionLimit, other.SzRedemptionLimit)) return false;
      // Legs match only when both lists hold equal legs in the same order.
      if(!legs_.Equals(other.legs_)) return false;
      if (UpdateTime != other.UpdateTime) return false;
      if (Publish != other.Publish) return false;
      if (EnableTrading != other.EnableTrading) return false;
      if (CrossMarket != other.CrossMarket) return false;
      if (SendLegsBack != other.SendLegsBack) return false;
      // Unknown fields take part too; two instances that both have none compare equal because
      // Equals(null, null) is true.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each field not at its default, so a default instance
      // hashes to 1 and equal messages give equal hashes.
      int hash = 1;
      if (FundIdWithSuffix.Length != 0) hash ^= FundIdWithSuffix.GetHashCode();
      if (FundId.Length != 0) hash ^= FundId.GetHashCode();
      if (SymbolWithSuffix.Length != 0) hash ^= SymbolWithSuffix.GetHashCode();
      if (Symbol.Length != 0) hash ^= Symbol.GetHashCode();
      if (Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) hash ^= Destination.GetHashCode();
      if (LotSize != 0L) hash ^= LotSize.GetHashCode();
      if (MaxCashRatio != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(MaxCashRatio);
      if (Status != global::com.cytatix.jalratra.common.netcomm.proto.ETFCreationRedeptionStatus.UnknownEtfcreationRedeptionStatus) hash ^= Status.GetHashCode();
      if (EstimatedCashComponent != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(EstimatedCashComponent);
      if (PreNAV != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(PreNAV);
      if (PreNAVPerCU != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(PreNAVPerCU);
      if (PreCashComponent != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(PreCashComponent);
      if (PreTradingDay != 0) hash ^= PreTradingDay.GetHashCode();
      if (TradingDay != 0) hash ^= TradingDay.GetHashCode();
      if (SzCreationLimit != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(SzCreationLimit);
      if (SzRedemptionLimit != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(SzRedemptionLimit);
      // The legs list is hashed whether or not it is empty; two empty lists hash alike.
      hash ^= legs_.GetHashCode();
      if (UpdateTime != 0L) hash ^= UpdateTime.GetHashCode();
      if (Publish != false) hash ^= Publish.GetHashCode();
      if (EnableTrading != false) hash ^= EnableTrading.GetHashCode();
      if (CrossMarket != false) hash ^= CrossMarket.GetHashCode();
      if (SendLegsBack != false) hash ^= SendLegsBack.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON text for logs and debugging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes fields in field-number order, each as its tag bytes followed by its value; fields at
    /// their default are left out entirely.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (FundIdWithSuffix.Length != 0) {
        // Tag 10 is field 1 with wire type 2 (1 << 3 | 2), followed by a varint length and the
        // UTF-8 bytes.
        output.WriteRawTag(10);
        output.WriteString(FundIdWithSuffix);
      }
      if (FundId.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(FundId);
      }
      if (SymbolWithSuffix.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(SymbolWithSuffix);
      }
      if (Symbol.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(Symbol);
      }
      if (Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        // Tag 40 is field 5 with wire type 0 (5 << 3 = 40), so the enum travels as a varint of its
        // numeric value.
        output.WriteRawTag(40);
        output.WriteEnum((int) Destination);
      }
      if (LotSize != 0L) {
        output.WriteRawTag(48);
        output.WriteInt64(LotSize);
      }
      if (MaxCashRatio != 0D) {
        // Tag 57 is field 7 with wire type 1 (7 << 3 | 1), followed by eight little-endian bytes.
        output.WriteRawTag(57);
        output.WriteDouble(MaxCashRatio);
      }
      if (Status != global::com.cytatix.jalratra.common.netcomm.proto.ETFCreationRedeptionStatus.UnknownEtfcreationRedeptionStatus) {
        output.WriteRawTag(64);
        output.WriteEnum((int) Status);
      }
      if (EstimatedCashComponent != 0D) {
        output.WriteRawTag(73);
        output.WriteDouble(EstimatedCashComponent);
      }
      if (PreNAV != 0D) {
        output.WriteRawTag(81);
        output.WriteDouble(PreNAV);
      }
      if (PreNAVPerCU != 0D) {
        output.WriteRawTag(89);
        output.WriteDouble(PreNAVPerCU);
      }
      if (PreCashComponent != 0D) {
        output.WriteRawTag(97);
        output.WriteDouble(PreCashComponent);
      }
      if (PreTradingDay != 0) {
        output.WriteRawTag(104);
        output.WriteInt32(PreTradingDay);
      }
      if (TradingDay != 0) {
        output.WriteRawTag(112);
        output.WriteInt32(TradingDay);
      }
      if (SzCreationLimit != 0D) {
        output.WriteRawTag(121);
        output.WriteDouble(SzCreationLimit);
      }
      if (SzRedemptionLimit != 0D) {
        // Field 16 gives tag 16 << 3 | 1 = 129, which no longer fits in seven bits, so its varint
        // is the two bytes 129 and 1 (0x81, 0x01).
        output.WriteRawTag(129, 1);
        output.WriteDouble(SzRedemptionLimit);
      }
      // Writes each leg as tag 138, a length prefix and the leg's own bytes; an empty list writes
      // nothing.
      legs_.WriteTo(output, _repeated_legs_codec);
      if (UpdateTime != 0L) {
        // Field 18 with wire type 0 gives tag 144, which encodes as the two varint bytes 144 and
        // 1.
        output.WriteRawTag(144, 1);
        output.WriteInt64(UpdateTime);
      }
      if (Publish != false) {
        output.WriteRawTag(152, 1);
        output.WriteBool(Publish);
      }
      if (EnableTrading != false) {
        output.WriteRawTag(160, 1);
        output.WriteBool(EnableTrading);
      }
      if (CrossMarket != false) {
        output.WriteRawTag(168, 1);
        output.WriteBool(CrossMarket);
      }
      if (SendLegsBack != false) {
        output.WriteRawTag(176, 1);
        output.WriteBool(SendLegsBack);
      }
      if (_unknownFields != null) {
        // Unknown fields go last, after all the known ones, so data this class cannot read is
        // still passed on.
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must match WriteTo byte for byte, since each term is tag length plus value length; a
      // change to one method needs the same change in the other.
      int size = 0;
      if (FundIdWithSuffix.Length != 0) {
        // One tag byte plus the string's length prefix and its UTF-8 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(FundIdWithSuffix);
      }
      if (FundId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(FundId);
      }
      if (SymbolWithSuffix.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SymbolWithSuffix);
      }
      if (Symbol.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Symbol);
      }
      if (Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Destination);
      }
      if (LotSize != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(LotSize);
      }
      if (MaxCashRatio != 0D) {
        // One tag byte plus the fixed eight bytes of a double.
        size += 1 + 8;
      }
      if (Status != global::com.cytatix.jalratra.common.netcomm.proto.ETFCreationRedeptionStatus.UnknownEtfcreationRedeptionStatus) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (EstimatedCashComponent != 0D) {
        size += 1 + 8;
      }
      if (PreNAV != 0D) {
        size += 1 + 8;
      }
      if (PreNAVPerCU != 0D) {
        size += 1 + 8;
      }
      if (PreCashComponent != 0D) {
        size += 1 + 8;
      }
      if (PreTradingDay != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PreTradingDay);
      }
      if (TradingDay != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TradingDay);
      }
      if (SzCreationLimit != 0D) {
        size += 1 + 8;
      }
      if (SzRedemptionLimit != 0D) {
        // Field 16 needs a two-byte tag, hence 2 + 8.
        size += 2 + 8;
      }
      size += legs_.CalculateSize(_repeated_legs_codec);
      if (UpdateTime != 0L) {
        // Two tag bytes plus the varint length; for example, an UpdateTime of 300 needs a two-byte
        // varint, so it costs 2 + 2 = 4 bytes.
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(UpdateTime);
      }
      if (Publish != false) {
        // Two tag bytes plus one byte for true.
        size += 2 + 1;
      }
      if (EnableTrading != false) {
        size += 2 + 1;
      }
      if (CrossMarket != false) {
        size += 2 + 1;
      }
      if (SendLegsBack != false) {
        size += 2 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ETF other) {
      if (other == null) {
        return;
      }
      if (other.FundIdWithSuffix.Length != 0) {
        FundIdWithSuffix = other.FundIdWithSuffix;
      }
      if (other.FundId.Length != 0) {
        FundId = other.FundId;
      }
      if (other.SymbolWithSuffix.Length != 0) {
        SymbolWithSuffix = other.SymbolWithSuffix;
      }
      if (other.Symbol.Length != 0) {
        Symbol = other.Symbol;
      }
      if (other.Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        Destination = other.Destination;
      }
      if (other.LotSize != 0L) {
        LotSize = other.LotSize;
      }
      if (other.MaxCashRatio != 0D) {
        MaxCashRatio = other.MaxCashRatio;
      }
      if (other.Status != global::com.cytatix.jalratra.common.netcomm.proto.ETFCreationRedeptionStatus.UnknownEtfcreationRedeptionStatus) {
        Status = other.Status;
      }
      if (other.EstimatedCashComponent != 0D) {
        EstimatedCashComponent = other.EstimatedCashComponent;
      }
      if (other.PreNAV != 0D) {
        PreNAV = other.PreNAV;
      }
      if (other.PreNAVPerCU != 0D) {
        PreNAVPerCU = other.PreNAVPerCU;
      }
      if (other.PreCashComponent != 0D) {
        PreCashComponent = other.PreCashComponent;
      }
      if (other.PreTradingDay != 0) {
        PreTradingDay = other.PreTradingDay;
      }
      if (other.TradingDay != 0) {
        TradingDay = other.TradingDay;
      }
      if (other.SzCreationLimit != 0D) {
        SzCreationLimit = other.SzCreationLimit;
      }
      if (other.SzRedemptionLimit != 0D) {
        SzRedemptionLimit = other.SzRedemptionLimit;
      }
      // Appends other's legs after the existing ones, and duplicates are kept.
      legs_.Add(other.legs_);
      if (other.UpdateTime != 0L) {
        UpdateTime = other.UpdateTime;
      }
      if (other.Publish != false) {
        Publish = other.Publish;
      }
      if (other.EnableTrading != false) {
        EnableTrading = other.EnableTrading;
      }
      if (other.CrossMarket != false) {
        CrossMarket = other.CrossMarket;
      }
      if (other.SendLegsBack != false) {
        SendLegsBack = other.SendLegsBack;
      }
      // Combines both unknown-field sets; the result stays null when both are null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any unrecognized tag, including a known field number sent with an unexpected wire
            // type, is stored in _unknownFields instead of raising an error.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            FundIdWithSuffix = input.ReadString();
            break;
          }
          case 18: {
            FundId = input.ReadString();
            break;
          }
          case 26: {
            SymbolWithSuffix = input.ReadString();
            break;
          }
          case 34: {
            Symbol = input.ReadString();
            break;
          }
          case 40: {
            // The enum is cast straight into the backing field, so a number with no named member
            // is kept as that number rather than rejected.
            destination_ = (global::com.cytatix.jalratra.common.netcomm.proto.ExDestination) input.ReadEnum();
            break;
          }
          case 48: {
            LotSize = input.ReadInt64();
            break;
          }
          case 57: {
            MaxCashRatio = input.ReadDouble();
            break;
          }
          case 64: {
            // Same direct cast as Destination, so unlisted status numbers are kept.
            status_ = (global::com.cytatix.jalratra.common.netcomm.proto.ETFCreationRedeptionStatus) input.ReadEnum();
            break;
          }
          case 73: {
            EstimatedCashComponent = input.ReadDouble();
            break;
          }
          case 81: {
            PreNAV = input.ReadDouble();
            break;
          }
          case 89: {
            PreNAVPerCU = input.ReadDouble();
            break;
          }
          case 97: {
            PreCashComponent = input.ReadDouble();
            break;
          }
          case 104: {
            PreTradingDay = input.ReadInt32();
            break;
          }
          case 112: {
            TradingDay = input.ReadInt32();
            break;
          }
          case 121: {
            SzCreationLimit = input.ReadDouble();
            break;
          }
          // ReadTag returns the decoded varint, so the two-byte tag 129, 1 arrives here as 129.
          case 129: {
            SzRedemptionLimit = input.ReadDouble();
            break;
          }
          case 138: {
            // Reads one length-prefixed leg and appends it to legs_.
            legs_.AddEntriesFrom(input, _repeated_legs_codec);
            break;
          }
          // The two-byte tag 144, 1 likewise decodes to 144.
          case 144: {
            UpdateTime = input.ReadInt64();
            break;
          }
          case 152: {
            Publish = input.ReadBool();
            break;
          }
          case 160: {
            EnableTrading = input.ReadBool();
            break;
          }
          case 168: {
            CrossMarket = input.ReadBool();
            break;
          }
          case 176: {
            SendLegsBack = input.ReadBool();
            break;
          }
        }
      }
    }

  }
}

#endregion Designer generated code
