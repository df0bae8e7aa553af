/*
 * Holds one order report record as a protobuf message with 24 scalar fields (ints, longs, doubles,
 * strings and three enums), and converts it to and from the protobuf binary wire format. Each
 * field is a private backing value with a property and a field-number constant, and the wire tags
 * used in WriteTo, CalculateSize and MergeFrom(CodedInputStream) are derived from those numbers,
 * so all four places must change together. Fields left at their default value (0, empty string, or
 * the enum's Unknown member) are never written, hashed or merged. Tags that are not recognised
 * while reading are kept in _unknownFields and written back out, so a record passes through
 * unchanged even if the sender knows more fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {

  #region Messages
  public sealed partial class ClientUnfinishedOrderReport : pb::IMessage<ClientUnfinishedOrderReport> {
    /// <summary>
    /// Shared parser whose factory creates an empty instance; parsing fills that instance through
    /// MergeFrom(CodedInputStream), so any field absent from the input keeps its default.
    /// </summary>
    private static readonly pb::MessageParser<ClientUnfinishedOrderReport> _parser = new pb::MessageParser<ClientUnfinishedOrderReport>(() => new ClientUnfinishedOrderReport());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ClientUnfinishedOrderReport> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up this message's descriptor by position in the QueryReflection file descriptor's
      // message list; the index has to match the message's order in that descriptor, or reflection
      // and JSON formatting would describe a different message.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryReflection.Descriptor.MessageTypes[49]; }
    }

    /// <summary>
    /// Explicit IMessage implementation that forwards to the static descriptor, so code holding
    /// only the interface sees the same descriptor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Stays null until a tag this type does not handle is read; WriteTo, CalculateSize and
    /// GetHashCode all check for null before using it.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ClientUnfinishedOrderReport() {
    }

    /// <summary>
    /// Copy constructor used by Clone. Every field is a value type, an enum or an immutable string,
    /// so copying the backing fields is enough to make an independent copy.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ClientUnfinishedOrderReport(ClientUnfinishedOrderReport other) : this() {
      clientId_ = other.clientId_;
      account_ = other.account_;
      tradingDay_ = other.tradingDay_;
      recordId_ = other.recordId_;
      exDestination_ = other.exDestination_;
      businessType_ = other.businessType_;
      symbol_ = other.symbol_;
      stockAccount_ = other.stockAccount_;
      fronzenSymbol_ = other.fronzenSymbol_;
      side_ = other.side_;
      exchangeOrderId_ = other.exchangeOrderId_;
      orderTime_ = other.orderTime_;
      tradeId_ = other.tradeId_;
      tradePrice_ = other.tradePrice_;
      tradeQty_ = other.tradeQty_;
      tradeTurnover_ = other.tradeTurnover_;
      clearAmount_ = other.clearAmount_;
      interest_ = other.interest_;
      extraAmount_ = other.extraAmount_;
      extraQty_ = other.extraQty_;
      arrivalFlag_ = other.arrivalFlag_;
      closeTime_ = other.closeTime_;
      clearTime_ = other.clearTime_;
      comment_ = other.comment_;
      // The unknown-field set is mutable, so it is cloned rather than shared; otherwise merging
      // more input into the copy could change the original.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    /// <summary>
    /// Returns a deep copy through the copy constructor; changing the clone never affects this
    /// instance.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ClientUnfinishedOrderReport Clone() {
      return new ClientUnfinishedOrderReport(this);
    }

    /// <summary>
    /// Field numbers fix the wire tag as (number &lt;&lt; 3) | wire type; for ClientId, field 1
    /// with varint type 0 gives tag 8, the value checked in WriteTo and MergeFrom.
    /// </summary>
    public const int ClientIdFieldNumber = 1;
    private int clientId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ClientId {
      get { return clientId_; }
      set {
        clientId_ = value;
      }
    }

    public const int AccountFieldNumber = 2;
    private int account_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Account {
      get { return account_; }
      set {
        account_ = value;
      }
    }

    public const int TradingDayFieldNumber = 3;
    private int tradingDay_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TradingDay {
      get { return tradingDay_; }
      set {
        tradingDay_ = value;
      }
    }

    public const int RecordIdFieldNumber = 4;
    /// <summary>
    /// String fields start as the empty string instead of null, so the Length checks in
    /// GetHashCode, WriteTo, CalculateSize and MergeFrom never see a null.
    /// </summary>
    private string recordId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string RecordId {
      get { return recordId_; }
      set {
        // The setter rejects null with an exception, which keeps the never-null rule for this and
        // every other string property.
        recordId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int ExDestinationFieldNumber = 5;
    /// <summary>
    /// Enum fields default to their Unknown member; that member counts as "not set", so it is
    /// skipped on write and ignored when merging.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.ExDestination exDestination_ = global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.ExDestination ExDestination {
      get { return exDestination_; }
      set {
        exDestination_ = value;
      }
    }

    public const int BusinessTypeFieldNumber = 6;
    private global::com.cytatix.jalratra.common.netcomm.proto.BusinessType businessType_ = global::com.cytatix.jalratra.common.netcomm.proto.BusinessType.UnknownBusinessType;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.BusinessType BusinessType {
      get { return businessType_; }
      set {
        businessType_ = value;
      }
    }

    public const int SymbolFieldNumber = 7;
    private string symbol_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Symbol {
      get { return symbol_; }
      set {
        symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int StockAccountFieldNumber = 8;
    private string stockAccount_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string StockAccount {
      get { return stockAccount_; }
      set {
        stockAccount_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// The name FronzenSymbol is part of the public API; renaming the property changes callers but
    /// not the wire format, which depends only on field number 9.
    /// </summary>
    public const int FronzenSymbolFieldNumber = 9;
    private string fronzenSymbol_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string FronzenSymbol {
      get { return fronzenSymbol_; }
      set {
        fronzenSymbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int SideFieldNumber = 10;
    private global::com.cytatix.jalratra.common.netcomm.proto.Side side_ = global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.Side Side {
      get { return side_; }
      set {
        side_ = value;
      }
    }

    public const int ExchangeOrderIdFieldNumber = 11;
    private string exchangeOrderId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ExchangeOrderId {
      get { return exchangeOrderId_; }
      set {
        exchangeOrderId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int OrderTimeFieldNumber = 12;
    /// <summary>
    /// A 64-bit value written as a varint, so its encoded size depends on its magnitude; negative
    /// values always take ten bytes.
    /// </summary>
    private long orderTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long OrderTime {
      get { return orderTime_; }
      set {
        orderTime_ = value;
      }
    }

    public const int TradeIdFieldNumber = 13;
    private string tradeId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string TradeId {
      get { return tradeId_; }
      set {
        tradeId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int TradePriceFieldNumber = 14;
    /// <summary>
    /// Doubles use the fixed 64-bit wire type (1), so they always take 8 bytes after the tag.
    /// </summary>
    private double tradePrice_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double TradePrice {
      get { return tradePrice_; }
      set {
        tradePrice_ = value;
      }
    }

    public const int TradeQtyFieldNumber = 15;
    private long tradeQty_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long TradeQty {
      get { return tradeQty_; }
      set {
        tradeQty_ = value;
      }
    }

    /// <summary>
    /// Field numbers from 16 up no longer fit in a one-byte tag: 16 &lt;&lt; 3 | 1 = 129, which as
    /// a varint needs two bytes, so this and the later fields cost two bytes of tag each.
    /// </summary>
    public const int TradeTurnoverFieldNumber = 16;
    private double tradeTurnover_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double TradeTurnover {
      get { return tradeTurnover_; }
      set {
        tradeTurnover_ = value;
      }
    }

    public const int ClearAmountFieldNumber = 17;
    private double clearAmount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double ClearAmount {
      get { return clearAmount_; }
      set {
        clearAmount_ = value;
      }
    }

    public const int InterestFieldNumber = 18;
    private double interest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Interest {
      get { return interest_; }
      set {
        interest_ = value;
      }
    }

    public const int ExtraAmountFieldNumber = 19;
    private double extraAmount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double ExtraAmount {
      get { return extraAmount_; }
      set {
        extraAmount_ = value;
      }
    }

    public const int ExtraQtyFieldNumber = 20;
    private double extraQty_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double ExtraQty {
      get { return extraQty_; }
      set {
        extraQty_ = value;
      }
    }

    public const int ArrivalFlagFieldNumber = 21;
    private string arrivalFlag_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ArrivalFlag {
      get { return arrivalFlag_; }
      set {
        arrivalFlag_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int CloseTimeFieldNumber = 22;
    private long closeTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long CloseTime {
      get { return closeTime_; }
      set {
        closeTime_ = value;
      }
    }

    public const int ClearTimeFieldNumber = 23;
    private long clearTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long ClearTime {
      get { return clearTime_; }
      set {
        clearTime_ = value;
      }
    }

    public const int CommentFieldNumber = 24;
    private string comment_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Comment {
      get { return comment_; }
      set {
        comment_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The cast yields null for any other type or for null, and the typed overload then returns
      // false.
      return Equals(other as ClientUnfinishedOrderReport);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ClientUnfinishedOrderReport other) {
      // A null argument never equals an existing instance.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Same reference: skip the field-by-field comparison.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares every field in field-number order and stops at the first difference; a new field
      // has to be added here as well as to GetHashCode.
      if (ClientId != other.ClientId) return false;
      if (Account != other.Account) return false;
      if (TradingDay != other.TradingDay) return false;
      if (RecordId != other.RecordId) return false;
      if (ExDestination != other.ExDestination) return false;
      if (BusinessType != other.BusinessType) return false;
      if (Symbol != other.Symbol) return false;
      if (StockAccount != other.StockAccount) return false;
      if (FronzenSymbol != other.FronzenSymbol) return false;
      if (Side != other.Side) return false;
      if (ExchangeOrderId != other.ExchangeOrderId) return false;
      if (OrderTime != other.OrderTime) return false;
      if (TradeId != other.TradeId) return false;
      // Doubles are compared by bit pattern, not by ==, so NaN equals a NaN with the same bits,
      // and 0.0 differs from -0.0.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(TradePrice, other.TradePrice)) return false;
      if (TradeQty != other.TradeQty) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(TradeTurnover, other.TradeTurnover)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(ClearAmount, other.ClearAmount)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Interest, other.Interest)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(ExtraAmount, other.ExtraAmount)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(ExtraQty, other.ExtraQty)) return false;
      if (ArrivalFlag != other.ArrivalFlag) return false;
      if (CloseTime != other.CloseTime) return false;
      if (ClearTime != other.ClearTime) return false;
      if (Comment != other.Comment) return false;
      // Two instances that differ only in unknown fields they carried from input are not equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-default field, so two instances that are
      // equal under Equals always produce the same value.
      int hash = 1;
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (Account != 0) hash ^= Account.GetHashCode();
      if (TradingDay != 0) hash ^= TradingDay.GetHashCode();
      if (RecordId.Length != 0) hash ^= RecordId.GetHashCode();
      if (ExDestination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) hash ^= ExDestination.GetHashCode();
      if (BusinessType != global::com.cytatix.jalratra.common.netcomm.proto.BusinessType.UnknownBusinessType) hash ^= BusinessType.GetHashCode();
      if (Symbol.Length != 0) hash ^= Symbol.GetHashCode();
      if (StockAccount.Length != 0) hash ^= StockAccount.GetHashCode();
      if (FronzenSymbol.Length != 0) hash ^= FronzenSymbol.GetHashCode();
      if (Side != global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) hash ^= Side.GetHashCode();
      if (ExchangeOrderId.Length != 0) hash ^= ExchangeOrderId.GetHashCode();
      if (OrderTime != 0L) hash ^= OrderTime.GetHashCode();
      if (TradeId.Length != 0) hash ^= TradeId.GetHashCode();
      // Uses the bitwise comparer's hash so hashing stays consistent with the bitwise equality in
      // Equals.
      if (TradePrice != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(TradePrice);
      if (TradeQty != 0L) hash ^= TradeQty.GetHashCode();
      if (TradeTurnover != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(TradeTurnover);
      if (ClearAmount != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(ClearAmount);
      if (Interest != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Interest);
      if (ExtraAmount != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(ExtraAmount);
      if (ExtraQty != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(ExtraQty);
      if (ArrivalFlag.Length != 0) hash ^= ArrivalFlag.GetHashCode();
      if (CloseTime != 0L) hash ^= CloseTime.GetHashCode();
      if (ClearTime != 0L) hash ^= ClearTime.GetHashCode();
      if (Comment.Length != 0) hash ^= Comment.GetHashCode();
      // Unknown fields add to the hash only when at least one was read.
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Returns a JSON rendering meant for logs and debugging, not for exchange with other
      // systems.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes each non-default field in ascending field-number order as a tag followed by its
    /// value, then any kept unknown fields; CalculateSize has to predict exactly the bytes produced
    /// here.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ClientId != 0) {
        // Tag 8 = field 1 << 3 | varint type 0.
        output.WriteRawTag(8);
        output.WriteInt32(ClientId);
      }
      if (Account != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Account);
      }
      if (TradingDay != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(TradingDay);
      }
      if (RecordId.Length != 0) {
        // Tag 34 = field 4 << 3 | 2: strings use the length-delimited type, so WriteString emits a
        // byte length and then the UTF-8 bytes.
        output.WriteRawTag(34);
        output.WriteString(RecordId);
      }
      if (ExDestination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        // Tag 40 = field 5 << 3 | 0; enums go on the wire as their int value in varint form.
        output.WriteRawTag(40);
        output.WriteEnum((int) ExDestination);
      }
      if (BusinessType != global::com.cytatix.jalratra.common.netcomm.proto.BusinessType.UnknownBusinessType) {
        output.WriteRawTag(48);
        output.WriteEnum((int) BusinessType);
      }
      if (Symbol.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(Symbol);
      }
      if (StockAccount.Length != 0) {
        output.WriteRawTag(66);
        output.WriteString(StockAccount);
      }
      if (FronzenSymbol.Length != 0) {
        output.WriteRawTag(74);
        output.WriteString(FronzenSymbol);
      }
      if (Side != global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) {
        output.WriteRawTag(80);
        output.WriteEnum((int) Side);
      }
      if (ExchangeOrderId.Length != 0) {
        output.WriteRawTag(90);
        output.WriteString(ExchangeOrderId);
      }
      if (OrderTime != 0L) {
        output.WriteRawTag(96);
        output.WriteInt64(OrderTime);
      }
      if (TradeId.Length != 0) {
        output.WriteRawTag(106);
        output.WriteString(TradeId);
      }
      if (TradePrice != 0D) {
        // Tag 113 = field 14 << 3 | 1, the fixed 64-bit type used for doubles.
        output.WriteRawTag(113);
        output.WriteDouble(TradePrice);
      }
      if (TradeQty != 0L) {
        output.WriteRawTag(120);
        output.WriteInt64(TradeQty);
      }
      if (TradeTurnover != 0D) {
        // Field 16 gives tag 129; as a varint that is the two bytes 129 (low seven bits 1 with the
        // continuation bit set) and 1 (the remaining 128).
        output.WriteRawTag(129, 1);
        output.WriteDouble(TradeTurnover);
      }
      if (ClearAmount != 0D) {
        output.WriteRawTag(137, 1);
        output.WriteDouble(ClearAmount);
      }
      if (Interest != 0D) {
        output.WriteRawTag(145, 1);
        output.WriteDouble(Interest);
      }
      if (ExtraAmount != 0D) {
        output.WriteRawTag(153, 1);
        output.WriteDouble(ExtraAmount);
      }
      if (ExtraQty != 0D) {
        output.WriteRawTag(161, 1);
        output.WriteDouble(ExtraQty);
      }
      if (ArrivalFlag.Length != 0) {
        output.WriteRawTag(170, 1);
        output.WriteString(ArrivalFlag);
      }
      if (CloseTime != 0L) {
        output.WriteRawTag(176, 1);
        output.WriteInt64(CloseTime);
      }
      if (ClearTime != 0L) {
        output.WriteRawTag(184, 1);
        output.WriteInt64(ClearTime);
      }
      if (Comment.Length != 0) {
        // Field 24 with type 2 gives 24 << 3 | 2 = 194, written as the varint bytes 194 and 1.
        output.WriteRawTag(194, 1);
        output.WriteString(Comment);
      }
      if (_unknownFields != null) {
        // Writes back unrecognised fields exactly as they were read, so data from a newer schema
        // is not lost on re-send.
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Computes the encoded byte count without writing; it must match WriteTo field for field,
    /// since callers use it to size buffers and length prefixes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ClientId != 0) {
        // One byte of tag plus the varint size of the value; for example ClientId = 300 needs 2
        // value bytes, so 3 in total.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ClientId);
      }
      if (Account != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
      }
      if (TradingDay != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TradingDay);
      }
      if (RecordId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RecordId);
      }
      if (ExDestination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ExDestination);
      }
      if (BusinessType != global::com.cytatix.jalratra.common.netcomm.proto.BusinessType.UnknownBusinessType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) BusinessType);
      }
      if (Symbol.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Symbol);
      }
      if (StockAccount.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(StockAccount);
      }
      if (FronzenSymbol.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(FronzenSymbol);
      }
      if (Side != global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Side);
      }
      if (ExchangeOrderId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ExchangeOrderId);
      }
      if (OrderTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(OrderTime);
      }
      if (TradeId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(TradeId);
      }
      if (TradePrice != 0D) {
        // One byte of tag (113) plus a fixed 8-byte double.
        size += 1 + 8;
      }
      if (TradeQty != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(TradeQty);
      }
      if (TradeTurnover != 0D) {
        // Two bytes of tag for field numbers 16 and above, plus the 8-byte double.
        size += 2 + 8;
      }
      if (ClearAmount != 0D) {
        size += 2 + 8;
      }
      if (Interest != 0D) {
        size += 2 + 8;
      }
      if (ExtraAmount != 0D) {
        size += 2 + 8;
      }
      if (ExtraQty != 0D) {
        size += 2 + 8;
      }
      if (ArrivalFlag.Length != 0) {
        // Two tag bytes plus ComputeStringSize, which already includes the length prefix and the
        // UTF-8 bytes.
        size += 2 + pb::CodedOutputStream.ComputeStringSize(ArrivalFlag);
      }
      if (CloseTime != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(CloseTime);
      }
      if (ClearTime != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(ClearTime);
      }
      if (Comment.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Comment);
      }
      if (_unknownFields != null) {
        // Adds the exact size of the kept unknown fields, matching what WriteTo emits for them.
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Overlays another instance onto this one: each field that is non-default in other overwrites
    /// the local value, and default fields leave local values untouched.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ClientUnfinishedOrderReport other) {
      // Merging null does nothing and does not throw.
      if (other == null) {
        return;
      }
      // Because defaults are skipped, a merge can never reset a field to 0, empty or Unknown; for
      // that, set the property directly.
      if (other.ClientId != 0) {
        ClientId = other.ClientId;
      }
      if (other.Account != 0) {
        Account = other.Account;
      }
      if (other.TradingDay != 0) {
        TradingDay = other.TradingDay;
      }
      if (other.RecordId.Length != 0) {
        RecordId = other.RecordId;
      }
      if (other.ExDestination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        ExDestination = other.ExDestination;
      }
      if (other.BusinessType != global::com.cytatix.jalratra.common.netcomm.proto.BusinessType.UnknownBusinessType) {
        BusinessType = other.BusinessType;
      }
      if (other.Symbol.Length != 0) {
        Symbol = other.Symbol;
      }
      if (other.StockAccount.Length != 0) {
        StockAccount = other.StockAccount;
      }
      if (other.FronzenSymbol.Length != 0) {
        FronzenSymbol = other.FronzenSymbol;
      }
      if (other.Side != global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) {
        Side = other.Side;
      }
      if (other.ExchangeOrderId.Length != 0) {
        ExchangeOrderId = other.ExchangeOrderId;
      }
      if (other.OrderTime != 0L) {
        OrderTime = other.OrderTime;
      }
      if (other.TradeId.Length != 0) {
        TradeId = other.TradeId;
      }
      if (other.TradePrice != 0D) {
        TradePrice = other.TradePrice;
      }
      if (other.TradeQty != 0L) {
        TradeQty = other.TradeQty;
      }
      if (other.TradeTurnover != 0D) {
        TradeTurnover = other.TradeTurnover;
      }
      if (other.ClearAmount != 0D) {
        ClearAmount = other.ClearAmount;
      }
      if (other.Interest != 0D) {
        Interest = other.Interest;
      }
      if (other.ExtraAmount != 0D) {
        ExtraAmount = other.ExtraAmount;
      }
      if (other.ExtraQty != 0D) {
        ExtraQty = other.ExtraQty;
      }
      if (other.ArrivalFlag.Length != 0) {
        ArrivalFlag = other.ArrivalFlag;
      }
      if (other.CloseTime != 0L) {
        CloseTime = other.CloseTime;
      }
      if (other.ClearTime != 0L) {
        ClearTime = other.ClearTime;
      }
      if (other.Comment.Length != 0) {
        Comment = other.Comment;
      }
      // Combines both unknown-field sets; the result stays null only when both are null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of the input, assigning each known field; a
    /// field that appears twice keeps the last value read, matching proto3 scalar merge rules.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Tags arrive in any order, so each one is matched individually rather than read in
      // sequence.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any unmatched tag, including a known field number sent with an unexpected wire type,
            // is stored in _unknownFields instead of failing the parse.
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
            TradingDay = input.ReadInt32();
            break;
          }
          case 34: {
            RecordId = input.ReadString();
            break;
          }
          case 40: {
            // The raw int is cast to the enum and stored straight into the backing field, so
            // numbers with no declared member are kept as they are rather than rejected.
            exDestination_ = (global::com.cytatix.jalratra.common.netcomm.proto.ExDestination) input.ReadEnum();
            break;
          }
          case 48: {
            businessType_ = (global::com.cytatix.jalratra.common.netcomm.proto.BusinessType) input.ReadEnum();
            break;
          }
          case 58: {
            Symbol = input.ReadString();
            break;
          }
          case 66: {
            StockAccount = input.ReadString();
            break;
          }
          case 74: {
            FronzenSymbol = input.ReadString();
            break;
          }
          case 80: {
            side_ = (global::com.cytatix.jalratra.common.netcomm.proto.Side) input.ReadEnum();
            break;
          }
          case 90: {
            ExchangeOrderId = input.ReadString();
            break;
          }
          case 96: {
            OrderTime = input.ReadInt64();
            break;
          }
          case 106: {
            TradeId = input.ReadString();
            break;
          }
          case 113: {
            // Only the wire form with tag 113 (fixed 64-bit) is recognised here; any other
            // encoding of field 14 falls to the default branch.
            TradePrice = input.ReadDouble();
            break;
          }
          case 120: {
            TradeQty = input.ReadInt64();
            break;
          }
          case 129: {
            // ReadTag returns the decoded tag number, so the two bytes 129 and 1 written by
            // WriteTo arrive as the single value 129.
            TradeTurnover = input.ReadDouble();
            break;
          }
          case 137: {
            ClearAmount = input.ReadDouble();
            break;
          }
          case 145: {
            Interest = input.ReadDouble();
            break;
          }
          case 153: {
            ExtraAmount = input.ReadDouble();
            break;
          }
          case 161: {
            ExtraQty = input.ReadDouble();
            break;
          }
          case 170: {
            ArrivalFlag = input.ReadString();
            break;
          }
          case 176: {
            CloseTime = input.ReadInt64();
            break;
          }
          case 184: {
            ClearTime = input.ReadInt64();
            break;
          }
          case 194: {
            // Tag 194 is the decoded value of the bytes 194 and 1; ReadString never yields null,
            // so the property setter's null check always passes here.
            Comment = input.ReadString();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
