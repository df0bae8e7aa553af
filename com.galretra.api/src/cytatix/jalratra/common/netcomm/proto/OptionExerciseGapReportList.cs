/*
 * Carries a list of OptionExerciseGapReport messages together with eight scalar fields, and
 * converts the whole message to and from protobuf binary form. The scalar fields follow the
 * skip-default rule in WriteTo, CalculateSize, GetHashCode and MergeFrom. The list always goes
 * through one static codec, and the tag in that codec must match the case that parses it. Merging
 * appends list entries rather than replacing them, and parsing appends one entry each time tag 50
 * appears, so one list can be built from many occurrences.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {
#pragma warning disable 1591, 0612, 3021
#region Messages
public sealed class OptionExerciseGapReportList : pb::IMessage<OptionExerciseGapReportList> {
  /// <summary>
  /// The parser builds an empty instance and fills it through MergeFrom.
  /// </summary>
  private static readonly pb::MessageParser<OptionExerciseGapReportList> _parser = new pb::MessageParser<OptionExerciseGapReportList>(() => new OptionExerciseGapReportList());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<OptionExerciseGapReportList> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Descriptor returns whichever entry sits at index 30 of QueryOptionReflection's message list.
    get { return QueryOptionReflection.Descriptor.MessageTypes[30]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public OptionExerciseGapReportList() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public OptionExerciseGapReportList(OptionExerciseGapReportList other) : this() {
    sessionToken_ = other.sessionToken_;
    requestId_ = other.requestId_;
    isSuccess_ = other.isSuccess_;
    isLast_ = other.isLast_;
    text_ = other.text_;
    // Cloning gives the copy its own list, so adding or removing entries on one message does not
    // change the other's list.
    messages_ = other.messages_.Clone();
    isFromUi_ = other.isFromUi_;
    isHistory_ = other.isHistory_;
    clientId_ = other.clientId_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public OptionExerciseGapReportList Clone() {
    return new OptionExerciseGapReportList(this);
  }

  /// <summary>Field number for the "SessionToken" field.</summary>
  public const int SessionTokenFieldNumber = 1;
  private int sessionToken_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int SessionToken {
    get { return sessionToken_; }
    set {
      sessionToken_ = value;
    }
  }

  /// <summary>Field number for the "RequestId" field.</summary>
  public const int RequestIdFieldNumber = 2;
  private long requestId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long RequestId {
    get { return requestId_; }
    set {
      requestId_ = value;
    }
  }

  /// <summary>Field number for the "IsSuccess" field.</summary>
  public const int IsSuccessFieldNumber = 3;
  private bool isSuccess_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsSuccess {
    get { return isSuccess_; }
    set {
      isSuccess_ = value;
    }
  }

  /// <summary>Field number for the "IsLast" field.</summary>
  public const int IsLastFieldNumber = 4;
  private bool isLast_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsLast {
    get { return isLast_; }
    set {
      isLast_ = value;
    }
  }

  /// <summary>Field number for the "Text" field.</summary>
  public const int TextFieldNumber = 5;
  private string text_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Text {
    get { return text_; }
    set {
      text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "Messages" field.</summary>
  public const int MessagesFieldNumber = 6;
  /// <summary>
  /// 50 = 6 &lt;&lt; 3 | 2, which makes each entry length-delimited. The same codec is used to
  /// write, size and parse the list, and it builds each parsed entry with
  /// OptionExerciseGapReport.Parser.
  /// </summary>
  private static readonly pb::FieldCodec<OptionExerciseGapReport> _repeated_messages_codec
      = pb::FieldCodec.ForMessage(50, OptionExerciseGapReport.Parser);
  /// <summary>
  /// Has no setter and is never null. Callers change its contents in place, which is why Equals,
  /// hashing and writing need no null check.
  /// </summary>
  private readonly pbc::RepeatedField<OptionExerciseGapReport> messages_ = new pbc::RepeatedField<OptionExerciseGapReport>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<OptionExerciseGapReport> Messages {
    get { return messages_; }
  }

  /// <summary>Field number for the "IsFromUi" field.</summary>
  public const int IsFromUiFieldNumber = 7;
  private bool isFromUi_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsFromUi {
    get { return isFromUi_; }
    set {
      isFromUi_ = value;
    }
  }

  /// <summary>Field number for the "IsHistory" field.</summary>
  public const int IsHistoryFieldNumber = 8;
  private bool isHistory_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsHistory {
    get { return isHistory_; }
    set {
      isHistory_ = value;
    }
  }

  /// <summary>Field number for the "ClientId" field.</summary>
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
    return Equals(other as OptionExerciseGapReportList);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(OptionExerciseGapReportList other) {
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
    // The two lists are equal only when they have the same count and equal entries in the same
    // order.
    if(!messages_.Equals(other.messages_)) return false;
    if (IsFromUi != other.IsFromUi) return false;
    if (IsHistory != other.IsHistory) return false;
    if (ClientId != other.ClientId) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
    if (RequestId != 0L) hash ^= RequestId.GetHashCode();
    // A bool adds to the hash only when it is true, matching the rule that false is not written.
    if (IsSuccess != false) hash ^= IsSuccess.GetHashCode();
    if (IsLast != false) hash ^= IsLast.GetHashCode();
    if (Text.Length != 0) hash ^= Text.GetHashCode();
    // The list is hashed with no default test, so an empty list still mixes in its own hash.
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
    if (SessionToken != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(SessionToken);
    }
    if (RequestId != 0L) {
      output.WriteRawTag(16);
      output.WriteInt64(RequestId);
    }
    if (IsSuccess != false) {
      // 24 = 3 << 3 | 0: a bool is a varint, written here as the single byte 1.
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
    // Writes each entry as tag 50, a length and the message bytes. An empty list writes nothing,
    // and the call sits between fields 5 and 7 to keep field order.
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
      // A true bool costs one tag byte and one value byte.
      size += 1 + 1;
    }
    if (IsLast != false) {
      size += 1 + 1;
    }
    if (Text.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Text);
    }
    // Each entry costs a tag byte, a length prefix and its own size. For example, two entries of
    // 10 bytes each give 2 × (1 + 1 + 10) = 24.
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
  public void MergeFrom(OptionExerciseGapReportList other) {
    if (other == null) {
      return;
    }
    if (other.SessionToken != 0) {
      SessionToken = other.SessionToken;
    }
    if (other.RequestId != 0L) {
      RequestId = other.RequestId;
    }
    // Merging cannot turn a true flag back to false, because a false source value is skipped.
    if (other.IsSuccess != false) {
      IsSuccess = other.IsSuccess;
    }
    if (other.IsLast != false) {
      IsLast = other.IsLast;
    }
    if (other.Text.Length != 0) {
      Text = other.Text;
    }
    // Appends the other message's entries, so 2 entries merged with 3 give 5.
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
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Any tag not listed, including a known field number with another wire type, is kept as
          // raw unknown bytes.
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
          // Reads one length-delimited entry for each occurrence of tag 50 and appends it, so
          // repeats add to the list instead of overwriting it.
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
          ClientId = input.ReadInt32();
          break;
        }
      }
    }
  }

}

#endregion

}
