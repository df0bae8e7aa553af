/*
 * Defines a message that carries one order instruction as 39 numbered fields in the protocol
 * buffer wire format. The fields are scalars, enums, strings and one nested AlgoParameters
 * message. Callers set values through properties. WriteTo and CalculateSize walk the fields in
 * field-number order and emit only the ones that differ from their defaults, so to a reader a
 * default value and an absent field look the same. MergeFrom(CodedInputStream) reads tags back and
 * routes each to its field; any tag it does not recognize is kept in _unknownFields and written
 * out again later. Equals, GetHashCode, Clone and MergeFrom(InstructionOrder) give value semantics
 * over the same fields and the same defaults. CalculateSize must agree byte for byte with WriteTo,
 * because the library sizes its output buffer from it before writing.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
namespace com.cytatix.jalratra.common.netcomm.proto {
  /// <summary>
  ///Instruction Order contains some basic detail of the order
  ///and all other fields are defined in FIX4.2.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class InstructionOrder : pb::IMessage<InstructionOrder> {
    /// <summary>
    /// One parser shared by all callers. Its factory lambda builds a fresh, empty InstructionOrder
    /// for each parse, which the library then fills through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<InstructionOrder> _parser = new pb::MessageParser<InstructionOrder>(() => new InstructionOrder());
    /// <summary>
    /// Holds tag/value pairs whose tags no case in MergeFrom(CodedInputStream) handles. It stays
    /// null until the first such field arrives, which is why WriteTo, CalculateSize and GetHashCode
    /// test it for null before use.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<InstructionOrder> Parser { get { return _parser; } }

    /// <summary>
    /// Looks up this message's schema by position: it is entry 0 of the message types in
    /// InstructionsReflection.Descriptor. That index must match where this message sits in that
    /// descriptor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::com.cytatix.jalratra.common.netcomm.proto.InstructionsReflection.Descriptor.MessageTypes[0]; }
    }

    /// <summary>
    /// Explicit interface member, so code that only holds an IMessage reaches the same static
    /// descriptor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Leaves every field at its default: zero numbers, false flags, empty strings, the listed
    /// default enum member, a null AlgoParams and no unknown fields.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public InstructionOrder() {
    }

    /// <summary>
    /// Copy constructor behind Clone. Scalars, enums and strings are assigned directly, which is
    /// enough because strings are immutable. AlgoParams is the one field that is cloned rather than
    /// assigned, so the copy does not hold the source's nested object.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public InstructionOrder(InstructionOrder other) : this() {
      sessionToken_ = other.sessionToken_;
      clientId_ = other.clientId_;
      account_ = other.account_;
      clientInstructionId_ = other.clientInstructionId_;
      instructionId_ = other.instructionId_;
      clientBasketId_ = other.clientBasketId_;
      basketId_ = other.basketId_;
      exDestination_ = other.exDestination_;
      symbol_ = other.symbol_;
      securityType_ = other.securityType_;
      side_ = other.side_;
      priceType_ = other.priceType_;
      instructionPrice_ = other.instructionPrice_;
      qtyType_ = other.qtyType_;
      instructionQty_ = other.instructionQty_;
      instructionAmount_ = other.instructionAmount_;
      openClose_ = other.openClose_;
      hedgeFlag_ = other.hedgeFlag_;
      hkOrderLotType_ = other.hkOrderLotType_;
      creditPositionType_ = other.creditPositionType_;
      isCovered_ = other.isCovered_;
      extraTradingType_ = other.extraTradingType_;
      blockTradeType_ = other.blockTradeType_;
      instructionStatus_ = other.instructionStatus_;
      orderTime_ = other.orderTime_;
      startTime_ = other.startTime_;
      endTime_ = other.endTime_;
      dispatcherId_ = other.dispatcherId_;
      traderId_ = other.traderId_;
      transactTime_ = other.transactTime_;
      isBasketOrder_ = other.isBasketOrder_;
      text_ = other.text_;
      contractId_ = other.contractId_;
      orderType_ = other.orderType_;
      // Tests the source's backing field before calling Clone, because a missing nested message is
      // null and calling Clone on it would throw.
      AlgoParams = other.algoParams_ != null ? other.AlgoParams.Clone() : null;
      clientIpMac_ = other.clientIpMac_;
      clientName_ = other.clientName_;
      traderIpMac_ = other.traderIpMac_;
      traderName_ = other.traderName_;
      // Unknown fields are copied through the library helper, so a clone serializes the same
      // unrecognized data as its source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    /// <summary>
    /// Returns a new message built by the copy constructor; see there for which members are
    /// assigned and which nested message is cloned.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public InstructionOrder Clone() {
      return new InstructionOrder(this);
    }

    /// <summary>Field number for the "session_token" field.</summary>
    public const int SessionTokenFieldNumber = 1;
    /// <summary>
    /// Field 1, written under tag 8 (1 &lt;&lt; 3 with wire type 0, varint). Zero is the default
    /// and is never put on the wire.
    /// </summary>
    private int sessionToken_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int SessionToken {
      get { return sessionToken_; }
      set {
        sessionToken_ = value;
      }
    }

    /// <summary>Field number for the "client_id" field.</summary>
    public const int ClientIdFieldNumber = 2;
    private int clientId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int ClientId {
      get { return clientId_; }
      set {
        clientId_ = value;
      }
    }

    /// <summary>Field number for the "account" field.</summary>
    public const int AccountFieldNumber = 3;
    private int account_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Account {
      get { return account_; }
      set {
        account_ = value;
      }
    }

    /// <summary>Field number for the "client_instruction_id" field.</summary>
    public const int ClientInstructionIdFieldNumber = 4;
    /// <summary>
    /// Field 4 is a 64-bit varint under tag 32 (4 &lt;&lt; 3). Like every id here, zero means unset
    /// and is left out of the output.
    /// </summary>
    private long clientInstructionId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long ClientInstructionId {
      get { return clientInstructionId_; }
      set {
        clientInstructionId_ = value;
      }
    }

    /// <summary>Field number for the "instruction_id" field.</summary>
    public const int InstructionIdFieldNumber = 5;
    /// <summary>
    /// InstructionId (field 5) sits beside ClientInstructionId (field 4). Both are plain longs, and
    /// this class neither assigns nor checks either of them.
    /// </summary>
    private long instructionId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long InstructionId {
      get { return instructionId_; }
      set {
        instructionId_ = value;
      }
    }

    /// <summary>Field number for the "client_basket_id" field.</summary>
    public const int ClientBasketIdFieldNumber = 6;
    /// <summary>
    /// ClientBasketId and BasketId are separate fields 6 and 7. Nothing in this class relates them
    /// to each other or to IsBasketOrder.
    /// </summary>
    private long clientBasketId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long ClientBasketId {
      get { return clientBasketId_; }
      set {
        clientBasketId_ = value;
      }
    }

    /// <summary>Field number for the "basket_id" field.</summary>
    public const int BasketIdFieldNumber = 7;
    private long basketId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long BasketId {
      get { return basketId_; }
      set {
        basketId_ = value;
      }
    }

    /// <summary>Field number for the "ex_destination" field.</summary>
    public const int ExDestinationFieldNumber = 8;
    /// <summary>
    /// Defaults to UnknownDestination, and that value is skipped when writing. A reader that finds
    /// no field 8 therefore sees UnknownDestination again.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.ExDestination exDestination_ = global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::com.cytatix.jalratra.common.netcomm.proto.ExDestination ExDestination {
      get { return exDestination_; }
      set {
        exDestination_ = value;
      }
    }

    /// <summary>Field number for the "symbol" field.</summary>
    public const int SymbolFieldNumber = 9;
    /// <summary>
    /// Starts as the empty string, not null. The setter rejects null through CheckNotNull, so code
    /// throughout this class reads Symbol.Length without a null test. An empty symbol is not
    /// written.
    /// </summary>
    private string symbol_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Symbol {
      get { return symbol_; }
      set {
        symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "security_type" field.</summary>
    public const int SecurityTypeFieldNumber = 10;
    /// <summary>
    /// The default here is CommonStock, not an unknown member. An order for that security type
    /// sends no field 10 at all, and the receiver gets CommonStock back from its own default.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.SecurityType securityType_ = global::com.cytatix.jalratra.common.netcomm.proto.SecurityType.CommonStock;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::com.cytatix.jalratra.common.netcomm.proto.SecurityType SecurityType {
      get { return securityType_; }
      set {
        securityType_ = value;
      }
    }

    /// <summary>Field number for the "side" field.</summary>
    public const int SideFieldNumber = 11;
    private global::com.cytatix.jalratra.common.netcomm.proto.Side side_ = global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::com.cytatix.jalratra.common.netcomm.proto.Side Side {
      get { return side_; }
      set {
        side_ = value;
      }
    }

    /// <summary>Field number for the "price_type" field.</summary>
    public const int PriceTypeFieldNumber = 12;
    /// <summary>
    /// Price type starts as UnknownInstructionPriceType. Like every enum field, it is stored by its
    /// numeric value and not checked against the named members.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.InstructionPriceType priceType_ = global::com.cytatix.jalratra.common.netcomm.proto.InstructionPriceType.UnknownInstructionPriceType;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::com.cytatix.jalratra.common.netcomm.proto.InstructionPriceType PriceType {
      get { return priceType_; }
      set {
        priceType_ = value;
      }
    }

    /// <summary>Field number for the "instruction_price" field.</summary>
    public const int InstructionPriceFieldNumber = 13;
    /// <summary>
    /// Field 13 is a double, wire type 1, so its tag is 13 &lt;&lt; 3 | 1 = 105 and it takes 8
    /// fixed bytes when present. The value 0.0 is treated as unset and omitted.
    /// </summary>
    private double instructionPrice_;
    /// <summary>
    ///If it is market price, instruction_price won't be set.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double InstructionPrice {
      get { return instructionPrice_; }
      set {
        instructionPrice_ = value;
      }
    }

    /// <summary>Field number for the "qty_type" field.</summary>
    public const int QtyTypeFieldNumber = 14;
    private global::com.cytatix.jalratra.common.netcomm.proto.InstructionQtyType qtyType_ = global::com.cytatix.jalratra.common.netcomm.proto.InstructionQtyType.UnknownInstructionQtyType;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::com.cytatix.jalratra.common.netcomm.proto.InstructionQtyType QtyType {
      get { return qtyType_; }
      set {
        qtyType_ = value;
      }
    }

    /// <summary>Field number for the "instruction_qty" field.</summary>
    public const int InstructionQtyFieldNumber = 15;
    /// <summary>
    /// Field 15 (tag 120, which is 15 &lt;&lt; 3) is the last field whose tag fits in one byte;
    /// fields 16 and up need two tag bytes.
    /// </summary>
    private long instructionQty_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long InstructionQty {
      get { return instructionQty_; }
      set {
        instructionQty_ = value;
      }
    }

    /// <summary>Field number for the "instruction_amount" field.</summary>
    public const int InstructionAmountFieldNumber = 16;
    /// <summary>
    /// Field 16 is a double with tag 16 &lt;&lt; 3 | 1 = 129. As a varint that is the two bytes
    /// 129, 1, which is why WriteTo passes two bytes and CalculateSize adds 2 + 8.
    /// </summary>
    private double instructionAmount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double InstructionAmount {
      get { return instructionAmount_; }
      set {
        instructionAmount_ = value;
      }
    }

    /// <summary>Field number for the "open_close" field.</summary>
    public const int OpenCloseFieldNumber = 17;
    private global::com.cytatix.jalratra.common.netcomm.proto.OpenClose openClose_ = global::com.cytatix.jalratra.common.netcomm.proto.OpenClose.UnknownOpenclose;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::com.cytatix.jalratra.common.netcomm.proto.OpenClose OpenClose {
      get { return openClose_; }
      set {
        openClose_ = value;
      }
    }

    /// <summary>Field number for the "hedge_flag" field.</summary>
    public const int HedgeFlagFieldNumber = 18;
    private global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag hedgeFlag_ = global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag.UnknownHedgeFlag;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag HedgeFlag {
      get { return hedgeFlag_; }
      set {
        hedgeFlag_ = value;
      }
    }

    /// <summary>Field number for the "hk_order_lot_type" field.</summary>
    public const int HkOrderLotTypeFieldNumber = 19;
    /// <summary>
    /// HkOrderLotType is held and copied like the other enums; this class attaches no
    /// market-specific rule to it.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType hkOrderLotType_ = global::com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType.UnknownHkOrderLotType;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType HkOrderLotType {
      get { return hkOrderLotType_; }
      set {
        hkOrderLotType_ = value;
      }
    }

    /// <summary>Field number for the "credit_position_type" field.</summary>
    public const int CreditPositionTypeFieldNumber = 20;
    private global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType creditPositionType_ = global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType CreditPositionType {
      get { return creditPositionType_; }
      set {
        creditPositionType_ = value;
      }
    }

    /// <summary>Field number for the "is_covered" field.</summary>
    public const int IsCoveredFieldNumber = 21;
    /// <summary>
    /// Booleans are one-byte varints. False is the default and is not written, so only true appears
    /// on the wire, as tag bytes 168, 1 followed by 1.
    /// </summary>
    private bool isCovered_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsCovered {
      get { return isCovered_; }
      set {
        isCovered_ = value;
      }
    }

    /// <summary>Field number for the "extra_trading_type" field.</summary>
    public const int ExtraTradingTypeFieldNumber = 22;
    private global::com.cytatix.jalratra.common.netcomm.proto.ExtraTradingRequestType extraTradingType_ = global::com.cytatix.jalratra.common.netcomm.proto.ExtraTradingRequestType.UnknownTradingRequestType;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::com.cytatix.jalratra.common.netcomm.proto.ExtraTradingRequestType ExtraTradingType {
      get { return extraTradingType_; }
      set {
        extraTradingType_ = value;
      }
    }

    /// <summary>Field number for the "block_trade_type" field.</summary>
    public const int BlockTradeTypeFieldNumber = 23;
    private global::com.cytatix.jalratra.common.netcomm.proto.BlockTradeType blockTradeType_ = global::com.cytatix.jalratra.common.netcomm.proto.BlockTradeType.UnknownBlockTradeType;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::com.cytatix.jalratra.common.netcomm.proto.BlockTradeType BlockTradeType {
      get { return blockTradeType_; }
      set {
        blockTradeType_ = value;
      }
    }

    /// <summary>Field number for the "instruction_status" field.</summary>
    public const int InstructionStatusFieldNumber = 24;
    private global::com.cytatix.jalratra.common.netcomm.proto.InstructionStatus instructionStatus_ = global::com.cytatix.jalratra.common.netcomm.proto.InstructionStatus.UnknownInstructionStatus;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::com.cytatix.jalratra.common.netcomm.proto.InstructionStatus InstructionStatus {
      get { return instructionStatus_; }
      set {
        instructionStatus_ = value;
      }
    }

    /// <summary>Field number for the "order_time" field.</summary>
    public const int OrderTimeFieldNumber = 25;
    /// <summary>
    /// Times are carried as raw 64-bit integers that this class does not interpret; zero counts as
    /// unset.
    /// </summary>
    private long orderTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long OrderTime {
      get { return orderTime_; }
      set {
        orderTime_ = value;
      }
    }

    /// <summary>Field number for the "start_time" field.</summary>
    public const int StartTimeFieldNumber = 26;
    private long startTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long StartTime {
      get { return startTime_; }
      set {
        startTime_ = value;
      }
    }

    /// <summary>Field number for the "end_time" field.</summary>
    public const int EndTimeFieldNumber = 27;
    private long endTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long EndTime {
      get { return endTime_; }
      set {
        endTime_ = value;
      }
    }

    /// <summary>Field number for the "dispatcher_id" field.</summary>
    public const int DispatcherIdFieldNumber = 28;
    private int dispatcherId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int DispatcherId {
      get { return dispatcherId_; }
      set {
        dispatcherId_ = value;
      }
    }

    /// <summary>Field number for the "trader_id" field.</summary>
    public const int TraderIdFieldNumber = 29;
    private int traderId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int TraderId {
      get { return traderId_; }
      set {
        traderId_ = value;
      }
    }

    /// <summary>Field number for the "transact_time" field.</summary>
    public const int TransactTimeFieldNumber = 30;
    private long transactTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long TransactTime {
      get { return transactTime_; }
      set {
        transactTime_ = value;
      }
    }

    /// <summary>Field number for the "is_basket_order" field.</summary>
    public const int IsBasketOrderFieldNumber = 31;
    /// <summary>
    /// Stored independently of BasketId and ClientBasketId. Merging or parsing never sets it from
    /// them.
    /// </summary>
    private bool isBasketOrder_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsBasketOrder {
      get { return isBasketOrder_; }
      set {
        isBasketOrder_ = value;
      }
    }

    /// <summary>Field number for the "text" field.</summary>
    public const int TextFieldNumber = 32;
    /// <summary>
    /// Field 32 is length-delimited, so its tag is 32 &lt;&lt; 3 | 2 = 258, encoded as the varint
    /// bytes 130, 2.
    /// </summary>
    private string text_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Text {
      get { return text_; }
      set {
        text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "contract_id" field.</summary>
    public const int ContractIdFieldNumber = 33;
    /// <summary>
    /// Unlike the numeric ids, the contract id is a string. It follows the same non-null,
    /// empty-means-unset rule as Symbol.
    /// </summary>
    private string contractId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string ContractId {
      get { return contractId_; }
      set {
        contractId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "order_type" field.</summary>
    public const int OrderTypeFieldNumber = 34;
    private global::com.cytatix.jalratra.common.netcomm.proto.OrdType orderType_ = global::com.cytatix.jalratra.common.netcomm.proto.OrdType.UnknownOrdType;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::com.cytatix.jalratra.common.netcomm.proto.OrdType OrderType {
      get { return orderType_; }
      set {
        orderType_ = value;
      }
    }

    /// <summary>Field number for the "algo_params" field.</summary>
    public const int AlgoParamsFieldNumber = 35;
    /// <summary>
    /// The only nested message field. Unlike the strings it may be null, and null is what marks it
    /// absent. An empty but non-null AlgoParameters is still written, as a zero-length field 35.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.AlgoParameters algoParams_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::com.cytatix.jalratra.common.netcomm.proto.AlgoParameters AlgoParams {
      get { return algoParams_; }
      // There is no null check here, unlike the string setters; assigning null removes the nested
      // message.
      set {
        algoParams_ = value;
      }
    }

    /// <summary>Field number for the "client_ip_mac" field.</summary>
    public const int ClientIpMacFieldNumber = 36;
    /// <summary>
    /// Fields 36 to 39 are strings. Their tags start at 36 &lt;&lt; 3 | 2 = 290 (bytes 162, 2) and
    /// rise by 8 per field.
    /// </summary>
    private string clientIpMac_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string ClientIpMac {
      get { return clientIpMac_; }
      set {
        clientIpMac_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "client_name" field.</summary>
    public const int ClientNameFieldNumber = 37;
    private string clientName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string ClientName {
      get { return clientName_; }
      set {
        clientName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "trader_ip_mac" field.</summary>
    public const int TraderIpMacFieldNumber = 38;
    private string traderIpMac_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string TraderIpMac {
      get { return traderIpMac_; }
      set {
        traderIpMac_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "trader_name" field.</summary>
    public const int TraderNameFieldNumber = 39;
    private string traderName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string TraderName {
      get { return traderName_; }
      set {
        traderName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// Routes through the typed overload. The as cast yields null for any other type, and that
    /// overload reports null as not equal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as InstructionOrder);
    }

    /// <summary>
    /// Compares every field in field-number order and stops at the first difference. The two
    /// reference checks settle null and self comparison before any field is read.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(InstructionOrder other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (SessionToken != other.SessionToken) return false;
      if (ClientId != other.ClientId) return false;
      if (Account != other.Account) return false;
      if (ClientInstructionId != other.ClientInstructionId) return false;
      if (InstructionId != other.InstructionId) return false;
      if (ClientBasketId != other.ClientBasketId) return false;
      if (BasketId != other.BasketId) return false;
      if (ExDestination != other.ExDestination) return false;
      if (Symbol != other.Symbol) return false;
      if (SecurityType != other.SecurityType) return false;
      if (Side != other.Side) return false;
      if (PriceType != other.PriceType) return false;
      // Doubles are compared by bit pattern, not with ==. Two NaN values with the same bits count
      // as equal, while 0.0 and -0.0 count as different.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(InstructionPrice, other.InstructionPrice)) return false;
      if (QtyType != other.QtyType) return false;
      if (InstructionQty != other.InstructionQty) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(InstructionAmount, other.InstructionAmount)) return false;
      if (OpenClose != other.OpenClose) return false;
      if (HedgeFlag != other.HedgeFlag) return false;
      if (HkOrderLotType != other.HkOrderLotType) return false;
      if (CreditPositionType != other.CreditPositionType) return false;
      if (IsCovered != other.IsCovered) return false;
      if (ExtraTradingType != other.ExtraTradingType) return false;
      if (BlockTradeType != other.BlockTradeType) return false;
      if (InstructionStatus != other.InstructionStatus) return false;
      if (OrderTime != other.OrderTime) return false;
      if (StartTime != other.StartTime) return false;
      if (EndTime != other.EndTime) return false;
      if (DispatcherId != other.DispatcherId) return false;
      if (TraderId != other.TraderId) return false;
      if (TransactTime != other.TransactTime) return false;
      if (IsBasketOrder != other.IsBasketOrder) return false;
      if (Text != other.Text) return false;
      if (ContractId != other.ContractId) return false;
      if (OrderType != other.OrderType) return false;
      // object.Equals treats both-null as equal and one-null as unequal, and only otherwise defers
      // to AlgoParameters' own equality.
      if (!object.Equals(AlgoParams, other.AlgoParams)) return false;
      if (ClientIpMac != other.ClientIpMac) return false;
      if (ClientName != other.ClientName) return false;
      if (TraderIpMac != other.TraderIpMac) return false;
      if (TraderName != other.TraderName) return false;
      // Unknown fields take part too, so two messages that differ only in fields this class does
      // not model are still unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Starts at 1 and XORs in the hash of each field that differs from its default, using the same
    /// default tests WriteTo uses. A field left at its default adds nothing, so messages that are
    /// equal under Equals get the same value. XOR does not depend on field order.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (Account != 0) hash ^= Account.GetHashCode();
      if (ClientInstructionId != 0L) hash ^= ClientInstructionId.GetHashCode();
      if (InstructionId != 0L) hash ^= InstructionId.GetHashCode();
      if (ClientBasketId != 0L) hash ^= ClientBasketId.GetHashCode();
      if (BasketId != 0L) hash ^= BasketId.GetHashCode();
      if (ExDestination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) hash ^= ExDestination.GetHashCode();
      // Strings are tested by Length rather than against null, because the setters guarantee they
      // are never null.
      if (Symbol.Length != 0) hash ^= Symbol.GetHashCode();
      if (SecurityType != global::com.cytatix.jalratra.common.netcomm.proto.SecurityType.CommonStock) hash ^= SecurityType.GetHashCode();
      if (Side != global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) hash ^= Side.GetHashCode();
      if (PriceType != global::com.cytatix.jalratra.common.netcomm.proto.InstructionPriceType.UnknownInstructionPriceType) hash ^= PriceType.GetHashCode();
      // Uses the same bitwise comparer as Equals, so that hashing agrees with it for NaN values.
      if (InstructionPrice != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(InstructionPrice);
      if (QtyType != global::com.cytatix.jalratra.common.netcomm.proto.InstructionQtyType.UnknownInstructionQtyType) hash ^= QtyType.GetHashCode();
      if (InstructionQty != 0L) hash ^= InstructionQty.GetHashCode();
      if (InstructionAmount != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(InstructionAmount);
      if (OpenClose != global::com.cytatix.jalratra.common.netcomm.proto.OpenClose.UnknownOpenclose) hash ^= OpenClose.GetHashCode();
      if (HedgeFlag != global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag.UnknownHedgeFlag) hash ^= HedgeFlag.GetHashCode();
      if (HkOrderLotType != global::com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType.UnknownHkOrderLotType) hash ^= HkOrderLotType.GetHashCode();
      if (CreditPositionType != global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType) hash ^= CreditPositionType.GetHashCode();
      if (IsCovered != false) hash ^= IsCovered.GetHashCode();
      if (ExtraTradingType != global::com.cytatix.jalratra.common.netcomm.proto.ExtraTradingRequestType.UnknownTradingRequestType) hash ^= ExtraTradingType.GetHashCode();
      if (BlockTradeType != global::com.cytatix.jalratra.common.netcomm.proto.BlockTradeType.UnknownBlockTradeType) hash ^= BlockTradeType.GetHashCode();
      if (InstructionStatus != global::com.cytatix.jalratra.common.netcomm.proto.InstructionStatus.UnknownInstructionStatus) hash ^= InstructionStatus.GetHashCode();
      if (OrderTime != 0L) hash ^= OrderTime.GetHashCode();
      if (StartTime != 0L) hash ^= StartTime.GetHashCode();
      if (EndTime != 0L) hash ^= EndTime.GetHashCode();
      if (DispatcherId != 0) hash ^= DispatcherId.GetHashCode();
      if (TraderId != 0) hash ^= TraderId.GetHashCode();
      if (TransactTime != 0L) hash ^= TransactTime.GetHashCode();
      if (IsBasketOrder != false) hash ^= IsBasketOrder.GetHashCode();
      if (Text.Length != 0) hash ^= Text.GetHashCode();
      if (ContractId.Length != 0) hash ^= ContractId.GetHashCode();
      if (OrderType != global::com.cytatix.jalratra.common.netcomm.proto.OrdType.UnknownOrdType) hash ^= OrderType.GetHashCode();
      if (algoParams_ != null) hash ^= AlgoParams.GetHashCode();
      if (ClientIpMac.Length != 0) hash ^= ClientIpMac.GetHashCode();
      if (ClientName.Length != 0) hash ^= ClientName.GetHashCode();
      if (TraderIpMac.Length != 0) hash ^= TraderIpMac.GetHashCode();
      if (TraderName.Length != 0) hash ^= TraderName.GetHashCode();
      // Unknown fields feed the hash because Equals compares them as well.
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    /// <summary>
    /// Renders the message as JSON text through the library's diagnostic formatter. No method here
    /// parses that text back.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes fields in ascending field-number order, each as its precomputed tag bytes followed by
    /// its value. A field equal to its default is skipped entirely, and unknown fields go last,
    /// after all known ones.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (SessionToken != 0) {
        // Tag 8 is field 1 with wire type 0 (varint): 1 << 3 | 0.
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
      if (ClientInstructionId != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(ClientInstructionId);
      }
      if (InstructionId != 0L) {
        output.WriteRawTag(40);
        output.WriteInt64(InstructionId);
      }
      if (ClientBasketId != 0L) {
        output.WriteRawTag(48);
        output.WriteInt64(ClientBasketId);
      }
      if (BasketId != 0L) {
        output.WriteRawTag(56);
        output.WriteInt64(BasketId);
      }
      if (ExDestination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        output.WriteRawTag(64);
        // Enums are written by their integer value through the int cast, so a number outside the
        // named members is still written as that number.
        output.WriteEnum((int) ExDestination);
      }
      if (Symbol.Length != 0) {
        // Tag 74 = 9 << 3 | 2 marks a length-delimited field, so WriteString puts the UTF-8 byte
        // length before the bytes.
        output.WriteRawTag(74);
        output.WriteString(Symbol);
      }
      if (SecurityType != global::com.cytatix.jalratra.common.netcomm.proto.SecurityType.CommonStock) {
        output.WriteRawTag(80);
        output.WriteEnum((int) SecurityType);
      }
      if (Side != global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) {
        output.WriteRawTag(88);
        output.WriteEnum((int) Side);
      }
      if (PriceType != global::com.cytatix.jalratra.common.netcomm.proto.InstructionPriceType.UnknownInstructionPriceType) {
        output.WriteRawTag(96);
        output.WriteEnum((int) PriceType);
      }
      if (InstructionPrice != 0D) {
        // Tag 105 = 13 << 3 | 1 marks a fixed 64-bit value, written as 8 little-endian bytes.
        output.WriteRawTag(105);
        output.WriteDouble(InstructionPrice);
      }
      if (QtyType != global::com.cytatix.jalratra.common.netcomm.proto.InstructionQtyType.UnknownInstructionQtyType) {
        output.WriteRawTag(112);
        output.WriteEnum((int) QtyType);
      }
      if (InstructionQty != 0L) {
        output.WriteRawTag(120);
        output.WriteInt64(InstructionQty);
      }
      if (InstructionAmount != 0D) {
        // Field 16 needs two tag bytes because 129 does not fit in seven bits. The low seven bits
        // give 1, which with the continuation bit is 129; then 129 >> 7 = 1.
        output.WriteRawTag(129, 1);
        output.WriteDouble(InstructionAmount);
      }
      if (OpenClose != global::com.cytatix.jalratra.common.netcomm.proto.OpenClose.UnknownOpenclose) {
        output.WriteRawTag(136, 1);
        output.WriteEnum((int) OpenClose);
      }
      if (HedgeFlag != global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag.UnknownHedgeFlag) {
        output.WriteRawTag(144, 1);
        output.WriteEnum((int) HedgeFlag);
      }
      if (HkOrderLotType != global::com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType.UnknownHkOrderLotType) {
        output.WriteRawTag(152, 1);
        output.WriteEnum((int) HkOrderLotType);
      }
      if (CreditPositionType != global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType) {
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) CreditPositionType);
      }
      if (IsCovered != false) {
        output.WriteRawTag(168, 1);
        output.WriteBool(IsCovered);
      }
      if (ExtraTradingType != global::com.cytatix.jalratra.common.netcomm.proto.ExtraTradingRequestType.UnknownTradingRequestType) {
        output.WriteRawTag(176, 1);
        output.WriteEnum((int) ExtraTradingType);
      }
      if (BlockTradeType != global::com.cytatix.jalratra.common.netcomm.proto.BlockTradeType.UnknownBlockTradeType) {
        output.WriteRawTag(184, 1);
        output.WriteEnum((int) BlockTradeType);
      }
      if (InstructionStatus != global::com.cytatix.jalratra.common.netcomm.proto.InstructionStatus.UnknownInstructionStatus) {
        output.WriteRawTag(192, 1);
        output.WriteEnum((int) InstructionStatus);
      }
      if (OrderTime != 0L) {
        output.WriteRawTag(200, 1);
        output.WriteInt64(OrderTime);
      }
      if (StartTime != 0L) {
        output.WriteRawTag(208, 1);
        output.WriteInt64(StartTime);
      }
      if (EndTime != 0L) {
        output.WriteRawTag(216, 1);
        output.WriteInt64(EndTime);
      }
      if (DispatcherId != 0) {
        output.WriteRawTag(224, 1);
        output.WriteInt32(DispatcherId);
      }
      if (TraderId != 0) {
        output.WriteRawTag(232, 1);
        output.WriteInt32(TraderId);
      }
      if (TransactTime != 0L) {
        output.WriteRawTag(240, 1);
        output.WriteInt64(TransactTime);
      }
      if (IsBasketOrder != false) {
        output.WriteRawTag(248, 1);
        output.WriteBool(IsBasketOrder);
      }
      if (Text.Length != 0) {
        // Tag 258 (32 << 3 | 2) encodes as 130, 2: the low seven bits are 2, which with the
        // continuation bit gives 130, and 258 >> 7 = 2.
        output.WriteRawTag(130, 2);
        output.WriteString(Text);
      }
      if (ContractId.Length != 0) {
        output.WriteRawTag(138, 2);
        output.WriteString(ContractId);
      }
      if (OrderType != global::com.cytatix.jalratra.common.netcomm.proto.OrdType.UnknownOrdType) {
        output.WriteRawTag(144, 2);
        output.WriteEnum((int) OrderType);
      }
      // Whether the nested message is present depends only on null, not on its contents. Field 35
      // uses tag 282, which encodes as 154, 2, and WriteMessage puts the nested byte length first.
      if (algoParams_ != null) {
        output.WriteRawTag(154, 2);
        output.WriteMessage(AlgoParams);
      }
      if (ClientIpMac.Length != 0) {
        output.WriteRawTag(162, 2);
        output.WriteString(ClientIpMac);
      }
      if (ClientName.Length != 0) {
        output.WriteRawTag(170, 2);
        output.WriteString(ClientName);
      }
      if (TraderIpMac.Length != 0) {
        output.WriteRawTag(178, 2);
        output.WriteString(TraderIpMac);
      }
      if (TraderName.Length != 0) {
        output.WriteRawTag(186, 2);
        output.WriteString(TraderName);
      }
      if (_unknownFields != null) {
        // Re-emits unparsed fields as collected, so they survive a read-then-write cycle.
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Must return exactly the number of bytes WriteTo emits, using the same default tests. A field
    /// costs 1 tag byte for numbers 1 to 15 or 2 tag bytes for 16 to 39, plus its value size. For
    /// example, with only SessionToken = 5 and Symbol "AB" set, field 1 costs 1 + 1 and field 9
    /// costs 1 + (1 length byte + 2), for a total of 6.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (SessionToken != 0) {
        // A negative int32 is sign-extended to ten varint bytes, so a negative value in any int
        // field costs 11 bytes here.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SessionToken);
      }
      if (ClientId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ClientId);
      }
      if (Account != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
      }
      if (ClientInstructionId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ClientInstructionId);
      }
      if (InstructionId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(InstructionId);
      }
      if (ClientBasketId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ClientBasketId);
      }
      if (BasketId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(BasketId);
      }
      if (ExDestination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ExDestination);
      }
      if (Symbol.Length != 0) {
        // ComputeStringSize counts the length prefix plus the UTF-8 bytes, so a one-character
        // ASCII symbol costs 1 + 1 + 1 = 3 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Symbol);
      }
      if (SecurityType != global::com.cytatix.jalratra.common.netcomm.proto.SecurityType.CommonStock) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) SecurityType);
      }
      if (Side != global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Side);
      }
      if (PriceType != global::com.cytatix.jalratra.common.netcomm.proto.InstructionPriceType.UnknownInstructionPriceType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) PriceType);
      }
      if (InstructionPrice != 0D) {
        // Doubles are fixed width: one tag byte plus 8 value bytes, whatever the value.
        size += 1 + 8;
      }
      if (QtyType != global::com.cytatix.jalratra.common.netcomm.proto.InstructionQtyType.UnknownInstructionQtyType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) QtyType);
      }
      if (InstructionQty != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(InstructionQty);
      }
      if (InstructionAmount != 0D) {
        // The same 8 fixed bytes, but field 16 needs a two-byte tag, hence 2 + 8 = 10.
        size += 2 + 8;
      }
      if (OpenClose != global::com.cytatix.jalratra.common.netcomm.proto.OpenClose.UnknownOpenclose) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) OpenClose);
      }
      if (HedgeFlag != global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag.UnknownHedgeFlag) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) HedgeFlag);
      }
      if (HkOrderLotType != global::com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType.UnknownHkOrderLotType) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) HkOrderLotType);
      }
      if (CreditPositionType != global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) CreditPositionType);
      }
      if (IsCovered != false) {
        // Two tag bytes plus the single byte that encodes true.
        size += 2 + 1;
      }
      if (ExtraTradingType != global::com.cytatix.jalratra.common.netcomm.proto.ExtraTradingRequestType.UnknownTradingRequestType) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) ExtraTradingType);
      }
      if (BlockTradeType != global::com.cytatix.jalratra.common.netcomm.proto.BlockTradeType.UnknownBlockTradeType) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) BlockTradeType);
      }
      if (InstructionStatus != global::com.cytatix.jalratra.common.netcomm.proto.InstructionStatus.UnknownInstructionStatus) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) InstructionStatus);
      }
      if (OrderTime != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(OrderTime);
      }
      if (StartTime != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(StartTime);
      }
      if (EndTime != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(EndTime);
      }
      if (DispatcherId != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(DispatcherId);
      }
      if (TraderId != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(TraderId);
      }
      if (TransactTime != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(TransactTime);
      }
      if (IsBasketOrder != false) {
        size += 2 + 1;
      }
      if (Text.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Text);
      }
      if (ContractId.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(ContractId);
      }
      if (OrderType != global::com.cytatix.jalratra.common.netcomm.proto.OrdType.UnknownOrdType) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) OrderType);
      }
      if (algoParams_ != null) {
        // ComputeMessageSize counts the nested length prefix as well as the nested message's own
        // size.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(AlgoParams);
      }
      if (ClientIpMac.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(ClientIpMac);
      }
      if (ClientName.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(ClientName);
      }
      if (TraderIpMac.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(TraderIpMac);
      }
      if (TraderName.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(TraderName);
      }
      if (_unknownFields != null) {
        // Adds the exact size of the stored unknown fields, which WriteTo re-emits unchanged.
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Copies in each field of other that differs from its default and leaves the rest of this
    /// message as it is; a null other is ignored. Because defaults are never copied, merging cannot
    /// clear a field: if this IsCovered is true and other IsCovered is false, the result stays
    /// true.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(InstructionOrder other) {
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
      if (other.ClientInstructionId != 0L) {
        ClientInstructionId = other.ClientInstructionId;
      }
      if (other.InstructionId != 0L) {
        InstructionId = other.InstructionId;
      }
      if (other.ClientBasketId != 0L) {
        ClientBasketId = other.ClientBasketId;
      }
      if (other.BasketId != 0L) {
        BasketId = other.BasketId;
      }
      if (other.ExDestination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        ExDestination = other.ExDestination;
      }
      // Strings are merged only when non-empty, so an empty string in other never blanks a symbol
      // already set here.
      if (other.Symbol.Length != 0) {
        Symbol = other.Symbol;
      }
      if (other.SecurityType != global::com.cytatix.jalratra.common.netcomm.proto.SecurityType.CommonStock) {
        SecurityType = other.SecurityType;
      }
      if (other.Side != global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) {
        Side = other.Side;
      }
      if (other.PriceType != global::com.cytatix.jalratra.common.netcomm.proto.InstructionPriceType.UnknownInstructionPriceType) {
        PriceType = other.PriceType;
      }
      // A price of 0.0 in other counts as unset and does not overwrite this message's price.
      if (other.InstructionPrice != 0D) {
        InstructionPrice = other.InstructionPrice;
      }
      if (other.QtyType != global::com.cytatix.jalratra.common.netcomm.proto.InstructionQtyType.UnknownInstructionQtyType) {
        QtyType = other.QtyType;
      }
      if (other.InstructionQty != 0L) {
        InstructionQty = other.InstructionQty;
      }
      if (other.InstructionAmount != 0D) {
        InstructionAmount = other.InstructionAmount;
      }
      if (other.OpenClose != global::com.cytatix.jalratra.common.netcomm.proto.OpenClose.UnknownOpenclose) {
        OpenClose = other.OpenClose;
      }
      if (other.HedgeFlag != global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag.UnknownHedgeFlag) {
        HedgeFlag = other.HedgeFlag;
      }
      if (other.HkOrderLotType != global::com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType.UnknownHkOrderLotType) {
        HkOrderLotType = other.HkOrderLotType;
      }
      if (other.CreditPositionType != global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType) {
        CreditPositionType = other.CreditPositionType;
      }
      if (other.IsCovered != false) {
        IsCovered = other.IsCovered;
      }
      if (other.ExtraTradingType != global::com.cytatix.jalratra.common.netcomm.proto.ExtraTradingRequestType.UnknownTradingRequestType) {
        ExtraTradingType = other.ExtraTradingType;
      }
      if (other.BlockTradeType != global::com.cytatix.jalratra.common.netcomm.proto.BlockTradeType.UnknownBlockTradeType) {
        BlockTradeType = other.BlockTradeType;
      }
      if (other.InstructionStatus != global::com.cytatix.jalratra.common.netcomm.proto.InstructionStatus.UnknownInstructionStatus) {
        InstructionStatus = other.InstructionStatus;
      }
      if (other.OrderTime != 0L) {
        OrderTime = other.OrderTime;
      }
      if (other.StartTime != 0L) {
        StartTime = other.StartTime;
      }
      if (other.EndTime != 0L) {
        EndTime = other.EndTime;
      }
      if (other.DispatcherId != 0) {
        DispatcherId = other.DispatcherId;
      }
      if (other.TraderId != 0) {
        TraderId = other.TraderId;
      }
      if (other.TransactTime != 0L) {
        TransactTime = other.TransactTime;
      }
      if (other.IsBasketOrder != false) {
        IsBasketOrder = other.IsBasketOrder;
      }
      if (other.Text.Length != 0) {
        Text = other.Text;
      }
      if (other.ContractId.Length != 0) {
        ContractId = other.ContractId;
      }
      if (other.OrderType != global::com.cytatix.jalratra.common.netcomm.proto.OrdType.UnknownOrdType) {
        OrderType = other.OrderType;
      }
      // Nested parameters are merged field by field rather than replaced. An empty AlgoParameters
      // is created first when this message has none, so the merge has a target.
      if (other.algoParams_ != null) {
        if (algoParams_ == null) {
          AlgoParams = new global::com.cytatix.jalratra.common.netcomm.proto.AlgoParameters();
        }
        AlgoParams.MergeFrom(other.AlgoParams);
      }
      if (other.ClientIpMac.Length != 0) {
        ClientIpMac = other.ClientIpMac;
      }
      if (other.ClientName.Length != 0) {
        ClientName = other.ClientName;
      }
      if (other.TraderIpMac.Length != 0) {
        TraderIpMac = other.TraderIpMac;
      }
      if (other.TraderName.Length != 0) {
        TraderName = other.TraderName;
      }
      // Unknown fields from other are added to this message's own unknown fields through the
      // library helper.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0, which marks the end of input, and assigns each
    /// recognized field. A scalar or string field that appears twice keeps its last value, while
    /// repeated occurrences of field 35 merge into one AlgoParams.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognized tags, including field numbers above 39, are stored whole in
            // _unknownFields instead of being dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          // Each case matches the whole tag, field number and wire type together, so field 1 is
          // accepted only as a varint (8). The same field sent with another wire type, such as tag
          // 10, falls to default.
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
            ClientInstructionId = input.ReadInt64();
            break;
          }
          case 40: {
            InstructionId = input.ReadInt64();
            break;
          }
          case 48: {
            ClientBasketId = input.ReadInt64();
            break;
          }
          case 56: {
            BasketId = input.ReadInt64();
            break;
          }
          case 64: {
            // Enum cases cast the integer read from input straight into the backing field with no
            // range check, so a number the enum does not name is kept as that number.
            exDestination_ = (global::com.cytatix.jalratra.common.netcomm.proto.ExDestination) input.ReadEnum();
            break;
          }
          case 74: {
            // String cases assign through the properties, so the setters' null check applies to
            // parsed values too.
            Symbol = input.ReadString();
            break;
          }
          case 80: {
            securityType_ = (global::com.cytatix.jalratra.common.netcomm.proto.SecurityType) input.ReadEnum();
            break;
          }
          case 88: {
            side_ = (global::com.cytatix.jalratra.common.netcomm.proto.Side) input.ReadEnum();
            break;
          }
          case 96: {
            priceType_ = (global::com.cytatix.jalratra.common.netcomm.proto.InstructionPriceType) input.ReadEnum();
            break;
          }
          case 105: {
            InstructionPrice = input.ReadDouble();
            break;
          }
          case 112: {
            qtyType_ = (global::com.cytatix.jalratra.common.netcomm.proto.InstructionQtyType) input.ReadEnum();
            break;
          }
          case 120: {
            InstructionQty = input.ReadInt64();
            break;
          }
          // Case 129 is the decoded value of the two tag bytes 129, 1 that WriteTo emits for field
          // 16; ReadTag returns the whole varint, not its first byte.
          case 129: {
            InstructionAmount = input.ReadDouble();
            break;
          }
          case 136: {
            openClose_ = (global::com.cytatix.jalratra.common.netcomm.proto.OpenClose) input.ReadEnum();
            break;
          }
          case 144: {
            hedgeFlag_ = (global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag) input.ReadEnum();
            break;
          }
          case 152: {
            hkOrderLotType_ = (global::com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType) input.ReadEnum();
            break;
          }
          case 160: {
            creditPositionType_ = (global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType) input.ReadEnum();
            break;
          }
          case 168: {
            IsCovered = input.ReadBool();
            break;
          }
          case 176: {
            extraTradingType_ = (global::com.cytatix.jalratra.common.netcomm.proto.ExtraTradingRequestType) input.ReadEnum();
            break;
          }
          case 184: {
            blockTradeType_ = (global::com.cytatix.jalratra.common.netcomm.proto.BlockTradeType) input.ReadEnum();
            break;
          }
          case 192: {
            instructionStatus_ = (global::com.cytatix.jalratra.common.netcomm.proto.InstructionStatus) input.ReadEnum();
            break;
          }
          case 200: {
            OrderTime = input.ReadInt64();
            break;
          }
          case 208: {
            StartTime = input.ReadInt64();
            break;
          }
          case 216: {
            EndTime = input.ReadInt64();
            break;
          }
          case 224: {
            DispatcherId = input.ReadInt32();
            break;
          }
          case 232: {
            TraderId = input.ReadInt32();
            break;
          }
          case 240: {
            TransactTime = input.ReadInt64();
            break;
          }
          case 248: {
            IsBasketOrder = input.ReadBool();
            break;
          }
          // 258 is the decoded tag for field 32 (32 << 3 | 2), matching the bytes 130, 2 written
          // by WriteTo.
          case 258: {
            Text = input.ReadString();
            break;
          }
          case 266: {
            ContractId = input.ReadString();
            break;
          }
          case 272: {
            orderType_ = (global::com.cytatix.jalratra.common.netcomm.proto.OrdType) input.ReadEnum();
            break;
          }
          // Creates AlgoParams only the first time field 35 is seen and then reads into it, so
          // several occurrences in one input build up one nested message.
          case 282: {
            if (algoParams_ == null) {
              algoParams_ = new global::com.cytatix.jalratra.common.netcomm.proto.AlgoParameters();
            }
            input.ReadMessage(algoParams_);
            break;
          }
          case 290: {
            ClientIpMac = input.ReadString();
            break;
          }
          case 298: {
            ClientName = input.ReadString();
            break;
          }
          case 306: {
            TraderIpMac = input.ReadString();
            break;
          }
          // Field 39 is the highest field this class knows: tag 314 = 39 << 3 | 2, the bytes 186,
          // 2 in WriteTo.
          case 314: {
            TraderName = input.ReadString();
            break;
          }
        }
      }
    }

  }

}

#endregion Messages
#endregion Designer generated code
