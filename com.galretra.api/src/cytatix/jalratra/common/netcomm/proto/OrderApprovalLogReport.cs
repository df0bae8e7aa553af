/*
 * Holds one approval-log record for an order as a flat protobuf message of 32 scalar, enum and
 * string fields, and converts it to and from the protobuf binary wire format. Each field lives in
 * a private backing field and is exposed through a property. A field holding its default (zero,
 * false, empty string or the enum's Unknown member) is skipped by WriteTo, CalculateSize,
 * GetHashCode and MergeFrom(other). CalculateSize must count exactly the bytes WriteTo emits, and
 * MergeFrom(CodedInputStream) must map each tag WriteTo emits back to the same field. Tags the
 * parser does not recognise are kept in _unknownFields and written out again after the known
 * fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {
  
  /// <summary>
  /// Sealed message type; every known field has a tag case in MergeFrom(CodedInputStream), a size
  /// term in CalculateSize and a write in WriteTo, and the three must stay in step when a field is
  /// added or renumbered.
  /// </summary>
  public sealed class OrderApprovalLogReport : pb::IMessage<OrderApprovalLogReport> {
    /// <summary>
    /// Shared parser whose factory builds an empty message for each parse, so parsing starts from
    /// all-default fields and fills them from the input.
    /// </summary>
    private static readonly pb::MessageParser<OrderApprovalLogReport> _parser = new pb::MessageParser<OrderApprovalLogReport>(() => new OrderApprovalLogReport());
    /// <summary>
    /// Stays null until MergeFrom reads a tag with no case, or a merged message carries unknown
    /// fields; WriteTo and CalculateSize only touch it when it is non-null.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>
    /// Entry point for callers that parse bytes or streams into new instances of this message.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<OrderApprovalLogReport> Parser { get { return _parser; } }

    /// <summary>
    /// Reflection metadata for this message, looked up by position in the shared descriptor list of
    /// QueryReflection; the index must match where this message sits in that list, or
    /// reflection-based code such as the JSON formatter sees the wrong fields.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryReflection.Descriptor.MessageTypes[118]; }
    }

    /// <summary>
    /// Explicit interface member so code holding only an IMessage reaches the same static
    /// descriptor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Leaves every field at its declared default: strings empty, numbers zero, flags false and
    /// enums on their Unknown member.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public OrderApprovalLogReport() {
    }

    /// <summary>
    /// Deep copy: all fields are value types or immutable strings, so plain assignment is enough
    /// for them; only the unknown-field set needs its own clone so the copy and the source never
    /// share a mutable collection.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public OrderApprovalLogReport(OrderApprovalLogReport other) : this() {
      approvalTime_ = other.approvalTime_;
      approverId_ = other.approverId_;
      approverName_ = other.approverName_;
      approverIpMac_ = other.approverIpMac_;
      approvalStatus_ = other.approvalStatus_;
      orderTime_ = other.orderTime_;
      clientId_ = other.clientId_;
      clientIpMac_ = other.clientIpMac_;
      clientName_ = other.clientName_;
      orderId_ = other.orderId_;
      basketId_ = other.basketId_;
      parentOrderId_ = other.parentOrderId_;
      account_ = other.account_;
      symbol_ = other.symbol_;
      orderStatus_ = other.orderStatus_;
      orderType_ = other.orderType_;
      exDestination_ = other.exDestination_;
      side_ = other.side_;
      openClose_ = other.openClose_;
      orderQty_ = other.orderQty_;
      orderPrice_ = other.orderPrice_;
      hkOrderLotType_ = other.hkOrderLotType_;
      creditPositionType_ = other.creditPositionType_;
      hedgeFlag_ = other.hedgeFlag_;
      cumQty_ = other.cumQty_;
      leavesQty_ = other.leavesQty_;
      totalTradeAmount_ = other.totalTradeAmount_;
      tradingDay_ = other.tradingDay_;
      isAlgoChildOrder_ = other.isAlgoChildOrder_;
      isAlgoParentOrder_ = other.isAlgoParentOrder_;
      avgPrice_ = other.avgPrice_;
      text_ = other.text_;
      // Cloning keeps unrecognised tags, so a copy writes out the same bytes as its source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    /// <summary>
    /// Returns an independent copy via the copy constructor; changing the clone leaves this
    /// instance untouched.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public OrderApprovalLogReport Clone() {
      return new OrderApprovalLogReport(this);
    }

    /// <summary>Field number for the "approval_time" field.</summary>
    public const int ApprovalTimeFieldNumber = 1;
    /// <summary>
    /// Written with tag 8, which is field number 1 shifted left three bits with wire type 0
    /// (varint).
    /// </summary>
    private long approvalTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long ApprovalTime {
      get { return approvalTime_; }
      set {
        approvalTime_ = value;
      }
    }

    /// <summary>Field number for the "approver_id" field.</summary>
    public const int ApproverIdFieldNumber = 2;
    private int approverId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int ApproverId {
      get { return approverId_; }
      set {
        approverId_ = value;
      }
    }

    /// <summary>Field number for the "approver_name" field.</summary>
    public const int ApproverNameFieldNumber = 3;
    /// <summary>
    /// Starts as an empty string rather than null, so the Length checks in WriteTo, CalculateSize,
    /// GetHashCode and MergeFrom never meet a null.
    /// </summary>
    private string approverName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string ApproverName {
      get { return approverName_; }
      set {
        // A null assignment throws ArgumentNullException, which keeps the non-null rule that the
        // Length checks elsewhere depend on; set an empty string to clear the field.
        approverName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "approver_ip_mac" field.</summary>
    public const int ApproverIpMacFieldNumber = 4;
    private string approverIpMac_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string ApproverIpMac {
      get { return approverIpMac_; }
      set {
        approverIpMac_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "approval_status" field.</summary>
    public const int ApprovalStatusFieldNumber = 5;
    /// <summary>
    /// The Unknown member is the value the code treats as unset: WriteTo skips it and
    /// MergeFrom(other) does not copy it.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.ApprovalStatus approvalStatus_ = global::com.cytatix.jalratra.common.netcomm.proto.ApprovalStatus.UnknownApprovalStatus;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::com.cytatix.jalratra.common.netcomm.proto.ApprovalStatus ApprovalStatus {
      get { return approvalStatus_; }
      set {
        approvalStatus_ = value;
      }
    }

    /// <summary>Field number for the "order_time" field.</summary>
    public const int OrderTimeFieldNumber = 6;
    private long orderTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long OrderTime {
      get { return orderTime_; }
      set {
        orderTime_ = value;
      }
    }

    /// <summary>Field number for the "client_id" field.</summary>
    public const int ClientIdFieldNumber = 7;
    private int clientId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int ClientId {
      get { return clientId_; }
      set {
        clientId_ = value;
      }
    }

    /// <summary>Field number for the "client_ip_mac" field.</summary>
    public const int ClientIpMacFieldNumber = 8;
    private string clientIpMac_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string ClientIpMac {
      get { return clientIpMac_; }
      set {
        clientIpMac_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "client_name" field.</summary>
    public const int ClientNameFieldNumber = 9;
    private string clientName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string ClientName {
      get { return clientName_; }
      set {
        clientName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "order_id" field.</summary>
    public const int OrderIdFieldNumber = 10;
    /// <summary>
    /// Written with tag 80, which is field 10 shifted left three bits with wire type 0.
    /// </summary>
    private long orderId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long OrderId {
      get { return orderId_; }
      set {
        orderId_ = value;
      }
    }

    /// <summary>Field number for the "basket_id" field.</summary>
    public const int BasketIdFieldNumber = 11;
    private int basketId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int BasketId {
      get { return basketId_; }
      set {
        basketId_ = value;
      }
    }

    /// <summary>Field number for the "parent_order_id" field.</summary>
    public const int ParentOrderIdFieldNumber = 12;
    private long parentOrderId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long ParentOrderId {
      get { return parentOrderId_; }
      set {
        parentOrderId_ = value;
      }
    }

    /// <summary>Field number for the "account" field.</summary>
    public const int AccountFieldNumber = 13;
    private int account_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Account {
      get { return account_; }
      set {
        account_ = value;
      }
    }

    /// <summary>Field number for the "symbol" field.</summary>
    public const int SymbolFieldNumber = 14;
    private string symbol_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Symbol {
      get { return symbol_; }
      set {
        symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "order_status" field.</summary>
    public const int OrderStatusFieldNumber = 15;
    /// <summary>
    /// As with the other enum fields, the Unknown member is the unset sentinel checked in WriteTo,
    /// CalculateSize, GetHashCode and MergeFrom(other).
    /// </summary>
    private com.cytatix.jalratra.common.netcomm.proto.OrdStatus orderStatus_ = com.cytatix.jalratra.common.netcomm.proto.OrdStatus.UnknownStatus;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public com.cytatix.jalratra.common.netcomm.proto.OrdStatus OrderStatus {
      get { return orderStatus_; }
      set {
        orderStatus_ = value;
      }
    }

    /// <summary>Field number for the "order_type" field.</summary>
    public const int OrderTypeFieldNumber = 16;
    /// <summary>
    /// Field 16 is the first whose tag no longer fits in one byte: 16 shifted left three bits is
    /// 128, which takes two varint bytes, so from here on the size terms add 2 for the tag.
    /// </summary>
    private com.cytatix.jalratra.common.netcomm.proto.OrdType orderType_ = com.cytatix.jalratra.common.netcomm.proto.OrdType.UnknownOrdType;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public com.cytatix.jalratra.common.netcomm.proto.OrdType OrderType {
      get { return orderType_; }
      set {
        orderType_ = value;
      }
    }

    /// <summary>Field number for the "ex_destination" field.</summary>
    public const int ExDestinationFieldNumber = 17;
    private com.cytatix.jalratra.common.netcomm.proto.ExDestination exDestination_ = com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public com.cytatix.jalratra.common.netcomm.proto.ExDestination ExDestination {
      get { return exDestination_; }
      set {
        exDestination_ = value;
      }
    }

    /// <summary>Field number for the "side" field.</summary>
    public const int SideFieldNumber = 18;
    private com.cytatix.jalratra.common.netcomm.proto.Side side_ = com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public com.cytatix.jalratra.common.netcomm.proto.Side Side {
      get { return side_; }
      set {
        side_ = value;
      }
    }

    /// <summary>Field number for the "open_close" field.</summary>
    public const int OpenCloseFieldNumber = 19;
    private com.cytatix.jalratra.common.netcomm.proto.OpenClose openClose_ = com.cytatix.jalratra.common.netcomm.proto.OpenClose.UnknownOpenclose;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public com.cytatix.jalratra.common.netcomm.proto.OpenClose OpenClose {
      get { return openClose_; }
      set {
        openClose_ = value;
      }
    }

    /// <summary>Field number for the "order_qty" field.</summary>
    public const int OrderQtyFieldNumber = 20;
    /// <summary>
    /// Doubles go on the wire as fixed 8-byte values under wire type 1, so the tag for field 20 is
    /// 160 plus 1, which is 161.
    /// </summary>
    private double orderQty_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double OrderQty {
      get { return orderQty_; }
      set {
        orderQty_ = value;
      }
    }

    /// <summary>Field number for the "order_price" field.</summary>
    public const int OrderPriceFieldNumber = 21;
    private double orderPrice_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double OrderPrice {
      get { return orderPrice_; }
      set {
        orderPrice_ = value;
      }
    }

    /// <summary>Field number for the "hk_order_lot_type" field.</summary>
    public const int HkOrderLotTypeFieldNumber = 22;
    private global::com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType hkOrderLotType_ = global::com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType.UnknownHkOrderLotType;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType HkOrderLotType {
      get { return hkOrderLotType_; }
      set {
        hkOrderLotType_ = value;
      }
    }

    /// <summary>Field number for the "credit_position_type" field.</summary>
    public const int CreditPositionTypeFieldNumber = 23;
    private global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType creditPositionType_ = global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType CreditPositionType {
      get { return creditPositionType_; }
      set {
        creditPositionType_ = value;
      }
    }

    /// <summary>Field number for the "hedge_flag" field.</summary>
    public const int HedgeFlagFieldNumber = 24;
    private global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag hedgeFlag_ = global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag.UnknownHedgeFlag;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag HedgeFlag {
      get { return hedgeFlag_; }
      set {
        hedgeFlag_ = value;
      }
    }

    /// <summary>Field number for the "cum_qty" field.</summary>
    public const int CumQtyFieldNumber = 25;
    private double cumQty_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double CumQty {
      get { return cumQty_; }
      set {
        cumQty_ = value;
      }
    }

    /// <summary>Field number for the "leaves_qty" field.</summary>
    public const int LeavesQtyFieldNumber = 26;
    private double leavesQty_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double LeavesQty {
      get { return leavesQty_; }
      set {
        leavesQty_ = value;
      }
    }

    /// <summary>Field number for the "total_trade_amount" field.</summary>
    public const int TotalTradeAmountFieldNumber = 27;
    private double totalTradeAmount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double TotalTradeAmount {
      get { return totalTradeAmount_; }
      set {
        totalTradeAmount_ = value;
      }
    }

    /// <summary>Field number for the "trading_day" field.</summary>
    public const int TradingDayFieldNumber = 28;
    private int tradingDay_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int TradingDay {
      get { return tradingDay_; }
      set {
        tradingDay_ = value;
      }
    }

    /// <summary>Field number for the "is_algo_child_order" field.</summary>
    public const int IsAlgoChildOrderFieldNumber = 29;
    /// <summary>
    /// Booleans go on the wire as a single varint byte after the tag.
    /// </summary>
    private bool isAlgoChildOrder_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsAlgoChildOrder {
      get { return isAlgoChildOrder_; }
      set {
        isAlgoChildOrder_ = value;
      }
    }

    /// <summary>Field number for the "is_algo_parent_order" field.</summary>
    public const int IsAlgoParentOrderFieldNumber = 30;
    private bool isAlgoParentOrder_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsAlgoParentOrder {
      get { return isAlgoParentOrder_; }
      set {
        isAlgoParentOrder_ = value;
      }
    }

    /// <summary>Field number for the "avg_price" field.</summary>
    public const int AvgPriceFieldNumber = 31;
    private double avgPrice_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double AvgPrice {
      get { return avgPrice_; }
      set {
        avgPrice_ = value;
      }
    }

    /// <summary>Field number for the "text" field.</summary>
    public const int TextFieldNumber = 32;
    /// <summary>
    /// Field 32 is the last field; its tag, 32 shifted left three bits plus wire type 2 for
    /// length-delimited data, is 258.
    /// </summary>
    private string text_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Text {
      get { return text_; }
      set {
        // Same null rule as the other string setters: a null assignment throws instead of being
        // stored.
        text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// Any object that is not this message type turns into null through the as-cast, so the typed
    /// overload returns false for it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as OrderApprovalLogReport);
    }

    /// <summary>
    /// Field-by-field value equality, including unrecognised tags; two separately parsed copies of
    /// the same bytes compare equal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(OrderApprovalLogReport other) {
      // A null argument is never equal to an existing instance.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Same-reference shortcut avoids comparing all 32 fields against itself.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ApprovalTime != other.ApprovalTime) return false;
      if (ApproverId != other.ApproverId) return false;
      // String inequality here compares contents, not references, so equal text from different
      // parses matches.
      if (ApproverName != other.ApproverName) return false;
      if (ApproverIpMac != other.ApproverIpMac) return false;
      if (ApprovalStatus != other.ApprovalStatus) return false;
      if (OrderTime != other.OrderTime) return false;
      if (ClientId != other.ClientId) return false;
      if (ClientIpMac != other.ClientIpMac) return false;
      if (ClientName != other.ClientName) return false;
      if (OrderId != other.OrderId) return false;
      if (BasketId != other.BasketId) return false;
      if (ParentOrderId != other.ParentOrderId) return false;
      if (Account != other.Account) return false;
      if (Symbol != other.Symbol) return false;
      if (OrderStatus != other.OrderStatus) return false;
      if (OrderType != other.OrderType) return false;
      if (ExDestination != other.ExDestination) return false;
      if (Side != other.Side) return false;
      if (OpenClose != other.OpenClose) return false;
      // Doubles are compared by their bit patterns: NaN equals NaN when the bits match, while 0.0
      // and -0.0 differ because their sign bits differ.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(OrderQty, other.OrderQty)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(OrderPrice, other.OrderPrice)) return false;
      if (HkOrderLotType != other.HkOrderLotType) return false;
      if (CreditPositionType != other.CreditPositionType) return false;
      if (HedgeFlag != other.HedgeFlag) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(CumQty, other.CumQty)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(LeavesQty, other.LeavesQty)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(TotalTradeAmount, other.TotalTradeAmount)) return false;
      if (TradingDay != other.TradingDay) return false;
      if (IsAlgoChildOrder != other.IsAlgoChildOrder) return false;
      if (IsAlgoParentOrder != other.IsAlgoParentOrder) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(AvgPrice, other.AvgPrice)) return false;
      if (Text != other.Text) return false;
      // The static object.Equals handles either side being null; two messages with no unknown
      // fields have both sets null and match.
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Combines the hashes of the fields with XOR, so field order does not change the result; a
    /// field at its default contributes nothing.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Starting at 1 gives a message with every field at its default a hash of 1.
      int hash = 1;
      if (ApprovalTime != 0L) hash ^= ApprovalTime.GetHashCode();
      if (ApproverId != 0) hash ^= ApproverId.GetHashCode();
      // Empty strings are skipped, matching the way WriteTo omits them.
      if (ApproverName.Length != 0) hash ^= ApproverName.GetHashCode();
      if (ApproverIpMac.Length != 0) hash ^= ApproverIpMac.GetHashCode();
      if (ApprovalStatus != global::com.cytatix.jalratra.common.netcomm.proto.ApprovalStatus.UnknownApprovalStatus) hash ^= ApprovalStatus.GetHashCode();
      if (OrderTime != 0L) hash ^= OrderTime.GetHashCode();
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (ClientIpMac.Length != 0) hash ^= ClientIpMac.GetHashCode();
      if (ClientName.Length != 0) hash ^= ClientName.GetHashCode();
      if (OrderId != 0L) hash ^= OrderId.GetHashCode();
      if (BasketId != 0) hash ^= BasketId.GetHashCode();
      if (ParentOrderId != 0L) hash ^= ParentOrderId.GetHashCode();
      if (Account != 0) hash ^= Account.GetHashCode();
      if (Symbol.Length != 0) hash ^= Symbol.GetHashCode();
      if (OrderStatus != global::com.cytatix.jalratra.common.netcomm.proto.OrdStatus.UnknownStatus) hash ^= OrderStatus.GetHashCode();
      if (OrderType != global::com.cytatix.jalratra.common.netcomm.proto.OrdType.UnknownOrdType) hash ^= OrderType.GetHashCode();
      if (ExDestination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) hash ^= ExDestination.GetHashCode();
      if (Side != global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) hash ^= Side.GetHashCode();
      if (OpenClose != global::com.cytatix.jalratra.common.netcomm.proto.OpenClose.UnknownOpenclose) hash ^= OpenClose.GetHashCode();
      // The bitwise comparer's hash agrees with its Equals, so messages equal under Equals also
      // hash alike on their double fields.
      if (OrderQty != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(OrderQty);
      if (OrderPrice != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(OrderPrice);
      if (HkOrderLotType != global::com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType.UnknownHkOrderLotType) hash ^= HkOrderLotType.GetHashCode();
      if (CreditPositionType != global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType) hash ^= CreditPositionType.GetHashCode();
      if (HedgeFlag != global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag.UnknownHedgeFlag) hash ^= HedgeFlag.GetHashCode();
      if (CumQty != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(CumQty);
      if (LeavesQty != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(LeavesQty);
      if (TotalTradeAmount != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(TotalTradeAmount);
      if (TradingDay != 0) hash ^= TradingDay.GetHashCode();
      if (IsAlgoChildOrder != false) hash ^= IsAlgoChildOrder.GetHashCode();
      if (IsAlgoParentOrder != false) hash ^= IsAlgoParentOrder.GetHashCode();
      if (AvgPrice != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(AvgPrice);
      if (Text.Length != 0) hash ^= Text.GetHashCode();
      // Unknown fields join the hash only when present, keeping a plain message's hash free of
      // them.
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    /// <summary>
    /// Renders the message as JSON text for logs and debugging, using the field names from the
    /// descriptor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Emits each non-default field as a tag followed by its value, in ascending field-number
    /// order, then appends any retained unknown fields; the caller must size buffers with
    /// CalculateSize, which counts the same bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // A default value is not written at all; a reader that finds no tag 8 leaves ApprovalTime at
      // 0, so an explicit zero and an absent field read back the same.
      if (ApprovalTime != 0L) {
        // The raw tag bytes are emitted as literals: 8 is field 1 with wire type 0.
        output.WriteRawTag(8);
        output.WriteInt64(ApprovalTime);
      }
      if (ApproverId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(ApproverId);
      }
      if (ApproverName.Length != 0) {
        // Tag 26 is field 3 shifted left three bits (24) plus wire type 2; WriteString then writes
        // the UTF-8 byte length as a varint followed by the bytes.
        output.WriteRawTag(26);
        output.WriteString(ApproverName);
      }
      if (ApproverIpMac.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(ApproverIpMac);
      }
      if (ApprovalStatus != global::com.cytatix.jalratra.common.netcomm.proto.ApprovalStatus.UnknownApprovalStatus) {
        // Enums are written as their integer value; tag 40 is field 5 with wire type 0.
        output.WriteRawTag(40);
        output.WriteEnum((int) ApprovalStatus);
      }
      if (OrderTime != 0L) {
        output.WriteRawTag(48);
        output.WriteInt64(OrderTime);
      }
      if (ClientId != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(ClientId);
      }
      if (ClientIpMac.Length != 0) {
        output.WriteRawTag(66);
        output.WriteString(ClientIpMac);
      }
      if (ClientName.Length != 0) {
        output.WriteRawTag(74);
        output.WriteString(ClientName);
      }
      if (OrderId != 0L) {
        output.WriteRawTag(80);
        output.WriteInt64(OrderId);
      }
      if (BasketId != 0) {
        output.WriteRawTag(88);
        output.WriteInt32(BasketId);
      }
      if (ParentOrderId != 0L) {
        output.WriteRawTag(96);
        output.WriteInt64(ParentOrderId);
      }
      if (Account != 0) {
        output.WriteRawTag(104);
        output.WriteInt32(Account);
      }
      if (Symbol.Length != 0) {
        output.WriteRawTag(114);
        output.WriteString(Symbol);
      }
      if (OrderStatus != global::com.cytatix.jalratra.common.netcomm.proto.OrdStatus.UnknownStatus) {
        output.WriteRawTag(120);
        output.WriteEnum((int) OrderStatus);
      }
      if (OrderType != global::com.cytatix.jalratra.common.netcomm.proto.OrdType.UnknownOrdType) {
        // The two bytes are the varint form of tag 128: low seven bits 0 with the continuation bit
        // set gives 128, and the remaining high bits give 1.
        output.WriteRawTag(128, 1);
        output.WriteEnum((int) OrderType);
      }
      if (ExDestination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        output.WriteRawTag(136, 1);
        output.WriteEnum((int) ExDestination);
      }
      if (Side != global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) {
        output.WriteRawTag(144, 1);
        output.WriteEnum((int) Side);
      }
      if (OpenClose != global::com.cytatix.jalratra.common.netcomm.proto.OpenClose.UnknownOpenclose) {
        output.WriteRawTag(152, 1);
        output.WriteEnum((int) OpenClose);
      }
      if (OrderQty != 0D) {
        // Tag 161 as a varint: 161 minus 128 is 33, which with the continuation bit becomes 161,
        // followed by 1; 33 plus 1 times 128 is 161.
        output.WriteRawTag(161, 1);
        output.WriteDouble(OrderQty);
      }
      if (OrderPrice != 0D) {
        output.WriteRawTag(169, 1);
        output.WriteDouble(OrderPrice);
      }
      if (HkOrderLotType != global::com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType.UnknownHkOrderLotType) {
        output.WriteRawTag(176, 1);
        output.WriteEnum((int) HkOrderLotType);
      }
      if (CreditPositionType != global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType) {
        output.WriteRawTag(184, 1);
        output.WriteEnum((int) CreditPositionType);
      }
      if (HedgeFlag != global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag.UnknownHedgeFlag) {
        output.WriteRawTag(192, 1);
        output.WriteEnum((int) HedgeFlag);
      }
      if (CumQty != 0D) {
        output.WriteRawTag(201, 1);
        output.WriteDouble(CumQty);
      }
      if (LeavesQty != 0D) {
        output.WriteRawTag(209, 1);
        output.WriteDouble(LeavesQty);
      }
      if (TotalTradeAmount != 0D) {
        output.WriteRawTag(217, 1);
        output.WriteDouble(TotalTradeAmount);
      }
      if (TradingDay != 0) {
        output.WriteRawTag(224, 1);
        output.WriteInt32(TradingDay);
      }
      if (IsAlgoChildOrder != false) {
        // Tag 232 is field 29 shifted left three bits with wire type 0; the bool follows as one
        // byte.
        output.WriteRawTag(232, 1);
        output.WriteBool(IsAlgoChildOrder);
      }
      if (IsAlgoParentOrder != false) {
        output.WriteRawTag(240, 1);
        output.WriteBool(IsAlgoParentOrder);
      }
      if (AvgPrice != 0D) {
        output.WriteRawTag(249, 1);
        output.WriteDouble(AvgPrice);
      }
      if (Text.Length != 0) {
        // Tag 258 as a varint: 258 mod 128 is 2, plus the continuation bit gives 130; 258 divided
        // by 128 gives the second byte, 2.
        output.WriteRawTag(130, 2);
        output.WriteString(Text);
      }
      // Unrecognised tags from parsing are written after all known fields, so they survive a
      // read-and-write round trip.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Returns the exact byte count WriteTo will produce, using the same skip tests; each term is
    /// tag length plus value length.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      // A message with every field at its default and no unknown fields has size 0 and WriteTo
      // emits nothing for it.
      int size = 0;
      if (ApprovalTime != 0L) {
        // The 1 counts the one-byte tag for fields 1 to 15; for example ApprovalTime 300 needs two
        // varint bytes (172, 2), so the field costs 3 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ApprovalTime);
      }
      if (ApproverId != 0) {
        // Int32 values are sized as varints, and a negative value is sign-extended to 64 bits and
        // takes 10 bytes, so ApproverId -1 costs 1 plus 10, or 11 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ApproverId);
      }
      if (ApproverName.Length != 0) {
        // String size includes the length prefix and the UTF-8 bytes, not the character count; a
        // 3-character ASCII name costs 1 tag byte plus 1 length byte plus 3, or 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ApproverName);
      }
      if (ApproverIpMac.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ApproverIpMac);
      }
      if (ApprovalStatus != global::com.cytatix.jalratra.common.netcomm.proto.ApprovalStatus.UnknownApprovalStatus) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ApprovalStatus);
      }
      if (OrderTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(OrderTime);
      }
      if (ClientId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ClientId);
      }
      if (ClientIpMac.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ClientIpMac);
      }
      if (ClientName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ClientName);
      }
      if (OrderId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(OrderId);
      }
      if (BasketId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BasketId);
      }
      if (ParentOrderId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ParentOrderId);
      }
      if (Account != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
      }
      if (Symbol.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Symbol);
      }
      if (OrderStatus != global::com.cytatix.jalratra.common.netcomm.proto.OrdStatus.UnknownStatus) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) OrderStatus);
      }
      if (OrderType != global::com.cytatix.jalratra.common.netcomm.proto.OrdType.UnknownOrdType) {
        // From field 16 on, the tag costs two bytes, matching the two-byte WriteRawTag calls in
        // WriteTo.
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) OrderType);
      }
      if (ExDestination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) ExDestination);
      }
      if (Side != global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) Side);
      }
      if (OpenClose != global::com.cytatix.jalratra.common.netcomm.proto.OpenClose.UnknownOpenclose) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) OpenClose);
      }
      if (OrderQty != 0D) {
        // A double is always 8 bytes on the wire whatever its value, so the term is a constant: 2
        // tag bytes plus 8.
        size += 2 + 8;
      }
      if (OrderPrice != 0D) {
        size += 2 + 8;
      }
      if (HkOrderLotType != global::com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType.UnknownHkOrderLotType) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) HkOrderLotType);
      }
      if (CreditPositionType != global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) CreditPositionType);
      }
      if (HedgeFlag != global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag.UnknownHedgeFlag) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) HedgeFlag);
      }
      if (CumQty != 0D) {
        size += 2 + 8;
      }
      if (LeavesQty != 0D) {
        size += 2 + 8;
      }
      if (TotalTradeAmount != 0D) {
        size += 2 + 8;
      }
      if (TradingDay != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(TradingDay);
      }
      if (IsAlgoChildOrder != false) {
        // A bool is one varint byte, so a true flag costs 2 tag bytes plus 1, or 3 bytes.
        size += 2 + 1;
      }
      if (IsAlgoParentOrder != false) {
        size += 2 + 1;
      }
      if (AvgPrice != 0D) {
        size += 2 + 8;
      }
      if (Text.Length != 0) {
        // The Text field's tag is the two bytes 130 and 2, so its term starts at 2 before the
        // length prefix and UTF-8 bytes.
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Text);
      }
      if (_unknownFields != null) {
        // Retained unknown fields report their own encoded size, which WriteTo appends at the end.
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Overlays the other message onto this one: each field the other holds at a non-default value
    /// replaces this one's value, and default values leave this one's untouched, so a merge can
    /// never clear a field; for example this.OrderQty 5 merged with other.OrderQty 0 stays 5.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(OrderApprovalLogReport other) {
      // Merging from null is a no-op instead of an error.
      if (other == null) {
        return;
      }
      // Zero means unset here, so only a non-zero time overwrites.
      if (other.ApprovalTime != 0L) {
        ApprovalTime = other.ApprovalTime;
      }
      if (other.ApproverId != 0) {
        ApproverId = other.ApproverId;
      }
      // Going through the property setter keeps the non-null rule; the other side's string is
      // never null because its own setter enforces the same rule.
      if (other.ApproverName.Length != 0) {
        ApproverName = other.ApproverName;
      }
      if (other.ApproverIpMac.Length != 0) {
        ApproverIpMac = other.ApproverIpMac;
      }
      if (other.ApprovalStatus != global::com.cytatix.jalratra.common.netcomm.proto.ApprovalStatus.UnknownApprovalStatus) {
        ApprovalStatus = other.ApprovalStatus;
      }
      if (other.OrderTime != 0L) {
        OrderTime = other.OrderTime;
      }
      if (other.ClientId != 0) {
        ClientId = other.ClientId;
      }
      if (other.ClientIpMac.Length != 0) {
        ClientIpMac = other.ClientIpMac;
      }
      if (other.ClientName.Length != 0) {
        ClientName = other.ClientName;
      }
      if (other.OrderId != 0L) {
        OrderId = other.OrderId;
      }
      if (other.BasketId != 0) {
        BasketId = other.BasketId;
      }
      if (other.ParentOrderId != 0L) {
        ParentOrderId = other.ParentOrderId;
      }
      if (other.Account != 0) {
        Account = other.Account;
      }
      if (other.Symbol.Length != 0) {
        Symbol = other.Symbol;
      }
      if (other.OrderStatus != global::com.cytatix.jalratra.common.netcomm.proto.OrdStatus.UnknownStatus) {
        OrderStatus = other.OrderStatus;
      }
      if (other.OrderType != global::com.cytatix.jalratra.common.netcomm.proto.OrdType.UnknownOrdType) {
        OrderType = other.OrderType;
      }
      if (other.ExDestination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        ExDestination = other.ExDestination;
      }
      if (other.Side != global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) {
        Side = other.Side;
      }
      if (other.OpenClose != global::com.cytatix.jalratra.common.netcomm.proto.OpenClose.UnknownOpenclose) {
        OpenClose = other.OpenClose;
      }
      // A double of 0 is treated as unset, and -0.0 also compares equal to 0D, so neither
      // overwrites this message's value.
      if (other.OrderQty != 0D) {
        OrderQty = other.OrderQty;
      }
      if (other.OrderPrice != 0D) {
        OrderPrice = other.OrderPrice;
      }
      if (other.HkOrderLotType != global::com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType.UnknownHkOrderLotType) {
        HkOrderLotType = other.HkOrderLotType;
      }
      if (other.CreditPositionType != global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType) {
        CreditPositionType = other.CreditPositionType;
      }
      if (other.HedgeFlag != global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag.UnknownHedgeFlag) {
        HedgeFlag = other.HedgeFlag;
      }
      if (other.CumQty != 0D) {
        CumQty = other.CumQty;
      }
      if (other.LeavesQty != 0D) {
        LeavesQty = other.LeavesQty;
      }
      if (other.TotalTradeAmount != 0D) {
        TotalTradeAmount = other.TotalTradeAmount;
      }
      if (other.TradingDay != 0) {
        TradingDay = other.TradingDay;
      }
      if (other.IsAlgoChildOrder != false) {
        IsAlgoChildOrder = other.IsAlgoChildOrder;
      }
      if (other.IsAlgoParentOrder != false) {
        IsAlgoParentOrder = other.IsAlgoParentOrder;
      }
      if (other.AvgPrice != 0D) {
        AvgPrice = other.AvgPrice;
      }
      if (other.Text.Length != 0) {
        Text = other.Text;
      }
      // Unknown fields from both messages are combined, not replaced, so tags unrecognised by
      // either side are all kept.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Reads tags until the input is exhausted and assigns each known field; a field that appears
    /// more than once ends with its last value, and fields absent from the input keep their current
    /// values, so parsing into a non-empty message merges rather than resets.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; the case labels are the
      // full tag values, field number shifted left three bits plus wire type.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag without a case, including a known field number arriving with a different
            // wire type, is read and kept as an unknown field instead of being dropped or failing.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // Tag 8 is field 1 as a varint.
            ApprovalTime = input.ReadInt64();
            break;
          }
          case 16: {
            ApproverId = input.ReadInt32();
            break;
          }
          case 26: {
            // Tag 26 is field 3 as a length-delimited string; the property setter stores it.
            ApproverName = input.ReadString();
            break;
          }
          case 34: {
            ApproverIpMac = input.ReadString();
            break;
          }
          case 40: {
            // The integer is cast straight into the backing field, so a number that has no named
            // member in the enum is kept as is and written back unchanged by WriteTo.
            approvalStatus_ = (global::com.cytatix.jalratra.common.netcomm.proto.ApprovalStatus) input.ReadEnum();
            break;
          }
          case 48: {
            OrderTime = input.ReadInt64();
            break;
          }
          case 56: {
            ClientId = input.ReadInt32();
            break;
          }
          case 66: {
            ClientIpMac = input.ReadString();
            break;
          }
          case 74: {
            ClientName = input.ReadString();
            break;
          }
          case 80: {
            OrderId = input.ReadInt64();
            break;
          }
          case 88: {
            BasketId = input.ReadInt32();
            break;
          }
          case 96: {
            ParentOrderId = input.ReadInt64();
            break;
          }
          case 104: {
            Account = input.ReadInt32();
            break;
          }
          case 114: {
            Symbol = input.ReadString();
            break;
          }
          case 120: {
            orderStatus_ = (global::com.cytatix.jalratra.common.netcomm.proto.OrdStatus) input.ReadEnum();
            break;
          }
          // The case is 128, the decoded value of the two tag bytes 128 and 1 that WriteTo emits
          // for field 16.
          case 128: {
            orderType_ = (global::com.cytatix.jalratra.common.netcomm.proto.OrdType) input.ReadEnum();
            break;
          }
          case 136: {
            exDestination_ = (global::com.cytatix.jalratra.common.netcomm.proto.ExDestination) input.ReadEnum();
            break;
          }
          case 144: {
            side_ = (global::com.cytatix.jalratra.common.netcomm.proto.Side) input.ReadEnum();
            break;
          }
          case 152: {
            openClose_ = (global::com.cytatix.jalratra.common.netcomm.proto.OpenClose) input.ReadEnum();
            break;
          }
          // Case 161 is field 20 with wire type 1, read as a fixed 8-byte double.
          case 161: {
            OrderQty = input.ReadDouble();
            break;
          }
          case 169: {
            OrderPrice = input.ReadDouble();
            break;
          }
          case 176: {
            hkOrderLotType_ = (global::com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType) input.ReadEnum();
            break;
          }
          case 184: {
            creditPositionType_ = (global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType) input.ReadEnum();
            break;
          }
          case 192: {
            hedgeFlag_ = (global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag) input.ReadEnum();
            break;
          }
          case 201: {
            CumQty = input.ReadDouble();
            break;
          }
          case 209: {
            LeavesQty = input.ReadDouble();
            break;
          }
          case 217: {
            TotalTradeAmount = input.ReadDouble();
            break;
          }
          case 224: {
            // Tag 224 is field 28 as a varint; read as Int32, so it matches WriteInt32 on the
            // writing side.
            TradingDay = input.ReadInt32();
            break;
          }
          case 232: {
            IsAlgoChildOrder = input.ReadBool();
            break;
          }
          case 240: {
            IsAlgoParentOrder = input.ReadBool();
            break;
          }
          case 249: {
            AvgPrice = input.ReadDouble();
            break;
          }
          // Case 258 is the decoded value of the two tag bytes 130 and 2 that WriteTo emits for
          // field 32, the last known field.
          case 258: {
            Text = input.ReadString();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
