#pragma warning disable 1591, 0612, 3021
#region Designer generated code
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace com.cytatix.jalratra.common.netcomm.proto {
  #region Messages
  /// <summary>
  /// Holds one symbol's running limit quantities, their ratios, LimitSize1, MinOrderTime and
  /// LimitType as eight proto3 scalar fields. All of them are value types or an immutable string,
  /// so the instance has no nested mutable state.
  /// </summary>
  public sealed class MonRunningLimitOrderQtyRatio : pb::IMessage<MonRunningLimitOrderQtyRatio> {
    /// <summary>
    /// The factory lambda gives every parse a fresh, empty instance, which
    /// MergeFrom(CodedInputStream) then fills in.
    /// </summary>
    private static readonly pb::MessageParser<MonRunningLimitOrderQtyRatio> _parser = new pb::MessageParser<MonRunningLimitOrderQtyRatio>(() => new MonRunningLimitOrderQtyRatio());
    /// <summary>
    /// Stays null until a tag this class does not handle is read. The unknown fields are then kept
    /// here so that WriteTo can emit them again unchanged.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MonRunningLimitOrderQtyRatio> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::Reflection.MessageDescriptor Descriptor {
      // Looks up this message by its position in the MarketdataReflection file descriptor. The
      // index must match this message's place in that descriptor's message list.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.MarketdataReflection.Descriptor.MessageTypes[7]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pb::Reflection.MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MonRunningLimitOrderQtyRatio() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MonRunningLimitOrderQtyRatio(MonRunningLimitOrderQtyRatio other) : this() {
      // Plain assignment is enough for every field here, because doubles, longs and enums are
      // copied by value and strings cannot be changed. Only the unknown-field set needs a real
      // clone.
      mdSymbol_ = other.mdSymbol_;
      sumRunningLimitOrderQty_ = other.sumRunningLimitOrderQty_;
      sumRunningLimitUnfilledQty_ = other.sumRunningLimitUnfilledQty_;
      limitSize1_ = other.limitSize1_;
      sumRunningLimitOrderQtyRatio_ = other.sumRunningLimitOrderQtyRatio_;
      sumRunningLimitUnfilledQtyRatio_ = other.sumRunningLimitUnfilledQtyRatio_;
      minOrderTime_ = other.minOrderTime_;
      limitType_ = other.limitType_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MonRunningLimitOrderQtyRatio Clone() {
      return new MonRunningLimitOrderQtyRatio(this);
    }

    /// <summary>Field number for the "md_symbol" field.</summary>
    public const int MdSymbolFieldNumber = 1;
    /// <summary>
    /// Starts as an empty string rather than null, and the setter throws on null. Every
    /// MdSymbol.Length check below therefore runs safely.
    /// </summary>
    private string mdSymbol_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string MdSymbol {
      get { return mdSymbol_; }
      set {
        mdSymbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "sum_running_limit_order_qty" field.</summary>
    public const int SumRunningLimitOrderQtyFieldNumber = 2;
    private double sumRunningLimitOrderQty_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double SumRunningLimitOrderQty {
      get { return sumRunningLimitOrderQty_; }
      set {
        sumRunningLimitOrderQty_ = value;
      }
    }

    /// <summary>Field number for the "sum_running_limit_unfilled_qty" field.</summary>
    public const int SumRunningLimitUnfilledQtyFieldNumber = 3;
    private double sumRunningLimitUnfilledQty_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double SumRunningLimitUnfilledQty {
      get { return sumRunningLimitUnfilledQty_; }
      set {
        sumRunningLimitUnfilledQty_ = value;
      }
    }

    /// <summary>Field number for the "limit_size1" field.</summary>
    public const int LimitSize1FieldNumber = 4;
    private double limitSize1_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double LimitSize1 {
      get { return limitSize1_; }
      set {
        limitSize1_ = value;
      }
    }

    /// <summary>Field number for the "sum_running_limit_order_qty_ratio" field.</summary>
    public const int SumRunningLimitOrderQtyRatioFieldNumber = 5;
    private double sumRunningLimitOrderQtyRatio_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double SumRunningLimitOrderQtyRatio {
      get { return sumRunningLimitOrderQtyRatio_; }
      set {
        sumRunningLimitOrderQtyRatio_ = value;
      }
    }

    /// <summary>Field number for the "sum_running_limit_unfilled_qty_ratio" field.</summary>
    public const int SumRunningLimitUnfilledQtyRatioFieldNumber = 6;
    private double sumRunningLimitUnfilledQtyRatio_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double SumRunningLimitUnfilledQtyRatio {
      get { return sumRunningLimitUnfilledQtyRatio_; }
      set {
        sumRunningLimitUnfilledQtyRatio_ = value;
      }
    }

    /// <summary>Field number for the "min_order_time" field.</summary>
    public const int MinOrderTimeFieldNumber = 7;
    private long minOrderTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long MinOrderTime {
      get { return minOrderTime_; }
      set {
        minOrderTime_ = value;
      }
    }

    /// <summary>Field number for the "limit_type" field.</summary>
    public const int LimitTypeFieldNumber = 8;
    /// <summary>
    /// LimitUnknown is the default that counts as unset, so WriteTo, CalculateSize, GetHashCode and
    /// MergeFrom(other) all skip it.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.LimitType limitType_ = global::com.cytatix.jalratra.common.netcomm.proto.LimitType.LimitUnknown;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.LimitType LimitType {
      get { return limitType_; }
      set {
        limitType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as MonRunningLimitOrderQtyRatio);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MonRunningLimitOrderQtyRatio other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (MdSymbol != other.MdSymbol) return false;
      // The doubles are compared by their bits, not with ==. A NaN equals a NaN with the same bit
      // pattern, while 0.0 and -0.0 count as different.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(SumRunningLimitOrderQty, other.SumRunningLimitOrderQty)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(SumRunningLimitUnfilledQty, other.SumRunningLimitUnfilledQty)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(LimitSize1, other.LimitSize1)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(SumRunningLimitOrderQtyRatio, other.SumRunningLimitOrderQtyRatio)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(SumRunningLimitUnfilledQtyRatio, other.SumRunningLimitUnfilledQtyRatio)) return false;
      if (MinOrderTime != other.MinOrderTime) return false;
      if (LimitType != other.LimitType) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only the non-default fields. A message with every field unset and
      // no unknown fields hashes to 1. Equal messages compare the same fields, so they always get
      // equal hashes.
      int hash = 1;
      if (MdSymbol.Length != 0) hash ^= MdSymbol.GetHashCode();
      if (SumRunningLimitOrderQty != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(SumRunningLimitOrderQty);
      if (SumRunningLimitUnfilledQty != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(SumRunningLimitUnfilledQty);
      if (LimitSize1 != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(LimitSize1);
      if (SumRunningLimitOrderQtyRatio != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(SumRunningLimitOrderQtyRatio);
      if (SumRunningLimitUnfilledQtyRatio != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(SumRunningLimitUnfilledQtyRatio);
      if (MinOrderTime != 0L) hash ^= MinOrderTime.GetHashCode();
      if (LimitType != global::com.cytatix.jalratra.common.netcomm.proto.LimitType.LimitUnknown) hash ^= LimitType.GetHashCode();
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
      // Each raw tag is (field number << 3) | wire type. For example, 10 = (1<<3)|2 is a
      // length-delimited string, 17 = (2<<3)|1 is an 8-byte double, and 56 = (7<<3)|0 is a varint.
      // Default values are skipped. Because -0.0 compares equal to 0D, a -0.0 is also skipped and
      // reads back as 0.0.
      if (MdSymbol.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(MdSymbol);
      }
      if (SumRunningLimitOrderQty != 0D) {
        output.WriteRawTag(17);
        output.WriteDouble(SumRunningLimitOrderQty);
      }
      if (SumRunningLimitUnfilledQty != 0D) {
        output.WriteRawTag(25);
        output.WriteDouble(SumRunningLimitUnfilledQty);
      }
      if (LimitSize1 != 0D) {
        output.WriteRawTag(33);
        output.WriteDouble(LimitSize1);
      }
      if (SumRunningLimitOrderQtyRatio != 0D) {
        output.WriteRawTag(41);
        output.WriteDouble(SumRunningLimitOrderQtyRatio);
      }
      if (SumRunningLimitUnfilledQtyRatio != 0D) {
        output.WriteRawTag(49);
        output.WriteDouble(SumRunningLimitUnfilledQtyRatio);
      }
      if (MinOrderTime != 0L) {
        output.WriteRawTag(56);
        output.WriteInt64(MinOrderTime);
      }
      if (LimitType != global::com.cytatix.jalratra.common.netcomm.proto.LimitType.LimitUnknown) {
        output.WriteRawTag(64);
        output.WriteEnum((int) LimitType);
      }
      // Unknown fields are written after all the known fields.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (MdSymbol.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(MdSymbol);
      }
      if (SumRunningLimitOrderQty != 0D) {
        // One tag byte plus a fixed 8-byte double, whatever the value is.
        size += 1 + 8;
      }
      if (SumRunningLimitUnfilledQty != 0D) {
        size += 1 + 8;
      }
      if (LimitSize1 != 0D) {
        size += 1 + 8;
      }
      if (SumRunningLimitOrderQtyRatio != 0D) {
        size += 1 + 8;
      }
      if (SumRunningLimitUnfilledQtyRatio != 0D) {
        size += 1 + 8;
      }
      if (MinOrderTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(MinOrderTime);
      }
      if (LimitType != global::com.cytatix.jalratra.common.netcomm.proto.LimitType.LimitUnknown) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) LimitType);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MonRunningLimitOrderQtyRatio other) {
      if (other == null) {
        return;
      }
      if (other.MdSymbol.Length != 0) {
        MdSymbol = other.MdSymbol;
      }
      if (other.SumRunningLimitOrderQty != 0D) {
        SumRunningLimitOrderQty = other.SumRunningLimitOrderQty;
      }
      if (other.SumRunningLimitUnfilledQty != 0D) {
        SumRunningLimitUnfilledQty = other.SumRunningLimitUnfilledQty;
      }
      if (other.LimitSize1 != 0D) {
        LimitSize1 = other.LimitSize1;
      }
      if (other.SumRunningLimitOrderQtyRatio != 0D) {
        SumRunningLimitOrderQtyRatio = other.SumRunningLimitOrderQtyRatio;
      }
      if (other.SumRunningLimitUnfilledQtyRatio != 0D) {
        SumRunningLimitUnfilledQtyRatio = other.SumRunningLimitUnfilledQtyRatio;
      }
      if (other.MinOrderTime != 0L) {
        MinOrderTime = other.MinOrderTime;
      }
      if (other.LimitType != global::com.cytatix.jalratra.common.netcomm.proto.LimitType.LimitUnknown) {
        LimitType = other.LimitType;
      }
      // Combines the unknown fields of both messages rather than replacing this one's.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Skips over the whole value of an unrecognized field and keeps it, so a round trip
            // still carries it.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            MdSymbol = input.ReadString();
            break;
          }
          case 17: {
            SumRunningLimitOrderQty = input.ReadDouble();
            break;
          }
          case 25: {
            SumRunningLimitUnfilledQty = input.ReadDouble();
            break;
          }
          case 33: {
            LimitSize1 = input.ReadDouble();
            break;
          }
          case 41: {
            SumRunningLimitOrderQtyRatio = input.ReadDouble();
            break;
          }
          case 49: {
            SumRunningLimitUnfilledQtyRatio = input.ReadDouble();
            break;
          }
          case 56: {
            MinOrderTime = input.ReadInt64();
            break;
          }
          case 64: {
            // Writes the backing field directly with a cast. An enum number that LimitType does
            // not define is kept as its raw integer instead of being rejected.
            limitType_ = (global::com.cytatix.jalratra.common.netcomm.proto.LimitType) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// A request made of a request id, a symbol, a repeated list of int account ids and a SystemType.
  /// The account list is the only mutable nested state in either class.
  /// </summary>
  public sealed class QueryRunningLimitQtyGroupByAccountRequest : pb::IMessage<QueryRunningLimitQtyGroupByAccountRequest> {
    private static readonly pb::MessageParser<QueryRunningLimitQtyGroupByAccountRequest> _parser = new pb::MessageParser<QueryRunningLimitQtyGroupByAccountRequest>(() => new QueryRunningLimitQtyGroupByAccountRequest());
    private pb::UnknownFieldSet _unknownFields;
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<QueryRunningLimitQtyGroupByAccountRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::Reflection.MessageDescriptor Descriptor {
      get { return global::com.cytatix.jalratra.common.netcomm.proto.MarketdataReflection.Descriptor.MessageTypes[8]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pb::Reflection.MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QueryRunningLimitQtyGroupByAccountRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QueryRunningLimitQtyGroupByAccountRequest(QueryRunningLimitQtyGroupByAccountRequest other) : this() {
      requestId_ = other.requestId_;
      mdSymbol_ = other.mdSymbol_;
      // The account list is cloned so that the copy and the original never share one list. Adding
      // to one does not change the other.
      account_ = other.account_.Clone();
      systemType_ = other.systemType_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QueryRunningLimitQtyGroupByAccountRequest Clone() {
      return new QueryRunningLimitQtyGroupByAccountRequest(this);
    }

    /// <summary>Field number for the "request_id" field.</summary>
    public const int RequestIdFieldNumber = 1;
    private long requestId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long RequestId {
      get { return requestId_; }
      set {
        requestId_ = value;
      }
    }

    /// <summary>Field number for the "md_symbol" field.</summary>
    public const int MdSymbolFieldNumber = 2;
    private string mdSymbol_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string MdSymbol {
      get { return mdSymbol_; }
      set {
        mdSymbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "account" field.</summary>
    public const int AccountFieldNumber = 3;
    /// <summary>
    /// Tag 26 = (3&lt;&lt;3)|2 tells the codec to write the whole account list as one packed,
    /// length-delimited block.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_account_codec
        = pb::FieldCodec.ForInt32(26);
    /// <summary>
    /// The list is readonly and has no setter. Callers change it through the Account property, for
    /// example with Add or Clear.
    /// </summary>
    private readonly pbc::RepeatedField<int> account_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> Account {
      get { return account_; }
    }

    /// <summary>Field number for the "system_type" field.</summary>
    public const int SystemTypeFieldNumber = 4;
    /// <summary>
    /// SystemUnknown is the unset default and is skipped everywhere, just like LimitUnknown above.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.SystemType systemType_ = global::com.cytatix.jalratra.common.netcomm.proto.SystemType.SystemUnknown;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.SystemType SystemType {
      get { return systemType_; }
      set {
        systemType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as QueryRunningLimitQtyGroupByAccountRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(QueryRunningLimitQtyGroupByAccountRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (RequestId != other.RequestId) return false;
      if (MdSymbol != other.MdSymbol) return false;
      // The lists are equal only when their counts and their elements in order all match.
      if(!account_.Equals(other.account_)) return false;
      if (SystemType != other.SystemType) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (RequestId != 0L) hash ^= RequestId.GetHashCode();
      if (MdSymbol.Length != 0) hash ^= MdSymbol.GetHashCode();
      // The list's hash is always mixed in, even when the list is empty.
      hash ^= account_.GetHashCode();
      if (SystemType != global::com.cytatix.jalratra.common.netcomm.proto.SystemType.SystemUnknown) hash ^= SystemType.GetHashCode();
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
      if (RequestId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(RequestId);
      }
      if (MdSymbol.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(MdSymbol);
      }
      // Writes nothing for an empty list. Otherwise it writes tag 26, the payload length, then
      // each value as a varint. For example, accounts [1, 300] take 1 + 2 = 3 payload bytes, which
      // makes 1 + 1 + 3 = 5 bytes in total.
      account_.WriteTo(output, _repeated_account_codec);
      if (SystemType != global::com.cytatix.jalratra.common.netcomm.proto.SystemType.SystemUnknown) {
        output.WriteRawTag(32);
        output.WriteEnum((int) SystemType);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (RequestId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RequestId);
      }
      if (MdSymbol.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(MdSymbol);
      }
      // Includes the tag, the length prefix and the varint payload, so the [1, 300] example counts
      // as 5 here too, matching WriteTo.
      size += account_.CalculateSize(_repeated_account_codec);
      if (SystemType != global::com.cytatix.jalratra.common.netcomm.proto.SystemType.SystemUnknown) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) SystemType);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(QueryRunningLimitQtyGroupByAccountRequest other) {
      if (other == null) {
        return;
      }
      if (other.RequestId != 0L) {
        RequestId = other.RequestId;
      }
      if (other.MdSymbol.Length != 0) {
        MdSymbol = other.MdSymbol;
      }
      // Account ids are appended, not replaced. Merging other [1] into this [2] gives [2, 1], and
      // any duplicates are kept.
      account_.Add(other.account_);
      if (other.SystemType != global::com.cytatix.jalratra.common.netcomm.proto.SystemType.SystemUnknown) {
        SystemType = other.SystemType;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            RequestId = input.ReadInt64();
            break;
          }
          case 18: {
            MdSymbol = input.ReadString();
            break;
          }
          // Accepts both the packed form, tag 26, and the unpacked form, tag 24 = (3<<3)|0. Both
          // append to the existing list.
          case 26:
          case 24: {
            account_.AddEntriesFrom(input, _repeated_account_codec);
            break;
          }
          case 32: {
            // As with LimitType above, a SystemType number that the enum does not define is kept
            // as its raw integer.
            systemType_ = (global::com.cytatix.jalratra.common.netcomm.proto.SystemType) input.ReadEnum();
            break;
          }
        }
      }
    }
  }
  #endregion
}
#endregion Designer generated code
