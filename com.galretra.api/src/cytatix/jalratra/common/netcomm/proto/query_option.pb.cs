/*
 * Defines two message types for the protobuf wire format: OptionList, which holds a list of Option
 * messages plus scalar and flag fields, and OptionStrategyLeg, a flat record of two enums, a flag,
 * two strings and a count. Each type reads itself from a CodedInputStream tag by tag, writes
 * itself in ascending field order and reports its encoded size, and WriteTo and CalculateSize must
 * agree byte for byte. A field left at zero, false, an empty string or the Unknown enum member is
 * never written, so a reader cannot tell it from an absent one. Tags the reader does not recognize
 * are kept in _unknownFields and written back out, so a message can pass through this code without
 * losing data.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {

#region Messages
    /// <summary>
    /// Option List
    /// </summary>
public sealed partial class OptionList : pb::IMessage<OptionList> {
  /// <summary>
  /// The parser creates a fresh OptionList through this factory and then fills it with
  /// MergeFrom(CodedInputStream), so every parsed instance starts from all defaults.
  /// </summary>
  private static readonly pb::MessageParser<OptionList> _parser = new pb::MessageParser<OptionList>(() => new OptionList());
  /// <summary>
  /// Stays null until the reader meets a tag it has no case for or a merge brings in unknown data;
  /// WriteTo, CalculateSize, Equals and GetHashCode all handle the null case.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<OptionList> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 14 picks this type's descriptor out of the file's message list, so the number must
    // keep matching that list; reflection and the JSON formatter behind ToString read field names
    // from it.
    get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryOptionReflection.Descriptor.MessageTypes[14]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public OptionList() {
    // Partial hook that does nothing unless another part of this partial class implements it; the
    // copy constructor reaches it too through this().
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public OptionList(OptionList other) : this() {
    // Scalars are copied by value and strings by shared reference, which is harmless because
    // strings are immutable; only the repeated list needs its own copy.
    sessionToken_ = other.sessionToken_;
    requestId_ = other.requestId_;
    isSuccess_ = other.isSuccess_;
    isLast_ = other.isLast_;
    text_ = other.text_;
    // RepeatedField.Clone also clones each Option element, so editing an Option inside the copy
    // leaves the source untouched.
    messages_ = other.messages_.Clone();
    isFromUi_ = other.isFromUi_;
    isHistory_ = other.isHistory_;
    // Unknown fields are cloned as well, so the copy serializes to the same bytes as the source.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public OptionList Clone() {
    // Deep copy through the copy constructor; use it when one side may later call MergeFrom or
    // edit Messages.
    return new OptionList(this);
  }

  /// <summary>Field number for the "sessionToken" field.</summary>
  public const int SessionTokenFieldNumber = 1;
  private int sessionToken_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int SessionToken {
    get { return sessionToken_; }
    set {
      sessionToken_ = value;
    }
  }

  /// <summary>Field number for the "requestID" field.</summary>
  public const int RequestIdFieldNumber = 2;
  private long requestId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long RequestId {
    get { return requestId_; }
    set {
      requestId_ = value;
    }
  }

  /// <summary>Field number for the "isSuccess" field.</summary>
  public const int IsSuccessFieldNumber = 3;
  private bool isSuccess_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsSuccess {
    get { return isSuccess_; }
    set {
      isSuccess_ = value;
    }
  }

  /// <summary>Field number for the "isLast" field.</summary>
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
      // CheckNotNull throws ArgumentNullException on null, so Text is never null and code here
      // reads Text.Length without a check; clear the field with an empty string instead.
      text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "messages" field.</summary>
  public const int MessagesFieldNumber = 6;
  /// <summary>
  /// The codec carries tag 50, which is field 6 with wire type 2 (6 &lt;&lt; 3 | 2), and
  /// Option.Parser, so the same object writes each element with its tag and length prefix and reads
  /// elements back.
  /// </summary>
  private static readonly pb::FieldCodec<global::com.cytatix.jalratra.common.netcomm.proto.Option> _repeated_messages_codec
      = pb::FieldCodec.ForMessage(50, global::com.cytatix.jalratra.common.netcomm.proto.Option.Parser);
  /// <summary>
  /// Readonly and exposed only through a getter, so callers add, remove or clear Option entries in
  /// place but cannot swap in another list.
  /// </summary>
  private readonly pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.Option> messages_ = new pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.Option>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.Option> Messages {
    get { return messages_; }
  }

  /// <summary>Field number for the "isFromUi" field.</summary>
  public const int IsFromUiFieldNumber = 7;
  private bool isFromUi_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsFromUi {
    get { return isFromUi_; }
    set {
      isFromUi_ = value;
    }
  }

  /// <summary>Field number for the "isHistory" field.</summary>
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
    return Equals(other as OptionList);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(OptionList other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Fields are compared one by one and the first difference returns false; Text uses ordinal
    // string equality and the list compares element by element through each Option's Equals.
    if (SessionToken != other.SessionToken) return false;
    if (RequestId != other.RequestId) return false;
    if (IsSuccess != other.IsSuccess) return false;
    if (IsLast != other.IsLast) return false;
    if (Text != other.Text) return false;
    if(!messages_.Equals(other.messages_)) return false;
    if (IsFromUi != other.IsFromUi) return false;
    if (IsHistory != other.IsHistory) return false;
    // Unknown fields take part, so two messages with the same known fields but different
    // unrecognized data are not equal; null on both sides counts as equal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each field that is not at its default, so default fields
    // add nothing, matching WriteTo, which also skips them; the list is mixed in whether or not it
    // is empty.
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
    // Produces a JSON string from the descriptor, suited to logs and debugging rather than to the
    // wire.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Each tag is (field number << 3) | wire type and fits in one byte: 8 is field 1 as a varint,
    // 16 is field 2 as a varint, and 42 is field 5 as length-delimited. A field holding its
    // default is skipped, so a SessionToken of 0 sends no bytes at all.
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
    // Writes one tag-50 record per Option, each with its own length prefix; an empty list writes
    // nothing.
    messages_.WriteTo(output, _repeated_messages_codec);
    if (IsFromUi != false) {
      output.WriteRawTag(56);
      output.WriteBool(IsFromUi);
    }
    if (IsHistory != false) {
      output.WriteRawTag(64);
      output.WriteBool(IsHistory);
    }
    // Unknown fields go last, after all known ones, so bytes this code could not decode still
    // reach the next reader.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Must total exactly what WriteTo emits, using the same default checks. Every field number
    // here is below 16, so each tag costs 1 byte: SessionToken = 300 gives 1 + 2 = 3 bytes, while
    // a negative SessionToken such as -1 is sign-extended to 10 varint bytes, giving 11.
    int size = 0;
    if (SessionToken != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(SessionToken);
    }
    if (RequestId != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(RequestId);
    }
    if (IsSuccess != false) {
      // A bool costs one tag byte plus one value byte.
      size += 1 + 1;
    }
    if (IsLast != false) {
      size += 1 + 1;
    }
    if (Text.Length != 0) {
      // ComputeStringSize counts the length prefix plus the UTF-8 bytes, so Text = "abc" adds 1 +
      // 1 + 3 = 5.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Text);
    }
    // Adds the tag, the length prefix and the body size for each Option.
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
  public void MergeFrom(OptionList other) {
    // Merging null is a no-op.
    if (other == null) {
      return;
    }
    // Only non-default values overwrite, so a merge can set a field but never reset it. Merging a
    // source whose SessionToken is 0 leaves the target's SessionToken unchanged, and IsSuccess can
    // go from false to true but not back.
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
    // Source Option entries are appended after the existing ones rather than matched or replaced,
    // and duplicates are kept.
    messages_.Add(other.messages_);
    if (other.IsFromUi != false) {
      IsFromUi = other.IsFromUi;
    }
    if (other.IsHistory != false) {
      IsHistory = other.IsHistory;
    }
    // Unknown fields from both sides are combined rather than one replacing the other.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop. If a scalar field appears
    // twice, the last value read wins, while each tag-50 record adds one more Option.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag without a case is stored as an unknown field instead of failing. This
            // includes a known field number sent with a different wire type: field 1 sent
            // length-delimited arrives as tag 10.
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
            // ReadString decodes UTF-8 and goes through the Text setter; its result is never null,
            // so the null check passes.
            Text = input.ReadString();
            break;
          }
          case 50: {
            // Reads one length-delimited Option through the codec's parser and appends it.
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

  /// <summary>
  /// Option strategy position information.
  /// </summary>
public sealed partial class OptionStrategyLeg : pb::IMessage<OptionStrategyLeg> {
  /// <summary>
  /// As with OptionList, parsing starts from a fresh instance with all fields at their defaults.
  /// </summary>
  private static readonly pb::MessageParser<OptionStrategyLeg> _parser = new pb::MessageParser<OptionStrategyLeg>(() => new OptionStrategyLeg());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<OptionStrategyLeg> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 15 selects this type from the same descriptor list that OptionList indexes at 14, and
    // it must stay in step with that list.
    get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryOptionReflection.Descriptor.MessageTypes[15]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public OptionStrategyLeg() {
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public OptionStrategyLeg(OptionStrategyLeg other) : this() {
    // All six fields are values, enums or immutable strings, so a field-by-field copy plus a
    // cloned unknown-field set gives an independent instance.
    callOrPut_ = other.callOrPut_;
    optionPositionType_ = other.optionPositionType_;
    isCovered_ = other.isCovered_;
    exercisePriceSequence_ = other.exercisePriceSequence_;
    lastTradingDaySequence_ = other.lastTradingDaySequence_;
    contractPositionQty_ = other.contractPositionQty_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public OptionStrategyLeg Clone() {
    return new OptionStrategyLeg(this);
  }

  /// <summary>Field number for the "CallOrPut" field.</summary>
  public const int CallOrPutFieldNumber = 1;
  /// <summary>
  /// The Unknown member is the starting value and is treated as the default everywhere below: it is
  /// not written or hashed, and it does not overwrite a target in MergeFrom.
  /// </summary>
  private global::com.cytatix.jalratra.common.netcomm.proto.CallOrPut callOrPut_ = global::com.cytatix.jalratra.common.netcomm.proto.CallOrPut.UnknownCallOrPut;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::com.cytatix.jalratra.common.netcomm.proto.CallOrPut CallOrPut {
    get { return callOrPut_; }
    set {
      callOrPut_ = value;
    }
  }

  /// <summary>Field number for the "OptionPositionType" field.</summary>
  public const int OptionPositionTypeFieldNumber = 2;
  private global::com.cytatix.jalratra.common.netcomm.proto.OptionPositionType optionPositionType_ = global::com.cytatix.jalratra.common.netcomm.proto.OptionPositionType.UnknownOptionPositionType;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::com.cytatix.jalratra.common.netcomm.proto.OptionPositionType OptionPositionType {
    get { return optionPositionType_; }
    set {
      optionPositionType_ = value;
    }
  }

  /// <summary>Field number for the "isCovered" field.</summary>
  public const int IsCoveredFieldNumber = 3;
  private bool isCovered_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsCovered {
    get { return isCovered_; }
    set {
      isCovered_ = value;
    }
  }

  /// <summary>Field number for the "exercisePriceSequence" field.</summary>
  public const int ExercisePriceSequenceFieldNumber = 4;
  private string exercisePriceSequence_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string ExercisePriceSequence {
    get { return exercisePriceSequence_; }
    set {
      // Null is rejected here as in OptionList.Text; "" is the unset value, and it is what a
      // reader sees when the field was never sent.
      exercisePriceSequence_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "lastTradingDaySequence" field.</summary>
  public const int LastTradingDaySequenceFieldNumber = 5;
  private string lastTradingDaySequence_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string LastTradingDaySequence {
    get { return lastTradingDaySequence_; }
    set {
      lastTradingDaySequence_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "ContractPositionQty" field.</summary>
  public const int ContractPositionQtyFieldNumber = 6;
  private int contractPositionQty_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int ContractPositionQty {
    get { return contractPositionQty_; }
    set {
      contractPositionQty_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as OptionStrategyLeg);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(OptionStrategyLeg other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Enums compare by value and strings by ordinal equality; unknown fields must match too.
    if (CallOrPut != other.CallOrPut) return false;
    if (OptionPositionType != other.OptionPositionType) return false;
    if (IsCovered != other.IsCovered) return false;
    if (ExercisePriceSequence != other.ExercisePriceSequence) return false;
    if (LastTradingDaySequence != other.LastTradingDaySequence) return false;
    if (ContractPositionQty != other.ContractPositionQty) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // Same scheme as OptionList: start at 1 and XOR in only the non-default fields.
    if (CallOrPut != global::com.cytatix.jalratra.common.netcomm.proto.CallOrPut.UnknownCallOrPut) hash ^= CallOrPut.GetHashCode();
    if (OptionPositionType != global::com.cytatix.jalratra.common.netcomm.proto.OptionPositionType.UnknownOptionPositionType) hash ^= OptionPositionType.GetHashCode();
    if (IsCovered != false) hash ^= IsCovered.GetHashCode();
    if (ExercisePriceSequence.Length != 0) hash ^= ExercisePriceSequence.GetHashCode();
    if (LastTradingDaySequence.Length != 0) hash ^= LastTradingDaySequence.GetHashCode();
    if (ContractPositionQty != 0) hash ^= ContractPositionQty.GetHashCode();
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
    // WriteEnum writes the enum's numeric value as a varint under tag 8 (field 1, wire type 0).
    // Below, tags 34 and 42 are fields 4 and 5 as length-delimited strings, and 48 is field 6 as a
    // varint.
    if (CallOrPut != global::com.cytatix.jalratra.common.netcomm.proto.CallOrPut.UnknownCallOrPut) {
      output.WriteRawTag(8);
      output.WriteEnum((int) CallOrPut);
    }
    if (OptionPositionType != global::com.cytatix.jalratra.common.netcomm.proto.OptionPositionType.UnknownOptionPositionType) {
      output.WriteRawTag(16);
      output.WriteEnum((int) OptionPositionType);
    }
    if (IsCovered != false) {
      output.WriteRawTag(24);
      output.WriteBool(IsCovered);
    }
    if (ExercisePriceSequence.Length != 0) {
      output.WriteRawTag(34);
      output.WriteString(ExercisePriceSequence);
    }
    if (LastTradingDaySequence.Length != 0) {
      output.WriteRawTag(42);
      output.WriteString(LastTradingDaySequence);
    }
    if (ContractPositionQty != 0) {
      output.WriteRawTag(48);
      output.WriteInt32(ContractPositionQty);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (CallOrPut != global::com.cytatix.jalratra.common.netcomm.proto.CallOrPut.UnknownCallOrPut) {
      // ComputeEnumSize sizes the numeric value like an int32, so a small non-negative member
      // costs 1 + 1 bytes.
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) CallOrPut);
    }
    if (OptionPositionType != global::com.cytatix.jalratra.common.netcomm.proto.OptionPositionType.UnknownOptionPositionType) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) OptionPositionType);
    }
    if (IsCovered != false) {
      size += 1 + 1;
    }
    if (ExercisePriceSequence.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ExercisePriceSequence);
    }
    if (LastTradingDaySequence.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(LastTradingDaySequence);
    }
    if (ContractPositionQty != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ContractPositionQty);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(OptionStrategyLeg other) {
    if (other == null) {
      return;
    }
    // As in OptionList.MergeFrom, only non-default source values are taken, so a merge can never
    // set CallOrPut back to the Unknown member.
    if (other.CallOrPut != global::com.cytatix.jalratra.common.netcomm.proto.CallOrPut.UnknownCallOrPut) {
      CallOrPut = other.CallOrPut;
    }
    if (other.OptionPositionType != global::com.cytatix.jalratra.common.netcomm.proto.OptionPositionType.UnknownOptionPositionType) {
      OptionPositionType = other.OptionPositionType;
    }
    if (other.IsCovered != false) {
      IsCovered = other.IsCovered;
    }
    if (other.ExercisePriceSequence.Length != 0) {
      ExercisePriceSequence = other.ExercisePriceSequence;
    }
    if (other.LastTradingDaySequence.Length != 0) {
      LastTradingDaySequence = other.LastTradingDaySequence;
    }
    if (other.ContractPositionQty != 0) {
      ContractPositionQty = other.ContractPositionQty;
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
            // The raw number is cast straight to the enum and stored in the field without going
            // through the property, so a value the enum does not declare is kept as it is and
            // written back unchanged.
            callOrPut_ = (global::com.cytatix.jalratra.common.netcomm.proto.CallOrPut) input.ReadEnum();
            break;
          }
          case 16: {
            optionPositionType_ = (global::com.cytatix.jalratra.common.netcomm.proto.OptionPositionType) input.ReadEnum();
            break;
          }
          case 24: {
            IsCovered = input.ReadBool();
            break;
          }
          case 34: {
            ExercisePriceSequence = input.ReadString();
            break;
          }
          case 42: {
            LastTradingDaySequence = input.ReadString();
            break;
          }
          case 48: {
            // ReadInt32 reads a varint and keeps its low 32 bits, so a sign-extended 10-byte -1
            // comes back as -1.
            ContractPositionQty = input.ReadInt32();
            break;
          }
        }
    }
  }

}

#endregion

}

#endregion Designer generated code
