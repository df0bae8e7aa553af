/*
 * Serializes and parses one protobuf message that carries request metadata (session token, client
 * id, request id, success, last, UI and history flags, a text) together with a list of
 * ClientUnfinishedOrderReport entries. Scalar fields follow proto3 rules: a value equal to its
 * default (0, false or empty string) is never written. WriteTo and CalculateSize must agree field
 * by field, so a buffer sized by CalculateSize holds exactly what WriteTo emits.
 * MergeFrom(CodedInputStream) reads tags until input ends and keeps any tag it does not recognize,
 * so such data survives a parse and re-write. Parser creates an empty instance and then merges the
 * input into it.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {

#region Messages
public sealed class ClientUnfinishedOrderList : pb::IMessage<ClientUnfinishedOrderList> {
  /// <summary>
  /// Stays null until an unrecognized tag is read or merged in; WriteTo emits it, and Equals and
  /// GetHashCode include it.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  public const int SessionTokenFieldNumber = 1;
  private int sessionToken_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int SessionToken {
    get { return sessionToken_; }
    set {
      sessionToken_ = value;
    }
  }

  public const int ClientIdFieldNumber = 2;
  private int clientId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int ClientId {
    get { return clientId_; }
    set {
      clientId_ = value;
    }
  }

  public const int RequestIdFieldNumber = 3;
  private long requestId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long RequestId {
    get { return requestId_; }
    set {
      requestId_ = value;
    }
  }

  public const int IsSuccessFieldNumber = 4;
  private bool isSuccess_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool IsSuccess {
    get { return isSuccess_; }
    set {
      isSuccess_ = value;
    }
  }

  public const int IsLastFieldNumber = 5;
  private bool isLast_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool IsLast {
    get { return isLast_; }
    set {
      isLast_ = value;
    }
  }

  public const int TextFieldNumber = 6;
  private string text_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string Text {
    get { return text_; }
    set {
      // CheckNotNull throws on null, so Text is never null; WriteTo, CalculateSize and GetHashCode
      // read Text.Length without a null check.
      text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int IsFromUiFieldNumber = 7;
  private bool isFromUi_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool IsFromUi {
    get { return isFromUi_; }
    set {
      isFromUi_ = value;
    }
  }

  public const int ReportsFieldNumber = 8;
  /// <summary>
  /// Tag 66 is (8 &lt;&lt; 3) | 2, meaning field 8 with the length-delimited wire type; each report
  /// is framed as its own tagged entry.
  /// </summary>
  private static readonly pb::FieldCodec<ClientUnfinishedOrderReport> _repeated_reports_codec
      = pb::FieldCodec.ForMessage(66, ClientUnfinishedOrderReport.Parser);
  /// <summary>
  /// The field is readonly and the property has no setter, so callers change the contents of this
  /// one list instead of replacing it.
  /// </summary>
  private readonly pbc::RepeatedField<ClientUnfinishedOrderReport> reports_ = new pbc::RepeatedField<ClientUnfinishedOrderReport>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pbc::RepeatedField<ClientUnfinishedOrderReport> Reports {
    get { return reports_; }
  }

  public const int IsHistoryFieldNumber = 9;
  private bool isHistory_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool IsHistory {
    get { return isHistory_; }
    set {
      isHistory_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ClientUnfinishedOrderList() {
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ClientUnfinishedOrderList(ClientUnfinishedOrderList other) : this() {
    sessionToken_ = other.sessionToken_;
    clientId_ = other.clientId_;
    requestId_ = other.requestId_;
    isSuccess_ = other.isSuccess_;
    isLast_ = other.isLast_;
    text_ = other.text_;
    isFromUi_ = other.isFromUi_;
    // Clone gives the copy its own list, so adding or removing reports on one instance leaves the
    // other's list unchanged.
    reports_ = other.reports_.Clone();
    isHistory_ = other.isHistory_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ClientUnfinishedOrderList Clone() {
    return new ClientUnfinishedOrderList(this);
  }
  
  private static readonly pb::MessageParser<ClientUnfinishedOrderList> _parser = new pb::MessageParser<ClientUnfinishedOrderList>(() => new ClientUnfinishedOrderList());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<ClientUnfinishedOrderList> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // The descriptor is looked up by position in QueryReflection's message list, so the index must
    // match where this message sits there.
    get { return QueryReflection.Descriptor.MessageTypes[50]; }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as ClientUnfinishedOrderList);
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(ClientUnfinishedOrderList other) {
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
    // Compares the reports pairwise in order, so the same reports in a different order are not
    // equal.
    if(!reports_.Equals(other.reports_)) return false;
    if (IsHistory != other.IsHistory) return false;
    return Equals(_unknownFields, other._unknownFields);
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    // Skipping default values mirrors WriteTo, so a field never set and one set to its default
    // give the same hash.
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
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (SessionToken != 0) {
      // Tag 8 is (1 << 3) | 0, field 1 as a varint; the other tags follow the same rule, e.g. 50 =
      // (6 << 3) | 2 for the length-delimited Text and 72 = (9 << 3) | 0 for IsHistory.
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
    // Writes nothing for an empty list; otherwise one tag-66 entry per report, placed between
    // fields 7 and 9 in field-number order.
    reports_.WriteTo(output, _repeated_reports_codec);
    if (IsHistory != false) {
      output.WriteRawTag(72);
      output.WriteBool(IsHistory);
    }
    // Unknown fields are written after all known fields.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (SessionToken != 0) {
      // One byte for the tag, because field numbers up to 15 fit in a single tag byte, plus the
      // varint value; e.g. a SessionToken of 300 needs 2 varint bytes, 3 in total, while any
      // negative int32 takes 10 varint bytes.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(SessionToken);
    }
    if (ClientId != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ClientId);
    }
    if (RequestId != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(RequestId);
    }
    if (IsSuccess != false) {
      // A true bool is encoded as the single byte 1, so it costs the tag byte plus one.
      size += 1 + 1;
    }
    if (IsLast != false) {
      size += 1 + 1;
    }
    if (Text.Length != 0) {
      // ComputeStringSize counts the length prefix as well as the UTF-8 bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Text);
    }
    if (IsFromUi != false) {
      size += 1 + 1;
    }
    // Adds tag, length prefix and body size for each report; an empty list adds 0.
    size += reports_.CalculateSize(_repeated_reports_codec);
    if (IsHistory != false) {
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(ClientUnfinishedOrderList other) {
    // Merging from null leaves this instance unchanged.
    if (other == null) {
      return;
    }
    // Only non-default values overwrite, so merging in a message whose field is 0 or false cannot
    // clear a value already set here.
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
    // Reports are appended rather than replaced, so merging the same message twice duplicates its
    // reports.
    reports_.Add(other.reports_);
    if (other.IsHistory != false) {
      IsHistory = other.IsHistory;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of input, which ends the loop; a field may appear any number of
    // times and in any order.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // An unrecognized tag lands here and is kept, including a known field number sent with a
          // different wire type, because that yields a different tag value.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          // If a scalar field occurs more than once, the later value overwrites the earlier one.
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
          // Each tag-66 occurrence appends one report, so reports may be interleaved with other
          // fields in the input.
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

#endregion Designer generated code
