/*
 * Holds one protocol buffer message made of a list of ClientPositionReport messages plus scalar
 * metadata (session token, client id, request id, three flags, text, position type, account), and
 * converts it to and from the wire format. Bytes read from a CodedInputStream reach the private
 * fields through MergeFrom; WriteTo and CalculateSize walk the same fields in field-number order
 * and skip every scalar still at its default, so defaults are never written. Tags this class does
 * not recognise are kept in _unknownFields and written back out, so such data survives a
 * read-then-write round trip. Equality, hashing, cloning and merging all cover the same ten fields
 * plus that unknown set.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {

  /// <summary>
  /// Client Position Report
  /// </summary>
  public sealed class ClientPositionReportList : pb::IMessage<ClientPositionReportList> {
    /// <summary>
    /// One parser shared by all callers; its factory creates a fresh empty instance for each parse,
    /// which the stream MergeFrom then fills.
    /// </summary>
    private static readonly pb::MessageParser<ClientPositionReportList> _parser = new pb::MessageParser<ClientPositionReportList>(() => new ClientPositionReportList());
    /// <summary>
    /// Stays null until an unrecognised tag is read or merged in, which is why every member that
    /// uses it checks for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ClientPositionReportList> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is taken by position from the QueryReflection message type list, so it
      // depends on the order of messages in that file descriptor.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryReflection.Descriptor.MessageTypes[42]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ClientPositionReportList() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ClientPositionReportList(ClientPositionReportList other) : this() {
      // Scalars and the immutable string are copied directly, while the reports list is cloned so
      // that adding or removing entries on the copy leaves this instance's list untouched.
      sessionToken_ = other.sessionToken_;
      clientId_ = other.clientId_;
      requestId_ = other.requestId_;
      isSuccess_ = other.isSuccess_;
      isLast_ = other.isLast_;
      isHistory_ = other.isHistory_;
      text_ = other.text_;
      reports_ = other.reports_.Clone();
      positionType_ = other.positionType_;
      account_ = other.account_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ClientPositionReportList Clone() {
      return new ClientPositionReportList(this);
    }

    /// <summary>Field number for the "session_token" field.</summary>
    public const int SessionTokenFieldNumber = 1;
    /// <summary>
    /// Zero is the default; it is skipped when writing, hashing and merging.
    /// </summary>
    private int sessionToken_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SessionToken {
      get { return sessionToken_; }
      set {
        sessionToken_ = value;
      }
    }

    /// <summary>Field number for the "client_id" field.</summary>
    public const int ClientIdFieldNumber = 2;
    private int clientId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ClientId {
      get { return clientId_; }
      set {
        clientId_ = value;
      }
    }

    /// <summary>Field number for the "request_id" field.</summary>
    public const int RequestIdFieldNumber = 3;
    private long requestId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long RequestId {
      get { return requestId_; }
      set {
        requestId_ = value;
      }
    }

    /// <summary>Field number for the "is_success" field.</summary>
    public const int IsSuccessFieldNumber = 4;
    private bool isSuccess_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsSuccess {
      get { return isSuccess_; }
      set {
        isSuccess_ = value;
      }
    }

    /// <summary>Field number for the "is_last" field.</summary>
    public const int IsLastFieldNumber = 5;
    private bool isLast_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsLast {
      get { return isLast_; }
      set {
        isLast_ = value;
      }
    }

    /// <summary>Field number for the "is_history" field.</summary>
    public const int IsHistoryFieldNumber = 6;
    private bool isHistory_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsHistory {
      get { return isHistory_; }
      set {
        isHistory_ = value;
      }
    }

    /// <summary>Field number for the "text" field.</summary>
    public const int TextFieldNumber = 7;
    /// <summary>
    /// Starts empty rather than null, and the setter rejects null through CheckNotNull, so the
    /// Text.Length checks elsewhere never meet a null string.
    /// </summary>
    private string text_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Text {
      get { return text_; }
      set {
        text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "reports" field.</summary>
    public const int ReportsFieldNumber = 8;
    /// <summary>
    /// Tag 66 is field 8 with wire type 2 (8 &lt;&lt; 3 | 2), so each report is written as its own
    /// length-prefixed embedded message.
    /// </summary>
    private static readonly pb::FieldCodec<global::com.cytatix.jalratra.common.netcomm.proto.ClientPositionReport> _repeated_reports_codec
        = pb::FieldCodec.ForMessage(66, global::com.cytatix.jalratra.common.netcomm.proto.ClientPositionReport.Parser);
    /// <summary>
    /// Readonly with a getter only: callers add, remove or clear entries in place and cannot swap
    /// in another list.
    /// </summary>
    private readonly pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.ClientPositionReport> reports_ = new pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.ClientPositionReport>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.ClientPositionReport> Reports {
      get { return reports_; }
    }

    /// <summary>Field number for the "position_type" field.</summary>
    public const int PositionTypeFieldNumber = 9;
    /// <summary>
    /// UnknownQueryPositionType is the default and acts as the unset value: it is never written,
    /// hashed or merged over an existing value.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.QueryPositionType positionType_ = global::com.cytatix.jalratra.common.netcomm.proto.QueryPositionType.UnknownQueryPositionType;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.QueryPositionType PositionType {
      get { return positionType_; }
      set {
        positionType_ = value;
      }
    }

    /// <summary>Field number for the "account" field.</summary>
    public const int AccountFieldNumber = 10;
    private int account_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Account {
      get { return account_; }
      set {
        account_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ClientPositionReportList);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ClientPositionReportList other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Scalars are compared field by field; the list comparison below checks the reports element
      // by element.
      if (SessionToken != other.SessionToken) return false;
      if (ClientId != other.ClientId) return false;
      if (RequestId != other.RequestId) return false;
      if (IsSuccess != other.IsSuccess) return false;
      if (IsLast != other.IsLast) return false;
      if (IsHistory != other.IsHistory) return false;
      if (Text != other.Text) return false;
      if(!reports_.Equals(other.reports_)) return false;
      if (PositionType != other.PositionType) return false;
      if (Account != other.Account) return false;
      // Unknown fields count too, so two messages with identical known fields but different
      // unrecognised data are not equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Only fields away from their defaults are XORed in, so a field at its default adds nothing,
      // consistent with Equals treating equal defaults as equal.
      int hash = 1;
      if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (RequestId != 0L) hash ^= RequestId.GetHashCode();
      if (IsSuccess != false) hash ^= IsSuccess.GetHashCode();
      if (IsLast != false) hash ^= IsLast.GetHashCode();
      if (IsHistory != false) hash ^= IsHistory.GetHashCode();
      if (Text.Length != 0) hash ^= Text.GetHashCode();
      hash ^= reports_.GetHashCode();
      if (PositionType != global::com.cytatix.jalratra.common.netcomm.proto.QueryPositionType.UnknownQueryPositionType) hash ^= PositionType.GetHashCode();
      if (Account != 0) hash ^= Account.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces the JSON form of the message for logging and debugging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each raw tag is the field number shifted left three bits OR the wire type, e.g. 8 is field
      // 1 as a varint and 58 is field 7 (7 << 3 | 2) as a length-delimited string.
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
      if (IsHistory != false) {
        output.WriteRawTag(48);
        output.WriteBool(IsHistory);
      }
      if (Text.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(Text);
      }
      // The list writes one tag per element itself and writes nothing at all when empty.
      reports_.WriteTo(output, _repeated_reports_codec);
      if (PositionType != global::com.cytatix.jalratra.common.netcomm.proto.QueryPositionType.UnknownQueryPositionType) {
        output.WriteRawTag(72);
        output.WriteEnum((int) PositionType);
      }
      if (Account != 0) {
        output.WriteRawTag(80);
        output.WriteInt32(Account);
      }
      // Unrecognised fields are written last, after all known ones.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must add up exactly what WriteTo emits; every field number here is below 16, so each tag
      // takes one byte. Example: SessionToken 300 costs 1 tag byte plus 2 varint bytes, 3 in
      // total.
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
        // A true bool costs one tag byte plus one value byte.
        size += 1 + 1;
      }
      if (IsLast != false) {
        size += 1 + 1;
      }
      if (IsHistory != false) {
        size += 1 + 1;
      }
      if (Text.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Text);
      }
      // Includes each element's tag and length prefix; an empty list adds zero.
      size += reports_.CalculateSize(_repeated_reports_codec);
      if (PositionType != global::com.cytatix.jalratra.common.netcomm.proto.QueryPositionType.UnknownQueryPositionType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) PositionType);
      }
      if (Account != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ClientPositionReportList other) {
      // Merging from null leaves this message unchanged.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so a default in other cannot clear a value here; e.g.
      // other.IsSuccess false leaves an existing true in place.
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
      if (other.IsHistory != false) {
        IsHistory = other.IsHistory;
      }
      if (other.Text.Length != 0) {
        Text = other.Text;
      }
      // Reports from other are appended after the existing ones, never replacing them.
      reports_.Add(other.reports_);
      if (other.PositionType != global::com.cytatix.jalratra.common.netcomm.proto.QueryPositionType.UnknownQueryPositionType) {
        PositionType = other.PositionType;
      }
      if (other.Account != 0) {
        Account = other.Account;
      }
      // Combines both unknown sets; the result stays null only when both are null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop; a repeated tag simply
      // overwrites the earlier scalar value.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any unrecognised tag has its value read and kept in the unknown set instead of being
            // dropped, so the stream stays aligned on the next tag.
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
          case 48: {
            IsHistory = input.ReadBool();
            break;
          }
          case 58: {
            Text = input.ReadString();
            break;
          }
          case 66: {
            // Each occurrence of tag 66 appends what it reads, so reports spread across several
            // chunks of the stream accumulate into one list.
            reports_.AddEntriesFrom(input, _repeated_reports_codec);
            break;
          }
          case 72: {
            // Assigns the backing field through a cast, so a number without a named enum member is
            // kept as that raw value rather than rejected.
            positionType_ = (global::com.cytatix.jalratra.common.netcomm.proto.QueryPositionType) input.ReadEnum();
            break;
          }
          case 80: {
            Account = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
