/*
 * Two protocol buffer message classes that share one layout: a session token, request id, success
 * and last flags, a text string, a repeated list of nested messages and two more flags. Each class
 * serializes itself with WriteTo, sizes itself with CalculateSize and rebuilds itself from bytes
 * with MergeFrom(CodedInputStream), all driven by the same fixed wire tags. Fields left at zero,
 * false or empty are never written, so they cost no bytes and read back as defaults. Tags the
 * reader does not recognise are kept in an unknown-field set and written back out, so a round trip
 * keeps them. The two classes differ only in their nested element type and their descriptor index.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

#region Designer generated code

namespace com.cytatix.jalratra.common.netcomm.proto {
  /// <summary>
  /// Message whose repeated Messages field holds OptionCombinationPosition entries alongside the
  /// shared header fields; instances are mutable and not synchronized.
  /// </summary>
  public sealed class OptionCombinationPositionList : pb::IMessage<OptionCombinationPositionList> {
    /// <summary>
    /// Shared parser; its factory makes an empty instance for each parse, which MergeFrom then
    /// fills from the input bytes.
    /// </summary>
    private static readonly pb::MessageParser<OptionCombinationPositionList> _parser = new pb::MessageParser<OptionCombinationPositionList>(() => new OptionCombinationPositionList());
    /// <summary>
    /// Holds fields read from the wire under tags this class does not handle; it stays null until
    /// one is seen, so every use below checks or merges against null.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<OptionCombinationPositionList> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 21 is this message's position among the message types in the QueryOptionReflection
      // descriptor, so it must stay in step with that descriptor's order.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryOptionReflection.Descriptor.MessageTypes[21]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public OptionCombinationPositionList() {
    }

    /// <summary>
    /// Copy constructor used by Clone: scalars and the string are copied by value.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public OptionCombinationPositionList(OptionCombinationPositionList other) : this() {
      sessionToken_ = other.sessionToken_;
      requestId_ = other.requestId_;
      isSuccess_ = other.isSuccess_;
      isLast_ = other.isLast_;
      text_ = other.text_;
      // The repeated field is cloned rather than assigned, so adding to or removing from the
      // copy's list leaves the source's list unchanged.
      messages_ = other.messages_.Clone();
      isFromUi_ = other.isFromUi_;
      isHistory_ = other.isHistory_;
      // Unknown fields are cloned too, so a clone re-serializes any unrecognised data the source
      // carried.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public OptionCombinationPositionList Clone() {
      return new OptionCombinationPositionList(this);
    }

    /// <summary>Field number for the "session_token" field.</summary>
    public const int SessionTokenFieldNumber = 1;
    private int sessionToken_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int SessionToken {
      get { return sessionToken_; }
      set {
        sessionToken_ = value;
      }
    }

    /// <summary>Field number for the "request_id" field.</summary>
    public const int RequestIdFieldNumber = 2;
    private long requestId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long RequestId {
      get { return requestId_; }
      set {
        requestId_ = value;
      }
    }

    /// <summary>Field number for the "is_success" field.</summary>
    public const int IsSuccessFieldNumber = 3;
    private bool isSuccess_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsSuccess {
      get { return isSuccess_; }
      set {
        isSuccess_ = value;
      }
    }

    /// <summary>Field number for the "is_last" field.</summary>
    public const int IsLastFieldNumber = 4;
    private bool isLast_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsLast {
      get { return isLast_; }
      set {
        isLast_ = value;
      }
    }

    /// <summary>Field number for the "text" field.</summary>
    public const int TextFieldNumber = 5;
    /// <summary>
    /// Starts as empty rather than null; WriteTo, CalculateSize and GetHashCode read Text.Length
    /// without a null check and rely on this.
    /// </summary>
    private string text_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Text {
      get { return text_; }
      set {
        // Rejects null with an exception, keeping the non-null rule that the serialization methods
        // depend on; clear the field by assigning an empty string.
        text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "messages" field.</summary>
    public const int MessagesFieldNumber = 6;
    /// <summary>
    /// Codec for field 6: tag 50 is (6 &lt;&lt; 3) | 2, field number 6 with the length-delimited
    /// wire type, and each element is parsed with the nested type's parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::com.cytatix.jalratra.common.netcomm.proto.OptionCombinationPosition> _repeated_messages_codec
        = pb::FieldCodec.ForMessage(50, global::com.cytatix.jalratra.common.netcomm.proto.OptionCombinationPosition.Parser);
    /// <summary>
    /// Readonly and exposed only through a getter, so callers change the list in place instead of
    /// replacing it.
    /// </summary>
    private readonly pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.OptionCombinationPosition> messages_ = new pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.OptionCombinationPosition>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.OptionCombinationPosition> Messages {
      get { return messages_; }
    }

    /// <summary>Field number for the "is_from_ui" field.</summary>
    public const int IsFromUiFieldNumber = 7;
    private bool isFromUi_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsFromUi {
      get { return isFromUi_; }
      set {
        isFromUi_ = value;
      }
    }

    /// <summary>Field number for the "is_history" field.</summary>
    public const int IsHistoryFieldNumber = 8;
    private bool isHistory_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsHistory {
      get { return isHistory_; }
      set {
        isHistory_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as OptionCombinationPositionList);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(OptionCombinationPositionList other) {
      // A null argument is never equal; an instance compared with itself is equal without checking
      // fields.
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
      // String comparison here is ordinal, so texts differing only in case or culture-equivalent
      // forms are unequal.
      if (Text != other.Text) return false;
      // RepeatedField equality compares element by element in order, so the same entries in a
      // different order make the messages unequal.
      if(!messages_.Equals(other.messages_)) return false;
      if (IsFromUi != other.IsFromUi) return false;
      if (IsHistory != other.IsHistory) return false;
      // The unknown fields take part in equality, so two messages with the same known fields but
      // different unrecognised data are unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Fields at their default value are skipped, so a default field adds nothing, in line with
      // Equals treating defaults as equal. Because values are combined with XOR, equal
      // contributions cancel: with IsSuccess and IsLast both true, the hash goes 1 ^ 1 = 0 and
      // then 0 ^ 1 = 1.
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

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      // Produces the JSON diagnostic form of the message for logging and debugging output.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each field is written only when it differs from its default, tag byte first and value
      // second. Every tag here fits in one byte because all field numbers are below 16.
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
      // An empty string is not written at all, so a reader cannot tell an empty text from one that
      // was never set.
      if (Text.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(Text);
      }
      // Writes one tag-50 record for each element, each record length-prefixed; an empty list
      // writes nothing.
      messages_.WriteTo(output, _repeated_messages_codec);
      if (IsFromUi != false) {
        output.WriteRawTag(56);
        output.WriteBool(IsFromUi);
      }
      if (IsHistory != false) {
        output.WriteRawTag(64);
        output.WriteBool(IsHistory);
      }
      // Unrecognised fields are written after the known ones, so the output keeps data this class
      // could not interpret.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      // Must count exactly the bytes WriteTo emits, under the same skip conditions, because the
      // library uses this size for length prefixes and buffer sizing.
      int size = 0;
      if (SessionToken != 0) {
        // One tag byte plus the varint length: for example SessionToken 300 takes 1 + 2 = 3 bytes,
        // while any negative value takes 1 + 10 because negative int32 values are sign-extended to
        // a 64-bit varint.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SessionToken);
      }
      if (RequestId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RequestId);
      }
      if (IsSuccess != false) {
        // A true bool always takes one tag byte and one value byte.
        size += 1 + 1;
      }
      if (IsLast != false) {
        size += 1 + 1;
      }
      if (Text.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Text);
      }
      // Includes each element's tag, length prefix and body.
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

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(OptionCombinationPositionList other) {
      // Merging from null is a no-op.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite this instance, so a zero, false or empty field in the
      // source can never clear a value already set here.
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
      // Assigning through the property keeps the non-null check in force.
      if (other.Text.Length != 0) {
        Text = other.Text;
      }
      // Elements are appended to the existing list, not substituted: merging a message with 2
      // entries into one with 3 leaves 5.
      messages_.Add(other.messages_);
      if (other.IsFromUi != false) {
        IsFromUi = other.IsFromUi;
      }
      if (other.IsHistory != false) {
        IsHistory = other.IsHistory;
      }
      // Combines both unknown-field sets, creating one only when the source has any.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. A field that appears more
      // than once simply overwrites the earlier value, except the repeated list, which keeps
      // appending.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          // Any tag not matched below, including a known field number sent with a different wire
          // type, is stored as an unknown field rather than rejected.
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          // Tag 8 is field 1 with the varint wire type, (1 << 3) | 0; the other scalar cases
          // follow the same pattern.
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
          // Goes through the Text setter; ReadString always returns a string, never null.
          case 42: {
            Text = input.ReadString();
            break;
          }
          // Parses one length-delimited element and appends it to the list.
          case 50: {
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
  /// Same layout and behaviour as the position list above, except that its repeated Messages field
  /// holds OptionStrategyCombinationSplitReport entries.
  /// </summary>
  public sealed class OptionStrategyCombinationSplitOrderReportList : pb::IMessage<OptionStrategyCombinationSplitOrderReportList> {
    private static readonly pb::MessageParser<OptionStrategyCombinationSplitOrderReportList> _parser = new pb::MessageParser<OptionStrategyCombinationSplitOrderReportList>(() => new OptionStrategyCombinationSplitOrderReportList());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<OptionStrategyCombinationSplitOrderReportList> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 22, the entry right after the position list's, ties this class to its descriptor; it
      // breaks if the descriptor's message order changes.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryOptionReflection.Descriptor.MessageTypes[22]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public OptionStrategyCombinationSplitOrderReportList() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public OptionStrategyCombinationSplitOrderReportList(OptionStrategyCombinationSplitOrderReportList other) : this() {
      sessionToken_ = other.sessionToken_;
      requestId_ = other.requestId_;
      isSuccess_ = other.isSuccess_;
      isLast_ = other.isLast_;
      text_ = other.text_;
      // Cloning the list gives the copy its own collection, so later changes to either instance's
      // Messages do not show in the other.
      messages_ = other.messages_.Clone();
      isFromUi_ = other.isFromUi_;
      isHistory_ = other.isHistory_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public OptionStrategyCombinationSplitOrderReportList Clone() {
      return new OptionStrategyCombinationSplitOrderReportList(this);
    }

    /// <summary>Field number for the "session_token" field.</summary>
    public const int SessionTokenFieldNumber = 1;
    private int sessionToken_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int SessionToken {
      get { return sessionToken_; }
      set {
        sessionToken_ = value;
      }
    }

    /// <summary>Field number for the "request_id" field.</summary>
    public const int RequestIdFieldNumber = 2;
    private long requestId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long RequestId {
      get { return requestId_; }
      set {
        requestId_ = value;
      }
    }

    /// <summary>Field number for the "is_success" field.</summary>
    public const int IsSuccessFieldNumber = 3;
    private bool isSuccess_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsSuccess {
      get { return isSuccess_; }
      set {
        isSuccess_ = value;
      }
    }

    /// <summary>Field number for the "is_last" field.</summary>
    public const int IsLastFieldNumber = 4;
    private bool isLast_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsLast {
      get { return isLast_; }
      set {
        isLast_ = value;
      }
    }

    /// <summary>Field number for the "text" field.</summary>
    public const int TextFieldNumber = 5;
    private string text_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Text {
      get { return text_; }
      set {
        // Null is refused here as well; the empty-string default is what the size and write paths
        // expect.
        text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "messages" field.</summary>
    public const int MessagesFieldNumber = 6;
    /// <summary>
    /// Tag 50 again encodes field 6 as length-delimited; each report element is decoded with its
    /// own parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::com.cytatix.jalratra.common.netcomm.proto.OptionStrategyCombinationSplitReport> _repeated_messages_codec
        = pb::FieldCodec.ForMessage(50, global::com.cytatix.jalratra.common.netcomm.proto.OptionStrategyCombinationSplitReport.Parser);
    /// <summary>
    /// No setter exists for this list, so clearing or replacing entries has to be done through the
    /// RepeatedField methods.
    /// </summary>
    private readonly pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.OptionStrategyCombinationSplitReport> messages_ = new pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.OptionStrategyCombinationSplitReport>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.OptionStrategyCombinationSplitReport> Messages {
      get { return messages_; }
    }

    /// <summary>Field number for the "is_from_ui" field.</summary>
    public const int IsFromUiFieldNumber = 7;
    private bool isFromUi_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsFromUi {
      get { return isFromUi_; }
      set {
        isFromUi_ = value;
      }
    }

    /// <summary>Field number for the "is_history" field.</summary>
    public const int IsHistoryFieldNumber = 8;
    private bool isHistory_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsHistory {
      get { return isHistory_; }
      set {
        isHistory_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as OptionStrategyCombinationSplitOrderReportList);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(OptionStrategyCombinationSplitOrderReportList other) {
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

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Same default-skipping XOR scheme as above; two instances that differ only by swapping the
      // true values of two flags get the same hash, which is allowed since Equals still tells them
      // apart.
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

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // Field order here must match CalculateSize's accounting; the value of each written field
      // follows its single tag byte.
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
      // Each report becomes its own tag-50, length-prefixed record.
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

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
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
      // A non-empty Text costs one tag byte plus the UTF-8 byte length and its varint length
      // prefix.
      if (Text.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Text);
      }
      // An empty list adds zero bytes.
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

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(OptionStrategyCombinationSplitOrderReportList other) {
      // As with the position list, the source's defaults leave this instance's fields untouched,
      // while its list entries are appended.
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
      // Appends the source's reports; entries already present are kept even if they equal incoming
      // ones, so duplicates are possible.
      messages_.Add(other.messages_);
      if (other.IsFromUi != false) {
        IsFromUi = other.IsFromUi;
      }
      if (other.IsHistory != false) {
        IsHistory = other.IsHistory;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag reports end of input with 0; truncated or malformed input makes the
      // library's reader throw partway, leaving fields read so far already applied.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unmatched tags are skipped into the unknown-field set and later written back by
            // WriteTo.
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
          // Each tag-50 record read here adds one report to the end of the list.
          case 50: {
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

#endregion Designer generated code
