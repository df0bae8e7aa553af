/*
 * Defines two protocol-buffer message classes, one for actions on orders and one for credit cash
 * repayment requests, and converts their fields to and from the protobuf binary wire format. To
 * serialize, CalculateSize sizes the buffer and WriteTo emits the tagged fields. To parse, the
 * static Parser builds an empty instance and fills it through MergeFrom(CodedInputStream). Both
 * classes follow proto3 rules: a field holding its default value (zero, the empty string or the
 * Unknown… enum value it starts with) is not written, hashed or merged. Tags the classes do not
 * handle are kept in _unknownFields so they survive a later re-serialization.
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
  /// Message naming an action on an order through session, client, account, several order
  /// identifiers, a list id and an ActionType enum.
  /// </summary>
  public sealed class OrderActionRequest : pb::IMessage<OrderActionRequest> {
    /// <summary>
    /// One parser is shared by all callers, and its factory gives each parse a fresh instance, so
    /// parsed messages never share state.
    /// </summary>
    private static readonly pb::MessageParser<OrderActionRequest> _parser = new pb::MessageParser<OrderActionRequest>(() => new OrderActionRequest());
    /// <summary>
    /// Holds wire fields whose tags this class does not handle. It stays null until such a field is
    /// merged, and every method below treats null as empty.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<OrderActionRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 5 is this message's position among the message types of the descriptor held by
      // TradeReflection, and reflection-based formatting relies on it matching this class.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.TradeReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OrderActionRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OrderActionRequest(OrderActionRequest other) : this() {
      sessionToken_ = other.sessionToken_;
      clientId_ = other.clientId_;
      account_ = other.account_;
      clOrdId_ = other.clOrdId_;
      origClOrdId_ = other.origClOrdId_;
      orderId_ = other.orderId_;
      listId_ = other.listId_;
      actionType_ = other.actionType_;
      parentOrderId_ = other.parentOrderId_;
      // Every known field is a value type, so plain assignment gives an independent copy. Only the
      // unknown-field set is a reference, and it is cloned so that edits to the copy do not reach
      // the source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OrderActionRequest Clone() {
      // Deep copy through the copy constructor; changing the clone leaves this instance untouched.
      return new OrderActionRequest(this);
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

    /// <summary>Field number for the "cl_ord_id" field.</summary>
    public const int ClOrdIdFieldNumber = 4;
    private long clOrdId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long ClOrdId {
      get { return clOrdId_; }
      set {
        clOrdId_ = value;
      }
    }

    /// <summary>Field number for the "orig_cl_ord_id" field.</summary>
    public const int OrigClOrdIdFieldNumber = 5;
    private long origClOrdId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long OrigClOrdId {
      get { return origClOrdId_; }
      set {
        origClOrdId_ = value;
      }
    }

    /// <summary>Field number for the "order_id" field.</summary>
    public const int OrderIdFieldNumber = 6;
    private long orderId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long OrderId {
      get { return orderId_; }
      set {
        orderId_ = value;
      }
    }

    /// <summary>Field number for the "list_id" field.</summary>
    public const int ListIdFieldNumber = 7;
    private int listId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ListId {
      get { return listId_; }
      set {
        listId_ = value;
      }
    }

    /// <summary>Field number for the "action_type" field.</summary>
    public const int ActionTypeFieldNumber = 8;
    /// <summary>
    /// Starts at UnknownActionType, the value the methods below treat as unset, so a message with
    /// no action type writes nothing for field 8.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.OrderActionType actionType_ = global::com.cytatix.jalratra.common.netcomm.proto.OrderActionType.UnknownActionType;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.OrderActionType ActionType {
      get { return actionType_; }
      set {
        actionType_ = value;
      }
    }

    /// <summary>Field number for the "parent_order_id" field.</summary>
    public const int ParentOrderIdFieldNumber = 9;
    private long parentOrderId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long ParentOrderId {
      get { return parentOrderId_; }
      set {
        parentOrderId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast yields null for any object that is not an OrderActionRequest, and the typed
      // overload turns null into false.
      return Equals(other as OrderActionRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(OrderActionRequest other) {
      // A null argument is never equal, so Equals(null) returns false instead of throwing.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (SessionToken != other.SessionToken) return false;
      if (ClientId != other.ClientId) return false;
      if (Account != other.Account) return false;
      if (ClOrdId != other.ClOrdId) return false;
      if (OrigClOrdId != other.OrigClOrdId) return false;
      if (OrderId != other.OrderId) return false;
      if (ListId != other.ListId) return false;
      if (ActionType != other.ActionType) return false;
      if (ParentOrderId != other.ParentOrderId) return false;
      // Unknown fields take part in equality, so two messages with identical known fields but
      // different extra tags from the wire compare unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts from 1 and XORs in only the non-default fields, so an empty message hashes to 1.
      // Equal values can cancel: SessionToken 5 and ClientId 5 give 1^5^5 = 1. That only raises
      // collisions; equal messages still hash alike.
      int hash = 1;
      if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (Account != 0) hash ^= Account.GetHashCode();
      if (ClOrdId != 0L) hash ^= ClOrdId.GetHashCode();
      if (OrigClOrdId != 0L) hash ^= OrigClOrdId.GetHashCode();
      if (OrderId != 0L) hash ^= OrderId.GetHashCode();
      if (ListId != 0) hash ^= ListId.GetHashCode();
      // The unset test here is UnknownActionType rather than zero, the same test WriteTo,
      // CalculateSize and MergeFrom use.
      if (ActionType != global::com.cytatix.jalratra.common.netcomm.proto.OrderActionType.UnknownActionType) hash ^= ActionType.GetHashCode();
      if (ParentOrderId != 0L) hash ^= ParentOrderId.GetHashCode();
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
      // Fields go out in ascending field number and only when non-default. Each raw tag is the
      // field number shifted left three bits, ORed with the wire type, so 8 is field 1 as a varint
      // (1<<3|0) and 72 is field 9 (9<<3|0).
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
      if (ClOrdId != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(ClOrdId);
      }
      if (OrigClOrdId != 0L) {
        output.WriteRawTag(40);
        output.WriteInt64(OrigClOrdId);
      }
      if (OrderId != 0L) {
        output.WriteRawTag(48);
        output.WriteInt64(OrderId);
      }
      if (ListId != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(ListId);
      }
      if (ActionType != global::com.cytatix.jalratra.common.netcomm.proto.OrderActionType.UnknownActionType) {
        output.WriteRawTag(64);
        // The enum is written as its integer value, so a numeric value the enum does not name,
        // read in earlier, is written back unchanged.
        output.WriteEnum((int) ActionType);
      }
      if (ParentOrderId != 0L) {
        output.WriteRawTag(72);
        output.WriteInt64(ParentOrderId);
      }
      // Unknown fields are written after all the known ones.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must count exactly the bytes WriteTo emits. Each present field costs one tag byte, since
      // every field number here is below 16, plus its varint payload. Example: ClOrdId 300 needs a
      // two-byte varint and adds 1 + 2 = 3. A negative int32 such as Account -1 is sign-extended
      // to ten bytes and adds 11.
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
      if (ClOrdId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ClOrdId);
      }
      if (OrigClOrdId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(OrigClOrdId);
      }
      if (OrderId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(OrderId);
      }
      if (ListId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ListId);
      }
      if (ActionType != global::com.cytatix.jalratra.common.netcomm.proto.OrderActionType.UnknownActionType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ActionType);
      }
      if (ParentOrderId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ParentOrderId);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(OrderActionRequest other) {
      // Merging null does nothing.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so merging can set a field but never reset it to zero;
      // to clear a field, assign it directly.
      if (other.SessionToken != 0) {
        SessionToken = other.SessionToken;
      }
      if (other.ClientId != 0) {
        ClientId = other.ClientId;
      }
      if (other.Account != 0) {
        Account = other.Account;
      }
      if (other.ClOrdId != 0L) {
        ClOrdId = other.ClOrdId;
      }
      if (other.OrigClOrdId != 0L) {
        OrigClOrdId = other.OrigClOrdId;
      }
      if (other.OrderId != 0L) {
        OrderId = other.OrderId;
      }
      if (other.ListId != 0) {
        ListId = other.ListId;
      }
      if (other.ActionType != global::com.cytatix.jalratra.common.netcomm.proto.OrderActionType.UnknownActionType) {
        ActionType = other.ActionType;
      }
      if (other.ParentOrderId != 0L) {
        ParentOrderId = other.ParentOrderId;
      }
      // Unknown fields from other are combined into this message's set, which is created if this
      // side had none.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. A field that appears twice
      // in the stream is overwritten, so the last occurrence wins.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not listed is stored in _unknownFields instead of causing a failure. This
            // includes a known field number sent with another wire type, such as field 1 as
            // length-delimited (tag 10).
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
            ClOrdId = input.ReadInt64();
            break;
          }
          case 40: {
            OrigClOrdId = input.ReadInt64();
            break;
          }
          case 48: {
            OrderId = input.ReadInt64();
            break;
          }
          case 56: {
            ListId = input.ReadInt32();
            break;
          }
          case 64: {
            // Assigns the backing field directly. Any integer is cast and kept, so enum values
            // this code does not name are preserved rather than rejected.
            actionType_ = (global::com.cytatix.jalratra.common.netcomm.proto.OrderActionType) input.ReadEnum();
            break;
          }
          case 72: {
            ParentOrderId = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message for a credit cash repayment request, combining the same session, client and account
  /// identifiers with request, order and instruction ids, a double amount, a contract string and a
  /// CreditPositionType.
  /// </summary>
  public sealed class CreditCashRepayRequest : pb::IMessage<CreditCashRepayRequest> {
    private static readonly pb::MessageParser<CreditCashRepayRequest> _parser = new pb::MessageParser<CreditCashRepayRequest>(() => new CreditCashRepayRequest());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<CreditCashRepayRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 6 is this message's slot in the same file descriptor that OrderActionRequest reads
      // at index 5.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.TradeReflection.Descriptor.MessageTypes[6]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CreditCashRepayRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CreditCashRepayRequest(CreditCashRepayRequest other) : this() {
      sessionToken_ = other.sessionToken_;
      clientId_ = other.clientId_;
      account_ = other.account_;
      requestId_ = other.requestId_;
      orderId_ = other.orderId_;
      orderAmount_ = other.orderAmount_;
      contractId_ = other.contractId_;
      creditPositionType_ = other.creditPositionType_;
      instructionId_ = other.instructionId_;
      // Strings are immutable, so sharing contractId_ with the source is enough; only the
      // unknown-field set is cloned.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CreditCashRepayRequest Clone() {
      return new CreditCashRepayRequest(this);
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

    /// <summary>Field number for the "order_id" field.</summary>
    public const int OrderIdFieldNumber = 5;
    private long orderId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long OrderId {
      get { return orderId_; }
      set {
        orderId_ = value;
      }
    }

    /// <summary>Field number for the "order_amount" field.</summary>
    public const int OrderAmountFieldNumber = 6;
    /// <summary>
    /// Only exactly 0.0 counts as unset; any other amount, however small, is serialized.
    /// </summary>
    private double orderAmount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double OrderAmount {
      get { return orderAmount_; }
      set {
        orderAmount_ = value;
      }
    }

    /// <summary>Field number for the "contract_id" field.</summary>
    public const int ContractIdFieldNumber = 7;
    /// <summary>
    /// Starts as the empty string and is never null, because the setter rejects null and every
    /// method reads ContractId.Length without a null check.
    /// </summary>
    private string contractId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ContractId {
      get { return contractId_; }
      set {
        // CheckNotNull throws ArgumentNullException for null, which keeps the non-null rule that
        // the other methods depend on.
        contractId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "credit_position_type" field.</summary>
    public const int CreditPositionTypeFieldNumber = 8;
    /// <summary>
    /// Starts at UnknownCreditPositionType, the value treated as unset by hashing, writing and
    /// merging.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType creditPositionType_ = global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType CreditPositionType {
      get { return creditPositionType_; }
      set {
        creditPositionType_ = value;
      }
    }

    /// <summary>Field number for the "instruction_id" field.</summary>
    public const int InstructionIdFieldNumber = 9;
    private long instructionId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long InstructionId {
      get { return instructionId_; }
      set {
        instructionId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as CreditCashRepayRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(CreditCashRepayRequest other) {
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
      if (OrderId != other.OrderId) return false;
      // Amounts are compared by bit pattern rather than with ==, so NaN equals NaN and Equals
      // stays reflexive for a NaN amount.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(OrderAmount, other.OrderAmount)) return false;
      if (ContractId != other.ContractId) return false;
      if (CreditPositionType != other.CreditPositionType) return false;
      if (InstructionId != other.InstructionId) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (Account != 0) hash ^= Account.GetHashCode();
      if (RequestId != 0L) hash ^= RequestId.GetHashCode();
      if (OrderId != 0L) hash ^= OrderId.GetHashCode();
      // Uses the same bitwise comparer as Equals, so amounts that Equals accepts, NaN included,
      // hash alike.
      if (OrderAmount != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(OrderAmount);
      // Length is read without a null check, relying on the setter's rule; an empty string counts
      // as unset.
      if (ContractId.Length != 0) hash ^= ContractId.GetHashCode();
      if (CreditPositionType != global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType) hash ^= CreditPositionType.GetHashCode();
      if (InstructionId != 0L) hash ^= InstructionId.GetHashCode();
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
      if (OrderId != 0L) {
        output.WriteRawTag(40);
        output.WriteInt64(OrderId);
      }
      if (OrderAmount != 0D) {
        // Tag 49 is field 6 with wire type 1 (6<<3|1), a fixed eight-byte value, unlike the varint
        // fields around it.
        output.WriteRawTag(49);
        output.WriteDouble(OrderAmount);
      }
      if (ContractId.Length != 0) {
        // Tag 58 is field 7 with wire type 2 (7<<3|2): a length prefix followed by the UTF-8
        // bytes.
        output.WriteRawTag(58);
        output.WriteString(ContractId);
      }
      if (CreditPositionType != global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType) {
        output.WriteRawTag(64);
        output.WriteEnum((int) CreditPositionType);
      }
      if (InstructionId != 0L) {
        output.WriteRawTag(72);
        output.WriteInt64(InstructionId);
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
      if (OrderId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(OrderId);
      }
      if (OrderAmount != 0D) {
        // A double always takes eight bytes on the wire, so no computation is needed: one tag byte
        // plus eight.
        size += 1 + 8;
      }
      if (ContractId.Length != 0) {
        // ComputeStringSize includes the length prefix, so a contract id "AB" costs 1 tag + 1
        // length + 2 bytes = 4.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ContractId);
      }
      if (CreditPositionType != global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) CreditPositionType);
      }
      if (InstructionId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(InstructionId);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(CreditCashRepayRequest other) {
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
      if (other.OrderId != 0L) {
        OrderId = other.OrderId;
      }
      // As with the other fields, a zero amount in other cannot clear this message's amount.
      if (other.OrderAmount != 0D) {
        OrderAmount = other.OrderAmount;
      }
      // An empty ContractId in other leaves this message's value unchanged.
      if (other.ContractId.Length != 0) {
        ContractId = other.ContractId;
      }
      if (other.CreditPositionType != global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType) {
        CreditPositionType = other.CreditPositionType;
      }
      if (other.InstructionId != 0L) {
        InstructionId = other.InstructionId;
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
          case 40: {
            OrderId = input.ReadInt64();
            break;
          }
          // Only a wire-type-1 tag reaches this case; the amount sent with any other wire type
          // falls to default and is kept as an unknown field.
          case 49: {
            OrderAmount = input.ReadDouble();
            break;
          }
          // Goes through the setter, and ReadString returns a string rather than null, so the
          // not-null check passes.
          case 58: {
            ContractId = input.ReadString();
            break;
          }
          case 64: {
            // As with ActionType, the raw integer is cast without checking that the enum names it,
            // so unnamed position types are kept.
            creditPositionType_ = (global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType) input.ReadEnum();
            break;
          }
          case 72: {
            InstructionId = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
