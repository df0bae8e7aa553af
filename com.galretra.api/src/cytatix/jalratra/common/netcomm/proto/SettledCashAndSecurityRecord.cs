/*
 * Holds one flat protobuf record of 30 scalar fields: int, long, double and string values plus
 * three enum values. It copies, compares, hashes, serializes and parses that record with the
 * Google.Protobuf runtime. Parsing starts at Parser, which builds an empty instance and feeds it
 * to MergeFrom(CodedInputStream). Writing uses WriteTo, whose byte count must match CalculateSize
 * field for field. Fields still at their default (0, 0D, 0L, empty string or enum value 0) are
 * skipped when writing, sizing, hashing and merging. Tags the reader does not recognize are kept
 * in _unknownFields and written back out.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace com.cytatix.jalratra.common.netcomm.proto {

  #region Messages

  /// <summary>
  /// Each scalar field sits in a private backing field behind a property; string setters reject
  /// null, while number and enum setters accept any value.
  /// </summary>
  public sealed class SettledCashAndSecurityRecord : pb::IMessage<SettledCashAndSecurityRecord> {
    /// <summary>
    /// Shared, stateless parser; its factory returns a fresh empty record, which the library then
    /// fills through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<SettledCashAndSecurityRecord> _parser = new pb::MessageParser<SettledCashAndSecurityRecord>(() => new SettledCashAndSecurityRecord());
    /// <summary>
    /// Stays null until an unrecognized tag is read or merged in, so the hash, write and size code
    /// all check it for null before use.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    public SettledCashAndSecurityRecord() {
    }

    /// <summary>
    /// Field-by-field copy. Strings are immutable, so sharing the references is enough, but the
    /// unknown-field set is mutable and gets its own clone so the two records do not share it.
    /// </summary>
    public SettledCashAndSecurityRecord(SettledCashAndSecurityRecord other) : this() {
      account_ = other.account_;
      recordId_ = other.recordId_;
      tradingDay_ = other.tradingDay_;
      inDay_ = other.inDay_;
      symbol_ = other.symbol_;
      symbolName_ = other.symbolName_;
      stockAccount_ = other.stockAccount_;
      turnover_ = other.turnover_;
      standardFare_ = other.standardFare_;
      fare_ = other.fare_;
      stampTax_ = other.stampTax_;
      tranferFees_ = other.tranferFees_;
      fare3_ = other.fare3_;
      farex_ = other.farex_;
      businessFlag_ = other.businessFlag_;
      businessName_ = other.businessName_;
      tradePrice_ = other.tradePrice_;
      postAmount_ = other.postAmount_;
      destination_ = other.destination_;
      tradeQty_ = other.tradeQty_;
      tradeAmount_ = other.tradeAmount_;
      currency_ = other.currency_;
      bankNo_ = other.bankNo_;
      side_ = other.side_;
      exchangeOrderId_ = other.exchangeOrderId_;
      tradeId_ = other.tradeId_;
      orderTime_ = other.orderTime_;
      tradeTime_ = other.tradeTime_;
      tradeNo_ = other.tradeNo_;
      comment_ = other.comment_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    /// <summary>
    /// Returns a separate instance built by the copy constructor; later changes to either record do
    /// not affect the other.
    /// </summary>
    public SettledCashAndSecurityRecord Clone() {
      return new SettledCashAndSecurityRecord(this);
    }

    /// <summary>Field number for the "account" field.</summary>
    public const int AccountFieldNumber = 1;
    /// <summary>
    /// Plain int32, sent as a varint with tag 8 (field 1, wire type 0); a negative value takes the
    /// full 10-byte varint form.
    /// </summary>
    private int account_;

    /// <summary>Field number for the "record_id" field.</summary>
    public const int RecordIdFieldNumber = 2;

    /// <summary>Field number for the "trading_day" field.</summary>
    public const int TradingDayFieldNumber = 3;
    private int tradingDay_;

    /// <summary>Field number for the "in_day" field.</summary>
    public const int InDayFieldNumber = 4;
    private int inDay_;

    /// <summary>Field number for the "symbol" field.</summary>
    public const int SymbolFieldNumber = 5;

    /// <summary>Field number for the "symbol_name" field.</summary>
    public const int SymbolNameFieldNumber = 6;

    /// <summary>Field number for the "stock_account" field.</summary>
    public const int StockAccountFieldNumber = 7;

    /// <summary>Field number for the "turnover" field.</summary>
    public const int TurnoverFieldNumber = 8;
    /// <summary>
    /// Every double field is sent as a fixed 8-byte value (wire type 1), so its encoded size does
    /// not depend on the value.
    /// </summary>
    private double turnover_;

    /// <summary>Field number for the "standard_fare" field.</summary>
    public const int StandardFareFieldNumber = 9;
    private double standardFare_;

    /// <summary>Field number for the "fare" field.</summary>
    public const int FareFieldNumber = 10;
    private double fare_;

    /// <summary>Field number for the "stamp_tax" field.</summary>
    public const int StampTaxFieldNumber = 11;
    private double stampTax_;

    /// <summary>Field number for the "tranfer_fees" field.</summary>
    public const int TranferFeesFieldNumber = 12;
    private double tranferFees_;

    /// <summary>Field number for the "fare3" field.</summary>
    public const int Fare3FieldNumber = 13;
    private double fare3_;

    /// <summary>Field number for the "farex" field.</summary>
    public const int FarexFieldNumber = 14;
    private double farex_;

    /// <summary>Field number for the "business_flag" field.</summary>
    public const int BusinessFlagFieldNumber = 15;

    /// <summary>Field number for the "business_name" field.</summary>
    public const int BusinessNameFieldNumber = 16;

    /// <summary>Field number for the "trade_price" field.</summary>
    public const int TradePriceFieldNumber = 17;
    private double tradePrice_;

    /// <summary>Field number for the "post_amount" field.</summary>
    public const int PostAmountFieldNumber = 18;
    private double postAmount_;

    /// <summary>Field number for the "destination" field.</summary>
    public const int DestinationFieldNumber = 19;

    /// <summary>Field number for the "trade_qty" field.</summary>
    public const int TradeQtyFieldNumber = 20;
    /// <summary>
    /// Signed 64-bit varint; small non-negative quantities take few bytes, and negative ones take
    /// the full 10 bytes.
    /// </summary>
    private long tradeQty_;

    /// <summary>Field number for the "trade_amount" field.</summary>
    public const int TradeAmountFieldNumber = 21;
    private double tradeAmount_;

    /// <summary>Field number for the "currency" field.</summary>
    public const int CurrencyFieldNumber = 22;

    /// <summary>Field number for the "bank_no" field.</summary>
    public const int BankNoFieldNumber = 23;

    /// <summary>Field number for the "side" field.</summary>
    public const int SideFieldNumber = 24;

    /// <summary>Field number for the "exchange_order_id" field.</summary>
    public const int ExchangeOrderIdFieldNumber = 25;

    /// <summary>Field number for the "trade_id" field.</summary>
    public const int TradeIdFieldNumber = 26;

    /// <summary>Field number for the "order_time" field.</summary>
    public const int OrderTimeFieldNumber = 27;
    /// <summary>
    /// Both time fields are int64 varints with no unit conversion here; the value is stored and
    /// sent exactly as set.
    /// </summary>
    private long orderTime_;

    /// <summary>Field number for the "trade_time" field.</summary>
    public const int TradeTimeFieldNumber = 28;
    private long tradeTime_;

    /// <summary>Field number for the "trade_no" field.</summary>
    public const int TradeNoFieldNumber = 29;

    /// <summary>Field number for the "comment" field.</summary>
    public const int CommentFieldNumber = 30;

    /// <summary>
    /// Entry point for decoding bytes or streams into a new record, for example
    /// Parser.ParseFrom(bytes).
    /// </summary>
    public static pb::MessageParser<SettledCashAndSecurityRecord> Parser { get { return _parser; } }

    /// <summary>
    /// Looks up the descriptor by position 87 in QueryReflection's message list, so this index is
    /// tied to the order of that list.
    /// </summary>
    public static pbr::MessageDescriptor Descriptor {
      get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryReflection.Descriptor.MessageTypes[87]; }
    }

    /// <summary>
    /// Explicit interface member so generic IMessage code, such as the JSON formatter, can reach
    /// the same static descriptor.
    /// </summary>
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public int Account {
      get { return account_; }
      set {
        account_ = value;
      }
    }

    /// <summary>
    /// Starts as the empty string, not null; this is why the Length checks in the write, size, hash
    /// and merge code never hit a null.
    /// </summary>
    private string recordId_ = "";
    public string RecordId {
      get { return recordId_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, so every string property stays
        // non-null; to clear the field, assign "" instead.
        recordId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public int TradingDay {
      get { return tradingDay_; }
      set {
        tradingDay_ = value;
      }
    }

    public int InDay {
      get { return inDay_; }
      set {
        inDay_ = value;
      }
    }

    private string symbol_ = "";
    public string Symbol {
      get { return symbol_; }
      set {
        symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private string symbolName_ = "";
    public string SymbolName {
      get { return symbolName_; }
      set {
        symbolName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private string stockAccount_ = "";
    public string StockAccount {
      get { return stockAccount_; }
      set {
        stockAccount_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public double Turnover {
      get { return turnover_; }
      set {
        turnover_ = value;
      }
    }

    public double StandardFare {
      get { return standardFare_; }
      set {
        standardFare_ = value;
      }
    }

    public double Fare {
      get { return fare_; }
      set {
        fare_ = value;
      }
    }

    public double StampTax {
      get { return stampTax_; }
      set {
        stampTax_ = value;
      }
    }

    public double TranferFees {
      get { return tranferFees_; }
      set {
        tranferFees_ = value;
      }
    }

    public double Fare3 {
      get { return fare3_; }
      set {
        fare3_ = value;
      }
    }

    public double Farex {
      get { return farex_; }
      set {
        farex_ = value;
      }
    }

    private string businessFlag_ = "";
    public string BusinessFlag {
      get { return businessFlag_; }
      set {
        businessFlag_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private string businessName_ = "";
    public string BusinessName {
      get { return businessName_; }
      set {
        businessName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public double TradePrice {
      get { return tradePrice_; }
      set {
        tradePrice_ = value;
      }
    }

    public double PostAmount {
      get { return postAmount_; }
      set {
        postAmount_ = value;
      }
    }

    /// <summary>
    /// Starts at the UnknownDestination member; the write and merge code test the enum against 0 to
    /// decide whether it counts as set.
    /// </summary>
    private ExDestination destination_ = ExDestination.UnknownDestination;
    public ExDestination Destination {
      get { return destination_; }
      set {
        destination_ = value;
      }
    }

    public long TradeQty {
      get { return tradeQty_; }
      set {
        tradeQty_ = value;
      }
    }

    public double TradeAmount {
      get { return tradeAmount_; }
      set {
        tradeAmount_ = value;
      }
    }

    /// <summary>
    /// Same pattern as destination_: an enum backing field with a named default, compared against 0
    /// when deciding whether to serialize.
    /// </summary>
    private Currency currency_ = Currency.UnknownCurrency;
    public Currency Currency {
      get { return currency_; }
      set {
        currency_ = value;
      }
    }

    private string bankNo_ = "";
    public string BankNo {
      get { return bankNo_; }
      set {
        bankNo_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private Side side_ = Side.UnknownSide;
    public Side Side {
      get { return side_; }
      set {
        side_ = value;
      }
    }

    private string exchangeOrderId_ = "";
    public string ExchangeOrderId {
      get { return exchangeOrderId_; }
      set {
        exchangeOrderId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private string tradeId_ = "";
    public string TradeId {
      get { return tradeId_; }
      set {
        tradeId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public long OrderTime {
      get { return orderTime_; }
      set {
        orderTime_ = value;
      }
    }

    public long TradeTime {
      get { return tradeTime_; }
      set {
        tradeTime_ = value;
      }
    }

    private string tradeNo_ = "";
    public string TradeNo {
      get { return tradeNo_; }
      set {
        tradeNo_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private string comment_ = "";
    public string Comment {
      get { return comment_; }
      set {
        comment_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// Calls the typed overload; a non-record or null argument becomes null there and compares
    /// unequal.
    /// </summary>
    public override bool Equals(object other) {
      return Equals(other as SettledCashAndSecurityRecord);
    }

    /// <summary>
    /// Value equality over every field and the unknown fields; two records that decode from the
    /// same bytes compare equal.
    /// </summary>
    public bool Equals(SettledCashAndSecurityRecord other) {
      // A null argument is never equal, even when this record holds only defaults.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Same instance: skip the field-by-field walk.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Account != other.Account) return false;
      if (RecordId != other.RecordId) return false;
      if (TradingDay != other.TradingDay) return false;
      if (InDay != other.InDay) return false;
      if (Symbol != other.Symbol) return false;
      if (SymbolName != other.SymbolName) return false;
      if (StockAccount != other.StockAccount) return false;
      // Doubles are compared by bit pattern, so NaN equals NaN, and 0.0 and -0.0 count as
      // different even though == treats them as equal.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Turnover, other.Turnover)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(StandardFare, other.StandardFare)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Fare, other.Fare)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(StampTax, other.StampTax)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(TranferFees, other.TranferFees)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Fare3, other.Fare3)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Farex, other.Farex)) return false;
      if (BusinessFlag != other.BusinessFlag) return false;
      if (BusinessName != other.BusinessName) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(TradePrice, other.TradePrice)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(PostAmount, other.PostAmount)) return false;
      if (Destination != other.Destination) return false;
      if (TradeQty != other.TradeQty) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(TradeAmount, other.TradeAmount)) return false;
      if (Currency != other.Currency) return false;
      if (BankNo != other.BankNo) return false;
      if (Side != other.Side) return false;
      if (ExchangeOrderId != other.ExchangeOrderId) return false;
      if (TradeId != other.TradeId) return false;
      if (OrderTime != other.OrderTime) return false;
      if (TradeTime != other.TradeTime) return false;
      if (TradeNo != other.TradeNo) return false;
      if (Comment != other.Comment) return false;
      // Static object.Equals, so two null unknown-field sets match, and a null set never matches a
      // non-null one.
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// XORs the hashes of the non-default fields into a seed of 1. Records that are equal under
    /// Equals get the same hash, and an all-default record hashes to 1.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      // Default values are skipped so they add nothing to the hash, matching the fact that they
      // are also omitted on the wire.
      if (Account != 0) hash ^= Account.GetHashCode();
      if (RecordId.Length != 0) hash ^= RecordId.GetHashCode();
      if (TradingDay != 0) hash ^= TradingDay.GetHashCode();
      if (InDay != 0) hash ^= InDay.GetHashCode();
      if (Symbol.Length != 0) hash ^= Symbol.GetHashCode();
      if (SymbolName.Length != 0) hash ^= SymbolName.GetHashCode();
      if (StockAccount.Length != 0) hash ^= StockAccount.GetHashCode();
      // Bitwise double hashing keeps the hash consistent with the bitwise Equals above, for
      // example for NaN values.
      if (Turnover != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Turnover);
      if (StandardFare != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(StandardFare);
      if (Fare != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Fare);
      if (StampTax != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(StampTax);
      if (TranferFees != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(TranferFees);
      if (Fare3 != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Fare3);
      if (Farex != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Farex);
      if (BusinessFlag.Length != 0) hash ^= BusinessFlag.GetHashCode();
      if (BusinessName.Length != 0) hash ^= BusinessName.GetHashCode();
      if (TradePrice != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(TradePrice);
      if (PostAmount != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(PostAmount);
      if (Destination != 0) hash ^= Destination.GetHashCode();
      if (TradeQty != 0L) hash ^= TradeQty.GetHashCode();
      if (TradeAmount != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(TradeAmount);
      if (Currency != 0) hash ^= Currency.GetHashCode();
      if (BankNo.Length != 0) hash ^= BankNo.GetHashCode();
      if (Side != 0) hash ^= Side.GetHashCode();
      if (ExchangeOrderId.Length != 0) hash ^= ExchangeOrderId.GetHashCode();
      if (TradeId.Length != 0) hash ^= TradeId.GetHashCode();
      if (OrderTime != 0L) hash ^= OrderTime.GetHashCode();
      if (TradeTime != 0L) hash ^= TradeTime.GetHashCode();
      if (TradeNo.Length != 0) hash ^= TradeNo.GetHashCode();
      if (Comment.Length != 0) hash ^= Comment.GetHashCode();
      // Unknown fields only take part in the hash when at least one was seen.
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    /// <summary>
    /// Produces the JSON diagnostic text form for logs and debugging; it is not meant as an
    /// exchange format.
    /// </summary>
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes each non-default field as its tag followed by its value, in rising field-number
    /// order, then any unknown fields. Because -0.0 == 0D is true, a negative-zero double is
    /// skipped, and a reader sees 0.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (Account != 0) {
        // The tag is (field number << 3) | wire type; here (1 << 3) | 0 = 8 for a varint.
        output.WriteRawTag(8);
        output.WriteInt32(Account);
      }
      if (RecordId.Length != 0) {
        // Strings use wire type 2 (length-delimited): (2 << 3) | 2 = 18, and WriteString adds the
        // UTF-8 byte length before the bytes.
        output.WriteRawTag(18);
        output.WriteString(RecordId);
      }
      if (TradingDay != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(TradingDay);
      }
      if (InDay != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(InDay);
      }
      if (Symbol.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(Symbol);
      }
      if (SymbolName.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(SymbolName);
      }
      if (StockAccount.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(StockAccount);
      }
      if (Turnover != 0D) {
        // Double tag: (8 << 3) | 1 = 65, then 8 little-endian bytes.
        output.WriteRawTag(65);
        output.WriteDouble(Turnover);
      }
      if (StandardFare != 0D) {
        output.WriteRawTag(73);
        output.WriteDouble(StandardFare);
      }
      if (Fare != 0D) {
        output.WriteRawTag(81);
        output.WriteDouble(Fare);
      }
      if (StampTax != 0D) {
        output.WriteRawTag(89);
        output.WriteDouble(StampTax);
      }
      if (TranferFees != 0D) {
        output.WriteRawTag(97);
        output.WriteDouble(TranferFees);
      }
      if (Fare3 != 0D) {
        output.WriteRawTag(105);
        output.WriteDouble(Fare3);
      }
      if (Farex != 0D) {
        output.WriteRawTag(113);
        output.WriteDouble(Farex);
      }
      if (BusinessFlag.Length != 0) {
        output.WriteRawTag(122);
        output.WriteString(BusinessFlag);
      }
      if (BusinessName.Length != 0) {
        // From field 16 the tag exceeds 127, so it takes two varint bytes: (16 << 3) | 2 = 130 is
        // sent as 0x82 0x01, written here as 130, 1.
        output.WriteRawTag(130, 1);
        output.WriteString(BusinessName);
      }
      if (TradePrice != 0D) {
        output.WriteRawTag(137, 1);
        output.WriteDouble(TradePrice);
      }
      if (PostAmount != 0D) {
        output.WriteRawTag(145, 1);
        output.WriteDouble(PostAmount);
      }
      if (Destination != 0) {
        output.WriteRawTag(152, 1);
        // The enum goes out as its int value; an undefined value held in the field is still
        // written as that number.
        output.WriteEnum((int) Destination);
      }
      if (TradeQty != 0L) {
        output.WriteRawTag(160, 1);
        // Tag (20 << 3) | 0 = 160, encoded as 0xA0 0x01.
        output.WriteInt64(TradeQty);
      }
      if (TradeAmount != 0D) {
        output.WriteRawTag(169, 1);
        output.WriteDouble(TradeAmount);
      }
      if (Currency != 0) {
        output.WriteRawTag(176, 1);
        output.WriteEnum((int) Currency);
      }
      if (BankNo.Length != 0) {
        output.WriteRawTag(186, 1);
        output.WriteString(BankNo);
      }
      if (Side != 0) {
        output.WriteRawTag(192, 1);
        // Tag (24 << 3) | 0 = 192, encoded as 0xC0 0x01.
        output.WriteEnum((int) Side);
      }
      if (ExchangeOrderId.Length != 0) {
        output.WriteRawTag(202, 1);
        output.WriteString(ExchangeOrderId);
      }
      if (TradeId.Length != 0) {
        output.WriteRawTag(210, 1);
        output.WriteString(TradeId);
      }
      if (OrderTime != 0L) {
        output.WriteRawTag(216, 1);
        output.WriteInt64(OrderTime);
      }
      if (TradeTime != 0L) {
        output.WriteRawTag(224, 1);
        output.WriteInt64(TradeTime);
      }
      if (TradeNo.Length != 0) {
        output.WriteRawTag(234, 1);
        output.WriteString(TradeNo);
      }
      if (Comment.Length != 0) {
        output.WriteRawTag(242, 1);
        // Last known field: (30 << 3) | 2 = 242, sent as 0xF2 0x01.
        output.WriteString(Comment);
      }
      // Unknown fields are written after all known fields, with their original tags and bytes, so
      // data from unrecognized tags survives a read and rewrite.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Byte count that WriteTo will produce; the same default-skipping checks must be used here, or
    /// a length prefix computed from this size would not match the bytes actually written.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (Account != 0) {
        // 1 tag byte plus the varint size; for example, Account = 300 needs 2 value bytes, so it
        // adds 3.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
      }
      if (RecordId.Length != 0) {
        // ComputeStringSize counts the length prefix plus the UTF-8 bytes, so "AB" adds 1 + (1 +
        // 2) = 4.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RecordId);
      }
      if (TradingDay != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TradingDay);
      }
      if (InDay != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(InDay);
      }
      if (Symbol.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Symbol);
      }
      if (SymbolName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SymbolName);
      }
      if (StockAccount.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(StockAccount);
      }
      if (Turnover != 0D) {
        // A double always costs 1 tag byte plus 8 fixed bytes, whatever its value.
        size += 1 + 8;
      }
      if (StandardFare != 0D) {
        size += 1 + 8;
      }
      if (Fare != 0D) {
        size += 1 + 8;
      }
      if (StampTax != 0D) {
        size += 1 + 8;
      }
      if (TranferFees != 0D) {
        size += 1 + 8;
      }
      if (Fare3 != 0D) {
        size += 1 + 8;
      }
      if (Farex != 0D) {
        size += 1 + 8;
      }
      if (BusinessFlag.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(BusinessFlag);
      }
      if (BusinessName.Length != 0) {
        // Fields 16 to 30 have two-byte tags (see WriteTo), hence 2 instead of 1 from here on.
        size += 2 + pb::CodedOutputStream.ComputeStringSize(BusinessName);
      }
      if (TradePrice != 0D) {
        size += 2 + 8;
      }
      if (PostAmount != 0D) {
        size += 2 + 8;
      }
      if (Destination != 0) {
        // Enum size is the varint size of its int value; with tag bytes, a value of 1 adds 2 + 1 =
        // 3.
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) Destination);
      }
      if (TradeQty != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(TradeQty);
      }
      if (TradeAmount != 0D) {
        size += 2 + 8;
      }
      if (Currency != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) Currency);
      }
      if (BankNo.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(BankNo);
      }
      if (Side != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) Side);
      }
      if (ExchangeOrderId.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(ExchangeOrderId);
      }
      if (TradeId.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(TradeId);
      }
      if (OrderTime != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(OrderTime);
      }
      if (TradeTime != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(TradeTime);
      }
      if (TradeNo.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(TradeNo);
      }
      if (Comment.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Comment);
      }
      // Unknown fields report their own size, including their stored tags.
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Copies only the non-default values of other over this record. A default in other (0, "" or
    /// enum 0) never clears a value already set here, and a null other changes nothing.
    /// </summary>
    public void MergeFrom(SettledCashAndSecurityRecord other) {
      if (other == null) {
        return;
      }
      if (other.Account != 0) {
        // Goes through the property, so string values pass the same non-null check as direct
        // assignment.
        Account = other.Account;
      }
      if (other.RecordId.Length != 0) {
        RecordId = other.RecordId;
      }
      if (other.TradingDay != 0) {
        TradingDay = other.TradingDay;
      }
      if (other.InDay != 0) {
        InDay = other.InDay;
      }
      if (other.Symbol.Length != 0) {
        Symbol = other.Symbol;
      }
      if (other.SymbolName.Length != 0) {
        SymbolName = other.SymbolName;
      }
      if (other.StockAccount.Length != 0) {
        StockAccount = other.StockAccount;
      }
      if (other.Turnover != 0D) {
        Turnover = other.Turnover;
      }
      if (other.StandardFare != 0D) {
        StandardFare = other.StandardFare;
      }
      if (other.Fare != 0D) {
        Fare = other.Fare;
      }
      if (other.StampTax != 0D) {
        StampTax = other.StampTax;
      }
      if (other.TranferFees != 0D) {
        TranferFees = other.TranferFees;
      }
      if (other.Fare3 != 0D) {
        Fare3 = other.Fare3;
      }
      if (other.Farex != 0D) {
        Farex = other.Farex;
      }
      if (other.BusinessFlag.Length != 0) {
        BusinessFlag = other.BusinessFlag;
      }
      if (other.BusinessName.Length != 0) {
        BusinessName = other.BusinessName;
      }
      if (other.TradePrice != 0D) {
        TradePrice = other.TradePrice;
      }
      if (other.PostAmount != 0D) {
        PostAmount = other.PostAmount;
      }
      if (other.Destination != 0) {
        // For example, if other.Destination is the 0 value and this record holds a nonzero
        // destination, this record keeps its own destination.
        Destination = other.Destination;
      }
      if (other.TradeQty != 0L) {
        TradeQty = other.TradeQty;
      }
      if (other.TradeAmount != 0D) {
        TradeAmount = other.TradeAmount;
      }
      if (other.Currency != 0) {
        Currency = other.Currency;
      }
      if (other.BankNo.Length != 0) {
        BankNo = other.BankNo;
      }
      if (other.Side != 0) {
        Side = other.Side;
      }
      if (other.ExchangeOrderId.Length != 0) {
        ExchangeOrderId = other.ExchangeOrderId;
      }
      if (other.TradeId.Length != 0) {
        TradeId = other.TradeId;
      }
      if (other.OrderTime != 0L) {
        OrderTime = other.OrderTime;
      }
      if (other.TradeTime != 0L) {
        TradeTime = other.TradeTime;
      }
      if (other.TradeNo.Length != 0) {
        TradeNo = other.TradeNo;
      }
      if (other.Comment.Length != 0) {
        Comment = other.Comment;
      }
      // Combines the unknown-field sets; the result stays null only if both sides are null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // A tag of 0 means the input is used up; the loop stops there.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag not listed below is stored whole in _unknownFields rather than dropped,
            // including a known field number that arrives with a different wire type.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // Tag 8 is field 1 as a varint; ReadInt32 keeps the low 32 bits of the value.
            Account = input.ReadInt32();
            break;
          }
          case 18: {
            // ReadString decodes the length-delimited UTF-8 payload and never returns null, so the
            // setter's null check always passes.
            RecordId = input.ReadString();
            break;
          }
          case 24: {
            TradingDay = input.ReadInt32();
            break;
          }
          case 32: {
            InDay = input.ReadInt32();
            break;
          }
          case 42: {
            Symbol = input.ReadString();
            break;
          }
          case 50: {
            SymbolName = input.ReadString();
            break;
          }
          case 58: {
            StockAccount = input.ReadString();
            break;
          }
          case 65: {
            // Tag 65 is field 8 with wire type 1, read as 8 bytes into a double.
            Turnover = input.ReadDouble();
            break;
          }
          case 73: {
            StandardFare = input.ReadDouble();
            break;
          }
          case 81: {
            Fare = input.ReadDouble();
            break;
          }
          case 89: {
            StampTax = input.ReadDouble();
            break;
          }
          case 97: {
            TranferFees = input.ReadDouble();
            break;
          }
          case 105: {
            Fare3 = input.ReadDouble();
            break;
          }
          case 113: {
            Farex = input.ReadDouble();
            break;
          }
          case 122: {
            BusinessFlag = input.ReadString();
            break;
          }
          case 130: {
            // ReadTag decodes the varint, so the bytes 0x82 0x01 arrive as 130, which is field 16,
            // string.
            BusinessName = input.ReadString();
            break;
          }
          case 137: {
            TradePrice = input.ReadDouble();
            break;
          }
          case 145: {
            PostAmount = input.ReadDouble();
            break;
          }
          case 152: {
            // The enum is stored straight into the backing field by cast, so a number with no
            // named member is kept as-is and written back unchanged.
            destination_ = (ExDestination) input.ReadEnum();
            break;
          }
          case 160: {
            TradeQty = input.ReadInt64();
            break;
          }
          case 169: {
            TradeAmount = input.ReadDouble();
            break;
          }
          case 176: {
            // Same direct cast as destination_: an unlisted currency number is kept as-is.
            currency_ = (Currency) input.ReadEnum();
            break;
          }
          case 186: {
            BankNo = input.ReadString();
            break;
          }
          case 192: {
            // Same handling for side_, so an undefined side value makes a round trip unchanged.
            side_ = (Side) input.ReadEnum();
            break;
          }
          case 202: {
            ExchangeOrderId = input.ReadString();
            break;
          }
          case 210: {
            TradeId = input.ReadString();
            break;
          }
          case 216: {
            OrderTime = input.ReadInt64();
            break;
          }
          case 224: {
            TradeTime = input.ReadInt64();
            break;
          }
          case 234: {
            TradeNo = input.ReadString();
            break;
          }
          case 242: {
            // Field 30, the highest known number; any larger field number falls to the default
            // branch and is kept as unknown.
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
