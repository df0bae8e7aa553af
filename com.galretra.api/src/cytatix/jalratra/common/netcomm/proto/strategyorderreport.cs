/*
 * Holds one order report as a protocol buffers message of 22 scalar fields, numbered 1 to 22, and
 * converts it to and from the wire format. Parsing goes through Parser or
 * MergeFrom(CodedInputStream), which reads tags until the input ends and sends each one to a field
 * or, when no case matches, to _unknownFields. WriteTo and CalculateSize walk the same fields in
 * the same order and must agree byte for byte, because the size is taken before writing. A field
 * holding its default (zero, empty string or the enum's default member) is left out of output,
 * hashing and merging, so a default value and an absent field look the same. Equality, hashing,
 * cloning and merging all carry the preserved unknown fields along.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {

  /// <summary>
  /// ***************************代客下单回报********************************
  /// </summary>
  public sealed class StrategyOrderReport : pb::IMessage<StrategyOrderReport> {
    /// <summary>
    /// One static parser serves all parsing; its factory creates an empty report, and the incoming
    /// bytes are then merged into it.
    /// </summary>
    private static readonly pb::MessageParser<StrategyOrderReport> _parser = new pb::MessageParser<StrategyOrderReport>(() => new StrategyOrderReport());
    /// <summary>
    /// Holds tags that no case in MergeFrom(CodedInputStream) recognizes, so that WriteTo can emit
    /// them again; it stays null until the first such tag arrives, which is why each use either
    /// checks for null or passes it to a helper that accepts null.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<StrategyOrderReport> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is looked up by position in the reflection descriptor's message list, so
      // this index must stay in step with the message order there or reflection describes a
      // different message.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.TradeReflection.Descriptor.MessageTypes[20]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // The explicit IMessage member forwards to the static property, so reflection through the
      // interface and direct access return the same descriptor.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public StrategyOrderReport() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public StrategyOrderReport(StrategyOrderReport other) : this() {
      // Copies every field. Strings are immutable, so sharing their references is enough, and
      // every other field here is a value type.
      clientId_ = other.clientId_;
      account_ = other.account_;
      clOrdId_ = other.clOrdId_;
      orderId_ = other.orderId_;
      exDestination_ = other.exDestination_;
      symbol_ = other.symbol_;
      securityType_ = other.securityType_;
      side_ = other.side_;
      orderQty_ = other.orderQty_;
      orderType_ = other.orderType_;
      openClose_ = other.openClose_;
      price_ = other.price_;
      hkOrderLotType_ = other.hkOrderLotType_;
      creditPositionType_ = other.creditPositionType_;
      hedgeFlag_ = other.hedgeFlag_;
      strategyOrderType_ = other.strategyOrderType_;
      orderStatus_ = other.orderStatus_;
      transactTime_ = other.transactTime_;
      text_ = other.text_;
      executionDate_ = other.executionDate_;
      orderTime_ = other.orderTime_;
      extraStrategyContent_ = other.extraStrategyContent_;
      // The unknown field set is cloned rather than shared, so merging more unknown data into the
      // copy later leaves the source untouched.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public StrategyOrderReport Clone() {
      // Returns an independent copy through the copy constructor; changing the clone does not
      // change this instance.
      return new StrategyOrderReport(this);
    }

    /// <summary>
    /// **策略客户端编码**
    /// </summary>
    public const int ClientIdFieldNumber = 1;
    /// <summary>
    /// Zero means unset and is never written. As an int32 varint, a negative value is sign-extended
    /// and takes ten bytes on the wire.
    /// </summary>
    private int clientId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int ClientId {
      get { return clientId_; }
      set {
        clientId_ = value;
      }
    }

    /// <summary>
    /// **策略账号(资金帐号)**
    /// </summary>
    public const int AccountFieldNumber = 2;
    private int account_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Account {
      get { return account_; }
      set {
        account_ = value;
      }
    }

    /// <summary>
    /// **策略端下单编号=>返回原样**
    /// </summary>
    public const int ClOrdIdFieldNumber = 3;
    /// <summary>
    /// A value of 0 cannot be told apart from an absent field, because WriteTo skips it and a
    /// reader gets 0 back by default.
    /// </summary>
    private long clOrdId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long ClOrdId {
      get { return clOrdId_; }
      set {
        clOrdId_ = value;
      }
    }

    /// <summary>
    /// **交易柜台端下单编号**
    /// </summary>
    public const int OrderIdFieldNumber = 4;
    /// <summary>
    /// Sent as an int64 varint, the same as ClOrdId, and skipped when zero.
    /// </summary>
    private long orderId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long OrderId {
      get { return orderId_; }
      set {
        orderId_ = value;
      }
    }

    /// <summary>
    /// **交易目的地(交易渠道)**
    /// </summary>
    public const int ExDestinationFieldNumber = 5;
    /// <summary>
    /// UnknownDestination is the default, and it also stands for "not set": WriteTo, CalculateSize,
    /// GetHashCode and MergeFrom all skip that value.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.ExDestination exDestination_ = com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::com.cytatix.jalratra.common.netcomm.proto.ExDestination ExDestination {
      get { return exDestination_; }
      set {
        exDestination_ = value;
      }
    }

    /// <summary>
    /// **交易代码**
    /// </summary>
    public const int SymbolFieldNumber = 6;
    /// <summary>
    /// Starts as the empty string rather than null, so the Length checks in WriteTo, CalculateSize,
    /// GetHashCode and MergeFrom never meet null.
    /// </summary>
    private string symbol_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Symbol {
      get { return symbol_; }
      set {
        // A null value throws ArgumentNullException; to clear the field, assign the empty string.
        symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// **交易证券类型**
    /// </summary>
    public const int SecurityTypeFieldNumber = 7;
    /// <summary>
    /// Unlike the other enum fields, this one defaults to CommonStock rather than an unknown
    /// member. A report whose security type is CommonStock therefore sends nothing for field 7, and
    /// the reader gets CommonStock back only because it is the default.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.SecurityType securityType_ = com.cytatix.jalratra.common.netcomm.proto.SecurityType.CommonStock;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::com.cytatix.jalratra.common.netcomm.proto.SecurityType SecurityType {
      get { return securityType_; }
      set {
        securityType_ = value;
      }
    }

    /// <summary>
    /// **买卖标志**
    /// </summary>
    public const int SideFieldNumber = 8;
    /// <summary>
    /// The default UnknownSide is treated as unset and is not serialized.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.Side side_ = com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::com.cytatix.jalratra.common.netcomm.proto.Side Side {
      get { return side_; }
      set {
        side_ = value;
      }
    }

    /// <summary>
    /// **委托数量**
    /// </summary>
    public const int OrderQtyFieldNumber = 9;
    /// <summary>
    /// Zero is skipped on output, so a reader cannot tell a zero quantity apart from a missing one.
    /// </summary>
    private long orderQty_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long OrderQty {
      get { return orderQty_; }
      set {
        orderQty_ = value;
      }
    }

    /// <summary>
    /// **交易类型**
    /// </summary>
    public const int OrderTypeFieldNumber = 10;
    /// <summary>
    /// UnknownOrdType is the default and the "not set" marker for output and merging.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.OrdType orderType_ = global::com.cytatix.jalratra.common.netcomm.proto.OrdType.UnknownOrdType;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::com.cytatix.jalratra.common.netcomm.proto.OrdType OrderType {
      get { return orderType_; }
      set {
        orderType_ = value;
      }
    }

    /// <summary>
    /// **开平标志**
    /// </summary>
    public const int OpenCloseFieldNumber = 11;
    private global::com.cytatix.jalratra.common.netcomm.proto.OpenClose openClose_ = com.cytatix.jalratra.common.netcomm.proto.OpenClose.UnknownOpenclose;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::com.cytatix.jalratra.common.netcomm.proto.OpenClose OpenClose {
      get { return openClose_; }
      set {
        openClose_ = value;
      }
    }

    /// <summary>
    /// **委托价格**
    /// </summary>
    public const int PriceFieldNumber = 12;
    /// <summary>
    /// Written as a fixed eight-byte double, not a varint. Because -0.0 == 0D is true in C#, a
    /// negative-zero price is neither written nor hashed, just like 0.
    /// </summary>
    private double price_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double Price {
      get { return price_; }
      set {
        price_ = value;
      }
    }

    /// <summary>
    /// **香港市场股票委托单位取值类型**
    /// </summary>
    public const int HkOrderLotTypeFieldNumber = 13;
    /// <summary>
    /// UnknownHkOrderLotType is the default and is omitted from the wire.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType hkOrderLotType_ = com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType.UnknownHkOrderLotType;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType HkOrderLotType {
      get { return hkOrderLotType_; }
      set {
        hkOrderLotType_ = value;
      }
    }

    /// <summary>
    /// **信用交易头寸类型**
    /// </summary>
    public const int CreditPositionTypeFieldNumber = 14;
    private global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType creditPositionType_ = com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType CreditPositionType {
      get { return creditPositionType_; }
      set {
        creditPositionType_ = value;
      }
    }

    /// <summary>
    /// **对冲标志**
    /// </summary>
    public const int HedgeFlagFieldNumber = 15;
    /// <summary>
    /// UnknownHedgeFlag is the default and is omitted from the wire.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag hedgeFlag_ = com.cytatix.jalratra.common.netcomm.proto.HedgeFlag.UnknownHedgeFlag;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag HedgeFlag {
      get { return hedgeFlag_; }
      set {
        hedgeFlag_ = value;
      }
    }

    /// <summary>
    /// **交易所推广处理类型**
    /// </summary>
    public const int StrategyOrderTypeFieldNumber = 16;
    /// <summary>
    /// The field number is 16, the first one here that needs a two-byte tag on the wire.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.StrategyOrderType strategyOrderType_ = com.cytatix.jalratra.common.netcomm.proto.StrategyOrderType.UnknownStrategyType;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::com.cytatix.jalratra.common.netcomm.proto.StrategyOrderType StrategyOrderType {
      get { return strategyOrderType_; }
      set {
        strategyOrderType_ = value;
      }
    }

    /// <summary>
    /// ORDER STATUS
    /// **执行状态**(交易所下单结果)
    /// </summary>
    public const int OrderStatusFieldNumber = 17;
    /// <summary>
    /// The default UnknownStatus is not serialized, so a reader sees a report without a status as
    /// UnknownStatus.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.OrdStatus orderStatus_ = com.cytatix.jalratra.common.netcomm.proto.OrdStatus.UnknownStatus;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::com.cytatix.jalratra.common.netcomm.proto.OrdStatus OrderStatus {
      get { return orderStatus_; }
      set {
        orderStatus_ = value;
      }
    }

    /// <summary>
    /// **交易时间**
    /// </summary>
    public const int TransactTimeFieldNumber = 18;
    /// <summary>
    /// Sent as an int64 varint under field 18 and skipped when zero.
    /// </summary>
    private long transactTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long TransactTime {
      get { return transactTime_; }
      set {
        transactTime_ = value;
      }
    }

    /// <summary>
    /// **文本描述**
    /// </summary>
    public const int TextFieldNumber = 19;
    /// <summary>
    /// Follows the same non-null rule as Symbol: it defaults to empty and its setter rejects null.
    /// </summary>
    private string text_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Text {
      get { return text_; }
      set {
        text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// **清算日期(YYYYMMDD)**
    /// </summary>
    public const int ExecutionDateFieldNumber = 20;
    /// <summary>
    /// A plain int; zero means unset and is not written.
    /// </summary>
    private int executionDate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int ExecutionDate {
      get { return executionDate_; }
      set {
        executionDate_ = value;
      }
    }

    /// <summary>
    /// **委托时间**
    /// </summary>
    public const int OrderTimeFieldNumber = 21;
    /// <summary>
    /// Sent as an int64 varint under field 21 and skipped when zero.
    /// </summary>
    private long orderTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long OrderTime {
      get { return orderTime_; }
      set {
        orderTime_ = value;
      }
    }

    /// <summary>
    /// **附加扩展内容**
    /// </summary>
    public const int ExtraStrategyContentFieldNumber = 22;
    /// <summary>
    /// The last declared field, number 22, length-delimited. It defaults to empty and its setter
    /// rejects null.
    /// </summary>
    private string extraStrategyContent_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string ExtraStrategyContent {
      get { return extraStrategyContent_; }
      set {
        extraStrategyContent_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// Casts with "as", so null or any object that is not a StrategyOrderReport reaches the typed
    /// overload as null and gives false.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as StrategyOrderReport);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(StrategyOrderReport other) {
      // Null never equals a report. When both sides are the same reference, the method returns
      // true without comparing fields.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares fields in declaration order and returns at the first difference.
      if (ClientId != other.ClientId) return false;
      if (Account != other.Account) return false;
      if (ClOrdId != other.ClOrdId) return false;
      if (OrderId != other.OrderId) return false;
      if (ExDestination != other.ExDestination) return false;
      // C# string != compares contents ordinally, not references, so two separately parsed equal
      // symbols compare equal.
      if (Symbol != other.Symbol) return false;
      if (SecurityType != other.SecurityType) return false;
      if (Side != other.Side) return false;
      if (OrderQty != other.OrderQty) return false;
      if (OrderType != other.OrderType) return false;
      if (OpenClose != other.OpenClose) return false;
      // Price is compared by bit pattern, not with ==. A NaN equals a NaN with the same bits,
      // while 0.0 and -0.0 count as different.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Price, other.Price)) return false;
      if (HkOrderLotType != other.HkOrderLotType) return false;
      if (CreditPositionType != other.CreditPositionType) return false;
      if (HedgeFlag != other.HedgeFlag) return false;
      if (StrategyOrderType != other.StrategyOrderType) return false;
      if (OrderStatus != other.OrderStatus) return false;
      if (TransactTime != other.TransactTime) return false;
      if (Text != other.Text) return false;
      if (ExecutionDate != other.ExecutionDate) return false;
      if (OrderTime != other.OrderTime) return false;
      if (ExtraStrategyContent != other.ExtraStrategyContent) return false;
      // The unknown fields must also match. The static Equals treats two nulls as equal and calls
      // the set's own Equals otherwise.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-default field. Since an int's hash is the int
      // itself, ClientId = 5 and Account = 5 give 1 ^ 5 ^ 5 = 1, the same hash as an empty report;
      // Equals still separates them.
      int hash = 1;
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (Account != 0) hash ^= Account.GetHashCode();
      if (ClOrdId != 0L) hash ^= ClOrdId.GetHashCode();
      if (OrderId != 0L) hash ^= OrderId.GetHashCode();
      if (ExDestination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) hash ^= ExDestination.GetHashCode();
      // Only non-empty strings are hashed, matching the presence rule used for writing.
      if (Symbol.Length != 0) hash ^= Symbol.GetHashCode();
      if (SecurityType != global::com.cytatix.jalratra.common.netcomm.proto.SecurityType.CommonStock) hash ^= SecurityType.GetHashCode();
      if (Side != global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) hash ^= Side.GetHashCode();
      if (OrderQty != 0L) hash ^= OrderQty.GetHashCode();
      if (OrderType != global::com.cytatix.jalratra.common.netcomm.proto.OrdType.UnknownOrdType) hash ^= OrderType.GetHashCode();
      if (OpenClose != global::com.cytatix.jalratra.common.netcomm.proto.OpenClose.UnknownOpenclose) hash ^= OpenClose.GetHashCode();
      // Uses the same bitwise comparer as Equals, so reports that compare equal also hash equal.
      if (Price != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Price);
      if (HkOrderLotType != global::com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType.UnknownHkOrderLotType) hash ^= HkOrderLotType.GetHashCode();
      if (CreditPositionType != global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType) hash ^= CreditPositionType.GetHashCode();
      if (HedgeFlag != global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag.UnknownHedgeFlag) hash ^= HedgeFlag.GetHashCode();
      if (StrategyOrderType != global::com.cytatix.jalratra.common.netcomm.proto.StrategyOrderType.UnknownStrategyType) hash ^= StrategyOrderType.GetHashCode();
      if (OrderStatus != global::com.cytatix.jalratra.common.netcomm.proto.OrdStatus.UnknownStatus) hash ^= OrderStatus.GetHashCode();
      if (TransactTime != 0L) hash ^= TransactTime.GetHashCode();
      if (Text.Length != 0) hash ^= Text.GetHashCode();
      if (ExecutionDate != 0) hash ^= ExecutionDate.GetHashCode();
      if (OrderTime != 0L) hash ^= OrderTime.GetHashCode();
      if (ExtraStrategyContent.Length != 0) hash ^= ExtraStrategyContent.GetHashCode();
      // Unknown fields join the hash only when any were kept, since the set stays null until then.
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      // Renders the report as JSON for logging and debugging, not as the wire format.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each present field is written as a tag followed by its value, where the tag is (field
      // number << 3) | wire type. For field 1 as a varint, that is (1 << 3) | 0 = 8.
      if (ClientId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(ClientId);
      }
      if (Account != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Account);
      }
      if (ClOrdId != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(ClOrdId);
      }
      if (OrderId != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(OrderId);
      }
      // Enums are written as their integer value with wire type 0. Field 5 gives (5 << 3) | 0 =
      // 40.
      if (ExDestination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        output.WriteRawTag(40);
        output.WriteEnum((int) ExDestination);
      }
      // Field 6 is length-delimited: (6 << 3) | 2 = 50, then the length and the UTF-8 bytes of the
      // string.
      if (Symbol.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(Symbol);
      }
      if (SecurityType != global::com.cytatix.jalratra.common.netcomm.proto.SecurityType.CommonStock) {
        output.WriteRawTag(56);
        output.WriteEnum((int) SecurityType);
      }
      if (Side != global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) {
        output.WriteRawTag(64);
        output.WriteEnum((int) Side);
      }
      if (OrderQty != 0L) {
        output.WriteRawTag(72);
        output.WriteInt64(OrderQty);
      }
      if (OrderType != global::com.cytatix.jalratra.common.netcomm.proto.OrdType.UnknownOrdType) {
        output.WriteRawTag(80);
        output.WriteEnum((int) OrderType);
      }
      if (OpenClose != global::com.cytatix.jalratra.common.netcomm.proto.OpenClose.UnknownOpenclose) {
        output.WriteRawTag(88);
        output.WriteEnum((int) OpenClose);
      }
      // Field 12 uses the fixed 64-bit wire type: (12 << 3) | 1 = 97, followed by exactly eight
      // bytes.
      if (Price != 0D) {
        output.WriteRawTag(97);
        output.WriteDouble(Price);
      }
      if (HkOrderLotType != global::com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType.UnknownHkOrderLotType) {
        output.WriteRawTag(104);
        output.WriteEnum((int) HkOrderLotType);
      }
      if (CreditPositionType != global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType) {
        output.WriteRawTag(112);
        output.WriteEnum((int) CreditPositionType);
      }
      if (HedgeFlag != global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag.UnknownHedgeFlag) {
        output.WriteRawTag(120);
        output.WriteEnum((int) HedgeFlag);
      }
      // Field 16 gives tag (16 << 3) | 0 = 128, which does not fit in seven bits. As a varint it
      // becomes the two bytes 128 (low bits 0 plus the continuation bit) and 1.
      if (StrategyOrderType != global::com.cytatix.jalratra.common.netcomm.proto.StrategyOrderType.UnknownStrategyType) {
        output.WriteRawTag(128, 1);
        output.WriteEnum((int) StrategyOrderType);
      }
      if (OrderStatus != global::com.cytatix.jalratra.common.netcomm.proto.OrdStatus.UnknownStatus) {
        output.WriteRawTag(136, 1);
        output.WriteEnum((int) OrderStatus);
      }
      if (TransactTime != 0L) {
        output.WriteRawTag(144, 1);
        output.WriteInt64(TransactTime);
      }
      // Field 19, length-delimited: (19 << 3) | 2 = 154, written as bytes 154 and 1.
      if (Text.Length != 0) {
        output.WriteRawTag(154, 1);
        output.WriteString(Text);
      }
      if (ExecutionDate != 0) {
        output.WriteRawTag(160, 1);
        output.WriteInt32(ExecutionDate);
      }
      if (OrderTime != 0L) {
        output.WriteRawTag(168, 1);
        output.WriteInt64(OrderTime);
      }
      // Field 22, length-delimited: (22 << 3) | 2 = 178. Its varint is 0x32 with the continuation
      // bit (178) followed by 1.
      if (ExtraStrategyContent.Length != 0) {
        output.WriteRawTag(178, 1);
        output.WriteString(ExtraStrategyContent);
      }
      // Unknown fields are written after all known ones, so their position in the output can
      // differ from where they appeared in the input.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      // Mirrors WriteTo condition for condition. If a check changes in one and not the other, the
      // computed size no longer matches the bytes written.
      int size = 0;
      if (ClientId != 0) {
        // One byte covers the tag for field numbers 1 to 15, plus the varint size of the value.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ClientId);
      }
      if (Account != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
      }
      if (ClOrdId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ClOrdId);
      }
      if (OrderId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(OrderId);
      }
      if (ExDestination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ExDestination);
      }
      if (Symbol.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Symbol);
      }
      if (SecurityType != global::com.cytatix.jalratra.common.netcomm.proto.SecurityType.CommonStock) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) SecurityType);
      }
      if (Side != global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Side);
      }
      if (OrderQty != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(OrderQty);
      }
      if (OrderType != global::com.cytatix.jalratra.common.netcomm.proto.OrdType.UnknownOrdType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) OrderType);
      }
      if (OpenClose != global::com.cytatix.jalratra.common.netcomm.proto.OpenClose.UnknownOpenclose) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) OpenClose);
      }
      if (Price != 0D) {
        // One tag byte plus the fixed eight bytes of a double, so no size computation is needed.
        size += 1 + 8;
      }
      if (HkOrderLotType != global::com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType.UnknownHkOrderLotType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) HkOrderLotType);
      }
      if (CreditPositionType != global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) CreditPositionType);
      }
      if (HedgeFlag != global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag.UnknownHedgeFlag) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) HedgeFlag);
      }
      if (StrategyOrderType != global::com.cytatix.jalratra.common.netcomm.proto.StrategyOrderType.UnknownStrategyType) {
        // Fields 16 and above need two tag bytes, as the two-byte tags in WriteTo show.
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) StrategyOrderType);
      }
      if (OrderStatus != global::com.cytatix.jalratra.common.netcomm.proto.OrdStatus.UnknownStatus) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) OrderStatus);
      }
      if (TransactTime != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(TransactTime);
      }
      if (Text.Length != 0) {
        // ComputeStringSize counts the length prefix as well as the UTF-8 bytes.
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Text);
      }
      if (ExecutionDate != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(ExecutionDate);
      }
      if (OrderTime != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(OrderTime);
      }
      if (ExtraStrategyContent.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(ExtraStrategyContent);
      }
      if (_unknownFields != null) {
        // Adds exactly what _unknownFields.WriteTo will emit.
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(StrategyOrderReport other) {
      // Merging from null does nothing.
      if (other == null) {
        return;
      }
      // Copies only the non-default values of other, so a merge can never reset a field to its
      // default. If this OrderQty is 100 and other's is 0, it stays 100; if other's is 50, it
      // becomes 50.
      if (other.ClientId != 0) {
        ClientId = other.ClientId;
      }
      if (other.Account != 0) {
        Account = other.Account;
      }
      if (other.ClOrdId != 0L) {
        ClOrdId = other.ClOrdId;
      }
      if (other.OrderId != 0L) {
        OrderId = other.OrderId;
      }
      if (other.ExDestination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        ExDestination = other.ExDestination;
      }
      if (other.Symbol.Length != 0) {
        Symbol = other.Symbol;
      }
      if (other.SecurityType != global::com.cytatix.jalratra.common.netcomm.proto.SecurityType.CommonStock) {
        SecurityType = other.SecurityType;
      }
      if (other.Side != global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) {
        Side = other.Side;
      }
      if (other.OrderQty != 0L) {
        OrderQty = other.OrderQty;
      }
      if (other.OrderType != global::com.cytatix.jalratra.common.netcomm.proto.OrdType.UnknownOrdType) {
        OrderType = other.OrderType;
      }
      if (other.OpenClose != global::com.cytatix.jalratra.common.netcomm.proto.OpenClose.UnknownOpenclose) {
        OpenClose = other.OpenClose;
      }
      // The same rule applies to Price: other's 0 or -0.0 leaves this price unchanged.
      if (other.Price != 0D) {
        Price = other.Price;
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
      if (other.StrategyOrderType != global::com.cytatix.jalratra.common.netcomm.proto.StrategyOrderType.UnknownStrategyType) {
        StrategyOrderType = other.StrategyOrderType;
      }
      if (other.OrderStatus != global::com.cytatix.jalratra.common.netcomm.proto.OrdStatus.UnknownStatus) {
        OrderStatus = other.OrderStatus;
      }
      if (other.TransactTime != 0L) {
        TransactTime = other.TransactTime;
      }
      if (other.Text.Length != 0) {
        Text = other.Text;
      }
      if (other.ExecutionDate != 0) {
        ExecutionDate = other.ExecutionDate;
      }
      if (other.OrderTime != 0L) {
        OrderTime = other.OrderTime;
      }
      if (other.ExtraStrategyContent.Length != 0) {
        ExtraStrategyContent = other.ExtraStrategyContent;
      }
      // Adds other's unknown fields to this set. The helper returns the set to keep, which may be
      // a new one when this side was still null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop. Values are merged into the
      // current state, so a field repeated in the input keeps its last value, and fields absent
      // from the input keep whatever they held.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not listed goes here and is kept, not dropped. This includes a known field
            // number that arrives with a different wire type, because that produces a different
            // tag value.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            ClientId = input.ReadInt32();
            break;
          }
          case 16: {
            Account = input.ReadInt32();
            break;
          }
          case 24: {
            ClOrdId = input.ReadInt64();
            break;
          }
          case 32: {
            OrderId = input.ReadInt64();
            break;
          }
          case 40: {
            // Enum fields are set through their backing field with an unchecked cast, so a number
            // that has no named member is kept as it is.
            exDestination_ = (global::com.cytatix.jalratra.common.netcomm.proto.ExDestination) input.ReadEnum();
            break;
          }
          case 50: {
            Symbol = input.ReadString();
            break;
          }
          case 56: {
            securityType_ = (global::com.cytatix.jalratra.common.netcomm.proto.SecurityType) input.ReadEnum();
            break;
          }
          case 64: {
            side_ = (global::com.cytatix.jalratra.common.netcomm.proto.Side) input.ReadEnum();
            break;
          }
          case 72: {
            OrderQty = input.ReadInt64();
            break;
          }
          case 80: {
            orderType_ = (global::com.cytatix.jalratra.common.netcomm.proto.OrdType) input.ReadEnum();
            break;
          }
          case 88: {
            openClose_ = (global::com.cytatix.jalratra.common.netcomm.proto.OpenClose) input.ReadEnum();
            break;
          }
          case 97: {
            // Tag 97 is field 12 with the fixed 64-bit wire type. The eight bytes are read as a
            // double.
            Price = input.ReadDouble();
            break;
          }
          case 104: {
            hkOrderLotType_ = (global::com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType) input.ReadEnum();
            break;
          }
          case 112: {
            creditPositionType_ = (global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType) input.ReadEnum();
            break;
          }
          case 120: {
            hedgeFlag_ = (global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag) input.ReadEnum();
            break;
          }
          case 128: {
            // ReadTag returns the decoded varint, so field 16's two wire bytes 128, 1 arrive here
            // as the single value 128.
            strategyOrderType_ = (global::com.cytatix.jalratra.common.netcomm.proto.StrategyOrderType) input.ReadEnum();
            break;
          }
          case 136: {
            // Tag 136 is field 17 as a varint: (17 << 3) | 0.
            orderStatus_ = (global::com.cytatix.jalratra.common.netcomm.proto.OrdStatus) input.ReadEnum();
            break;
          }
          case 144: {
            TransactTime = input.ReadInt64();
            break;
          }
          case 154: {
            Text = input.ReadString();
            break;
          }
          case 160: {
            ExecutionDate = input.ReadInt32();
            break;
          }
          case 168: {
            OrderTime = input.ReadInt64();
            break;
          }
          case 178: {
            // Tag 178 is field 22 with wire type 2. Assigning through the property applies the
            // setter's null check.
            ExtraStrategyContent = input.ReadString();
            break;
          }
        }
      }
    }
  }

}
