/*
 * Holds one record about a tradable security (names and symbols, exchange and destination, lot
 * size, status flags, dates, share counts, prices and limits, session rule, update time, an
 * underlying symbol and an optional nested extension message) and converts it to and from the
 * Protocol Buffers binary wire format. Each field lives in a private backing field whose default
 * (empty string, zero, false, UnknownDestination, or null for the nested message) means unset, and
 * only set values are sized, written, hashed and merged. Parsing goes through Parser, which
 * creates an empty instance and fills it with MergeFrom(CodedInputStream). Tags the class doesn't
 * handle are kept in _unknownFields so WriteTo can emit them again. The library's ToByteArray
 * sizes its buffer with CalculateSize before WriteTo fills it, so those two methods must agree
 * field by field.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace com.cytatix.jalratra.common.netcomm.proto {

  /// <summary>
  /// Implements IMessage&lt;CommonSecurity&gt; so the library's parse, merge, copy and formatting
  /// helpers can drive this type through that interface.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CommonSecurity : pb::IMessage<CommonSecurity> {
    /// <summary>
    /// One parser is shared by all callers; its factory hands out a fresh empty message that
    /// parsing then fills, so a parsed message starts from the defaults declared below.
    /// </summary>
    private static readonly pb::MessageParser<CommonSecurity> _parser = new pb::MessageParser<CommonSecurity>(() => new CommonSecurity());
    /// <summary>
    /// Stays null until a tag that isn't handled is read; WriteTo, CalculateSize, Equals and
    /// GetHashCode all include it, so unrecognized data survives a read-then-write round trip.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<CommonSecurity> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is picked by position in QueryReflection's message list, so this index has
      // to stay in step with the order of messages there.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryReflection.Descriptor.MessageTypes[73]; }
    }

    /// <summary>
    /// Explicit interface member returning the same static descriptor, so code holding only an
    /// IMessage can still reach the schema.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Leaves every field at its default; the parser factory relies on this empty starting state.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public CommonSecurity() {
    }

    /// <summary>
    /// Strings are immutable and the other scalar fields are plain values, so assignment is enough
    /// for them; the nested message and the unknown-field set are references and go through Clone
    /// instead of being shared.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public CommonSecurity(CommonSecurity other) : this() {
      symbolWithSuffix_ = other.symbolWithSuffix_;
      symbol_ = other.symbol_;
      fullName_ = other.fullName_;
      shortName_ = other.shortName_;
      commonSecurityType_ = other.commonSecurityType_;
      tradingRule_ = other.tradingRule_;
      destination_ = other.destination_;
      exchange_ = other.exchange_;
      lotSize_ = other.lotSize_;
      isSt_ = other.isSt_;
      isSuspended_ = other.isSuspended_;
      isDelisted_ = other.isDelisted_;
      isNewIpo_ = other.isNewIpo_;
      listDate_ = other.listDate_;
      delistDate_ = other.delistDate_;
      totalShares_ = other.totalShares_;
      onMarketShares_ = other.onMarketShares_;
      preClose_ = other.preClose_;
      highLimit_ = other.highLimit_;
      lowLimit_ = other.lowLimit_;
      sessionRule_ = other.sessionRule_;
      updateTime_ = other.updateTime_;
      underlyingSymbol_ = other.underlyingSymbol_;
      notradePrice_ = other.notradePrice_;
      // A null nested message stays null, so the copy keeps the same present-or-absent state as
      // the source.
      extensionType_ = other.extensionType_ != null ? other.extensionType_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public CommonSecurity Clone() {
      return new CommonSecurity(this);
    }

    /// <summary>Field number for the "symbolWithSuffix" field.</summary>
    public const int SymbolWithSuffixFieldNumber = 1;
    /// <summary>
    /// String fields start as empty, never null; empty counts as unset, so it is not written,
    /// hashed or merged.
    /// </summary>
    private string symbolWithSuffix_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string SymbolWithSuffix {
      get { return symbolWithSuffix_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, which keeps the non-null invariant
        // that the Length checks in WriteTo, CalculateSize and GetHashCode rely on; to clear a
        // string field, assign an empty string.
        symbolWithSuffix_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "symbol" field.</summary>
    public const int SymbolFieldNumber = 2;
    private string symbol_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Symbol {
      get { return symbol_; }
      set {
        symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "fullName" field.</summary>
    public const int FullNameFieldNumber = 3;
    private string fullName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string FullName {
      get { return fullName_; }
      set {
        fullName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "shortName" field.</summary>
    public const int ShortNameFieldNumber = 4;
    private string shortName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string ShortName {
      get { return shortName_; }
      set {
        shortName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "commonSecurityType" field.</summary>
    public const int CommonSecurityTypeFieldNumber = 5;
    private string commonSecurityType_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string CommonSecurityType {
      get { return commonSecurityType_; }
      set {
        commonSecurityType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "tradingRule" field.</summary>
    public const int TradingRuleFieldNumber = 6;
    private string tradingRule_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string TradingRule {
      get { return tradingRule_; }
      set {
        tradingRule_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "destination" field.</summary>
    public const int DestinationFieldNumber = 7;
    /// <summary>
    /// UnknownDestination is the unset value: it is skipped when writing, sizing, hashing and
    /// merging, so sending it is the same as sending nothing.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.ExDestination destination_ = global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::com.cytatix.jalratra.common.netcomm.proto.ExDestination Destination {
      get { return destination_; }
      set {
        // No range check here: any int cast to ExDestination is accepted, just as
        // MergeFrom(CodedInputStream) keeps enum numbers from the wire that name no declared
        // member.
        destination_ = value;
      }
    }

    /// <summary>Field number for the "exchange" field.</summary>
    public const int ExchangeFieldNumber = 8;
    private string exchange_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Exchange {
      get { return exchange_; }
      set {
        exchange_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "lotSize" field.</summary>
    public const int LotSizeFieldNumber = 9;
    /// <summary>
    /// Zero is the unset value for this and every numeric field below, so a real zero can't be told
    /// apart from a missing value once the message has been serialized.
    /// </summary>
    private int lotSize_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int LotSize {
      get { return lotSize_; }
      set {
        lotSize_ = value;
      }
    }

    /// <summary>Field number for the "isSt" field.</summary>
    public const int IsStFieldNumber = 10;
    /// <summary>
    /// Booleans default to false; only true goes on the wire, as a one-byte varint after its tag.
    /// </summary>
    private bool isSt_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsSt {
      get { return isSt_; }
      set {
        isSt_ = value;
      }
    }

    /// <summary>Field number for the "isSuspended" field.</summary>
    public const int IsSuspendedFieldNumber = 11;
    private bool isSuspended_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsSuspended {
      get { return isSuspended_; }
      set {
        isSuspended_ = value;
      }
    }

    /// <summary>Field number for the "isDelisted" field.</summary>
    public const int IsDelistedFieldNumber = 12;
    private bool isDelisted_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsDelisted {
      get { return isDelisted_; }
      set {
        isDelisted_ = value;
      }
    }

    /// <summary>Field number for the "isNewIpo" field.</summary>
    public const int IsNewIpoFieldNumber = 13;
    private bool isNewIpo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsNewIpo {
      get { return isNewIpo_; }
      set {
        isNewIpo_ = value;
      }
    }

    /// <summary>Field number for the "listDate" field.</summary>
    public const int ListDateFieldNumber = 14;
    private int listDate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int ListDate {
      get { return listDate_; }
      set {
        listDate_ = value;
      }
    }

    /// <summary>Field number for the "delistDate" field.</summary>
    public const int DelistDateFieldNumber = 15;
    private int delistDate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int DelistDate {
      get { return delistDate_; }
      set {
        delistDate_ = value;
      }
    }

    /// <summary>Field number for the "totalShares" field.</summary>
    public const int TotalSharesFieldNumber = 16;
    /// <summary>
    /// 64-bit counts are encoded as varints, so their size on the wire grows with the magnitude,
    /// and a negative value takes ten bytes.
    /// </summary>
    private long totalShares_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long TotalShares {
      get { return totalShares_; }
      set {
        totalShares_ = value;
      }
    }

    /// <summary>Field number for the "onMarketShares" field.</summary>
    public const int OnMarketSharesFieldNumber = 17;
    private long onMarketShares_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long OnMarketShares {
      get { return onMarketShares_; }
      set {
        onMarketShares_ = value;
      }
    }

    /// <summary>Field number for the "preClose" field.</summary>
    public const int PreCloseFieldNumber = 18;
    /// <summary>
    /// Doubles always take a fixed 8 bytes on the wire; see Equals for how they are compared.
    /// </summary>
    private double preClose_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double PreClose {
      get { return preClose_; }
      set {
        preClose_ = value;
      }
    }

    /// <summary>Field number for the "highLimit" field.</summary>
    public const int HighLimitFieldNumber = 19;
    private double highLimit_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double HighLimit {
      get { return highLimit_; }
      set {
        highLimit_ = value;
      }
    }

    /// <summary>Field number for the "lowLimit" field.</summary>
    public const int LowLimitFieldNumber = 20;
    private double lowLimit_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double LowLimit {
      get { return lowLimit_; }
      set {
        lowLimit_ = value;
      }
    }

    /// <summary>Field number for the "sessionRule" field.</summary>
    public const int SessionRuleFieldNumber = 21;
    private string sessionRule_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string SessionRule {
      get { return sessionRule_; }
      set {
        sessionRule_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "updateTime" field.</summary>
    public const int UpdateTimeFieldNumber = 22;
    private long updateTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long UpdateTime {
      get { return updateTime_; }
      set {
        updateTime_ = value;
      }
    }

    /// <summary>Field number for the "underlyingSymbol" field.</summary>
    public const int UnderlyingSymbolFieldNumber = 23;
    private string underlyingSymbol_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string UnderlyingSymbol {
      get { return underlyingSymbol_; }
      set {
        underlyingSymbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "notradePrice" field.</summary>
    public const int NotradePriceFieldNumber = 24;
    private double notradePrice_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double NotradePrice {
      get { return notradePrice_; }
      set {
        notradePrice_ = value;
      }
    }

    /// <summary>Field number for the "extensionType" field.</summary>
    public const int ExtensionTypeFieldNumber = 25;
    /// <summary>
    /// Null means the nested message is absent; unlike the scalars it has real presence, so an
    /// empty but non-null instance is still written, as a zero-length message.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.StockExtensionType extensionType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::com.cytatix.jalratra.common.netcomm.proto.StockExtensionType ExtensionType {
      get { return extensionType_; }
      set {
        // Null is accepted here and removes the nested message; unlike the string setters, there
        // is no CheckNotNull.
        extensionType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      // Because of the as cast, null and any object that isn't a CommonSecurity reach the typed
      // overload as null and give false.
      return Equals(other as CommonSecurity);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(CommonSecurity other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // The same reference skips the field-by-field comparison.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // String == compares contents ordinally, so case and culture are not folded.
      if (SymbolWithSuffix != other.SymbolWithSuffix) return false;
      if (Symbol != other.Symbol) return false;
      if (FullName != other.FullName) return false;
      if (ShortName != other.ShortName) return false;
      if (CommonSecurityType != other.CommonSecurityType) return false;
      if (TradingRule != other.TradingRule) return false;
      if (Destination != other.Destination) return false;
      if (Exchange != other.Exchange) return false;
      if (LotSize != other.LotSize) return false;
      if (IsSt != other.IsSt) return false;
      if (IsSuspended != other.IsSuspended) return false;
      if (IsDelisted != other.IsDelisted) return false;
      if (IsNewIpo != other.IsNewIpo) return false;
      if (ListDate != other.ListDate) return false;
      if (DelistDate != other.DelistDate) return false;
      if (TotalShares != other.TotalShares) return false;
      if (OnMarketShares != other.OnMarketShares) return false;
      // Doubles compare by bit pattern: two NaNs with identical bits are equal, while 0.0 and -0.0
      // differ, unlike with the == operator.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(PreClose, other.PreClose)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(HighLimit, other.HighLimit)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(LowLimit, other.LowLimit)) return false;
      if (SessionRule != other.SessionRule) return false;
      if (UpdateTime != other.UpdateTime) return false;
      if (UnderlyingSymbol != other.UnderlyingSymbol) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(NotradePrice, other.NotradePrice)) return false;
      // object.Equals handles null on either side and otherwise defers to StockExtensionType's own
      // Equals.
      if (!object.Equals(ExtensionType, other.ExtensionType)) return false;
      // Unknown fields take part in equality, so messages that match on every known field but
      // carry different unrecognized data are not equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only the fields that differ from their defaults; fields equal
      // under Equals make identical contributions, so equal messages hash alike.
      int hash = 1;
      if (SymbolWithSuffix.Length != 0) hash ^= SymbolWithSuffix.GetHashCode();
      if (Symbol.Length != 0) hash ^= Symbol.GetHashCode();
      if (FullName.Length != 0) hash ^= FullName.GetHashCode();
      if (ShortName.Length != 0) hash ^= ShortName.GetHashCode();
      if (CommonSecurityType.Length != 0) hash ^= CommonSecurityType.GetHashCode();
      if (TradingRule.Length != 0) hash ^= TradingRule.GetHashCode();
      if (Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) hash ^= Destination.GetHashCode();
      if (Exchange.Length != 0) hash ^= Exchange.GetHashCode();
      if (LotSize != 0) hash ^= LotSize.GetHashCode();
      if (IsSt != false) hash ^= IsSt.GetHashCode();
      if (IsSuspended != false) hash ^= IsSuspended.GetHashCode();
      if (IsDelisted != false) hash ^= IsDelisted.GetHashCode();
      if (IsNewIpo != false) hash ^= IsNewIpo.GetHashCode();
      if (ListDate != 0) hash ^= ListDate.GetHashCode();
      if (DelistDate != 0) hash ^= DelistDate.GetHashCode();
      if (TotalShares != 0L) hash ^= TotalShares.GetHashCode();
      if (OnMarketShares != 0L) hash ^= OnMarketShares.GetHashCode();
      // Uses the bitwise comparer's hash so that hashing agrees with the bit-pattern comparison in
      // Equals.
      if (PreClose != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(PreClose);
      if (HighLimit != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(HighLimit);
      if (LowLimit != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(LowLimit);
      if (SessionRule.Length != 0) hash ^= SessionRule.GetHashCode();
      if (UpdateTime != 0L) hash ^= UpdateTime.GetHashCode();
      if (UnderlyingSymbol.Length != 0) hash ^= UnderlyingSymbol.GetHashCode();
      if (NotradePrice != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(NotradePrice);
      // Checked through the backing field, so an absent nested message adds nothing instead of
      // throwing.
      if (extensionType_ != null) hash ^= ExtensionType.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      // Renders the message as JSON text through JsonFormatter's diagnostic form, which is meant
      // for logs and debugging rather than data exchange.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes the set fields in ascending field-number order as tag-then-value pairs, then any
    /// unknown fields; the conditions here must mirror CalculateSize exactly.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (SymbolWithSuffix.Length != 0) {
        // A tag is the field number times eight plus the wire type: field 1 with wire type 2
        // (length-delimited) gives 10, and field 7 as a varint enum gives 7*8 + 0 = 56.
        output.WriteRawTag(10);
        output.WriteString(SymbolWithSuffix);
      }
      if (Symbol.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Symbol);
      }
      if (FullName.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(FullName);
      }
      if (ShortName.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(ShortName);
      }
      if (CommonSecurityType.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(CommonSecurityType);
      }
      if (TradingRule.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(TradingRule);
      }
      if (Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        output.WriteRawTag(56);
        output.WriteEnum((int) Destination);
      }
      if (Exchange.Length != 0) {
        output.WriteRawTag(66);
        output.WriteString(Exchange);
      }
      if (LotSize != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(LotSize);
      }
      if (IsSt != false) {
        output.WriteRawTag(80);
        output.WriteBool(IsSt);
      }
      if (IsSuspended != false) {
        output.WriteRawTag(88);
        output.WriteBool(IsSuspended);
      }
      if (IsDelisted != false) {
        output.WriteRawTag(96);
        output.WriteBool(IsDelisted);
      }
      if (IsNewIpo != false) {
        output.WriteRawTag(104);
        output.WriteBool(IsNewIpo);
      }
      if (ListDate != 0) {
        output.WriteRawTag(112);
        output.WriteInt32(ListDate);
      }
      if (DelistDate != 0) {
        output.WriteRawTag(120);
        output.WriteInt32(DelistDate);
      }
      if (TotalShares != 0L) {
        // From field 16 on, the tag no longer fits in one varint byte: 16*8 + 0 = 128 is written
        // as the two bytes 128 and 1, which is why CalculateSize counts two tag bytes for these
        // fields.
        output.WriteRawTag(128, 1);
        output.WriteInt64(TotalShares);
      }
      if (OnMarketShares != 0L) {
        output.WriteRawTag(136, 1);
        output.WriteInt64(OnMarketShares);
      }
      // Negative zero compares equal to 0D, so like 0.0 it is left out and reads back as 0.0.
      if (PreClose != 0D) {
        // Wire type 1 marks a fixed 64-bit value: 18*8 + 1 = 145, written as the bytes 145 and 1.
        output.WriteRawTag(145, 1);
        output.WriteDouble(PreClose);
      }
      if (HighLimit != 0D) {
        output.WriteRawTag(153, 1);
        output.WriteDouble(HighLimit);
      }
      if (LowLimit != 0D) {
        output.WriteRawTag(161, 1);
        output.WriteDouble(LowLimit);
      }
      if (SessionRule.Length != 0) {
        output.WriteRawTag(170, 1);
        output.WriteString(SessionRule);
      }
      if (UpdateTime != 0L) {
        output.WriteRawTag(176, 1);
        output.WriteInt64(UpdateTime);
      }
      if (UnderlyingSymbol.Length != 0) {
        output.WriteRawTag(186, 1);
        output.WriteString(UnderlyingSymbol);
      }
      if (NotradePrice != 0D) {
        output.WriteRawTag(193, 1);
        output.WriteDouble(NotradePrice);
      }
      // The nested message is written whenever it is present, even if every field inside it is at
      // its default.
      if (extensionType_ != null) {
        output.WriteRawTag(202, 1);
        output.WriteMessage(ExtensionType);
      }
      // Unrecognized fields read earlier are appended after all known fields.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (SymbolWithSuffix.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SymbolWithSuffix);
      }
      if (Symbol.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Symbol);
      }
      if (FullName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(FullName);
      }
      if (ShortName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ShortName);
      }
      if (CommonSecurityType.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(CommonSecurityType);
      }
      if (TradingRule.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(TradingRule);
      }
      if (Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Destination);
      }
      if (Exchange.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Exchange);
      }
      if (LotSize != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LotSize);
      }
      if (IsSt != false) {
        // A true bool costs one tag byte plus a one-byte varint.
        size += 1 + 1;
      }
      if (IsSuspended != false) {
        size += 1 + 1;
      }
      if (IsDelisted != false) {
        size += 1 + 1;
      }
      if (IsNewIpo != false) {
        size += 1 + 1;
      }
      if (ListDate != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ListDate);
      }
      if (DelistDate != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DelistDate);
      }
      if (TotalShares != 0L) {
        // Two tag bytes for fields numbered 16 and above, as traced in WriteTo.
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(TotalShares);
      }
      if (OnMarketShares != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(OnMarketShares);
      }
      if (PreClose != 0D) {
        // Fixed width whatever the value: 2 tag bytes + 8 value bytes = 10.
        size += 2 + 8;
      }
      if (HighLimit != 0D) {
        size += 2 + 8;
      }
      if (LowLimit != 0D) {
        size += 2 + 8;
      }
      if (SessionRule.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(SessionRule);
      }
      if (UpdateTime != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(UpdateTime);
      }
      if (UnderlyingSymbol.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(UnderlyingSymbol);
      }
      if (NotradePrice != 0D) {
        size += 2 + 8;
      }
      if (extensionType_ != null) {
        // ComputeMessageSize counts the nested message's length prefix as well as its contents.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ExtensionType);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Copies each field of other that isn't at its default over this one, so merging can set
    /// values but never reset one to empty, zero or false; a null argument is ignored.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(CommonSecurity other) {
      if (other == null) {
        return;
      }
      if (other.SymbolWithSuffix.Length != 0) {
        SymbolWithSuffix = other.SymbolWithSuffix;
      }
      if (other.Symbol.Length != 0) {
        Symbol = other.Symbol;
      }
      if (other.FullName.Length != 0) {
        FullName = other.FullName;
      }
      if (other.ShortName.Length != 0) {
        ShortName = other.ShortName;
      }
      if (other.CommonSecurityType.Length != 0) {
        CommonSecurityType = other.CommonSecurityType;
      }
      if (other.TradingRule.Length != 0) {
        TradingRule = other.TradingRule;
      }
      if (other.Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        Destination = other.Destination;
      }
      if (other.Exchange.Length != 0) {
        Exchange = other.Exchange;
      }
      if (other.LotSize != 0) {
        LotSize = other.LotSize;
      }
      if (other.IsSt != false) {
        IsSt = other.IsSt;
      }
      if (other.IsSuspended != false) {
        IsSuspended = other.IsSuspended;
      }
      if (other.IsDelisted != false) {
        IsDelisted = other.IsDelisted;
      }
      if (other.IsNewIpo != false) {
        IsNewIpo = other.IsNewIpo;
      }
      if (other.ListDate != 0) {
        ListDate = other.ListDate;
      }
      if (other.DelistDate != 0) {
        DelistDate = other.DelistDate;
      }
      if (other.TotalShares != 0L) {
        TotalShares = other.TotalShares;
      }
      if (other.OnMarketShares != 0L) {
        OnMarketShares = other.OnMarketShares;
      }
      if (other.PreClose != 0D) {
        PreClose = other.PreClose;
      }
      if (other.HighLimit != 0D) {
        HighLimit = other.HighLimit;
      }
      if (other.LowLimit != 0D) {
        LowLimit = other.LowLimit;
      }
      if (other.SessionRule.Length != 0) {
        SessionRule = other.SessionRule;
      }
      if (other.UpdateTime != 0L) {
        UpdateTime = other.UpdateTime;
      }
      if (other.UnderlyingSymbol.Length != 0) {
        UnderlyingSymbol = other.UnderlyingSymbol;
      }
      if (other.NotradePrice != 0D) {
        NotradePrice = other.NotradePrice;
      }
      // The nested message is merged rather than replaced: a missing local instance is created
      // first, then other's set fields are layered onto it.
      if (other.extensionType_ != null) {
        if (extensionType_ == null) {
          extensionType_ = new global::com.cytatix.jalratra.common.netcomm.proto.StockExtensionType();
        }
        ExtensionType.MergeFrom(other.ExtensionType);
      }
      // Unknown fields from both messages are combined, and the result is stored back here.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Reads tag-value pairs until ReadTag returns 0, which marks the end of the input or of the
    /// current length-limited nested message. Fields may arrive in any order, and a scalar field
    /// that appears twice keeps the last value read.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Any tag not listed below lands here, including a known field number that arrives with
          // a different wire type, and is kept in _unknownFields instead of being dropped.
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            SymbolWithSuffix = input.ReadString();
            break;
          }
          case 18: {
            Symbol = input.ReadString();
            break;
          }
          case 26: {
            FullName = input.ReadString();
            break;
          }
          case 34: {
            ShortName = input.ReadString();
            break;
          }
          case 42: {
            CommonSecurityType = input.ReadString();
            break;
          }
          case 50: {
            TradingRule = input.ReadString();
            break;
          }
          case 56: {
            // Sets the backing field directly with the raw number cast to the enum, so numbers
            // that match no declared member are kept as they are.
            destination_ = (global::com.cytatix.jalratra.common.netcomm.proto.ExDestination) input.ReadEnum();
            break;
          }
          case 66: {
            Exchange = input.ReadString();
            break;
          }
          case 72: {
            LotSize = input.ReadInt32();
            break;
          }
          case 80: {
            IsSt = input.ReadBool();
            break;
          }
          case 88: {
            IsSuspended = input.ReadBool();
            break;
          }
          case 96: {
            IsDelisted = input.ReadBool();
            break;
          }
          case 104: {
            IsNewIpo = input.ReadBool();
            break;
          }
          case 112: {
            ListDate = input.ReadInt32();
            break;
          }
          case 120: {
            DelistDate = input.ReadInt32();
            break;
          }
          // ReadTag returns the whole decoded varint, so the two-byte tag 128, 1 arrives here as
          // 128.
          case 128: {
            TotalShares = input.ReadInt64();
            break;
          }
          case 136: {
            OnMarketShares = input.ReadInt64();
            break;
          }
          case 145: {
            PreClose = input.ReadDouble();
            break;
          }
          case 153: {
            HighLimit = input.ReadDouble();
            break;
          }
          case 161: {
            LowLimit = input.ReadDouble();
            break;
          }
          case 170: {
            SessionRule = input.ReadString();
            break;
          }
          case 176: {
            UpdateTime = input.ReadInt64();
            break;
          }
          case 186: {
            UnderlyingSymbol = input.ReadString();
            break;
          }
          case 193: {
            NotradePrice = input.ReadDouble();
            break;
          }
          case 202: {
            // Repeated occurrences of field 25 merge into the same instance instead of replacing
            // it, so later copies add to the fields of earlier ones.
            if (extensionType_ == null) {
              extensionType_ = new global::com.cytatix.jalratra.common.netcomm.proto.StockExtensionType();
            }
            input.ReadMessage(extensionType_);
            break;
          }
        }
      }
    }

  }

}

#endregion
