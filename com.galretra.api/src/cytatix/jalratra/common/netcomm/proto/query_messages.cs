/*
 * Protobuf message classes for two query requests: one asks for past orders within a
 * BeginTime/EndTime window, optionally narrowed by OrderType, and the other asks for trades using
 * the same identifying fields but no window. Each class keeps its values in private backing fields
 * behind properties, and Equals, GetHashCode, WriteTo, CalculateSize and both MergeFrom overloads
 * walk the same field set in the same order. Parsing goes through the static Parser, which builds
 * an empty instance and fills it with MergeFrom(CodedInputStream). Library helpers such as
 * ToByteArray call CalculateSize to size the output and WriteTo to fill it, so both must skip
 * exactly the same default-valued fields. Tags the class does not recognize are kept in
 * _unknownFields and written back out, so a parse-and-write round trip keeps data from a newer
 * message definition.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

#region Designer generated code
namespace com.cytatix.jalratra.common.netcomm.proto {

  #region Messages
  /// <summary>
  /// Query request for past orders: the caller is identified by session token, client id, account
  /// and customer id, and the search is narrowed by time window, symbol, client order id, order id
  /// and OrderType. Field numbers 1 to 12 fix the wire layout, and every scalar left at zero, false
  /// or empty is omitted on the wire and reads back as that default.
  /// </summary>
  public sealed class QueryHistoryOrderRequest : pb::IMessage<QueryHistoryOrderRequest> {
    /// <summary>
    /// The factory lambda gives each parse a fresh instance, so parsed messages share no state with
    /// each other.
    /// </summary>
    private static readonly pb::MessageParser<QueryHistoryOrderRequest> _parser = new pb::MessageParser<QueryHistoryOrderRequest>(() => new QueryHistoryOrderRequest());
    /// <summary>
    /// Holds fields read from the wire whose tags match no case in MergeFrom. It stays null until
    /// the first such field arrives, so every use either checks for null or goes through
    /// UnknownFieldSet static helpers that accept null.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<QueryHistoryOrderRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks the descriptor up by position in the QueryReflection file descriptor's message list.
      // Reflection-based code such as the JsonFormatter used by ToString reads field names through
      // it, so this position has to select this message's definition.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QueryHistoryOrderRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QueryHistoryOrderRequest(QueryHistoryOrderRequest other) : this() {
      sessionToken_ = other.sessionToken_;
      clientId_ = other.clientId_;
      account_ = other.account_;
      requestId_ = other.requestId_;
      beginTime_ = other.beginTime_;
      endTime_ = other.endTime_;
      symbol_ = other.symbol_;
      clientOrderId_ = other.clientOrderId_;
      orderId_ = other.orderId_;
      customerId_ = other.customerId_;
      isFromUi_ = other.isFromUi_;
      orderType_ = other.orderType_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QueryHistoryOrderRequest Clone() {
      return new QueryHistoryOrderRequest(this);
    }

    /// <summary>Field number for the "session_token" field.</summary>
    public const int SessionTokenFieldNumber = 1;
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

    /// <summary>Field number for the "account" field.</summary>
    public const int AccountFieldNumber = 3;
    private int account_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Account {
      get { return account_; }
      set {
        account_ = value;
      }
    }

    /// <summary>Field number for the "request_id" field.</summary>
    public const int RequestIdFieldNumber = 4;
    /// <summary>
    /// Sent as an int64 varint, so small positive ids cost few bytes while negative ones always
    /// take ten.
    /// </summary>
    private long requestId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long RequestId {
      get { return requestId_; }
      set {
        requestId_ = value;
      }
    }

    /// <summary>Field number for the "begin_time" field.</summary>
    public const int BeginTimeFieldNumber = 5;
    /// <summary>
    /// Nothing in this class checks that BeginTime is not after EndTime or gives the values a unit;
    /// both are carried as raw int64 values and any such rule is left to the code that handles the
    /// request.
    /// </summary>
    private long beginTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long BeginTime {
      get { return beginTime_; }
      set {
        beginTime_ = value;
      }
    }

    /// <summary>Field number for the "end_time" field.</summary>
    public const int EndTimeFieldNumber = 6;
    private long endTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long EndTime {
      get { return endTime_; }
      set {
        endTime_ = value;
      }
    }

    /// <summary>Field number for the "symbol" field.</summary>
    public const int SymbolFieldNumber = 7;
    /// <summary>
    /// Starts as an empty string instead of null, and the setter rejects null with an
    /// ArgumentNullException, so symbol_ is never null. GetHashCode, WriteTo, CalculateSize and
    /// MergeFrom depend on this when they read Symbol.Length without a null check.
    /// </summary>
    private string symbol_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Symbol {
      get { return symbol_; }
      set {
        symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "client_order_id" field.</summary>
    public const int ClientOrderIdFieldNumber = 8;
    private long clientOrderId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long ClientOrderId {
      get { return clientOrderId_; }
      set {
        clientOrderId_ = value;
      }
    }

    /// <summary>Field number for the "order_id" field.</summary>
    public const int OrderIdFieldNumber = 9;
    private long orderId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long OrderId {
      get { return orderId_; }
      set {
        orderId_ = value;
      }
    }

    /// <summary>Field number for the "customer_id" field.</summary>
    public const int CustomerIdFieldNumber = 10;
    private int customerId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CustomerId {
      get { return customerId_; }
      set {
        customerId_ = value;
      }
    }

    /// <summary>Field number for the "is_from_ui" field.</summary>
    public const int IsFromUiFieldNumber = 11;
    private bool isFromUi_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsFromUi {
      get { return isFromUi_; }
      set {
        isFromUi_ = value;
      }
    }

    /// <summary>Field number for the "order_type" field.</summary>
    public const int OrderTypeFieldNumber = 12;
    /// <summary>
    /// Starts at UnknownOrderType. Every other method tests OrderType against 0, so whichever
    /// member has the numeric value 0 counts as unset and is left off the wire.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.QueryOrderType orderType_ = global::com.cytatix.jalratra.common.netcomm.proto.QueryOrderType.UnknownOrderType;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.QueryOrderType OrderType {
      get { return orderType_; }
      set {
        orderType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as-cast yields null for any object of another type, and the typed overload returns
      // false for null, so comparing with anything other than a QueryHistoryOrderRequest gives
      // false.
      return Equals(other as QueryHistoryOrderRequest);
    }

    /// <summary>
    /// Value equality field by field. It returns false for null and true at once for the same
    /// reference; otherwise every field must match, including the unknown-field set. Symbol uses C#
    /// string value comparison, so two separately parsed messages carrying the same text compare
    /// equal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(QueryHistoryOrderRequest other) {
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
      if (BeginTime != other.BeginTime) return false;
      if (EndTime != other.EndTime) return false;
      if (Symbol != other.Symbol) return false;
      if (ClientOrderId != other.ClientOrderId) return false;
      if (OrderId != other.OrderId) return false;
      if (CustomerId != other.CustomerId) return false;
      if (IsFromUi != other.IsFromUi) return false;
      if (OrderType != other.OrderType) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each field that differs from its default, so a message
      // with every field at its default hashes to exactly 1. It covers the same fields Equals
      // compares, which keeps equal messages on equal hashes.
      int hash = 1;
      if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (Account != 0) hash ^= Account.GetHashCode();
      if (RequestId != 0L) hash ^= RequestId.GetHashCode();
      if (BeginTime != 0L) hash ^= BeginTime.GetHashCode();
      if (EndTime != 0L) hash ^= EndTime.GetHashCode();
      if (Symbol.Length != 0) hash ^= Symbol.GetHashCode();
      if (ClientOrderId != 0L) hash ^= ClientOrderId.GetHashCode();
      if (OrderId != 0L) hash ^= OrderId.GetHashCode();
      if (CustomerId != 0) hash ^= CustomerId.GetHashCode();
      if (IsFromUi != false) hash ^= IsFromUi.GetHashCode();
      // Comparing the enum with the literal 0 compiles because 0 converts implicitly to any enum
      // type; it matches the default test used in WriteTo and CalculateSize.
      if (OrderType != 0) hash ^= OrderType.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON through its descriptor, for logs and debugging rather than for
      // exchange; fields at their default value do not appear in that text.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each present field goes out as a one-byte tag followed by its value. The tag is the field
      // number shifted left three bits plus the wire type: SessionToken is field 1 with varint
      // type 0, so 1<<3|0 = 8, and ClientId, field 2, gives 16.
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
        output.WriteRawTag(40);
        output.WriteInt64(BeginTime);
      }
      if (EndTime != 0L) {
        output.WriteRawTag(48);
        output.WriteInt64(EndTime);
      }
      if (Symbol.Length != 0) {
        // Symbol is length-delimited (wire type 2), so its tag is 7<<3|2 = 58, and WriteString
        // puts a varint byte count before the UTF-8 bytes.
        output.WriteRawTag(58);
        output.WriteString(Symbol);
      }
      if (ClientOrderId != 0L) {
        output.WriteRawTag(64);
        output.WriteInt64(ClientOrderId);
      }
      if (OrderId != 0L) {
        output.WriteRawTag(72);
        output.WriteInt64(OrderId);
      }
      if (CustomerId != 0) {
        output.WriteRawTag(80);
        output.WriteInt32(CustomerId);
      }
      if (IsFromUi != false) {
        output.WriteRawTag(88);
        output.WriteBool(IsFromUi);
      }
      if (OrderType != 0) {
        // Field 12 with varint type gives 12<<3 = 96. The enum is written as its underlying int,
        // so numeric values the enum does not name still serialize.
        output.WriteRawTag(96);
        output.WriteEnum((int) OrderType);
      }
      // Unknown fields are appended after the known ones, so fields from a peer using a newer
      // definition survive a round trip.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must mirror WriteTo exactly and skip the same defaults, because output buffers are sized
      // from this result. Each present field costs one tag byte, since every field number here is
      // at most 15 and its tag fits one varint byte, plus its encoded value. Example: SessionToken
      // 300 is a two-byte varint, giving 3 bytes, while a negative int32 such as -1 is
      // sign-extended and costs 1 + 10 = 11.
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
      if (BeginTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(BeginTime);
      }
      if (EndTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(EndTime);
      }
      if (Symbol.Length != 0) {
        // ComputeStringSize includes the length prefix, so Symbol "ABC" costs 1 tag byte, 1 length
        // byte and 3 data bytes, 5 in all.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Symbol);
      }
      if (ClientOrderId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ClientOrderId);
      }
      if (OrderId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(OrderId);
      }
      if (CustomerId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CustomerId);
      }
      if (IsFromUi != false) {
        // A true bool is written as the single varint byte 1, so IsFromUi costs the tag plus
        // exactly one byte and needs no size call.
        size += 1 + 1;
      }
      if (OrderType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) OrderType);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(QueryHistoryOrderRequest other) {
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
      if (other.BeginTime != 0L) {
        BeginTime = other.BeginTime;
      }
      if (other.EndTime != 0L) {
        EndTime = other.EndTime;
      }
      if (other.Symbol.Length != 0) {
        Symbol = other.Symbol;
      }
      if (other.ClientOrderId != 0L) {
        ClientOrderId = other.ClientOrderId;
      }
      if (other.OrderId != 0L) {
        OrderId = other.OrderId;
      }
      if (other.CustomerId != 0) {
        CustomerId = other.CustomerId;
      }
      if (other.IsFromUi != false) {
        IsFromUi = other.IsFromUi;
      }
      if (other.OrderType != 0) {
        OrderType = other.OrderType;
      }
      // The result is assigned back because the helper returns the combined set, which is a new
      // instance when this message had none yet.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // MergeFieldFrom reads the whole value of the unrecognized field, so the stream stays
            // aligned on the next tag. The assignment matters because the set is created on first
            // use.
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
            BeginTime = input.ReadInt64();
            break;
          }
          case 48: {
            EndTime = input.ReadInt64();
            break;
          }
          case 58: {
            Symbol = input.ReadString();
            break;
          }
          case 64: {
            ClientOrderId = input.ReadInt64();
            break;
          }
          case 72: {
            OrderId = input.ReadInt64();
            break;
          }
          case 80: {
            CustomerId = input.ReadInt32();
            break;
          }
          case 88: {
            IsFromUi = input.ReadBool();
            break;
          }
          case 96: {
            // Writes the backing field directly and casts the raw number, so an enum value this
            // code does not name is kept as its number instead of being rejected.
            orderType_ = (global::com.cytatix.jalratra.common.netcomm.proto.QueryOrderType) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Query request for trades. It carries the identifying and filter fields of
  /// QueryHistoryOrderRequest without the time window and order type, but the shared fields are
  /// numbered differently: Symbol is field 5 instead of 7, and ClientOrderId, OrderId, CustomerId
  /// and IsFromUi each shift down by two. Bytes of one message read with the other's parser put
  /// those values into other properties or into the unknown-field set.
  /// </summary>
  public sealed class QueryTradeRequest : pb::IMessage<QueryTradeRequest> {
    private static readonly pb::MessageParser<QueryTradeRequest> _parser = new pb::MessageParser<QueryTradeRequest>(() => new QueryTradeRequest());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<QueryTradeRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 6 in the same QueryReflection message list; the JSON output of ToString depends
      // on it naming this message's definition.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryReflection.Descriptor.MessageTypes[6]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QueryTradeRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QueryTradeRequest(QueryTradeRequest other) : this() {
      sessionToken_ = other.sessionToken_;
      clientId_ = other.clientId_;
      account_ = other.account_;
      requestId_ = other.requestId_;
      symbol_ = other.symbol_;
      clientOrderId_ = other.clientOrderId_;
      orderId_ = other.orderId_;
      customerId_ = other.customerId_;
      isFromUi_ = other.isFromUi_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QueryTradeRequest Clone() {
      return new QueryTradeRequest(this);
    }

    /// <summary>Field number for the "session_token" field.</summary>
    public const int SessionTokenFieldNumber = 1;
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

    /// <summary>Field number for the "account" field.</summary>
    public const int AccountFieldNumber = 3;
    private int account_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Account {
      get { return account_; }
      set {
        account_ = value;
      }
    }

    /// <summary>Field number for the "request_id" field.</summary>
    public const int RequestIdFieldNumber = 4;
    private long requestId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long RequestId {
      get { return requestId_; }
      set {
        requestId_ = value;
      }
    }

    /// <summary>Field number for the "symbol" field.</summary>
    public const int SymbolFieldNumber = 5;
    /// <summary>
    /// Same never-null guarantee as the history request's Symbol: empty by default, and the setter
    /// throws on null.
    /// </summary>
    private string symbol_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Symbol {
      get { return symbol_; }
      set {
        symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "client_order_id" field.</summary>
    public const int ClientOrderIdFieldNumber = 6;
    private long clientOrderId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long ClientOrderId {
      get { return clientOrderId_; }
      set {
        clientOrderId_ = value;
      }
    }

    /// <summary>Field number for the "order_id" field.</summary>
    public const int OrderIdFieldNumber = 7;
    private long orderId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long OrderId {
      get { return orderId_; }
      set {
        orderId_ = value;
      }
    }

    /// <summary>Field number for the "customer_id" field.</summary>
    public const int CustomerIdFieldNumber = 8;
    private int customerId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CustomerId {
      get { return customerId_; }
      set {
        customerId_ = value;
      }
    }

    /// <summary>Field number for the "is_from_ui" field.</summary>
    public const int IsFromUiFieldNumber = 9;
    private bool isFromUi_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsFromUi {
      get { return isFromUi_; }
      set {
        isFromUi_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as QueryTradeRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(QueryTradeRequest other) {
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
      if (Symbol != other.Symbol) return false;
      if (ClientOrderId != other.ClientOrderId) return false;
      if (OrderId != other.OrderId) return false;
      if (CustomerId != other.CustomerId) return false;
      if (IsFromUi != other.IsFromUi) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Same XOR scheme starting at 1, so an all-default trade request also hashes to 1.
      int hash = 1;
      if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (Account != 0) hash ^= Account.GetHashCode();
      if (RequestId != 0L) hash ^= RequestId.GetHashCode();
      if (Symbol.Length != 0) hash ^= Symbol.GetHashCode();
      if (ClientOrderId != 0L) hash ^= ClientOrderId.GetHashCode();
      if (OrderId != 0L) hash ^= OrderId.GetHashCode();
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
      if (Symbol.Length != 0) {
        // Symbol here is field 5, length-delimited, so its tag is 5<<3|2 = 42. From this point the
        // tags differ from the history request: ClientOrderId is 6<<3 = 48, OrderId 56, CustomerId
        // 64 and IsFromUi 72.
        output.WriteRawTag(42);
        output.WriteString(Symbol);
      }
      if (ClientOrderId != 0L) {
        output.WriteRawTag(48);
        output.WriteInt64(ClientOrderId);
      }
      if (OrderId != 0L) {
        output.WriteRawTag(56);
        output.WriteInt64(OrderId);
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
      // Mirrors WriteTo field for field, as required for buffer sizing. A request holding only
      // RequestId 1 and IsFromUi true comes to (1 + 1) + (1 + 1) = 4 bytes.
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
      if (Symbol.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Symbol);
      }
      if (ClientOrderId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ClientOrderId);
      }
      if (OrderId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(OrderId);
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
    public void MergeFrom(QueryTradeRequest other) {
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
      if (other.Symbol.Length != 0) {
        Symbol = other.Symbol;
      }
      if (other.ClientOrderId != 0L) {
        ClientOrderId = other.ClientOrderId;
      }
      if (other.OrderId != 0L) {
        OrderId = other.OrderId;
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
          case 42: {
            Symbol = input.ReadString();
            break;
          }
          case 48: {
            ClientOrderId = input.ReadInt64();
            break;
          }
          case 56: {
            OrderId = input.ReadInt64();
            break;
          }
          case 64: {
            CustomerId = input.ReadInt32();
            break;
          }
          // Field 9 with varint type is 9<<3 = 72; in the history request that same tag carries
          // OrderId.
          case 72: {
            IsFromUi = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
