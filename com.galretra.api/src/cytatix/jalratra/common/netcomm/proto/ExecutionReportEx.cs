// source: trade.proto
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {

  #region Messages
  /// <summary>
  /// Defines three protobuf messages: ExecutionReportEx pairs an OriginalOrderInfo with an
  /// ExecutionReport, ExecutionReportExList carries a repeated sequence of those pairs, and
  /// OrderActionReject holds a flat set of ids, two enums and a text field. Each class follows the
  /// same cycle: its static Parser creates an empty instance and fills it through
  /// MergeFrom(CodedInputStream), which reads tags until the stream returns 0 and routes each one
  /// to a field, keeping unrecognised tags in _unknownFields. WriteTo emits the present fields in
  /// field-number order and then the unknown fields, and CalculateSize returns the byte count that
  /// WriteTo will produce. Scalars at zero or empty and null sub-messages are skipped on the wire,
  /// in hashing and in object merging, so an unset scalar and a zero scalar cannot be told apart.
  /// ExecutionReportExList nests ExecutionReportEx through a message codec, so the list's reading
  /// and writing delegate to the element's Parser and WriteTo.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class ExecutionReportEx : pb::IMessage<ExecutionReportEx> {
    /// <summary>
    /// The factory returns a fresh empty instance for every parse, which
    /// MergeFrom(CodedInputStream) then fills, so parsed messages never share state.
    /// </summary>
    private static readonly pb::MessageParser<ExecutionReportEx> _parser = new pb::MessageParser<ExecutionReportEx>(() => new ExecutionReportEx());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ExecutionReportEx> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Picks this message's descriptor by its position (27) among the message types of the
      // reflection descriptor; reflection-based code such as the JSON formatting in ToString
      // relies on that index selecting this type.
      get { return TradeReflection.Descriptor.MessageTypes[27]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Stays null until a tag that is neither field 1 nor field 2 is read; its contents are written
    /// back after the known fields, so unrecognised data survives a parse-and-write round trip.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ExecutionReportEx() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ExecutionReportEx(ExecutionReportEx other) : this() {
      // Each non-null sub-message is cloned rather than shared, so edits to the copy's Order or
      // Report do not reach the source; null stays null.
      order_ = other.order_ != null ? other.order_.Clone() : null;
      report_ = other.report_ != null ? other.report_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ExecutionReportEx Clone() {
      return new ExecutionReportEx(this);
    }

    /// <summary>Field number for the "order" field.</summary>
    public const int OrderFieldNumber = 1;
    /// <summary>
    /// Null means the order field is absent: WriteTo, CalculateSize and GetHashCode skip it, and
    /// the setter accepts null to clear it.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.OriginalOrderInfo order_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.OriginalOrderInfo Order {
      get { return order_; }
      set {
        order_ = value;
      }
    }

    /// <summary>Field number for the "report" field.</summary>
    public const int ReportFieldNumber = 2;
    /// <summary>
    /// Same presence rule as order_: null is absent and is neither written nor hashed.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.ExecutionReport report_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.ExecutionReport Report {
      get { return report_; }
      set {
        report_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // An object of any other type becomes null through the as cast and therefore compares
      // unequal.
      return Equals(other as ExecutionReportEx);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ExecutionReportEx other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and otherwise compares the sub-messages by value.
      if (!object.Equals(Order, other.Order)) return false;
      if (!object.Equals(Report, other.Report)) return false;
      // Unknown fields take part in equality, so two messages with identical Order and Report but
      // different unrecognised data are unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only the present parts, so a message with nothing set hashes to 1.
      int hash = 1;
      if (order_ != null) hash ^= Order.GetHashCode();
      if (report_ != null) hash ^= Report.GetHashCode();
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
      if (order_ != null) {
        // Tag 10 is field 1 with wire type 2 (1 << 3 | 2 = 10): the sub-message is written as a
        // length prefix followed by its encoded body.
        output.WriteRawTag(10);
        output.WriteMessage(Order);
      }
      if (report_ != null) {
        // Tag 18 is field 2 with wire type 2 (2 << 3 | 2 = 18).
        output.WriteRawTag(18);
        output.WriteMessage(Report);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (order_ != null) {
        // One tag byte plus the length prefix and body counted by ComputeMessageSize; for an Order
        // whose body is 20 bytes this adds 1 + 1 + 20 = 22.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Order);
      }
      if (report_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Report);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ExecutionReportEx other) {
      if (other == null) {
        return;
      }
      // A present sub-message in other is merged into the existing one rather than replacing it,
      // so fields set here but unset in other are kept; an absent one in other leaves this field
      // untouched.
      if (other.order_ != null) {
        if (order_ == null) {
          // An empty target is created first because MergeFrom needs an instance to merge into.
          Order = new global::com.cytatix.jalratra.common.netcomm.proto.OriginalOrderInfo();
        }
        Order.MergeFrom(other.Order);
      }
      if (other.report_ != null) {
        if (report_ == null) {
          Report = new global::com.cytatix.jalratra.common.netcomm.proto.ExecutionReport();
        }
        Report.MergeFrom(other.Report);
      }
      // Appends other's unknown fields to this message's set, creating the set if it is still
      // null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the enclosing length-limited message,
      // which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any other tag, including field 1 or 2 sent with a different wire type, is stored
            // rather than dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // If field 1 occurs more than once on the wire, every occurrence is merged into the
            // same instance, so a later occurrence overwrites only the fields it carries.
            if (order_ == null) {
              Order = new global::com.cytatix.jalratra.common.netcomm.proto.OriginalOrderInfo();
            }
            input.ReadMessage(order_);
            break;
          }
          case 18: {
            if (report_ == null) {
              Report = new global::com.cytatix.jalratra.common.netcomm.proto.ExecutionReport();
            }
            input.ReadMessage(report_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Wraps a repeated ExecutionReportEx field so a batch of order-and-report pairs travels as one
  /// message; the list is its only known field.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class ExecutionReportExList : pb::IMessage<ExecutionReportExList> {
    private static readonly pb::MessageParser<ExecutionReportExList> _parser = new pb::MessageParser<ExecutionReportExList>(() => new ExecutionReportExList());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ExecutionReportExList> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Descriptor lookup by position, as in ExecutionReportEx, here index 28.
      get { return TradeReflection.Descriptor.MessageTypes[28]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }
    /// <summary>
    /// Readonly and never null: callers change entries through Reports but cannot replace the list;
    /// an empty list writes nothing and adds zero to the size.
    /// </summary>
    private readonly pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.ExecutionReportEx> reports_ = new pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.ExecutionReportEx>();

    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ExecutionReportExList() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ExecutionReportExList(ExecutionReportExList other) : this() {
      // RepeatedField.Clone clones each message element, so the copy's entries are independent of
      // the source's.
      reports_ = other.reports_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ExecutionReportExList Clone() {
      return new ExecutionReportExList(this);
    }

    /// <summary>Field number for the "reports" field.</summary>
    public const int ReportsFieldNumber = 1;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.ExecutionReportEx> Reports {
      get { return reports_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ExecutionReportExList);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ExecutionReportExList other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares element by element in order, so the same reports in a different order are
      // unequal.
      if(!reports_.Equals(other.reports_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Hashed without a presence check, since an empty list still has a defined hash.
      hash ^= reports_.GetHashCode();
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
      // The codec writes each element as its own tag 10 followed by its length-prefixed body; with
      // no elements nothing is written.
      reports_.WriteTo(output, _repeated_reports_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Sums one tag byte plus the length-prefixed size per element; two elements of 5 and 7 bytes
      // give (1 + 1 + 5) + (1 + 1 + 7) = 16.
      size += reports_.CalculateSize(_repeated_reports_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ExecutionReportExList other) {
      if (other == null) {
        return;
      }
      // Appends other's entries after the existing ones; unlike the single sub-messages in
      // ExecutionReportEx, entries are never merged with each other.
      reports_.Add(other.reports_);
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
          case 10: {
            // Reads one element per occurrence of tag 10 and appends it, so entries spread across
            // the stream accumulate in arrival order.
            reports_.AddEntriesFrom(input, _repeated_reports_codec);
            break;
          }
        }
      }
    }

    /// <summary>
    /// Bound to tag 10 (field 1, length-delimited) and to ExecutionReportEx.Parser; WriteTo,
    /// CalculateSize and MergeFrom share this one codec, so the tag used to write entries always
    /// matches the one used to read them.
    /// </summary>
    private static readonly pb::FieldCodec<global::com.cytatix.jalratra.common.netcomm.proto.ExecutionReportEx> _repeated_reports_codec
        = pb::FieldCodec.ForMessage(10, global::com.cytatix.jalratra.common.netcomm.proto.ExecutionReportEx.Parser);
  }

  /// <summary>
  /// Flat message of nine integer fields, two enums and a string; every integer and enum is encoded
  /// as a varint and omitted when zero, and Text is length-delimited and omitted when empty.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class OrderActionReject : pb::IMessage<OrderActionReject> {
    private static readonly pb::MessageParser<OrderActionReject> _parser = new pb::MessageParser<OrderActionReject>(() => new OrderActionReject());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<OrderActionReject> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return TradeReflection.Descriptor.MessageTypes[29]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Collects tags outside fields 1 to 12 or with an unexpected wire type, and is written back
    /// after the known fields.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OrderActionReject() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OrderActionReject(OrderActionReject other) : this() {
      // Every member is a value type or an immutable string, so plain assignment gives an
      // independent copy; only the unknown-field set needs cloning.
      sessionToken_ = other.sessionToken_;
      clientId_ = other.clientId_;
      account_ = other.account_;
      clOrdId_ = other.clOrdId_;
      origClOrdId_ = other.origClOrdId_;
      orderId_ = other.orderId_;
      clientListId_ = other.clientListId_;
      listId_ = other.listId_;
      actionType_ = other.actionType_;
      orderStatus_ = other.orderStatus_;
      parentOrderId_ = other.parentOrderId_;
      text_ = other.text_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OrderActionReject Clone() {
      return new OrderActionReject(this);
    }

    /// <summary>Field number for the "SessionToken" field.</summary>
    public const int SessionTokenFieldNumber = 1;
    /// <summary>
    /// Zero is both the default and the "not sent" value, since WriteTo skips zero and
    /// MergeFrom(OrderActionReject) does not copy it.
    /// </summary>
    private int sessionToken_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SessionToken {
      get { return sessionToken_; }
      set {
        sessionToken_ = value;
      }
    }

    /// <summary>Field number for the "ClientID" field.</summary>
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

    /// <summary>Field number for the "ClOrdID" field.</summary>
    public const int ClOrdIdFieldNumber = 4;
    /// <summary>
    /// Written with WriteInt64 as a plain varint, so a negative id takes 10 bytes on the wire while
    /// small positive ids take one or two.
    /// </summary>
    private long clOrdId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long ClOrdId {
      get { return clOrdId_; }
      set {
        clOrdId_ = value;
      }
    }

    /// <summary>Field number for the "OrigClOrdID" field.</summary>
    public const int OrigClOrdIdFieldNumber = 5;
    private long origClOrdId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long OrigClOrdId {
      get { return origClOrdId_; }
      set {
        origClOrdId_ = value;
      }
    }

    /// <summary>Field number for the "OrderID" field.</summary>
    public const int OrderIdFieldNumber = 6;
    private long orderId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long OrderId {
      get { return orderId_; }
      set {
        orderId_ = value;
      }
    }

    /// <summary>Field number for the "ClientListID" field.</summary>
    public const int ClientListIdFieldNumber = 7;
    private int clientListId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ClientListId {
      get { return clientListId_; }
      set {
        clientListId_ = value;
      }
    }

    /// <summary>Field number for the "ListID" field.</summary>
    public const int ListIdFieldNumber = 8;
    private int listId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ListId {
      get { return listId_; }
      set {
        listId_ = value;
      }
    }

    /// <summary>Field number for the "ActionType" field.</summary>
    public const int ActionTypeFieldNumber = 9;
    /// <summary>
    /// Starts at UnknownActionType; whether that is written depends on its numeric value, since
    /// WriteTo only checks ActionType != 0.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.OrderActionType actionType_ = global::com.cytatix.jalratra.common.netcomm.proto.OrderActionType.UnknownActionType;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.OrderActionType ActionType {
      get { return actionType_; }
      set {
        actionType_ = value;
      }
    }

    /// <summary>Field number for the "OrderStatus" field.</summary>
    public const int OrderStatusFieldNumber = 10;
    /// <summary>
    /// Same rule as actionType_: written and merged only when its numeric value is non-zero.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.OrdStatus orderStatus_ = global::com.cytatix.jalratra.common.netcomm.proto.OrdStatus.UnknownStatus;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.OrdStatus OrderStatus {
      get { return orderStatus_; }
      set {
        orderStatus_ = value;
      }
    }

    /// <summary>Field number for the "ParentOrderID" field.</summary>
    public const int ParentOrderIdFieldNumber = 11;
    private long parentOrderId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long ParentOrderId {
      get { return parentOrderId_; }
      set {
        parentOrderId_ = value;
      }
    }

    /// <summary>Field number for the "Text" field.</summary>
    public const int TextFieldNumber = 12;
    /// <summary>
    /// Defaults to the empty string and the setter rejects null, so Text.Length is read without a
    /// null check in hashing, sizing, writing and merging.
    /// </summary>
    private string text_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Text {
      get { return text_; }
      set {
        text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as OrderActionReject);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(OrderActionReject other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared in declaration order and the method returns at the first difference;
      // Text uses string value equality through ==.
      if (SessionToken != other.SessionToken) return false;
      if (ClientId != other.ClientId) return false;
      if (Account != other.Account) return false;
      if (ClOrdId != other.ClOrdId) return false;
      if (OrigClOrdId != other.OrigClOrdId) return false;
      if (OrderId != other.OrderId) return false;
      if (ClientListId != other.ClientListId) return false;
      if (ListId != other.ListId) return false;
      if (ActionType != other.ActionType) return false;
      if (OrderStatus != other.OrderStatus) return false;
      if (ParentOrderId != other.ParentOrderId) return false;
      if (Text != other.Text) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Int32.GetHashCode returns the value itself and XOR lets equal values cancel, so ClientId =
      // Account = 5 contributes 5 ^ 5 = 0 and hashes like an empty message; Equals still tells
      // them apart.
      int hash = 1;
      if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (Account != 0) hash ^= Account.GetHashCode();
      if (ClOrdId != 0L) hash ^= ClOrdId.GetHashCode();
      if (OrigClOrdId != 0L) hash ^= OrigClOrdId.GetHashCode();
      if (OrderId != 0L) hash ^= OrderId.GetHashCode();
      if (ClientListId != 0) hash ^= ClientListId.GetHashCode();
      if (ListId != 0) hash ^= ListId.GetHashCode();
      if (ActionType != 0) hash ^= ActionType.GetHashCode();
      if (OrderStatus != 0) hash ^= OrderStatus.GetHashCode();
      if (ParentOrderId != 0L) hash ^= ParentOrderId.GetHashCode();
      if (Text.Length != 0) hash ^= Text.GetHashCode();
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
      // Each tag is the field number shifted left by 3 with wire type 0 for varints: SessionToken
      // is 1 << 3 = 8, ListId is 8 << 3 = 64.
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
      if (ClientListId != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(ClientListId);
      }
      if (ListId != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(ListId);
      }
      if (ActionType != 0) {
        output.WriteRawTag(72);
        // The enum goes on the wire as its int value, under tag 9 << 3 = 72.
        output.WriteEnum((int) ActionType);
      }
      if (OrderStatus != 0) {
        output.WriteRawTag(80);
        output.WriteEnum((int) OrderStatus);
      }
      if (ParentOrderId != 0L) {
        output.WriteRawTag(88);
        output.WriteInt64(ParentOrderId);
      }
      if (Text.Length != 0) {
        // Tag 98 is field 12 with wire type 2 (12 << 3 | 2 = 98): a length prefix followed by the
        // UTF-8 bytes.
        output.WriteRawTag(98);
        output.WriteString(Text);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // All field numbers here are below 16, so every tag is one byte; SessionToken = 300 needs a
      // two-byte varint and adds 1 + 2 = 3.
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
      if (ClientListId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ClientListId);
      }
      if (ListId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ListId);
      }
      if (ActionType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ActionType);
      }
      if (OrderStatus != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) OrderStatus);
      }
      if (ParentOrderId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ParentOrderId);
      }
      if (Text.Length != 0) {
        // Counts the length prefix and UTF-8 bytes, so Text = "abc" adds 1 + 1 + 3 = 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Text);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(OrderActionReject other) {
      if (other == null) {
        return;
      }
      // Each non-zero or non-empty value in other overwrites this one, while zero values in other
      // leave the current value, so merging never resets a field to zero.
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
      if (other.ClientListId != 0) {
        ClientListId = other.ClientListId;
      }
      if (other.ListId != 0) {
        ListId = other.ListId;
      }
      if (other.ActionType != 0) {
        ActionType = other.ActionType;
      }
      if (other.OrderStatus != 0) {
        OrderStatus = other.OrderStatus;
      }
      if (other.ParentOrderId != 0L) {
        ParentOrderId = other.ParentOrderId;
      }
      if (other.Text.Length != 0) {
        Text = other.Text;
      }
      // Unknown fields from both messages are combined, not replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Same loop as in ExecutionReportEx: a returned tag of 0 ends the read.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unrecognised tags, including a known field number sent with a different wire type,
            // go into _unknownFields.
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
            ClientListId = input.ReadInt32();
            break;
          }
          case 64: {
            ListId = input.ReadInt32();
            break;
          }
          case 72: {
            // The raw int is cast without a range check, so a number that names no OrderActionType
            // member is kept as is and written back unchanged.
            actionType_ = (global::com.cytatix.jalratra.common.netcomm.proto.OrderActionType) input.ReadEnum();
            break;
          }
          case 80: {
            // Same unchecked cast as ActionType, so unnamed OrdStatus numbers round-trip
            // unchanged.
            orderStatus_ = (global::com.cytatix.jalratra.common.netcomm.proto.OrdStatus) input.ReadEnum();
            break;
          }
          case 88: {
            ParentOrderId = input.ReadInt64();
            break;
          }
          case 98: {
            // A repeated occurrence of field 12 replaces the earlier text, as every scalar case
            // here overwrites rather than combines.
            Text = input.ReadString();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
