/*
 * Holds one leg of a strategy template as a protobuf message with seventeen scalar and enum
 * fields, and converts it to and from the protobuf binary wire format. WriteTo emits each field
 * only when it differs from its default, in ascending field-number order, and appends any
 * unrecognised fields kept from an earlier read. CalculateSize tests exactly the same conditions,
 * so the length it reports matches the bytes WriteTo produces. MergeFrom(CodedInputStream) and the
 * static Parser rebuild a leg from bytes, and MergeFrom(other) overlays the non-default fields of
 * another leg. Equals and GetHashCode cover every field plus the unknown-field set.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {

  /// <summary>
  ///*
  ///该message为策略叶子的定义
  /// </summary>
  public sealed class StrategyTemplateLeg : pb::IMessage<StrategyTemplateLeg> {
    /// <summary>
    /// Shared parser whose factory creates empty legs; parsing fills a fresh instance through
    /// MergeFrom(CodedInputStream), so any field absent from the input keeps the default from its
    /// field initializer.
    /// </summary>
    private static readonly pb::MessageParser<StrategyTemplateLeg> _parser = new pb::MessageParser<StrategyTemplateLeg>(() => new StrategyTemplateLeg());
    /// <summary>
    /// Holds fields read from the wire whose tags this class does not recognise. It stays null
    /// until the first such tag is met, and it is written back out last by WriteTo and counted by
    /// CalculateSize, so data from a newer schema survives a read-then-write round trip.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<StrategyTemplateLeg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 selects this message's entry in the StrategyReflection file descriptor's list of
      // message types; reflection-based code such as the JsonFormatter used by ToString reads
      // field names and numbers from it.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.StrategyReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // The explicit interface member returns the same static descriptor, so code holding only an
      // IMessage reaches it too.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StrategyTemplateLeg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StrategyTemplateLeg(StrategyTemplateLeg other) : this() {
      // Fields are copied by plain assignment: the strings are immutable and the rest are numbers
      // or enums, so later setter calls on either leg do not change the other's known fields.
      account_ = other.account_;
      templateId_ = other.templateId_;
      symbol_ = other.symbol_;
      destination_ = other.destination_;
      qty_ = other.qty_;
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
      otherSide_ = other.otherSide_;
      creditPositionType_ = other.creditPositionType_;
      // The unknown-field set goes through UnknownFieldSet.Clone rather than sharing the reference
      // with other.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StrategyTemplateLeg Clone() {
      // Returns a new leg built by the copy constructor above.
      return new StrategyTemplateLeg(this);
    }

    /// <summary>Field number for the "account" field.</summary>
    public const int AccountFieldNumber = 1;
    /// <summary>
    /// Field 1, a varint int32. 0 is its default, so a leg with Account 0 is serialized without
    /// this field and reads back as 0.
    /// </summary>
    private int account_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Account {
      get { return account_; }
      set {
        account_ = value;
      }
    }

    /// <summary>Field number for the "template_id" field.</summary>
    public const int TemplateIdFieldNumber = 2;
    /// <summary>
    /// Field 2, a varint int64; as with every scalar field here, 0 counts as unset on the wire.
    /// </summary>
    private long templateId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long TemplateId {
      get { return templateId_; }
      set {
        templateId_ = value;
      }
    }

    /// <summary>Field number for the "symbol" field.</summary>
    public const int SymbolFieldNumber = 3;
    /// <summary>
    /// Starts as the empty string and cannot become null: the setter rejects null through
    /// CheckNotNull, which throws ArgumentNullException. The other members rely on this when they
    /// call Symbol.Length without a null check; an empty string counts as unset.
    /// </summary>
    private string symbol_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Symbol {
      get { return symbol_; }
      set {
        symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "destination" field.</summary>
    public const int DestinationFieldNumber = 4;
    /// <summary>
    /// Field 4. UnknownDestination is the default, so WriteTo omits it and MergeFrom(other) never
    /// copies it over an existing value.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.ExDestination destination_ = global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.ExDestination Destination {
      get { return destination_; }
      set {
        destination_ = value;
      }
    }

    /// <summary>Field number for the "qty" field.</summary>
    public const int QtyFieldNumber = 5;
    /// <summary>
    /// Field 5, a varint int64. A negative quantity is still written, and it takes ten varint bytes
    /// because int64 values are sign-extended.
    /// </summary>
    private long qty_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long Qty {
      get { return qty_; }
      set {
        qty_ = value;
      }
    }

    /// <summary>Field number for the "price_volatility" field.</summary>
    public const int PriceVolatilityFieldNumber = 6;
    /// <summary>
    /// Field 6, sent as a fixed 8-byte double (wire type 1), so its encoded size never depends on
    /// the value.
    /// </summary>
    private double priceVolatility_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double PriceVolatility {
      get { return priceVolatility_; }
      set {
        priceVolatility_ = value;
      }
    }

    /// <summary>Field number for the "price_range" field.</summary>
    public const int PriceRangeFieldNumber = 7;
    /// <summary>
    /// Field 7. Like Symbol, it is never null, and an empty string is treated as unset.
    /// </summary>
    private string priceRange_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string PriceRange {
      get { return priceRange_; }
      set {
        priceRange_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "side" field.</summary>
    public const int SideFieldNumber = 8;
    /// <summary>
    /// Field 8; UnknownSide is the unset value.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.Side side_ = global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.Side Side {
      get { return side_; }
      set {
        side_ = value;
      }
    }

    /// <summary>Field number for the "openClose" field.</summary>
    public const int OpenCloseFieldNumber = 9;
    /// <summary>
    /// Field 9; UnknownOpenclose is the unset value.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.OpenClose openClose_ = global::com.cytatix.jalratra.common.netcomm.proto.OpenClose.UnknownOpenclose;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.OpenClose OpenClose {
      get { return openClose_; }
      set {
        openClose_ = value;
      }
    }

    /// <summary>Field number for the "hedgeFlag" field.</summary>
    public const int HedgeFlagFieldNumber = 10;
    /// <summary>
    /// Field 10; UnknownHedgeFlag is the unset value.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag hedgeFlag_ = global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag.UnknownHedgeFlag;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag HedgeFlag {
      get { return hedgeFlag_; }
      set {
        hedgeFlag_ = value;
      }
    }

    /// <summary>Field number for the "hkOrderLotType" field.</summary>
    public const int HkOrderLotTypeFieldNumber = 11;
    /// <summary>
    /// Field 11; UnknownHkOrderLotType is the unset value.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType hkOrderLotType_ = global::com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType.UnknownHkOrderLotType;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType HkOrderLotType {
      get { return hkOrderLotType_; }
      set {
        hkOrderLotType_ = value;
      }
    }

    /// <summary>Field number for the "securityType" field.</summary>
    public const int SecurityTypeFieldNumber = 12;
    /// <summary>
    /// Unlike every other enum field in this class, the default here is CommonStock rather than an
    /// unknown value. A leg set to CommonStock therefore sends nothing for field 12, and a reader
    /// that finds no field 12 gets CommonStock back, so an explicit CommonStock cannot be told
    /// apart from an unset field.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.SecurityType securityType_ = global::com.cytatix.jalratra.common.netcomm.proto.SecurityType.CommonStock;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.SecurityType SecurityType {
      get { return securityType_; }
      set {
        securityType_ = value;
      }
    }

    /// <summary>Field number for the "executionPriceType" field.</summary>
    public const int ExecutionPriceTypeFieldNumber = 13;
    /// <summary>
    /// Field 13; UnknownExecutionType is the unset value.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.ExecutionPriceType executionPriceType_ = global::com.cytatix.jalratra.common.netcomm.proto.ExecutionPriceType.UnknownExecutionType;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.ExecutionPriceType ExecutionPriceType {
      get { return executionPriceType_; }
      set {
        executionPriceType_ = value;
      }
    }

    /// <summary>Field number for the "priceOffset" field.</summary>
    public const int PriceOffsetFieldNumber = 14;
    /// <summary>
    /// Field 14, another fixed 8-byte double (tag 113 = 14&lt;&lt;3 | 1).
    /// </summary>
    private double priceOffset_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double PriceOffset {
      get { return priceOffset_; }
      set {
        priceOffset_ = value;
      }
    }

    /// <summary>Field number for the "orderType" field.</summary>
    public const int OrderTypeFieldNumber = 15;
    /// <summary>
    /// Field 15, the last field whose tag fits in a single byte (120 = 15&lt;&lt;3 | 0).
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.OrdType orderType_ = global::com.cytatix.jalratra.common.netcomm.proto.OrdType.UnknownOrdType;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.OrdType OrderType {
      get { return orderType_; }
      set {
        orderType_ = value;
      }
    }

    /// <summary>Field number for the "otherSide" field.</summary>
    public const int OtherSideFieldNumber = 16;
    /// <summary>
    /// Field 16 reuses the Side enum. Its field number is above 15, so its tag needs two varint
    /// bytes instead of one.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.Side otherSide_ = global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.Side OtherSide {
      get { return otherSide_; }
      set {
        otherSide_ = value;
      }
    }

    /// <summary>Field number for the "creditPositionType" field.</summary>
    public const int CreditPositionTypeFieldNumber = 17;
    /// <summary>
    /// Field 17, tag 136 = 17&lt;&lt;3 | 0, which is also written as two bytes.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType creditPositionType_ = global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType CreditPositionType {
      get { return creditPositionType_; }
      set {
        creditPositionType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The cast uses as, so null or an object of another type becomes null, and the typed
      // overload then returns false.
      return Equals(other as StrategyTemplateLeg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(StrategyTemplateLeg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // The same reference is equal without any field comparison.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Account != other.Account) return false;
      if (TemplateId != other.TemplateId) return false;
      // For strings, != in C# compares values ordinally, not references.
      if (Symbol != other.Symbol) return false;
      if (Destination != other.Destination) return false;
      if (Qty != other.Qty) return false;
      // Doubles are compared by their bit pattern, so a NaN equals the same NaN and 0.0 differs
      // from -0.0, unlike the == operator.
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
      if (OtherSide != other.OtherSide) return false;
      if (CreditPositionType != other.CreditPositionType) return false;
      // Unknown fields count as well, so two legs with identical known fields but different
      // unrecognised wire data are not equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each field that differs from its default, using the
      // same conditions as WriteTo. Equal legs hold identical field values, so they get equal
      // hashes.
      int hash = 1;
      if (Account != 0) hash ^= Account.GetHashCode();
      if (TemplateId != 0L) hash ^= TemplateId.GetHashCode();
      if (Symbol.Length != 0) hash ^= Symbol.GetHashCode();
      if (Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) hash ^= Destination.GetHashCode();
      if (Qty != 0L) hash ^= Qty.GetHashCode();
      // The double is hashed through the same bitwise comparer that Equals uses, which keeps
      // hashing consistent with equality.
      if (PriceVolatility != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(PriceVolatility);
      if (PriceRange.Length != 0) hash ^= PriceRange.GetHashCode();
      if (Side != global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) hash ^= Side.GetHashCode();
      if (OpenClose != global::com.cytatix.jalratra.common.netcomm.proto.OpenClose.UnknownOpenclose) hash ^= OpenClose.GetHashCode();
      if (HedgeFlag != global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag.UnknownHedgeFlag) hash ^= HedgeFlag.GetHashCode();
      if (HkOrderLotType != global::com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType.UnknownHkOrderLotType) hash ^= HkOrderLotType.GetHashCode();
      if (SecurityType != global::com.cytatix.jalratra.common.netcomm.proto.SecurityType.CommonStock) hash ^= SecurityType.GetHashCode();
      if (ExecutionPriceType != global::com.cytatix.jalratra.common.netcomm.proto.ExecutionPriceType.UnknownExecutionType) hash ^= ExecutionPriceType.GetHashCode();
      if (PriceOffset != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(PriceOffset);
      if (OrderType != global::com.cytatix.jalratra.common.netcomm.proto.OrdType.UnknownOrdType) hash ^= OrderType.GetHashCode();
      if (OtherSide != global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) hash ^= OtherSide.GetHashCode();
      if (CreditPositionType != global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType) hash ^= CreditPositionType.GetHashCode();
      // Unknown fields join the hash only once a set exists.
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the leg as JSON text for logging and debugging; this is not the wire format.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes each non-default field as a precomputed tag followed by its value. The tag is (field
    /// number &lt;&lt; 3) | wire type; for example, Account's 8 is 1&lt;&lt;3 | 0 for a varint, and
    /// Symbol's 26 is 3&lt;&lt;3 | 2 for a length-delimited string. CalculateSize must test the
    /// same conditions, or a length prefix computed for this leg inside an outer message will not
    /// match the bytes written.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Account != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Account);
      }
      if (TemplateId != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(TemplateId);
      }
      if (Symbol.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Symbol);
      }
      if (Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        output.WriteRawTag(32);
        output.WriteEnum((int) Destination);
      }
      if (Qty != 0L) {
        output.WriteRawTag(40);
        output.WriteInt64(Qty);
      }
      // A negative zero compares equal to 0D, so it is skipped as well and reads back as 0.
      if (PriceVolatility != 0D) {
        // Tag 49 = 6<<3 | 1; wire type 1 is a fixed 64-bit value.
        output.WriteRawTag(49);
        output.WriteDouble(PriceVolatility);
      }
      if (PriceRange.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(PriceRange);
      }
      if (Side != global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) {
        output.WriteRawTag(64);
        output.WriteEnum((int) Side);
      }
      if (OpenClose != global::com.cytatix.jalratra.common.netcomm.proto.OpenClose.UnknownOpenclose) {
        output.WriteRawTag(72);
        output.WriteEnum((int) OpenClose);
      }
      if (HedgeFlag != global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag.UnknownHedgeFlag) {
        output.WriteRawTag(80);
        output.WriteEnum((int) HedgeFlag);
      }
      if (HkOrderLotType != global::com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType.UnknownHkOrderLotType) {
        output.WriteRawTag(88);
        output.WriteEnum((int) HkOrderLotType);
      }
      if (SecurityType != global::com.cytatix.jalratra.common.netcomm.proto.SecurityType.CommonStock) {
        output.WriteRawTag(96);
        output.WriteEnum((int) SecurityType);
      }
      if (ExecutionPriceType != global::com.cytatix.jalratra.common.netcomm.proto.ExecutionPriceType.UnknownExecutionType) {
        output.WriteRawTag(104);
        output.WriteEnum((int) ExecutionPriceType);
      }
      if (PriceOffset != 0D) {
        output.WriteRawTag(113);
        output.WriteDouble(PriceOffset);
      }
      if (OrderType != global::com.cytatix.jalratra.common.netcomm.proto.OrdType.UnknownOrdType) {
        output.WriteRawTag(120);
        output.WriteEnum((int) OrderType);
      }
      if (OtherSide != global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) {
        // Field 16 gives tag 128, which does not fit in one varint byte. It is written as the
        // bytes 128 and 1: the low seven bits with the continuation bit set, then the remaining
        // bit.
        output.WriteRawTag(128, 1);
        output.WriteEnum((int) OtherSide);
      }
      if (CreditPositionType != global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType) {
        output.WriteRawTag(136, 1);
        output.WriteEnum((int) CreditPositionType);
      }
      if (_unknownFields != null) {
        // Unknown fields are appended after every known field.
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Adds the tag length plus the payload length for exactly the fields WriteTo would write.
      // Example: with Account = 300 and Symbol = "ABC" and every other field at its default, the
      // size is (1 + 2) + (1 + 1 + 3) = 8. The 300 needs a two-byte varint, and the string costs a
      // one-byte length prefix plus its three UTF-8 bytes.
      int size = 0;
      if (Account != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
      }
      if (TemplateId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(TemplateId);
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
      if (PriceVolatility != 0D) {
        // A double always takes one tag byte and 8 value bytes.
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
        size += 1 + 8;
      }
      if (OrderType != global::com.cytatix.jalratra.common.netcomm.proto.OrdType.UnknownOrdType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) OrderType);
      }
      if (OtherSide != global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) {
        // The 2 covers the two-byte tag, matching WriteRawTag(128, 1).
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) OtherSide);
      }
      if (CreditPositionType != global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) CreditPositionType);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(StrategyTemplateLeg other) {
      if (other == null) {
        return;
      }
      if (other.Account != 0) {
        Account = other.Account;
      }
      if (other.TemplateId != 0L) {
        TemplateId = other.TemplateId;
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
      if (other.OtherSide != global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) {
        OtherSide = other.OtherSide;
      }
      if (other.CreditPositionType != global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType) {
        CreditPositionType = other.CreditPositionType;
      }
      // Unrecognised fields from both legs are combined, and the result is stored back into
      // _unknownFields.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any unrecognised tag is read and stored rather than dropped, so WriteTo can
            // reproduce it.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            Account = input.ReadInt32();
            break;
          }
          case 16: {
            TemplateId = input.ReadInt64();
            break;
          }
          case 26: {
            Symbol = input.ReadString();
            break;
          }
          case 32: {
            // The integer read is cast straight into the enum's backing field, so a number with no
            // named ExDestination member is kept as it is and written back unchanged.
            destination_ = (global::com.cytatix.jalratra.common.netcomm.proto.ExDestination) input.ReadEnum();
            break;
          }
          case 40: {
            Qty = input.ReadInt64();
            break;
          }
          case 49: {
            // Assigned through the setter; for doubles this is the same as writing the field
            // directly.
            PriceVolatility = input.ReadDouble();
            break;
          }
          case 58: {
            PriceRange = input.ReadString();
            break;
          }
          case 64: {
            side_ = (global::com.cytatix.jalratra.common.netcomm.proto.Side) input.ReadEnum();
            break;
          }
          case 72: {
            openClose_ = (global::com.cytatix.jalratra.common.netcomm.proto.OpenClose) input.ReadEnum();
            break;
          }
          case 80: {
            hedgeFlag_ = (global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag) input.ReadEnum();
            break;
          }
          case 88: {
            hkOrderLotType_ = (global::com.cytatix.jalratra.common.netcomm.proto.HkOrderLotType) input.ReadEnum();
            break;
          }
          case 96: {
            securityType_ = (global::com.cytatix.jalratra.common.netcomm.proto.SecurityType) input.ReadEnum();
            break;
          }
          case 104: {
            executionPriceType_ = (global::com.cytatix.jalratra.common.netcomm.proto.ExecutionPriceType) input.ReadEnum();
            break;
          }
          case 113: {
            PriceOffset = input.ReadDouble();
            break;
          }
          case 120: {
            orderType_ = (global::com.cytatix.jalratra.common.netcomm.proto.OrdType) input.ReadEnum();
            break;
          }
          case 128: {
            // Case 128 is the full two-byte tag 128, 1 decoded as one number (16<<3 | 0).
            otherSide_ = (global::com.cytatix.jalratra.common.netcomm.proto.Side) input.ReadEnum();
            break;
          }
          case 136: {
            creditPositionType_ = (global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
