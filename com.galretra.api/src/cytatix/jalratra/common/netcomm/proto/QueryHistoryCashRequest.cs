/*
 * Carries a query for cash history over a time span as a protobuf message of eight scalar fields,
 * and converts it to and from protobuf bytes. The six fields it shares with the cash-balance query
 * keep their field numbers 1 to 4 and then shift: BeginTime and EndTime take 5 and 6, and
 * CustomerId and IsFromUi move to 7 and 8. WriteTo, CalculateSize, MergeFrom(CodedInputStream),
 * Equals, GetHashCode and the copy constructor each list all eight fields, so they must stay in
 * step. Fields at their default of 0 or false are never written, and bytes with unrecognised tags
 * are kept in _unknownFields and written back out.
 */
namespace com.cytatix.jalratra.common.netcomm.proto {

  /// <summary>
  ///*
  /// 用于查询资金历史 余额
  /// </summary>
  public sealed class QueryHistoryCashRequest : Google.Protobuf.IMessage<QueryHistoryCashRequest> {
    /// <summary>
    /// A single shared parser; each parse starts from a fresh empty message made by this factory
    /// and filled by MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly Google.Protobuf.MessageParser<QueryHistoryCashRequest> _parser = new Google.Protobuf.MessageParser<QueryHistoryCashRequest>(() => new QueryHistoryCashRequest());
    /// <summary>
    /// Null until the input holds a tag this type does not handle; Clone, MergeFrom and the null
    /// checks below all accept that null.
    /// </summary>
    private Google.Protobuf.UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.MessageParser<QueryHistoryCashRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
      // Index 1 selects this message in QueryReflection's descriptor list, so it depends on the
      // message's position there.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QueryHistoryCashRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QueryHistoryCashRequest(QueryHistoryCashRequest other) : this() {
      sessionToken_ = other.sessionToken_;
      clientId_ = other.clientId_;
      account_ = other.account_;
      requestId_ = other.requestId_;
      beginTime_ = other.beginTime_;
      endTime_ = other.endTime_;
      customerId_ = other.customerId_;
      isFromUi_ = other.isFromUi_;
      // Every field is a value type, so the plain copies above are already independent; only the
      // unknown-field set needs a clone.
      _unknownFields = Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QueryHistoryCashRequest Clone() {
      return new QueryHistoryCashRequest(this);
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
    /// <summary>
    /// A 64-bit field; the larger range costs nothing on the wire for small values, since a varint
    /// only grows with magnitude.
    /// </summary>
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

    /// <summary>Field number for the "BeginTime" field.</summary>
    public const int BeginTimeFieldNumber = 5;
    /// <summary>
    /// Zero here means not set: a BeginTime of 0 is skipped by WriteTo, so the receiver reads it
    /// back as 0. Nothing in this type checks BeginTime against EndTime.
    /// </summary>
    private long beginTime_;
    /// <summary>
    ///*
    /// 时间戳，包含
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long BeginTime {
      get { return beginTime_; }
      set {
        beginTime_ = value;
      }
    }

    /// <summary>Field number for the "EndTime" field.</summary>
    public const int EndTimeFieldNumber = 6;
    /// <summary>
    /// Same default rule as BeginTime: 0 is not sent, and MergeFrom cannot use a 0 to clear a value
    /// already set.
    /// </summary>
    private long endTime_;
    /// <summary>
    ///*
    /// 不包含
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long EndTime {
      get { return endTime_; }
      set {
        endTime_ = value;
      }
    }

    /// <summary>Field number for the "CustomerId" field.</summary>
    public const int CustomerIdFieldNumber = 7;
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
    public const int IsFromUiFieldNumber = 8;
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
      // Objects of another type fall to null in the as-cast and compare unequal.
      return Equals(other as QueryHistoryCashRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(QueryHistoryCashRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The first field that differs returns false; the time fields are checked after RequestId,
      // in field-number order.
      if (SessionToken != other.SessionToken) return false;
      if (ClientId != other.ClientId) return false;
      if (Account != other.Account) return false;
      if (RequestId != other.RequestId) return false;
      if (BeginTime != other.BeginTime) return false;
      if (EndTime != other.EndTime) return false;
      if (CustomerId != other.CustomerId) return false;
      if (IsFromUi != other.IsFromUi) return false;
      // Equal known fields are not enough; any unknown fields must match too.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Begins at 1 and XORs in each non-default field, so an empty message hashes to 1. The long
      // hash folds the two 32-bit halves together, so a BeginTime of 5 and an EndTime of 5 cancel
      // each other out.
      int hash = 1;
      if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (Account != 0) hash ^= Account.GetHashCode();
      if (RequestId != 0L) hash ^= RequestId.GetHashCode();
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
      // Produces JSON text for diagnostics; it does not go on the wire.
      return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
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
      if (BeginTime != 0L) {
        // Tag 40 is 5<<3 | 0, BeginTime as a varint; 48, 56 and 64 are fields 6, 7 and 8 in the
        // same way, so the tags here differ from the cash-balance query from field 5 onwards.
        output.WriteRawTag(40);
        output.WriteInt64(BeginTime);
      }
      if (EndTime != 0L) {
        output.WriteRawTag(48);
        output.WriteInt64(EndTime);
      }
      if (CustomerId != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(CustomerId);
      }
      if (IsFromUi != false) {
        // Written only when true; false is the default and takes no bytes.
        output.WriteRawTag(64);
        output.WriteBool(IsFromUi);
      }
      if (_unknownFields != null) {
        // Unknown fields follow the known ones, so bytes this type did not understand survive a
        // read-and-write round trip.
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must add up to exactly what WriteTo emits; each branch here pairs with the branch of the
      // same field there.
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
      if (BeginTime != 0L) {
        // One tag byte plus the int64 varint length: a timestamp of 1,000,000 fits 20 bits, needs
        // 3 varint bytes, and adds 4 in total.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(BeginTime);
      }
      if (EndTime != 0L) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(EndTime);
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
    public void MergeFrom(QueryHistoryCashRequest other) {
      // Merging from null is a no-op.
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
      // Like every field here, a time is copied only when non-zero, so merging a message whose
      // EndTime is unset keeps this message's EndTime.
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
      // Unknown fields of both messages are joined; none are discarded.
      _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      // The loop runs until ReadTag returns 0 at end of input; repeated tags overwrite, so the
      // last value read is kept.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default: {
            // Tags outside the eight cases below, including a known field number sent with an
            // unexpected wire type, are kept as unknown fields.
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
            // Tag 40 is field 5, BeginTime, in this message, while in the cash-balance query the
            // same tag means CustomerId, so bytes of one type cannot be parsed as the other.
            BeginTime = input.ReadInt64();
            break;
          }
          case 48: {
            EndTime = input.ReadInt64();
            break;
          }
          case 56: {
            CustomerId = input.ReadInt32();
            break;
          }
          case 64: {
            // Any non-zero varint reads as true.
            IsFromUi = input.ReadBool();
            break;
          }
        }
      }
    }

  }
}
