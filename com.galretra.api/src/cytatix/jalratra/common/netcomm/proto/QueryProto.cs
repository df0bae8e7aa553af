/*
 * Defines three protobuf message types that share one reply layout: a session token, a request id,
 * success and last flags, a text field and a repeated list of nested record messages, with the
 * first two adding an IsHistory flag as field 7. Incoming bytes go through the static Parser,
 * which creates an empty instance and fills it with MergeFrom(CodedInputStream), dispatching on
 * each wire tag and keeping unrecognised tags in _unknownFields. On the way out, a caller sizes
 * the message with CalculateSize and then calls WriteTo, which must emit exactly the bytes
 * CalculateSize counted. Each type keeps its parser and list codec in static fields shared by
 * every instance. Clone and MergeFrom(message) copy or combine whole messages in memory.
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
/// A field left at its default (0, false, empty string, empty list) is never written and costs no
/// bytes, so a receiver cannot tell a zero value from one that was never set.
/// </summary>
public sealed class NonTradeableCashRecordReportList : pb::IMessage<NonTradeableCashRecordReportList> {
  /// <summary>
  /// The parser builds every incoming message from an empty instance made by this factory, so the
  /// parameterless constructor must leave each field at its default.
  /// </summary>
  private static readonly pb::MessageParser<NonTradeableCashRecordReportList> _parser = new pb::MessageParser<NonTradeableCashRecordReportList>(() => new NonTradeableCashRecordReportList());
  /// <summary>
  /// Stays null until a tag this type does not recognise is read or merged in; those bytes are then
  /// written back out unchanged, so fields from a newer layout survive a parse and re-serialise
  /// round trip.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  /// <summary>
  /// Each FieldNumber constant is the protobuf field number; the wire tag is that number shifted
  /// left three bits plus the wire type, so field 1 as a varint gives tag 8 and field 5 as a
  /// length-delimited string gives (5 &lt;&lt; 3) | 2 = 42.
  /// </summary>
  public const int SessionTokenFieldNumber = 1;
  private int sessionToken_;
  public const int RequestIdFieldNumber = 2;
  private long requestId_;
  public const int IsSuccessFieldNumber = 3;
  private bool isSuccess_;
  public const int IsLastFieldNumber = 4;
  private bool isLast_;
  public const int TextFieldNumber = 5;
  /// <summary>
  /// Starts as an empty string rather than null because WriteTo, CalculateSize and GetHashCode read
  /// Text.Length without a null check.
  /// </summary>
  private string text_ = "";
  public const int MessagesFieldNumber = 6;
  /// <summary>
  /// Tag 50 is (6 &lt;&lt; 3) | 2; the codec writes it before each element and length-prefixes that
  /// element, so three reports become three separate field-6 entries.
  /// </summary>
  private static readonly pb::FieldCodec<NonTradeableCashRecordReport> _repeated_messages_codec
      = pb::FieldCodec.ForMessage(50, NonTradeableCashRecordReport.Parser);
  /// <summary>
  /// Readonly and exposed only through a getter, so callers add or clear reports in place; the copy
  /// constructor is the one place that assigns a different list.
  /// </summary>
  private readonly pbc::RepeatedField<NonTradeableCashRecordReport> messages_ = new pbc::RepeatedField<NonTradeableCashRecordReport>();
  public const int IsHistoryFieldNumber = 7;
  private bool isHistory_;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<NonTradeableCashRecordReportList> Parser { get { return _parser; } }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 88 is this type's position in QueryReflection's message list; if that list changes
    // order without this index following, the property returns another type's descriptor.
    get { return QueryReflection.Descriptor.MessageTypes[88]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public NonTradeableCashRecordReportList() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public NonTradeableCashRecordReportList(NonTradeableCashRecordReportList other) : this() {
    sessionToken_ = other.sessionToken_;
    requestId_ = other.requestId_;
    isSuccess_ = other.isSuccess_;
    isLast_ = other.isLast_;
    text_ = other.text_;
    messages_ = other.messages_.Clone();
    isHistory_ = other.isHistory_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public NonTradeableCashRecordReportList Clone() {
    return new NonTradeableCashRecordReportList(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int SessionToken {
    get { return sessionToken_; }
    set {
      sessionToken_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long RequestId {
    get { return requestId_; }
    set {
      requestId_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsSuccess {
    get { return isSuccess_; }
    set {
      isSuccess_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsLast {
    get { return isLast_; }
    set {
      isLast_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Text {
    get { return text_; }
    set {
      // CheckNotNull throws ArgumentNullException on null, which keeps text_ non-null for the
      // Length checks elsewhere; assign an empty string to clear the field instead.
      text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<NonTradeableCashRecordReport> Messages {
    get { return messages_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsHistory {
    get { return isHistory_; }
    set {
      isHistory_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    // The 'as' cast yields null for an object of any other type, which the typed overload then
    // reports as unequal.
    return Equals(other as NonTradeableCashRecordReportList);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(NonTradeableCashRecordReportList other) {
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
    // Strings compare ordinally, so values differing only in letter case are unequal.
    if (Text != other.Text) return false;
    // RepeatedField equality compares counts and then each element in order, so the same reports
    // in a different order make the messages unequal.
    if(!messages_.Equals(other.messages_)) return false;
    if (IsHistory != other.IsHistory) return false;
    // Unknown fields take part in equality, so two messages with identical known fields still
    // differ if only one was parsed from bytes carrying extra tags.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Fields at their default value are skipped, so a message built empty and one whose fields
    // were explicitly set to defaults hash alike, matching Equals.
    int hash = 1;
    if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
    if (RequestId != 0L) hash ^= RequestId.GetHashCode();
    if (IsSuccess != false) hash ^= IsSuccess.GetHashCode();
    if (IsLast != false) hash ^= IsLast.GetHashCode();
    if (Text.Length != 0) hash ^= Text.GetHashCode();
    hash ^= messages_.GetHashCode();
    if (IsHistory != false) hash ^= IsHistory.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Renders the message as JSON text for logs and debugging, not in the binary form WriteTo
    // produces.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Fields go out in ascending field-number order with defaults omitted. Example: SessionToken
    // 5, IsLast true and Text "ok" produce bytes 08 05, 20 01, 2A 02 'o' 'k', eight in all.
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
    // An empty list writes nothing; otherwise each report is emitted with its own tag 50 and
    // length prefix.
    messages_.WriteTo(output, _repeated_messages_codec);
    if (IsHistory != false) {
      output.WriteRawTag(56);
      output.WriteBool(IsHistory);
    }
    // Unknown fields are appended after every known field, whatever position they held in the
    // bytes they were read from.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Each known field costs one tag byte, since field numbers 1 to 7 all encode in a single byte,
    // plus its value; the WriteTo example above totals (1+1) + (1+1) + (1+1+2) = 8 bytes.
    int size = 0;
    if (SessionToken != 0) {
      // ComputeInt32Size sign-extends negative values, so a negative SessionToken takes 10 bytes
      // plus its tag, while 300 takes 2 bytes plus its tag.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(SessionToken);
    }
    if (RequestId != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(RequestId);
    }
    if (IsSuccess != false) {
      // A bool is a one-byte varint, hence the fixed 1 + 1 for tag and value.
      size += 1 + 1;
    }
    if (IsLast != false) {
      size += 1 + 1;
    }
    if (Text.Length != 0) {
      // Counts the UTF-8 byte length plus its varint length prefix, so non-ASCII text costs more
      // bytes than it has characters.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Text);
    }
    size += messages_.CalculateSize(_repeated_messages_codec);
    if (IsHistory != false) {
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(NonTradeableCashRecordReportList other) {
    // A null argument is ignored and changes nothing.
    if (other == null) {
      return;
    }
    // Scalars from other overwrite these only when non-default, so a merge can never reset a value
    // to 0, false or empty; set the property directly to clear it.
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
    // Reports are appended, not replaced: merging a message with two reports into one holding
    // three leaves five.
    messages_.Add(other.messages_);
    if (other.IsHistory != false) {
      IsHistory = other.IsHistory;
    }
    // Unknown fields from both messages are combined rather than one set replacing the other.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 once the input is exhausted, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        // Any tag not matched below, including a known field number arriving with an unexpected
        // wire type, is kept in _unknownFields rather than rejected.
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        // If a scalar field occurs more than once in the input, each read overwrites the previous
        // one, so the last occurrence wins.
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
          // Each tag-50 entry parses one report and appends it, so occurrences accumulate across
          // the input instead of replacing each other.
          messages_.AddEntriesFrom(input, _repeated_messages_codec);
          break;
        }
        case 56: {
          IsHistory = input.ReadBool();
          break;
        }
      }
    }
  }

}

/// <summary>
/// Same seven-field layout and the same parse, merge, size and write rules as the type above, with
/// field 6 holding TransferPositionRecordReport entries.
/// </summary>
public sealed class TransferPositionRecordReportList : pb::IMessage<TransferPositionRecordReportList> {
  private static readonly pb::MessageParser<TransferPositionRecordReportList> _parser = new pb::MessageParser<TransferPositionRecordReportList>(() => new TransferPositionRecordReportList());
  private pb::UnknownFieldSet _unknownFields;

  public const int SessionTokenFieldNumber = 1;
  private int sessionToken_;
  public const int RequestIdFieldNumber = 2;
  private long requestId_;
  public const int IsSuccessFieldNumber = 3;
  private bool isSuccess_;
  public const int IsLastFieldNumber = 4;
  private bool isLast_;
  public const int TextFieldNumber = 5;
  private string text_ = "";
  public const int MessagesFieldNumber = 6;
  /// <summary>
  /// Tag 50 marks field 6 as length-delimited; every element gets its own tag and length prefix on
  /// the wire.
  /// </summary>
  private static readonly pb::FieldCodec<TransferPositionRecordReport> _repeated_messages_codec
      = pb::FieldCodec.ForMessage(50, TransferPositionRecordReport.Parser);
  /// <summary>
  /// Callers change this list only through the Messages getter, so the list object stays the same
  /// for the life of the instance.
  /// </summary>
  private readonly pbc::RepeatedField<TransferPositionRecordReport> messages_ = new pbc::RepeatedField<TransferPositionRecordReport>();
  public const int IsHistoryFieldNumber = 7;
  private bool isHistory_;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<TransferPositionRecordReportList> Parser { get { return _parser; } }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 89 must match this type's position in QueryReflection's message list, one past the
    // type above.
    get { return QueryReflection.Descriptor.MessageTypes[89]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public TransferPositionRecordReportList() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public TransferPositionRecordReportList(TransferPositionRecordReportList other) : this() {
    sessionToken_ = other.sessionToken_;
    requestId_ = other.requestId_;
    isSuccess_ = other.isSuccess_;
    isLast_ = other.isLast_;
    text_ = other.text_;
    // Cloning gives the copy its own list, so adding a report to one copy leaves the other's count
    // unchanged.
    messages_ = other.messages_.Clone();
    isHistory_ = other.isHistory_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public TransferPositionRecordReportList Clone() {
    return new TransferPositionRecordReportList(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int SessionToken {
    get { return sessionToken_; }
    set {
      sessionToken_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long RequestId {
    get { return requestId_; }
    set {
      requestId_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsSuccess {
    get { return isSuccess_; }
    set {
      isSuccess_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsLast {
    get { return isLast_; }
    set {
      isLast_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Text {
    get { return text_; }
    set {
      // Rejects null with ArgumentNullException so Text.Length can be read without a check.
      text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<TransferPositionRecordReport> Messages {
    get { return messages_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsHistory {
    get { return isHistory_; }
    set {
      isHistory_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as TransferPositionRecordReportList);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(TransferPositionRecordReportList other) {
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
    // Element-wise, order-sensitive comparison of the two report lists.
    if(!messages_.Equals(other.messages_)) return false;
    if (IsHistory != other.IsHistory) return false;
    // Unknown fields count toward equality, as in the type above.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
    // A zero request id is skipped here just as WriteTo omits it, keeping default-valued and unset
    // messages alike.
    if (RequestId != 0L) hash ^= RequestId.GetHashCode();
    if (IsSuccess != false) hash ^= IsSuccess.GetHashCode();
    if (IsLast != false) hash ^= IsLast.GetHashCode();
    if (Text.Length != 0) hash ^= Text.GetHashCode();
    hash ^= messages_.GetHashCode();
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
    // Written between field 5 and field 7 so output stays in field-number order; an empty list
    // adds no bytes.
    messages_.WriteTo(output, _repeated_messages_codec);
    if (IsHistory != false) {
      output.WriteRawTag(56);
      output.WriteBool(IsHistory);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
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
    if (Text.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Text);
    }
    // Sums the tag, length prefix and body of every report; an empty list contributes 0.
    size += messages_.CalculateSize(_repeated_messages_codec);
    if (IsHistory != false) {
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(TransferPositionRecordReportList other) {
    // Nothing is merged from a null message.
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
    // Appends other's reports after the existing ones; nothing already in the list is removed.
    messages_.Add(other.messages_);
    if (other.IsHistory != false) {
      IsHistory = other.IsHistory;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Reads tags until ReadTag signals the end of input with 0.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        // Unmatched tags are preserved instead of failing the parse.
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
          // Each occurrence of tag 50 adds one report to the end of the list.
          messages_.AddEntriesFrom(input, _repeated_messages_codec);
          break;
        }
        case 56: {
          IsHistory = input.ReadBool();
          break;
        }
      }
    }
  }

}

/// <summary>
/// Shares fields 1 to 6 with the two types above but has no field 7, with field 6 holding
/// SettledCashAndSecurityRecord entries; a tag 56 read by this type therefore lands in
/// _unknownFields and is written back unchanged.
/// </summary>
public sealed class SettledCashAndSecurityRecordReportList : pb::IMessage<SettledCashAndSecurityRecordReportList> {
  private static readonly pb::MessageParser<SettledCashAndSecurityRecordReportList> _parser = new pb::MessageParser<SettledCashAndSecurityRecordReportList>(() => new SettledCashAndSecurityRecordReportList());
  private pb::UnknownFieldSet _unknownFields;

  public const int SessionTokenFieldNumber = 1;
  private int sessionToken_;
  public const int RequestIdFieldNumber = 2;
  private long requestId_;
  public const int IsSuccessFieldNumber = 3;
  private bool isSuccess_;
  public const int IsLastFieldNumber = 4;
  private bool isLast_;
  public const int TextFieldNumber = 5;
  private string text_ = "";
  public const int MessagesFieldNumber = 6;
  /// <summary>
  /// Same per-element tag 50 and length prefix as the other list codecs.
  /// </summary>
  private static readonly pb::FieldCodec<SettledCashAndSecurityRecord> _repeated_messages_codec
      = pb::FieldCodec.ForMessage(50, SettledCashAndSecurityRecord.Parser);
  private readonly pbc::RepeatedField<SettledCashAndSecurityRecord> messages_ = new pbc::RepeatedField<SettledCashAndSecurityRecord>();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<SettledCashAndSecurityRecordReportList> Parser { get { return _parser; } }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 90 must match this type's position in QueryReflection's message list.
    get { return QueryReflection.Descriptor.MessageTypes[90]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public SettledCashAndSecurityRecordReportList() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public SettledCashAndSecurityRecordReportList(SettledCashAndSecurityRecordReportList other) : this() {
    sessionToken_ = other.sessionToken_;
    requestId_ = other.requestId_;
    isSuccess_ = other.isSuccess_;
    isLast_ = other.isLast_;
    text_ = other.text_;
    // The list is cloned so the copy's report count is independent of the source's.
    messages_ = other.messages_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public SettledCashAndSecurityRecordReportList Clone() {
    return new SettledCashAndSecurityRecordReportList(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int SessionToken {
    get { return sessionToken_; }
    set {
      sessionToken_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long RequestId {
    get { return requestId_; }
    set {
      requestId_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsSuccess {
    get { return isSuccess_; }
    set {
      isSuccess_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsLast {
    get { return isLast_; }
    set {
      isLast_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Text {
    get { return text_; }
    set {
      // Null is rejected so Text.Length stays readable everywhere.
      text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<SettledCashAndSecurityRecord> Messages {
    get { return messages_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as SettledCashAndSecurityRecordReportList);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(SettledCashAndSecurityRecordReportList other) {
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
    // With no IsHistory field, equality ends at the report list and unknown fields.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
    if (RequestId != 0L) hash ^= RequestId.GetHashCode();
    if (IsSuccess != false) hash ^= IsSuccess.GetHashCode();
    if (IsLast != false) hash ^= IsLast.GetHashCode();
    if (Text.Length != 0) hash ^= Text.GetHashCode();
    // The list hash is always mixed in; two empty lists contribute the same value.
    hash ^= messages_.GetHashCode();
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
    // The report list is the last known field written; unknown fields follow it.
    messages_.WriteTo(output, _repeated_messages_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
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
    if (Text.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Text);
    }
    // No field-7 term here, unlike the two types above, so sizes stay in step with this type's
    // WriteTo.
    size += messages_.CalculateSize(_repeated_messages_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(SettledCashAndSecurityRecordReportList other) {
    // A null argument leaves this message unchanged.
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
    // Reports from other are appended after existing ones, and unknown fields are combined next.
    messages_.Add(other.messages_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Loops until ReadTag returns 0 at the end of input.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        // Tags outside fields 1 to 6, including tag 56, are kept as unknown fields.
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
          // Each tag-50 entry parses one record and appends it to the list.
          messages_.AddEntriesFrom(input, _repeated_messages_codec);
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
