/*
 * Holds one new-order request as a protobuf message and converts it to and from the protobuf
 * binary format. It has thirty-two numbered fields: ints, longs, a double, a bool, strings, enums
 * and one nested AlgoParameters message. Bytes come in through Parser or
 * MergeFrom(CodedInputStream), which switches on each wire tag, stores the fields it knows and
 * keeps any other tag in _unknownFields. Bytes go out through CalculateSize and WriteTo, which
 * must agree exactly on which fields they emit and how long each one is. A scalar, string or enum
 * field at its initial value (0, false, "", or the enum value it starts with) is never written and
 * never copied by MergeFrom(NewOrderSingle), so it cannot be told apart from an unset field; only
 * AlgoParams has presence, with null meaning absent.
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
  /// Each field has a private backing field, a public property and a FieldNumber constant. The tags
  /// hard-coded in WriteTo and MergeFrom(CodedInputStream) are built from those numbers, so
  /// renumbering a field means changing all three places.
  /// </summary>
  public sealed class NewOrderSingle : pb::IMessage<NewOrderSingle> {
    /// <summary>
    /// A single shared parser serves every decode. Its factory lambda gives each parse a fresh
    /// empty instance, which is then filled through MergeFrom(CodedInputStream), so parsed messages
    /// never share state.
    /// </summary>
    private static readonly pb::MessageParser<NewOrderSingle> _parser = new pb::MessageParser<NewOrderSingle>(() => new NewOrderSingle());
    /// <summary>
    /// Stays null until parsing meets a tag that MergeFrom(CodedInputStream) does not handle, or
    /// until a merge brings in another message's unknown fields. Every method checks it for null,
    /// and WriteTo writes its contents after the known fields, so unrecognized data survives a
    /// read-then-write round trip.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// This is the usual decoding entry point, for example Parser.ParseFrom(bytes), which builds a
    /// new message and feeds the bytes to MergeFrom(CodedInputStream).
    /// </summary>
    public static pb::MessageParser<NewOrderSingle> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 23 selects this message's entry in the list of message types held by
      // TradeReflection's file descriptor. Reflection-based code such as JsonFormatter in ToString
      // reads field names and types from this descriptor.
      get { return TradeReflection.Descriptor.MessageTypes[23]; }
    }

    /// <summary>
    /// The explicit interface member returns the same static descriptor, so code that only holds a
    /// pb::IMessage reaches the same metadata as code that holds this type.
    /// </summary>
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Leaves every field at its initializer: numbers 0, bool false, strings "", each enum at the
    /// named value it starts with, and AlgoParams null.
    /// </summary>
    public NewOrderSingle() {
    }

    /// <summary>
    /// Copies the message field by field. Value-typed fields and strings, which are immutable, are
    /// assigned directly. The nested message and the unknown-field set are cloned, so later changes
    /// to either object's AlgoParams or unknown data do not reach the other.
    /// </summary>
    public NewOrderSingle(NewOrderSingle other) : this() {
      sessionToken_ = other.sessionToken_;
      clientId_ = other.clientId_;
      account_ = other.account_;
      clOrdId_ = other.clOrdId_;
      algoClOrdId_ = other.algoClOrdId_;
      exDestination_ = other.exDestination_;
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
      // Goes through the property setter with a clone of the nested message. A null source stays
      // null, so the copy also treats AlgoParams as absent and will not write field 17.
      AlgoParams = other.algoParams_ != null ? other.AlgoParams.Clone() : null;
      counterAccount_ = other.counterAccount_;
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
      strategyType_ = other.strategyType_;
      strategyLegId_ = other.strategyLegId_;
      stockAccount_ = other.stockAccount_;
      // The unknown-field set is cloned as well, and a null set stays null. Copies therefore carry
      // unrecognized data and still compare equal to the source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    /// <summary>
    /// Clone delegates to the copy constructor, so it has the same depth: only AlgoParams and the
    /// unknown fields get new instances.
    /// </summary>
    public NewOrderSingle Clone() {
      return new NewOrderSingle(this);
    }

    /// <summary>Field number for the "SessionToken" field.</summary>
    public const int SessionTokenFieldNumber = 1;
    /// <summary>
    /// Int32 fields such as this one are written as varints, and zero counts as unset in WriteTo,
    /// CalculateSize and MergeFrom(NewOrderSingle). A negative value costs ten bytes on the wire,
    /// because int32 is sign-extended to 64 bits before varint encoding.
    /// </summary>
    private int sessionToken_;
    public int SessionToken {
      get { return sessionToken_; }
      set {
        sessionToken_ = value;
      }
    }

    /// <summary>Field number for the "ClientID" field.</summary>
    public const int ClientIdFieldNumber = 2;
    private int clientId_;
    public int ClientId {
      get { return clientId_; }
      set {
        clientId_ = value;
      }
    }

    /// <summary>Field number for the "Account" field.</summary>
    public const int AccountFieldNumber = 3;
    private int account_;
    public int Account {
      get { return account_; }
      set {
        account_ = value;
      }
    }

    /// <summary>Field number for the "ClOrdId" field.</summary>
    public const int ClOrdIdFieldNumber = 4;
    /// <summary>
    /// Int64 field sent as a plain varint, with 0L as the unset value. Small positive ids stay
    /// short: 127 fits in one byte and 128 needs two.
    /// </summary>
    private long clOrdId_;
    public long ClOrdId {
      get { return clOrdId_; }
      set {
        clOrdId_ = value;
      }
    }

    /// <summary>Field number for the "AlgoClOrdId" field.</summary>
    public const int AlgoClOrdIdFieldNumber = 5;
    /// <summary>
    /// Every string field starts as "" and its setter rejects null. The .Length != 0 checks in
    /// WriteTo, CalculateSize, GetHashCode and MergeFrom can therefore rely on the value never
    /// being null.
    /// </summary>
    private string algoClOrdId_ = "";
    public string AlgoClOrdId {
      get { return algoClOrdId_; }
      set {
        // CheckNotNull throws ArgumentNullException for null, so null can never clear this field;
        // assigning "" is what removes it from the output. The same holds for every string
        // property below.
        algoClOrdId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "ExDestination" field.</summary>
    public const int ExDestinationFieldNumber = 6;
    /// <summary>
    /// Each enum field starts at a named initial value, and that value is what the serialization
    /// methods treat as unset. Here UnknownDestination is never written, and
    /// MergeFrom(NewOrderSingle) never copies it over an existing destination.
    /// </summary>
    private com.cytatix.jalratra.common.netcomm.proto.ExDestination exDestination_ = com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination;
    public com.cytatix.jalratra.common.netcomm.proto.ExDestination ExDestination {
      get { return exDestination_; }
      set {
        exDestination_ = value;
      }
    }

    /// <summary>Field number for the "Symbol" field.</summary>
    public const int SymbolFieldNumber = 7;
    private string symbol_ = "";
    public string Symbol {
      get { return symbol_; }
      set {
        symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "SecurityType" field.</summary>
    public const int SecurityTypeFieldNumber = 8;
    /// <summary>
    /// This field starts at CommonStock, not an Unknown member. A message whose SecurityType is
    /// CommonStock therefore writes nothing for field 8, and merging such a message cannot change
    /// another message's SecurityType back to CommonStock.
    /// </summary>
    private com.cytatix.jalratra.common.netcomm.proto.SecurityType securityType_ = com.cytatix.jalratra.common.netcomm.proto.SecurityType.CommonStock;
    public com.cytatix.jalratra.common.netcomm.proto.SecurityType SecurityType {
      get { return securityType_; }
      set {
        securityType_ = value;
      }
    }

    /// <summary>Field number for the "Side" field.</summary>
    public const int SideFieldNumber = 9;
    private com.cytatix.jalratra.common.netcomm.proto.Side side_ = com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide;
    public com.cytatix.jalratra.common.netcomm.proto.Side Side {
      get { return side_; }
      set {
        side_ = value;
      }
    }

    /// <summary>Field number for the "OpenClose" field.</summary>
    public const int OpenCloseFieldNumber = 10;
    private com.cytatix.jalratra.common.netcomm.proto.OpenClose openClose_ = com.cytatix.jalratra.common.netcomm.proto.OpenClose.UnknownOpenclose;
    public com.cytatix.jalratra.common.netcomm.proto.OpenClose OpenClose {
      get { return openClose_; }
      set {
        openClose_ = value;
      }
    }

    /// <summary>Field number for the "OrderQty" field.</summary>
    public const int OrderQtyFieldNumber = 11;
    private long orderQty_;
    public long OrderQty {
      get { return orderQty_; }
      set {
        orderQty_ = value;
      }
    }

    /// <summary>Field number for the "OrderType" field.</summary>
    public const int OrderTypeFieldNumber = 12;
    private com.cytatix.jalratra.common.netcomm.proto.OrdType orderType_ = com.cytatix.jalratra.common.netcomm.proto.OrdType.UnknownOrdType;
    public com.cytatix.jalratra.common.netcomm.proto.OrdType OrderType {
      get { return orderType_; }
      set {
        orderType_ = value;
      }
    }

    /// <summary>Field number for the "Price" field.</summary>
    public const int PriceFieldNumber = 13;
    /// <summary>
    /// A double goes on the wire as a fixed 8-byte value, whatever its magnitude. A price equal to
    /// 0D is treated as unset and not written.
    /// </summary>
    private double price_;
    public double Price {
      get { return price_; }
      set {
        price_ = value;
      }
    }

    /// <summary>Field number for the "HkOrderLotType" field.</summary>
    public const int HkOrderLotTypeFieldNumber = 14;
    private com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType hkOrderLotType_ = com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType.UnknownHkOrderLotType;
    public com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType HkOrderLotType {
      get { return hkOrderLotType_; }
      set {
        hkOrderLotType_ = value;
      }
    }

    /// <summary>Field number for the "CreditPositionType" field.</summary>
    public const int CreditPositionTypeFieldNumber = 15;
    private com.cytatix.jalratra.common.netcomm.proto.CreditPositionType creditPositionType_ = com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType;
    public com.cytatix.jalratra.common.netcomm.proto.CreditPositionType CreditPositionType {
      get { return creditPositionType_; }
      set {
        creditPositionType_ = value;
      }
    }

    /// <summary>Field number for the "HedgeFlag" field.</summary>
    public const int HedgeFlagFieldNumber = 16;
    private com.cytatix.jalratra.common.netcomm.proto.HedgeFlag hedgeFlag_ = com.cytatix.jalratra.common.netcomm.proto.HedgeFlag.UnknownHedgeFlag;
    public com.cytatix.jalratra.common.netcomm.proto.HedgeFlag HedgeFlag {
      get { return hedgeFlag_; }
      set {
        hedgeFlag_ = value;
      }
    }

    /// <summary>Field number for the "AlgoParams" field.</summary>
    public const int AlgoParamsFieldNumber = 17;
    /// <summary>
    /// This is the only reference-typed message field. Null means absent, and any non-null instance
    /// is written, even one with every nested field at its default. The setter does not reject
    /// null, so assigning null drops the nested message from the output.
    /// </summary>
    private com.cytatix.jalratra.common.netcomm.proto.AlgoParameters algoParams_;
    public com.cytatix.jalratra.common.netcomm.proto.AlgoParameters AlgoParams {
      get { return algoParams_; }
      set {
        algoParams_ = value;
      }
    }

    /// <summary>Field number for the "CounterAccount" field.</summary>
    public const int CounterAccountFieldNumber = 18;
    private int counterAccount_;
    public int CounterAccount {
      get { return counterAccount_; }
      set {
        counterAccount_ = value;
      }
    }

    /// <summary>Field number for the "ContractID" field.</summary>
    public const int ContractIdFieldNumber = 19;
    private string contractId_ = "";
    public string ContractId {
      get { return contractId_; }
      set {
        contractId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "IsCovered" field.</summary>
    public const int IsCoveredFieldNumber = 20;
    /// <summary>
    /// Only true is written for this field. It costs three bytes: the two-byte tag for a field
    /// above 15, then a one-byte varint 1.
    /// </summary>
    private bool isCovered_;
    public bool IsCovered {
      get { return isCovered_; }
      set {
        isCovered_ = value;
      }
    }

    /// <summary>Field number for the "CounterSeatNo" field.</summary>
    public const int CounterSeatNoFieldNumber = 21;
    private string counterSeatNo_ = "";
    public string CounterSeatNo {
      get { return counterSeatNo_; }
      set {
        counterSeatNo_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "ContractNo" field.</summary>
    public const int ContractNoFieldNumber = 22;
    private string contractNo_ = "";
    public string ContractNo {
      get { return contractNo_; }
      set {
        contractNo_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "LiquidityType" field.</summary>
    public const int LiquidityTypeFieldNumber = 23;
    private com.cytatix.jalratra.common.netcomm.proto.StockLiquidityType liquidityType_ = com.cytatix.jalratra.common.netcomm.proto.StockLiquidityType.UnknownStockLiquidityType;
    public com.cytatix.jalratra.common.netcomm.proto.StockLiquidityType LiquidityType {
      get { return liquidityType_; }
      set {
        liquidityType_ = value;
      }
    }

    /// <summary>Field number for the "ContactName" field.</summary>
    public const int ContactNameFieldNumber = 24;
    private string contactName_ = "";
    public string ContactName {
      get { return contactName_; }
      set {
        contactName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "ContactPhone" field.</summary>
    public const int ContactPhoneFieldNumber = 25;
    private string contactPhone_ = "";
    public string ContactPhone {
      get { return contactPhone_; }
      set {
        contactPhone_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "ExtraTradingType" field.</summary>
    public const int ExtraTradingTypeFieldNumber = 26;
    private com.cytatix.jalratra.common.netcomm.proto.ExtraTradingRequestType extraTradingType_ = com.cytatix.jalratra.common.netcomm.proto.ExtraTradingRequestType.UnknownTradingRequestType;
    public com.cytatix.jalratra.common.netcomm.proto.ExtraTradingRequestType ExtraTradingType {
      get { return extraTradingType_; }
      set {
        extraTradingType_ = value;
      }
    }

    /// <summary>Field number for the "BlockTradeType" field.</summary>
    public const int BlockTradeTypeFieldNumber = 27;
    private com.cytatix.jalratra.common.netcomm.proto.BlockTradeType blockTradeType_ = com.cytatix.jalratra.common.netcomm.proto.BlockTradeType.UnknownBlockTradeType;
    public com.cytatix.jalratra.common.netcomm.proto.BlockTradeType BlockTradeType {
      get { return blockTradeType_; }
      set {
        blockTradeType_ = value;
      }
    }

    /// <summary>Field number for the "StrategyId" field.</summary>
    public const int StrategyIdFieldNumber = 28;
    private string strategyId_ = "";
    public string StrategyId {
      get { return strategyId_; }
      set {
        strategyId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "InstructionId" field.</summary>
    public const int InstructionIdFieldNumber = 29;
    private long instructionId_;
    public long InstructionId {
      get { return instructionId_; }
      set {
        instructionId_ = value;
      }
    }

    /// <summary>Field number for the "StrategyType" field.</summary>
    public const int StrategyTypeFieldNumber = 30;
    private com.cytatix.jalratra.common.netcomm.proto.StrategyType strategyType_ = com.cytatix.jalratra.common.netcomm.proto.StrategyType.UnknownArbitrageStrategy;
    public com.cytatix.jalratra.common.netcomm.proto.StrategyType StrategyType {
      get { return strategyType_; }
      set {
        strategyType_ = value;
      }
    }

    /// <summary>Field number for the "StrategyLegId" field.</summary>
    public const int StrategyLegIdFieldNumber = 31;
    private string strategyLegId_ = "";
    public string StrategyLegId {
      get { return strategyLegId_; }
      set {
        strategyLegId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "StockAccount" field.</summary>
    public const int StockAccountFieldNumber = 32;
    private string stockAccount_ = "";
    public string StockAccount {
      get { return stockAccount_; }
      set {
        stockAccount_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// The as cast turns null, or an object of any other type, into null, and the typed overload
    /// then returns false.
    /// </summary>
    public override bool Equals(object other) {
      return Equals(other as NewOrderSingle);
    }

    /// <summary>
    /// Compares every field in field-number order and returns false at the first difference. Fields
    /// at their defaults are compared too, so two messages are equal only when every field value
    /// and the unknown data match.
    /// </summary>
    public bool Equals(NewOrderSingle other) {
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
      if (AlgoClOrdId != other.AlgoClOrdId) return false;
      if (ExDestination != other.ExDestination) return false;
      if (Symbol != other.Symbol) return false;
      if (SecurityType != other.SecurityType) return false;
      if (Side != other.Side) return false;
      if (OpenClose != other.OpenClose) return false;
      if (OrderQty != other.OrderQty) return false;
      if (OrderType != other.OrderType) return false;
      // Compares the raw 64-bit patterns rather than using ==. Two NaN prices with identical bits
      // therefore count as equal, which keeps a message equal to itself and in step with the Price
      // term in GetHashCode.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Price, other.Price)) return false;
      if (HkOrderLotType != other.HkOrderLotType) return false;
      if (CreditPositionType != other.CreditPositionType) return false;
      if (HedgeFlag != other.HedgeFlag) return false;
      // object.Equals returns true when both sides are null and false when only one is; otherwise
      // it defers to AlgoParameters.Equals.
      if (!object.Equals(AlgoParams, other.AlgoParams)) return false;
      if (CounterAccount != other.CounterAccount) return false;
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
      if (StrategyType != other.StrategyType) return false;
      if (StrategyLegId != other.StrategyLegId) return false;
      if (StockAccount != other.StockAccount) return false;
      // The static object.Equals accepts null on either side. A message with no unknown fields
      // equals another with none, and differing unknown data alone makes two messages unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Starts at 1 and XORs in the hash of each field that differs from its default, so
    /// default-valued fields leave the hash unchanged. Messages that Equals calls equal have the
    /// same field values, so they produce the same hash.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (Account != 0) hash ^= Account.GetHashCode();
      if (ClOrdId != 0L) hash ^= ClOrdId.GetHashCode();
      if (AlgoClOrdId.Length != 0) hash ^= AlgoClOrdId.GetHashCode();
      if (ExDestination != com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) hash ^= ExDestination.GetHashCode();
      if (Symbol.Length != 0) hash ^= Symbol.GetHashCode();
      if (SecurityType != com.cytatix.jalratra.common.netcomm.proto.SecurityType.CommonStock) hash ^= SecurityType.GetHashCode();
      if (Side != com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) hash ^= Side.GetHashCode();
      if (OpenClose != com.cytatix.jalratra.common.netcomm.proto.OpenClose.UnknownOpenclose) hash ^= OpenClose.GetHashCode();
      if (OrderQty != 0L) hash ^= OrderQty.GetHashCode();
      if (OrderType != com.cytatix.jalratra.common.netcomm.proto.OrdType.UnknownOrdType) hash ^= OrderType.GetHashCode();
      // Uses the same bitwise comparer as Equals, so the NaN handling there and here produce
      // matching results.
      if (Price != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Price);
      if (HkOrderLotType != com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType.UnknownHkOrderLotType) hash ^= HkOrderLotType.GetHashCode();
      if (CreditPositionType != com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType) hash ^= CreditPositionType.GetHashCode();
      if (HedgeFlag != com.cytatix.jalratra.common.netcomm.proto.HedgeFlag.UnknownHedgeFlag) hash ^= HedgeFlag.GetHashCode();
      // Hashing the nested message defers to AlgoParameters.GetHashCode. A null AlgoParams adds
      // nothing, which is the same as leaving the field out.
      if (algoParams_ != null) hash ^= AlgoParams.GetHashCode();
      if (CounterAccount != 0) hash ^= CounterAccount.GetHashCode();
      if (ContractId.Length != 0) hash ^= ContractId.GetHashCode();
      if (IsCovered != false) hash ^= IsCovered.GetHashCode();
      if (CounterSeatNo.Length != 0) hash ^= CounterSeatNo.GetHashCode();
      if (ContractNo.Length != 0) hash ^= ContractNo.GetHashCode();
      if (LiquidityType != com.cytatix.jalratra.common.netcomm.proto.StockLiquidityType.UnknownStockLiquidityType) hash ^= LiquidityType.GetHashCode();
      if (ContactName.Length != 0) hash ^= ContactName.GetHashCode();
      if (ContactPhone.Length != 0) hash ^= ContactPhone.GetHashCode();
      if (ExtraTradingType != com.cytatix.jalratra.common.netcomm.proto.ExtraTradingRequestType.UnknownTradingRequestType) hash ^= ExtraTradingType.GetHashCode();
      if (BlockTradeType != com.cytatix.jalratra.common.netcomm.proto.BlockTradeType.UnknownBlockTradeType) hash ^= BlockTradeType.GetHashCode();
      if (StrategyId.Length != 0) hash ^= StrategyId.GetHashCode();
      if (InstructionId != 0L) hash ^= InstructionId.GetHashCode();
      if (StrategyType != com.cytatix.jalratra.common.netcomm.proto.StrategyType.UnknownArbitrageStrategy) hash ^= StrategyType.GetHashCode();
      if (StrategyLegId.Length != 0) hash ^= StrategyLegId.GetHashCode();
      if (StockAccount.Length != 0) hash ^= StockAccount.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      // Renders the message as JSON through JsonFormatter for logging and debugging. The binary
      // read and write paths do not use this text.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes fields in ascending field-number order, each as a tag followed by its value, skipping
    /// any field at its default. A tag is (field number &lt;&lt; 3) | wire type, varint-encoded.
    /// Field 1 as varint gives 1&lt;&lt;3|0 = 8, field 5 as a length-delimited string gives
    /// 5&lt;&lt;3|2 = 42, and field 13 as fixed 64-bit gives 13&lt;&lt;3|1 = 105. Every change here
    /// must be mirrored in CalculateSize and MergeFrom(CodedInputStream).
    /// </summary>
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
      if (ClOrdId != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(ClOrdId);
      }
      if (AlgoClOrdId.Length != 0) {
        output.WriteRawTag(42);
        // WriteString writes the UTF-8 byte length as a varint and then the bytes. A string's cost
        // therefore depends on its encoded length, not its character count.
        output.WriteString(AlgoClOrdId);
      }
      if (ExDestination != com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        output.WriteRawTag(48);
        // Enums are written as their integer value in a varint, under wire type 0, the same as
        // int32: field 6 gives 6<<3|0 = 48.
        output.WriteEnum((int) ExDestination);
      }
      if (Symbol.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(Symbol);
      }
      if (SecurityType != com.cytatix.jalratra.common.netcomm.proto.SecurityType.CommonStock) {
        output.WriteRawTag(64);
        output.WriteEnum((int) SecurityType);
      }
      if (Side != com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) {
        output.WriteRawTag(72);
        output.WriteEnum((int) Side);
      }
      if (OpenClose != com.cytatix.jalratra.common.netcomm.proto.OpenClose.UnknownOpenclose) {
        output.WriteRawTag(80);
        output.WriteEnum((int) OpenClose);
      }
      if (OrderQty != 0L) {
        output.WriteRawTag(88);
        output.WriteInt64(OrderQty);
      }
      if (OrderType != com.cytatix.jalratra.common.netcomm.proto.OrdType.UnknownOrdType) {
        output.WriteRawTag(96);
        output.WriteEnum((int) OrderType);
      }
      if (Price != 0D) {
        output.WriteRawTag(105);
        output.WriteDouble(Price);
      }
      if (HkOrderLotType != com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType.UnknownHkOrderLotType) {
        output.WriteRawTag(112);
        output.WriteEnum((int) HkOrderLotType);
      }
      if (CreditPositionType != com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType) {
        output.WriteRawTag(120);
        output.WriteEnum((int) CreditPositionType);
      }
      if (HedgeFlag != com.cytatix.jalratra.common.netcomm.proto.HedgeFlag.UnknownHedgeFlag) {
        // Field 16 gives 16<<3|0 = 128, which does not fit in seven bits, so the varint tag spans
        // two bytes. The first byte is 0x80 (low seven bits 0, continuation bit set) and the
        // second is 0x01. Every tag from here on takes two bytes.
        output.WriteRawTag(128, 1);
        output.WriteEnum((int) HedgeFlag);
      }
      if (algoParams_ != null) {
        // Field 17 is length-delimited: 17<<3|2 = 138, sent as bytes 138 and 1. WriteMessage
        // writes the nested message's length before its bytes. Because only null is skipped, an
        // empty AlgoParams still costs three bytes: two tag bytes and a zero length.
        output.WriteRawTag(138, 1);
        output.WriteMessage(AlgoParams);
      }
      if (CounterAccount != 0) {
        output.WriteRawTag(144, 1);
        output.WriteInt32(CounterAccount);
      }
      if (ContractId.Length != 0) {
        output.WriteRawTag(154, 1);
        output.WriteString(ContractId);
      }
      if (IsCovered != false) {
        output.WriteRawTag(160, 1);
        output.WriteBool(IsCovered);
      }
      if (CounterSeatNo.Length != 0) {
        output.WriteRawTag(170, 1);
        output.WriteString(CounterSeatNo);
      }
      if (ContractNo.Length != 0) {
        output.WriteRawTag(178, 1);
        output.WriteString(ContractNo);
      }
      if (LiquidityType != com.cytatix.jalratra.common.netcomm.proto.StockLiquidityType.UnknownStockLiquidityType) {
        output.WriteRawTag(184, 1);
        output.WriteEnum((int) LiquidityType);
      }
      if (ContactName.Length != 0) {
        output.WriteRawTag(194, 1);
        output.WriteString(ContactName);
      }
      if (ContactPhone.Length != 0) {
        output.WriteRawTag(202, 1);
        output.WriteString(ContactPhone);
      }
      if (ExtraTradingType != com.cytatix.jalratra.common.netcomm.proto.ExtraTradingRequestType.UnknownTradingRequestType) {
        output.WriteRawTag(208, 1);
        output.WriteEnum((int) ExtraTradingType);
      }
      if (BlockTradeType != com.cytatix.jalratra.common.netcomm.proto.BlockTradeType.UnknownBlockTradeType) {
        output.WriteRawTag(216, 1);
        output.WriteEnum((int) BlockTradeType);
      }
      if (StrategyId.Length != 0) {
        output.WriteRawTag(226, 1);
        output.WriteString(StrategyId);
      }
      if (InstructionId != 0L) {
        output.WriteRawTag(232, 1);
        output.WriteInt64(InstructionId);
      }
      if (StrategyType != com.cytatix.jalratra.common.netcomm.proto.StrategyType.UnknownArbitrageStrategy) {
        output.WriteRawTag(240, 1);
        output.WriteEnum((int) StrategyType);
      }
      if (StrategyLegId.Length != 0) {
        output.WriteRawTag(250, 1);
        output.WriteString(StrategyLegId);
      }
      if (StockAccount.Length != 0) {
        // Field 32 gives 32<<3|2 = 258. Its low seven bits are 2, written with the continuation
        // bit as 2|0x80 = 130, followed by 258>>7 = 2. That yields the pair 130, 2.
        output.WriteRawTag(130, 2);
        output.WriteString(StockAccount);
      }
      if (_unknownFields != null) {
        // Unknown fields are written after all known fields, in the encoding they were read with.
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Returns the exact number of bytes WriteTo will produce, using the same default checks. Each
    /// field costs its tag length (1 byte for fields 1–15, 2 for 16–32) plus its encoded value. For
    /// example, SessionToken = 300 encodes as the varint bytes 0xAC 0x02, adding 1 + 2 = 3. When
    /// this message is nested inside another, the library uses this count as the length prefix, so
    /// any mismatch with WriteTo corrupts the enclosing message.
    /// </summary>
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
      if (ClOrdId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ClOrdId);
      }
      if (AlgoClOrdId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(AlgoClOrdId);
      }
      if (ExDestination != com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ExDestination);
      }
      if (Symbol.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Symbol);
      }
      if (SecurityType != com.cytatix.jalratra.common.netcomm.proto.SecurityType.CommonStock) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) SecurityType);
      }
      if (Side != com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Side);
      }
      if (OpenClose != com.cytatix.jalratra.common.netcomm.proto.OpenClose.UnknownOpenclose) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) OpenClose);
      }
      if (OrderQty != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(OrderQty);
      }
      if (OrderType != com.cytatix.jalratra.common.netcomm.proto.OrdType.UnknownOrdType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) OrderType);
      }
      if (Price != 0D) {
        // The 1 is the tag byte for field 13, and the 8 is the fixed width of a double.
        size += 1 + 8;
      }
      if (HkOrderLotType != com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType.UnknownHkOrderLotType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) HkOrderLotType);
      }
      if (CreditPositionType != com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) CreditPositionType);
      }
      if (HedgeFlag != com.cytatix.jalratra.common.netcomm.proto.HedgeFlag.UnknownHedgeFlag) {
        // From field 16 on, the leading constant is 2 because the tag takes two varint bytes, as
        // in WriteTo's 128, 1.
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) HedgeFlag);
      }
      if (algoParams_ != null) {
        // ComputeMessageSize includes the nested message's length prefix as well as its body. An
        // empty AlgoParams therefore counts as 2 + 1.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(AlgoParams);
      }
      if (CounterAccount != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(CounterAccount);
      }
      if (ContractId.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(ContractId);
      }
      if (IsCovered != false) {
        // A bool is a one-byte varint, and only true reaches here, giving 2 + 1 = 3.
        size += 2 + 1;
      }
      if (CounterSeatNo.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(CounterSeatNo);
      }
      if (ContractNo.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(ContractNo);
      }
      if (LiquidityType != com.cytatix.jalratra.common.netcomm.proto.StockLiquidityType.UnknownStockLiquidityType) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) LiquidityType);
      }
      if (ContactName.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(ContactName);
      }
      if (ContactPhone.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(ContactPhone);
      }
      if (ExtraTradingType != com.cytatix.jalratra.common.netcomm.proto.ExtraTradingRequestType.UnknownTradingRequestType) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) ExtraTradingType);
      }
      if (BlockTradeType != com.cytatix.jalratra.common.netcomm.proto.BlockTradeType.UnknownBlockTradeType) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) BlockTradeType);
      }
      if (StrategyId.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(StrategyId);
      }
      if (InstructionId != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(InstructionId);
      }
      if (StrategyType != com.cytatix.jalratra.common.netcomm.proto.StrategyType.UnknownArbitrageStrategy) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) StrategyType);
      }
      if (StrategyLegId.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(StrategyLegId);
      }
      if (StockAccount.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(StockAccount);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Overlays other onto this message. Each field of other that is not at its default replaces
    /// this message's value; fields at their defaults in other leave this message unchanged. A
    /// merge can therefore set a scalar, string or enum field but never clear it, and a null other
    /// changes nothing.
    /// </summary>
    public void MergeFrom(NewOrderSingle other) {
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
      if (other.AlgoClOrdId.Length != 0) {
        AlgoClOrdId = other.AlgoClOrdId;
      }
      if (other.ExDestination != com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        ExDestination = other.ExDestination;
      }
      if (other.Symbol.Length != 0) {
        Symbol = other.Symbol;
      }
      if (other.SecurityType != com.cytatix.jalratra.common.netcomm.proto.SecurityType.CommonStock) {
        SecurityType = other.SecurityType;
      }
      if (other.Side != com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) {
        Side = other.Side;
      }
      if (other.OpenClose != com.cytatix.jalratra.common.netcomm.proto.OpenClose.UnknownOpenclose) {
        OpenClose = other.OpenClose;
      }
      if (other.OrderQty != 0L) {
        OrderQty = other.OrderQty;
      }
      if (other.OrderType != com.cytatix.jalratra.common.netcomm.proto.OrdType.UnknownOrdType) {
        OrderType = other.OrderType;
      }
      if (other.Price != 0D) {
        Price = other.Price;
      }
      if (other.HkOrderLotType != com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType.UnknownHkOrderLotType) {
        HkOrderLotType = other.HkOrderLotType;
      }
      if (other.CreditPositionType != com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType) {
        CreditPositionType = other.CreditPositionType;
      }
      if (other.HedgeFlag != com.cytatix.jalratra.common.netcomm.proto.HedgeFlag.UnknownHedgeFlag) {
        HedgeFlag = other.HedgeFlag;
      }
      // The nested message is merged rather than replaced. A missing local AlgoParams is first
      // created empty, and then other's nested fields are layered onto it, so this message never
      // holds a reference to other's AlgoParameters instance.
      if (other.algoParams_ != null) {
        if (algoParams_ == null) {
          algoParams_ = new global::com.cytatix.jalratra.common.netcomm.proto.AlgoParameters();
        }
        AlgoParams.MergeFrom(other.AlgoParams);
      }
      if (other.CounterAccount != 0) {
        CounterAccount = other.CounterAccount;
      }
      if (other.ContractId.Length != 0) {
        ContractId = other.ContractId;
      }
      if (other.IsCovered != false) {
        IsCovered = other.IsCovered;
      }
      if (other.CounterSeatNo.Length != 0) {
        CounterSeatNo = other.CounterSeatNo;
      }
      if (other.ContractNo.Length != 0) {
        ContractNo = other.ContractNo;
      }
      if (other.LiquidityType != com.cytatix.jalratra.common.netcomm.proto.StockLiquidityType.UnknownStockLiquidityType) {
        LiquidityType = other.LiquidityType;
      }
      if (other.ContactName.Length != 0) {
        ContactName = other.ContactName;
      }
      if (other.ContactPhone.Length != 0) {
        ContactPhone = other.ContactPhone;
      }
      if (other.ExtraTradingType != com.cytatix.jalratra.common.netcomm.proto.ExtraTradingRequestType.UnknownTradingRequestType) {
        ExtraTradingType = other.ExtraTradingType;
      }
      if (other.BlockTradeType != com.cytatix.jalratra.common.netcomm.proto.BlockTradeType.UnknownBlockTradeType) {
        BlockTradeType = other.BlockTradeType;
      }
      if (other.StrategyId.Length != 0) {
        StrategyId = other.StrategyId;
      }
      if (other.InstructionId != 0L) {
        InstructionId = other.InstructionId;
      }
      if (other.StrategyType != com.cytatix.jalratra.common.netcomm.proto.StrategyType.UnknownArbitrageStrategy) {
        StrategyType = other.StrategyType;
      }
      if (other.StrategyLegId.Length != 0) {
        StrategyLegId = other.StrategyLegId;
      }
      if (other.StockAccount.Length != 0) {
        StockAccount = other.StockAccount;
      }
      // Adds other's unknown fields to this message's set, creating the set only when other has
      // some. With neither side holding unknown data, the field stays null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0, which marks the end of the input, and switches on the
    /// full tag value. A case matches only when both the field number and the wire type match the
    /// ones WriteTo uses. Anything else, including a known field number sent with a different wire
    /// type, falls to default and is kept as unknown data. A field that appears twice ends with its
    /// last value, except AlgoParams, which merges.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // MergeFieldFrom reads the field's value using the wire type carried in the last tag
            // and stores it, so parsing resumes cleanly at the next tag.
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
          case 42: {
            // String cases go through the property setter. ReadString returns a string even for
            // zero length, so the null check there always passes.
            AlgoClOrdId = input.ReadString();
            break;
          }
          case 48: {
            // Enum values are cast straight into the backing field, bypassing the setter. An
            // integer with no named member still lands there and is written back unchanged by
            // WriteTo, so unfamiliar enum values survive a round trip.
            exDestination_ = (com.cytatix.jalratra.common.netcomm.proto.ExDestination) input.ReadEnum();
            break;
          }
          case 58: {
            Symbol = input.ReadString();
            break;
          }
          case 64: {
            securityType_ = (com.cytatix.jalratra.common.netcomm.proto.SecurityType) input.ReadEnum();
            break;
          }
          case 72: {
            side_ = (com.cytatix.jalratra.common.netcomm.proto.Side) input.ReadEnum();
            break;
          }
          case 80: {
            openClose_ = (com.cytatix.jalratra.common.netcomm.proto.OpenClose) input.ReadEnum();
            break;
          }
          case 88: {
            OrderQty = input.ReadInt64();
            break;
          }
          case 96: {
            orderType_ = (com.cytatix.jalratra.common.netcomm.proto.OrdType) input.ReadEnum();
            break;
          }
          case 105: {
            // Tag 105 = 13<<3|1 marks a fixed 64-bit value, read as eight bytes.
            Price = input.ReadDouble();
            break;
          }
          case 112: {
            hkOrderLotType_ = (com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType) input.ReadEnum();
            break;
          }
          case 120: {
            creditPositionType_ = (com.cytatix.jalratra.common.netcomm.proto.CreditPositionType) input.ReadEnum();
            break;
          }
          // ReadTag returns the decoded varint, so the two raw bytes 128, 1 written for field 16
          // arrive here as the single value 128. In the same way 138, 1 arrives as 138 and 130, 2
          // arrives as 258.
          case 128: {
            hedgeFlag_ = (com.cytatix.jalratra.common.netcomm.proto.HedgeFlag) input.ReadEnum();
            break;
          }
          case 138: {
            // Repeated occurrences of field 17 merge into the same AlgoParameters instance instead
            // of replacing it. Later nested values overwrite earlier ones field by field, and
            // nested fields absent from the later occurrence keep their earlier values.
            if (algoParams_ == null) {
              algoParams_ = new global::com.cytatix.jalratra.common.netcomm.proto.AlgoParameters();
            }
            input.ReadMessage(algoParams_);
            break;
          }
          case 144: {
            CounterAccount = input.ReadInt32();
            break;
          }
          case 154: {
            ContractId = input.ReadString();
            break;
          }
          case 160: {
            // The bool is read from a varint; any nonzero value reads as true, which WriteTo later
            // writes back as 1.
            IsCovered = input.ReadBool();
            break;
          }
          case 170: {
            CounterSeatNo = input.ReadString();
            break;
          }
          case 178: {
            ContractNo = input.ReadString();
            break;
          }
          case 184: {
            liquidityType_ = (com.cytatix.jalratra.common.netcomm.proto.StockLiquidityType) input.ReadEnum();
            break;
          }
          case 194: {
            ContactName = input.ReadString();
            break;
          }
          case 202: {
            ContactPhone = input.ReadString();
            break;
          }
          case 208: {
            extraTradingType_ = (com.cytatix.jalratra.common.netcomm.proto.ExtraTradingRequestType) input.ReadEnum();
            break;
          }
          case 216: {
            blockTradeType_ = (com.cytatix.jalratra.common.netcomm.proto.BlockTradeType) input.ReadEnum();
            break;
          }
          case 226: {
            StrategyId = input.ReadString();
            break;
          }
          case 232: {
            InstructionId = input.ReadInt64();
            break;
          }
          case 240: {
            strategyType_ = (com.cytatix.jalratra.common.netcomm.proto.StrategyType) input.ReadEnum();
            break;
          }
          case 250: {
            StrategyLegId = input.ReadString();
            break;
          }
          // Case 258 is field 32 (32<<3|2, length-delimited); WriteTo sends it as the raw bytes
          // 130, 2.
          case 258: {
            StockAccount = input.ReadString();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
