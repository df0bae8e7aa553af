/*
 * Defines a protocol buffers message with 22 fields: account, strategy and leg ids, symbol,
 * destination, quantities, two doubles, a price-range string and a set of enums. It converts the
 * message to and from the binary wire format. Every field has a default: zero, an empty string, or
 * a named enum member, where SecurityType uses CommonStock rather than an unknown member. WriteTo,
 * CalculateSize, GetHashCode and MergeFrom(StrategyInstructionLeg) all skip fields that hold their
 * default. Decoding goes through the static Parser, which creates an empty instance and fills it
 * with MergeFrom(CodedInputStream). Tags that method does not handle are kept in _unknownFields
 * and written back after the known fields, and CalculateSize must stay in step with WriteTo byte
 * for byte.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {
  /// <summary>
  /// Implements IMessage&lt;StrategyInstructionLeg&gt; so the Google.Protobuf runtime can parse,
  /// serialize, merge and clone it. Each property is a plain backing field with no validation
  /// beyond the null checks on the two string setters.
  /// </summary>
  public sealed class StrategyInstructionLeg : pb::IMessage<StrategyInstructionLeg> {
    /// <summary>
    /// Shared by every parse through Parser; the factory lambda supplies a fresh empty instance for
    /// each message, which the runtime then fills through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<StrategyInstructionLeg> _parser = new pb::MessageParser<StrategyInstructionLeg>(() => new StrategyInstructionLeg());
    /// <summary>
    /// Holds fields read from the wire whose tag this class does not handle; it stays null until
    /// the first such field appears, so each method that touches it either checks for null or
    /// passes it to an UnknownFieldSet helper that accepts null.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    #region Constructors
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StrategyInstructionLeg() {
    }

    /// <summary>
    /// Field-by-field copy used by Clone. Every known field is a primitive, an enum or an immutable
    /// string, so copying the value is enough; the unknown field set is the only mutable object and
    /// is cloned so that copy and original can change independently.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StrategyInstructionLeg(StrategyInstructionLeg other) : this() {
      account_ = other.account_;
      strategyId_ = other.strategyId_;
      strategyLegId_ = other.strategyLegId_;
      symbol_ = other.symbol_;
      destination_ = other.destination_;
      qty_ = other.qty_;
      status_ = other.status_;
      priceVolatility_ = other.priceVolatility_;
      priceRange_ = other.priceRange_;
      side_ = other.side_;
      openClose_ = other.openClose_;
      hedgeFlag_ = other.hedgeFlag_;
      hkOrderLotType_ = other.hkOrderLotType_;
      securityType_ = other.securityType_;
      executionPriceType_ = other.executionPriceType_;
      priceOffset_ = other.priceOffset_;
      orderType_ = other.orderType_;
      supplementPriceType_ = other.supplementPriceType_;
      executionSeq_ = other.executionSeq_;
      leavesQty_ = other.leavesQty_;
      otherSide_ = other.otherSide_;
      creditPositionType_ = other.creditPositionType_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    /// <summary>
    /// Returns an independent copy built by the copy constructor above.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StrategyInstructionLeg Clone() {
      return new StrategyInstructionLeg(this);
    }
    #endregion
    #region Fields
    /// <summary>Field number for the "account" field.</summary>
    public const int AccountFieldNumber = 1;
    /// <summary>
    /// Each backing field starts at its default, and a value equal to that default is never
    /// written, so after a round trip an explicit default and an unset field cannot be told apart.
    /// </summary>
    private int account_;

    /// <summary>Field number for the "strategyId" field.</summary>
    public const int StrategyIdFieldNumber = 2;
    /// <summary>
    /// Ids are int64 written as plain varints, so a negative id still costs ten value bytes on the
    /// wire.
    /// </summary>
    private long strategyId_;

    /// <summary>Field number for the "strategyLegId" field.</summary>
    public const int StrategyLegIdFieldNumber = 3;
    private long strategyLegId_;

    /// <summary>Field number for the "symbol" field.</summary>
    public const int SymbolFieldNumber = 4;
    /// <summary>
    /// Strings start empty rather than null and their setters reject null, so the code below can
    /// read Symbol.Length without a null check.
    /// </summary>
    private string symbol_ = "";

    /// <summary>Field number for the "destination" field.</summary>
    public const int DestinationFieldNumber = 5;
    /// <summary>
    /// Enum fields start at a named default member, and that member plays the role of zero in the
    /// skip-on-default checks of WriteTo, CalculateSize, GetHashCode and MergeFrom.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.ExDestination destination_ = global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination;

    /// <summary>Field number for the "qty" field.</summary>
    public const int QtyFieldNumber = 6;
    private long qty_;

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 7;
    private global::com.cytatix.jalratra.common.netcomm.proto.StrategyStatusType status_ = global::com.cytatix.jalratra.common.netcomm.proto.StrategyStatusType.UnknownStrategyStatusType;

    /// <summary>Field number for the "priceVolatility" field.</summary>
    public const int PriceVolatilityFieldNumber = 8;
    private double priceVolatility_;

    /// <summary>Field number for the "priceRange" field.</summary>
    public const int PriceRangeFieldNumber = 9;
    private string priceRange_ = "";

    /// <summary>Field number for the "side" field.</summary>
    public const int SideFieldNumber = 10;

    /// <summary>Field number for the "openClose" field.</summary>
    public const int OpenCloseFieldNumber = 11;

    /// <summary>Field number for the "hedgeFlag" field.</summary>
    public const int HedgeFlagFieldNumber = 12;

    /// <summary>Field number for the "hkOrderLotType" field.</summary>
    public const int HkOrderLotTypeFieldNumber = 13;

    /// <summary>Field number for the "securityType" field.</summary>
    public const int SecurityTypeFieldNumber = 14;

    /// <summary>Field number for the "executionPriceType" field.</summary>
    public const int ExecutionPriceTypeFieldNumber = 15;

    /// <summary>Field number for the "priceOffset" field.</summary>
    public const int PriceOffsetFieldNumber = 16;
    /// <summary>
    /// PriceOffset is field 16, the first field whose tag no longer fits in one varint byte, so
    /// from here on every tag costs two bytes on the wire.
    /// </summary>
    private double priceOffset_;

    /// <summary>Field number for the "orderType" field.</summary>
    public const int OrderTypeFieldNumber = 17;

    /// <summary>Field number for the "supplementPriceType" field.</summary>
    public const int SupplementPriceTypeFieldNumber = 18;

    /// <summary>Field number for the "executionSeq" field.</summary>
    public const int ExecutionSeqFieldNumber = 19;
    private int executionSeq_;

    /// <summary>Field number for the "leavesQty" field.</summary>
    public const int LeavesQtyFieldNumber = 20;
    private long leavesQty_;

    /// <summary>Field number for the "otherSide" field.</summary>
    public const int OtherSideFieldNumber = 21;

    /// <summary>Field number for the "creditPositionType" field.</summary>
    public const int CreditPositionTypeFieldNumber = 22;

    /// <summary>
    /// These enum backing fields sit apart from their field-number constants, but declaration order
    /// has no effect on encoding; the wire format is fixed by the literal tags in WriteTo and
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private com.cytatix.jalratra.common.netcomm.proto.Side side_ = Side.UnknownSide;
    private com.cytatix.jalratra.common.netcomm.proto.OpenClose openClose_ = OpenClose.UnknownOpenclose;
    private com.cytatix.jalratra.common.netcomm.proto.HedgeFlag hedgeFlag_ = HedgeFlag.UnknownHedgeFlag;
    private com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType hkOrderLotType_ = HkOrderLotType.UnknownHkOrderLotType;
    /// <summary>
    /// Unlike every other enum field, SecurityType defaults to CommonStock, so a leg whose security
    /// type is CommonStock is sent with field 14 omitted and a reader that sees no field 14 gets
    /// CommonStock back.
    /// </summary>
    private com.cytatix.jalratra.common.netcomm.proto.SecurityType securityType_ = SecurityType.CommonStock;
    private com.cytatix.jalratra.common.netcomm.proto.ExecutionPriceType executionPriceType_ = ExecutionPriceType.UnknownExecutionType;
    private com.cytatix.jalratra.common.netcomm.proto.OrdType orderType_ = OrdType.UnknownOrdType;
    /// <summary>
    /// SupplementPriceType reuses the ExecutionPriceType enum and its default, but it is a separate
    /// field (18) from ExecutionPriceType (15) and is compared, hashed and encoded on its own.
    /// </summary>
    private com.cytatix.jalratra.common.netcomm.proto.ExecutionPriceType supplementPriceType_ = ExecutionPriceType.UnknownExecutionType;
    private com.cytatix.jalratra.common.netcomm.proto.Side otherSide_ = Side.UnknownSide;
    private com.cytatix.jalratra.common.netcomm.proto.CreditPositionType creditPositionType_ = CreditPositionType.UnknownCreditPositionType;
    #endregion

    #region Properties
    /// <summary>
    /// Entry point for decoding; for example, Parser.ParseFrom(bytes) builds a new instance and
    /// reads the bytes into it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<StrategyInstructionLeg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks the schema up by position: this message is entry 8 in the message list of
      // StrategyReflection's file descriptor, so the index must match the order in which messages
      // are declared in that file.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.StrategyReflection.Descriptor.MessageTypes[8]; }
    }

    /// <summary>
    /// Explicit interface implementation so the runtime reaches the same static descriptor through
    /// an IMessage reference.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Plain int32 on the wire; a negative Account is accepted but is sign-extended to a ten-byte
    /// varint, plus its tag byte.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Account {
      get { return account_; }
      set {
        account_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long StrategyId {
      get { return strategyId_; }
      set {
        strategyId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long StrategyLegId {
      get { return strategyLegId_; }
      set {
        strategyLegId_ = value;
      }
    }

    /// <summary>
    /// The setter rejects null through ProtoPreconditions.CheckNotNull, which throws
    /// ArgumentNullException; assign an empty string to clear the field instead.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Symbol {
      get { return symbol_; }
      set {
        symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.ExDestination Destination {
      get { return destination_; }
      set {
        destination_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long Qty {
      get { return qty_; }
      set {
        qty_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.StrategyStatusType Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double PriceVolatility {
      get { return priceVolatility_; }
      set {
        priceVolatility_ = value;
      }
    }

    /// <summary>
    /// Same null rule as Symbol; an empty PriceRange counts as unset and is not serialized.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string PriceRange {
      get { return priceRange_; }
      set {
        priceRange_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// Side and OtherSide both default to UnknownSide, so leaving either one at that value keeps it
    /// off the wire entirely.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.Side Side {
      get { return side_; }
      set {
        side_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.OpenClose OpenClose {
      get { return openClose_; }
      set {
        openClose_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag HedgeFlag {
      get { return hedgeFlag_; }
      set {
        hedgeFlag_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType HkOrderLotType {
      get { return hkOrderLotType_; }
      set {
        hkOrderLotType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.SecurityType SecurityType {
      get { return securityType_; }
      set {
        securityType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.ExecutionPriceType ExecutionPriceType {
      get { return executionPriceType_; }
      set {
        executionPriceType_ = value;
      }
    }

    /// <summary>
    /// Doubles are sent as fixed 8-byte values, so any non-zero PriceOffset costs 2 tag bytes plus
    /// 8 value bytes, whatever its magnitude.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double PriceOffset {
      get { return priceOffset_; }
      set {
        priceOffset_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.OrdType OrderType {
      get { return orderType_; }
      set {
        orderType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.ExecutionPriceType SupplementPriceType {
      get { return supplementPriceType_; }
      set {
        supplementPriceType_ = value;
      }
    }

    /// <summary>
    /// ExecutionSeq is int32 like Account, but as field 19 its tag takes two bytes, so a value of 1
    /// costs three bytes in total.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ExecutionSeq {
      get { return executionSeq_; }
      set {
        executionSeq_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long LeavesQty {
      get { return leavesQty_; }
      set {
        leavesQty_ = value;
      }
    }

    /// <summary>
    /// OtherSide shares the Side enum and its UnknownSide default, yet it is stored, compared and
    /// encoded independently of Side, under field 21.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.Side OtherSide {
      get { return otherSide_; }
      set {
        otherSide_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType CreditPositionType {
      get { return creditPositionType_; }
      set {
        creditPositionType_ = value;
      }
    }

    #endregion

    #region Methods
    /// <summary>
    /// Delegates to the typed overload; any object that is not a StrategyInstructionLeg becomes
    /// null there and compares unequal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as StrategyInstructionLeg);
    }

    /// <summary>
    /// Compares every known field in field-number order, stopping at the first difference, and then
    /// the unknown fields. Two instances are equal only if they hold the same known values and the
    /// same preserved unknown data.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(StrategyInstructionLeg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Account != other.Account) return false;
      if (StrategyId != other.StrategyId) return false;
      if (StrategyLegId != other.StrategyLegId) return false;
      // String comparison with != is ordinal and case-sensitive.
      if (Symbol != other.Symbol) return false;
      if (Destination != other.Destination) return false;
      if (Qty != other.Qty) return false;
      if (Status != other.Status) return false;
      // Doubles are compared by bit pattern rather than with ==, so two NaN values with identical
      // bits count as equal, while 0.0 and -0.0 count as different.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(PriceVolatility, other.PriceVolatility)) return false;
      if (PriceRange != other.PriceRange) return false;
      if (Side != other.Side) return false;
      if (OpenClose != other.OpenClose) return false;
      if (HedgeFlag != other.HedgeFlag) return false;
      if (HkOrderLotType != other.HkOrderLotType) return false;
      if (SecurityType != other.SecurityType) return false;
      if (ExecutionPriceType != other.ExecutionPriceType) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(PriceOffset, other.PriceOffset)) return false;
      if (OrderType != other.OrderType) return false;
      if (SupplementPriceType != other.SupplementPriceType) return false;
      if (ExecutionSeq != other.ExecutionSeq) return false;
      if (LeavesQty != other.LeavesQty) return false;
      if (OtherSide != other.OtherSide) return false;
      if (CreditPositionType != other.CreditPositionType) return false;
      // Uses the static object.Equals, which treats two null sets as equal and otherwise defers to
      // UnknownFieldSet's own equality.
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Starts from 1 and XORs in the hash of each field that differs from its default, so default
    /// fields add nothing and an all-default message with no unknown fields hashes to 1. Equal
    /// messages therefore hash alike, as Equals requires.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Account != 0) hash ^= Account.GetHashCode();
      if (StrategyId != 0L) hash ^= StrategyId.GetHashCode();
      if (StrategyLegId != 0L) hash ^= StrategyLegId.GetHashCode();
      if (Symbol.Length != 0) hash ^= Symbol.GetHashCode();
      if (Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) hash ^= Destination.GetHashCode();
      if (Qty != 0L) hash ^= Qty.GetHashCode();
      if (Status != global::com.cytatix.jalratra.common.netcomm.proto.StrategyStatusType.UnknownStrategyStatusType) hash ^= Status.GetHashCode();
      // Uses the bitwise comparer's hash so it stays consistent with the bit-pattern comparison in
      // Equals.
      if (PriceVolatility != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(PriceVolatility);
      if (PriceRange.Length != 0) hash ^= PriceRange.GetHashCode();
      if (Side != global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) hash ^= Side.GetHashCode();
      if (OpenClose != global::com.cytatix.jalratra.common.netcomm.proto.OpenClose.UnknownOpenclose) hash ^= OpenClose.GetHashCode();
      if (HedgeFlag != global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag.UnknownHedgeFlag) hash ^= HedgeFlag.GetHashCode();
      if (HkOrderLotType != global::com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType.UnknownHkOrderLotType) hash ^= HkOrderLotType.GetHashCode();
      // The skip test here is against CommonStock, matching the default chosen for securityType_.
      if (SecurityType != global::com.cytatix.jalratra.common.netcomm.proto.SecurityType.CommonStock) hash ^= SecurityType.GetHashCode();
      if (ExecutionPriceType != global::com.cytatix.jalratra.common.netcomm.proto.ExecutionPriceType.UnknownExecutionType) hash ^= ExecutionPriceType.GetHashCode();
      if (PriceOffset != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(PriceOffset);
      if (OrderType != global::com.cytatix.jalratra.common.netcomm.proto.OrdType.UnknownOrdType) hash ^= OrderType.GetHashCode();
      if (SupplementPriceType != global::com.cytatix.jalratra.common.netcomm.proto.ExecutionPriceType.UnknownExecutionType) hash ^= SupplementPriceType.GetHashCode();
      if (ExecutionSeq != 0) hash ^= ExecutionSeq.GetHashCode();
      if (LeavesQty != 0L) hash ^= LeavesQty.GetHashCode();
      if (OtherSide != global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) hash ^= OtherSide.GetHashCode();
      if (CreditPositionType != global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType) hash ^= CreditPositionType.GetHashCode();
      // Null means no unknown field was ever stored, so nothing is mixed in.
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    /// <summary>
    /// Renders the message as JSON for logs and debugging; fields at their defaults are left out of
    /// that text.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes each non-default field in ascending field-number order as a tag followed by its
    /// value, then appends any preserved unknown fields. Each tag is (field number &lt;&lt; 3) |
    /// wire type; for example, Account gives (1 &lt;&lt; 3) | 0 = 8 for a varint.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Account != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Account);
      }
      if (StrategyId != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(StrategyId);
      }
      if (StrategyLegId != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(StrategyLegId);
      }
      if (Symbol.Length != 0) {
        // Tag 34 = (4 << 3) | 2, the length-delimited wire type, so WriteString emits the UTF-8
        // byte count before the bytes.
        output.WriteRawTag(34);
        output.WriteString(Symbol);
      }
      if (Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        output.WriteRawTag(40);
        output.WriteEnum((int) Destination);
      }
      if (Qty != 0L) {
        output.WriteRawTag(48);
        output.WriteInt64(Qty);
      }
      if (Status != global::com.cytatix.jalratra.common.netcomm.proto.StrategyStatusType.UnknownStrategyStatusType) {
        output.WriteRawTag(56);
        output.WriteEnum((int) Status);
      }
      if (PriceVolatility != 0D) {
        // Tag 65 = (8 << 3) | 1, the 64-bit wire type used for doubles.
        output.WriteRawTag(65);
        output.WriteDouble(PriceVolatility);
      }
      if (PriceRange.Length != 0) {
        output.WriteRawTag(74);
        output.WriteString(PriceRange);
      }
      if (Side != global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) {
        output.WriteRawTag(80);
        output.WriteEnum((int) Side);
      }
      if (OpenClose != global::com.cytatix.jalratra.common.netcomm.proto.OpenClose.UnknownOpenclose) {
        output.WriteRawTag(88);
        output.WriteEnum((int) OpenClose);
      }
      if (HedgeFlag != global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag.UnknownHedgeFlag) {
        output.WriteRawTag(96);
        output.WriteEnum((int) HedgeFlag);
      }
      if (HkOrderLotType != global::com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType.UnknownHkOrderLotType) {
        output.WriteRawTag(104);
        output.WriteEnum((int) HkOrderLotType);
      }
      if (SecurityType != global::com.cytatix.jalratra.common.netcomm.proto.SecurityType.CommonStock) {
        output.WriteRawTag(112);
        output.WriteEnum((int) SecurityType);
      }
      if (ExecutionPriceType != global::com.cytatix.jalratra.common.netcomm.proto.ExecutionPriceType.UnknownExecutionType) {
        output.WriteRawTag(120);
        output.WriteEnum((int) ExecutionPriceType);
      }
      if (PriceOffset != 0D) {
        // Field 16 as a double gives (16 << 3) | 1 = 129, which exceeds 127 and so becomes a
        // two-byte varint. The first byte carries the low seven bits (1) plus the continuation bit
        // (128), making 129; the second carries 129 >> 7 = 1.
        output.WriteRawTag(129, 1);
        output.WriteDouble(PriceOffset);
      }
      if (OrderType != global::com.cytatix.jalratra.common.netcomm.proto.OrdType.UnknownOrdType) {
        output.WriteRawTag(136, 1);
        output.WriteEnum((int) OrderType);
      }
      if (SupplementPriceType != global::com.cytatix.jalratra.common.netcomm.proto.ExecutionPriceType.UnknownExecutionType) {
        output.WriteRawTag(144, 1);
        output.WriteEnum((int) SupplementPriceType);
      }
      if (ExecutionSeq != 0) {
        output.WriteRawTag(152, 1);
        output.WriteInt32(ExecutionSeq);
      }
      if (LeavesQty != 0L) {
        output.WriteRawTag(160, 1);
        output.WriteInt64(LeavesQty);
      }
      if (OtherSide != global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) {
        output.WriteRawTag(168, 1);
        output.WriteEnum((int) OtherSide);
      }
      if (CreditPositionType != global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType) {
        output.WriteRawTag(176, 1);
        output.WriteEnum((int) CreditPositionType);
      }
      // Unknown fields are written last whatever their numbers, so when any are present the output
      // is not strictly in field-number order.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Mirrors WriteTo field by field: for each field WriteTo would emit, it adds the tag length (1
    /// byte for fields 1–15, 2 for fields 16–22) plus the encoded value length.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Starts at zero, so an all-default message with no unknown fields reports size 0, matching
      // the empty output of WriteTo.
      int size = 0;
      if (Account != 0) {
        // For example, Account = 300 encodes as the varint 0xAC 0x02, so this adds 1 + 2 = 3
        // bytes; Account = -1 adds 1 + 10.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
      }
      if (StrategyId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(StrategyId);
      }
      if (StrategyLegId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(StrategyLegId);
      }
      if (Symbol.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Symbol);
      }
      if (Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Destination);
      }
      if (Qty != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Qty);
      }
      if (Status != global::com.cytatix.jalratra.common.netcomm.proto.StrategyStatusType.UnknownStrategyStatusType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (PriceVolatility != 0D) {
        // Doubles are fixed width: 1 tag byte plus 8 value bytes, whatever the value.
        size += 1 + 8;
      }
      if (PriceRange.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(PriceRange);
      }
      if (Side != global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Side);
      }
      if (OpenClose != global::com.cytatix.jalratra.common.netcomm.proto.OpenClose.UnknownOpenclose) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) OpenClose);
      }
      if (HedgeFlag != global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag.UnknownHedgeFlag) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) HedgeFlag);
      }
      if (HkOrderLotType != global::com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType.UnknownHkOrderLotType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) HkOrderLotType);
      }
      if (SecurityType != global::com.cytatix.jalratra.common.netcomm.proto.SecurityType.CommonStock) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) SecurityType);
      }
      if (ExecutionPriceType != global::com.cytatix.jalratra.common.netcomm.proto.ExecutionPriceType.UnknownExecutionType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ExecutionPriceType);
      }
      if (PriceOffset != 0D) {
        // Two tag bytes (129, 1) plus the fixed 8 bytes, matching the WriteRawTag(129, 1) call in
        // WriteTo.
        size += 2 + 8;
      }
      if (OrderType != global::com.cytatix.jalratra.common.netcomm.proto.OrdType.UnknownOrdType) {
        // Enums are varint-encoded like int32, so an enum number below 128 adds 2 + 1 = 3 bytes
        // here.
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) OrderType);
      }
      if (SupplementPriceType != global::com.cytatix.jalratra.common.netcomm.proto.ExecutionPriceType.UnknownExecutionType) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) SupplementPriceType);
      }
      if (ExecutionSeq != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(ExecutionSeq);
      }
      if (LeavesQty != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(LeavesQty);
      }
      if (OtherSide != global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) OtherSide);
      }
      if (CreditPositionType != global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) CreditPositionType);
      }
      // Counts the preserved unknown fields exactly as WriteTo will re-emit them.
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Overlays another message onto this one. Each field of other that is not at its default
    /// replaces the local value; default fields leave the local value alone, so a merge can never
    /// reset a field back to its default. A null other changes nothing.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(StrategyInstructionLeg other) {
      if (other == null) {
        return;
      }
      if (other.Account != 0) {
        Account = other.Account;
      }
      if (other.StrategyId != 0L) {
        StrategyId = other.StrategyId;
      }
      if (other.StrategyLegId != 0L) {
        StrategyLegId = other.StrategyLegId;
      }
      if (other.Symbol.Length != 0) {
        Symbol = other.Symbol;
      }
      if (other.Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        Destination = other.Destination;
      }
      if (other.Qty != 0L) {
        Qty = other.Qty;
      }
      if (other.Status != global::com.cytatix.jalratra.common.netcomm.proto.StrategyStatusType.UnknownStrategyStatusType) {
        Status = other.Status;
      }
      if (other.PriceVolatility != 0D) {
        PriceVolatility = other.PriceVolatility;
      }
      if (other.PriceRange.Length != 0) {
        PriceRange = other.PriceRange;
      }
      if (other.Side != global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) {
        Side = other.Side;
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
      // CommonStock is again the skip value: merging in a leg whose SecurityType is CommonStock
      // never overwrites a different local SecurityType.
      if (other.SecurityType != global::com.cytatix.jalratra.common.netcomm.proto.SecurityType.CommonStock) {
        SecurityType = other.SecurityType;
      }
      if (other.ExecutionPriceType != global::com.cytatix.jalratra.common.netcomm.proto.ExecutionPriceType.UnknownExecutionType) {
        ExecutionPriceType = other.ExecutionPriceType;
      }
      if (other.PriceOffset != 0D) {
        PriceOffset = other.PriceOffset;
      }
      if (other.OrderType != global::com.cytatix.jalratra.common.netcomm.proto.OrdType.UnknownOrdType) {
        OrderType = other.OrderType;
      }
      if (other.SupplementPriceType != global::com.cytatix.jalratra.common.netcomm.proto.ExecutionPriceType.UnknownExecutionType) {
        SupplementPriceType = other.SupplementPriceType;
      }
      if (other.ExecutionSeq != 0) {
        ExecutionSeq = other.ExecutionSeq;
      }
      if (other.LeavesQty != 0L) {
        LeavesQty = other.LeavesQty;
      }
      if (other.OtherSide != global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) {
        OtherSide = other.OtherSide;
      }
      if (other.CreditPositionType != global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType) {
        CreditPositionType = other.CreditPositionType;
      }
      // Unknown fields from both messages are combined rather than replaced, and
      // UnknownFieldSet.MergeFrom accepts either side being null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Reads tag/value pairs until ReadTag returns 0, which marks the end of the input or of the
    /// enclosing length limit when this message is nested. A field that appears more than once
    /// keeps its last value, because each case simply overwrites.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          // Any tag not listed below goes to _unknownFields, so it survives a later WriteTo. That
          // includes a known field number arriving with an unexpected wire type, such as field 8
          // sent as a varint, which gives tag 64.
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            Account = input.ReadInt32();
            break;
          }
          case 16: {
            StrategyId = input.ReadInt64();
            break;
          }
          case 24: {
            StrategyLegId = input.ReadInt64();
            break;
          }
          case 34: {
            // Goes through the property setter, so the same null check applies to decoded strings.
            Symbol = input.ReadString();
            break;
          }
          case 40: {
            // Enum values are cast straight from the integer read, so a number with no named
            // member in ExDestination is kept as that raw value instead of being rejected or
            // dropped.
            destination_ = (global::com.cytatix.jalratra.common.netcomm.proto.ExDestination) input.ReadEnum();
            break;
          }
          case 48: {
            Qty = input.ReadInt64();
            break;
          }
          case 56: {
            status_ = (global::com.cytatix.jalratra.common.netcomm.proto.StrategyStatusType) input.ReadEnum();
            break;
          }
          case 65: {
            PriceVolatility = input.ReadDouble();
            break;
          }
          case 74: {
            PriceRange = input.ReadString();
            break;
          }
          case 80: {
            side_ = (global::com.cytatix.jalratra.common.netcomm.proto.Side) input.ReadEnum();
            break;
          }
          case 88: {
            openClose_ = (global::com.cytatix.jalratra.common.netcomm.proto.OpenClose) input.ReadEnum();
            break;
          }
          case 96: {
            hedgeFlag_ = (global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag) input.ReadEnum();
            break;
          }
          case 104: {
            hkOrderLotType_ = (global::com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType) input.ReadEnum();
            break;
          }
          case 112: {
            securityType_ = (global::com.cytatix.jalratra.common.netcomm.proto.SecurityType) input.ReadEnum();
            break;
          }
          case 120: {
            executionPriceType_ = (global::com.cytatix.jalratra.common.netcomm.proto.ExecutionPriceType) input.ReadEnum();
            break;
          }
          // The switch matches the decoded tag value, so field 16's two wire bytes 129, 1 arrive
          // here as the single number 129.
          case 129: {
            PriceOffset = input.ReadDouble();
            break;
          }
          case 136: {
            orderType_ = (global::com.cytatix.jalratra.common.netcomm.proto.OrdType) input.ReadEnum();
            break;
          }
          case 144: {
            supplementPriceType_ = (global::com.cytatix.jalratra.common.netcomm.proto.ExecutionPriceType) input.ReadEnum();
            break;
          }
          case 152: {
            ExecutionSeq = input.ReadInt32();
            break;
          }
          case 160: {
            LeavesQty = input.ReadInt64();
            break;
          }
          case 168: {
            otherSide_ = (global::com.cytatix.jalratra.common.netcomm.proto.Side) input.ReadEnum();
            break;
          }
          case 176: {
            // Last known field, with tag (22 << 3) | 0 = 176; any higher field number falls to the
            // default case above.
            creditPositionType_ = (global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType) input.ReadEnum();
            break;
          }
        }
      }
    }

    #endregion

  }

  #endregion Designer generated code
}

#pragma warning restore 1591, 0612, 3021
