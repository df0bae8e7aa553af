/*
 * Holds one order query request as a protocol buffers message and converts it to and from the
 * binary wire format. Its ten fields are session, client, account, request, client order, order
 * and customer numbers, a symbol string, a UI flag and a QueryOrderType value. WriteTo,
 * CalculateSize, GetHashCode and MergeFrom(other) all skip fields at their default (zero, false,
 * empty or UnknownOrderType), so these four must agree on what counts as default. MergeFrom on a
 * stream undoes WriteTo by switching on each tag. Tags it does not recognise go into
 * _unknownFields and are written back out by WriteTo, and Clone, Equals and GetHashCode include
 * that set as well.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {

  #region Messages
  public sealed class QueryOrderRequest : pb::IMessage<QueryOrderRequest> {
    /// <summary>
    /// Shared parser that creates each message with the parameterless constructor and fills it from
    /// the input through MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<QueryOrderRequest> _parser = new pb::MessageParser<QueryOrderRequest>(() => new QueryOrderRequest());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<QueryOrderRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Picks this type by position, as entry 4, the fifth, of QueryReflection's message list.
      // Adding or reordering messages in that descriptor would make this return the wrong type.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryReflection.Descriptor.MessageTypes[4]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      get { return Descriptor; }
    }

    /// <summary>
    /// Keeps fields from the wire that the switch in MergeFrom does not recognise; it is null until
    /// one arrives.
    /// </summary>
    pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QueryOrderRequest() {
    }

    /// <summary>
    /// Copies the numbers, flag and enum by value and shares the immutable string. The
    /// unknown-field set is cloned, so the copy and the source never share one mutable set.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QueryOrderRequest(QueryOrderRequest other) : this() {
      sessionToken_ = other.sessionToken_;
      clientId_ = other.clientId_;
      account_ = other.account_;
      requestId_ = other.requestId_;
      symbol_ = other.symbol_;
      clientOrderId_ = other.clientOrderId_;
      orderId_ = other.orderId_;
      customerId_ = other.customerId_;
      isFromUi_ = other.isFromUi_;
      orderType_ = other.orderType_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QueryOrderRequest Clone() {
      return new QueryOrderRequest(this);
    }

    /// <summary>Field number for the "SessionToken" field.</summary>
    public const int SessionTokenFieldNumber = 1;
    private int sessionToken_;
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
    /// Defaults to an empty string so that the Symbol.Length checks elsewhere can never hit null.
    /// </summary>
    private string symbol_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Symbol {
      get { return symbol_; }
      set {
        // Throws ArgumentNullException on null instead of storing it; an empty string is the way
        // to leave the symbol unset.
        symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "ClientOrderId" field.</summary>
    public const int ClientOrderIdFieldNumber = 6;
    private long clientOrderId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long ClientOrderId {
      get { return clientOrderId_; }
      set {
        clientOrderId_ = value;
      }
    }

    /// <summary>Field number for the "OrderId" field.</summary>
    public const int OrderIdFieldNumber = 7;
    private long orderId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long OrderId {
      get { return orderId_; }
      set {
        orderId_ = value;
      }
    }

    /// <summary>Field number for the "CustomerId" field.</summary>
    public const int CustomerIdFieldNumber = 8;
    private int customerId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CustomerId {
      get { return customerId_; }
      set {
        customerId_ = value;
      }
    }

    /// <summary>Field number for the "IsFromUi" field.</summary>
    public const int IsFromUiFieldNumber = 9;
    private bool isFromUi_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsFromUi {
      get { return isFromUi_; }
      set {
        isFromUi_ = value;
      }
    }

    /// <summary>Field number for the "OrderType" field.</summary>
    public const int OrderTypeFieldNumber = 10;
    /// <summary>
    /// Defaults to UnknownOrderType, which the code treats as the unset value: it is never written,
    /// hashed or merged. Because an enum holds any int, this can also hold a number that
    /// QueryOrderType does not name.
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
      return Equals(other as QueryOrderRequest);
    }

    /// <summary>
    /// Returns false for null and true for the same instance without further work. Otherwise every
    /// one of the ten fields, and then the kept unknown fields, must match.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(QueryOrderRequest other) {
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
      // Compares the strings by content, not by reference.
      if (Symbol != other.Symbol) return false;
      if (ClientOrderId != other.ClientOrderId) return false;
      if (OrderId != other.OrderId) return false;
      if (CustomerId != other.CustomerId) return false;
      if (IsFromUi != other.IsFromUi) return false;
      if (OrderType != other.OrderType) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// XORs the hashes of only the non-default fields onto a start of 1. Messages that differ only
    /// in fields left at default therefore collide, which Equals then tells apart.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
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
      if (OrderType != global::com.cytatix.jalratra.common.netcomm.proto.QueryOrderType.UnknownOrderType) hash ^= OrderType.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Emits the non-default fields in field-number order, each as a tag then its value, followed
    /// by any kept unknown fields. A reader that finds no tag for a field leaves it at its default,
    /// so nothing is lost by skipping.
    /// </summary>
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
        // Tag 42 is (5 << 3) | 2: field 5 with the length-prefixed wire type. Symbol is field 5
        // here but field 7 in QueryHistoryPositionRequest, so tags cannot be copied between the
        // two classes.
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
      if (OrderType != global::com.cytatix.jalratra.common.netcomm.proto.QueryOrderType.UnknownOrderType) {
        // Tag 80 is (10 << 3) | 0, the varint wire type; the enum goes out as its int value.
        output.WriteRawTag(80);
        output.WriteEnum((int) OrderType);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Must match WriteTo byte for byte, because callers size buffers from it. Each non-default
    /// field costs one tag byte, since all tags here are below 128, plus its encoded value, and the
    /// unknown fields add their own size.
    /// </summary>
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
        // Example: RequestId = 1 fits one varint byte, adding 1 + 1 = 2, while RequestId = 128
        // needs two bytes, adding 3.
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
        // A set bool always costs 2 bytes, one for the tag and one for the value.
        size += 1 + 1;
      }
      if (OrderType != global::com.cytatix.jalratra.common.netcomm.proto.QueryOrderType.UnknownOrderType) {
        // The enum is sized like an int32 varint, so a negative enum number would take 10 bytes
        // plus the tag.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) OrderType);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Overwrites a field here only when other has it at a non-default value, so merging never
    /// resets anything. For example, OrderId 9 here stays 9 when other's OrderId is 0. A null other
    /// is a no-op.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(QueryOrderRequest other) {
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
      // An UnknownOrderType in other counts as unset, so it never replaces an order type already
      // set here.
      if (other.OrderType != global::com.cytatix.jalratra.common.netcomm.proto.QueryOrderType.UnknownOrderType) {
        OrderType = other.OrderType;
      }
      // Adds other's kept unknown fields to this message's own set.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Loops until ReadTag returns 0 at the end of input, assigning each recognised field as it
    /// comes. A repeated field keeps the last value read, and fields absent from the input keep
    /// whatever this message already held.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // An unrecognised tag is stored in _unknownFields and not dropped; this includes a
            // known field number that arrives with a different wire type.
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
          case 72: {
            IsFromUi = input.ReadBool();
            break;
          }
          case 80: {
            // Stores the raw number cast to QueryOrderType, so a value the enum does not name is
            // still kept and later written back unchanged.
            orderType_ = (global::com.cytatix.jalratra.common.netcomm.proto.QueryOrderType) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
