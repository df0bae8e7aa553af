/*
 * Carries a position query as a protobuf message of eight fields, one of them a string and one an
 * enum, and turns it to and from protobuf bytes. Each field has a default: 0, false, an empty
 * string, or UnknownQueryPositionType for PositionType. WriteTo and CalculateSize skip fields at
 * that default, and MergeFrom(QueryPositionRequest) only copies fields that are not at it.
 * MergeFrom(CodedInputStream) reads tags until the input ends and keeps any unrecognised ones in
 * _unknownFields, which WriteTo then writes back. The copy constructor, Equals and GetHashCode
 * each list all eight fields, so adding a field means touching each of them.
 */
namespace com.cytatix.jalratra.common.netcomm.proto {

  /// <summary>
  ///*
  /// 用于请求仓位，不包含 挂单信息
  /// </summary>
  public sealed class QueryPositionRequest : Google.Protobuf.IMessage<QueryPositionRequest> {
    /// <summary>
    /// One shared parser; its factory supplies the empty message that each parse fills through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly Google.Protobuf.MessageParser<QueryPositionRequest> _parser = new Google.Protobuf.MessageParser<QueryPositionRequest>(() => new QueryPositionRequest());
    /// <summary>
    /// Stays null until an unrecognised tag is read, and every user below allows for that null.
    /// </summary>
    private Google.Protobuf.UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.MessageParser<QueryPositionRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
      // Index 2 picks this message out of QueryReflection's descriptor list, so it is tied to the
      // message's position there.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QueryPositionRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QueryPositionRequest(QueryPositionRequest other) : this() {
      sessionToken_ = other.sessionToken_;
      clientId_ = other.clientId_;
      account_ = other.account_;
      requestId_ = other.requestId_;
      // Sharing the string reference is enough because strings are immutable; the unknown-field
      // set below is the one part that needs a real clone.
      symbol_ = other.symbol_;
      customerId_ = other.customerId_;
      isFromUi_ = other.isFromUi_;
      positionType_ = other.positionType_;
      _unknownFields = Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QueryPositionRequest Clone() {
      return new QueryPositionRequest(this);
    }

    /// <summary>Field number for the "SessionToken" field.</summary>
    public const int SessionTokenFieldNumber = 1;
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

    /// <summary>Field number for the "Symbol" field.</summary>
    public const int SymbolFieldNumber = 5;
    /// <summary>
    /// Starts as "", never null, so the Length checks below can run without a null test; an empty
    /// Symbol is treated as not set and is not written.
    /// </summary>
    private string symbol_ = "";
    /// <summary>
    ///*
    /// 可以为 空，对应所有symbol
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Symbol {
      get { return symbol_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, which keeps the never-null rule;
        // write "" to clear the field.
        symbol_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "CustomerId" field.</summary>
    public const int CustomerIdFieldNumber = 6;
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
    public const int IsFromUiFieldNumber = 7;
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

    /// <summary>Field number for the "PositionType" field.</summary>
    public const int PositionTypeFieldNumber = 8;
    /// <summary>
    /// Starts at UnknownQueryPositionType, which serves as this field's default: while it holds
    /// that value it is not written, not hashed and not copied by MergeFrom.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.QueryPositionType positionType_ = global::com.cytatix.jalratra.common.netcomm.proto.QueryPositionType.UnknownQueryPositionType;
    /// <summary>
    ///*
    /// 当前仓位类型
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.QueryPositionType PositionType {
      get { return positionType_; }
      set {
        positionType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as-cast turns any other type into null, which then compares unequal.
      return Equals(other as QueryPositionRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(QueryPositionRequest other) {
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
      // String != is an ordinal comparison, so symbols that differ only in letter case compare
      // unequal.
      if (Symbol != other.Symbol) return false;
      if (CustomerId != other.CustomerId) return false;
      if (IsFromUi != other.IsFromUi) return false;
      if (PositionType != other.PositionType) return false;
      // Messages also have to agree on any unknown fields they carry.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only fields that are not at their default, so an empty message
      // hashes to 1 and equal messages hash alike.
      int hash = 1;
      if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (Account != 0) hash ^= Account.GetHashCode();
      if (RequestId != 0L) hash ^= RequestId.GetHashCode();
      if (Symbol.Length != 0) hash ^= Symbol.GetHashCode();
      if (CustomerId != 0) hash ^= CustomerId.GetHashCode();
      if (IsFromUi != false) hash ^= IsFromUi.GetHashCode();
      // The enum joins the hash only when it is not UnknownQueryPositionType, matching the rule
      // that WriteTo follows.
      if (PositionType != global::com.cytatix.jalratra.common.netcomm.proto.QueryPositionType.UnknownQueryPositionType) hash ^= PositionType.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // JSON text for logs and debugging; it is not the wire format.
      return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (SessionToken != 0) {
        // A tag is the field number shifted left by 3, plus the wire type: 8 = 1<<3 | 0 for field
        // 1 as a varint.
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
      if (Symbol.Length != 0) {
        // 42 = 5<<3 | 2: field 5 as length-delimited data, so WriteString puts a length prefix
        // before the UTF-8 bytes.
        output.WriteRawTag(42);
        output.WriteString(Symbol);
      }
      if (CustomerId != 0) {
        // From field 6 on, the tags 48, 56 and 64 carry other fields than the same tags do in the
        // two cash queries, because CustomerId and IsFromUi sit at other field numbers here.
        output.WriteRawTag(48);
        output.WriteInt32(CustomerId);
      }
      if (IsFromUi != false) {
        output.WriteRawTag(56);
        output.WriteBool(IsFromUi);
      }
      if (PositionType != global::com.cytatix.jalratra.common.netcomm.proto.QueryPositionType.UnknownQueryPositionType) {
        output.WriteRawTag(64);
        // The enum goes out as its integer value in a varint, so a value received from a newer
        // peer can be sent on unchanged.
        output.WriteEnum((int) PositionType);
      }
      if (_unknownFields != null) {
        // Unknown fields are written after the known ones and so survive a read-and-write round
        // trip.
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Each branch must count the same bytes that the matching branch in WriteTo writes.
      int size = 0;
      if (SessionToken != 0) {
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
      if (Symbol.Length != 0) {
        // One tag byte plus ComputeStringSize, which counts the length prefix and the UTF-8 bytes:
        // a Symbol of "ABC" costs 1 + 1 + 3 = 5 bytes, and characters outside ASCII take 2 to 4
        // bytes each.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Symbol);
      }
      if (CustomerId != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(CustomerId);
      }
      if (IsFromUi != false) {
        size += 1 + 1;
      }
      if (PositionType != global::com.cytatix.jalratra.common.netcomm.proto.QueryPositionType.UnknownQueryPositionType) {
        // Enums are sized like int32 varints, from the integer behind the enum value.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeEnumSize((int) PositionType);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(QueryPositionRequest other) {
      // A null source changes nothing.
      if (other == null) {
        return;
      }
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
      // An empty Symbol in the source does not overwrite this one, so a merge cannot clear the
      // symbol.
      if (other.Symbol.Length != 0) {
        Symbol = other.Symbol;
      }
      if (other.CustomerId != 0) {
        CustomerId = other.CustomerId;
      }
      if (other.IsFromUi != false) {
        IsFromUi = other.IsFromUi;
      }
      // A source left at UnknownQueryPositionType keeps this message's PositionType as it was.
      if (other.PositionType != global::com.cytatix.jalratra.common.netcomm.proto.QueryPositionType.UnknownQueryPositionType) {
        PositionType = other.PositionType;
      }
      // Unknown fields from the source are added to this message's own; none are dropped.
      _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which stops the loop; a field that appears twice
      // keeps the later value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default: {
            // Tags not matched below, including a known field number sent with another wire type,
            // are stored here instead of being lost.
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
          case 42: {
            // ReadString decodes the length-prefixed UTF-8 data; the assignment goes through the
            // setter's null check.
            Symbol = input.ReadString();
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
          case 64: {
            // The cast keeps any integer, even one with no named QueryPositionType member, so a
            // value this side does not know is held and written back by WriteTo rather than being
            // rejected.
            positionType_ = (global::com.cytatix.jalratra.common.netcomm.proto.QueryPositionType) input.ReadEnum();
            break;
          }
        }
      }
    }

  }
}
