/*
 * Holds one message that carries a list of client financing liability records along with request
 * details: session token, client id, request id, success and last flags, a text field, and UI and
 * history flags. Bytes are read through Parser or MergeFrom(CodedInputStream), which reads tags
 * until the input ends and routes each one to its field. CalculateSize and WriteTo skip the same
 * default values (zero, false, empty string), so the size they compute matches the bytes written.
 * Tags the class does not recognise are kept in _unknownFields and written back out, so a read
 * followed by a write keeps them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {

#region Messages
public sealed class ClientFinancingLiabilityList : pb::IMessage<ClientFinancingLiabilityList> {
  /// <summary>
  /// One shared parser for all reads; its factory gives each parse a fresh empty message to merge
  /// into.
  /// </summary>
  private static readonly pb::MessageParser<ClientFinancingLiabilityList> _parser = new pb::MessageParser<ClientFinancingLiabilityList>(() => new ClientFinancingLiabilityList());
  private pb::UnknownFieldSet _unknownFields;

  public static pb::MessageParser<ClientFinancingLiabilityList> Parser { get { return _parser; } }
  public static pbr::MessageDescriptor Descriptor {
    // The descriptor is looked up by its position in QueryReflection's message list, so it follows
    // the order in which messages are declared there.
    get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryReflection.Descriptor.MessageTypes[54]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public ClientFinancingLiabilityList() {
  }

  /// <summary>
  /// Scalars and the immutable string are copied by assignment. reports_ is cloned, so adding to or
  /// removing from the copy's list leaves this list unchanged.
  /// </summary>
  public ClientFinancingLiabilityList(ClientFinancingLiabilityList other) : this() {
    sessionToken_ = other.sessionToken_;
    clientId_ = other.clientId_;
    requestId_ = other.requestId_;
    isSuccess_ = other.isSuccess_;
    isLast_ = other.isLast_;
    text_ = other.text_;
    isFromUi_ = other.isFromUi_;
    // Assigning a readonly field is allowed here because this is a constructor.
    reports_ = other.reports_.Clone();
    isHistory_ = other.isHistory_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public ClientFinancingLiabilityList Clone() {
    return new ClientFinancingLiabilityList(this);
  }

  /// <summary>Field number for the "session_token" field.</summary>
  public const int SessionTokenFieldNumber = 1;
  private int sessionToken_;
  public int SessionToken {
    get { return sessionToken_; }
    set {
      sessionToken_ = value;
    }
  }

  /// <summary>Field number for the "client_id" field.</summary>
  public const int ClientIdFieldNumber = 2;
  private int clientId_;
  public int ClientId {
    get { return clientId_; }
    set {
      clientId_ = value;
    }
  }

  /// <summary>Field number for the "request_id" field.</summary>
  public const int RequestIdFieldNumber = 3;
  private long requestId_;
  public long RequestId {
    get { return requestId_; }
    set {
      requestId_ = value;
    }
  }

  /// <summary>Field number for the "is_success" field.</summary>
  public const int IsSuccessFieldNumber = 4;
  private bool isSuccess_;
  public bool IsSuccess {
    get { return isSuccess_; }
    set {
      isSuccess_ = value;
    }
  }

  /// <summary>Field number for the "is_last" field.</summary>
  public const int IsLastFieldNumber = 5;
  private bool isLast_;
  public bool IsLast {
    get { return isLast_; }
    set {
      isLast_ = value;
    }
  }

  /// <summary>Field number for the "text" field.</summary>
  public const int TextFieldNumber = 6;
  private string text_ = "";
  public string Text {
    get { return text_; }
    set {
      // A null value throws ArgumentNullException, so text_ is never null. Later code relies on
      // this when it reads Text.Length without a null check.
      text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "is_from_ui" field.</summary>
  public const int IsFromUiFieldNumber = 7;
  private bool isFromUi_;
  public bool IsFromUi {
    get { return isFromUi_; }
    set {
      isFromUi_ = value;
    }
  }

  /// <summary>Field number for the "reports" field.</summary>
  public const int ReportsFieldNumber = 8;
  /// <summary>
  /// 66 is the wire tag for field 8 with the length-delimited wire type: (8 &lt;&lt; 3) | 2.
  /// </summary>
  private static readonly pb::FieldCodec<global::com.cytatix.jalratra.common.netcomm.proto.ClientFinancingLiability> _repeated_reports_codec
      = pb::FieldCodec.ForMessage(66, global::com.cytatix.jalratra.common.netcomm.proto.ClientFinancingLiability.Parser);
  /// <summary>
  /// The list is readonly and has no setter, so callers change its contents in place rather than
  /// replacing it.
  /// </summary>
  private readonly pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.ClientFinancingLiability> reports_ = new pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.ClientFinancingLiability>();
  public pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.ClientFinancingLiability> Reports {
    get { return reports_; }
  }

  /// <summary>Field number for the "is_history" field.</summary>
  public const int IsHistoryFieldNumber = 9;
  private bool isHistory_;
  public bool IsHistory {
    get { return isHistory_; }
    set {
      isHistory_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as ClientFinancingLiabilityList);
  }

  /// <summary>
  /// Two messages are equal only if every field, the reports in the same order, and the unknown
  /// fields all match. The static Equals call on the last line treats two null unknown-field sets
  /// as equal.
  /// </summary>
  public bool Equals(ClientFinancingLiabilityList other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (SessionToken != other.SessionToken) return false;
    if (ClientId != other.ClientId) return false;
    if (RequestId != other.RequestId) return false;
    if (IsSuccess != other.IsSuccess) return false;
    if (IsLast != other.IsLast) return false;
    if (Text != other.Text) return false;
    if (IsFromUi != other.IsFromUi) return false;
    if(!reports_.Equals(other.reports_)) return false;
    if (IsHistory != other.IsHistory) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Only non-default fields are mixed into the hash, so a message with no fields set hashes to 1.
  /// Equal messages still get equal hashes, which keeps this in line with Equals.
  /// </summary>
  public override int GetHashCode() {
    int hash = 1;
    if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
    if (ClientId != 0) hash ^= ClientId.GetHashCode();
    if (RequestId != 0L) hash ^= RequestId.GetHashCode();
    if (IsSuccess != false) hash ^= IsSuccess.GetHashCode();
    if (IsLast != false) hash ^= IsLast.GetHashCode();
    if (Text.Length != 0) hash ^= Text.GetHashCode();
    if (IsFromUi != false) hash ^= IsFromUi.GetHashCode();
    hash ^= reports_.GetHashCode();
    if (IsHistory != false) hash ^= IsHistory.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Fields are written in field-number order. Each tag is (number &lt;&lt; 3) | wire type: for
  /// example, field 6, a string, gives (6 &lt;&lt; 3) | 2 = 50. Default values are left out, and a
  /// reader treats a missing field as its default.
  /// </summary>
  public void WriteTo(pb::CodedOutputStream output) {
    if (SessionToken != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(SessionToken);
    }
    if (ClientId != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(ClientId);
    }
    if (RequestId != 0L) {
      output.WriteRawTag(24);
      output.WriteInt64(RequestId);
    }
    if (IsSuccess != false) {
      output.WriteRawTag(32);
      output.WriteBool(IsSuccess);
    }
    if (IsLast != false) {
      output.WriteRawTag(40);
      output.WriteBool(IsLast);
    }
    if (Text.Length != 0) {
      output.WriteRawTag(50);
      output.WriteString(Text);
    }
    if (IsFromUi != false) {
      output.WriteRawTag(56);
      output.WriteBool(IsFromUi);
    }
    // Each report is written as its own length-delimited entry with tag 66, placed between field 7
    // and field 9.
    reports_.WriteTo(output, _repeated_reports_codec);
    if (IsHistory != false) {
      output.WriteRawTag(72);
      output.WriteBool(IsHistory);
    }
    // Unknown fields come last, in the form they were read.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  /// <summary>
  /// Every tag here is below 128, so each takes one byte. For example, SessionToken = 300 adds 1 +
  /// 2 = 3 bytes, and a bool adds 1 + 1. A negative int32 is sign-extended and takes 10 value
  /// bytes.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (SessionToken != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(SessionToken);
    }
    if (ClientId != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ClientId);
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
    if (IsFromUi != false) {
      size += 1 + 1;
    }
    size += reports_.CalculateSize(_repeated_reports_codec);
    if (IsHistory != false) {
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// A null argument is ignored. A scalar is copied only when it is non-default in other, so a
  /// false or zero in other never clears a value already set here.
  /// </summary>
  public void MergeFrom(ClientFinancingLiabilityList other) {
    if (other == null) {
      return;
    }
    if (other.SessionToken != 0) {
      SessionToken = other.SessionToken;
    }
    if (other.ClientId != 0) {
      ClientId = other.ClientId;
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
    if (other.IsFromUi != false) {
      IsFromUi = other.IsFromUi;
    }
    // Reports are appended, not replaced: 2 existing reports merged with 3 incoming give 5.
    reports_.Add(other.reports_);
    if (other.IsHistory != false) {
      IsHistory = other.IsHistory;
    }
    // Merges the two unknown-field sets and stores the result back in _unknownFields.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// ReadTag returns 0 at the end of input, which ends the loop. If a scalar tag appears more than
  /// once, the later value overwrites the earlier one.
  /// </summary>
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Any tag not listed below, including a known field number sent with a different wire
          // type, is stored as an unknown field instead of being dropped.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          SessionToken = input.ReadInt32();
          break;
        }
        case 16: {
          ClientId = input.ReadInt32();
          break;
        }
        case 24: {
          RequestId = input.ReadInt64();
          break;
        }
        case 32: {
          IsSuccess = input.ReadBool();
          break;
        }
        case 40: {
          IsLast = input.ReadBool();
          break;
        }
        case 50: {
          Text = input.ReadString();
          break;
        }
        case 56: {
          IsFromUi = input.ReadBool();
          break;
        }
        case 66: {
          // Each occurrence of tag 66 adds report entries, so reports spread across the stream add
          // up in the order they arrive.
          reports_.AddEntriesFrom(input, _repeated_reports_codec);
          break;
        }
        case 72: {
          IsHistory = input.ReadBool();
          break;
        }
      }
    }
  }

}

#endregion

}
#endregion
