/*
 * Holds one leg of a pair trade as a protocol buffers message with nineteen scalar fields, and
 * converts it to and from the protobuf wire format. WriteTo and CalculateSize walk the fields in
 * field-number order and skip any field still at its default, so the two have to agree: a size
 * that differs from the bytes written breaks any length-prefixed framing around the message.
 * MergeFrom(CodedInputStream) reads tags until the input ends and keeps tags it does not recognise
 * in _unknownFields, so they are written out again unchanged. Equals, GetHashCode, the copy
 * constructor and MergeFrom(PairTradingLeg) each cover the same nineteen fields plus the unknown
 * set.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {

  /// <summary>
  /// pair trading leg
  /// </summary>
  public sealed class PairTradingLeg : pb::IMessage<PairTradingLeg> {
    /// <summary>
    /// One parser shared by all callers; its factory makes a fresh empty leg for each parse, so
    /// parsing never reuses an earlier result.
    /// </summary>
    private static readonly pb::MessageParser<PairTradingLeg> _parser = new pb::MessageParser<PairTradingLeg>(() => new PairTradingLeg());
    /// <summary>
    /// Holds tags read from the wire that match no case in MergeFrom(CodedInputStream); it stays
    /// null until such a tag is seen, which is why WriteTo, CalculateSize and GetHashCode test it
    /// for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PairTradingLeg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Takes entry 1 of the message types in PairTradingReflection's file descriptor; reflection
      // and the JSON text from ToString rely on this index naming this message.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.PairTradingReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Gives code that holds only an IMessage the same static descriptor.
      get { return Descriptor; }
    }

    /// <summary>
    /// Every field keeps its initialiser: zero for numbers, false for flags, an empty Symbol and
    /// the named default member for each enum.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PairTradingLeg() {
    }

    /// <summary>
    /// Copies every field of other; all are value types or an immutable string, so plain assignment
    /// gives an independent leg, and the unknown-field set is cloned so the two legs do not share
    /// it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PairTradingLeg(PairTradingLeg other) : this() {
      account_ = other.account_;
      strategyId_ = other.strategyId_;
      symbol_ = other.symbol_;
      destination_ = other.destination_;
      securityType_ = other.securityType_;
      side_ = other.side_;
      openClose_ = other.openClose_;
      qty_ = other.qty_;
      orderBookMinQty_ = other.orderBookMinQty_;
      hedgeFlag_ = other.hedgeFlag_;
      orderType_ = other.orderType_;
      priceShiftTicks_ = other.priceShiftTicks_;
      priceDepth_ = other.priceDepth_;
      isPassiveOrder_ = other.isPassiveOrder_;
      buyAtFloorPrice_ = other.buyAtFloorPrice_;
      sellAtCapPrice_ = other.sellAtCapPrice_;
      maxRejectedCount_ = other.maxRejectedCount_;
      maxCanceledCount_ = other.maxCanceledCount_;
      maxTradedQty_ = other.maxTradedQty_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PairTradingLeg Clone() {
      // Goes through the copy constructor, so a later change to either leg leaves the other as it
      // was.
      return new PairTradingLeg(this);
    }

    /// <summary>Field number for the "Account" field.</summary>
    public const int AccountFieldNumber = 1;
    /// <summary>
    /// Field 1, sent as a varint int32; zero is the default and WriteTo sends no bytes for it.
    /// </summary>
    private int account_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Account {
      get { return account_; }
      set {
        account_ = value;
      }
    }

    /// <summary>Field number for the "strategy_id" field.</summary>
    public const int StrategyIdFieldNumber = 2;
    /// <summary>
    /// Field 2, sent as a varint int64 under tag 16, which is 2 &lt;&lt; 3.
    /// </summary>
    private long strategyId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long StrategyId {
      get { return strategyId_; }
      set {
        strategyId_ = value;
      }
    }

    /// <summary>Field number for the "Symbol" field.</summary>
    public const int SymbolFieldNumber = 3;
    /// <summary>
    /// Starts empty rather than null, and the setter rejects null through CheckNotNull, so
    /// Symbol.Length can be read without a null check in WriteTo, CalculateSize, GetHashCode and
    /// MergeFrom.
    /// </summary>
    private string symbol_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Symbol {
      get { return symbol_; }
      set {
        symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Destination" field.</summary>
    public const int DestinationFieldNumber = 4;
    /// <summary>
    /// Each enum field starts at a named member, and WriteTo, CalculateSize, GetHashCode and
    /// MergeFrom treat that member as not set and skip it.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.ExDestination destination_ = global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.ExDestination Destination {
      get { return destination_; }
      set {
        destination_ = value;
      }
    }

    /// <summary>Field number for the "SecurityType" field.</summary>
    public const int SecurityTypeFieldNumber = 5;
    /// <summary>
    /// The default here is CommonStock, so a CommonStock leg sends no bytes for field 5 and reads
    /// back as CommonStock when the field is absent.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.SecurityType securityType_ = global::com.cytatix.jalratra.common.netcomm.proto.SecurityType.CommonStock;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.SecurityType SecurityType {
      get { return securityType_; }
      set {
        securityType_ = value;
      }
    }

    /// <summary>Field number for the "Side" field.</summary>
    public const int SideFieldNumber = 6;
    private global::com.cytatix.jalratra.common.netcomm.proto.Side side_ = global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.Side Side {
      get { return side_; }
      set {
        side_ = value;
      }
    }

    /// <summary>Field number for the "OpenClose" field.</summary>
    public const int OpenCloseFieldNumber = 7;
    private global::com.cytatix.jalratra.common.netcomm.proto.OpenClose openClose_ = global::com.cytatix.jalratra.common.netcomm.proto.OpenClose.UnknownOpenclose;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.OpenClose OpenClose {
      get { return openClose_; }
      set {
        openClose_ = value;
      }
    }

    /// <summary>Field number for the "Qty" field.</summary>
    public const int QtyFieldNumber = 8;
    private int qty_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Qty {
      get { return qty_; }
      set {
        qty_ = value;
      }
    }

    /// <summary>Field number for the "OrderBookMinQty" field.</summary>
    public const int OrderBookMinQtyFieldNumber = 9;
    private int orderBookMinQty_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int OrderBookMinQty {
      get { return orderBookMinQty_; }
      set {
        orderBookMinQty_ = value;
      }
    }

    /// <summary>Field number for the "HedgeFlag" field.</summary>
    public const int HedgeFlagFieldNumber = 10;
    private global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag hedgeFlag_ = global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag.UnknownHedgeFlag;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag HedgeFlag {
      get { return hedgeFlag_; }
      set {
        hedgeFlag_ = value;
      }
    }

    /// <summary>Field number for the "OrderType" field.</summary>
    public const int OrderTypeFieldNumber = 11;
    private global::com.cytatix.jalratra.common.netcomm.proto.PairTradingOrdType orderType_ = global::com.cytatix.jalratra.common.netcomm.proto.PairTradingOrdType.UnknownPairTradingOrdType;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.PairTradingOrdType OrderType {
      get { return orderType_; }
      set {
        orderType_ = value;
      }
    }

    /// <summary>Field number for the "PriceShiftTicks" field.</summary>
    public const int PriceShiftTicksFieldNumber = 12;
    private int priceShiftTicks_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PriceShiftTicks {
      get { return priceShiftTicks_; }
      set {
        priceShiftTicks_ = value;
      }
    }

    /// <summary>Field number for the "PriceDepth" field.</summary>
    public const int PriceDepthFieldNumber = 13;
    private int priceDepth_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PriceDepth {
      get { return priceDepth_; }
      set {
        priceDepth_ = value;
      }
    }

    /// <summary>Field number for the "IsPassiveOrder" field.</summary>
    public const int IsPassiveOrderFieldNumber = 14;
    /// <summary>
    /// Bool fields count as set only when true; false is both the default and what a reader gets
    /// when the field is missing.
    /// </summary>
    private bool isPassiveOrder_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsPassiveOrder {
      get { return isPassiveOrder_; }
      set {
        isPassiveOrder_ = value;
      }
    }

    /// <summary>Field number for the "BuyAtFloorPrice" field.</summary>
    public const int BuyAtFloorPriceFieldNumber = 15;
    private bool buyAtFloorPrice_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool BuyAtFloorPrice {
      get { return buyAtFloorPrice_; }
      set {
        buyAtFloorPrice_ = value;
      }
    }

    /// <summary>Field number for the "SellAtCapPrice" field.</summary>
    public const int SellAtCapPriceFieldNumber = 16;
    /// <summary>
    /// The first field numbered above 15, so its tag takes two bytes, which shows up in WriteTo and
    /// CalculateSize.
    /// </summary>
    private bool sellAtCapPrice_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool SellAtCapPrice {
      get { return sellAtCapPrice_; }
      set {
        sellAtCapPrice_ = value;
      }
    }

    /// <summary>Field number for the "MaxRejectedCount" field.</summary>
    public const int MaxRejectedCountFieldNumber = 17;
    private int maxRejectedCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MaxRejectedCount {
      get { return maxRejectedCount_; }
      set {
        maxRejectedCount_ = value;
      }
    }

    /// <summary>Field number for the "MaxCanceledCount" field.</summary>
    public const int MaxCanceledCountFieldNumber = 18;
    private int maxCanceledCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MaxCanceledCount {
      get { return maxCanceledCount_; }
      set {
        maxCanceledCount_ = value;
      }
    }

    /// <summary>Field number for the "MaxTradedQty" field.</summary>
    public const int MaxTradedQtyFieldNumber = 19;
    private int maxTradedQty_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MaxTradedQty {
      get { return maxTradedQty_; }
      set {
        maxTradedQty_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // Anything that is not a PairTradingLeg, null included, becomes null through the as cast and
      // so compares unequal.
      return Equals(other as PairTradingLeg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(PairTradingLeg other) {
      // The null and same-reference checks run before the field-by-field comparison.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Account != other.Account) return false;
      if (StrategyId != other.StrategyId) return false;
      // String inequality compares by character content, not by reference.
      if (Symbol != other.Symbol) return false;
      if (Destination != other.Destination) return false;
      if (SecurityType != other.SecurityType) return false;
      if (Side != other.Side) return false;
      if (OpenClose != other.OpenClose) return false;
      if (Qty != other.Qty) return false;
      if (OrderBookMinQty != other.OrderBookMinQty) return false;
      if (HedgeFlag != other.HedgeFlag) return false;
      if (OrderType != other.OrderType) return false;
      if (PriceShiftTicks != other.PriceShiftTicks) return false;
      if (PriceDepth != other.PriceDepth) return false;
      if (IsPassiveOrder != other.IsPassiveOrder) return false;
      if (BuyAtFloorPrice != other.BuyAtFloorPrice) return false;
      if (SellAtCapPrice != other.SellAtCapPrice) return false;
      if (MaxRejectedCount != other.MaxRejectedCount) return false;
      if (MaxCanceledCount != other.MaxCanceledCount) return false;
      if (MaxTradedQty != other.MaxTradedQty) return false;
      // Unknown fields count too, so two legs with the same known fields but different
      // unrecognised wire data are unequal; two null sets compare equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each field that differs from its default, so a fresh
      // leg hashes to 1, and equal legs hash alike because they agree on every field.
      int hash = 1;
      if (Account != 0) hash ^= Account.GetHashCode();
      if (StrategyId != 0L) hash ^= StrategyId.GetHashCode();
      if (Symbol.Length != 0) hash ^= Symbol.GetHashCode();
      if (Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) hash ^= Destination.GetHashCode();
      if (SecurityType != global::com.cytatix.jalratra.common.netcomm.proto.SecurityType.CommonStock) hash ^= SecurityType.GetHashCode();
      if (Side != global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) hash ^= Side.GetHashCode();
      if (OpenClose != global::com.cytatix.jalratra.common.netcomm.proto.OpenClose.UnknownOpenclose) hash ^= OpenClose.GetHashCode();
      if (Qty != 0) hash ^= Qty.GetHashCode();
      if (OrderBookMinQty != 0) hash ^= OrderBookMinQty.GetHashCode();
      if (HedgeFlag != global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag.UnknownHedgeFlag) hash ^= HedgeFlag.GetHashCode();
      if (OrderType != global::com.cytatix.jalratra.common.netcomm.proto.PairTradingOrdType.UnknownPairTradingOrdType) hash ^= OrderType.GetHashCode();
      if (PriceShiftTicks != 0) hash ^= PriceShiftTicks.GetHashCode();
      if (PriceDepth != 0) hash ^= PriceDepth.GetHashCode();
      if (IsPassiveOrder != false) hash ^= IsPassiveOrder.GetHashCode();
      if (BuyAtFloorPrice != false) hash ^= BuyAtFloorPrice.GetHashCode();
      if (SellAtCapPrice != false) hash ^= SellAtCapPrice.GetHashCode();
      if (MaxRejectedCount != 0) hash ^= MaxRejectedCount.GetHashCode();
      if (MaxCanceledCount != 0) hash ^= MaxCanceledCount.GetHashCode();
      if (MaxTradedQty != 0) hash ^= MaxTradedQty.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the leg as JSON text through the protobuf diagnostic formatter, for logs and
      // debugging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each tag is the field number shifted left three bits OR'd with the wire type: Account is
      // field 1 with varint type 0, giving 1 << 3 | 0 = 8.
      if (Account != 0) {
        output.WriteRawTag(8);
        // A negative int32 is sign-extended, so as a varint it takes ten bytes.
        output.WriteInt32(Account);
      }
      if (StrategyId != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(StrategyId);
      }
      if (Symbol.Length != 0) {
        // Symbol is field 3 with length-delimited type 2, so 3 << 3 | 2 = 26; WriteString writes
        // the UTF-8 byte length and then the bytes.
        output.WriteRawTag(26);
        output.WriteString(Symbol);
      }
      if (Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        output.WriteRawTag(32);
        // Enums go out as their int value under varint type 0: field 4 gives 4 << 3 = 32.
        output.WriteEnum((int) Destination);
      }
      if (SecurityType != global::com.cytatix.jalratra.common.netcomm.proto.SecurityType.CommonStock) {
        output.WriteRawTag(40);
        output.WriteEnum((int) SecurityType);
      }
      if (Side != global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) {
        output.WriteRawTag(48);
        output.WriteEnum((int) Side);
      }
      if (OpenClose != global::com.cytatix.jalratra.common.netcomm.proto.OpenClose.UnknownOpenclose) {
        output.WriteRawTag(56);
        output.WriteEnum((int) OpenClose);
      }
      if (Qty != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(Qty);
      }
      if (OrderBookMinQty != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(OrderBookMinQty);
      }
      if (HedgeFlag != global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag.UnknownHedgeFlag) {
        output.WriteRawTag(80);
        output.WriteEnum((int) HedgeFlag);
      }
      if (OrderType != global::com.cytatix.jalratra.common.netcomm.proto.PairTradingOrdType.UnknownPairTradingOrdType) {
        output.WriteRawTag(88);
        output.WriteEnum((int) OrderType);
      }
      if (PriceShiftTicks != 0) {
        output.WriteRawTag(96);
        output.WriteInt32(PriceShiftTicks);
      }
      if (PriceDepth != 0) {
        output.WriteRawTag(104);
        output.WriteInt32(PriceDepth);
      }
      if (IsPassiveOrder != false) {
        output.WriteRawTag(112);
        output.WriteBool(IsPassiveOrder);
      }
      if (BuyAtFloorPrice != false) {
        output.WriteRawTag(120);
        output.WriteBool(BuyAtFloorPrice);
      }
      if (SellAtCapPrice != false) {
        // Field 16 gives tag 16 << 3 = 128, which does not fit in seven bits, so its varint is two
        // bytes: 128 (low bits 0 plus the continuation bit) followed by 1.
        output.WriteRawTag(128, 1);
        output.WriteBool(SellAtCapPrice);
      }
      if (MaxRejectedCount != 0) {
        // Field 17 gives 136; its low seven bits are 8, plus the continuation bit that is 136
        // again, then 136 >> 7 = 1.
        output.WriteRawTag(136, 1);
        output.WriteInt32(MaxRejectedCount);
      }
      if (MaxCanceledCount != 0) {
        output.WriteRawTag(144, 1);
        output.WriteInt32(MaxCanceledCount);
      }
      if (MaxTradedQty != 0) {
        output.WriteRawTag(152, 1);
        output.WriteInt32(MaxTradedQty);
      }
      if (_unknownFields != null) {
        // Unrecognised fields read earlier are appended after the known ones, so a leg that was
        // parsed and written again keeps data this type does not understand.
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Has to return exactly the number of bytes WriteTo writes for the same state; each set
      // field adds its tag size plus its value size, with the same default checks as WriteTo.
      int size = 0;
      if (Account != 0) {
        // Fields 1 to 15 have a one-byte tag; for example Account = 300 needs two varint bytes, so
        // the field costs 1 + 2 = 3.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
      }
      if (StrategyId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(StrategyId);
      }
      if (Symbol.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Symbol);
      }
      if (Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Destination);
      }
      if (SecurityType != global::com.cytatix.jalratra.common.netcomm.proto.SecurityType.CommonStock) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) SecurityType);
      }
      if (Side != global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Side);
      }
      if (OpenClose != global::com.cytatix.jalratra.common.netcomm.proto.OpenClose.UnknownOpenclose) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) OpenClose);
      }
      if (Qty != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Qty);
      }
      if (OrderBookMinQty != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(OrderBookMinQty);
      }
      if (HedgeFlag != global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag.UnknownHedgeFlag) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) HedgeFlag);
      }
      if (OrderType != global::com.cytatix.jalratra.common.netcomm.proto.PairTradingOrdType.UnknownPairTradingOrdType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) OrderType);
      }
      if (PriceShiftTicks != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PriceShiftTicks);
      }
      if (PriceDepth != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PriceDepth);
      }
      if (IsPassiveOrder != false) {
        // A bool is one tag byte plus one value byte, so a true IsPassiveOrder adds 2.
        size += 1 + 1;
      }
      if (BuyAtFloorPrice != false) {
        size += 1 + 1;
      }
      if (SellAtCapPrice != false) {
        // Fields 16 to 19 have two-byte tags, so a true SellAtCapPrice adds 2 + 1 = 3.
        size += 2 + 1;
      }
      if (MaxRejectedCount != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(MaxRejectedCount);
      }
      if (MaxCanceledCount != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(MaxCanceledCount);
      }
      if (MaxTradedQty != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(MaxTradedQty);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(PairTradingLeg other) {
      // A null source is ignored rather than raising an error.
      if (other == null) {
        return;
      }
      // Only fields in other that differ from the default overwrite this leg, so a merge can set a
      // value but cannot clear one back to zero, empty, false or the default enum member; all
      // other fields keep their current values.
      if (other.Account != 0) {
        Account = other.Account;
      }
      if (other.StrategyId != 0L) {
        StrategyId = other.StrategyId;
      }
      if (other.Symbol.Length != 0) {
        // Symbol is copied only when non-empty, so an empty symbol in other leaves the current one
        // in place.
        Symbol = other.Symbol;
      }
      if (other.Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        Destination = other.Destination;
      }
      if (other.SecurityType != global::com.cytatix.jalratra.common.netcomm.proto.SecurityType.CommonStock) {
        SecurityType = other.SecurityType;
      }
      if (other.Side != global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) {
        Side = other.Side;
      }
      if (other.OpenClose != global::com.cytatix.jalratra.common.netcomm.proto.OpenClose.UnknownOpenclose) {
        OpenClose = other.OpenClose;
      }
      if (other.Qty != 0) {
        Qty = other.Qty;
      }
      if (other.OrderBookMinQty != 0) {
        OrderBookMinQty = other.OrderBookMinQty;
      }
      if (other.HedgeFlag != global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag.UnknownHedgeFlag) {
        HedgeFlag = other.HedgeFlag;
      }
      if (other.OrderType != global::com.cytatix.jalratra.common.netcomm.proto.PairTradingOrdType.UnknownPairTradingOrdType) {
        OrderType = other.OrderType;
      }
      if (other.PriceShiftTicks != 0) {
        PriceShiftTicks = other.PriceShiftTicks;
      }
      if (other.PriceDepth != 0) {
        PriceDepth = other.PriceDepth;
      }
      if (other.IsPassiveOrder != false) {
        IsPassiveOrder = other.IsPassiveOrder;
      }
      if (other.BuyAtFloorPrice != false) {
        BuyAtFloorPrice = other.BuyAtFloorPrice;
      }
      if (other.SellAtCapPrice != false) {
        SellAtCapPrice = other.SellAtCapPrice;
      }
      if (other.MaxRejectedCount != 0) {
        MaxRejectedCount = other.MaxRejectedCount;
      }
      if (other.MaxCanceledCount != 0) {
        MaxCanceledCount = other.MaxCanceledCount;
      }
      if (other.MaxTradedQty != 0) {
        MaxTradedQty = other.MaxTradedQty;
      }
      // Unknown fields from other are added to this leg's set rather than replacing it.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0, which happens at the end of the input; a field that appears
      // more than once ends with the last value read, and absent fields keep their current values,
      // so parsing into a used leg merges into it.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Tags with no matching case, including a known field number sent with a different
            // wire type, are stored in _unknownFields instead of being dropped.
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
          case 26: {
            Symbol = input.ReadString();
            break;
          }
          case 32: {
            // Enum values are cast straight from the int read, so a number with no named member is
            // kept as that raw number rather than rejected; writing the backing field here matches
            // the setter, which only assigns.
            destination_ = (global::com.cytatix.jalratra.common.netcomm.proto.ExDestination) input.ReadEnum();
            break;
          }
          case 40: {
            securityType_ = (global::com.cytatix.jalratra.common.netcomm.proto.SecurityType) input.ReadEnum();
            break;
          }
          case 48: {
            side_ = (global::com.cytatix.jalratra.common.netcomm.proto.Side) input.ReadEnum();
            break;
          }
          case 56: {
            openClose_ = (global::com.cytatix.jalratra.common.netcomm.proto.OpenClose) input.ReadEnum();
            break;
          }
          case 64: {
            Qty = input.ReadInt32();
            break;
          }
          case 72: {
            OrderBookMinQty = input.ReadInt32();
            break;
          }
          case 80: {
            hedgeFlag_ = (global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag) input.ReadEnum();
            break;
          }
          case 88: {
            orderType_ = (global::com.cytatix.jalratra.common.netcomm.proto.PairTradingOrdType) input.ReadEnum();
            break;
          }
          case 96: {
            PriceShiftTicks = input.ReadInt32();
            break;
          }
          case 104: {
            PriceDepth = input.ReadInt32();
            break;
          }
          case 112: {
            IsPassiveOrder = input.ReadBool();
            break;
          }
          case 120: {
            BuyAtFloorPrice = input.ReadBool();
            break;
          }
          case 128: {
            // 128 is the decoded tag value from the two bytes 128, 1 that WriteTo writes, so the
            // case holds the full number, not the first byte.
            SellAtCapPrice = input.ReadBool();
            break;
          }
          case 136: {
            MaxRejectedCount = input.ReadInt32();
            break;
          }
          case 144: {
            MaxCanceledCount = input.ReadInt32();
            break;
          }
          case 152: {
            // MaxTradedQty is field 19 with varint type, giving 19 << 3 = 152.
            MaxTradedQty = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
