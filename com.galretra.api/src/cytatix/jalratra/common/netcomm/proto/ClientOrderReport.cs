/*
 * Holds an order report record of fifty-one numbered fields, one of them a nested AlgoParameters
 * message, and converts it to and from the protocol buffers binary format with the Google.Protobuf
 * runtime. Parser builds an empty instance and fills it through MergeFrom(CodedInputStream).
 * CalculateSize and WriteTo serialize it and must agree byte for byte. A field at its starting
 * value (zero, false, empty string, the Unknown enum member, or null AlgoParams) counts as absent:
 * it is not written, merged or hashed. Unrecognised tags survive in _unknownFields through
 * copying, merging, equality and writing.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {

  /// <summary>
  /// Sealed message type in which every field is a plain mutable backing variable behind a
  /// property. No member takes a lock, so threads sharing one instance must coordinate writes
  /// themselves. Equality is by value across all fields plus the unknown fields, so two reports
  /// decoded from identical bytes compare equal and hash alike.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClientOrderReport : pb::IMessage<ClientOrderReport> {
    /// <summary>
    /// Single shared parser behind the static Parser property. Its factory delegate calls the
    /// public parameterless constructor, so each parse starts from a fresh instance with every
    /// field at its default before MergeFrom(CodedInputStream) overwrites the fields that appear in
    /// the input.
    /// </summary>
    private static readonly pb::MessageParser<ClientOrderReport> _parser = new pb::MessageParser<ClientOrderReport>(() => new ClientOrderReport());
    /// <summary>
    /// Stays null until the reader meets a tag it has no case for; UnknownFieldSet.MergeFieldFrom
    /// creates it then. Null is a normal state here: WriteTo, CalculateSize and GetHashCode test
    /// for it before use, and Equals compares it with the static object.Equals.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Each constant gives the wire field number of the field declared under it. The raw tags in
    /// WriteTo and the case labels in MergeFrom(CodedInputStream) are literal numbers computed as
    /// (number &lt;&lt; 3) | wire type, not references to these constants. Renumbering a field
    /// therefore means changing those literals too, and any change breaks compatibility with peers
    /// still using the old number.
    /// </summary>
    public const int ClientIdFieldNumber = 1;
    private int clientId_;
    public const int AccountFieldNumber = 2;
    private int account_;
    public const int ClOrdIdFieldNumber = 3;
    private long clOrdId_;
    public const int OrderIdFieldNumber = 4;
    private long orderId_;
    public const int BasketIdFieldNumber = 5;
    private int basketId_;
    public const int ClientBasketIdFieldNumber = 6;
    private int clientBasketId_;
    public const int ParentOrderIdFieldNumber = 7;
    private long parentOrderId_;
    public const int SymbolFieldNumber = 8;
    /// <summary>
    /// Strings start as "" rather than null, and every string setter rejects null, so the methods
    /// below read .Length without a null check. An empty string cannot be told apart on the wire
    /// from a string that was never set, because neither is written.
    /// </summary>
    private string symbol_ = "";
    public const int OrderTimeFieldNumber = 9;
    private long orderTime_;
    public const int OrderStatusFieldNumber = 10;
    /// <summary>
    /// Each enum field starts at its Unknown member, and every method here treats that member as
    /// not set: WriteTo, CalculateSize, GetHashCode and MergeFrom(ClientOrderReport) all skip it. A
    /// receiver therefore cannot tell an explicitly sent Unknown value from an absent field.
    /// </summary>
    private com.cytatix.jalratra.common.netcomm.proto.OrdStatus orderStatus_ = com.cytatix.jalratra.common.netcomm.proto.OrdStatus.UnknownStatus;
    public const int OrderTypeFieldNumber = 11;
    private com.cytatix.jalratra.common.netcomm.proto.OrdType orderType_ = com.cytatix.jalratra.common.netcomm.proto.OrdType.UnknownOrdType;
    public const int ExDestinationFieldNumber = 12;
    private com.cytatix.jalratra.common.netcomm.proto.ExDestination exDestination_ = com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination;
    public const int SideFieldNumber = 13;
    private com.cytatix.jalratra.common.netcomm.proto.Side side_ = com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide;
    public const int OpenCloseFieldNumber = 14;
    private com.cytatix.jalratra.common.netcomm.proto.OpenClose openClose_ = com.cytatix.jalratra.common.netcomm.proto.OpenClose.UnknownOpenclose;
    public const int OrderQtyFieldNumber = 15;
    /// <summary>
    /// Doubles start at 0, and a value of exactly 0 is skipped when writing, so a report with
    /// OrderQty 0 sends no bytes for it. The check uses numeric !=, so -0.0 compares equal to 0 and
    /// is also omitted, while NaN is not equal to 0 and is written.
    /// </summary>
    private double orderQty_;
    public const int OrderPriceFieldNumber = 16;
    private double orderPrice_;
    public const int HkOrderLotTypeFieldNumber = 17;
    private com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType hkOrderLotType_ = com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType.UnknownHkOrderLotType;
    public const int CreditPositionTypeFieldNumber = 18;
    private com.cytatix.jalratra.common.netcomm.proto.CreditPositionType creditPositionType_ = com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType;
    public const int HedgeFlagFieldNumber = 19;
    private com.cytatix.jalratra.common.netcomm.proto.HedgeFlag hedgeFlag_ = com.cytatix.jalratra.common.netcomm.proto.HedgeFlag.UnknownHedgeFlag;
    public const int CumQtyFieldNumber = 20;
    private double cumQty_;
    public const int LeavesQtyFieldNumber = 21;
    private double leavesQty_;
    public const int TotalTradeAmountFieldNumber = 22;
    private double totalTradeAmount_;
    public const int TradingDayFieldNumber = 23;
    private int tradingDay_;
    public const int IsAlgoChildOrderFieldNumber = 24;
    /// <summary>
    /// Bools start false, and only true is ever written. For fields numbered 16 and up, such as
    /// this one, a true value costs 3 bytes: a two-byte tag plus the single varint byte 1.
    /// </summary>
    private bool isAlgoChildOrder_;
    public const int IsAlgoParentOrderFieldNumber = 25;
    private bool isAlgoParentOrder_;
    public const int TextFieldNumber = 26;
    private string text_ = "";
    public const int SourceFieldNumber = 27;
    private string source_ = "";
    public const int CounterAccountFieldNumber = 28;
    private int counterAccount_;
    public const int AlgoParamsFieldNumber = 29;
    /// <summary>
    /// The only reference-typed field besides the strings, and null means absent. Unlike the
    /// strings, it has no default object, so readers of AlgoParams must expect null. Both MergeFrom
    /// overloads create an instance on demand before merging into it.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.AlgoParameters algoParams_;
    public const int TransactTimeFieldNumber = 30;
    private long transactTime_;
    public const int ApproverIdFieldNumber = 31;
    private int approverId_;
    public const int ApprovalTimeFieldNumber = 32;
    private long approvalTime_;
    public const int ApprovalStatusFieldNumber = 33;
    private com.cytatix.jalratra.common.netcomm.proto.ApprovalStatus approvalStatus_ = com.cytatix.jalratra.common.netcomm.proto.ApprovalStatus.UnknownApprovalStatus;
    public const int AvgPriceFieldNumber = 34;
    private double avgPrice_;
    public const int CounterSeatNoFieldNumber = 35;
    private string counterSeatNo_ = "";
    public const int ContractNoFieldNumber = 36;
    private string contractNo_ = "";
    public const int LiquidityTypeFieldNumber = 37;
    private com.cytatix.jalratra.common.netcomm.proto.StockLiquidityType liquidityType_ = com.cytatix.jalratra.common.netcomm.proto.StockLiquidityType.UnknownStockLiquidityType;
    public const int ContactNameFieldNumber = 38;
    private string contactName_ = "";
    public const int ContactPhoneFieldNumber = 39;
    private string contactPhone_ = "";
    public const int CommentFieldNumber = 40;
    private string comment_ = "";
    public const int IsCoveredFieldNumber = 41;
    private bool isCovered_;
    public const int Leg2SymbolFieldNumber = 42;
    private string leg2Symbol_ = "";
    public const int ExecTypeFieldNumber = 43;
    private com.cytatix.jalratra.common.netcomm.proto.ExecType execType_ = com.cytatix.jalratra.common.netcomm.proto.ExecType.Unknown;
    public const int StrategyIdFieldNumber = 44;
    private string strategyId_ = "";
    public const int ExtraTradingTypeFieldNumber = 45;
    private com.cytatix.jalratra.common.netcomm.proto.ExtraTradingRequestType extraTradingType_ = com.cytatix.jalratra.common.netcomm.proto.ExtraTradingRequestType.UnknownTradingRequestType;
    public const int BlockTradeTypeFieldNumber = 46;
    private com.cytatix.jalratra.common.netcomm.proto.BlockTradeType blockTradeType_ = com.cytatix.jalratra.common.netcomm.proto.BlockTradeType.UnknownBlockTradeType;
    public const int ContractIdFieldNumber = 47;
    private string contractId_ = "";
    public const int InstructionIdFieldNumber = 48;
    private long instructionId_;
    public const int IsStrategyOrderFieldNumber = 49;
    private bool isStrategyOrder_;
    public const int StrategyTypeFieldNumber = 50;
    private com.cytatix.jalratra.common.netcomm.proto.StrategyType strategyType_ = com.cytatix.jalratra.common.netcomm.proto.StrategyType.UnknownArbitrageStrategy;
    public const int StrategyLegIdFieldNumber = 51;
    private string strategyLegId_ = "";

    /// <summary>
    /// Entry point for decoding: the ParseFrom methods on the returned parser produce a new report
    /// each call. It is the one shared _parser instance, which keeps no per-call state.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ClientOrderReport> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Takes this type's reflection descriptor from position 47 of the message list in
      // QueryReflection.Descriptor. The index must stay in step with the order of messages in that
      // descriptor; otherwise reflection and JsonFormatter output would describe a different
      // message.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryReflection.Descriptor.MessageTypes[47]; }
    }

    /// <summary>
    /// Explicit IMessage implementation, so callers holding only the interface get the same static
    /// descriptor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ClientOrderReport() {
    }

    /// <summary>
    /// Copy constructor used by Clone. Value-type fields and strings are assigned directly, which
    /// is a full copy because strings are immutable. Only AlgoParams and the unknown-field set are
    /// reference types, and both are cloned rather than shared, so later edits to either report do
    /// not reach those parts of the other.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ClientOrderReport(ClientOrderReport other) : this() {
      clientId_ = other.clientId_;
      account_ = other.account_;
      clOrdId_ = other.clOrdId_;
      orderId_ = other.orderId_;
      basketId_ = other.basketId_;
      clientBasketId_ = other.clientBasketId_;
      parentOrderId_ = other.parentOrderId_;
      symbol_ = other.symbol_;
      orderTime_ = other.orderTime_;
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
      text_ = other.text_;
      source_ = other.source_;
      counterAccount_ = other.counterAccount_;
      // The null test reads other.algoParams_ while the clone reads other.AlgoParams; both are the
      // same reference. A null source leaves this copy null rather than creating an empty message,
      // which keeps the field's absent state.
      AlgoParams = other.algoParams_ != null ? other.AlgoParams.Clone() : null;
      transactTime_ = other.transactTime_;
      approverId_ = other.approverId_;
      approvalTime_ = other.approvalTime_;
      approvalStatus_ = other.approvalStatus_;
      avgPrice_ = other.avgPrice_;
      counterSeatNo_ = other.counterSeatNo_;
      contractNo_ = other.contractNo_;
      liquidityType_ = other.liquidityType_;
      contactName_ = other.contactName_;
      contactPhone_ = other.contactPhone_;
      comment_ = other.comment_;
      isCovered_ = other.isCovered_;
      leg2Symbol_ = other.leg2Symbol_;
      execType_ = other.execType_;
      strategyId_ = other.strategyId_;
      extraTradingType_ = other.extraTradingType_;
      blockTradeType_ = other.blockTradeType_;
      contractId_ = other.contractId_;
      instructionId_ = other.instructionId_;
      isStrategyOrder_ = other.isStrategyOrder_;
      strategyType_ = other.strategyType_;
      strategyLegId_ = other.strategyLegId_;
      // Clones the unknown-field set so that tags the source could not decode are still written
      // out when the copy is serialized. A source with no unknown fields yields null here.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    /// <summary>
    /// Returns a new, independent report through the copy constructor. IMessage&lt;T&gt; requires
    /// this method through IDeepCloneable&lt;T&gt;.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ClientOrderReport Clone() {
      return new ClientOrderReport(this);
    }

    /// <summary>
    /// Any int is accepted, including negatives. A negative value costs ten bytes on the wire
    /// because WriteInt32 sign-extends it to 64 bits: -1 takes 10 bytes plus the tag, while 300
    /// takes 2 and 5 takes 1.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int ClientId {
      get { return clientId_; }
      set {
        clientId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Account {
      get { return account_; }
      set {
        account_ = value;
      }
    }

    /// <summary>
    /// Int64 values are written as varints of 1 to 10 bytes, seven bits per byte. For example, 1
    /// costs 1 byte, while a value near 2^40 needs 41 bits and so costs 6 bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long ClOrdId {
      get { return clOrdId_; }
      set {
        clOrdId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long OrderId {
      get { return orderId_; }
      set {
        orderId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int BasketId {
      get { return basketId_; }
      set {
        basketId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int ClientBasketId {
      get { return clientBasketId_; }
      set {
        clientBasketId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long ParentOrderId {
      get { return parentOrderId_; }
      set {
        parentOrderId_ = value;
      }
    }

    /// <summary>
    /// String property whose setter, like every string setter in this class, goes through
    /// ProtoPreconditions.CheckNotNull.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Symbol {
      get { return symbol_; }
      set {
        // CheckNotNull throws ArgumentNullException for null and otherwise returns the value
        // unchanged, so only a non-null string is ever stored. This is what lets GetHashCode,
        // WriteTo, CalculateSize and MergeFrom call .Length on every string field without a guard.
        // To clear the field, assign "".
        symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long OrderTime {
      get { return orderTime_; }
      set {
        orderTime_ = value;
      }
    }

    /// <summary>
    /// Enum setters do no range check. Any integer cast to the enum type is stored and later
    /// written with WriteEnum, so a value that this build has no member for still round-trips
    /// unchanged.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public com.cytatix.jalratra.common.netcomm.proto.OrdStatus OrderStatus {
      get { return orderStatus_; }
      set {
        orderStatus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public com.cytatix.jalratra.common.netcomm.proto.OrdType OrderType {
      get { return orderType_; }
      set {
        orderType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public com.cytatix.jalratra.common.netcomm.proto.ExDestination ExDestination {
      get { return exDestination_; }
      set {
        exDestination_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public com.cytatix.jalratra.common.netcomm.proto.Side Side {
      get { return side_; }
      set {
        side_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public com.cytatix.jalratra.common.netcomm.proto.OpenClose OpenClose {
      get { return openClose_; }
      set {
        openClose_ = value;
      }
    }

    /// <summary>
    /// Stored as a fixed 64-bit double, so every non-zero value costs 9 bytes (a one-byte tag plus
    /// 8) whatever its magnitude; 0.5 costs the same as 1e300.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double OrderQty {
      get { return orderQty_; }
      set {
        orderQty_ = value;
      }
    }

    /// <summary>
    /// Field 16 is the first whose tag needs two bytes, so a non-zero OrderPrice costs 10 bytes,
    /// one more than OrderQty.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double OrderPrice {
      get { return orderPrice_; }
      set {
        orderPrice_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType HkOrderLotType {
      get { return hkOrderLotType_; }
      set {
        hkOrderLotType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public com.cytatix.jalratra.common.netcomm.proto.CreditPositionType CreditPositionType {
      get { return creditPositionType_; }
      set {
        creditPositionType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public com.cytatix.jalratra.common.netcomm.proto.HedgeFlag HedgeFlag {
      get { return hedgeFlag_; }
      set {
        hedgeFlag_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double CumQty {
      get { return cumQty_; }
      set {
        cumQty_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double LeavesQty {
      get { return leavesQty_; }
      set {
        leavesQty_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double TotalTradeAmount {
      get { return totalTradeAmount_; }
      set {
        totalTradeAmount_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int TradingDay {
      get { return tradingDay_; }
      set {
        tradingDay_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsAlgoChildOrder {
      get { return isAlgoChildOrder_; }
      set {
        isAlgoChildOrder_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsAlgoParentOrder {
      get { return isAlgoParentOrder_; }
      set {
        isAlgoParentOrder_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Text {
      get { return text_; }
      set {
        text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Source {
      get { return source_; }
      set {
        source_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CounterAccount {
      get { return counterAccount_; }
      set {
        counterAccount_ = value;
      }
    }

    /// <summary>
    /// The setter stores the reference as given, so the caller and this report share one
    /// AlgoParameters object afterwards, and changes made through either are seen by both. Null is
    /// accepted and marks the field absent. Assign a Clone() if the two must stay independent.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::com.cytatix.jalratra.common.netcomm.proto.AlgoParameters AlgoParams {
      get { return algoParams_; }
      set {
        algoParams_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long TransactTime {
      get { return transactTime_; }
      set {
        transactTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int ApproverId {
      get { return approverId_; }
      set {
        approverId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long ApprovalTime {
      get { return approvalTime_; }
      set {
        approvalTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public com.cytatix.jalratra.common.netcomm.proto.ApprovalStatus ApprovalStatus {
      get { return approvalStatus_; }
      set {
        approvalStatus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double AvgPrice {
      get { return avgPrice_; }
      set {
        avgPrice_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string CounterSeatNo {
      get { return counterSeatNo_; }
      set {
        counterSeatNo_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string ContractNo {
      get { return contractNo_; }
      set {
        contractNo_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public com.cytatix.jalratra.common.netcomm.proto.StockLiquidityType LiquidityType {
      get { return liquidityType_; }
      set {
        liquidityType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string ContactName {
      get { return contactName_; }
      set {
        contactName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string ContactPhone {
      get { return contactPhone_; }
      set {
        contactPhone_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Comment {
      get { return comment_; }
      set {
        comment_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsCovered {
      get { return isCovered_; }
      set {
        isCovered_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Leg2Symbol {
      get { return leg2Symbol_; }
      set {
        leg2Symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public com.cytatix.jalratra.common.netcomm.proto.ExecType ExecType {
      get { return execType_; }
      set {
        execType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string StrategyId {
      get { return strategyId_; }
      set {
        strategyId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public com.cytatix.jalratra.common.netcomm.proto.ExtraTradingRequestType ExtraTradingType {
      get { return extraTradingType_; }
      set {
        extraTradingType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public com.cytatix.jalratra.common.netcomm.proto.BlockTradeType BlockTradeType {
      get { return blockTradeType_; }
      set {
        blockTradeType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string ContractId {
      get { return contractId_; }
      set {
        contractId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long InstructionId {
      get { return instructionId_; }
      set {
        instructionId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsStrategyOrder {
      get { return isStrategyOrder_; }
      set {
        isStrategyOrder_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public com.cytatix.jalratra.common.netcomm.proto.StrategyType StrategyType {
      get { return strategyType_; }
      set {
        strategyType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string StrategyLegId {
      get { return strategyLegId_; }
      set {
        strategyLegId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// Casts with as, so an argument of any other type becomes null and the typed overload returns
    /// false.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as ClientOrderReport);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(ClientOrderReport other) {
      // Null never equals an instance. The same reference returns true at once, without comparing
      // fields.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared in declaration order, and the first mismatch returns false. Defaults
      // are compared like any other value, so a report with Account set to 0 equals one where
      // Account was never touched.
      if (ClientId != other.ClientId) return false;
      if (Account != other.Account) return false;
      if (ClOrdId != other.ClOrdId) return false;
      if (OrderId != other.OrderId) return false;
      if (BasketId != other.BasketId) return false;
      if (ClientBasketId != other.ClientBasketId) return false;
      if (ParentOrderId != other.ParentOrderId) return false;
      // String != in C# compares characters ordinally, so values that differ only in case, such as
      // "abc" and "ABC", are unequal.
      if (Symbol != other.Symbol) return false;
      if (OrderTime != other.OrderTime) return false;
      if (OrderStatus != other.OrderStatus) return false;
      if (OrderType != other.OrderType) return false;
      if (ExDestination != other.ExDestination) return false;
      if (Side != other.Side) return false;
      if (OpenClose != other.OpenClose) return false;
      // Doubles are compared by their 64-bit patterns, not numerically. NaN equals NaN when the
      // bits match, while 0.0 and -0.0 are unequal even though == treats them as equal. This keeps
      // Equals consistent with the bitwise hash used in GetHashCode.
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
      if (Text != other.Text) return false;
      if (Source != other.Source) return false;
      if (CounterAccount != other.CounterAccount) return false;
      // The static object.Equals treats two nulls as equal and null against non-null as unequal.
      // Otherwise it calls Equals on the first AlgoParams.
      if (!object.Equals(AlgoParams, other.AlgoParams)) return false;
      if (TransactTime != other.TransactTime) return false;
      if (ApproverId != other.ApproverId) return false;
      if (ApprovalTime != other.ApprovalTime) return false;
      if (ApprovalStatus != other.ApprovalStatus) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(AvgPrice, other.AvgPrice)) return false;
      if (CounterSeatNo != other.CounterSeatNo) return false;
      if (ContractNo != other.ContractNo) return false;
      if (LiquidityType != other.LiquidityType) return false;
      if (ContactName != other.ContactName) return false;
      if (ContactPhone != other.ContactPhone) return false;
      if (Comment != other.Comment) return false;
      if (IsCovered != other.IsCovered) return false;
      if (Leg2Symbol != other.Leg2Symbol) return false;
      if (ExecType != other.ExecType) return false;
      if (StrategyId != other.StrategyId) return false;
      if (ExtraTradingType != other.ExtraTradingType) return false;
      if (BlockTradeType != other.BlockTradeType) return false;
      if (ContractId != other.ContractId) return false;
      if (InstructionId != other.InstructionId) return false;
      if (IsStrategyOrder != other.IsStrategyOrder) return false;
      if (StrategyType != other.StrategyType) return false;
      if (StrategyLegId != other.StrategyLegId) return false;
      // Either set may be null, hence the static object.Equals. Two reports that never met an
      // unknown tag both hold null and compare equal here.
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Starts at 1 and XORs in the hash of each field that is not at its default, so default fields
    /// add nothing and a fresh report hashes to 1. XOR cancels equal contributions: ClientId 5 and
    /// Account 5 each add 5, because an int hashes to itself, and the result returns to 1. Such
    /// collisions only slow hashed lookups, since Equals still decides equality.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (Account != 0) hash ^= Account.GetHashCode();
      // Int64.GetHashCode XORs the upper and lower 32 bits, so 1L and 1L << 32 both hash to 1.
      if (ClOrdId != 0L) hash ^= ClOrdId.GetHashCode();
      if (OrderId != 0L) hash ^= OrderId.GetHashCode();
      if (BasketId != 0) hash ^= BasketId.GetHashCode();
      if (ClientBasketId != 0) hash ^= ClientBasketId.GetHashCode();
      if (ParentOrderId != 0L) hash ^= ParentOrderId.GetHashCode();
      // Skipping empty strings matches Equals, because an empty string only equals another empty
      // string. On runtimes that randomize string hashing, this value can differ between
      // processes, so it must not be stored or sent.
      if (Symbol.Length != 0) hash ^= Symbol.GetHashCode();
      if (OrderTime != 0L) hash ^= OrderTime.GetHashCode();
      if (OrderStatus != global::com.cytatix.jalratra.common.netcomm.proto.OrdStatus.UnknownStatus) hash ^= OrderStatus.GetHashCode();
      if (OrderType != global::com.cytatix.jalratra.common.netcomm.proto.OrdType.UnknownOrdType) hash ^= OrderType.GetHashCode();
      if (ExDestination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) hash ^= ExDestination.GetHashCode();
      if (Side != global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) hash ^= Side.GetHashCode();
      if (OpenClose != global::com.cytatix.jalratra.common.netcomm.proto.OpenClose.UnknownOpenclose) hash ^= OpenClose.GetHashCode();
      // Uses the bitwise comparer's hash, so values that Equals treats as equal (same bit pattern)
      // always hash alike. The != 0D guard also skips -0.0. That stays consistent: 0.0 and -0.0
      // simply share a hash while Equals still tells them apart.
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
      if (Text.Length != 0) hash ^= Text.GetHashCode();
      if (Source.Length != 0) hash ^= Source.GetHashCode();
      if (CounterAccount != 0) hash ^= CounterAccount.GetHashCode();
      // Tests the backing field, so an absent AlgoParams adds nothing. A present but empty one
      // still contributes its own hash, which matches Equals telling null apart from an empty
      // message.
      if (algoParams_ != null) hash ^= AlgoParams.GetHashCode();
      if (TransactTime != 0L) hash ^= TransactTime.GetHashCode();
      if (ApproverId != 0) hash ^= ApproverId.GetHashCode();
      if (ApprovalTime != 0L) hash ^= ApprovalTime.GetHashCode();
      if (ApprovalStatus != global::com.cytatix.jalratra.common.netcomm.proto.ApprovalStatus.UnknownApprovalStatus) hash ^= ApprovalStatus.GetHashCode();
      if (AvgPrice != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(AvgPrice);
      if (CounterSeatNo.Length != 0) hash ^= CounterSeatNo.GetHashCode();
      if (ContractNo.Length != 0) hash ^= ContractNo.GetHashCode();
      if (LiquidityType != global::com.cytatix.jalratra.common.netcomm.proto.StockLiquidityType.UnknownStockLiquidityType) hash ^= LiquidityType.GetHashCode();
      if (ContactName.Length != 0) hash ^= ContactName.GetHashCode();
      if (ContactPhone.Length != 0) hash ^= ContactPhone.GetHashCode();
      if (Comment.Length != 0) hash ^= Comment.GetHashCode();
      if (IsCovered != false) hash ^= IsCovered.GetHashCode();
      if (Leg2Symbol.Length != 0) hash ^= Leg2Symbol.GetHashCode();
      if (ExecType != global::com.cytatix.jalratra.common.netcomm.proto.ExecType.Unknown) hash ^= ExecType.GetHashCode();
      if (StrategyId.Length != 0) hash ^= StrategyId.GetHashCode();
      if (ExtraTradingType != global::com.cytatix.jalratra.common.netcomm.proto.ExtraTradingRequestType.UnknownTradingRequestType) hash ^= ExtraTradingType.GetHashCode();
      if (BlockTradeType != global::com.cytatix.jalratra.common.netcomm.proto.BlockTradeType.UnknownBlockTradeType) hash ^= BlockTradeType.GetHashCode();
      if (ContractId.Length != 0) hash ^= ContractId.GetHashCode();
      if (InstructionId != 0L) hash ^= InstructionId.GetHashCode();
      if (IsStrategyOrder != false) hash ^= IsStrategyOrder.GetHashCode();
      if (StrategyType != global::com.cytatix.jalratra.common.netcomm.proto.StrategyType.UnknownArbitrageStrategy) hash ^= StrategyType.GetHashCode();
      if (StrategyLegId.Length != 0) hash ^= StrategyLegId.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    /// <summary>
    /// Renders the report as JSON text through JsonFormatter.ToDiagnosticString, which walks the
    /// fields using Descriptor. The output is for reading, not for the binary exchange that WriteTo
    /// performs.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes each present field as its tag followed by its value, in ascending field-number order,
    /// then any unknown fields. Each tag is the varint bytes of (field &lt;&lt; 3) | wire type,
    /// where wire type 0 is a varint, 1 is fixed 64-bit and 2 is length-delimited. The total
    /// written must equal what CalculateSize returns, because callers size buffers with it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ClientId != 0) {
        // Tag 8 is field 1 with wire type 0: (1 << 3) | 0.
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
      if (BasketId != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(BasketId);
      }
      if (ClientBasketId != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(ClientBasketId);
      }
      if (ParentOrderId != 0L) {
        output.WriteRawTag(56);
        output.WriteInt64(ParentOrderId);
      }
      if (Symbol.Length != 0) {
        // 66 = (8 << 3) | 2, a length-delimited field. WriteString emits the UTF-8 byte count as a
        // varint and then the bytes.
        output.WriteRawTag(66);
        output.WriteString(Symbol);
      }
      if (OrderTime != 0L) {
        output.WriteRawTag(72);
        output.WriteInt64(OrderTime);
      }
      if (OrderStatus != global::com.cytatix.jalratra.common.netcomm.proto.OrdStatus.UnknownStatus) {
        output.WriteRawTag(80);
        output.WriteEnum((int) OrderStatus);
      }
      if (OrderType != global::com.cytatix.jalratra.common.netcomm.proto.OrdType.UnknownOrdType) {
        output.WriteRawTag(88);
        output.WriteEnum((int) OrderType);
      }
      if (ExDestination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        output.WriteRawTag(96);
        output.WriteEnum((int) ExDestination);
      }
      if (Side != global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) {
        output.WriteRawTag(104);
        output.WriteEnum((int) Side);
      }
      if (OpenClose != global::com.cytatix.jalratra.common.netcomm.proto.OpenClose.UnknownOpenclose) {
        output.WriteRawTag(112);
        output.WriteEnum((int) OpenClose);
      }
      if (OrderQty != 0D) {
        // 121 = (15 << 3) | 1, fixed 64-bit. The double's 8 bytes follow in little-endian order.
        output.WriteRawTag(121);
        output.WriteDouble(OrderQty);
      }
      if (OrderPrice != 0D) {
        // From field 16 on, the tag no longer fits in 7 bits and takes two varint bytes. The first
        // byte 129 has the continuation bit set and carries 1; the second byte 1 adds 1 × 128. The
        // tag is therefore 129 = (16 << 3) | 1.
        output.WriteRawTag(129, 1);
        output.WriteDouble(OrderPrice);
      }
      if (HkOrderLotType != global::com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType.UnknownHkOrderLotType) {
        // Bytes 136 and 1 decode to 8 + 128 = 136 = (17 << 3) | 0, a varint enum.
        output.WriteRawTag(136, 1);
        output.WriteEnum((int) HkOrderLotType);
      }
      if (CreditPositionType != global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType) {
        output.WriteRawTag(144, 1);
        output.WriteEnum((int) CreditPositionType);
      }
      if (HedgeFlag != global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag.UnknownHedgeFlag) {
        output.WriteRawTag(152, 1);
        output.WriteEnum((int) HedgeFlag);
      }
      if (CumQty != 0D) {
        output.WriteRawTag(161, 1);
        output.WriteDouble(CumQty);
      }
      if (LeavesQty != 0D) {
        output.WriteRawTag(169, 1);
        output.WriteDouble(LeavesQty);
      }
      if (TotalTradeAmount != 0D) {
        output.WriteRawTag(177, 1);
        output.WriteDouble(TotalTradeAmount);
      }
      if (TradingDay != 0) {
        output.WriteRawTag(184, 1);
        output.WriteInt32(TradingDay);
      }
      if (IsAlgoChildOrder != false) {
        output.WriteRawTag(192, 1);
        output.WriteBool(IsAlgoChildOrder);
      }
      if (IsAlgoParentOrder != false) {
        output.WriteRawTag(200, 1);
        output.WriteBool(IsAlgoParentOrder);
      }
      if (Text.Length != 0) {
        output.WriteRawTag(210, 1);
        output.WriteString(Text);
      }
      if (Source.Length != 0) {
        output.WriteRawTag(218, 1);
        output.WriteString(Source);
      }
      if (CounterAccount != 0) {
        output.WriteRawTag(224, 1);
        output.WriteInt32(CounterAccount);
      }
      if (algoParams_ != null) {
        // Bytes 234 and 1 give 106 + 128 = 234 = (29 << 3) | 2. WriteMessage writes AlgoParams'
        // size as a length prefix and then its contents, so an empty but non-null AlgoParams still
        // costs 3 bytes: two tag bytes and a zero length.
        output.WriteRawTag(234, 1);
        output.WriteMessage(AlgoParams);
      }
      if (TransactTime != 0L) {
        output.WriteRawTag(240, 1);
        output.WriteInt64(TransactTime);
      }
      if (ApproverId != 0) {
        output.WriteRawTag(248, 1);
        output.WriteInt32(ApproverId);
      }
      if (ApprovalTime != 0L) {
        // A second byte of 2 adds 2 × 128, so bytes 128 and 2 give 0 + 256 = 256 = (32 << 3) | 0.
        output.WriteRawTag(128, 2);
        output.WriteInt64(ApprovalTime);
      }
      if (ApprovalStatus != global::com.cytatix.jalratra.common.netcomm.proto.ApprovalStatus.UnknownApprovalStatus) {
        output.WriteRawTag(136, 2);
        output.WriteEnum((int) ApprovalStatus);
      }
      if (AvgPrice != 0D) {
        output.WriteRawTag(145, 2);
        output.WriteDouble(AvgPrice);
      }
      if (CounterSeatNo.Length != 0) {
        output.WriteRawTag(154, 2);
        output.WriteString(CounterSeatNo);
      }
      if (ContractNo.Length != 0) {
        output.WriteRawTag(162, 2);
        output.WriteString(ContractNo);
      }
      if (LiquidityType != global::com.cytatix.jalratra.common.netcomm.proto.StockLiquidityType.UnknownStockLiquidityType) {
        output.WriteRawTag(168, 2);
        output.WriteEnum((int) LiquidityType);
      }
      if (ContactName.Length != 0) {
        output.WriteRawTag(178, 2);
        output.WriteString(ContactName);
      }
      if (ContactPhone.Length != 0) {
        output.WriteRawTag(186, 2);
        output.WriteString(ContactPhone);
      }
      if (Comment.Length != 0) {
        output.WriteRawTag(194, 2);
        output.WriteString(Comment);
      }
      if (IsCovered != false) {
        output.WriteRawTag(200, 2);
        output.WriteBool(IsCovered);
      }
      if (Leg2Symbol.Length != 0) {
        output.WriteRawTag(210, 2);
        output.WriteString(Leg2Symbol);
      }
      if (ExecType != global::com.cytatix.jalratra.common.netcomm.proto.ExecType.Unknown) {
        output.WriteRawTag(216, 2);
        output.WriteEnum((int) ExecType);
      }
      if (StrategyId.Length != 0) {
        output.WriteRawTag(226, 2);
        output.WriteString(StrategyId);
      }
      if (ExtraTradingType != global::com.cytatix.jalratra.common.netcomm.proto.ExtraTradingRequestType.UnknownTradingRequestType) {
        output.WriteRawTag(232, 2);
        output.WriteEnum((int) ExtraTradingType);
      }
      if (BlockTradeType != global::com.cytatix.jalratra.common.netcomm.proto.BlockTradeType.UnknownBlockTradeType) {
        output.WriteRawTag(240, 2);
        output.WriteEnum((int) BlockTradeType);
      }
      if (ContractId.Length != 0) {
        output.WriteRawTag(250, 2);
        output.WriteString(ContractId);
      }
      if (InstructionId != 0L) {
        // Bytes 128 and 3 decode to 384 = (48 << 3) | 0, the first tag here whose second byte is
        // 3.
        output.WriteRawTag(128, 3);
        output.WriteInt64(InstructionId);
      }
      if (IsStrategyOrder != false) {
        output.WriteRawTag(136, 3);
        output.WriteBool(IsStrategyOrder);
      }
      if (StrategyType != global::com.cytatix.jalratra.common.netcomm.proto.StrategyType.UnknownArbitrageStrategy) {
        output.WriteRawTag(144, 3);
        output.WriteEnum((int) StrategyType);
      }
      if (StrategyLegId.Length != 0) {
        // Bytes 154 and 3 decode to 26 + 384 = 410 = (51 << 3) | 2, the highest field number in
        // this message. MergeFrom(CodedInputStream) matches it as case 410.
        output.WriteRawTag(154, 3);
        output.WriteString(StrategyLegId);
      }
      if (_unknownFields != null) {
        // Unknown fields go last, after all known ones. A receiver that knows those field numbers
        // still decodes them, because protobuf readers accept fields in any order.
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Sums, for every field WriteTo would emit, the tag length plus the encoded value length,
    /// under the same skip conditions. Tags for fields 1 to 15 take 1 byte and fields 16 to 51 take
    /// 2, which is why the constant changes from 1 to 2 at OrderPrice. Example: a report holding
    /// only ClientId 300 and Symbol "AB" is (1 + 2) + (1 + 1 + 2) = 7 bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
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
      if (BasketId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BasketId);
      }
      if (ClientBasketId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ClientBasketId);
      }
      if (ParentOrderId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ParentOrderId);
      }
      if (Symbol.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Symbol);
      }
      if (OrderTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(OrderTime);
      }
      if (OrderStatus != global::com.cytatix.jalratra.common.netcomm.proto.OrdStatus.UnknownStatus) {
        // ComputeEnumSize sizes the value as an int32 varint, so enum numbers 0 to 127 cost 1 byte
        // and a negative number costs 10.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) OrderStatus);
      }
      if (OrderType != global::com.cytatix.jalratra.common.netcomm.proto.OrdType.UnknownOrdType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) OrderType);
      }
      if (ExDestination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ExDestination);
      }
      if (Side != global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Side);
      }
      if (OpenClose != global::com.cytatix.jalratra.common.netcomm.proto.OpenClose.UnknownOpenclose) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) OpenClose);
      }
      if (OrderQty != 0D) {
        // Doubles have no varint form and always take 8 value bytes, so the size is a constant
        // with no call.
        size += 1 + 8;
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
        // A true bool is the varint 1, which is one byte after the two-byte tag.
        size += 2 + 1;
      }
      if (IsAlgoParentOrder != false) {
        size += 2 + 1;
      }
      if (Text.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Text);
      }
      if (Source.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Source);
      }
      if (CounterAccount != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(CounterAccount);
      }
      if (algoParams_ != null) {
        // ComputeMessageSize counts AlgoParams' own encoded size plus the varint length prefix
        // that WriteMessage puts in front of it.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(AlgoParams);
      }
      if (TransactTime != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(TransactTime);
      }
      if (ApproverId != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(ApproverId);
      }
      if (ApprovalTime != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(ApprovalTime);
      }
      if (ApprovalStatus != global::com.cytatix.jalratra.common.netcomm.proto.ApprovalStatus.UnknownApprovalStatus) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) ApprovalStatus);
      }
      if (AvgPrice != 0D) {
        size += 2 + 8;
      }
      if (CounterSeatNo.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(CounterSeatNo);
      }
      if (ContractNo.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(ContractNo);
      }
      if (LiquidityType != global::com.cytatix.jalratra.common.netcomm.proto.StockLiquidityType.UnknownStockLiquidityType) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) LiquidityType);
      }
      if (ContactName.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(ContactName);
      }
      if (ContactPhone.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(ContactPhone);
      }
      if (Comment.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Comment);
      }
      if (IsCovered != false) {
        size += 2 + 1;
      }
      if (Leg2Symbol.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Leg2Symbol);
      }
      if (ExecType != global::com.cytatix.jalratra.common.netcomm.proto.ExecType.Unknown) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) ExecType);
      }
      if (StrategyId.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(StrategyId);
      }
      if (ExtraTradingType != global::com.cytatix.jalratra.common.netcomm.proto.ExtraTradingRequestType.UnknownTradingRequestType) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) ExtraTradingType);
      }
      if (BlockTradeType != global::com.cytatix.jalratra.common.netcomm.proto.BlockTradeType.UnknownBlockTradeType) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) BlockTradeType);
      }
      if (ContractId.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(ContractId);
      }
      if (InstructionId != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(InstructionId);
      }
      if (IsStrategyOrder != false) {
        size += 2 + 1;
      }
      if (StrategyType != global::com.cytatix.jalratra.common.netcomm.proto.StrategyType.UnknownArbitrageStrategy) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) StrategyType);
      }
      if (StrategyLegId.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(StrategyLegId);
      }
      if (_unknownFields != null) {
        // The unknown set reports its own encoded size, including each stored tag, so no tag bytes
        // are added here.
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Merges another report into this one field by field. Each field of other that is not at its
    /// default overwrites this one, and defaults never clear a value already here. Example: with
    /// this Symbol "AB", an other Symbol of "" leaves "AB", while "CD" replaces it. A null other
    /// changes nothing.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(ClientOrderReport other) {
      if (other == null) {
        return;
      }
      // Only exactly 0 is skipped, so a negative value such as -3 in other does overwrite this
      // ClientId.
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
      if (other.BasketId != 0) {
        BasketId = other.BasketId;
      }
      if (other.ClientBasketId != 0) {
        ClientBasketId = other.ClientBasketId;
      }
      if (other.ParentOrderId != 0L) {
        ParentOrderId = other.ParentOrderId;
      }
      if (other.Symbol.Length != 0) {
        Symbol = other.Symbol;
      }
      if (other.OrderTime != 0L) {
        OrderTime = other.OrderTime;
      }
      // An Unknown status in other never overwrites a known status here, so merging cannot reset
      // an enum back to Unknown.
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
      // Because -0.0 != 0D is false, a -0.0 in other is not copied and this report keeps its
      // current OrderQty.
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
      // Only true is copied, so merging can set a flag but can never clear one back to false.
      if (other.IsAlgoChildOrder != false) {
        IsAlgoChildOrder = other.IsAlgoChildOrder;
      }
      if (other.IsAlgoParentOrder != false) {
        IsAlgoParentOrder = other.IsAlgoParentOrder;
      }
      if (other.Text.Length != 0) {
        Text = other.Text;
      }
      if (other.Source.Length != 0) {
        Source = other.Source;
      }
      if (other.CounterAccount != 0) {
        CounterAccount = other.CounterAccount;
      }
      if (other.algoParams_ != null) {
        // AlgoParams merges instead of being replaced. An instance is created here if absent, and
        // other's message is merged into it, so this report never ends up holding other's object.
        // How nested fields combine is decided by AlgoParameters.MergeFrom.
        if (algoParams_ == null) {
          algoParams_ = new global::com.cytatix.jalratra.common.netcomm.proto.AlgoParameters();
        }
        AlgoParams.MergeFrom(other.AlgoParams);
      }
      if (other.TransactTime != 0L) {
        TransactTime = other.TransactTime;
      }
      if (other.ApproverId != 0) {
        ApproverId = other.ApproverId;
      }
      if (other.ApprovalTime != 0L) {
        ApprovalTime = other.ApprovalTime;
      }
      if (other.ApprovalStatus != global::com.cytatix.jalratra.common.netcomm.proto.ApprovalStatus.UnknownApprovalStatus) {
        ApprovalStatus = other.ApprovalStatus;
      }
      if (other.AvgPrice != 0D) {
        AvgPrice = other.AvgPrice;
      }
      if (other.CounterSeatNo.Length != 0) {
        CounterSeatNo = other.CounterSeatNo;
      }
      if (other.ContractNo.Length != 0) {
        ContractNo = other.ContractNo;
      }
      if (other.LiquidityType != global::com.cytatix.jalratra.common.netcomm.proto.StockLiquidityType.UnknownStockLiquidityType) {
        LiquidityType = other.LiquidityType;
      }
      if (other.ContactName.Length != 0) {
        ContactName = other.ContactName;
      }
      if (other.ContactPhone.Length != 0) {
        ContactPhone = other.ContactPhone;
      }
      if (other.Comment.Length != 0) {
        Comment = other.Comment;
      }
      if (other.IsCovered != false) {
        IsCovered = other.IsCovered;
      }
      if (other.Leg2Symbol.Length != 0) {
        Leg2Symbol = other.Leg2Symbol;
      }
      if (other.ExecType != global::com.cytatix.jalratra.common.netcomm.proto.ExecType.Unknown) {
        ExecType = other.ExecType;
      }
      if (other.StrategyId.Length != 0) {
        StrategyId = other.StrategyId;
      }
      if (other.ExtraTradingType != global::com.cytatix.jalratra.common.netcomm.proto.ExtraTradingRequestType.UnknownTradingRequestType) {
        ExtraTradingType = other.ExtraTradingType;
      }
      if (other.BlockTradeType != global::com.cytatix.jalratra.common.netcomm.proto.BlockTradeType.UnknownBlockTradeType) {
        BlockTradeType = other.BlockTradeType;
      }
      if (other.ContractId.Length != 0) {
        ContractId = other.ContractId;
      }
      if (other.InstructionId != 0L) {
        InstructionId = other.InstructionId;
      }
      if (other.IsStrategyOrder != false) {
        IsStrategyOrder = other.IsStrategyOrder;
      }
      if (other.StrategyType != global::com.cytatix.jalratra.common.netcomm.proto.StrategyType.UnknownArbitrageStrategy) {
        StrategyType = other.StrategyType;
      }
      if (other.StrategyLegId.Length != 0) {
        StrategyLegId = other.StrategyLegId;
      }
      // UnknownFieldSet.MergeFrom returns the combined set, which may be a newly created one when
      // this report had none, so the result must be assigned back.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0, which marks the end of the input or of a length-limited
    /// nested message. Each known tag stores its value, so a field repeated in the input keeps its
    /// last value, except AlgoParams, whose occurrences merge. Unlike MergeFrom(ClientOrderReport),
    /// explicit defaults in the input are stored too: an encoded ClientId 0 overwrites a current 5.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag without a case goes here, including a known field number sent with a
            // different wire type, such as tag 10, which is field 1 as length-delimited.
            // MergeFieldFrom reads the value according to the tag's wire type and keeps it,
            // creating the set on first use.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // ReadInt32 reads a varint and keeps its low 32 bits, which turns the ten-byte
            // sign-extended form that WriteInt32 produces for negatives back into the original
            // int.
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
            BasketId = input.ReadInt32();
            break;
          }
          case 48: {
            ClientBasketId = input.ReadInt32();
            break;
          }
          case 56: {
            ParentOrderId = input.ReadInt64();
            break;
          }
          case 66: {
            // ReadString reads the varint length prefix, then decodes that many bytes as UTF-8,
            // and the result is stored through the Symbol property.
            Symbol = input.ReadString();
            break;
          }
          case 72: {
            OrderTime = input.ReadInt64();
            break;
          }
          case 80: {
            // Enums are cast straight into the backing field, bypassing the property. Any integer
            // read, including one that no member names, is kept and later written back unchanged
            // by WriteTo.
            orderStatus_ = (global::com.cytatix.jalratra.common.netcomm.proto.OrdStatus) input.ReadEnum();
            break;
          }
          case 88: {
            orderType_ = (global::com.cytatix.jalratra.common.netcomm.proto.OrdType) input.ReadEnum();
            break;
          }
          case 96: {
            exDestination_ = (global::com.cytatix.jalratra.common.netcomm.proto.ExDestination) input.ReadEnum();
            break;
          }
          case 104: {
            side_ = (global::com.cytatix.jalratra.common.netcomm.proto.Side) input.ReadEnum();
            break;
          }
          case 112: {
            openClose_ = (global::com.cytatix.jalratra.common.netcomm.proto.OpenClose) input.ReadEnum();
            break;
          }
          // Case 121 expects the fixed 64-bit form, and ReadDouble consumes exactly 8 bytes.
          case 121: {
            OrderQty = input.ReadDouble();
            break;
          }
          // ReadTag returns the decoded tag number, so the two bytes 129 and 1 arrive here as the
          // single value 129.
          case 129: {
            OrderPrice = input.ReadDouble();
            break;
          }
          case 136: {
            hkOrderLotType_ = (global::com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType) input.ReadEnum();
            break;
          }
          case 144: {
            creditPositionType_ = (global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType) input.ReadEnum();
            break;
          }
          case 152: {
            hedgeFlag_ = (global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag) input.ReadEnum();
            break;
          }
          case 161: {
            CumQty = input.ReadDouble();
            break;
          }
          case 169: {
            LeavesQty = input.ReadDouble();
            break;
          }
          case 177: {
            TotalTradeAmount = input.ReadDouble();
            break;
          }
          case 184: {
            TradingDay = input.ReadInt32();
            break;
          }
          case 192: {
            IsAlgoChildOrder = input.ReadBool();
            break;
          }
          case 200: {
            IsAlgoParentOrder = input.ReadBool();
            break;
          }
          case 210: {
            Text = input.ReadString();
            break;
          }
          case 218: {
            Source = input.ReadString();
            break;
          }
          case 224: {
            CounterAccount = input.ReadInt32();
            break;
          }
          case 234: {
            // If AlgoParams appears more than once in the input, later occurrences merge into the
            // instance built by the first instead of replacing it.
            if (algoParams_ == null) {
              algoParams_ = new global::com.cytatix.jalratra.common.netcomm.proto.AlgoParameters();
            }
            // ReadMessage reads the length prefix and limits the nested read to that many bytes,
            // so AlgoParameters' own read loop stops at the end of the embedded message, where
            // ReadTag returns 0.
            input.ReadMessage(algoParams_);
            break;
          }
          case 240: {
            TransactTime = input.ReadInt64();
            break;
          }
          case 248: {
            ApproverId = input.ReadInt32();
            break;
          }
          // 256 is field 32 with wire type 0, the value that the two bytes 128 and 2 decode to.
          case 256: {
            ApprovalTime = input.ReadInt64();
            break;
          }
          case 264: {
            approvalStatus_ = (global::com.cytatix.jalratra.common.netcomm.proto.ApprovalStatus) input.ReadEnum();
            break;
          }
          case 273: {
            AvgPrice = input.ReadDouble();
            break;
          }
          case 282: {
            CounterSeatNo = input.ReadString();
            break;
          }
          case 290: {
            ContractNo = input.ReadString();
            break;
          }
          case 296: {
            liquidityType_ = (global::com.cytatix.jalratra.common.netcomm.proto.StockLiquidityType) input.ReadEnum();
            break;
          }
          case 306: {
            ContactName = input.ReadString();
            break;
          }
          case 314: {
            ContactPhone = input.ReadString();
            break;
          }
          case 322: {
            Comment = input.ReadString();
            break;
          }
          case 328: {
            IsCovered = input.ReadBool();
            break;
          }
          case 338: {
            Leg2Symbol = input.ReadString();
            break;
          }
          case 344: {
            execType_ = (global::com.cytatix.jalratra.common.netcomm.proto.ExecType) input.ReadEnum();
            break;
          }
          case 354: {
            StrategyId = input.ReadString();
            break;
          }
          case 360: {
            extraTradingType_ = (global::com.cytatix.jalratra.common.netcomm.proto.ExtraTradingRequestType) input.ReadEnum();
            break;
          }
          case 368: {
            blockTradeType_ = (global::com.cytatix.jalratra.common.netcomm.proto.BlockTradeType) input.ReadEnum();
            break;
          }
          case 378: {
            ContractId = input.ReadString();
            break;
          }
          case 384: {
            InstructionId = input.ReadInt64();
            break;
          }
          case 392: {
            IsStrategyOrder = input.ReadBool();
            break;
          }
          case 400: {
            strategyType_ = (global::com.cytatix.jalratra.common.netcomm.proto.StrategyType) input.ReadEnum();
            break;
          }
          case 410: {
            // Case 410 = (51 << 3) | 2, the last tag WriteTo writes. After a case runs, the loop
            // continues until the input is exhausted. Truncated or malformed input makes the
            // CodedInputStream read methods throw InvalidProtocolBufferException, and any fields
            // read before that point stay set.
            StrategyLegId = input.ReadString();
            break;
          }
        }
      }
    }
  }
}
