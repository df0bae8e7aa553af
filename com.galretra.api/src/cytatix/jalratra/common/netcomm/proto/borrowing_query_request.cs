/*
 * Defines two protobuf request messages for account queries, each a flat record of scalar fields.
 * Both follow the same pattern. A message is read through Parser or MergeFrom(CodedInputStream),
 * copied with Clone, and written by calling CalculateSize to size a buffer and then WriteTo to
 * fill it. CalculateSize and WriteTo must skip exactly the same fields, namely those at their
 * default value of 0, false or the Unknown enum member, or the computed size will not match the
 * bytes written. Each instance also keeps tags it does not recognise in _unknownFields, so those
 * bytes survive a read-and-write round trip.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {

  /// <summary>
  /// 查询融资融券信息
  /// </summary>
  public sealed class QueryBorrowingSecurityRequest : pb::IMessage<QueryBorrowingSecurityRequest> {
    /// <summary>
    /// Static, so every parse shares it; the factory lambda gives each parse a fresh empty
    /// instance, which is then filled by MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<QueryBorrowingSecurityRequest> _parser = new pb::MessageParser<QueryBorrowingSecurityRequest>(() => new QueryBorrowingSecurityRequest());
    /// <summary>
    /// Stays null until a tag with no matching case is read. From then on it is cloned, compared,
    /// hashed, sized and written back along with the known fields.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>
    /// Field number 1 with varint wire type 0 gives tag (1 &lt;&lt; 3) | 0 = 8, the literal used in
    /// WriteTo and MergeFrom. Changing this number means changing those literals too.
    /// </summary>
    public const int SessionTokenFieldNumber = 1;
    private int sessionToken_;
    /// <summary>
    /// Cấp cho client sau khi đăng nhập thành công
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SessionToken {
      get { return sessionToken_; }
      set {
        sessionToken_ = value;
      }
    }

    public const int ClientIdFieldNumber = 2;
    private int clientId_;
    /// <summary>
    /// ID máy trạm TradingPC
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ClientId {
      get { return clientId_; }
      set {
        clientId_ = value;
      }
    }

    public const int AccountFieldNumber = 3;
    private int account_;
    /// <summary>
    /// ID tài khoản tiểu khoản
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Account {
      get { return account_; }
      set {
        account_ = value;
      }
    }

    public const int RequestIdFieldNumber = 4;
    private long requestId_;
    /// <summary>
    /// Mã yêu cầu truy vấn (do client tự sinh ra)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long RequestId {
      get { return requestId_; }
      set {
        requestId_ = value;
      }
    }

    public const int PositionTypeFieldNumber = 5;
    /// <summary>
    /// UnknownCreditPositionType serves as the zero value. WriteTo, CalculateSize, GetHashCode and
    /// MergeFrom all treat it as "not set" and skip it, so it is never sent on the wire.
    /// </summary>
    private proto.CreditPositionType positionType_ = proto.CreditPositionType.UnknownCreditPositionType;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType PositionType {
      get { return positionType_; }
      set {
        positionType_ = value;
      }
    }

    public const int CustomerIdFieldNumber = 6;
    private int customerId_;
    /// <summary>
    /// Mã khách hàng (nếu không phải do NĐT tự thao tác thì phải ghi CustomerID)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CustomerId {
      get { return customerId_; }
      set {
        customerId_ = value;
      }
    }

    public const int IsFromUiFieldNumber = 7;
    private bool isFromUi_;
    /// <summary>
    /// Yêu cầu có phải từ UI không
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsFromUi {
      get { return isFromUi_; }
      set {
        isFromUi_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<QueryBorrowingSecurityRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 11 in the message list of QueryReflection's file descriptor. This index must
      // match where this message sits in that list, or reflection and JSON formatting will
      // describe a different type.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryReflection.Descriptor.MessageTypes[11]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QueryBorrowingSecurityRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QueryBorrowingSecurityRequest(QueryBorrowingSecurityRequest other) : this() {
      sessionToken_ = other.sessionToken_;
      clientId_ = other.clientId_;
      account_ = other.account_;
      requestId_ = other.requestId_;
      positionType_ = other.positionType_;
      customerId_ = other.customerId_;
      isFromUi_ = other.isFromUi_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QueryBorrowingSecurityRequest Clone() {
      return new QueryBorrowingSecurityRequest(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The "as" cast yields null for null or for any other type, and the typed overload then
      // returns false.
      return Equals(other as QueryBorrowingSecurityRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(QueryBorrowingSecurityRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares field by field in field-number order and stops at the first mismatch. Unknown
      // fields must also be equal for the messages to be equal.
      if (SessionToken != other.SessionToken) return false;
      if (ClientId != other.ClientId) return false;
      if (Account != other.Account) return false;
      if (RequestId != other.RequestId) return false;
      if (PositionType != other.PositionType) return false;
      if (CustomerId != other.CustomerId) return false;
      if (IsFromUi != other.IsFromUi) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each field that differs from its default, so default fields add
      // nothing. Equal hashes cancel: SessionToken = 5 and ClientId = 5 give 1 ^ 5 ^ 5 = 1, the
      // same as an empty message.
      int hash = 1;
      if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (Account != 0) hash ^= Account.GetHashCode();
      if (RequestId != 0L) hash ^= RequestId.GetHashCode();
      if (PositionType != global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType) hash ^= PositionType.GetHashCode();
      if (CustomerId != 0) hash ^= CustomerId.GetHashCode();
      if (IsFromUi != false) hash ^= IsFromUi.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces JSON-style text for logs and debugging; the byte format is what WriteTo produces.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // A field at its default is omitted entirely, so a reader gets 0, false or Unknown for it.
      // Each tag fits in one byte because field numbers 1 to 7 give tags below 128.
      if (SessionToken != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(SessionToken);
      }
      if (ClientId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(ClientId);
      }
      if (Account != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Account);
      }
      if (RequestId != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(RequestId);
      }
      if (PositionType != global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType) {
        output.WriteRawTag(40);
        // The enum is sent as its int value under tag 40 = (5 << 3) | 0.
        output.WriteEnum((int) PositionType);
      }
      if (CustomerId != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(CustomerId);
      }
      if (IsFromUi != false) {
        output.WriteRawTag(56);
        output.WriteBool(IsFromUi);
      }
      // Unknown fields are written after every known field, so a message read and re-sent keeps
      // data this class cannot interpret.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Mirrors WriteTo branch for branch: one tag byte plus the varint length of each non-default
      // value. For example, SessionToken = 300 takes 1 + 2 = 3 bytes, while a negative int32 takes
      // 1 + 10 because it is sign-extended to 64 bits.
      int size = 0;
      if (SessionToken != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SessionToken);
      }
      if (ClientId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ClientId);
      }
      if (Account != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
      }
      if (RequestId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RequestId);
      }
      if (PositionType != global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) PositionType);
      }
      if (CustomerId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CustomerId);
      }
      if (IsFromUi != false) {
        // A bool always encodes as a single varint byte, so the field costs one tag byte plus one
        // value byte.
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(QueryBorrowingSecurityRequest other) {
      // A null source leaves this message unchanged instead of throwing.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so a merge can never reset a field to 0, false or
      // Unknown. Merging {ClientId 0, Account 7} into {ClientId 3, Account 1} gives ClientId 3,
      // Account 7.
      if (other.SessionToken != 0) {
        SessionToken = other.SessionToken;
      }
      if (other.ClientId != 0) {
        ClientId = other.ClientId;
      }
      if (other.Account != 0) {
        Account = other.Account;
      }
      if (other.RequestId != 0L) {
        RequestId = other.RequestId;
      }
      if (other.PositionType != global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType) {
        PositionType = other.PositionType;
      }
      if (other.CustomerId != 0) {
        CustomerId = other.CustomerId;
      }
      if (other.IsFromUi != false) {
        IsFromUi = other.IsFromUi;
      }
      // Unknown fields from both messages are combined rather than the source's replacing this
      // one's.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which stops the loop. If a field appears twice,
      // the later value wins, because each case overwrites.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag without a case lands here, including a known field number sent with an
            // unexpected wire type (e.g. tag 10 for field 1), and is stored rather than rejected.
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
            Account = input.ReadInt32();
            break;
          }
          case 32: {
            RequestId = input.ReadInt64();
            break;
          }
          case 40: {
            // Assigns the backing field directly, which is equivalent because the setter only
            // stores the value. The cast keeps integers that match no named member, since a C#
            // enum can hold any int.
            positionType_ = (global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType) input.ReadEnum();
            break;
          }
          case 48: {
            CustomerId = input.ReadInt32();
            break;
          }
          case 56: {
            IsFromUi = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 查询信用账户融资融券信息
  /// </summary>
  public sealed class QueryCashRepayRequest : pb::IMessage<QueryCashRepayRequest> {
    /// <summary>
    /// Same parser pattern as the first message. Fields 1 to 4, CustomerId and IsFromUi have the
    /// same types here, but CustomerId and IsFromUi are numbered 8 and 9 instead of 6 and 7, so
    /// their tags are 64 and 72 rather than 48 and 56.
    /// </summary>
    private static readonly pb::MessageParser<QueryCashRepayRequest> _parser = new pb::MessageParser<QueryCashRepayRequest>(() => new QueryCashRepayRequest());
    private pb::UnknownFieldSet _unknownFields;

    public const int SessionTokenFieldNumber = 1;
    private int sessionToken_;
    /// <summary>
    /// Cấp cho client sau khi đăng nhập thành công
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SessionToken {
      get { return sessionToken_; }
      set {
        sessionToken_ = value;
      }
    }

    public const int ClientIdFieldNumber = 2;
    private int clientId_;
    /// <summary>
    /// ID máy trạm TradingPC
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ClientId {
      get { return clientId_; }
      set {
        clientId_ = value;
      }
    }

    public const int AccountFieldNumber = 3;
    private int account_;
    /// <summary>
    /// ID tài khoản tiểu khoản
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Account {
      get { return account_; }
      set {
        account_ = value;
      }
    }

    public const int RequestIdFieldNumber = 4;
    private long requestId_;
    /// <summary>
    /// Mã yêu cầu truy vấn (do client tự sinh ra)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long RequestId {
      get { return requestId_; }
      set {
        requestId_ = value;
      }
    }

    public const int IsHistoryFieldNumber = 5;
    /// <summary>
    /// Field 5 here is a bool, whereas in the first message it is the enum. Both use tag 40, so
    /// bytes of one message parsed as the other would assign that value to the wrong meaning.
    /// </summary>
    private bool isHistory_;
    /// <summary>
    /// Có truy vấn lịch sử không
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsHistory {
      get { return isHistory_; }
      set {
        isHistory_ = value;
      }
    }

    public const int BeginTimeFieldNumber = 6;
    /// <summary>
    /// The code attaches no unit or epoch to this int64. Because 0 counts as absent and is never
    /// written, a time of exactly 0 cannot be sent.
    /// </summary>
    private long beginTime_;
    /// <summary>
    /// Khi truy vấn lịch sử có chỉ định thời gian bắt đầu hay không
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long BeginTime {
      get { return beginTime_; }
      set {
        beginTime_ = value;
      }
    }

    public const int EndTimeFieldNumber = 7;
    private long endTime_;
    /// <summary>
    /// Khi truy vấn lịch sử có chỉ định thời gian kết thúc hay không
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long EndTime {
      get { return endTime_; }
      set {
        endTime_ = value;
      }
    }

    public const int CustomerIdFieldNumber = 8;
    private int customerId_;
    /// <summary>
    /// Mã khách hàng (nếu không phải do NĐT tự thao tác thì phải ghi CustomerID)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CustomerId {
      get { return customerId_; }
      set {
        customerId_ = value;
      }
    }

    public const int IsFromUiFieldNumber = 9;
    private bool isFromUi_;
    /// <summary>
    /// Yêu cầu có phải từ UI không
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsFromUi {
      get { return isFromUi_; }
      set {
        isFromUi_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<QueryCashRepayRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 12 in the same descriptor list, one after the first message's 11; it must match
      // this message's place there.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryReflection.Descriptor.MessageTypes[12]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QueryCashRepayRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QueryCashRepayRequest(QueryCashRepayRequest other) : this() {
      // Copies all nine known fields and clones the unknown set. A field added to this class also
      // needs handling in Equals, GetHashCode, WriteTo, CalculateSize and both MergeFrom
      // overloads, or copies, comparisons and the wire bytes will disagree.
      sessionToken_ = other.sessionToken_;
      clientId_ = other.clientId_;
      account_ = other.account_;
      requestId_ = other.requestId_;
      isHistory_ = other.isHistory_;
      beginTime_ = other.beginTime_;
      endTime_ = other.endTime_;
      customerId_ = other.customerId_;
      isFromUi_ = other.isFromUi_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QueryCashRepayRequest Clone() {
      return new QueryCashRepayRequest(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as QueryCashRepayRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(QueryCashRepayRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (SessionToken != other.SessionToken) return false;
      if (ClientId != other.ClientId) return false;
      if (Account != other.Account) return false;
      if (RequestId != other.RequestId) return false;
      // The history flag and both times take part in equality like every other field, so two
      // requests differing only in EndTime are unequal.
      if (IsHistory != other.IsHistory) return false;
      if (BeginTime != other.BeginTime) return false;
      if (EndTime != other.EndTime) return false;
      if (CustomerId != other.CustomerId) return false;
      if (IsFromUi != other.IsFromUi) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // The same XOR scheme as the first message. With IsHistory and IsFromUi both true,
      // true.GetHashCode() is XORed twice and cancels, giving the same hash as when both are
      // false.
      int hash = 1;
      if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (Account != 0) hash ^= Account.GetHashCode();
      if (RequestId != 0L) hash ^= RequestId.GetHashCode();
      if (IsHistory != false) hash ^= IsHistory.GetHashCode();
      if (BeginTime != 0L) hash ^= BeginTime.GetHashCode();
      if (EndTime != 0L) hash ^= EndTime.GetHashCode();
      if (CustomerId != 0) hash ^= CustomerId.GetHashCode();
      if (IsFromUi != false) hash ^= IsFromUi.GetHashCode();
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
      if (ClientId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(ClientId);
      }
      if (Account != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Account);
      }
      if (RequestId != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(RequestId);
      }
      // IsHistory is written only when true. BeginTime and EndTime below are checked on their own,
      // so a non-zero time is written even when IsHistory is false.
      if (IsHistory != false) {
        output.WriteRawTag(40);
        output.WriteBool(IsHistory);
      }
      if (BeginTime != 0L) {
        output.WriteRawTag(48);
        output.WriteInt64(BeginTime);
      }
      if (EndTime != 0L) {
        output.WriteRawTag(56);
        output.WriteInt64(EndTime);
      }
      if (CustomerId != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(CustomerId);
      }
      if (IsFromUi != false) {
        output.WriteRawTag(72);
        output.WriteBool(IsFromUi);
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
      if (ClientId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ClientId);
      }
      if (Account != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
      }
      if (RequestId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RequestId);
      }
      if (IsHistory != false) {
        // Bool field: one tag byte plus one value byte, as for IsFromUi further down.
        size += 1 + 1;
      }
      if (BeginTime != 0L) {
        // An int64 varint takes 1 to 10 bytes depending on magnitude. For example, 1000 needs 2
        // bytes, so 3 with its tag; a negative value always takes 10.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(BeginTime);
      }
      if (EndTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(EndTime);
      }
      if (CustomerId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CustomerId);
      }
      if (IsFromUi != false) {
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(QueryCashRepayRequest other) {
      if (other == null) {
        return;
      }
      // The same overwrite-only rule as the first message, so a merge cannot turn IsHistory back
      // to false or clear a time to 0.
      if (other.SessionToken != 0) {
        SessionToken = other.SessionToken;
      }
      if (other.ClientId != 0) {
        ClientId = other.ClientId;
      }
      if (other.Account != 0) {
        Account = other.Account;
      }
      if (other.RequestId != 0L) {
        RequestId = other.RequestId;
      }
      if (other.IsHistory != false) {
        IsHistory = other.IsHistory;
      }
      if (other.BeginTime != 0L) {
        BeginTime = other.BeginTime;
      }
      if (other.EndTime != 0L) {
        EndTime = other.EndTime;
      }
      if (other.CustomerId != 0) {
        CustomerId = other.CustomerId;
      }
      if (other.IsFromUi != false) {
        IsFromUi = other.IsFromUi;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads tags until the input ends. Tags 40 to 72 map to fields 5 to 9 of this message, and
      // any other tag is kept in the unknown set.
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
            Account = input.ReadInt32();
            break;
          }
          case 32: {
            RequestId = input.ReadInt64();
            break;
          }
          case 40: {
            // Reads a varint and treats any non-zero value as true.
            IsHistory = input.ReadBool();
            break;
          }
          case 48: {
            // Values are stored as read, with no check that BeginTime is not after EndTime.
            BeginTime = input.ReadInt64();
            break;
          }
          case 56: {
            EndTime = input.ReadInt64();
            break;
          }
          case 64: {
            CustomerId = input.ReadInt32();
            break;
          }
          case 72: {
            IsFromUi = input.ReadBool();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
