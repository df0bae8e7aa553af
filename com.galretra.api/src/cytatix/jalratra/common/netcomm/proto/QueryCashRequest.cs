/*
 * Carries a cash-balance query as a protobuf message of six scalar fields, and turns it to and
 * from the protobuf wire format. WriteTo and CalculateSize walk the fields in field-number order
 * and skip any field still at its default (0 or false), so to the receiver a default value and an
 * absent one look the same. MergeFrom(CodedInputStream) fills the same private fields from bytes
 * and keeps unmatched tags in _unknownFields, so WriteTo can emit them again. Parser, Clone,
 * Equals, GetHashCode and both MergeFrom overloads all go through these same fields, so a new
 * field has to be added to every one of them.
 */
namespace com.cytatix.jalratra.common.netcomm.proto {

  /// <summary>
  ///*
  /// 用于查询资金余额
  /// </summary>
  public sealed class QueryCashRequest : Google.Protobuf.IMessage<QueryCashRequest> {
    /// <summary>
    /// One instance serves all callers; its factory makes an empty message, which the parser then
    /// fills through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly Google.Protobuf.MessageParser<QueryCashRequest> _parser = new Google.Protobuf.MessageParser<QueryCashRequest>(() => new QueryCashRequest());
    /// <summary>
    /// Holds wire fields whose tags this type does not recognise; it stays null until one arrives,
    /// which is why each use below checks for null or goes through a helper that accepts null.
    /// </summary>
    private Google.Protobuf.UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.MessageParser<QueryCashRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
      // Index 0 picks this message out of the message list held by QueryReflection's descriptor;
      // the index is tied to the message's position in that list.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QueryCashRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QueryCashRequest(QueryCashRequest other) : this() {
      sessionToken_ = other.sessionToken_;
      clientId_ = other.clientId_;
      account_ = other.account_;
      requestId_ = other.requestId_;
      customerId_ = other.customerId_;
      isFromUi_ = other.isFromUi_;
      // The scalar fields above are copied by value, and the unknown-field set is cloned, so later
      // edits to one copy do not show in the other.
      _unknownFields = Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QueryCashRequest Clone() {
      return new QueryCashRequest(this);
    }

    /// <summary>Field number for the "SessionToken" field.</summary>
    public const int SessionTokenFieldNumber = 1;
    /// <summary>
    /// Zero is the default: a SessionToken of 0 is neither written nor hashed, and MergeFrom never
    /// copies it over a value already set.
    /// </summary>
    private int sessionToken_;
    /// <summary>
    ///*
    /// 用于登录交易系统的token
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SessionToken {
      get { return sessionToken_; }
      set {
        sessionToken_ = value;
      }
    }

    /// <summary>Field number for the "ClientId" field.</summary>
    public const int ClientIdFieldNumber = 2;
    private int clientId_;
    /// <summary>
    ///*
    /// 客户端id，用于区分不同的客户端
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ClientId {
      get { return clientId_; }
      set {
        clientId_ = value;
      }
    }

    /// <summary>Field number for the "Account" field.</summary>
    public const int AccountFieldNumber = 3;
    private int account_;
    /// <summary>
    ///*
    /// 账户名称
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Account {
      get { return account_; }
      set {
        account_ = value;
      }
    }

    /// <summary>Field number for the "RequestId" field.</summary>
    public const int RequestIdFieldNumber = 4;
    private long requestId_;
    /// <summary>
    ///*
    /// 请求id，用于查询出来的结果中删除, 只有一个ClientId有效
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long RequestId {
      get { return requestId_; }
      set {
        requestId_ = value;
      }
    }

    /// <summary>Field number for the "CustomerId" field.</summary>
    public const int CustomerIdFieldNumber = 5;
    private int customerId_;
    /// <summary>
    ///*
    /// 用于标识是哪个用户下的操作
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CustomerId {
      get { return customerId_; }
      set {
        customerId_ = value;
      }
    }

    /// <summary>Field number for the "IsFromUi" field.</summary>
    public const int IsFromUiFieldNumber = 6;
    private bool isFromUi_;
    /// <summary>
    /// true 表明是管理端发出来的请求，非管理员只能发 false
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsFromUi {
      get { return isFromUi_; }
      set {
        isFromUi_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // Any object that is not a QueryCashRequest becomes null through the as-cast and so compares
      // unequal.
      return Equals(other as QueryCashRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(QueryCashRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared one at a time in field-number order, and the first difference ends the
      // check.
      if (SessionToken != other.SessionToken) return false;
      if (ClientId != other.ClientId) return false;
      if (Account != other.Account) return false;
      if (RequestId != other.RequestId) return false;
      if (CustomerId != other.CustomerId) return false;
      if (IsFromUi != other.IsFromUi) return false;
      // Two messages with equal known fields still differ if they carried different unknown
      // fields.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-default fields, so an empty message hashes to 1 and equal
      // messages hash alike; because int hashes are the value itself, ClientId 7 together with
      // Account 7 cancels to the same hash, 1, as an empty message.
      int hash = 1;
      if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (Account != 0) hash ^= Account.GetHashCode();
      if (RequestId != 0L) hash ^= RequestId.GetHashCode();
      if (CustomerId != 0) hash ^= CustomerId.GetHashCode();
      if (IsFromUi != false) hash ^= IsFromUi.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON text for logs and debugging, not for the wire.
      return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (SessionToken != 0) {
        // A tag byte is the field number shifted left by 3, plus the wire type: 8 = 1<<3 | 0,
        // field 1 as a varint; 16, 24, 32, 40 and 48 are fields 2 to 6 in the same way.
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
      // RequestId is the only 64-bit field here and goes out as an int64 varint.
      if (RequestId != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(RequestId);
      }
      if (CustomerId != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(CustomerId);
      }
      if (IsFromUi != false) {
        output.WriteRawTag(48);
        output.WriteBool(IsFromUi);
      }
      if (_unknownFields != null) {
        // Unknown fields are appended after the known ones, so a message read and written back
        // keeps them.
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Each branch mirrors a branch of WriteTo and must count exactly the bytes that branch
      // writes, so the two have to change together.
      int size = 0;
      if (SessionToken != 0) {
        // The 1 is the single tag byte, which is enough because every field number here is below
        // 16; ComputeInt32Size gives the varint length, e.g. 300 needs 2 bytes, so a SessionToken
        // of 300 adds 3, while any negative value takes 10.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(SessionToken);
      }
      if (ClientId != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ClientId);
      }
      if (Account != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Account);
      }
      if (RequestId != 0L) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(RequestId);
      }
      if (CustomerId != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(CustomerId);
      }
      if (IsFromUi != false) {
        // A true bool costs one tag byte plus one value byte.
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(QueryCashRequest other) {
      // A null source leaves this message unchanged.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so a merge cannot reset a field to 0 or false; to clear
      // a field, set it directly.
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
      if (other.CustomerId != 0) {
        CustomerId = other.CustomerId;
      }
      if (other.IsFromUi != false) {
        IsFromUi = other.IsFromUi;
      }
      // Unknown fields from both messages are combined rather than replaced.
      _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop; if a field appears twice, the
      // later value wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default: {
            // Any tag not listed below lands here and is kept, not dropped; this includes a known
            // field number that arrives with another wire type, since its tag then differs.
            _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          }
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
            CustomerId = input.ReadInt32();
            break;
          }
          case 48: {
            // ReadBool reads any non-zero varint as true.
            IsFromUi = input.ReadBool();
            break;
          }
        }
      }
    }

  }
}
