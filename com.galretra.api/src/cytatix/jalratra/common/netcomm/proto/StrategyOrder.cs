/*
 * Defines the protocol buffer messages for a strategy order and for a list of such orders.
 * StrategyOrder holds twenty numbered scalar, enum and string fields. WriteTo writes each field
 * that differs from its default, in field-number order, and then any retained unknown fields.
 * CalculateSize counts the same bytes, and MergeFrom(CodedInputStream) reads them back by
 * switching on the tag value. StrategyOrderList has one repeated field of StrategyOrder, and each
 * element is encoded as a length-prefixed embedded message that StrategyOrder.Parser decodes. Both
 * types keep fields they do not recognise, so those fields survive a parse-and-write round trip.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {

  /// <summary>
  /// *
  /// Client sends strategy order to the trade server.
  /// 交易请求
  /// </summary>
  public sealed class StrategyOrder : pb::IMessage<StrategyOrder> {
    /// <summary>
    /// Stays null until a tag outside the switch is read or merged in. WriteTo, CalculateSize,
    /// Equals and GetHashCode all take it into account, so unrecognised fields are re-emitted after
    /// the known ones and count toward equality.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    public static pb::MessageParser<StrategyOrder> Parser { get { return _parser; } }
    /// <summary>
    /// The factory builds a fresh empty order for every parse, so parsing never reuses an instance.
    /// StrategyOrderList's element codec also uses this parser to decode each embedded order.
    /// </summary>
    private static readonly pb::MessageParser<StrategyOrder> _parser = new pb::MessageParser<StrategyOrder>(() => new StrategyOrder());

    public static pbr::MessageDescriptor Descriptor {
      // Index 18 must match this message's position among the message types in TradeReflection's
      // file descriptor. If it pointed elsewhere, reflection and JSON formatting would describe a
      // different message.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.TradeReflection.Descriptor.MessageTypes[18]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public StrategyOrder() {
    }

    /// <summary>
    /// Copies the backing fields directly, without going through the setters. Sharing the string
    /// references is harmless because strings are immutable. The unknown-field set is cloned so
    /// that later merges into the copy do not change the original's set.
    /// </summary>
    public StrategyOrder(StrategyOrder other) : this() {
      sessionToken_ = other.sessionToken_;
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
      executionDate_ = other.executionDate_;
      orderTime_ = other.orderTime_;
      extraStrategyContent_ = other.extraStrategyContent_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public StrategyOrder Clone() {
      return new StrategyOrder(this);
    }

    /// <summary>Field number for the "SessionToken" field.</summary>
    public const int SessionTokenFieldNumber = 1;
    /// <summary>
    /// As with every numeric field here, 0 means unset. A zero value is not written, not hashed and
    /// not copied by MergeFrom(StrategyOrder).
    /// </summary>
    private int sessionToken_;
    /// <summary>
    ///*
    /// 确认的session token
    /// </summary>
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
    /// 策略服务端交易单号
    /// </summary>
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
    /// 账户
    /// </summary>
    public int Account {
      get { return account_; }
      set {
        account_ = value;
      }
    }

    /// <summary>Field number for the "ClOrdId" field.</summary>
    public const int ClOrdIdFieldNumber = 4;
    private long clOrdId_;
    /// <summary>
    ///*
    /// 本地交易系统交易单号
    /// </summary>
    public long ClOrdId {
      get { return clOrdId_; }
      set {
        clOrdId_ = value;
      }
    }

    /// <summary>Field number for the "OrderId" field.</summary>
    public const int OrderIdFieldNumber = 5;
    private long orderId_;
    /// <summary>
    ///*
    /// 如果序列号, 校验通过
    /// 交易系统收到的交易单号,也是交易系统侧唯一的单号
    /// </summary>
    public long OrderId {
      get { return orderId_; }
      set {
        orderId_ = value;
      }
    }

    /// <summary>Field number for the "ExDestination" field.</summary>
    public const int ExDestinationFieldNumber = 6;
    /// <summary>
    /// UnknownDestination is the default, and that value is omitted on the wire. An order whose
    /// destination was never set serialises without field 6 and reads back as UnknownDestination.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.ExDestination exDestination_ = global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination;
    /// <summary>
    ///*
    /// 交易所
    /// </summary>
    public global::com.cytatix.jalratra.common.netcomm.proto.ExDestination ExDestination {
      get { return exDestination_; }
      set {
        exDestination_ = value;
      }
    }

    /// <summary>Field number for the "Symbol" field.</summary>
    public const int SymbolFieldNumber = 7;
    /// <summary>
    /// String fields start as "" rather than null, and the setter rejects null through
    /// CheckNotNull. As a result the Length checks in WriteTo, CalculateSize, GetHashCode and
    /// MergeFrom never meet a null.
    /// </summary>
    private string symbol_ = "";
    /// <summary>
    ///*
    /// 股票代码
    /// </summary>
    public string Symbol {
      get { return symbol_; }
      set {
        symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "SecurityType" field.</summary>
    public const int SecurityTypeFieldNumber = 8;
    /// <summary>
    /// The default here is CommonStock, not an unknown member, so CommonStock is the value that is
    /// never written. Setting CommonStock writes nothing and decodes back as CommonStock.
    /// MergeFrom(StrategyOrder) cannot overwrite another security type with CommonStock.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.SecurityType securityType_ = global::com.cytatix.jalratra.common.netcomm.proto.SecurityType.CommonStock;
    /// <summary>
    ///*
    /// 证券类型
    /// </summary>
    public global::com.cytatix.jalratra.common.netcomm.proto.SecurityType SecurityType {
      get { return securityType_; }
      set {
        securityType_ = value;
      }
    }

    /// <summary>Field number for the "Side" field.</summary>
    public const int SideFieldNumber = 9;
    private global::com.cytatix.jalratra.common.netcomm.proto.Side side_ = global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide;
    /// <summary>
    ///*
    /// 买卖方向
    /// </summary>
    public global::com.cytatix.jalratra.common.netcomm.proto.Side Side {
      get { return side_; }
      set {
        side_ = value;
      }
    }

    /// <summary>Field number for the "OrderQty" field.</summary>
    public const int OrderQtyFieldNumber = 10;
    private long orderQty_;
    /// <summary>
    ///*
    /// 交易数量
    /// </summary>
    public long OrderQty {
      get { return orderQty_; }
      set {
        orderQty_ = value;
      }
    }

    /// <summary>Field number for the "OrderType" field.</summary>
    public const int OrderTypeFieldNumber = 11;
    private global::com.cytatix.jalratra.common.netcomm.proto.OrdType orderType_ = global::com.cytatix.jalratra.common.netcomm.proto.OrdType.UnknownOrdType;
    /// <summary>
    ///*
    /// 委托价格类型
    /// </summary>
    public global::com.cytatix.jalratra.common.netcomm.proto.OrdType OrderType {
      get { return orderType_; }
      set {
        orderType_ = value;
      }
    }

    /// <summary>Field number for the "OpenClose" field.</summary>
    public const int OpenCloseFieldNumber = 12;
    private global::com.cytatix.jalratra.common.netcomm.proto.OpenClose openClose_ = global::com.cytatix.jalratra.common.netcomm.proto.OpenClose.UnknownOpenclose;
    /// <summary>
    ///*
    /// 交易方向
    /// </summary>
    public global::com.cytatix.jalratra.common.netcomm.proto.OpenClose OpenClose {
      get { return openClose_; }
      set {
        openClose_ = value;
      }
    }

    /// <summary>Field number for the "Price" field.</summary>
    public const int PriceFieldNumber = 13;
    /// <summary>
    /// A double travels as a fixed 8-byte field, not as a varint. Its default of 0 means absent.
    /// </summary>
    private double price_;
    /// <summary>
    ///*
    /// 委托价格
    /// </summary>
    public double Price {
      get { return price_; }
      set {
        price_ = value;
      }
    }

    /// <summary>Field number for the "HkOrderLotType" field.</summary>
    public const int HkOrderLotTypeFieldNumber = 14;
    private global::com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType hkOrderLotType_ = global::com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType.UnknownHkOrderLotType;
    /// <summary>
    ///*
    /// 港股批次
    /// </summary>
    public global::com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType HkOrderLotType {
      get { return hkOrderLotType_; }
      set {
        hkOrderLotType_ = value;
      }
    }

    /// <summary>Field number for the "CreditPositionType" field.</summary>
    public const int CreditPositionTypeFieldNumber = 15;
    private global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType creditPositionType_ = global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType;
    /// <summary>
    ///*
    /// 信用持仓类型
    /// </summary>
    public global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType CreditPositionType {
      get { return creditPositionType_; }
      set {
        creditPositionType_ = value;
      }
    }

    /// <summary>Field number for the "HedgeFlag" field.</summary>
    public const int HedgeFlagFieldNumber = 16;
    private global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag hedgeFlag_ = global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag.UnknownHedgeFlag;
    /// <summary>
    ///*
    /// 投保类型
    /// </summary>
    public global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag HedgeFlag {
      get { return hedgeFlag_; }
      set {
        hedgeFlag_ = value;
      }
    }

    /// <summary>Field number for the "StrategyOrderType" field.</summary>
    public const int StrategyOrderTypeFieldNumber = 17;
    private global::com.cytatix.jalratra.common.netcomm.proto.StrategyOrderType strategyOrderType_ = global::com.cytatix.jalratra.common.netcomm.proto.StrategyOrderType.UnknownStrategyType;
    /// <summary>
    ///*
    /// 委托类型
    /// </summary>
    public global::com.cytatix.jalratra.common.netcomm.proto.StrategyOrderType StrategyOrderType {
      get { return strategyOrderType_; }
      set {
        strategyOrderType_ = value;
      }
    }

    /// <summary>Field number for the "ExecutionDate" field.</summary>
    public const int ExecutionDateFieldNumber = 18;
    /// <summary>
    /// Field 18 is past 15, so this int takes a two-byte tag on the wire rather than one.
    /// </summary>
    private int executionDate_;
    /// <summary>
    ///*
    /// 回测策略使用:执行时间,为数字表示
    /// </summary>
    public int ExecutionDate {
      get { return executionDate_; }
      set {
        executionDate_ = value;
      }
    }

    /// <summary>Field number for the "OrderTime" field.</summary>
    public const int OrderTimeFieldNumber = 19;
    /// <summary>
    /// Encoded as a varint after a two-byte tag. A 13-digit value such as 1000000000000 needs 40
    /// bits, which is six varint bytes, so the field costs 8 bytes in total.
    /// </summary>
    private long orderTime_;
    /// <summary>
    ///*
    /// 交易时间 格式化的最小粒度可精确到毫秒:13位
    /// </summary>
    public long OrderTime {
      get { return orderTime_; }
      set {
        orderTime_ = value;
      }
    }

    /// <summary>Field number for the "ExtraStrategyContent" field.</summary>
    public const int ExtraStrategyContentFieldNumber = 20;
    /// <summary>
    /// Kept as an opaque string. Nothing in this class parses or validates its JSON content, so any
    /// text is accepted and round-tripped.
    /// </summary>
    private string extraStrategyContent_ = "";
    /// <summary>
    ///*
    /// 策略用户自定义JSON结构的内容
    /// </summary>
    public string ExtraStrategyContent {
      get { return extraStrategyContent_; }
      set {
        extraStrategyContent_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// The as-cast turns any non-StrategyOrder argument, or null, into null, and the typed overload
    /// then returns false.
    /// </summary>
    public override bool Equals(object other) {
      return Equals(other as StrategyOrder);
    }

    /// <summary>
    /// Compares every known field through its property, then the unknown-field sets. Two orders
    /// that match on all known fields but carry different unrecognised data are therefore unequal.
    /// </summary>
    public bool Equals(StrategyOrder other) {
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
      if (OrderId != other.OrderId) return false;
      if (ExDestination != other.ExDestination) return false;
      if (Symbol != other.Symbol) return false;
      if (SecurityType != other.SecurityType) return false;
      if (Side != other.Side) return false;
      if (OrderQty != other.OrderQty) return false;
      if (OrderType != other.OrderType) return false;
      if (OpenClose != other.OpenClose) return false;
      // Price uses a bitwise comparison. A NaN equals a NaN with the same bit pattern, and 0.0
      // differs from -0.0, unlike the == operator.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Price, other.Price)) return false;
      if (HkOrderLotType != other.HkOrderLotType) return false;
      if (CreditPositionType != other.CreditPositionType) return false;
      if (HedgeFlag != other.HedgeFlag) return false;
      if (StrategyOrderType != other.StrategyOrderType) return false;
      if (ExecutionDate != other.ExecutionDate) return false;
      if (OrderTime != other.OrderTime) return false;
      if (ExtraStrategyContent != other.ExtraStrategyContent) return false;
      // The static object.Equals treats two null sets as equal. It treats null and a non-null set
      // as unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Starts at 1 and XORs in the hash of each non-default field, which keeps orders equal under
    /// Equals hashing alike. XOR lets equal contributions cancel: SessionToken 5 and ClientId 5
    /// both XOR in 5, giving 1, the same hash as an empty order.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (Account != 0) hash ^= Account.GetHashCode();
      if (ClOrdId != 0L) hash ^= ClOrdId.GetHashCode();
      if (OrderId != 0L) hash ^= OrderId.GetHashCode();
      if (ExDestination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) hash ^= ExDestination.GetHashCode();
      if (Symbol.Length != 0) hash ^= Symbol.GetHashCode();
      if (SecurityType != global::com.cytatix.jalratra.common.netcomm.proto.SecurityType.CommonStock) hash ^= SecurityType.GetHashCode();
      if (Side != global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) hash ^= Side.GetHashCode();
      if (OrderQty != 0L) hash ^= OrderQty.GetHashCode();
      if (OrderType != global::com.cytatix.jalratra.common.netcomm.proto.OrdType.UnknownOrdType) hash ^= OrderType.GetHashCode();
      if (OpenClose != global::com.cytatix.jalratra.common.netcomm.proto.OpenClose.UnknownOpenclose) hash ^= OpenClose.GetHashCode();
      // In C#, -0.0 != 0D is false, so a negative-zero price is skipped here just as WriteTo skips
      // it.
      if (Price != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Price);
      if (HkOrderLotType != global::com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType.UnknownHkOrderLotType) hash ^= HkOrderLotType.GetHashCode();
      if (CreditPositionType != global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType) hash ^= CreditPositionType.GetHashCode();
      if (HedgeFlag != global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag.UnknownHedgeFlag) hash ^= HedgeFlag.GetHashCode();
      if (StrategyOrderType != global::com.cytatix.jalratra.common.netcomm.proto.StrategyOrderType.UnknownStrategyType) hash ^= StrategyOrderType.GetHashCode();
      if (ExecutionDate != 0) hash ^= ExecutionDate.GetHashCode();
      if (OrderTime != 0L) hash ^= OrderTime.GetHashCode();
      if (ExtraStrategyContent.Length != 0) hash ^= ExtraStrategyContent.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    /// <summary>
    /// Renders the message as JSON text through JsonFormatter's diagnostic formatter. This suits
    /// logging rather than data exchange.
    /// </summary>
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Each written field is preceded by its tag, computed as field number shifted left three bits
    /// OR the wire type. The byte count must equal CalculateSize, because the list codec writes an
    /// order's length from CalculateSize before calling this method.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (SessionToken != 0) {
        // Tag 8 is field 1 shifted left three (8) with wire type 0, which marks a varint.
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
      if (OrderId != 0L) {
        output.WriteRawTag(40);
        output.WriteInt64(OrderId);
      }
      if (ExDestination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        output.WriteRawTag(48);
        output.WriteEnum((int) ExDestination);
      }
      if (Symbol.Length != 0) {
        // Tag 58 is 7<<3 | 2: wire type 2 is length-delimited, so the string goes out as its UTF-8
        // byte count followed by the bytes.
        output.WriteRawTag(58);
        output.WriteString(Symbol);
      }
      if (SecurityType != global::com.cytatix.jalratra.common.netcomm.proto.SecurityType.CommonStock) {
        output.WriteRawTag(64);
        output.WriteEnum((int) SecurityType);
      }
      if (Side != global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) {
        output.WriteRawTag(72);
        output.WriteEnum((int) Side);
      }
      if (OrderQty != 0L) {
        output.WriteRawTag(80);
        output.WriteInt64(OrderQty);
      }
      if (OrderType != global::com.cytatix.jalratra.common.netcomm.proto.OrdType.UnknownOrdType) {
        output.WriteRawTag(88);
        output.WriteEnum((int) OrderType);
      }
      if (OpenClose != global::com.cytatix.jalratra.common.netcomm.proto.OpenClose.UnknownOpenclose) {
        output.WriteRawTag(96);
        output.WriteEnum((int) OpenClose);
      }
      // -0.0 compares equal to 0D, so it is not written and decodes as +0.0. After a round trip,
      // the bitwise Equals therefore reports the copy unequal to the original.
      if (Price != 0D) {
        // Tag 105 is 13<<3 | 1, where wire type 1 is a fixed 64-bit value holding the double's 8
        // bytes.
        output.WriteRawTag(105);
        output.WriteDouble(Price);
      }
      if (HkOrderLotType != global::com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType.UnknownHkOrderLotType) {
        output.WriteRawTag(112);
        output.WriteEnum((int) HkOrderLotType);
      }
      if (CreditPositionType != global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType) {
        output.WriteRawTag(120);
        output.WriteEnum((int) CreditPositionType);
      }
      if (HedgeFlag != global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag.UnknownHedgeFlag) {
        // Field 16 gives tag value 16<<3 = 128, which does not fit in one varint byte. It is
        // written as 0x80 0x01: the low seven bits (0) with the continuation bit set, then 1.
        output.WriteRawTag(128, 1);
        output.WriteEnum((int) HedgeFlag);
      }
      if (StrategyOrderType != global::com.cytatix.jalratra.common.netcomm.proto.StrategyOrderType.UnknownStrategyType) {
        output.WriteRawTag(136, 1);
        output.WriteEnum((int) StrategyOrderType);
      }
      if (ExecutionDate != 0) {
        output.WriteRawTag(144, 1);
        output.WriteInt32(ExecutionDate);
      }
      if (OrderTime != 0L) {
        output.WriteRawTag(152, 1);
        output.WriteInt64(OrderTime);
      }
      if (ExtraStrategyContent.Length != 0) {
        // 20<<3 | 2 = 162. Its low seven bits are 34, and 34 with the continuation bit is 162,
        // followed by 1. For tags 128 to 255, the first byte equals the tag value.
        output.WriteRawTag(162, 1);
        output.WriteString(ExtraStrategyContent);
      }
      // Unknown fields go last, in the order they were read, regardless of their field numbers.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Adds the tag length plus payload length for each field under the same default tests as
    /// WriteTo. Any change to one method's conditions must be mirrored in the other.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (SessionToken != 0) {
        // For example, SessionToken 300 needs a two-byte varint, so 1 + 2 = 3 bytes. A negative
        // int32 is sign-extended and costs 10 payload bytes.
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
        // One tag byte plus the double's fixed 8 bytes, whatever the price.
        size += 1 + 8;
      }
      if (HkOrderLotType != global::com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType.UnknownHkOrderLotType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) HkOrderLotType);
      }
      if (CreditPositionType != global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) CreditPositionType);
      }
      if (HedgeFlag != global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag.UnknownHedgeFlag) {
        // 2 covers the two-byte tag that every field numbered 16 or above needs.
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) HedgeFlag);
      }
      if (StrategyOrderType != global::com.cytatix.jalratra.common.netcomm.proto.StrategyOrderType.UnknownStrategyType) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) StrategyOrderType);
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
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Overlays only the other order's non-default fields onto this one, and a null argument
    /// changes nothing. If this order has OrderQty 100 and the other has 0, 100 is kept. A merge
    /// can therefore never reset a field to its default.
    /// </summary>
    public void MergeFrom(StrategyOrder other) {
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
      if (other.ExecutionDate != 0) {
        ExecutionDate = other.ExecutionDate;
      }
      if (other.OrderTime != 0L) {
        OrderTime = other.OrderTime;
      }
      if (other.ExtraStrategyContent.Length != 0) {
        ExtraStrategyContent = other.ExtraStrategyContent;
      }
      // Combines both unknown-field sets into this order's set, leaving the other order's set
      // unchanged.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of input. Each case overwrites its field, so
    /// if a scalar field occurs twice the last value wins. Fields absent from the input keep the
    /// values this instance already had, which makes this a merge rather than a reset.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag not listed goes into the unknown set instead of failing the parse. That
            // includes a known field number sent with a different wire type, such as field 1
            // arriving as tag 10.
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
            OrderId = input.ReadInt64();
            break;
          }
          case 48: {
            // The read number is cast with no range check, so values that the enum does not define
            // are stored as they are and written back unchanged.
            exDestination_ = (global::com.cytatix.jalratra.common.netcomm.proto.ExDestination) input.ReadEnum();
            break;
          }
          case 58: {
            // ReadString returns a decoded string, so the property's null check passes. An empty
            // string read here leaves Symbol at "".
            Symbol = input.ReadString();
            break;
          }
          case 64: {
            securityType_ = (global::com.cytatix.jalratra.common.netcomm.proto.SecurityType) input.ReadEnum();
            break;
          }
          case 72: {
            side_ = (global::com.cytatix.jalratra.common.netcomm.proto.Side) input.ReadEnum();
            break;
          }
          case 80: {
            OrderQty = input.ReadInt64();
            break;
          }
          case 88: {
            orderType_ = (global::com.cytatix.jalratra.common.netcomm.proto.OrdType) input.ReadEnum();
            break;
          }
          case 96: {
            openClose_ = (global::com.cytatix.jalratra.common.netcomm.proto.OpenClose) input.ReadEnum();
            break;
          }
          case 105: {
            Price = input.ReadDouble();
            break;
          }
          case 112: {
            hkOrderLotType_ = (global::com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType) input.ReadEnum();
            break;
          }
          case 120: {
            creditPositionType_ = (global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType) input.ReadEnum();
            break;
          }
          // ReadTag returns the decoded varint, so the two bytes 0x80 0x01 written for field 16
          // arrive here as 128.
          case 128: {
            hedgeFlag_ = (global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag) input.ReadEnum();
            break;
          }
          case 136: {
            strategyOrderType_ = (global::com.cytatix.jalratra.common.netcomm.proto.StrategyOrderType) input.ReadEnum();
            break;
          }
          case 144: {
            ExecutionDate = input.ReadInt32();
            break;
          }
          case 152: {
            OrderTime = input.ReadInt64();
            break;
          }
          case 162: {
            ExtraStrategyContent = input.ReadString();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// A message whose only known field is a repeated list of StrategyOrder under field number 1.
  /// </summary>
  public sealed class StrategyOrderList : pb::IMessage<StrategyOrderList> {
    private pb::UnknownFieldSet _unknownFields;

    public static pb::MessageParser<StrategyOrderList> Parser { get { return _parser; } }
    private static readonly pb::MessageParser<StrategyOrderList> _parser = new pb::MessageParser<StrategyOrderList>(() => new StrategyOrderList());

    public static pbr::MessageDescriptor Descriptor {
      // Index 19 sits directly after StrategyOrder's 18 and must match this message's position in
      // TradeReflection's descriptor.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.TradeReflection.Descriptor.MessageTypes[19]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public StrategyOrderList() {
    }

    /// <summary>
    /// The copy gets its own RepeatedField, so adding or removing orders on either list leaves the
    /// other list's membership unchanged.
    /// </summary>
    public StrategyOrderList(StrategyOrderList other) : this() {
      orders_ = other.orders_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public StrategyOrderList Clone() {
      return new StrategyOrderList(this);
    }

    /// <summary>Field number for the "Orders" field.</summary>
    public const int OrdersFieldNumber = 1;
    /// <summary>
    /// Tag 10 is 1&lt;&lt;3 | 2. Each order is written as its own tag, a length varint and the
    /// order's bytes, and is decoded through StrategyOrder.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::com.cytatix.jalratra.common.netcomm.proto.StrategyOrder> _repeated_orders_codec
        = pb::FieldCodec.ForMessage(10, global::com.cytatix.jalratra.common.netcomm.proto.StrategyOrder.Parser);
    /// <summary>
    /// Readonly and exposed without a setter, so the list is never null or replaced. Callers change
    /// it in place through Orders.
    /// </summary>
    private readonly pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.StrategyOrder> orders_ = new pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.StrategyOrder>();
    public pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.StrategyOrder> Orders {
      get { return orders_; }
    }

    public override bool Equals(object other) {
      return Equals(other as StrategyOrderList);
    }

    public bool Equals(StrategyOrderList other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The repeated field compares the element count and then each element with
      // StrategyOrder.Equals, position by position. The same orders in a different sequence are
      // therefore unequal.
      if(!orders_.Equals(other.orders_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      // The list hash is XORed in even when the list is empty, since an empty list is still a
      // valid value.
      hash ^= orders_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      // An empty list writes nothing. Every element is written even when all its fields are
      // defaults: an empty StrategyOrder becomes 0x0A 0x00, which is 2 bytes.
      orders_.WriteTo(output, _repeated_orders_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      // Each element costs a tag byte, a length varint and its CalculateSize. An order holding
      // only SessionToken 1 is 2 bytes, so it adds 1 + 1 + 2 = 4.
      size += orders_.CalculateSize(_repeated_orders_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Appends the other list's orders after the existing ones, with no deduplication. Merging the
    /// same list twice doubles its entries.
    /// </summary>
    public void MergeFrom(StrategyOrderList other) {
      if (other == null) {
        return;
      }
      orders_.Add(other.orders_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Like StrategyOrder's reader, this returns at the end of input, and any tag other than 10 is
    /// kept as an unknown field.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // Each tag-10 occurrence adds one parsed order in stream order. Lists written
            // separately and concatenated therefore read back as a single combined list.
            orders_.AddEntriesFrom(input, _repeated_orders_codec);
            break;
          }
        }
      }
    }
  }
}

#endregion Designer generated code
