/*
 * Defines two protobuf message types. OptionStrategy holds a strategy code, a name, a destination,
 * two string fields, a leg count, a days value and a repeated list of OptionStrategyLeg messages.
 * OptionStrategyList wraps a repeated list of OptionStrategy with session, request and status
 * fields. Both types follow one cycle: Parser creates an empty instance that
 * MergeFrom(CodedInputStream) fills tag by tag, and CalculateSize and WriteTo walk the fields in
 * field-number order, skipping any field still at its default. Tags these types do not handle are
 * kept as unknown fields, so a read followed by a write does not lose them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {

/// <summary>
/// Scalar fields start at proto3 defaults: the Unknown enum member, an empty string or zero. A
/// field at its default counts as absent for hashing, sizing, writing and merging, so "set to
/// default" and "never set" cannot be told apart.
/// </summary>
public sealed class OptionStrategy : pb::IMessage<OptionStrategy> {
  /// <summary>
  /// Shared parser whose factory makes an empty OptionStrategy for MergeFrom(CodedInputStream) to
  /// fill. The list codec in OptionStrategyList decodes every nested entry through it.
  /// </summary>
  private static readonly pb::MessageParser<OptionStrategy> _parser = new pb::MessageParser<OptionStrategy>(() => new OptionStrategy());
  /// <summary>
  /// Collects fields read from input whose tags the switch below does not handle. It stays null
  /// until the first such tag, which is why every use checks for null or goes through
  /// UnknownFieldSet helpers that take null.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<OptionStrategy> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 16 picks this type out of the file descriptor's message list. It must match that
    // list's order, or reflection and JSON formatting will describe a different message.
    get { return QueryOptionReflection.Descriptor.MessageTypes[16]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public OptionStrategy() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public OptionStrategy(OptionStrategy other) : this() {
    combStrategyCode_ = other.combStrategyCode_;
    combStrategyName_ = other.combStrategyName_;
    destination_ = other.destination_;
    hasSameExpirationDate_ = other.hasSameExpirationDate_;
    hasSameUnderlyingSecurity_ = other.hasSameUnderlyingSecurity_;
    legCount_ = other.legCount_;
    splitingDaysBeforeExpiration_ = other.splitingDaysBeforeExpiration_;
    legs_ = other.legs_.Clone();
    // UnknownFieldSet.Clone accepts null, so a source with no unknown fields gives a copy with
    // none.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public OptionStrategy Clone() {
    return new OptionStrategy(this);
  }

  /// <summary>Field number for the "comb_strategy_code" field.</summary>
  public const int CombStrategyCodeFieldNumber = 1;
  /// <summary>
  /// The enum default here is what WriteTo, CalculateSize, GetHashCode and MergeFrom test against
  /// to decide whether field 1 is present.
  /// </summary>
  private OptionStrategyType combStrategyCode_ = OptionStrategyType.UnknownOptionStrategyType;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public OptionStrategyType CombStrategyCode {
    get { return combStrategyCode_; }
    set {
      combStrategyCode_ = value;
    }
  }

  /// <summary>Field number for the "comb_strategy_name" field.</summary>
  public const int CombStrategyNameFieldNumber = 2;
  private string combStrategyName_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string CombStrategyName {
    get { return combStrategyName_; }
    set {
      // CheckNotNull throws ArgumentNullException on null, so this field is never null and the
      // Length checks elsewhere cannot fail. Assign an empty string to clear it.
      combStrategyName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "destination" field.</summary>
  public const int DestinationFieldNumber = 3;
  private ExDestination destination_ = ExDestination.UnknownDestination;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ExDestination Destination {
    get { return destination_; }
    set {
      destination_ = value;
    }
  }

  /// <summary>Field number for the "has_same_expiration_date" field.</summary>
  public const int HasSameExpirationDateFieldNumber = 4;
  private string hasSameExpirationDate_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string HasSameExpirationDate {
    get { return hasSameExpirationDate_; }
    set {
      hasSameExpirationDate_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "has_same_underlying_security" field.</summary>
  public const int HasSameUnderlyingSecurityFieldNumber = 5;
  private string hasSameUnderlyingSecurity_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string HasSameUnderlyingSecurity {
    get { return hasSameUnderlyingSecurity_; }
    set {
      hasSameUnderlyingSecurity_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "leg_count" field.</summary>
  public const int LegCountFieldNumber = 6;
  private int legCount_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int LegCount {
    get { return legCount_; }
    set {
      legCount_ = value;
    }
  }

  /// <summary>Field number for the "spliting_days_before_expiration" field.</summary>
  public const int SplitingDaysBeforeExpirationFieldNumber = 7;
  /// <summary>
  /// Sent as an int64 varint under tag 56 (7 &lt;&lt; 3 | 0). Zero is never written, and a negative
  /// value takes ten bytes on the wire.
  /// </summary>
  private long splitingDaysBeforeExpiration_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long SplitingDaysBeforeExpiration {
    get { return splitingDaysBeforeExpiration_; }
    set {
      splitingDaysBeforeExpiration_ = value;
    }
  }

  /// <summary>Field number for the "legs" field.</summary>
  public const int LegsFieldNumber = 8;
  /// <summary>
  /// Tag 66 is field 8 with wire type 2 (8 &lt;&lt; 3 | 2 = 66). Each leg is therefore written as a
  /// length-prefixed nested message and read back with OptionStrategyLeg.Parser.
  /// </summary>
  private static readonly pb::FieldCodec<OptionStrategyLeg> _repeated_legs_codec
      = pb::FieldCodec.ForMessage(66, OptionStrategyLeg.Parser);
  /// <summary>
  /// Readonly, so callers change the contents through Legs but cannot swap the list. Copying,
  /// merging and encoding always work on this one instance.
  /// </summary>
  private readonly pbc::RepeatedField<OptionStrategyLeg> legs_ = new pbc::RepeatedField<OptionStrategyLeg>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<OptionStrategyLeg> Legs {
    get { return legs_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    // A null argument or one of another type becomes null through 'as', which the typed overload
    // reports as not equal.
    return Equals(other as OptionStrategy);
  }

  /// <summary>
  /// Compares field by field in declaration order and returns at the first difference. Legs are
  /// compared element by element in order, and unknown fields also count, so two messages that
  /// differ only in unrecognized input are unequal.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(OptionStrategy other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (CombStrategyCode != other.CombStrategyCode) return false;
    if (CombStrategyName != other.CombStrategyName) return false;
    if (Destination != other.Destination) return false;
    if (HasSameExpirationDate != other.HasSameExpirationDate) return false;
    if (HasSameUnderlyingSecurity != other.HasSameUnderlyingSecurity) return false;
    if (LegCount != other.LegCount) return false;
    if (SplitingDaysBeforeExpiration != other.SplitingDaysBeforeExpiration) return false;
    if(!legs_.Equals(other.legs_)) return false;
    // The static object.Equals treats two null unknown-field sets as equal, and a null set against
    // a non-null one as unequal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1 and XORs in only non-default scalars, matching the default-means-absent rule.
    // Two messages that Equals finds equal therefore produce the same hash.
    int hash = 1;
    if (CombStrategyCode != OptionStrategyType.UnknownOptionStrategyType) hash ^= CombStrategyCode.GetHashCode();
    if (CombStrategyName.Length != 0) hash ^= CombStrategyName.GetHashCode();
    if (Destination != ExDestination.UnknownDestination) hash ^= Destination.GetHashCode();
    if (HasSameExpirationDate.Length != 0) hash ^= HasSameExpirationDate.GetHashCode();
    if (HasSameUnderlyingSecurity.Length != 0) hash ^= HasSameUnderlyingSecurity.GetHashCode();
    if (LegCount != 0) hash ^= LegCount.GetHashCode();
    if (SplitingDaysBeforeExpiration != 0L) hash ^= SplitingDaysBeforeExpiration.GetHashCode();
    hash ^= legs_.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Produces the JSON form for logs and debugging, built from the descriptor looked up above.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (CombStrategyCode != OptionStrategyType.UnknownOptionStrategyType) {
      // Tag 8 is field 1 with wire type 0 (1 << 3 | 0). The enum goes out as its integer value in
      // varint form.
      output.WriteRawTag(8);
      output.WriteEnum((int) CombStrategyCode);
    }
    if (CombStrategyName.Length != 0) {
      // Tag 18 is field 2 with wire type 2, so the value is length-delimited: a varint byte count,
      // then the UTF-8 bytes.
      output.WriteRawTag(18);
      output.WriteString(CombStrategyName);
    }
    if (Destination != ExDestination.UnknownDestination) {
      output.WriteRawTag(24);
      output.WriteEnum((int) Destination);
    }
    if (HasSameExpirationDate.Length != 0) {
      output.WriteRawTag(34);
      output.WriteString(HasSameExpirationDate);
    }
    if (HasSameUnderlyingSecurity.Length != 0) {
      output.WriteRawTag(42);
      output.WriteString(HasSameUnderlyingSecurity);
    }
    if (LegCount != 0) {
      output.WriteRawTag(48);
      output.WriteInt32(LegCount);
    }
    if (SplitingDaysBeforeExpiration != 0L) {
      output.WriteRawTag(56);
      output.WriteInt64(SplitingDaysBeforeExpiration);
    }
    // Emits one tag-66 entry per leg in list order. An empty list writes nothing.
    legs_.WriteTo(output, _repeated_legs_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Every tag in this type is below 128 and so costs one byte, hence the "1 +" before each value
    // size. For example, a CombStrategyName of "abc" costs 1 tag byte + 1 length byte + 3 data
    // bytes = 5.
    int size = 0;
    if (CombStrategyCode != OptionStrategyType.UnknownOptionStrategyType) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) CombStrategyCode);
    }
    if (CombStrategyName.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(CombStrategyName);
    }
    if (Destination != ExDestination.UnknownDestination) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Destination);
    }
    if (HasSameExpirationDate.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(HasSameExpirationDate);
    }
    if (HasSameUnderlyingSecurity.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(HasSameUnderlyingSecurity);
    }
    if (LegCount != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(LegCount);
    }
    if (SplitingDaysBeforeExpiration != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(SplitingDaysBeforeExpiration);
    }
    // Covers tag, length prefix and nested size for every leg.
    size += legs_.CalculateSize(_repeated_legs_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(OptionStrategy other) {
    // A null source is ignored. Non-default scalars from other overwrite this message's values,
    // while defaults leave the current value alone, so a merge cannot reset a field to zero, empty
    // or Unknown. Legs are appended, not replaced: merging 2 legs into a message holding 3 leaves
    // 5.
    if (other == null) {
      return;
    }
    if (other.CombStrategyCode != OptionStrategyType.UnknownOptionStrategyType) {
      CombStrategyCode = other.CombStrategyCode;
    }
    if (other.CombStrategyName.Length != 0) {
      CombStrategyName = other.CombStrategyName;
    }
    if (other.Destination != ExDestination.UnknownDestination) {
      Destination = other.Destination;
    }
    if (other.HasSameExpirationDate.Length != 0) {
      HasSameExpirationDate = other.HasSameExpirationDate;
    }
    if (other.HasSameUnderlyingSecurity.Length != 0) {
      HasSameUnderlyingSecurity = other.HasSameUnderlyingSecurity;
    }
    if (other.LegCount != 0) {
      LegCount = other.LegCount;
    }
    if (other.SplitingDaysBeforeExpiration != 0L) {
      SplitingDaysBeforeExpiration = other.SplitingDaysBeforeExpiration;
    }
    legs_.Add(other.legs_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Any tag not matched below goes to the unknown set rather than being discarded. This
          // includes a known field number arriving with a different wire type, since the switch
          // matches the whole tag.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          // The cast does no range check, so an enum number outside OptionStrategyType is kept
          // as-is and written back out unchanged.
          combStrategyCode_ = (OptionStrategyType) input.ReadEnum();
          break;
        }
        case 18: {
          CombStrategyName = input.ReadString();
          break;
        }
        case 24: {
          destination_ = (ExDestination) input.ReadEnum();
          break;
        }
        case 34: {
          HasSameExpirationDate = input.ReadString();
          break;
        }
        case 42: {
          HasSameUnderlyingSecurity = input.ReadString();
          break;
        }
        case 48: {
          LegCount = input.ReadInt32();
          break;
        }
        case 56: {
          SplitingDaysBeforeExpiration = input.ReadInt64();
          break;
        }
        case 66: {
          // Each tag-66 occurrence parses one leg and appends it, so legs spread through the
          // stream end up in arrival order.
          legs_.AddEntriesFrom(input, _repeated_legs_codec);
          break;
        }
      }
    }
  }
}

/// <summary>
/// Follows the same contract as OptionStrategy: default-valued fields are absent on the wire and
/// ignored by hashing and merging. Its strategies are held in Messages.
/// </summary>
public sealed class OptionStrategyList : pb::IMessage<OptionStrategyList> {
  private static readonly pb::MessageParser<OptionStrategyList> _parser = new pb::MessageParser<OptionStrategyList>(() => new OptionStrategyList());
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<OptionStrategyList> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 17 selects this type from the same descriptor list; it must match that list's order.
    get { return QueryOptionReflection.Descriptor.MessageTypes[17]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public OptionStrategyList() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public OptionStrategyList(OptionStrategyList other) : this() {
    sessionToken_ = other.sessionToken_;
    requestId_ = other.requestId_;
    isSuccess_ = other.isSuccess_;
    isLast_ = other.isLast_;
    text_ = other.text_;
    // The cloned list gives the copy its own OptionStrategy instances, so editing a strategy in
    // one list leaves the other unchanged.
    messages_ = other.messages_.Clone();
    isFromUi_ = other.isFromUi_;
    isHistory_ = other.isHistory_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public OptionStrategyList Clone() {
    return new OptionStrategyList(this);
  }

  /// <summary>Field number for the "session_token" field.</summary>
  public const int SessionTokenFieldNumber = 1;
  /// <summary>
  /// Encoded as an int32 varint under tag 8. A negative token is sign-extended to 64 bits and takes
  /// ten bytes.
  /// </summary>
  private int sessionToken_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int SessionToken {
    get { return sessionToken_; }
    set {
      sessionToken_ = value;
    }
  }

  /// <summary>Field number for the "request_id" field.</summary>
  public const int RequestIdFieldNumber = 2;
  private long requestId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long RequestId {
    get { return requestId_; }
    set {
      requestId_ = value;
    }
  }

  /// <summary>Field number for the "is_success" field.</summary>
  public const int IsSuccessFieldNumber = 3;
  private bool isSuccess_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsSuccess {
    get { return isSuccess_; }
    set {
      isSuccess_ = value;
    }
  }

  /// <summary>Field number for the "is_last" field.</summary>
  public const int IsLastFieldNumber = 4;
  private bool isLast_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsLast {
    get { return isLast_; }
    set {
      isLast_ = value;
    }
  }

  /// <summary>Field number for the "text" field.</summary>
  public const int TextFieldNumber = 5;
  private string text_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Text {
    get { return text_; }
    set {
      // Null is rejected with ArgumentNullException, keeping Text non-null for the Length checks
      // used in hashing, sizing, writing and merging.
      text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "messages" field.</summary>
  public const int MessagesFieldNumber = 6;
  /// <summary>
  /// Tag 50 is field 6 with wire type 2 (6 &lt;&lt; 3 | 2). Each strategy is encoded as a
  /// length-prefixed OptionStrategy, using that type's own CalculateSize and WriteTo.
  /// </summary>
  private static readonly pb::FieldCodec<OptionStrategy> _repeated_messages_codec
      = pb::FieldCodec.ForMessage(50, OptionStrategy.Parser);
  private readonly pbc::RepeatedField<OptionStrategy> messages_ = new pbc::RepeatedField<OptionStrategy>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<OptionStrategy> Messages {
    get { return messages_; }
  }

  /// <summary>Field number for the "is_from_ui" field.</summary>
  public const int IsFromUiFieldNumber = 7;
  private bool isFromUi_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsFromUi {
    get { return isFromUi_; }
    set {
      isFromUi_ = value;
    }
  }

  /// <summary>Field number for the "is_history" field.</summary>
  public const int IsHistoryFieldNumber = 8;
  private bool isHistory_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsHistory {
    get { return isHistory_; }
    set {
      isHistory_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as OptionStrategyList);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(OptionStrategyList other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (SessionToken != other.SessionToken) return false;
    if (RequestId != other.RequestId) return false;
    if (IsSuccess != other.IsSuccess) return false;
    if (IsLast != other.IsLast) return false;
    if (Text != other.Text) return false;
    if(!messages_.Equals(other.messages_)) return false;
    if (IsFromUi != other.IsFromUi) return false;
    if (IsHistory != other.IsHistory) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Mirrors Equals: only non-default scalars feed the XOR, while the list hash is always
    // included.
    int hash = 1;
    if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
    if (RequestId != 0L) hash ^= RequestId.GetHashCode();
    if (IsSuccess != false) hash ^= IsSuccess.GetHashCode();
    if (IsLast != false) hash ^= IsLast.GetHashCode();
    if (Text.Length != 0) hash ^= Text.GetHashCode();
    hash ^= messages_.GetHashCode();
    if (IsFromUi != false) hash ^= IsFromUi.GetHashCode();
    if (IsHistory != false) hash ^= IsHistory.GetHashCode();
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
    if (SessionToken != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(SessionToken);
    }
    if (RequestId != 0L) {
      output.WriteRawTag(16);
      output.WriteInt64(RequestId);
    }
    if (IsSuccess != false) {
      output.WriteRawTag(24);
      output.WriteBool(IsSuccess);
    }
    if (IsLast != false) {
      output.WriteRawTag(32);
      output.WriteBool(IsLast);
    }
    if (Text.Length != 0) {
      output.WriteRawTag(42);
      output.WriteString(Text);
    }
    messages_.WriteTo(output, _repeated_messages_codec);
    if (IsFromUi != false) {
      output.WriteRawTag(56);
      output.WriteBool(IsFromUi);
    }
    if (IsHistory != false) {
      output.WriteRawTag(64);
      output.WriteBool(IsHistory);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Each true boolean costs a fixed 1 + 1: one tag byte and one value byte. For example, with
    // only IsSuccess and IsLast true and everything else default, the total is 4.
    int size = 0;
    if (SessionToken != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(SessionToken);
    }
    if (RequestId != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(RequestId);
    }
    if (IsSuccess != false) {
      size += 1 + 1;
    }
    if (IsLast != false) {
      size += 1 + 1;
    }
    if (Text.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Text);
    }
    size += messages_.CalculateSize(_repeated_messages_codec);
    if (IsFromUi != false) {
      size += 1 + 1;
    }
    if (IsHistory != false) {
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(OptionStrategyList other) {
    if (other == null) {
      return;
    }
    if (other.SessionToken != 0) {
      SessionToken = other.SessionToken;
    }
    if (other.RequestId != 0L) {
      RequestId = other.RequestId;
    }
    if (other.IsSuccess != false) {
      IsSuccess = other.IsSuccess;
    }
    if (other.IsLast != false) {
      IsLast = other.IsLast;
    }
    if (other.Text.Length != 0) {
      Text = other.Text;
    }
    messages_.Add(other.messages_);
    if (other.IsFromUi != false) {
      IsFromUi = other.IsFromUi;
    }
    if (other.IsHistory != false) {
      IsHistory = other.IsHistory;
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
          SessionToken = input.ReadInt32();
          break;
        }
        case 16: {
          RequestId = input.ReadInt64();
          break;
        }
        case 24: {
          IsSuccess = input.ReadBool();
          break;
        }
        case 32: {
          IsLast = input.ReadBool();
          break;
        }
        case 42: {
          Text = input.ReadString();
          break;
        }
        case 50: {
          // Each tag-50 occurrence decodes one nested OptionStrategy through OptionStrategy.Parser
          // and appends it.
          messages_.AddEntriesFrom(input, _repeated_messages_codec);
          break;
        }
        case 56: {
          IsFromUi = input.ReadBool();
          break;
        }
        case 64: {
          IsHistory = input.ReadBool();
          break;
        }
      }
    }
  }
}

}

#endregion


#pragma warning restore 1591, 0612, 3021
