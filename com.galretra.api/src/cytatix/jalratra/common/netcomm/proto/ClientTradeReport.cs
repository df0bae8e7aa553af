/*
 * Holds the twenty-three fields of one trade report message and moves them to and from the
 * protobuf binary wire format. Data comes in through the property setters, through MergeFrom of
 * another message, or through MergeFrom of a CodedInputStream, which the static Parser runs on a
 * fresh instance. Data goes out through WriteTo, and CalculateSize predicts its byte count. Each
 * field has proto3 implicit presence: a field at its default (zero, false, empty string or the
 * Unknown enum member) is skipped by WriteTo, CalculateSize, GetHashCode and the message merge, so
 * all four must test the same defaults. Tags the reader does not recognize are kept in
 * _unknownFields and written back after the known fields.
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
  /// Sealed, mutable message; it is not synchronized, so an instance shared between threads needs
  /// outside locking around setters and merges.
  /// </summary>
  public sealed class ClientTradeReport : pb::IMessage<ClientTradeReport> {
    /// <summary>
    /// The factory builds a new empty instance for every parse, so parsed messages never share
    /// state with each other or with a caller's instance.
    /// </summary>
    private static readonly pb::MessageParser<ClientTradeReport> _parser = new pb::MessageParser<ClientTradeReport>(() => new ClientTradeReport());
    /// <summary>
    /// Stays null until an unrecognized tag is read or merged in; every method that uses it checks
    /// for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>
    /// Marks generated members as non-user code, so the debugger steps over them when just-my-code
    /// is on.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ClientTradeReport> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks the descriptor up by position in the file-level reflection descriptor, so the index
      // must match where this message sits in that descriptor's message list.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryReflection.Descriptor.MessageTypes[45]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ClientTradeReport() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ClientTradeReport(ClientTradeReport other) : this() {
      // Copies each field directly; strings are immutable and enums and numbers are values, so the
      // copy shares nothing that can change.
      clientId_ = other.clientId_;
      account_ = other.account_;
      clOrdId_ = other.clOrdId_;
      orderId_ = other.orderId_;
      basketId_ = other.basketId_;
      tradeId_ = other.tradeId_;
      symbol_ = other.symbol_;
      destination_ = other.destination_;
      side_ = other.side_;
      openClose_ = other.openClose_;
      lastPrice_ = other.lastPrice_;
      lastShares_ = other.lastShares_;
      tradeTime_ = other.tradeTime_;
      tradeAmount_ = other.tradeAmount_;
      avgPrice_ = other.avgPrice_;
      cumQty_ = other.cumQty_;
      leavesQty_ = other.leavesQty_;
      totalTradeAmount_ = other.totalTradeAmount_;
      tradingDay_ = other.tradingDay_;
      transactTime_ = other.transactTime_;
      strategyId_ = other.strategyId_;
      isStrategyOrder_ = other.isStrategyOrder_;
      strategyType_ = other.strategyType_;
      // Unknown fields are cloned rather than shared, so a later merge into the copy does not
      // change the original's unknown fields.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ClientTradeReport Clone() {
      // Deep copy through the copy constructor; changing the clone leaves this instance unchanged.
      return new ClientTradeReport(this);
    }

    /// <summary>Field number for the "ClientId" field.</summary>
    public const int ClientIdFieldNumber = 1;
    /// <summary>
    /// Numeric backing fields start at zero, which is also the value that marks them as absent on
    /// the wire.
    /// </summary>
    private int clientId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ClientId {
      get { return clientId_; }
      set {
        clientId_ = value;
      }
    }

    /// <summary>Field number for the "Account" field.</summary>
    public const int AccountFieldNumber = 2;
    private int account_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Account {
      get { return account_; }
      set {
        account_ = value;
      }
    }

    /// <summary>Field number for the "ClOrdId" field.</summary>
    public const int ClOrdIdFieldNumber = 3;
    private long clOrdId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long ClOrdId {
      get { return clOrdId_; }
      set {
        clOrdId_ = value;
      }
    }

    /// <summary>Field number for the "OrderId" field.</summary>
    public const int OrderIdFieldNumber = 4;
    private long orderId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long OrderId {
      get { return orderId_; }
      set {
        orderId_ = value;
      }
    }

    /// <summary>Field number for the "BasketId" field.</summary>
    public const int BasketIdFieldNumber = 5;
    private int basketId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int BasketId {
      get { return basketId_; }
      set {
        basketId_ = value;
      }
    }

    /// <summary>Field number for the "TradeId" field.</summary>
    public const int TradeIdFieldNumber = 6;
    /// <summary>
    /// String fields start empty, not null, and the setter rejects null, so other methods can read
    /// .Length without a null check.
    /// </summary>
    private string tradeId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string TradeId {
      get { return tradeId_; }
      set {
        // Passing null throws ArgumentNullException; to clear the field, assign an empty string,
        // which WriteTo then omits.
        tradeId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Symbol" field.</summary>
    public const int SymbolFieldNumber = 7;
    private string symbol_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Symbol {
      get { return symbol_; }
      set {
        symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Destination" field.</summary>
    public const int DestinationFieldNumber = 8;
    /// <summary>
    /// The Unknown member is the default; a message that never sets Destination carries no tag for
    /// it on the wire.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.ExDestination destination_ = global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.ExDestination Destination {
      get { return destination_; }
      set {
        destination_ = value;
      }
    }

    /// <summary>Field number for the "Side" field.</summary>
    public const int SideFieldNumber = 9;
    private global::com.cytatix.jalratra.common.netcomm.proto.Side side_ = global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.Side Side {
      get { return side_; }
      set {
        side_ = value;
      }
    }

    /// <summary>Field number for the "OpenClose" field.</summary>
    public const int OpenCloseFieldNumber = 10;
    private global::com.cytatix.jalratra.common.netcomm.proto.OpenClose openClose_ = global::com.cytatix.jalratra.common.netcomm.proto.OpenClose.UnknownOpenclose;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.OpenClose OpenClose {
      get { return openClose_; }
      set {
        openClose_ = value;
      }
    }

    /// <summary>Field number for the "LastPrice" field.</summary>
    public const int LastPriceFieldNumber = 11;
    /// <summary>
    /// Doubles are written as 8 fixed bytes; only an exact 0 counts as absent.
    /// </summary>
    private double lastPrice_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double LastPrice {
      get { return lastPrice_; }
      set {
        lastPrice_ = value;
      }
    }

    /// <summary>Field number for the "LastShares" field.</summary>
    public const int LastSharesFieldNumber = 12;
    private long lastShares_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long LastShares {
      get { return lastShares_; }
      set {
        lastShares_ = value;
      }
    }

    /// <summary>Field number for the "TradeTime" field.</summary>
    public const int TradeTimeFieldNumber = 13;
    private long tradeTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long TradeTime {
      get { return tradeTime_; }
      set {
        tradeTime_ = value;
      }
    }

    /// <summary>Field number for the "TradeAmount" field.</summary>
    public const int TradeAmountFieldNumber = 14;
    private double tradeAmount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double TradeAmount {
      get { return tradeAmount_; }
      set {
        tradeAmount_ = value;
      }
    }

    /// <summary>Field number for the "AvgPrice" field.</summary>
    public const int AvgPriceFieldNumber = 15;
    private double avgPrice_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double AvgPrice {
      get { return avgPrice_; }
      set {
        avgPrice_ = value;
      }
    }

    /// <summary>Field number for the "CumQty" field.</summary>
    public const int CumQtyFieldNumber = 16;
    private long cumQty_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long CumQty {
      get { return cumQty_; }
      set {
        cumQty_ = value;
      }
    }

    /// <summary>Field number for the "LeavesQty" field.</summary>
    public const int LeavesQtyFieldNumber = 17;
    private long leavesQty_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long LeavesQty {
      get { return leavesQty_; }
      set {
        leavesQty_ = value;
      }
    }

    /// <summary>Field number for the "TotalTradeAmount" field.</summary>
    public const int TotalTradeAmountFieldNumber = 18;
    private double totalTradeAmount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double TotalTradeAmount {
      get { return totalTradeAmount_; }
      set {
        totalTradeAmount_ = value;
      }
    }

    /// <summary>Field number for the "TradingDay" field.</summary>
    public const int TradingDayFieldNumber = 19;
    private int tradingDay_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TradingDay {
      get { return tradingDay_; }
      set {
        tradingDay_ = value;
      }
    }

    /// <summary>Field number for the "TransactTime" field.</summary>
    public const int TransactTimeFieldNumber = 20;
    private long transactTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long TransactTime {
      get { return transactTime_; }
      set {
        transactTime_ = value;
      }
    }

    /// <summary>Field number for the "StrategyId" field.</summary>
    public const int StrategyIdFieldNumber = 21;
    private string strategyId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string StrategyId {
      get { return strategyId_; }
      set {
        strategyId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "IsStrategyOrder" field.</summary>
    public const int IsStrategyOrderFieldNumber = 22;
    private bool isStrategyOrder_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsStrategyOrder {
      get { return isStrategyOrder_; }
      set {
        isStrategyOrder_ = value;
      }
    }

    /// <summary>Field number for the "StrategyType" field.</summary>
    public const int StrategyTypeFieldNumber = 23;
    /// <summary>
    /// As with the other enums, this Unknown member is the default and marks the field as absent.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.StrategyType strategyType_ = global::com.cytatix.jalratra.common.netcomm.proto.StrategyType.UnknownArbitrageStrategy;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.StrategyType StrategyType {
      get { return strategyType_; }
      set {
        strategyType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // A null argument or one of another type becomes null through the as-cast and so compares
      // unequal.
      return Equals(other as ClientTradeReport);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ClientTradeReport other) {
      // Null never equals a message, even an empty one.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Same instance: skips the field-by-field comparison.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ClientId != other.ClientId) return false;
      if (Account != other.Account) return false;
      if (ClOrdId != other.ClOrdId) return false;
      if (OrderId != other.OrderId) return false;
      if (BasketId != other.BasketId) return false;
      // String != in C# compares contents with ordinal rules, not references.
      if (TradeId != other.TradeId) return false;
      if (Symbol != other.Symbol) return false;
      if (Destination != other.Destination) return false;
      if (Side != other.Side) return false;
      if (OpenClose != other.OpenClose) return false;
      // Doubles are compared by bit pattern, so two NaN values with the same bits are equal, and
      // 0.0 and -0.0 are not.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(LastPrice, other.LastPrice)) return false;
      if (LastShares != other.LastShares) return false;
      if (TradeTime != other.TradeTime) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(TradeAmount, other.TradeAmount)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(AvgPrice, other.AvgPrice)) return false;
      if (CumQty != other.CumQty) return false;
      if (LeavesQty != other.LeavesQty) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(TotalTradeAmount, other.TotalTradeAmount)) return false;
      if (TradingDay != other.TradingDay) return false;
      if (TransactTime != other.TransactTime) return false;
      if (StrategyId != other.StrategyId) return false;
      if (IsStrategyOrder != other.IsStrategyOrder) return false;
      if (StrategyType != other.StrategyType) return false;
      // Messages with equal known fields still differ if their preserved unknown fields differ; a
      // null set equals only another null set.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Seed of 1; each non-default field is XORed in, so a message with every field at its
      // default and no unknown fields hashes to 1.
      int hash = 1;
      // Default fields are skipped here just as they are skipped in Equals-relevant encoding. XOR
      // lets equal values cancel: ClientId 5 and Account 5 give 1 ^ 5 ^ 5 = 1, the same as an
      // empty message, which is allowed for a hash.
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (Account != 0) hash ^= Account.GetHashCode();
      if (ClOrdId != 0L) hash ^= ClOrdId.GetHashCode();
      if (OrderId != 0L) hash ^= OrderId.GetHashCode();
      if (BasketId != 0) hash ^= BasketId.GetHashCode();
      // Strings are tested by length, not by null, because the setters never let them be null.
      if (TradeId.Length != 0) hash ^= TradeId.GetHashCode();
      if (Symbol.Length != 0) hash ^= Symbol.GetHashCode();
      if (Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) hash ^= Destination.GetHashCode();
      if (Side != global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) hash ^= Side.GetHashCode();
      if (OpenClose != global::com.cytatix.jalratra.common.netcomm.proto.OpenClose.UnknownOpenclose) hash ^= OpenClose.GetHashCode();
      // Uses the same bitwise comparer as Equals, so messages that compare equal also hash equal.
      if (LastPrice != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(LastPrice);
      if (LastShares != 0L) hash ^= LastShares.GetHashCode();
      if (TradeTime != 0L) hash ^= TradeTime.GetHashCode();
      if (TradeAmount != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(TradeAmount);
      if (AvgPrice != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(AvgPrice);
      if (CumQty != 0L) hash ^= CumQty.GetHashCode();
      if (LeavesQty != 0L) hash ^= LeavesQty.GetHashCode();
      if (TotalTradeAmount != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(TotalTradeAmount);
      if (TradingDay != 0) hash ^= TradingDay.GetHashCode();
      if (TransactTime != 0L) hash ^= TransactTime.GetHashCode();
      if (StrategyId.Length != 0) hash ^= StrategyId.GetHashCode();
      if (IsStrategyOrder != false) hash ^= IsStrategyOrder.GetHashCode();
      if (StrategyType != global::com.cytatix.jalratra.common.netcomm.proto.StrategyType.UnknownArbitrageStrategy) hash ^= StrategyType.GetHashCode();
      // Unknown fields are part of equality, so they must feed the hash as well.
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Formats the message as JSON for logging and debugging; use WriteTo for the wire format.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each tag is the field number shifted left three bits, ORed with the wire type: ClientId is
      // field 1, varint type 0, so 1 << 3 | 0 = 8. Fields are written in field-number order, which
      // parsers do not require.
      if (ClientId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(ClientId);
      }
      if (Account != 0) {
        output.WriteRawTag(CumQtyFieldNumber);
        output.WriteInt32(Account);
      }
      if (ClOrdId != 0L) {
        // ClOrdId is field 3, varint: 3 << 3 = 24; long values use the 64-bit varint writer.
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
      if (TradeId.Length != 0) {
        // Length-delimited wire type 2: field 6 gives 6 << 3 | 2 = 50, then a varint byte length
        // and the UTF-8 bytes.
        output.WriteRawTag(50);
        output.WriteString(TradeId);
      }
      if (Symbol.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(Symbol);
      }
      if (Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        output.WriteRawTag(64);
        // Enums are written as their int value, so a value cast in from a number not named in the
        // enum is still written unchanged.
        output.WriteEnum((int) Destination);
      }
      if (Side != global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) {
        output.WriteRawTag(72);
        output.WriteEnum((int) Side);
      }
      if (OpenClose != global::com.cytatix.jalratra.common.netcomm.proto.OpenClose.UnknownOpenclose) {
        output.WriteRawTag(80);
        output.WriteEnum((int) OpenClose);
      }
      if (LastPrice != 0D) {
        // Fixed 64-bit wire type 1: field 11 gives 11 << 3 | 1 = 89, followed by 8 little-endian
        // bytes.
        output.WriteRawTag(89);
        output.WriteDouble(LastPrice);
      }
      if (LastShares != 0L) {
        output.WriteRawTag(96);
        output.WriteInt64(LastShares);
      }
      if (TradeTime != 0L) {
        output.WriteRawTag(104);
        output.WriteInt64(TradeTime);
      }
      if (TradeAmount != 0D) {
        output.WriteRawTag(113);
        output.WriteDouble(TradeAmount);
      }
      if (AvgPrice != 0D) {
        output.WriteRawTag(121);
        output.WriteDouble(AvgPrice);
      }
      if (CumQty != 0L) {
        // From field 16 on, the tag no longer fits in one varint byte: 16 << 3 = 128 is encoded as
        // the two bytes 0x80, 0x01.
        output.WriteRawTag(128, 1);
        output.WriteInt64(CumQty);
      }
      if (LeavesQty != 0L) {
        output.WriteRawTag(136, 1);
        output.WriteInt64(LeavesQty);
      }
      if (TotalTradeAmount != 0D) {
        // Field 18, fixed64: 18 << 3 | 1 = 145, encoded as 0x91 (low seven bits 17 with the
        // continue bit) followed by 0x01.
        output.WriteRawTag(145, 1);
        output.WriteDouble(TotalTradeAmount);
      }
      if (TradingDay != 0) {
        output.WriteRawTag(152, 1);
        output.WriteInt32(TradingDay);
      }
      if (TransactTime != 0L) {
        output.WriteRawTag(160, 1);
        output.WriteInt64(TransactTime);
      }
      if (StrategyId.Length != 0) {
        output.WriteRawTag(170, 1);
        output.WriteString(StrategyId);
      }
      if (IsStrategyOrder != false) {
        // Field 22, varint: 22 << 3 = 176, two tag bytes, then one byte for true.
        output.WriteRawTag(176, 1);
        output.WriteBool(IsStrategyOrder);
      }
      if (StrategyType != global::com.cytatix.jalratra.common.netcomm.proto.StrategyType.UnknownArbitrageStrategy) {
        output.WriteRawTag(184, 1);
        output.WriteEnum((int) StrategyType);
      }
      // Unknown fields go last, in the form they were read, so unrecognized data survives a read
      // and rewrite.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must add exactly the bytes WriteTo emits, under the same default checks; a buffer sized
      // from this result is what the write fills.
      int size = 0;
      if (ClientId != 0) {
        // One tag byte plus the varint length of the value; a negative int32 takes 10 bytes,
        // because it is sign-extended to 64 bits.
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
      if (TradeId.Length != 0) {
        // ComputeStringSize counts the length prefix as well as the UTF-8 bytes, so a 4-character
        // ASCII TradeId costs 1 + 1 + 4 = 6 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(TradeId);
      }
      if (Symbol.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Symbol);
      }
      if (Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Destination);
      }
      if (Side != global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Side);
      }
      if (OpenClose != global::com.cytatix.jalratra.common.netcomm.proto.OpenClose.UnknownOpenclose) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) OpenClose);
      }
      if (LastPrice != 0D) {
        // Doubles need no size computation: 1 tag byte plus 8 fixed bytes.
        size += 1 + 8;
      }
      if (LastShares != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(LastShares);
      }
      if (TradeTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(TradeTime);
      }
      if (TradeAmount != 0D) {
        size += 1 + 8;
      }
      if (AvgPrice != 0D) {
        size += 1 + 8;
      }
      if (CumQty != 0L) {
        // Tags for field numbers 16 and up take 2 bytes, matching the two-byte WriteRawTag calls.
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(CumQty);
      }
      if (LeavesQty != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(LeavesQty);
      }
      if (TotalTradeAmount != 0D) {
        size += 2 + 8;
      }
      if (TradingDay != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(TradingDay);
      }
      if (TransactTime != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(TransactTime);
      }
      if (StrategyId.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(StrategyId);
      }
      if (IsStrategyOrder != false) {
        // Two tag bytes plus a single byte for the encoded true.
        size += 2 + 1;
      }
      if (StrategyType != global::com.cytatix.jalratra.common.netcomm.proto.StrategyType.UnknownArbitrageStrategy) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) StrategyType);
      }
      if (_unknownFields != null) {
        // Adds the encoded size of the preserved unknown fields, which WriteTo appends at the end.
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ClientTradeReport other) {
      // Merging null is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so a merge can set a field but never reset it. If this
      // ClientId is 7 and other's is 0, this stays 7; if other's is 9, this becomes 9.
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
      if (other.TradeId.Length != 0) {
        TradeId = other.TradeId;
      }
      if (other.Symbol.Length != 0) {
        Symbol = other.Symbol;
      }
      if (other.Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        Destination = other.Destination;
      }
      if (other.Side != global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) {
        Side = other.Side;
      }
      if (other.OpenClose != global::com.cytatix.jalratra.common.netcomm.proto.OpenClose.UnknownOpenclose) {
        OpenClose = other.OpenClose;
      }
      if (other.LastPrice != 0D) {
        LastPrice = other.LastPrice;
      }
      if (other.LastShares != 0L) {
        LastShares = other.LastShares;
      }
      if (other.TradeTime != 0L) {
        TradeTime = other.TradeTime;
      }
      if (other.TradeAmount != 0D) {
        TradeAmount = other.TradeAmount;
      }
      if (other.AvgPrice != 0D) {
        AvgPrice = other.AvgPrice;
      }
      if (other.CumQty != 0L) {
        CumQty = other.CumQty;
      }
      if (other.LeavesQty != 0L) {
        LeavesQty = other.LeavesQty;
      }
      if (other.TotalTradeAmount != 0D) {
        TotalTradeAmount = other.TotalTradeAmount;
      }
      if (other.TradingDay != 0) {
        TradingDay = other.TradingDay;
      }
      if (other.TransactTime != 0L) {
        TransactTime = other.TransactTime;
      }
      if (other.StrategyId.Length != 0) {
        StrategyId = other.StrategyId;
      }
      if (other.IsStrategyOrder != false) {
        IsStrategyOrder = other.IsStrategyOrder;
      }
      if (other.StrategyType != global::com.cytatix.jalratra.common.netcomm.proto.StrategyType.UnknownArbitrageStrategy) {
        StrategyType = other.StrategyType;
      }
      // Unknown fields from both messages are combined rather than replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or the current limit, which ends the loop;
      // fields not seen keep their earlier values, so parsing into a used instance merges rather
      // than resets.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any unlisted tag, including a known field number sent with a different wire type, is
            // stored as an unknown field instead of being dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // A field that repeats in the input is read again and overwrites, so the last
            // occurrence wins.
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
          case 50: {
            // Goes through the property, so the null check in the setter applies; ReadString
            // returns the decoded UTF-8 text.
            TradeId = input.ReadString();
            break;
          }
          case 58: {
            Symbol = input.ReadString();
            break;
          }
          case 64: {
            // Assigns the backing field directly; an int not named in the enum is kept as a cast
            // value and written back unchanged by WriteTo.
            destination_ = (global::com.cytatix.jalratra.common.netcomm.proto.ExDestination) input.ReadEnum();
            break;
          }
          case 72: {
            side_ = (global::com.cytatix.jalratra.common.netcomm.proto.Side) input.ReadEnum();
            break;
          }
          case 80: {
            openClose_ = (global::com.cytatix.jalratra.common.netcomm.proto.OpenClose) input.ReadEnum();
            break;
          }
          case 89: {
            // Reads the 8 fixed bytes that follow tag 89.
            LastPrice = input.ReadDouble();
            break;
          }
          case 96: {
            LastShares = input.ReadInt64();
            break;
          }
          case 104: {
            TradeTime = input.ReadInt64();
            break;
          }
          case 113: {
            TradeAmount = input.ReadDouble();
            break;
          }
          case 121: {
            AvgPrice = input.ReadDouble();
            break;
          }
          case 128: {
            // ReadTag returns the whole varint tag, so the two bytes 0x80 0x01 arrive here as 128.
            CumQty = input.ReadInt64();
            break;
          }
          case 136: {
            LeavesQty = input.ReadInt64();
            break;
          }
          case 145: {
            // Tag bytes 0x91 0x01 decode to 145, field 18 with the fixed64 wire type.
            TotalTradeAmount = input.ReadDouble();
            break;
          }
          case 152: {
            TradingDay = input.ReadInt32();
            break;
          }
          case 160: {
            TransactTime = input.ReadInt64();
            break;
          }
          case 170: {
            StrategyId = input.ReadString();
            break;
          }
          case 176: {
            // Any nonzero varint reads as true.
            IsStrategyOrder = input.ReadBool();
            break;
          }
          case 184: {
            // Last known case; as with the other enums, values outside the enum pass through
            // unchanged.
            strategyType_ = (global::com.cytatix.jalratra.common.netcomm.proto.StrategyType) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
