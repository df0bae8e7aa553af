/*
 * Defines two protocol buffer message classes that each carry a batch of nested report messages
 * together with a session token, request id, success and last flags, a text field, and UI and
 * history flags; the first class also carries a client id. Each class writes itself with WriteTo,
 * sizes itself with CalculateSize, reads with MergeFrom(CodedInputStream) or its static Parser,
 * and copies with Clone. Both follow proto3 rules: a field at its default value is left off the
 * wire, adds nothing to the hash and never overwrites on merge. Tags the class does not recognize
 * are kept in _unknownFields and written back out, so they survive a read and write round trip.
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
  /// Reply-style message whose Messages list holds CoveredSecuritiesFrozenReport entries, with
  /// request bookkeeping fields numbered 1 to 5 and 7 to 9 around that list.
  /// </summary>
  public sealed class OptionCoveredSecuritiesTransferReportList : pb::IMessage<OptionCoveredSecuritiesTransferReportList> {
    /// <summary>
    /// The shared parser creates an empty instance with the parameterless constructor and then
    /// fills it from the input, so parsing starts from default values.
    /// </summary>
    private static readonly pb::MessageParser<OptionCoveredSecuritiesTransferReportList> _parser = new pb::MessageParser<OptionCoveredSecuritiesTransferReportList>(() => new OptionCoveredSecuritiesTransferReportList());
    /// <summary>
    /// Stays null until an unrecognized tag is read or merged in, and the null checks in WriteTo,
    /// CalculateSize and GetHashCode rely on that.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<OptionCoveredSecuritiesTransferReportList> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Picks this type by its position in the descriptor's message list, so the index must match
      // where this message sits in the schema; a wrong index makes reflection and JSON formatting
      // describe a different message.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryOptionReflection.Descriptor.MessageTypes[23]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OptionCoveredSecuritiesTransferReportList() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OptionCoveredSecuritiesTransferReportList(OptionCoveredSecuritiesTransferReportList other) : this() {
      // Scalars and strings are assigned directly because strings are immutable. The list is
      // cloned so that adding to the copy's Messages does not change the source.
      sessionToken_ = other.sessionToken_;
      requestId_ = other.requestId_;
      isSuccess_ = other.isSuccess_;
      isLast_ = other.isLast_;
      text_ = other.text_;
      messages_ = other.messages_.Clone();
      isFromUi_ = other.isFromUi_;
      isHistory_ = other.isHistory_;
      clientId_ = other.clientId_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OptionCoveredSecuritiesTransferReportList Clone() {
      return new OptionCoveredSecuritiesTransferReportList(this);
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

    /// <summary>Field number for the "requestId" field.</summary>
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
        // A null value throws here. The empty string is the default, so clearing the text means
        // setting "" and not null.
        text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "messages" field.</summary>
    public const int MessagesFieldNumber = 6;
    /// <summary>
    /// Tag 50 is (6 &lt;&lt; 3) | 2, which is field 6 with length-delimited wire type. Each list
    /// element goes out as its own tag and length record.
    /// </summary>
    private static readonly pb::FieldCodec<global::com.cytatix.jalratra.common.netcomm.proto.CoveredSecuritiesFrozenReport> _repeated_messages_codec
        = pb::FieldCodec.ForMessage(50, global::com.cytatix.jalratra.common.netcomm.proto.CoveredSecuritiesFrozenReport.Parser);
    /// <summary>
    /// The list is readonly and Messages has no setter, so callers change its contents in place;
    /// only the copy constructor replaces the instance.
    /// </summary>
    private readonly pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.CoveredSecuritiesFrozenReport> messages_ = new pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.CoveredSecuritiesFrozenReport>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.CoveredSecuritiesFrozenReport> Messages {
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

    /// <summary>Field number for the "clientId" field.</summary>
    public const int ClientIdFieldNumber = 9;
    private int clientId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ClientId {
      get { return clientId_; }
      set {
        clientId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as-cast yields null for any other type, and the typed overload then returns false.
      return Equals(other as OptionCoveredSecuritiesTransferReportList);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(OptionCoveredSecuritiesTransferReportList other) {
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
      // The lists must hold equal entries in the same order, so a reordered list makes two
      // messages unequal.
      if(!messages_.Equals(other.messages_)) return false;
      if (IsFromUi != other.IsFromUi) return false;
      if (IsHistory != other.IsHistory) return false;
      if (ClientId != other.ClientId) return false;
      // Unknown fields take part too, so two messages with the same known fields but different
      // preserved unknown data are unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Hashes are combined with XOR starting from 1. Default-valued fields are skipped, which
      // agrees with Equals because two defaults are equal.
      int hash = 1;
      if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
      if (RequestId != 0L) hash ^= RequestId.GetHashCode();
      if (IsSuccess != false) hash ^= IsSuccess.GetHashCode();
      if (IsLast != false) hash ^= IsLast.GetHashCode();
      // Checks Length and not null because the setter and the initializer keep text_ non-null.
      if (Text.Length != 0) hash ^= Text.GetHashCode();
      hash ^= messages_.GetHashCode();
      if (IsFromUi != false) hash ^= IsFromUi.GetHashCode();
      if (IsHistory != false) hash ^= IsHistory.GetHashCode();
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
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
      // Fields go out in ascending field number. Each raw tag is (field << 3) | wire type, so 8 is
      // field 1 as a varint, and a zero token writes nothing.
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
        // Tag 42 is (5 << 3) | 2, a length-delimited string, written as its UTF-8 length followed
        // by its bytes.
        output.WriteRawTag(42);
        output.WriteString(Text);
      }
      // An empty list writes nothing; otherwise each entry is written with tag 50 between fields 5
      // and 7.
      messages_.WriteTo(output, _repeated_messages_codec);
      if (IsFromUi != false) {
        output.WriteRawTag(56);
        output.WriteBool(IsFromUi);
      }
      if (IsHistory != false) {
        output.WriteRawTag(64);
        output.WriteBool(IsHistory);
      }
      if (ClientId != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(ClientId);
      }
      // Preserved unknown fields go out last, after all known fields.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // The skip conditions here must match WriteTo exactly, or the buffer sized from this total
      // will not fit what is written. For example, SessionToken 300 adds 1 tag byte plus 2 varint
      // bytes, which is 3.
      int size = 0;
      if (SessionToken != 0) {
        // Every field number here is below 16, so each tag fits in one byte, which is the leading
        // 1. A negative int32 is sign-extended and takes 10 varint bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SessionToken);
      }
      if (RequestId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RequestId);
      }
      if (IsSuccess != false) {
        // A true bool costs one tag byte and one value byte.
        size += 1 + 1;
      }
      if (IsLast != false) {
        size += 1 + 1;
      }
      if (Text.Length != 0) {
        // ComputeStringSize counts the length prefix as well as the UTF-8 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Text);
      }
      size += messages_.CalculateSize(_repeated_messages_codec);
      if (IsFromUi != false) {
        size += 1 + 1;
      }
      if (IsHistory != false) {
        size += 1 + 1;
      }
      if (ClientId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ClientId);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(OptionCoveredSecuritiesTransferReportList other) {
      // Merging null changes nothing.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite. A zero token or a false flag in other cannot reset a
      // value already set here.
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
        // Text is only replaced when the incoming text is non-empty, so an empty string never
        // clears existing text.
        Text = other.Text;
      }
      // The incoming entries are appended after the existing ones, not put in their place, so
      // merging twice duplicates them.
      messages_.Add(other.messages_);
      if (other.IsFromUi != false) {
        IsFromUi = other.IsFromUi;
      }
      if (other.IsHistory != false) {
        IsHistory = other.IsHistory;
      }
      if (other.ClientId != 0) {
        ClientId = other.ClientId;
      }
      // Unknown fields from both sides are combined, not replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. Fields may arrive in any
      // order, and a later value for the same scalar tag overwrites an earlier one.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not listed below, including a known field number sent with a different wire
            // type, is stored as an unknown field and not dropped.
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
            // This goes through the property setter, so the null check in Text still applies.
            Text = input.ReadString();
            break;
          }
          case 50: {
            // Each tag 50 record parses one nested entry and appends it, so entries gather across
            // records and any entries already in the list stay.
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
          case 72: {
            // Tag 72 is (9 << 3) | 0, field 9 as a varint.
            ClientId = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Same layout as the class above for fields 1 to 8, but the list holds
  /// OptionCombinationExerciseReport entries and there is no field 9.
  /// </summary>
  public sealed class OptionCombinationExerciseReportList : pb::IMessage<OptionCombinationExerciseReportList> {
    private static readonly pb::MessageParser<OptionCombinationExerciseReportList> _parser = new pb::MessageParser<OptionCombinationExerciseReportList>(() => new OptionCombinationExerciseReportList());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<OptionCombinationExerciseReportList> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 24 in the same descriptor list. It must stay aligned with the schema's message
      // order for reflection to describe this type.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryOptionReflection.Descriptor.MessageTypes[24]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OptionCombinationExerciseReportList() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OptionCombinationExerciseReportList(OptionCombinationExerciseReportList other) : this() {
      sessionToken_ = other.sessionToken_;
      requestId_ = other.requestId_;
      isSuccess_ = other.isSuccess_;
      isLast_ = other.isLast_;
      text_ = other.text_;
      // The cloned list keeps this copy's Messages independent of the source's list.
      messages_ = other.messages_.Clone();
      isFromUi_ = other.isFromUi_;
      isHistory_ = other.isHistory_;
      // There is no clientId to copy. A field 9 read from input lives in _unknownFields and is
      // copied here with them.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OptionCombinationExerciseReportList Clone() {
      return new OptionCombinationExerciseReportList(this);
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

    /// <summary>Field number for the "requestId" field.</summary>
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
        // Rejects null and accepts "", which is also the initial value and is not serialized.
        text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "messages" field.</summary>
    public const int MessagesFieldNumber = 6;
    /// <summary>
    /// Tag 50 is field 6 as length-delimited, the same as in the first class, but entries are
    /// parsed with OptionCombinationExerciseReport.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::com.cytatix.jalratra.common.netcomm.proto.OptionCombinationExerciseReport> _repeated_messages_codec
        = pb::FieldCodec.ForMessage(50, global::com.cytatix.jalratra.common.netcomm.proto.OptionCombinationExerciseReport.Parser);
    /// <summary>
    /// Readonly, so entries are added or removed through Messages and the instance is never swapped
    /// out after construction.
    /// </summary>
    private readonly pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.OptionCombinationExerciseReport> messages_ = new pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.OptionCombinationExerciseReport>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.OptionCombinationExerciseReport> Messages {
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
      return Equals(other as OptionCombinationExerciseReportList);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(OptionCombinationExerciseReportList other) {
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
      // Order-sensitive, entry-by-entry comparison of the two lists.
      if(!messages_.Equals(other.messages_)) return false;
      if (IsFromUi != other.IsFromUi) return false;
      if (IsHistory != other.IsHistory) return false;
      // Preserved unknown data, such as an unrecognized field 9, also decides equality.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // XOR of the non-default fields starting from 1. A message with every field at its default
      // and no unknown fields still gets the list's hash combined in.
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
      // Writes nothing for an empty list; otherwise one tag 50 record per entry, between the text
      // and the flags.
      messages_.WriteTo(output, _repeated_messages_codec);
      if (IsFromUi != false) {
        output.WriteRawTag(56);
        output.WriteBool(IsFromUi);
      }
      if (IsHistory != false) {
        output.WriteRawTag(64);
        output.WriteBool(IsHistory);
      }
      // Unknown fields, including any tag 72 read earlier, are written back after the known
      // fields.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must skip exactly the fields WriteTo skips. For example, IsLast true and Text "ab" give 2
      // plus 1 + 3, which is 6 bytes.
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
      // Adds the bytes the preserved unknown fields will take when WriteTo writes them.
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(OptionCombinationExerciseReportList other) {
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
      // An empty incoming text keeps the current text.
      if (other.Text.Length != 0) {
        Text = other.Text;
      }
      // Appends; existing entries stay at the front of the list.
      messages_.Add(other.messages_);
      if (other.IsFromUi != false) {
        IsFromUi = other.IsFromUi;
      }
      if (other.IsHistory != false) {
        IsHistory = other.IsHistory;
      }
      // Combines the preserved unknown data of both messages.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0 at the end of the input.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unlisted tags, including 72 which this class does not define, are kept here so they
            // are written back out later.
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
            // Appends one parsed OptionCombinationExerciseReport for each tag 50 record.
            messages_.AddEntriesFrom(input, _repeated_messages_codec);
            break;
          }
          case 56: {
            IsFromUi = input.ReadBool();
            break;
          }
          case 64: {
            // Tag 64 is (8 << 3) | 0, the last field this class knows; any higher tag takes the
            // default branch.
            IsHistory = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
