#pragma warning disable 1591
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {

#region Messages
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed partial class OriginalOrderInfo : pb::IMessage<OriginalOrderInfo> {
  /// <summary>
  /// Shared parser whose factory makes an empty instance, which the library then fills through
  /// MergeFrom(CodedInputStream); a field absent from the input therefore keeps the value set by
  /// its initializer below.
  /// </summary>
  private static readonly pb::MessageParser<OriginalOrderInfo> _parser = new pb::MessageParser<OriginalOrderInfo>(() => new OriginalOrderInfo());
  /// <summary>
  /// Holds tags this type does not recognise, collected by the default branch of
  /// MergeFrom(CodedInputStream). It stays null until the first such tag arrives, which is why
  /// every use below either checks for null or passes it to a library helper that accepts null.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<OriginalOrderInfo> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Looks up the descriptor at position 26 in the TradeReflection file descriptor's message
    // list; that position has to match where this message is declared, or reflection and JSON
    // formatting would describe a different message.
    get { return global::com.cytatix.jalratra.common.netcomm.proto.TradeReflection.Descriptor.MessageTypes[26]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    // Explicit interface form that forwards to the static Descriptor, so a caller holding only an
    // IMessage gets the same descriptor.
    get { return Descriptor; }
  }

  /// <summary>
  /// Leaves every field at its initializer: 0, "", false, null, or the enum member named in that
  /// field's declaration.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public OriginalOrderInfo() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public OriginalOrderInfo(OriginalOrderInfo other) : this() {
    // Copies every field from other; strings are immutable and the other fields are value types,
    // so sharing them is enough, with the nested message as the one exception handled below.
    sessionToken_ = other.sessionToken_;
    exchange_ = other.exchange_;
    symbol_ = other.symbol_;
    securityType_ = other.securityType_;
    side_ = other.side_;
    openClose_ = other.openClose_;
    orderQty_ = other.orderQty_;
    orderType_ = other.orderType_;
    price_ = other.price_;
    hkOrderLotType_ = other.hkOrderLotType_;
    creditPositionType_ = other.creditPositionType_;
    hedgeFlag_ = other.hedgeFlag_;
    exDestination_ = other.exDestination_;
    // The nested message is cloned rather than shared, so later edits to this copy's AlgoParams
    // leave other untouched; when other has none, the copy stays null.
    AlgoParams = other.algoParams_ != null ? other.AlgoParams.Clone() : null;
    counterAccount_ = other.counterAccount_;
    orderTime_ = other.orderTime_;
    approverId_ = other.approverId_;
    approvalTime_ = other.approvalTime_;
    approvalStatus_ = other.approvalStatus_;
    contractId_ = other.contractId_;
    isCovered_ = other.isCovered_;
    counterSeatNo_ = other.counterSeatNo_;
    contractNo_ = other.contractNo_;
    liquidityType_ = other.liquidityType_;
    contactName_ = other.contactName_;
    contactPhone_ = other.contactPhone_;
    extraTradingType_ = other.extraTradingType_;
    blockTradeType_ = other.blockTradeType_;
    strategyId_ = other.strategyId_;
    instructionId_ = other.instructionId_;
    instructionBasketId_ = other.instructionBasketId_;
    strategyType_ = other.strategyType_;
    strategyLegId_ = other.strategyLegId_;
    // Unknown fields are cloned as well, so a copy writes the same unrecognised data as its
    // source.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public OriginalOrderInfo Clone() {
    // Deep copy through the copy constructor above, so AlgoParams and the unknown fields are
    // duplicated and everything else is copied by value.
    return new OriginalOrderInfo(this);
  }

  /// <summary>Field number for the "session_token" field.</summary>
  public const int SessionTokenFieldNumber = 1;
  /// <summary>
  /// Plain int with default 0. WriteTo, CalculateSize, GetHashCode and MergeFrom(OriginalOrderInfo)
  /// all treat 0 as unset, so a session token of 0 is never sent and cannot be told apart from an
  /// absent one.
  /// </summary>
  private int sessionToken_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int SessionToken {
    get { return sessionToken_; }
    set {
      sessionToken_ = value;
    }
  }

  /// <summary>Field number for the "exchange" field.</summary>
  public const int ExchangeFieldNumber = 2;
  /// <summary>
  /// Strings start as "" rather than null, so the Length checks in WriteTo, CalculateSize,
  /// GetHashCode and MergeFrom never meet a null.
  /// </summary>
  private string exchange_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string Exchange {
    get { return exchange_; }
    set {
      // CheckNotNull throws ArgumentNullException for null, which preserves the non-null rule
      // those Length checks depend on; assign "" to clear the field. Every string setter in this
      // class follows the same rule.
      exchange_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "symbol" field.</summary>
  public const int SymbolFieldNumber = 3;
  private string symbol_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string Symbol {
    get { return symbol_; }
    set {
      symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "security_type" field.</summary>
  public const int SecurityTypeFieldNumber = 4;
  /// <summary>
  /// WriteTo and the other methods test SecurityType != 0, so whether the value is written or
  /// skipped depends on the enum's integer value, not on the member chosen here.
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
  public const int SideFieldNumber = 5;
  /// <summary>
  /// Like every enum setter here, this stores any value without a range check, and the reader below
  /// casts raw integers straight into the backing field. Values outside the declared members can
  /// therefore appear.
  /// </summary>
  private global::com.cytatix.jalratra.common.netcomm.proto.Side side_ = global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::com.cytatix.jalratra.common.netcomm.proto.Side Side {
    get { return side_; }
    set {
      side_ = value;
    }
  }

  /// <summary>Field number for the "open_close" field.</summary>
  public const int OpenCloseFieldNumber = 6;
  private global::com.cytatix.jalratra.common.netcomm.proto.OpenClose openClose_ = global::com.cytatix.jalratra.common.netcomm.proto.OpenClose.UnknownOpenclose;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::com.cytatix.jalratra.common.netcomm.proto.OpenClose OpenClose {
    get { return openClose_; }
    set {
      openClose_ = value;
    }
  }

  /// <summary>Field number for the "order_qty" field.</summary>
  public const int OrderQtyFieldNumber = 7;
  private long orderQty_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long OrderQty {
    get { return orderQty_; }
    set {
      orderQty_ = value;
    }
  }

  /// <summary>Field number for the "order_type" field.</summary>
  public const int OrderTypeFieldNumber = 8;
  private global::com.cytatix.jalratra.common.netcomm.proto.OrdType orderType_ = global::com.cytatix.jalratra.common.netcomm.proto.OrdType.UnknownOrdType;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::com.cytatix.jalratra.common.netcomm.proto.OrdType OrderType {
    get { return orderType_; }
    set {
      orderType_ = value;
    }
  }

  /// <summary>Field number for the "price" field.</summary>
  public const int PriceFieldNumber = 9;
  /// <summary>
  /// Sent as 8 fixed bytes (wire type 1). Equals compares it bitwise, so two NaNs with the same
  /// bits count as equal, while 0.0 and -0.0 do not.
  /// </summary>
  private double price_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public double Price {
    get { return price_; }
    set {
      price_ = value;
    }
  }

  /// <summary>Field number for the "hk_order_lot_type" field.</summary>
  public const int HkOrderLotTypeFieldNumber = 10;
  private global::com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType hkOrderLotType_ = global::com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType.UnknownHkOrderLotType;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType HkOrderLotType {
    get { return hkOrderLotType_; }
    set {
      hkOrderLotType_ = value;
    }
  }

  /// <summary>Field number for the "credit_position_type" field.</summary>
  public const int CreditPositionTypeFieldNumber = 11;
  private global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType creditPositionType_ = global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType CreditPositionType {
    get { return creditPositionType_; }
    set {
      creditPositionType_ = value;
    }
  }

  /// <summary>Field number for the "hedge_flag" field.</summary>
  public const int HedgeFlagFieldNumber = 12;
  private global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag hedgeFlag_ = global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag.UnknownHedgeFlag;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag HedgeFlag {
    get { return hedgeFlag_; }
    set {
      hedgeFlag_ = value;
    }
  }

  /// <summary>Field number for the "ex_destination" field.</summary>
  public const int ExDestinationFieldNumber = 13;
  private global::com.cytatix.jalratra.common.netcomm.proto.ExDestination exDestination_ = global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::com.cytatix.jalratra.common.netcomm.proto.ExDestination ExDestination {
    get { return exDestination_; }
    set {
      exDestination_ = value;
    }
  }

  /// <summary>Field number for the "algo_params" field.</summary>
  public const int AlgoParamsFieldNumber = 14;
  /// <summary>
  /// The only nested message field. It counts as absent when null, so its presence is tested
  /// against null rather than a default value; the setter accepts null, which clears it.
  /// </summary>
  private global::com.cytatix.jalratra.common.netcomm.proto.AlgoParameters algoParams_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::com.cytatix.jalratra.common.netcomm.proto.AlgoParameters AlgoParams {
    get { return algoParams_; }
    set {
      algoParams_ = value;
    }
  }

  /// <summary>Field number for the "counter_account" field.</summary>
  public const int CounterAccountFieldNumber = 15;
  private int counterAccount_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CounterAccount {
    get { return counterAccount_; }
    set {
      counterAccount_ = value;
    }
  }

  /// <summary>Field number for the "order_time" field.</summary>
  public const int OrderTimeFieldNumber = 16;
  /// <summary>
  /// Stored as a raw long; nothing in this class interprets or range-checks the value, and 0 counts
  /// as unset like every other numeric field.
  /// </summary>
  private long orderTime_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long OrderTime {
    get { return orderTime_; }
    set {
      orderTime_ = value;
    }
  }

  /// <summary>Field number for the "approver_id" field.</summary>
  public const int ApproverIdFieldNumber = 17;
  private int approverId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int ApproverId {
    get { return approverId_; }
    set {
      approverId_ = value;
    }
  }

  /// <summary>Field number for the "approval_time" field.</summary>
  public const int ApprovalTimeFieldNumber = 18;
  private long approvalTime_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long ApprovalTime {
    get { return approvalTime_; }
    set {
      approvalTime_ = value;
    }
  }

  /// <summary>Field number for the "approval_status" field.</summary>
  public const int ApprovalStatusFieldNumber = 19;
  private global::com.cytatix.jalratra.common.netcomm.proto.ApprovalStatus approvalStatus_ = global::com.cytatix.jalratra.common.netcomm.proto.ApprovalStatus.UnknownApprovalStatus;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::com.cytatix.jalratra.common.netcomm.proto.ApprovalStatus ApprovalStatus {
    get { return approvalStatus_; }
    set {
      approvalStatus_ = value;
    }
  }

  /// <summary>Field number for the "contract_id" field.</summary>
  public const int ContractIdFieldNumber = 20;
  private string contractId_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string ContractId {
    get { return contractId_; }
    set {
      contractId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "is_covered" field.</summary>
  public const int IsCoveredFieldNumber = 21;
  /// <summary>
  /// Written only when true; false is the default and is never sent.
  /// </summary>
  private bool isCovered_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool IsCovered {
    get { return isCovered_; }
    set {
      isCovered_ = value;
    }
  }

  /// <summary>Field number for the "counter_seat_no" field.</summary>
  public const int CounterSeatNoFieldNumber = 22;
  private string counterSeatNo_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string CounterSeatNo {
    get { return counterSeatNo_; }
    set {
      counterSeatNo_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "contract_no" field.</summary>
  public const int ContractNoFieldNumber = 23;
  private string contractNo_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string ContractNo {
    get { return contractNo_; }
    set {
      contractNo_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "liquidity_type" field.</summary>
  public const int LiquidityTypeFieldNumber = 24;
  private global::com.cytatix.jalratra.common.netcomm.proto.StockLiquidityType liquidityType_ = global::com.cytatix.jalratra.common.netcomm.proto.StockLiquidityType.UnknownStockLiquidityType;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::com.cytatix.jalratra.common.netcomm.proto.StockLiquidityType LiquidityType {
    get { return liquidityType_; }
    set {
      liquidityType_ = value;
    }
  }

  /// <summary>Field number for the "contact_name" field.</summary>
  public const int ContactNameFieldNumber = 25;
  private string contactName_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string ContactName {
    get { return contactName_; }
    set {
      contactName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "contact_phone" field.</summary>
  public const int ContactPhoneFieldNumber = 26;
  private string contactPhone_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string ContactPhone {
    get { return contactPhone_; }
    set {
      contactPhone_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "extra_trading_type" field.</summary>
  public const int ExtraTradingTypeFieldNumber = 27;
  private global::com.cytatix.jalratra.common.netcomm.proto.ExtraTradingRequestType extraTradingType_ = global::com.cytatix.jalratra.common.netcomm.proto.ExtraTradingRequestType.UnknownTradingRequestType;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::com.cytatix.jalratra.common.netcomm.proto.ExtraTradingRequestType ExtraTradingType {
    get { return extraTradingType_; }
    set {
      extraTradingType_ = value;
    }
  }

  /// <summary>Field number for the "block_trade_type" field.</summary>
  public const int BlockTradeTypeFieldNumber = 28;
  private global::com.cytatix.jalratra.common.netcomm.proto.BlockTradeType blockTradeType_ = global::com.cytatix.jalratra.common.netcomm.proto.BlockTradeType.UnknownBlockTradeType;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::com.cytatix.jalratra.common.netcomm.proto.BlockTradeType BlockTradeType {
    get { return blockTradeType_; }
    set {
      blockTradeType_ = value;
    }
  }

  /// <summary>Field number for the "strategy_id" field.</summary>
  public const int StrategyIdFieldNumber = 29;
  private string strategyId_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string StrategyId {
    get { return strategyId_; }
    set {
      strategyId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "instruction_id" field.</summary>
  public const int InstructionIdFieldNumber = 30;
  private long instructionId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long InstructionId {
    get { return instructionId_; }
    set {
      instructionId_ = value;
    }
  }

  /// <summary>Field number for the "instruction_basket_id" field.</summary>
  public const int InstructionBasketIdFieldNumber = 31;
  private long instructionBasketId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long InstructionBasketId {
    get { return instructionBasketId_; }
    set {
      instructionBasketId_ = value;
    }
  }

  /// <summary>Field number for the "strategy_type" field.</summary>
  public const int StrategyTypeFieldNumber = 32;
  private global::com.cytatix.jalratra.common.netcomm.proto.StrategyType strategyType_ = global::com.cytatix.jalratra.common.netcomm.proto.StrategyType.UnknownArbitrageStrategy;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::com.cytatix.jalratra.common.netcomm.proto.StrategyType StrategyType {
    get { return strategyType_; }
    set {
      strategyType_ = value;
    }
  }

  /// <summary>Field number for the "strategy_leg_id" field.</summary>
  public const int StrategyLegIdFieldNumber = 33;
  /// <summary>
  /// Field 33 is the highest field number here. Its tag needs two bytes on the wire, as do the tags
  /// of all fields from 16 upward.
  /// </summary>
  private string strategyLegId_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string StrategyLegId {
    get { return strategyLegId_; }
    set {
      strategyLegId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    // Casts with as, so a null argument or an object of another type reaches the typed overload as
    // null and yields false.
    return Equals(other as OriginalOrderInfo);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(OriginalOrderInfo other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    // The same reference returns true at once, without comparing any fields.
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares fields in field-number order and returns at the first difference. Strings use C#
    // value equality, which is ordinal and case-sensitive; enums and integers compare by value.
    if (SessionToken != other.SessionToken) return false;
    if (Exchange != other.Exchange) return false;
    if (Symbol != other.Symbol) return false;
    if (SecurityType != other.SecurityType) return false;
    if (Side != other.Side) return false;
    if (OpenClose != other.OpenClose) return false;
    if (OrderQty != other.OrderQty) return false;
    if (OrderType != other.OrderType) return false;
    // The bitwise comparer compares the 64-bit patterns, so NaN equals NaN with identical bits and
    // 0.0 differs from -0.0, unlike ==.
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Price, other.Price)) return false;
    if (HkOrderLotType != other.HkOrderLotType) return false;
    if (CreditPositionType != other.CreditPositionType) return false;
    if (HedgeFlag != other.HedgeFlag) return false;
    if (ExDestination != other.ExDestination) return false;
    // object.Equals copes with null on either side: both null are equal, exactly one null is
    // unequal, and otherwise AlgoParameters.Equals decides.
    if (!object.Equals(AlgoParams, other.AlgoParams)) return false;
    if (CounterAccount != other.CounterAccount) return false;
    if (OrderTime != other.OrderTime) return false;
    if (ApproverId != other.ApproverId) return false;
    if (ApprovalTime != other.ApprovalTime) return false;
    if (ApprovalStatus != other.ApprovalStatus) return false;
    if (ContractId != other.ContractId) return false;
    if (IsCovered != other.IsCovered) return false;
    if (CounterSeatNo != other.CounterSeatNo) return false;
    if (ContractNo != other.ContractNo) return false;
    if (LiquidityType != other.LiquidityType) return false;
    if (ContactName != other.ContactName) return false;
    if (ContactPhone != other.ContactPhone) return false;
    if (ExtraTradingType != other.ExtraTradingType) return false;
    if (BlockTradeType != other.BlockTradeType) return false;
    if (StrategyId != other.StrategyId) return false;
    if (InstructionId != other.InstructionId) return false;
    if (InstructionBasketId != other.InstructionBasketId) return false;
    if (StrategyType != other.StrategyType) return false;
    if (StrategyLegId != other.StrategyLegId) return false;
    // Static object.Equals on the unknown field sets, so two messages that read different
    // unrecognised data compare unequal even when every known field matches.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each field that is not 0, empty, false or null. A
    // message with all such fields and no unknown fields therefore hashes to 1, and messages that
    // Equals finds equal mix in the same values.
    int hash = 1;
    if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
    if (Exchange.Length != 0) hash ^= Exchange.GetHashCode();
    if (Symbol.Length != 0) hash ^= Symbol.GetHashCode();
    if (SecurityType != 0) hash ^= SecurityType.GetHashCode();
    if (Side != 0) hash ^= Side.GetHashCode();
    if (OpenClose != 0) hash ^= OpenClose.GetHashCode();
    if (OrderQty != 0L) hash ^= OrderQty.GetHashCode();
    if (OrderType != 0) hash ^= OrderType.GetHashCode();
    // Uses the bitwise comparer's hash so it agrees with the bitwise Equals above. Since -0.0 ==
    // 0D is true, -0.0 is left out of the hash.
    if (Price != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Price);
    if (HkOrderLotType != 0) hash ^= HkOrderLotType.GetHashCode();
    if (CreditPositionType != 0) hash ^= CreditPositionType.GetHashCode();
    if (HedgeFlag != 0) hash ^= HedgeFlag.GetHashCode();
    if (ExDestination != 0) hash ^= ExDestination.GetHashCode();
    // Tests the backing field and only then asks AlgoParams for its hash, so no call is made on
    // null.
    if (algoParams_ != null) hash ^= AlgoParams.GetHashCode();
    if (CounterAccount != 0) hash ^= CounterAccount.GetHashCode();
    if (OrderTime != 0L) hash ^= OrderTime.GetHashCode();
    if (ApproverId != 0) hash ^= ApproverId.GetHashCode();
    if (ApprovalTime != 0L) hash ^= ApprovalTime.GetHashCode();
    if (ApprovalStatus != 0) hash ^= ApprovalStatus.GetHashCode();
    if (ContractId.Length != 0) hash ^= ContractId.GetHashCode();
    if (IsCovered != false) hash ^= IsCovered.GetHashCode();
    if (CounterSeatNo.Length != 0) hash ^= CounterSeatNo.GetHashCode();
    if (ContractNo.Length != 0) hash ^= ContractNo.GetHashCode();
    if (LiquidityType != 0) hash ^= LiquidityType.GetHashCode();
    if (ContactName.Length != 0) hash ^= ContactName.GetHashCode();
    if (ContactPhone.Length != 0) hash ^= ContactPhone.GetHashCode();
    if (ExtraTradingType != 0) hash ^= ExtraTradingType.GetHashCode();
    if (BlockTradeType != 0) hash ^= BlockTradeType.GetHashCode();
    if (StrategyId.Length != 0) hash ^= StrategyId.GetHashCode();
    if (InstructionId != 0L) hash ^= InstructionId.GetHashCode();
    if (InstructionBasketId != 0L) hash ^= InstructionBasketId.GetHashCode();
    if (StrategyType != 0) hash ^= StrategyType.GetHashCode();
    if (StrategyLegId.Length != 0) hash ^= StrategyLegId.GetHashCode();
    // Unknown fields join the hash only when present, matching their part in Equals.
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    // Returns JSON-style text built from the descriptor for logs and debugging; bytes for the wire
    // come from WriteTo instead.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    // Writes fields in ascending field-number order, each only when it is not 0, empty, false or
    // null. A tag comes first, computed as (field number << 3) | wire type; for field 1 with
    // varint wire type 0 that is 1 << 3 | 0 = 8.
    if (SessionToken != 0) {
      output.WriteRawTag(8);
      // int32 values are varint encoded, so a negative token is sign-extended and takes 10 bytes,
      // while 1 to 127 take a single byte.
      output.WriteInt32(SessionToken);
    }
    if (Exchange.Length != 0) {
      // Tag 18 = 2 << 3 | 2. Wire type 2 marks a length-delimited value, and WriteString puts the
      // UTF-8 byte length before the bytes.
      output.WriteRawTag(18);
      output.WriteString(Exchange);
    }
    if (Symbol.Length != 0) {
      output.WriteRawTag(26);
      output.WriteString(Symbol);
    }
    if (SecurityType != 0) {
      output.WriteRawTag(32);
      // Enums travel as their int value in a varint with tag 32 = 4 << 3 | 0; the receiver gets
      // whatever integer was stored, whether or not it names a member.
      output.WriteEnum((int) SecurityType);
    }
    if (Side != 0) {
      output.WriteRawTag(40);
      output.WriteEnum((int) Side);
    }
    if (OpenClose != 0) {
      output.WriteRawTag(48);
      output.WriteEnum((int) OpenClose);
    }
    if (OrderQty != 0L) {
      output.WriteRawTag(56);
      output.WriteInt64(OrderQty);
    }
    if (OrderType != 0) {
      output.WriteRawTag(64);
      output.WriteEnum((int) OrderType);
    }
    if (Price != 0D) {
      // Tag 73 = 9 << 3 | 1. Wire type 1 is a fixed 64-bit value, so the double always takes 8
      // bytes after the tag.
      output.WriteRawTag(73);
      output.WriteDouble(Price);
    }
    if (HkOrderLotType != 0) {
      output.WriteRawTag(80);
      output.WriteEnum((int) HkOrderLotType);
    }
    if (CreditPositionType != 0) {
      output.WriteRawTag(88);
      output.WriteEnum((int) CreditPositionType);
    }
    if (HedgeFlag != 0) {
      output.WriteRawTag(96);
      output.WriteEnum((int) HedgeFlag);
    }
    if (ExDestination != 0) {
      output.WriteRawTag(104);
      output.WriteEnum((int) ExDestination);
    }
    if (algoParams_ != null) {
      // Tag 114 = 14 << 3 | 2. The nested message is written length-delimited, with its length
      // prefix taken from AlgoParams' own size calculation.
      output.WriteRawTag(114);
      output.WriteMessage(AlgoParams);
    }
    if (CounterAccount != 0) {
      output.WriteRawTag(120);
      output.WriteInt32(CounterAccount);
    }
    if (OrderTime != 0L) {
      // From field 16 on, the tag value reaches 128 and no longer fits in one varint byte. Here 16
      // << 3 | 0 = 128 is written as 0x80 0x01: the low seven bits are 0 with the continuation bit
      // set, followed by 1 for the next seven bits.
      output.WriteRawTag(128, 1);
      output.WriteInt64(OrderTime);
    }
    if (ApproverId != 0) {
      output.WriteRawTag(136, 1);
      output.WriteInt32(ApproverId);
    }
    if (ApprovalTime != 0L) {
      output.WriteRawTag(144, 1);
      output.WriteInt64(ApprovalTime);
    }
    if (ApprovalStatus != 0) {
      output.WriteRawTag(152, 1);
      output.WriteEnum((int) ApprovalStatus);
    }
    if (ContractId.Length != 0) {
      // Field 20, length-delimited: 20 << 3 | 2 = 162. The first byte is 162 & 127 = 34 plus the
      // continuation bit (34 + 128 = 162), and the second is 162 >> 7 = 1.
      output.WriteRawTag(162, 1);
      output.WriteString(ContractId);
    }
    if (IsCovered != false) {
      // Field 21 gets tag 168, 1, and a true bool follows as the single varint byte 1.
      output.WriteRawTag(168, 1);
      output.WriteBool(IsCovered);
    }
    if (CounterSeatNo.Length != 0) {
      output.WriteRawTag(178, 1);
      output.WriteString(CounterSeatNo);
    }
    if (ContractNo.Length != 0) {
      output.WriteRawTag(186, 1);
      output.WriteString(ContractNo);
    }
    if (LiquidityType != 0) {
      output.WriteRawTag(192, 1);
      output.WriteEnum((int) LiquidityType);
    }
    if (ContactName.Length != 0) {
      output.WriteRawTag(202, 1);
      output.WriteString(ContactName);
    }
    if (ContactPhone.Length != 0) {
      output.WriteRawTag(210, 1);
      output.WriteString(ContactPhone);
    }
    if (ExtraTradingType != 0) {
      output.WriteRawTag(216, 1);
      output.WriteEnum((int) ExtraTradingType);
    }
    if (BlockTradeType != 0) {
      output.WriteRawTag(224, 1);
      output.WriteEnum((int) BlockTradeType);
    }
    if (StrategyId.Length != 0) {
      output.WriteRawTag(234, 1);
      output.WriteString(StrategyId);
    }
    if (InstructionId != 0L) {
      output.WriteRawTag(240, 1);
      output.WriteInt64(InstructionId);
    }
    if (InstructionBasketId != 0L) {
      output.WriteRawTag(248, 1);
      output.WriteInt64(InstructionBasketId);
    }
    if (StrategyType != 0) {
      // Field 32: 32 << 3 | 0 = 256, encoded as 0x80 (low bits 0 plus continuation) followed by
      // 256 >> 7 = 2.
      output.WriteRawTag(128, 2);
      output.WriteEnum((int) StrategyType);
    }
    if (StrategyLegId.Length != 0) {
      // Field 33: 33 << 3 | 2 = 266. The first byte is 266 & 127 = 10 plus 128 = 138, and the
      // second is 266 >> 7 = 2.
      output.WriteRawTag(138, 2);
      output.WriteString(StrategyLegId);
    }
    if (_unknownFields != null) {
      // Unrecognised fields read earlier are written back after all known fields, so fields this
      // type does not define survive a read-then-write round trip.
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    // Must count exactly the bytes WriteTo produces, branch for branch. The library sizes buffers
    // and nested length prefixes from this value, so any change to WriteTo has to be mirrored
    // here.
    int size = 0;
    if (SessionToken != 0) {
      // The leading 1 is the one-byte tag used for fields 1 to 15. ComputeInt32Size gives the
      // varint length; for example, 300 takes 2 bytes, and a negative value takes 10 because it is
      // sign-extended to 64 bits.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(SessionToken);
    }
    if (Exchange.Length != 0) {
      // ComputeStringSize includes the length prefix. For "ABC" it counts 1 length byte plus 3
      // UTF-8 bytes, so this branch adds 1 + 4 = 5.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Exchange);
    }
    if (Symbol.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Symbol);
    }
    if (SecurityType != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) SecurityType);
    }
    if (Side != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Side);
    }
    if (OpenClose != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) OpenClose);
    }
    if (OrderQty != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(OrderQty);
    }
    if (OrderType != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) OrderType);
    }
    if (Price != 0D) {
      // One tag byte plus the 8 fixed bytes of the double, whatever its value.
      size += 1 + 8;
    }
    if (HkOrderLotType != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) HkOrderLotType);
    }
    if (CreditPositionType != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) CreditPositionType);
    }
    if (HedgeFlag != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) HedgeFlag);
    }
    if (ExDestination != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ExDestination);
    }
    if (algoParams_ != null) {
      // ComputeMessageSize covers the nested message's length prefix as well as its body, so the
      // total matches what WriteMessage emits.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(AlgoParams);
    }
    if (CounterAccount != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(CounterAccount);
    }
    if (OrderTime != 0L) {
      // Fields 16 and above use 2 tag bytes, matching the two-byte WriteRawTag calls in WriteTo;
      // field numbers up to 2047 keep the tag within 2 bytes.
      size += 2 + pb::CodedOutputStream.ComputeInt64Size(OrderTime);
    }
    if (ApproverId != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(ApproverId);
    }
    if (ApprovalTime != 0L) {
      size += 2 + pb::CodedOutputStream.ComputeInt64Size(ApprovalTime);
    }
    if (ApprovalStatus != 0) {
      size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) ApprovalStatus);
    }
    if (ContractId.Length != 0) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(ContractId);
    }
    if (IsCovered != false) {
      // Two tag bytes plus one byte for the bool, which is encoded as 0 or 1.
      size += 2 + 1;
    }
    if (CounterSeatNo.Length != 0) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(CounterSeatNo);
    }
    if (ContractNo.Length != 0) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(ContractNo);
    }
    if (LiquidityType != 0) {
      size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) LiquidityType);
    }
    if (ContactName.Length != 0) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(ContactName);
    }
    if (ContactPhone.Length != 0) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(ContactPhone);
    }
    if (ExtraTradingType != 0) {
      size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) ExtraTradingType);
    }
    if (BlockTradeType != 0) {
      size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) BlockTradeType);
    }
    if (StrategyId.Length != 0) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(StrategyId);
    }
    if (InstructionId != 0L) {
      size += 2 + pb::CodedOutputStream.ComputeInt64Size(InstructionId);
    }
    if (InstructionBasketId != 0L) {
      size += 2 + pb::CodedOutputStream.ComputeInt64Size(InstructionBasketId);
    }
    if (StrategyType != 0) {
      size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) StrategyType);
    }
    if (StrategyLegId.Length != 0) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(StrategyLegId);
    }
    if (_unknownFields != null) {
      // The unknown fields report their own size, tags included, mirroring their trailing write in
      // WriteTo.
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(OriginalOrderInfo other) {
    // A null source merges nothing and leaves this message unchanged.
    if (other == null) {
      return;
    }
    // Each field is copied only when other holds a non-default value, so a default in other never
    // clears a value set here. For example, merging other.SessionToken = 0 into SessionToken = 5
    // leaves 5.
    if (other.SessionToken != 0) {
      SessionToken = other.SessionToken;
    }
    // Strings go through the property setter, which repeats the null check even though other's
    // value is never null.
    if (other.Exchange.Length != 0) {
      Exchange = other.Exchange;
    }
    if (other.Symbol.Length != 0) {
      Symbol = other.Symbol;
    }
    if (other.SecurityType != 0) {
      SecurityType = other.SecurityType;
    }
    if (other.Side != 0) {
      Side = other.Side;
    }
    if (other.OpenClose != 0) {
      OpenClose = other.OpenClose;
    }
    if (other.OrderQty != 0L) {
      OrderQty = other.OrderQty;
    }
    if (other.OrderType != 0) {
      OrderType = other.OrderType;
    }
    // Copied only when other.Price != 0D; since -0.0 == 0D is true, a negative zero in other is
    // not copied.
    if (other.Price != 0D) {
      Price = other.Price;
    }
    if (other.HkOrderLotType != 0) {
      HkOrderLotType = other.HkOrderLotType;
    }
    if (other.CreditPositionType != 0) {
      CreditPositionType = other.CreditPositionType;
    }
    if (other.HedgeFlag != 0) {
      HedgeFlag = other.HedgeFlag;
    }
    if (other.ExDestination != 0) {
      ExDestination = other.ExDestination;
    }
    // Other's AlgoParams is merged into this one through AlgoParameters.MergeFrom rather than
    // replacing it. When this side has none, a fresh empty instance is made first, so other's
    // object is never shared with this message.
    if (other.algoParams_ != null) {
      if (algoParams_ == null) {
        algoParams_ = new global::com.cytatix.jalratra.common.netcomm.proto.AlgoParameters();
      }
      AlgoParams.MergeFrom(other.AlgoParams);
    }
    if (other.CounterAccount != 0) {
      CounterAccount = other.CounterAccount;
    }
    if (other.OrderTime != 0L) {
      OrderTime = other.OrderTime;
    }
    if (other.ApproverId != 0) {
      ApproverId = other.ApproverId;
    }
    if (other.ApprovalTime != 0L) {
      ApprovalTime = other.ApprovalTime;
    }
    if (other.ApprovalStatus != 0) {
      ApprovalStatus = other.ApprovalStatus;
    }
    if (other.ContractId.Length != 0) {
      ContractId = other.ContractId;
    }
    // Only true is copied, so a false in other cannot reset IsCovered.
    if (other.IsCovered != false) {
      IsCovered = other.IsCovered;
    }
    if (other.CounterSeatNo.Length != 0) {
      CounterSeatNo = other.CounterSeatNo;
    }
    if (other.ContractNo.Length != 0) {
      ContractNo = other.ContractNo;
    }
    if (other.LiquidityType != 0) {
      LiquidityType = other.LiquidityType;
    }
    if (other.ContactName.Length != 0) {
      ContactName = other.ContactName;
    }
    if (other.ContactPhone.Length != 0) {
      ContactPhone = other.ContactPhone;
    }
    if (other.ExtraTradingType != 0) {
      ExtraTradingType = other.ExtraTradingType;
    }
    if (other.BlockTradeType != 0) {
      BlockTradeType = other.BlockTradeType;
    }
    if (other.StrategyId.Length != 0) {
      StrategyId = other.StrategyId;
    }
    if (other.InstructionId != 0L) {
      InstructionId = other.InstructionId;
    }
    if (other.InstructionBasketId != 0L) {
      InstructionBasketId = other.InstructionBasketId;
    }
    if (other.StrategyType != 0) {
      StrategyType = other.StrategyType;
    }
    if (other.StrategyLegId.Length != 0) {
      StrategyLegId = other.StrategyLegId;
    }
    // Combines both unknown field sets through the library helper, which accepts null for either
    // side.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    // Reads tags until ReadTag returns 0, which marks the end of the input or of the enclosing
    // length-limited nested message.
    uint tag;
    // Each tag arrives as the decoded varint, so two-byte tags such as 0x80 0x01 show up here as
    // the single value 128 and match the case labels directly.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // Any tag not listed, including a known field number with an unexpected wire type, goes
          // into _unknownFields instead of causing a failure, so WriteTo can write it back later.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          // If a field appears more than once, each occurrence simply overwrites the last, so the
          // final value in the input wins for every scalar, string and enum field.
          SessionToken = input.ReadInt32();
          break;
        }
        case 18: {
          Exchange = input.ReadString();
          break;
        }
        case 26: {
          Symbol = input.ReadString();
          break;
        }
        case 32: {
          // The raw int is cast and stored in the backing field, bypassing the property, so any
          // integer is accepted, including ones with no named member.
          securityType_ = (global::com.cytatix.jalratra.common.netcomm.proto.SecurityType) input.ReadEnum();
          break;
        }
        case 40: {
          side_ = (global::com.cytatix.jalratra.common.netcomm.proto.Side) input.ReadEnum();
          break;
        }
        case 48: {
          openClose_ = (global::com.cytatix.jalratra.common.netcomm.proto.OpenClose) input.ReadEnum();
          break;
        }
        case 56: {
          OrderQty = input.ReadInt64();
          break;
        }
        case 64: {
          orderType_ = (global::com.cytatix.jalratra.common.netcomm.proto.OrdType) input.ReadEnum();
          break;
        }
        case 73: {
          // Reads the 8 fixed bytes that tag 73 announces.
          Price = input.ReadDouble();
          break;
        }
        case 80: {
          hkOrderLotType_ = (global::com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType) input.ReadEnum();
          break;
        }
        case 88: {
          creditPositionType_ = (global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType) input.ReadEnum();
          break;
        }
        case 96: {
          hedgeFlag_ = (global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag) input.ReadEnum();
          break;
        }
        case 104: {
          exDestination_ = (global::com.cytatix.jalratra.common.netcomm.proto.ExDestination) input.ReadEnum();
          break;
        }
        case 114: {
          // Repeated occurrences of field 14 merge into the same AlgoParameters instance rather
          // than replacing it, as the protobuf format specifies for message fields.
          if (algoParams_ == null) {
            algoParams_ = new global::com.cytatix.jalratra.common.netcomm.proto.AlgoParameters();
          }
          // ReadMessage reads the length prefix and limits reading to that many bytes while it
          // fills algoParams_.
          input.ReadMessage(algoParams_);
          break;
        }
        case 120: {
          CounterAccount = input.ReadInt32();
          break;
        }
        case 128: {
          // Tag 128 is field 16 with varint wire type, the first of the two-byte tags written in
          // WriteTo.
          OrderTime = input.ReadInt64();
          break;
        }
        case 136: {
          ApproverId = input.ReadInt32();
          break;
        }
        case 144: {
          ApprovalTime = input.ReadInt64();
          break;
        }
        case 152: {
          approvalStatus_ = (global::com.cytatix.jalratra.common.netcomm.proto.ApprovalStatus) input.ReadEnum();
          break;
        }
        case 162: {
          ContractId = input.ReadString();
          break;
        }
        case 168: {
          // ReadBool treats any nonzero varint as true.
          IsCovered = input.ReadBool();
          break;
        }
        case 178: {
          CounterSeatNo = input.ReadString();
          break;
        }
        case 186: {
          ContractNo = input.ReadString();
          break;
        }
        case 192: {
          liquidityType_ = (global::com.cytatix.jalratra.common.netcomm.proto.StockLiquidityType) input.ReadEnum();
          break;
        }
        case 202: {
          ContactName = input.ReadString();
          break;
        }
        case 210: {
          ContactPhone = input.ReadString();
          break;
        }
        case 216: {
          extraTradingType_ = (global::com.cytatix.jalratra.common.netcomm.proto.ExtraTradingRequestType) input.ReadEnum();
          break;
        }
        case 224: {
          blockTradeType_ = (global::com.cytatix.jalratra.common.netcomm.proto.BlockTradeType) input.ReadEnum();
          break;
        }
        case 234: {
          StrategyId = input.ReadString();
          break;
        }
        case 240: {
          InstructionId = input.ReadInt64();
          break;
        }
        case 248: {
          InstructionBasketId = input.ReadInt64();
          break;
        }
        case 256: {
          // Tag 256 is field 32 (32 << 3 | 0), the first tag whose second varint byte is 2.
          strategyType_ = (global::com.cytatix.jalratra.common.netcomm.proto.StrategyType) input.ReadEnum();
          break;
        }
        case 266: {
          // Tag 266 is field 33 (33 << 3 | 2), the last known field; any higher field number falls
          // to the default branch.
          StrategyLegId = input.ReadString();
          break;
        }
      }
    }
  }
}
#endregion

}
#endregion Designer generated code
