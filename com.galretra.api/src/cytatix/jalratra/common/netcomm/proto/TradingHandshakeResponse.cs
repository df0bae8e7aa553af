/*
 * Defines two protocol-buffer message classes: a handshake reply carrying session, client,
 * request, success flag, error text and a day value, and an order approval carrying session,
 * client, approval status, text, order id and account. Both classes follow the same path. Values
 * are set through properties, and CalculateSize predicts the encoded length. WriteTo emits the
 * non-default fields in field-number order, then any retained unknown fields, and MergeFrom reads
 * tags back until the input ends. Zero, false, empty strings and the default enum member are never
 * written, and merging from another message never copies them. Tags that match no case are kept in
 * _unknownFields, so parsing and then writing round-trips fields these classes do not name.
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
  /// Handshake reply whose fields are all scalars or a string with proto3 defaults, so a message
  /// left with every field at its default encodes to zero bytes.
  /// </summary>
  public sealed class TradingHandshakeResponse : pb::IMessage<TradingHandshakeResponse> {
    /// <summary>
    /// Shared parser whose factory creates an empty instance that the stream overload of MergeFrom
    /// then fills.
    /// </summary>
    private static readonly pb::MessageParser<TradingHandshakeResponse> _parser = new pb::MessageParser<TradingHandshakeResponse>(() => new TradingHandshakeResponse());
    /// <summary>
    /// Holds wire fields whose tags match no case in MergeFrom; it stays null until such a field
    /// arrives, which is why GetHashCode, WriteTo and CalculateSize test it for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    public static pb::MessageParser<TradingHandshakeResponse> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Picks this message by its position in the reflection descriptor's message list, so the
      // index must match that list's order, or reflection and diagnostic formatting would describe
      // a different type.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.TradeReflection.Descriptor.MessageTypes[11]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public TradingHandshakeResponse() {
    }

    /// <summary>
    /// Copies every field; strings are immutable, so sharing them is harmless, while the unknown
    /// field set is cloned so that later merges into one copy do not show up in the other.
    /// </summary>
    public TradingHandshakeResponse(TradingHandshakeResponse other) : this() {
      sessionToken_ = other.sessionToken_;
      clientId_ = other.clientId_;
      requestId_ = other.requestId_;
      isSuccess_ = other.isSuccess_;
      errorMsg_ = other.errorMsg_;
      tadingDay_ = other.tadingDay_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public TradingHandshakeResponse Clone() {
      return new TradingHandshakeResponse(this);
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

    /// <summary>Field number for the "error_msg" field.</summary>
    public const int ErrorMsgFieldNumber = 5;
    private string errorMsg_ = "";
    public string ErrorMsg {
      get { return errorMsg_; }
      set {
        // Rejects null with an ArgumentNullException, which lets the Length checks in GetHashCode,
        // WriteTo, CalculateSize and MergeFrom assume a non-null string.
        errorMsg_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "tading_day" field.</summary>
    public const int TadingDayFieldNumber = 6;
    private int tadingDay_;
    public int TadingDay {
      get { return tadingDay_; }
      set {
        tadingDay_ = value;
      }
    }

    public override bool Equals(object other) {
      // The as cast yields null for any other type, which the typed overload turns into false.
      return Equals(other as TradingHandshakeResponse);
    }

    /// <summary>
    /// Compares all six fields and then the unknown fields, so two messages with the same named
    /// values but different extra tags from the wire are not equal.
    /// </summary>
    public bool Equals(TradingHandshakeResponse other) {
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
      if (ErrorMsg != other.ErrorMsg) return false;
      if (TadingDay != other.TadingDay) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      // Starts at 1 and XORs in only the fields that differ from their defaults, which keeps equal
      // messages hashing alike; a message with every field at its default and no unknown fields
      // hashes to exactly 1.
      int hash = 1;
      if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (RequestId != 0L) hash ^= RequestId.GetHashCode();
      if (IsSuccess != false) hash ^= IsSuccess.GetHashCode();
      if (ErrorMsg.Length != 0) hash ^= ErrorMsg.GetHashCode();
      if (TadingDay != 0) hash ^= TadingDay.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Each raw tag is the field number shifted left three bits, ORed with the wire type: 8 is
    /// field 1 as a varint, 24 is field 3 as a varint, and 42 is field 5 length-delimited (5
    /// &lt;&lt; 3 | 2). Default-valued fields are skipped entirely.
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
      if (ErrorMsg.Length != 0) {
        output.WriteRawTag(42);
        // The string is written as a length prefix followed by its UTF-8 bytes.
        output.WriteString(ErrorMsg);
      }
      if (TadingDay != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(TadingDay);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Must match WriteTo byte for byte so that callers can size a buffer before writing. Every tag
    /// here fits in one byte, hence the leading 1. For example, SessionToken 300 is a two-byte
    /// varint and adds 1 + 2 = 3, while a negative int32 is sign-extended and takes ten bytes.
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
        // A bool is a one-byte varint, so the tag plus the value always adds two bytes.
        size += 1 + 1;
      }
      if (ErrorMsg.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ErrorMsg);
      }
      if (TadingDay != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TadingDay);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Copies only the fields that are non-default in other, so a merge can never reset a field
    /// here to zero, false or empty; a null argument leaves this message unchanged.
    /// </summary>
    public void MergeFrom(TradingHandshakeResponse other) {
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
      if (other.ErrorMsg.Length != 0) {
        ErrorMsg = other.ErrorMsg;
      }
      if (other.TadingDay != 0) {
        TadingDay = other.TadingDay;
      }
      // Combines both unknown field sets rather than replacing this one, so extra tags from each
      // source survive.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Loops until ReadTag returns 0 at the end of input. A repeated tag overwrites the earlier
    /// value. Unlike the message overload, a zero value read from the stream is assigned.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not matched below is stored, not dropped, so WriteTo can emit it again. This
            // includes a known field number that arrives with an unexpected wire type, since that
            // produces a different tag value.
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
          case 42: {
            ErrorMsg = input.ReadString();
            break;
          }
          case 48: {
            TadingDay = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Order approval reply that uses the same field numbers as the handshake reply for session and
  /// client, but puts an enum status in field 3 and the text in field 4.
  /// </summary>
  public sealed class NewOrderSingleApproval : pb::IMessage<NewOrderSingleApproval> {
    private static readonly pb::MessageParser<NewOrderSingleApproval> _parser = new pb::MessageParser<NewOrderSingleApproval>(() => new NewOrderSingleApproval());
    private pb::UnknownFieldSet _unknownFields;

    public static pb::MessageParser<NewOrderSingleApproval> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index into the same descriptor list as the handshake reply, so it depends on the same
      // ordering.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.TradeReflection.Descriptor.MessageTypes[12]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public NewOrderSingleApproval() {
    }

    /// <summary>
    /// Field-by-field copy; the status is an enum value, and only the unknown field set needs a
    /// real clone.
    /// </summary>
    public NewOrderSingleApproval(NewOrderSingleApproval other) : this() {
      sessionToken_ = other.sessionToken_;
      clientId_ = other.clientId_;
      status_ = other.status_;
      text_ = other.text_;
      orderId_ = other.orderId_;
      account_ = other.account_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public NewOrderSingleApproval Clone() {
      return new NewOrderSingleApproval(this);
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

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 3;
    /// <summary>
    /// Starts at UnknownApprovalStatus, which this class treats as the default: that member is the
    /// one skipped when hashing, writing, sizing and merging.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.ApprovalStatus status_ = global::com.cytatix.jalratra.common.netcomm.proto.ApprovalStatus.UnknownApprovalStatus;
    public global::com.cytatix.jalratra.common.netcomm.proto.ApprovalStatus Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "text" field.</summary>
    public const int TextFieldNumber = 4;
    private string text_ = "";
    public string Text {
      get { return text_; }
      set {
        // Same null check as ErrorMsg in the handshake reply, so Text is never null.
        text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "order_id" field.</summary>
    public const int OrderIdFieldNumber = 5;
    private long orderId_;
    public long OrderId {
      get { return orderId_; }
      set {
        orderId_ = value;
      }
    }

    /// <summary>Field number for the "account" field.</summary>
    public const int AccountFieldNumber = 6;
    private int account_;
    public int Account {
      get { return account_; }
      set {
        account_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as NewOrderSingleApproval);
    }

    public bool Equals(NewOrderSingleApproval other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (SessionToken != other.SessionToken) return false;
      if (ClientId != other.ClientId) return false;
      if (Status != other.Status) return false;
      // Ordinal value comparison of the two strings.
      if (Text != other.Text) return false;
      if (OrderId != other.OrderId) return false;
      if (Account != other.Account) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (Status != global::com.cytatix.jalratra.common.netcomm.proto.ApprovalStatus.UnknownApprovalStatus) hash ^= Status.GetHashCode();
      if (Text.Length != 0) hash ^= Text.GetHashCode();
      if (OrderId != 0L) hash ^= OrderId.GetHashCode();
      if (Account != 0) hash ^= Account.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (SessionToken != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(SessionToken);
      }
      if (ClientId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(ClientId);
      }
      // 24 is field 3 as a varint. The enum goes out as its underlying integer, so a value with no
      // declared member still encodes.
      if (Status != global::com.cytatix.jalratra.common.netcomm.proto.ApprovalStatus.UnknownApprovalStatus) {
        output.WriteRawTag(24);
        output.WriteEnum((int) Status);
      }
      if (Text.Length != 0) {
        // 34 is field 4, length-delimited (4 << 3 | 2).
        output.WriteRawTag(34);
        output.WriteString(Text);
      }
      if (OrderId != 0L) {
        output.WriteRawTag(40);
        output.WriteInt64(OrderId);
      }
      if (Account != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(Account);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (SessionToken != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SessionToken);
      }
      if (ClientId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ClientId);
      }
      if (Status != global::com.cytatix.jalratra.common.netcomm.proto.ApprovalStatus.UnknownApprovalStatus) {
        // Enum size is the varint length of its integer value, so a negative value costs ten
        // bytes, as with int32.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (Text.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Text);
      }
      if (OrderId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(OrderId);
      }
      if (Account != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(NewOrderSingleApproval other) {
      if (other == null) {
        return;
      }
      if (other.SessionToken != 0) {
        SessionToken = other.SessionToken;
      }
      if (other.ClientId != 0) {
        ClientId = other.ClientId;
      }
      // Comparing against the default member means a merge cannot set Status back to
      // UnknownApprovalStatus.
      if (other.Status != global::com.cytatix.jalratra.common.netcomm.proto.ApprovalStatus.UnknownApprovalStatus) {
        Status = other.Status;
      }
      if (other.Text.Length != 0) {
        Text = other.Text;
      }
      if (other.OrderId != 0L) {
        OrderId = other.OrderId;
      }
      if (other.Account != 0) {
        Account = other.Account;
      }
      // Unknown fields from both messages are combined, so nothing read from either wire source is
      // lost.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Same read loop as the handshake reply; tags 8, 16, 24, 34, 40 and 48 map to fields 1 to 6
    /// here.
    /// </summary>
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
            ClientId = input.ReadInt32();
            break;
          }
          case 24: {
            // Casts the raw integer and assigns the backing field directly, so a number with no
            // matching ApprovalStatus member is kept as that number rather than rejected.
            status_ = (global::com.cytatix.jalratra.common.netcomm.proto.ApprovalStatus) input.ReadEnum();
            break;
          }
          case 34: {
            Text = input.ReadString();
            break;
          }
          case 40: {
            OrderId = input.ReadInt64();
            break;
          }
          case 48: {
            Account = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
