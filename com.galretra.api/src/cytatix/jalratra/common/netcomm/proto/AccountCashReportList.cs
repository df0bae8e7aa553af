/*
 * Holds a response message with five scalar fields (a session token, a request id, two flags and a
 * text) and two lists of AccountCashReport entries, and converts it to and from the protobuf wire
 * format. WriteTo and CalculateSize both cover only the non-default scalars, then both lists, then
 * any kept unknown fields, so the two must change together. MergeFrom(CodedInputStream) reads tags
 * until the input ends and routes unrecognised ones into _unknownFields, so those fields survive a
 * read and rewrite. The copy constructor, Equals, GetHashCode and MergeFrom(other) all walk the
 * same seven fields plus the unknown-field set.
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
/// 계좌 현금 정보
/// 응답 메시지
/// </summary>
public sealed class AccountCashReportList : pb::IMessage<AccountCashReportList> {
  /// <summary>
  /// The shared parser creates an empty instance for each message and fills it through
  /// MergeFrom(CodedInputStream).
  /// </summary>
  private static readonly pb::MessageParser<AccountCashReportList> _parser = new pb::MessageParser<AccountCashReportList>(() => new AccountCashReportList());
  /// <summary>
  /// Stays null until an unhandled tag is read or a merge brings unknown fields in, which is why
  /// each use checks for null first.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCode]
  public static pb::MessageParser<AccountCashReportList> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public static pbr::MessageDescriptor Descriptor {
    // Index 8 is this message's position in ManagingReflection's message list, so reordering the
    // messages there would break this lookup.
    get { return global::com.cytatix.jalratra.common.netcomm.proto.ManagingReflection.Descriptor.MessageTypes[8]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public AccountCashReportList() {
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public AccountCashReportList(AccountCashReportList other) : this() {
    // Scalars and the string are assigned directly, while both lists are cloned so that the copy
    // never shares a list with its source.
    sessionToken_ = other.sessionToken_;
    requestId_ = other.requestId_;
    isSuccess_ = other.isSuccess_;
    isLast_ = other.isLast_;
    text_ = other.text_;
    mainSystems_ = other.mainSystems_.Clone();
    subSystems_ = other.subSystems_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public AccountCashReportList Clone() {
    return new AccountCashReportList(this);
  }

  /// <summary>Field number for the "session_token" field.</summary>
  public const int SessionTokenFieldNumber = 1;
  private int sessionToken_;
  [global::System.Diagnostics.DebuggerNonUserCode]
  public int SessionToken {
    get { return sessionToken_; }
    set {
      sessionToken_ = value;
    }
  }

  /// <summary>Field number for the "request_id" field.</summary>
  public const int RequestIdFieldNumber = 2;
  private long requestId_;
  [global::System.Diagnostics.DebuggerNonUserCode]
  public long RequestId {
    get { return requestId_; }
    set {
      requestId_ = value;
    }
  }

  /// <summary>Field number for the "is_success" field.</summary>
  public const int IsSuccessFieldNumber = 3;
  private bool isSuccess_;
  [global::System.Diagnostics.DebuggerNonUserCode]
  public bool IsSuccess {
    get { return isSuccess_; }
    set {
      isSuccess_ = value;
    }
  }

  /// <summary>Field number for the "is_last" field.</summary>
  public const int IsLastFieldNumber = 4;
  private bool isLast_;
  [global::System.Diagnostics.DebuggerNonUserCode]
  public bool IsLast {
    get { return isLast_; }
    set {
      isLast_ = value;
    }
  }

  /// <summary>Field number for the "text" field.</summary>
  public const int TextFieldNumber = 5;
  private string text_ = "";
  [global::System.Diagnostics.DebuggerNonUserCode]
  public string Text {
    get { return text_; }
    set {
      // Null is rejected here; the empty string means "not set", which is why the write, size and
      // merge code test Text.Length.
      text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "main_systems" field.</summary>
  public const int MainSystemsFieldNumber = 6;
  /// <summary>
  /// Tag 50 is 6 &lt;&lt; 3 | 2, meaning field 6 with wire type 2, so each entry is written as a
  /// length-prefixed embedded message.
  /// </summary>
  private static readonly pb::FieldCodec<global::com.cytatix.jalratra.common.netcomm.proto.AccountCashReport> _repeated_mainSystems_codec
      = pb::FieldCodec.ForMessage(50, global::com.cytatix.jalratra.common.netcomm.proto.AccountCashReport.Parser);
  /// <summary>
  /// The field is readonly and exposed only through a getter, so callers can change its contents
  /// but can never replace the list itself.
  /// </summary>
  private readonly pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.AccountCashReport> mainSystems_ = new pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.AccountCashReport>();
  [global::System.Diagnostics.DebuggerNonUserCode]
  public pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.AccountCashReport> MainSystems {
    get { return mainSystems_; }
  }

  /// <summary>Field number for the "sub_systems" field.</summary>
  public const int SubSystemsFieldNumber = 7;
  /// <summary>
  /// Tag 58 is 7 &lt;&lt; 3 | 2 for field 7, which uses the same length-prefixed framing as the
  /// main list.
  /// </summary>
  private static readonly pb::FieldCodec<global::com.cytatix.jalratra.common.netcomm.proto.AccountCashReport> _repeated_subSystems_codec
      = pb::FieldCodec.ForMessage(58, global::com.cytatix.jalratra.common.netcomm.proto.AccountCashReport.Parser);
  private readonly pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.AccountCashReport> subSystems_ = new pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.AccountCashReport>();
  [global::System.Diagnostics.DebuggerNonUserCode]
  public pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.AccountCashReport> SubSystems {
    get { return subSystems_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public override bool Equals(object other) {
    return Equals(other as AccountCashReportList);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public bool Equals(AccountCashReportList other) {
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
    // RepeatedField compares its elements one by one in order, so two messages holding the same
    // entries in a different order are not equal.
    if(!mainSystems_.Equals(other.mainSystems_)) return false;
    if(!subSystems_.Equals(other.subSystems_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public override int GetHashCode() {
    int hash = 1;
    // Fields at their default value add nothing to the hash, in the same way they add nothing to
    // the output, and equal messages still produce equal hashes.
    if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
    if (RequestId != 0L) hash ^= RequestId.GetHashCode();
    if (IsSuccess != false) hash ^= IsSuccess.GetHashCode();
    if (IsLast != false) hash ^= IsLast.GetHashCode();
    if (Text.Length != 0) hash ^= Text.GetHashCode();
    hash ^= mainSystems_.GetHashCode();
    hash ^= subSystems_.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public void WriteTo(pb::CodedOutputStream output) {
    // Each tag packs the field number and wire type: 8, 16, 24 and 32 are fields 1 to 4 as
    // varints, and 42 is field 5 as a length-delimited string. Default values write no bytes at
    // all.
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
    // Each list writes one tagged record per element, and an empty list writes nothing; unknown
    // fields always come last.
    mainSystems_.WriteTo(output, _repeated_mainSystems_codec);
    subSystems_.WriteTo(output, _repeated_subSystems_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public int CalculateSize() {
    int size = 0;
    if (SessionToken != 0) {
      // The leading 1 is the tag byte, since every tag here is below 128 and fits in one varint
      // byte. For example, a SessionToken of 300 needs two varint bytes, so this adds 3.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(SessionToken);
    }
    if (RequestId != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(RequestId);
    }
    if (IsSuccess != false) {
      // A true bool costs one tag byte plus one value byte.
      size += 1 + 1;
    }
    if (IsLast != false) {
      size += 1 + 1;
    }
    if (Text.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Text);
    }
    size += mainSystems_.CalculateSize(_repeated_mainSystems_codec);
    size += subSystems_.CalculateSize(_repeated_subSystems_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public void MergeFrom(AccountCashReportList other) {
    // Merging from null leaves this message unchanged.
    if (other == null) {
      return;
    }
    // A scalar is overwritten only when the other message holds a non-default value, so a merge
    // can never reset a field back to 0, false or empty.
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
    // Lists are appended rather than replaced, so merging a message with 2 main entries into one
    // that already has 3 leaves 5.
    mainSystems_.Add(other.mainSystems_);
    subSystems_.Add(other.subSystems_);
    // Unknown fields from both messages are combined into one set.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unrecognised tags are kept here and not dropped, including a known field number that
          // arrives with a different wire type, such as tag 10 for field 1.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          // When the same scalar tag appears more than once, each read overwrites the last, so the
          // final value wins.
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
          // Each tag-50 record appends one entry, so entries spread across the stream build up in
          // the order they were read.
          mainSystems_.AddEntriesFrom(input, _repeated_mainSystems_codec);
          break;
        }
        case 58: {
          subSystems_.AddEntriesFrom(input, _repeated_subSystems_codec);
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
