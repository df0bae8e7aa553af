#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {

  /// <summary>
  /// MarkeData相关
  /// </summary>
  public sealed class CommonSecurityMarketDataInfo : pb::IMessage<CommonSecurityMarketDataInfo> {
    /// <summary>
    /// Shared by every parse; the factory lambda gives each parse a fresh empty instance, so parsed
    /// messages never share state.
    /// </summary>
    private static readonly pb::MessageParser<CommonSecurityMarketDataInfo> _parser = new pb::MessageParser<CommonSecurityMarketDataInfo>(() => new CommonSecurityMarketDataInfo());
    /// <summary>
    /// Holds wire data whose tags this class does not handle; it stays null until such a tag is
    /// read, which is why every user of it checks for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<CommonSecurityMarketDataInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Finds the reflection descriptor by its position, 74, in QueryReflection's message list, so
      // reflection-based features such as JSON formatting depend on that position naming this
      // type.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryReflection.Descriptor.MessageTypes[74]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CommonSecurityMarketDataInfo() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CommonSecurityMarketDataInfo(CommonSecurityMarketDataInfo other) : this() {
      // Every field is a string or a value type, so a field-by-field copy already makes an
      // independent message; only the unknown-field set needs its own Clone.
      symbolWithSuffix_ = other.symbolWithSuffix_;
      preClose_ = other.preClose_;
      highLimit_ = other.highLimit_;
      lowLimit_ = other.lowLimit_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CommonSecurityMarketDataInfo Clone() {
      return new CommonSecurityMarketDataInfo(this);
    }

    /// <summary>Field number for the "SymbolWithSuffix" field.</summary>
    public const int SymbolWithSuffixFieldNumber = 1;
    /// <summary>
    /// Starts empty rather than null and the setter refuses null, so other members read Length with
    /// no null check; an empty string also means absent on the wire.
    /// </summary>
    private string symbolWithSuffix_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string SymbolWithSuffix {
      get { return symbolWithSuffix_; }
      set {
        // CheckNotNull throws ArgumentNullException for null and otherwise returns the value
        // unchanged.
        symbolWithSuffix_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "PreClose" field.</summary>
    public const int PreCloseFieldNumber = 2;
    private double preClose_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double PreClose {
      get { return preClose_; }
      set {
        preClose_ = value;
      }
    }

    /// <summary>Field number for the "HighLimit" field.</summary>
    public const int HighLimitFieldNumber = 3;
    private double highLimit_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double HighLimit {
      get { return highLimit_; }
      set {
        highLimit_ = value;
      }
    }

    /// <summary>Field number for the "LowLimit" field.</summary>
    public const int LowLimitFieldNumber = 4;
    private double lowLimit_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double LowLimit {
      get { return lowLimit_; }
      set {
        lowLimit_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as-cast turns an object of any other type into null, which the typed overload then
      // reports as unequal.
      return Equals(other as CommonSecurityMarketDataInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(CommonSecurityMarketDataInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (SymbolWithSuffix != other.SymbolWithSuffix) return false;
      // The bitwise comparer compares raw bits, so two NaN values with identical bits count as
      // equal while 0.0 and -0.0 do not, unlike the == operator.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(PreClose, other.PreClose)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(HighLimit, other.HighLimit)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(LowLimit, other.LowLimit)) return false;
      // Two messages that match in every known field still differ if they carried different
      // unrecognised wire data.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-default field; skipping defaults keeps this
      // consistent with Equals, since equal messages have the same non-default fields.
      int hash = 1;
      if (SymbolWithSuffix.Length != 0) hash ^= SymbolWithSuffix.GetHashCode();
      if (PreClose != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(PreClose);
      if (HighLimit != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(HighLimit);
      if (LowLimit != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(LowLimit);
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces JSON text of the message for logs and debugging, not for the wire format.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are emitted only when non-default, so a freshly constructed message with no unknown
      // fields writes zero bytes.
      if (SymbolWithSuffix.Length != 0) {
        // Tag 10 is field 1 shifted left three bits plus wire type 2, length-delimited: 1*8+2.
        output.WriteRawTag(10);
        output.WriteString(SymbolWithSuffix);
      }
      if (PreClose != 0D) {
        // Tag 17 is field 2 with wire type 1, fixed 64-bit: 2*8+1; likewise 25 and 33 below are
        // fields 3 and 4.
        output.WriteRawTag(17);
        output.WriteDouble(PreClose);
      }
      if (HighLimit != 0D) {
        output.WriteRawTag(25);
        output.WriteDouble(HighLimit);
      }
      if (LowLimit != 0D) {
        output.WriteRawTag(33);
        output.WriteDouble(LowLimit);
      }
      if (_unknownFields != null) {
        // Unknown fields are written last, after every known field.
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must mirror WriteTo condition for condition; any mismatch makes the size disagree with the
      // bytes actually written.
      int size = 0;
      if (SymbolWithSuffix.Length != 0) {
        // Every tag in this class is below 128, so it fits in one varint byte; ComputeStringSize
        // adds the length prefix, e.g. a three-character ASCII string costs 1 + 1 + 3 = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SymbolWithSuffix);
      }
      if (PreClose != 0D) {
        // One tag byte plus a fixed eight-byte double, whatever the value.
        size += 1 + 8;
      }
      if (HighLimit != 0D) {
        size += 1 + 8;
      }
      if (LowLimit != 0D) {
        size += 1 + 8;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(CommonSecurityMarketDataInfo other) {
      // Merging null is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so merging can never reset a field to empty or zero;
      // e.g. merging a message whose PreClose is 0 leaves this PreClose unchanged.
      if (other.SymbolWithSuffix.Length != 0) {
        SymbolWithSuffix = other.SymbolWithSuffix;
      }
      if (other.PreClose != 0D) {
        PreClose = other.PreClose;
      }
      if (other.HighLimit != 0D) {
        HighLimit = other.HighLimit;
      }
      if (other.LowLimit != 0D) {
        LowLimit = other.LowLimit;
      }
      // Combines both unknown-field sets so unrecognised data from either side is kept.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop; a field that appears twice is
      // simply overwritten, so the last value wins.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Matching is on the whole tag, so any tag not listed below, including a known field
            // number sent with another wire type, is stored here rather than rejected.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            SymbolWithSuffix = input.ReadString();
            break;
          }
          case 17: {
            PreClose = input.ReadDouble();
            break;
          }
          case 25: {
            HighLimit = input.ReadDouble();
            break;
          }
          case 33: {
            LowLimit = input.ReadDouble();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Twelve-field message built on the same read, write, merge and compare pattern as the class
  /// above; its enum fields count as absent at their UnknownDestination or UnknownSecurityStatus
  /// value, just as numbers do at zero.
  /// </summary>
  public sealed class MarginSecurity : pb::IMessage<MarginSecurity> {
    private static readonly pb::MessageParser<MarginSecurity> _parser = new pb::MessageParser<MarginSecurity>(() => new MarginSecurity());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MarginSecurity> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Finds the reflection descriptor by its position, 75, in QueryReflection's message list.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryReflection.Descriptor.MessageTypes[75]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MarginSecurity() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MarginSecurity(MarginSecurity other) : this() {
      // Strings and value types only, so the field copy is independent of the source; the
      // unknown-field set is cloned separately.
      symbolWithSuffix_ = other.symbolWithSuffix_;
      symbol_ = other.symbol_;
      destination_ = other.destination_;
      assetPrice_ = other.assetPrice_;
      tradingDay_ = other.tradingDay_;
      financingRatio_ = other.financingRatio_;
      financingFloatRatio_ = other.financingFloatRatio_;
      financingStatus_ = other.financingStatus_;
      securityRatio_ = other.securityRatio_;
      securityFloatRatio_ = other.securityFloatRatio_;
      securityStatus_ = other.securityStatus_;
      updateTime_ = other.updateTime_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MarginSecurity Clone() {
      return new MarginSecurity(this);
    }

    /// <summary>Field number for the "SymbolWithSuffix" field.</summary>
    public const int SymbolWithSuffixFieldNumber = 1;
    private string symbolWithSuffix_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string SymbolWithSuffix {
      get { return symbolWithSuffix_; }
      set {
        symbolWithSuffix_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Symbol" field.</summary>
    public const int SymbolFieldNumber = 2;
    private string symbol_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Symbol {
      get { return symbol_; }
      set {
        symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Destination" field.</summary>
    public const int DestinationFieldNumber = 3;
    /// <summary>
    /// UnknownDestination is the not-set value: a message holding it skips this field when writing,
    /// hashing and merging.
    /// </summary>
    private ExDestination destination_ = ExDestination.UnknownDestination;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ExDestination Destination {
      get { return destination_; }
      set {
        destination_ = value;
      }
    }

    /// <summary>Field number for the "AssetPrice" field.</summary>
    public const int AssetPriceFieldNumber = 4;
    private double assetPrice_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double AssetPrice {
      get { return assetPrice_; }
      set {
        assetPrice_ = value;
      }
    }

    /// <summary>Field number for the "TradingDay" field.</summary>
    public const int TradingDayFieldNumber = 5;
    /// <summary>
    /// Encoded as a plain int32 varint, so a negative value takes ten bytes on the wire while zero
    /// is not written at all.
    /// </summary>
    private int tradingDay_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TradingDay {
      get { return tradingDay_; }
      set {
        tradingDay_ = value;
      }
    }

    /// <summary>Field number for the "FinancingRatio" field.</summary>
    public const int FinancingRatioFieldNumber = 6;
    private double financingRatio_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double FinancingRatio {
      get { return financingRatio_; }
      set {
        financingRatio_ = value;
      }
    }

    /// <summary>Field number for the "FinancingFloatRatio" field.</summary>
    public const int FinancingFloatRatioFieldNumber = 7;
    private double financingFloatRatio_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double FinancingFloatRatio {
      get { return financingFloatRatio_; }
      set {
        financingFloatRatio_ = value;
      }
    }

    /// <summary>Field number for the "FinancingStatus" field.</summary>
    public const int FinancingStatusFieldNumber = 8;
    /// <summary>
    /// UnknownSecurityStatus is treated as absent here and for SecurityStatus below.
    /// </summary>
    private SecurityStatus financingStatus_ = SecurityStatus.UnknownSecurityStatus;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SecurityStatus FinancingStatus {
      get { return financingStatus_; }
      set {
        financingStatus_ = value;
      }
    }

    /// <summary>Field number for the "SecurityRatio" field.</summary>
    public const int SecurityRatioFieldNumber = 9;
    private double securityRatio_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double SecurityRatio {
      get { return securityRatio_; }
      set {
        securityRatio_ = value;
      }
    }

    /// <summary>Field number for the "SecurityFloatRatio" field.</summary>
    public const int SecurityFloatRatioFieldNumber = 10;
    private double securityFloatRatio_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double SecurityFloatRatio {
      get { return securityFloatRatio_; }
      set {
        securityFloatRatio_ = value;
      }
    }

    /// <summary>Field number for the "SecurityStatus" field.</summary>
    public const int SecurityStatusFieldNumber = 11;
    private SecurityStatus securityStatus_ = SecurityStatus.UnknownSecurityStatus;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SecurityStatus SecurityStatus {
      get { return securityStatus_; }
      set {
        securityStatus_ = value;
      }
    }

    /// <summary>Field number for the "UpdateTime" field.</summary>
    public const int UpdateTimeFieldNumber = 12;
    /// <summary>
    /// Sent as an int64 varint; zero means absent and is never written.
    /// </summary>
    private long updateTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long UpdateTime {
      get { return updateTime_; }
      set {
        updateTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as MarginSecurity);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MarginSecurity other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Strings, enums, ints and the long compare with ==, while the doubles use the bitwise
      // comparer, so NaN and -0.0 follow the rules described for the first class.
      if (SymbolWithSuffix != other.SymbolWithSuffix) return false;
      if (Symbol != other.Symbol) return false;
      if (Destination != other.Destination) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(AssetPrice, other.AssetPrice)) return false;
      if (TradingDay != other.TradingDay) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(FinancingRatio, other.FinancingRatio)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(FinancingFloatRatio, other.FinancingFloatRatio)) return false;
      if (FinancingStatus != other.FinancingStatus) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(SecurityRatio, other.SecurityRatio)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(SecurityFloatRatio, other.SecurityFloatRatio)) return false;
      if (SecurityStatus != other.SecurityStatus) return false;
      if (UpdateTime != other.UpdateTime) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (SymbolWithSuffix.Length != 0) hash ^= SymbolWithSuffix.GetHashCode();
      if (Symbol.Length != 0) hash ^= Symbol.GetHashCode();
      // Enum values hash through their enum GetHashCode and are skipped only at their unknown
      // default.
      if (Destination != ExDestination.UnknownDestination) hash ^= Destination.GetHashCode();
      if (AssetPrice != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(AssetPrice);
      if (TradingDay != 0) hash ^= TradingDay.GetHashCode();
      if (FinancingRatio != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(FinancingRatio);
      if (FinancingFloatRatio != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(FinancingFloatRatio);
      if (FinancingStatus != SecurityStatus.UnknownSecurityStatus) hash ^= FinancingStatus.GetHashCode();
      if (SecurityRatio != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(SecurityRatio);
      if (SecurityFloatRatio != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(SecurityFloatRatio);
      if (SecurityStatus != SecurityStatus.UnknownSecurityStatus) hash ^= SecurityStatus.GetHashCode();
      if (UpdateTime != 0L) hash ^= UpdateTime.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (SymbolWithSuffix.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(SymbolWithSuffix);
      }
      if (Symbol.Length != 0) {
        // Tag 18 is field 2 with wire type 2: 2*8+2.
        output.WriteRawTag(18);
        output.WriteString(Symbol);
      }
      if (Destination != ExDestination.UnknownDestination) {
        // Tag 24 is field 3 with wire type 0, varint; the enum is sent as its integer value.
        output.WriteRawTag(24);
        output.WriteEnum((int) Destination);
      }
      if (AssetPrice != 0D) {
        // Tag 33 is field 4 with wire type 1: 4*8+1.
        output.WriteRawTag(33);
        output.WriteDouble(AssetPrice);
      }
      if (TradingDay != 0) {
        // Tag 40 is field 5 with wire type 0: 5*8+0.
        output.WriteRawTag(40);
        output.WriteInt32(TradingDay);
      }
      if (FinancingRatio != 0D) {
        // Tag 49 is field 6 with wire type 1; 57 below is field 7 the same way.
        output.WriteRawTag(49);
        output.WriteDouble(FinancingRatio);
      }
      if (FinancingFloatRatio != 0D) {
        output.WriteRawTag(57);
        output.WriteDouble(FinancingFloatRatio);
      }
      if (FinancingStatus != SecurityStatus.UnknownSecurityStatus) {
        // Tag 64 is field 8 with wire type 0: 8*8+0.
        output.WriteRawTag(64);
        output.WriteEnum((int) FinancingStatus);
      }
      if (SecurityRatio != 0D) {
        // Tag 73 is field 9 with wire type 1; 81 below is field 10 the same way.
        output.WriteRawTag(73);
        output.WriteDouble(SecurityRatio);
      }
      if (SecurityFloatRatio != 0D) {
        output.WriteRawTag(81);
        output.WriteDouble(SecurityFloatRatio);
      }
      if (SecurityStatus != SecurityStatus.UnknownSecurityStatus) {
        // Tag 88 is field 11 with wire type 0: 11*8+0.
        output.WriteRawTag(88);
        output.WriteEnum((int) SecurityStatus);
      }
      if (UpdateTime != 0L) {
        // Tag 96 is field 12 with wire type 0: 12*8+0.
        output.WriteRawTag(96);
        output.WriteInt64(UpdateTime);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (SymbolWithSuffix.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SymbolWithSuffix);
      }
      if (Symbol.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Symbol);
      }
      if (Destination != ExDestination.UnknownDestination) {
        // ComputeEnumSize gives the varint length of the integer value, e.g. any value from 1 to
        // 127 takes one byte, so two bytes with the tag.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Destination);
      }
      if (AssetPrice != 0D) {
        size += 1 + 8;
      }
      if (TradingDay != 0) {
        // Varint length depends on the value: 300 needs two bytes, so 1 + 2 = 3, while any
        // negative value needs ten, so 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TradingDay);
      }
      if (FinancingRatio != 0D) {
        size += 1 + 8;
      }
      if (FinancingFloatRatio != 0D) {
        size += 1 + 8;
      }
      if (FinancingStatus != SecurityStatus.UnknownSecurityStatus) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) FinancingStatus);
      }
      if (SecurityRatio != 0D) {
        size += 1 + 8;
      }
      if (SecurityFloatRatio != 0D) {
        size += 1 + 8;
      }
      if (SecurityStatus != SecurityStatus.UnknownSecurityStatus) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) SecurityStatus);
      }
      if (UpdateTime != 0L) {
        // A varint int64 takes one to ten bytes depending on magnitude, ten for any negative
        // value.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(UpdateTime);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MarginSecurity other) {
      // Merging null is a no-op; every non-default field of other then overwrites the matching
      // field here.
      if (other == null) {
        return;
      }
      if (other.SymbolWithSuffix.Length != 0) {
        SymbolWithSuffix = other.SymbolWithSuffix;
      }
      if (other.Symbol.Length != 0) {
        Symbol = other.Symbol;
      }
      if (other.Destination != ExDestination.UnknownDestination) {
        Destination = other.Destination;
      }
      if (other.AssetPrice != 0D) {
        AssetPrice = other.AssetPrice;
      }
      if (other.TradingDay != 0) {
        TradingDay = other.TradingDay;
      }
      if (other.FinancingRatio != 0D) {
        FinancingRatio = other.FinancingRatio;
      }
      if (other.FinancingFloatRatio != 0D) {
        FinancingFloatRatio = other.FinancingFloatRatio;
      }
      if (other.FinancingStatus != SecurityStatus.UnknownSecurityStatus) {
        FinancingStatus = other.FinancingStatus;
      }
      if (other.SecurityRatio != 0D) {
        SecurityRatio = other.SecurityRatio;
      }
      if (other.SecurityFloatRatio != 0D) {
        SecurityFloatRatio = other.SecurityFloatRatio;
      }
      if (other.SecurityStatus != SecurityStatus.UnknownSecurityStatus) {
        SecurityStatus = other.SecurityStatus;
      }
      if (other.UpdateTime != 0L) {
        UpdateTime = other.UpdateTime;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads tag by tag until ReadTag returns 0; a repeated field keeps its last value.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            SymbolWithSuffix = input.ReadString();
            break;
          }
          case 18: {
            Symbol = input.ReadString();
            break;
          }
          case 24: {
            // Assigns the backing field through a cast, so an integer that ExDestination does not
            // name is kept as that raw value rather than rejected.
            destination_ = (global::com.cytatix.jalratra.common.netcomm.proto.ExDestination) input.ReadEnum();
            break;
          }
          case 33: {
            AssetPrice = input.ReadDouble();
            break;
          }
          case 40: {
            TradingDay = input.ReadInt32();
            break;
          }
          case 49: {
            FinancingRatio = input.ReadDouble();
            break;
          }
          case 57: {
            FinancingFloatRatio = input.ReadDouble();
            break;
          }
          case 64: {
            // Same direct cast as Destination; an unnamed SecurityStatus integer survives and is
            // written back unchanged.
            financingStatus_ = (global::com.cytatix.jalratra.common.netcomm.proto.SecurityStatus) input.ReadEnum();
            break;
          }
          case 73: {
            SecurityRatio = input.ReadDouble();
            break;
          }
          case 81: {
            SecurityFloatRatio = input.ReadDouble();
            break;
          }
          case 88: {
            // Same direct cast; the raw enum value is kept even when SecurityStatus has no member
            // for it.
            securityStatus_ = (global::com.cytatix.jalratra.common.netcomm.proto.SecurityStatus) input.ReadEnum();
            break;
          }
          case 96: {
            UpdateTime = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
