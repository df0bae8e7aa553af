/*
 * Defines a protobuf message that carries a split report for a two-leg option strategy
 * combination. It holds client and order identifiers, account, side and quantity, each leg's
 * symbol and position type, the destination, the strategy type and combination id, the order
 * status, error text, a transaction time, an exchange order id and a trading day. Properties wrap
 * private backing fields, and the string setters reject null. WriteTo and CalculateSize walk the
 * fields in field-number order and skip any field left at its default, so the two must change
 * together. MergeFrom(CodedInputStream) reverses that path by dispatching on each wire tag and
 * keeping unrecognised tags in _unknownFields, which copying, equality, hashing and writing all
 * carry along.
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
  /// Implements IMessage&lt;T&gt; so the Google.Protobuf runtime can parse, write, size, merge and
  /// compare this type through the generic interface.
  /// </summary>
  public sealed class OptionStrategyCombinationSplitReport : pb::IMessage<OptionStrategyCombinationSplitReport> {
    /// <summary>
    /// A single parser is shared by all callers; its factory gives each parse a fresh empty
    /// message, which MergeFrom(CodedInputStream) then fills from the input.
    /// </summary>
    private static readonly pb::MessageParser<OptionStrategyCombinationSplitReport> _parser = new pb::MessageParser<OptionStrategyCombinationSplitReport>(() => new OptionStrategyCombinationSplitReport());
    /// <summary>
    /// Holds wire data whose tags this class does not recognise. It stays null until MergeFrom
    /// meets such a tag or merges a message that has some, so every use below either checks for
    /// null or goes through a static UnknownFieldSet helper.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<OptionStrategyCombinationSplitReport> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up this message's descriptor by its position, 15, in TradeReflection's list of
      // message types; if the message types in that descriptor are reordered, this index points at
      // a different type.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.TradeReflection.Descriptor.MessageTypes[15]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Leaves every field at its initialiser: 0 for numbers, an empty string for text, and the
    /// Unknown* member for enums.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public OptionStrategyCombinationSplitReport() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public OptionStrategyCombinationSplitReport(OptionStrategyCombinationSplitReport other) : this() {
      // Copies each backing field directly, bypassing the setters. Strings are immutable in .NET,
      // so sharing them between the two messages is harmless. The unknown-field set goes through
      // UnknownFieldSet.Clone rather than being shared by reference.
      clientId_ = other.clientId_;
      clOrdId_ = other.clOrdId_;
      orderId_ = other.orderId_;
      account_ = other.account_;
      side_ = other.side_;
      quantity_ = other.quantity_;
      leg1Symbol_ = other.leg1Symbol_;
      leg1Type_ = other.leg1Type_;
      leg2Symbol_ = other.leg2Symbol_;
      leg2Type_ = other.leg2Type_;
      exDestination_ = other.exDestination_;
      strategyType_ = other.strategyType_;
      strategyCombId_ = other.strategyCombId_;
      status_ = other.status_;
      errorMsg_ = other.errorMsg_;
      transactTime_ = other.transactTime_;
      exOrderId_ = other.exOrderId_;
      tradingDay_ = other.tradingDay_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public OptionStrategyCombinationSplitReport Clone() {
      return new OptionStrategyCombinationSplitReport(this);
    }

    /// <summary>Field number for the "client_id" field.</summary>
    public const int ClientIdFieldNumber = 1;
    /// <summary>
    /// Numeric fields default to 0, and 0 counts as unset: a report with ClientId 0 writes no bytes
    /// for field 1, yet it still reads back as 0.
    /// </summary>
    private int clientId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int ClientId {
      get { return clientId_; }
      set {
        clientId_ = value;
      }
    }

    /// <summary>Field number for the "cl_ord_id" field.</summary>
    public const int ClOrdIdFieldNumber = 2;
    private long clOrdId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long ClOrdId {
      get { return clOrdId_; }
      set {
        clOrdId_ = value;
      }
    }

    /// <summary>Field number for the "order_id" field.</summary>
    public const int OrderIdFieldNumber = 3;
    private long orderId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long OrderId {
      get { return orderId_; }
      set {
        orderId_ = value;
      }
    }

    /// <summary>Field number for the "account" field.</summary>
    public const int AccountFieldNumber = 4;
    private int account_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Account {
      get { return account_; }
      set {
        account_ = value;
      }
    }

    /// <summary>Field number for the "side" field.</summary>
    public const int SideFieldNumber = 5;
    /// <summary>
    /// Enum fields start at their Unknown* member. WriteTo, CalculateSize, GetHashCode and
    /// MergeFrom all treat that member as unset and skip it.
    /// </summary>
    private com.cytatix.jalratra.common.netcomm.proto.Side side_ = com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public com.cytatix.jalratra.common.netcomm.proto.Side Side {
      get { return side_; }
      set {
        side_ = value;
      }
    }

    /// <summary>Field number for the "quantity" field.</summary>
    public const int QuantityFieldNumber = 6;
    private long quantity_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long Quantity {
      get { return quantity_; }
      set {
        quantity_ = value;
      }
    }

    /// <summary>Field number for the "leg1_symbol" field.</summary>
    public const int Leg1SymbolFieldNumber = 7;
    /// <summary>
    /// Strings start empty rather than null, and CheckNotNull in the setter throws on null. The
    /// Length checks in WriteTo, CalculateSize, GetHashCode and MergeFrom therefore never meet a
    /// null.
    /// </summary>
    private string leg1Symbol_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Leg1Symbol {
      get { return leg1Symbol_; }
      set {
        leg1Symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "leg1_type" field.</summary>
    public const int Leg1TypeFieldNumber = 8;
    private com.cytatix.jalratra.common.netcomm.proto.OptionPositionType leg1Type_ = com.cytatix.jalratra.common.netcomm.proto.OptionPositionType.UnknownOptionPositionType;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public com.cytatix.jalratra.common.netcomm.proto.OptionPositionType Leg1Type {
      get { return leg1Type_; }
      set {
        leg1Type_ = value;
      }
    }

    /// <summary>Field number for the "leg2_symbol" field.</summary>
    public const int Leg2SymbolFieldNumber = 9;
    private string leg2Symbol_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Leg2Symbol {
      get { return leg2Symbol_; }
      set {
        leg2Symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "leg2_type" field.</summary>
    public const int Leg2TypeFieldNumber = 10;
    private com.cytatix.jalratra.common.netcomm.proto.OptionPositionType leg2Type_ = com.cytatix.jalratra.common.netcomm.proto.OptionPositionType.UnknownOptionPositionType;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public com.cytatix.jalratra.common.netcomm.proto.OptionPositionType Leg2Type {
      get { return leg2Type_; }
      set {
        leg2Type_ = value;
      }
    }

    /// <summary>Field number for the "ex_destination" field.</summary>
    public const int ExDestinationFieldNumber = 11;
    private com.cytatix.jalratra.common.netcomm.proto.ExDestination exDestination_ = com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public com.cytatix.jalratra.common.netcomm.proto.ExDestination ExDestination {
      get { return exDestination_; }
      set {
        exDestination_ = value;
      }
    }

    /// <summary>Field number for the "strategy_type" field.</summary>
    public const int StrategyTypeFieldNumber = 12;
    private com.cytatix.jalratra.common.netcomm.proto.OptionStrategyType strategyType_ = com.cytatix.jalratra.common.netcomm.proto.OptionStrategyType.UnknownOptionStrategyType;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public com.cytatix.jalratra.common.netcomm.proto.OptionStrategyType StrategyType {
      get { return strategyType_; }
      set {
        strategyType_ = value;
      }
    }

    /// <summary>Field number for the "strategy_comb_id" field.</summary>
    public const int StrategyCombIdFieldNumber = 13;
    private string strategyCombId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string StrategyCombId {
      get { return strategyCombId_; }
      set {
        strategyCombId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 14;
    private com.cytatix.jalratra.common.netcomm.proto.OrdStatus status_ = com.cytatix.jalratra.common.netcomm.proto.OrdStatus.UnknownStatus;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public com.cytatix.jalratra.common.netcomm.proto.OrdStatus Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "error_msg" field.</summary>
    public const int ErrorMsgFieldNumber = 15;
    private string errorMsg_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string ErrorMsg {
      get { return errorMsg_; }
      set {
        errorMsg_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "transact_time" field.</summary>
    public const int TransactTimeFieldNumber = 16;
    /// <summary>
    /// Field 16 is the first field number above 15, so its tag takes two bytes on the wire; WriteTo
    /// and CalculateSize account for this.
    /// </summary>
    private long transactTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long TransactTime {
      get { return transactTime_; }
      set {
        transactTime_ = value;
      }
    }

    /// <summary>Field number for the "ex_order_id" field.</summary>
    public const int ExOrderIdFieldNumber = 17;
    private string exOrderId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string ExOrderId {
      get { return exOrderId_; }
      set {
        exOrderId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "trading_day" field.</summary>
    public const int TradingDayFieldNumber = 18;
    private int tradingDay_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int TradingDay {
      get { return tradingDay_; }
      set {
        tradingDay_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      // Routes to the typed overload through `as`, so null and objects of any other type compare
      // unequal.
      return Equals(other as OptionStrategyCombinationSplitReport);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(OptionStrategyCombinationSplitReport other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares each property in field-number order and returns at the first difference; string
      // != compares by value.
      if (ClientId != other.ClientId) return false;
      if (ClOrdId != other.ClOrdId) return false;
      if (OrderId != other.OrderId) return false;
      if (Account != other.Account) return false;
      if (Side != other.Side) return false;
      if (Quantity != other.Quantity) return false;
      if (Leg1Symbol != other.Leg1Symbol) return false;
      if (Leg1Type != other.Leg1Type) return false;
      if (Leg2Symbol != other.Leg2Symbol) return false;
      if (Leg2Type != other.Leg2Type) return false;
      if (ExDestination != other.ExDestination) return false;
      if (StrategyType != other.StrategyType) return false;
      if (StrategyCombId != other.StrategyCombId) return false;
      if (Status != other.Status) return false;
      if (ErrorMsg != other.ErrorMsg) return false;
      if (TransactTime != other.TransactTime) return false;
      if (ExOrderId != other.ExOrderId) return false;
      if (TradingDay != other.TradingDay) return false;
      // Static object.Equals treats two null unknown-field sets as equal and a null set against a
      // non-null set as unequal; in any other case it defers to UnknownFieldSet's own Equals.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each field that is not at its default, so default
      // fields contribute nothing. Equal messages hold equal values and so produce the same hash,
      // which Equals requires.
      int hash = 1;
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (ClOrdId != 0L) hash ^= ClOrdId.GetHashCode();
      if (OrderId != 0L) hash ^= OrderId.GetHashCode();
      if (Account != 0) hash ^= Account.GetHashCode();
      if (Side != com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) hash ^= Side.GetHashCode();
      if (Quantity != 0L) hash ^= Quantity.GetHashCode();
      if (Leg1Symbol.Length != 0) hash ^= Leg1Symbol.GetHashCode();
      if (Leg1Type != com.cytatix.jalratra.common.netcomm.proto.OptionPositionType.UnknownOptionPositionType) hash ^= Leg1Type.GetHashCode();
      if (Leg2Symbol.Length != 0) hash ^= Leg2Symbol.GetHashCode();
      if (Leg2Type != com.cytatix.jalratra.common.netcomm.proto.OptionPositionType.UnknownOptionPositionType) hash ^= Leg2Type.GetHashCode();
      if (ExDestination != com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) hash ^= ExDestination.GetHashCode();
      if (StrategyType != com.cytatix.jalratra.common.netcomm.proto.OptionStrategyType.UnknownOptionStrategyType) hash ^= StrategyType.GetHashCode();
      if (StrategyCombId.Length != 0) hash ^= StrategyCombId.GetHashCode();
      if (Status != com.cytatix.jalratra.common.netcomm.proto.OrdStatus.UnknownStatus) hash ^= Status.GetHashCode();
      if (ErrorMsg.Length != 0) hash ^= ErrorMsg.GetHashCode();
      if (TransactTime != 0L) hash ^= TransactTime.GetHashCode();
      if (ExOrderId.Length != 0) hash ^= ExOrderId.GetHashCode();
      if (TradingDay != 0) hash ^= TradingDay.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      // Renders the message through JsonFormatter's diagnostic JSON form for logging and
      // debugging, not as wire bytes.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each tag is the field number shifted left three bits, with the wire type in the low three
      // bits. ClientId is field 1 with varint type 0, so its tag is 1<<3|0 = 8.
      if (ClientId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(ClientId);
      }
      if (ClOrdId != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(ClOrdId);
      }
      if (OrderId != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(OrderId);
      }
      if (Account != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Account);
      }
      if (Side != com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) {
        output.WriteRawTag(40);
        // Enums are written as their int value through WriteEnum and are varint-encoded in the
        // same way as the integer fields.
        output.WriteEnum((int) Side);
      }
      if (Quantity != 0L) {
        output.WriteRawTag(48);
        output.WriteInt64(Quantity);
      }
      if (Leg1Symbol.Length != 0) {
        // Strings use wire type 2, which is length-delimited: field 7 gives 7<<3|2 = 58.
        // WriteString then emits the length and the UTF-8 bytes.
        output.WriteRawTag(58);
        output.WriteString(Leg1Symbol);
      }
      if (Leg1Type != com.cytatix.jalratra.common.netcomm.proto.OptionPositionType.UnknownOptionPositionType) {
        output.WriteRawTag(64);
        output.WriteEnum((int) Leg1Type);
      }
      if (Leg2Symbol.Length != 0) {
        output.WriteRawTag(74);
        output.WriteString(Leg2Symbol);
      }
      if (Leg2Type != com.cytatix.jalratra.common.netcomm.proto.OptionPositionType.UnknownOptionPositionType) {
        output.WriteRawTag(80);
        output.WriteEnum((int) Leg2Type);
      }
      if (ExDestination != com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        output.WriteRawTag(88);
        output.WriteEnum((int) ExDestination);
      }
      if (StrategyType != com.cytatix.jalratra.common.netcomm.proto.OptionStrategyType.UnknownOptionStrategyType) {
        output.WriteRawTag(96);
        output.WriteEnum((int) StrategyType);
      }
      if (StrategyCombId.Length != 0) {
        output.WriteRawTag(106);
        output.WriteString(StrategyCombId);
      }
      if (Status != com.cytatix.jalratra.common.netcomm.proto.OrdStatus.UnknownStatus) {
        output.WriteRawTag(112);
        output.WriteEnum((int) Status);
      }
      if (ErrorMsg.Length != 0) {
        output.WriteRawTag(122);
        output.WriteString(ErrorMsg);
      }
      if (TransactTime != 0L) {
        // Field 16 gives 16<<3 = 128, which does not fit in one varint byte. It is written as 128
        // (low seven bits 0 plus the continuation bit) followed by 1.
        output.WriteRawTag(128, 1);
        output.WriteInt64(TransactTime);
      }
      if (ExOrderId.Length != 0) {
        // Field 17 as a string gives 17<<3|2 = 138, which is one varint byte 138 (value 10 plus
        // the continuation bit) followed by 1.
        output.WriteRawTag(138, 1);
        output.WriteString(ExOrderId);
      }
      if (TradingDay != 0) {
        // Field 18 gives 18<<3 = 144, which is written as 144 (value 16 plus the continuation bit)
        // followed by 1.
        output.WriteRawTag(144, 1);
        output.WriteInt32(TradingDay);
      }
      // Unknown fields are written last, so bytes this class could not interpret on read are
      // passed on when the message is written again.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      // Mirrors WriteTo field by field and skips the same defaults. Each field costs one tag byte
      // for fields 1 to 15, or two for fields 16 to 18, plus its encoded value. For example,
      // ClientId 300 needs a two-byte varint and adds 1 + 2 = 3.
      int size = 0;
      if (ClientId != 0) {
        // A negative int32 is sign-extended to ten varint bytes, so ClientId -1 costs 1 + 10 = 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ClientId);
      }
      if (ClOrdId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ClOrdId);
      }
      if (OrderId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(OrderId);
      }
      if (Account != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
      }
      if (Side != com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Side);
      }
      if (Quantity != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Quantity);
      }
      if (Leg1Symbol.Length != 0) {
        // ComputeStringSize includes the length prefix as well as the UTF-8 bytes, so a Leg1Symbol
        // of "AB" adds 1 + (1 + 2) = 4.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Leg1Symbol);
      }
      if (Leg1Type != com.cytatix.jalratra.common.netcomm.proto.OptionPositionType.UnknownOptionPositionType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Leg1Type);
      }
      if (Leg2Symbol.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Leg2Symbol);
      }
      if (Leg2Type != com.cytatix.jalratra.common.netcomm.proto.OptionPositionType.UnknownOptionPositionType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Leg2Type);
      }
      if (ExDestination != com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ExDestination);
      }
      if (StrategyType != com.cytatix.jalratra.common.netcomm.proto.OptionStrategyType.UnknownOptionStrategyType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) StrategyType);
      }
      if (StrategyCombId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(StrategyCombId);
      }
      if (Status != com.cytatix.jalratra.common.netcomm.proto.OrdStatus.UnknownStatus) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (ErrorMsg.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ErrorMsg);
      }
      if (TransactTime != 0L) {
        // Adds two tag bytes here, matching the two-byte tags that WriteTo writes for fields 16 to
        // 18.
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(TransactTime);
      }
      if (ExOrderId.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(ExOrderId);
      }
      if (TradingDay != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(TradingDay);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(OptionStrategyCombinationSplitReport other) {
      // A null source is ignored rather than causing an exception.
      if (other == null) {
        return;
      }
      // Only fields that are non-default in other overwrite this message, so a merge can set
      // values but never clear them. For example, if other.Quantity is 0, this message's Quantity
      // stays as it was.
      if (other.ClientId != 0) {
        ClientId = other.ClientId;
      }
      if (other.ClOrdId != 0L) {
        ClOrdId = other.ClOrdId;
      }
      if (other.OrderId != 0L) {
        OrderId = other.OrderId;
      }
      if (other.Account != 0) {
        Account = other.Account;
      }
      if (other.Side != com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) {
        Side = other.Side;
      }
      if (other.Quantity != 0L) {
        Quantity = other.Quantity;
      }
      if (other.Leg1Symbol.Length != 0) {
        Leg1Symbol = other.Leg1Symbol;
      }
      if (other.Leg1Type != com.cytatix.jalratra.common.netcomm.proto.OptionPositionType.UnknownOptionPositionType) {
        Leg1Type = other.Leg1Type;
      }
      if (other.Leg2Symbol.Length != 0) {
        Leg2Symbol = other.Leg2Symbol;
      }
      if (other.Leg2Type != com.cytatix.jalratra.common.netcomm.proto.OptionPositionType.UnknownOptionPositionType) {
        Leg2Type = other.Leg2Type;
      }
      if (other.ExDestination != com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        ExDestination = other.ExDestination;
      }
      if (other.StrategyType != com.cytatix.jalratra.common.netcomm.proto.OptionStrategyType.UnknownOptionStrategyType) {
        StrategyType = other.StrategyType;
      }
      if (other.StrategyCombId.Length != 0) {
        StrategyCombId = other.StrategyCombId;
      }
      if (other.Status != com.cytatix.jalratra.common.netcomm.proto.OrdStatus.UnknownStatus) {
        Status = other.Status;
      }
      if (other.ErrorMsg.Length != 0) {
        ErrorMsg = other.ErrorMsg;
      }
      if (other.TransactTime != 0L) {
        TransactTime = other.TransactTime;
      }
      if (other.ExOrderId.Length != 0) {
        ExOrderId = other.ExOrderId;
      }
      if (other.TradingDay != 0) {
        TradingDay = other.TradingDay;
      }
      // Combines the unknown fields from both messages through the static helper instead of
      // replacing this message's set.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. If a tag appears more than
      // once, each later value overwrites the earlier one, so the last occurrence wins.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          // Any tag not listed here is kept in _unknownFields instead of being dropped. This
          // includes a known field number sent with a different wire type, because that produces a
          // different tag value.
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            ClientId = input.ReadInt32();
            break;
          }
          case 16: {
            ClOrdId = input.ReadInt64();
            break;
          }
          case 24: {
            OrderId = input.ReadInt64();
            break;
          }
          case 32: {
            Account = input.ReadInt32();
            break;
          }
          case 40: {
            // The raw int is cast to the enum without a range check and stored in the backing
            // field. A number the enum does not name is kept as is and written back unchanged.
            side_ = (com.cytatix.jalratra.common.netcomm.proto.Side) input.ReadEnum();
            break;
          }
          case 48: {
            Quantity = input.ReadInt64();
            break;
          }
          case 58: {
            // Goes through the setter, which checks for null; the value comes from ReadString, and
            // an empty string on the wire gives "".
            Leg1Symbol = input.ReadString();
            break;
          }
          case 64: {
            leg1Type_ = (com.cytatix.jalratra.common.netcomm.proto.OptionPositionType) input.ReadEnum();
            break;
          }
          case 74: {
            Leg2Symbol = input.ReadString();
            break;
          }
          case 80: {
            leg2Type_ = (com.cytatix.jalratra.common.netcomm.proto.OptionPositionType) input.ReadEnum();
            break;
          }
          case 88: {
            exDestination_ = (com.cytatix.jalratra.common.netcomm.proto.ExDestination) input.ReadEnum();
            break;
          }
          case 96: {
            strategyType_ = (com.cytatix.jalratra.common.netcomm.proto.OptionStrategyType) input.ReadEnum();
            break;
          }
          case 106: {
            StrategyCombId = input.ReadString();
            break;
          }
          case 112: {
            status_ = (com.cytatix.jalratra.common.netcomm.proto.OrdStatus) input.ReadEnum();
            break;
          }
          case 122: {
            ErrorMsg = input.ReadString();
            break;
          }
          // ReadTag has already decoded the two bytes 128, 1 into the value 128, so each case
          // label from here on is the decoded tag, not the first byte.
          case 128: {
            TransactTime = input.ReadInt64();
            break;
          }
          case 138: {
            ExOrderId = input.ReadString();
            break;
          }
          case 144: {
            TradingDay = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
  #endregion
}

#endregion Designer generated code
