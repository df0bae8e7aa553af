/*
 * Holds one market data snapshot for an instrument as a protobuf message with 66 fields, and
 * converts it to and from the protobuf binary wire format. Callers fill it through the properties.
 * WriteTo then emits each non-default field in field-number order with its precomputed tag, and
 * CalculateSize predicts the same byte count so a buffer can be sized first. Parsing runs the
 * other way, through Parser and MergeFrom(CodedInputStream): it dispatches on each tag and keeps
 * unrecognized fields in _unknownFields so they survive a later write. Equals, GetHashCode, the
 * copy constructor and MergeFrom(Quotation) all walk the same field list, so a new field has to be
 * added to each of them in step.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
#region Designer generated code

namespace com.cytatix.jalratra.common.netcomm.proto {
  /// <summary>
  ///Quotation
  /// </summary>
  public sealed class Quotation : pb::IMessage<Quotation> {
    /// <summary>
    /// Shared parser whose factory builds an empty Quotation for each parse. Google.Protobuf then
    /// fills that instance through MergeFrom(CodedInputStream), so every parsed message starts from
    /// the defaults declared on the backing fields below.
    /// </summary>
    private static readonly pb::MessageParser<Quotation> _parser = new pb::MessageParser<Quotation>(() => new Quotation());
    /// <summary>
    /// Holds fields read from the wire whose tag this class does not recognize. It stays null until
    /// the first such field arrives. WriteTo, CalculateSize, Equals, GetHashCode, the copy
    /// constructor and both merges all account for it, so unrecognized data is carried along rather
    /// than dropped.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>
    /// Entry point for decoding, as in Quotation.Parser.ParseFrom(bytes). It returns the single
    /// static parser, so all callers share one instance.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Quotation> Parser { get { return _parser; } }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks the schema up by position: this message is the entry at index 2 of the message types
      // held by the descriptor that MarketdataReflection exposes.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.MarketdataReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Explicit IMessage implementation that forwards to the static Descriptor. Reflection-based
      // code such as JsonFormatter can then reach the schema from an instance.
      get { return Descriptor; }
    }

    /// <summary>
    /// Leaves every backing field at its initializer: empty strings, zero numbers, false,
    /// SecurityType 0 and ExchangeStatus.Preopen, with no unknown fields.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Quotation() {
    }

    /// <summary>
    /// Copies field by field. The string fields can share references because .NET strings are
    /// immutable, while the unknown field set goes through UnknownFieldSet.Clone rather than being
    /// shared by reference.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Quotation(Quotation other) : this() {
      symbol_ = other.symbol_;
      name_ = other.name_;
      market_ = other.market_;
      source_ = other.source_;
      suspended_ = other.suspended_;
      status_ = other.status_;
      category_ = other.category_;
      iopv_ = other.iopv_;
      preClose_ = other.preClose_;
      lastPrice_ = other.lastPrice_;
      openPrice_ = other.openPrice_;
      closePrice_ = other.closePrice_;
      highestPrice_ = other.highestPrice_;
      lowestPrice_ = other.lowestPrice_;
      tradedVlume_ = other.tradedVlume_;
      turnover_ = other.turnover_;
      upperLimitPrice_ = other.upperLimitPrice_;
      lowerLimitPrice_ = other.lowerLimitPrice_;
      askPrice1_ = other.askPrice1_;
      askPrice2_ = other.askPrice2_;
      askPrice3_ = other.askPrice3_;
      askPrice4_ = other.askPrice4_;
      askPrice5_ = other.askPrice5_;
      askPrice6_ = other.askPrice6_;
      askPrice7_ = other.askPrice7_;
      askPrice8_ = other.askPrice8_;
      askPrice9_ = other.askPrice9_;
      askPrice10_ = other.askPrice10_;
      bidPrice1_ = other.bidPrice1_;
      bidPrice2_ = other.bidPrice2_;
      bidPrice3_ = other.bidPrice3_;
      bidPrice4_ = other.bidPrice4_;
      bidPrice5_ = other.bidPrice5_;
      bidPrice6_ = other.bidPrice6_;
      bidPrice7_ = other.bidPrice7_;
      bidPrice8_ = other.bidPrice8_;
      bidPrice9_ = other.bidPrice9_;
      bidPrice10_ = other.bidPrice10_;
      askSize1_ = other.askSize1_;
      askSize2_ = other.askSize2_;
      askSize3_ = other.askSize3_;
      askSize4_ = other.askSize4_;
      askSize5_ = other.askSize5_;
      askSize6_ = other.askSize6_;
      askSize7_ = other.askSize7_;
      askSize8_ = other.askSize8_;
      askSize9_ = other.askSize9_;
      askSize10_ = other.askSize10_;
      bidSize1_ = other.bidSize1_;
      bidSize2_ = other.bidSize2_;
      bidSize3_ = other.bidSize3_;
      bidSize4_ = other.bidSize4_;
      bidSize5_ = other.bidSize5_;
      bidSize6_ = other.bidSize6_;
      bidSize7_ = other.bidSize7_;
      bidSize8_ = other.bidSize8_;
      bidSize9_ = other.bidSize9_;
      bidSize10_ = other.bidSize10_;
      preSettlePrice_ = other.preSettlePrice_;
      setttlePrice_ = other.setttlePrice_;
      openInterest_ = other.openInterest_;
      recvTime_ = other.recvTime_;
      sendTime_ = other.sendTime_;
      time_ = other.time_;
      securityType_ = other.securityType_;
      exchangeStatus_ = other.exchangeStatus_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Quotation Clone() {
      // Returns a separate instance built by the copy constructor, so setting a property on the
      // clone leaves this instance untouched.
      return new Quotation(this);
    }

    /// <summary>Field number for the "symbol" field.</summary>
    public const int SymbolFieldNumber = 1;
    /// <summary>
    /// Every string field starts as an empty string rather than null, and every string setter
    /// refuses null. Code throughout the class can therefore read .Length without a null check.
    /// </summary>
    private string symbol_ = "";
    /// <summary>
    ///合约代码
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Symbol {
      get { return symbol_; }
      set {
        // ProtoPreconditions.CheckNotNull throws ArgumentNullException for null and otherwise
        // returns the value unchanged. An empty string is accepted and means the field is left off
        // the wire.
        symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "name" field.</summary>
    public const int NameFieldNumber = 2;
    /// <summary>
    /// Field 2 with the length-delimited wire type 2 gives the tag 2 &lt;&lt; 3 | 2 = 18, the value
    /// WriteTo emits and MergeFrom(CodedInputStream) matches for Name.
    /// </summary>
    private string name_ = "";
    /// <summary>
    ///合约名称
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Name {
      get { return name_; }
      set {
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "market" field.</summary>
    public const int MarketFieldNumber = 3;
    /// <summary>
    /// Field 3 gives the tag 3 &lt;&lt; 3 | 2 = 26. As with every string here, an empty Market is
    /// neither written nor copied by MergeFrom(Quotation).
    /// </summary>
    private string market_ = "";
    /// <summary>
    ///市场类型
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Market {
      get { return market_; }
      set {
        market_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "source" field.</summary>
    public const int SourceFieldNumber = 4;
    /// <summary>
    /// Field 4 gives the tag 4 &lt;&lt; 3 | 2 = 34.
    /// </summary>
    private string source_ = "";
    /// <summary>
    ///市场来源
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Source {
      get { return source_; }
      set {
        source_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "suspended" field.</summary>
    public const int SuspendedFieldNumber = 5;
    /// <summary>
    /// Bool field 5 uses the varint wire type 0, so its tag is 5 &lt;&lt; 3 = 40. False is the
    /// default and is never written, so a receiver cannot tell an explicit false from an absent
    /// field.
    /// </summary>
    private bool suspended_;
    /// <summary>
    ///是否停牌
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Suspended {
      get { return suspended_; }
      set {
        suspended_ = value;
      }
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 6;
    /// <summary>
    /// Field 6, tag 50. This is free text; nothing in this class checks it against Suspended or
    /// ExchangeStatus.
    /// </summary>
    private string status_ = "";
    /// <summary>
    ///交易状态
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Status {
      get { return status_; }
      set {
        status_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "category" field.</summary>
    public const int CategoryFieldNumber = 7;
    /// <summary>
    /// Field 7, tag 7 &lt;&lt; 3 | 2 = 58.
    /// </summary>
    private string category_ = "";
    /// <summary>
    ///交易板块
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Category {
      get { return category_; }
      set {
        category_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "iopv" field.</summary>
    public const int IopvFieldNumber = 8;
    /// <summary>
    /// Doubles use the wire type 1, a fixed 8-byte value. Field 8 therefore gets the tag 8 &lt;&lt;
    /// 3 | 1 = 65 and costs 1 + 8 bytes whenever it is non-zero.
    /// </summary>
    private double iopv_;
    /// <summary>
    ///基金专属
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Iopv {
      get { return iopv_; }
      set {
        iopv_ = value;
      }
    }

    /// <summary>Field number for the "preClose" field.</summary>
    public const int PreCloseFieldNumber = 9;
    /// <summary>
    /// Field 9, tag 9 &lt;&lt; 3 | 1 = 73.
    /// </summary>
    private double preClose_;
    /// <summary>
    ///昨收盘价
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double PreClose {
      get { return preClose_; }
      set {
        preClose_ = value;
      }
    }

    /// <summary>Field number for the "lastPrice" field.</summary>
    public const int LastPriceFieldNumber = 10;
    /// <summary>
    /// Field 10, tag 81. A value of exactly 0 cannot be told apart from unset, so a zero LastPrice
    /// is skipped by WriteTo and not carried over by MergeFrom(Quotation).
    /// </summary>
    private double lastPrice_;
    /// <summary>
    ///最新价
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double LastPrice {
      get { return lastPrice_; }
      set {
        lastPrice_ = value;
      }
    }

    /// <summary>Field number for the "openPrice" field.</summary>
    public const int OpenPriceFieldNumber = 11;
    /// <summary>
    /// Field 11, tag 89.
    /// </summary>
    private double openPrice_;
    /// <summary>
    ///开盘价
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double OpenPrice {
      get { return openPrice_; }
      set {
        openPrice_ = value;
      }
    }

    /// <summary>Field number for the "closePrice" field.</summary>
    public const int ClosePriceFieldNumber = 12;
    /// <summary>
    /// Field 12, tag 97.
    /// </summary>
    private double closePrice_;
    /// <summary>
    ///收盘价
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double ClosePrice {
      get { return closePrice_; }
      set {
        closePrice_ = value;
      }
    }

    /// <summary>Field number for the "highestPrice" field.</summary>
    public const int HighestPriceFieldNumber = 13;
    /// <summary>
    /// Field 13, tag 105.
    /// </summary>
    private double highestPrice_;
    /// <summary>
    ///最高价
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double HighestPrice {
      get { return highestPrice_; }
      set {
        highestPrice_ = value;
      }
    }

    /// <summary>Field number for the "lowestPrice" field.</summary>
    public const int LowestPriceFieldNumber = 14;
    /// <summary>
    /// Field 14, tag 113, the last double whose tag still fits in one varint byte.
    /// </summary>
    private double lowestPrice_;
    /// <summary>
    ///最低价
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double LowestPrice {
      get { return lowestPrice_; }
      set {
        lowestPrice_ = value;
      }
    }

    /// <summary>Field number for the "tradedVlume" field.</summary>
    public const int TradedVlumeFieldNumber = 15;
    /// <summary>
    /// The only 64-bit integer field: varint wire type 0, tag 15 &lt;&lt; 3 = 120. Its encoded
    /// length depends on the value: 300 takes 2 bytes and any negative value takes 10. That is why
    /// CalculateSize calls ComputeInt64Size instead of adding a constant.
    /// </summary>
    private long tradedVlume_;
    /// <summary>
    ///成交量
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long TradedVlume {
      get { return tradedVlume_; }
      set {
        tradedVlume_ = value;
      }
    }

    /// <summary>Field number for the "turnover" field.</summary>
    public const int TurnoverFieldNumber = 16;
    /// <summary>
    /// Field 16 is the first whose tag does not fit one varint byte: 16 &lt;&lt; 3 | 1 = 129 is
    /// written as the bytes 129 and 1. From here on, every field costs 2 tag bytes.
    /// </summary>
    private double turnover_;
    /// <summary>
    ///成交额
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Turnover {
      get { return turnover_; }
      set {
        turnover_ = value;
      }
    }

    /// <summary>Field number for the "upperLimitPrice" field.</summary>
    public const int UpperLimitPriceFieldNumber = 17;
    /// <summary>
    /// Field 17, tag 137, written as the bytes 137 and 1.
    /// </summary>
    private double upperLimitPrice_;
    /// <summary>
    ///涨停价
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double UpperLimitPrice {
      get { return upperLimitPrice_; }
      set {
        upperLimitPrice_ = value;
      }
    }

    /// <summary>Field number for the "lowerLimitPrice" field.</summary>
    public const int LowerLimitPriceFieldNumber = 18;
    /// <summary>
    /// Field 18, tag 145, written as the bytes 145 and 1.
    /// </summary>
    private double lowerLimitPrice_;
    /// <summary>
    ///跌停价
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double LowerLimitPrice {
      get { return lowerLimitPrice_; }
      set {
        lowerLimitPrice_ = value;
      }
    }

    /// <summary>Field number for the "askPrice1" field.</summary>
    public const int AskPrice1FieldNumber = 19;
    /// <summary>
    /// Ask prices 1 to 10 occupy fields 19 to 28 in order. Field 19 gives 19 &lt;&lt; 3 | 1 = 153,
    /// and each deeper level adds 8 to the tag.
    /// </summary>
    private double askPrice1_;
    /// <summary>
    ///申卖价一
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double AskPrice1 {
      get { return askPrice1_; }
      set {
        askPrice1_ = value;
      }
    }

    /// <summary>Field number for the "askPrice2" field.</summary>
    public const int AskPrice2FieldNumber = 20;
    /// <summary>
    /// Field 20, tag 161, bytes 161 and 1.
    /// </summary>
    private double askPrice2_;
    /// <summary>
    ///申卖价二
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double AskPrice2 {
      get { return askPrice2_; }
      set {
        askPrice2_ = value;
      }
    }

    /// <summary>Field number for the "askPrice3" field.</summary>
    public const int AskPrice3FieldNumber = 21;
    private double askPrice3_;
    /// <summary>
    ///申卖价三
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double AskPrice3 {
      get { return askPrice3_; }
      set {
        askPrice3_ = value;
      }
    }

    /// <summary>Field number for the "askPrice4" field.</summary>
    public const int AskPrice4FieldNumber = 22;
    private double askPrice4_;
    /// <summary>
    ///申卖价四
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double AskPrice4 {
      get { return askPrice4_; }
      set {
        askPrice4_ = value;
      }
    }

    /// <summary>Field number for the "askPrice5" field.</summary>
    public const int AskPrice5FieldNumber = 23;
    private double askPrice5_;
    /// <summary>
    ///申卖价五
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double AskPrice5 {
      get { return askPrice5_; }
      set {
        askPrice5_ = value;
      }
    }

    /// <summary>Field number for the "askPrice6" field.</summary>
    public const int AskPrice6FieldNumber = 24;
    /// <summary>
    /// Field 24, tag 193, bytes 193 and 1.
    /// </summary>
    private double askPrice6_;
    /// <summary>
    ///申卖价六
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double AskPrice6 {
      get { return askPrice6_; }
      set {
        askPrice6_ = value;
      }
    }

    /// <summary>Field number for the "askPrice7" field.</summary>
    public const int AskPrice7FieldNumber = 25;
    private double askPrice7_;
    /// <summary>
    ///申卖价七
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double AskPrice7 {
      get { return askPrice7_; }
      set {
        askPrice7_ = value;
      }
    }

    /// <summary>Field number for the "askPrice8" field.</summary>
    public const int AskPrice8FieldNumber = 26;
    private double askPrice8_;
    /// <summary>
    ///申卖价八
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double AskPrice8 {
      get { return askPrice8_; }
      set {
        askPrice8_ = value;
      }
    }

    /// <summary>Field number for the "askPrice9" field.</summary>
    public const int AskPrice9FieldNumber = 27;
    private double askPrice9_;
    /// <summary>
    ///申卖价九
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double AskPrice9 {
      get { return askPrice9_; }
      set {
        askPrice9_ = value;
      }
    }

    /// <summary>Field number for the "askPrice10" field.</summary>
    public const int AskPrice10FieldNumber = 28;
    /// <summary>
    /// Field 28, tag 28 &lt;&lt; 3 | 1 = 225 = 97 + 1 * 128, written as the bytes 225 and 1.
    /// </summary>
    private double askPrice10_;
    /// <summary>
    ///申卖价十
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double AskPrice10 {
      get { return askPrice10_; }
      set {
        askPrice10_ = value;
      }
    }

    /// <summary>Field number for the "bidPrice1" field.</summary>
    public const int BidPrice1FieldNumber = 29;
    /// <summary>
    /// Bid prices 1 to 10 use fields 29 to 38. Field 29 gives tag 233, bytes 233 and 1.
    /// </summary>
    private double bidPrice1_;
    /// <summary>
    ///申买价一
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double BidPrice1 {
      get { return bidPrice1_; }
      set {
        bidPrice1_ = value;
      }
    }

    /// <summary>Field number for the "bidPrice2" field.</summary>
    public const int BidPrice2FieldNumber = 30;
    private double bidPrice2_;
    /// <summary>
    ///申买价二
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double BidPrice2 {
      get { return bidPrice2_; }
      set {
        bidPrice2_ = value;
      }
    }

    /// <summary>Field number for the "bidPrice3" field.</summary>
    public const int BidPrice3FieldNumber = 31;
    /// <summary>
    /// Field 31 gives tag 249, the last tag in this class whose second varint byte is 1.
    /// </summary>
    private double bidPrice3_;
    /// <summary>
    ///申买价三
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double BidPrice3 {
      get { return bidPrice3_; }
      set {
        bidPrice3_ = value;
      }
    }

    /// <summary>Field number for the "bidPrice4" field.</summary>
    public const int BidPrice4FieldNumber = 32;
    /// <summary>
    /// Field 32 gives 32 &lt;&lt; 3 | 1 = 257 = 1 + 2 * 128, so the second tag byte rises to 2 and
    /// the bytes are 129 and 2.
    /// </summary>
    private double bidPrice4_;
    /// <summary>
    ///申买价四
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double BidPrice4 {
      get { return bidPrice4_; }
      set {
        bidPrice4_ = value;
      }
    }

    /// <summary>Field number for the "bidPrice5" field.</summary>
    public const int BidPrice5FieldNumber = 33;
    private double bidPrice5_;
    /// <summary>
    ///申买价五
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double BidPrice5 {
      get { return bidPrice5_; }
      set {
        bidPrice5_ = value;
      }
    }

    /// <summary>Field number for the "bidPrice6" field.</summary>
    public const int BidPrice6FieldNumber = 34;
    private double bidPrice6_;
    /// <summary>
    ///申买价六
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double BidPrice6 {
      get { return bidPrice6_; }
      set {
        bidPrice6_ = value;
      }
    }

    /// <summary>Field number for the "bidPrice7" field.</summary>
    public const int BidPrice7FieldNumber = 35;
    private double bidPrice7_;
    /// <summary>
    ///申买价七
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double BidPrice7 {
      get { return bidPrice7_; }
      set {
        bidPrice7_ = value;
      }
    }

    /// <summary>Field number for the "bidPrice8" field.</summary>
    public const int BidPrice8FieldNumber = 36;
    private double bidPrice8_;
    /// <summary>
    ///申买价八
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double BidPrice8 {
      get { return bidPrice8_; }
      set {
        bidPrice8_ = value;
      }
    }

    /// <summary>Field number for the "bidPrice9" field.</summary>
    public const int BidPrice9FieldNumber = 37;
    private double bidPrice9_;
    /// <summary>
    ///申买价九
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double BidPrice9 {
      get { return bidPrice9_; }
      set {
        bidPrice9_ = value;
      }
    }

    /// <summary>Field number for the "bidPrice10" field.</summary>
    public const int BidPrice10FieldNumber = 38;
    /// <summary>
    /// Field 38, tag 305 = 49 + 2 * 128, written as the bytes 177 and 2.
    /// </summary>
    private double bidPrice10_;
    /// <summary>
    ///申买价十
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double BidPrice10 {
      get { return bidPrice10_; }
      set {
        bidPrice10_ = value;
      }
    }

    /// <summary>Field number for the "askSize1" field.</summary>
    public const int AskSize1FieldNumber = 39;
    /// <summary>
    /// Order book sizes are held as double, not as an integer, so they are encoded as fixed 8-byte
    /// values like the prices. Field 39 gives the tag 313, bytes 185 and 2.
    /// </summary>
    private double askSize1_;
    /// <summary>
    ///申卖量一
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double AskSize1 {
      get { return askSize1_; }
      set {
        askSize1_ = value;
      }
    }

    /// <summary>Field number for the "askSize2" field.</summary>
    public const int AskSize2FieldNumber = 40;
    private double askSize2_;
    /// <summary>
    ///申卖量二
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double AskSize2 {
      get { return askSize2_; }
      set {
        askSize2_ = value;
      }
    }

    /// <summary>Field number for the "askSize3" field.</summary>
    public const int AskSize3FieldNumber = 41;
    private double askSize3_;
    /// <summary>
    ///申卖量三
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double AskSize3 {
      get { return askSize3_; }
      set {
        askSize3_ = value;
      }
    }

    /// <summary>Field number for the "askSize4" field.</summary>
    public const int AskSize4FieldNumber = 42;
    private double askSize4_;
    /// <summary>
    ///申卖量四
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double AskSize4 {
      get { return askSize4_; }
      set {
        askSize4_ = value;
      }
    }

    /// <summary>Field number for the "askSize5" field.</summary>
    public const int AskSize5FieldNumber = 43;
    /// <summary>
    /// Field 43, tag 345, bytes 217 and 2.
    /// </summary>
    private double askSize5_;
    /// <summary>
    ///申卖量五
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double AskSize5 {
      get { return askSize5_; }
      set {
        askSize5_ = value;
      }
    }

    /// <summary>Field number for the "askSize6" field.</summary>
    public const int AskSize6FieldNumber = 44;
    private double askSize6_;
    /// <summary>
    ///申卖量六
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double AskSize6 {
      get { return askSize6_; }
      set {
        askSize6_ = value;
      }
    }

    /// <summary>Field number for the "askSize7" field.</summary>
    public const int AskSize7FieldNumber = 45;
    private double askSize7_;
    /// <summary>
    ///申卖量七
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double AskSize7 {
      get { return askSize7_; }
      set {
        askSize7_ = value;
      }
    }

    /// <summary>Field number for the "askSize8" field.</summary>
    public const int AskSize8FieldNumber = 46;
    private double askSize8_;
    /// <summary>
    ///申卖量八
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double AskSize8 {
      get { return askSize8_; }
      set {
        askSize8_ = value;
      }
    }

    /// <summary>Field number for the "askSize9" field.</summary>
    public const int AskSize9FieldNumber = 47;
    private double askSize9_;
    /// <summary>
    ///申卖量九
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double AskSize9 {
      get { return askSize9_; }
      set {
        askSize9_ = value;
      }
    }

    /// <summary>Field number for the "askSize10" field.</summary>
    public const int AskSize10FieldNumber = 48;
    /// <summary>
    /// Field 48, tag 385 = 1 + 3 * 128, written as the bytes 129 and 3.
    /// </summary>
    private double askSize10_;
    /// <summary>
    ///申卖量十
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double AskSize10 {
      get { return askSize10_; }
      set {
        askSize10_ = value;
      }
    }

    /// <summary>Field number for the "bidSize1" field.</summary>
    public const int BidSize1FieldNumber = 49;
    /// <summary>
    /// Bid sizes 1 to 10 use fields 49 to 58. Field 49 gives tag 393, bytes 137 and 3.
    /// </summary>
    private double bidSize1_;
    /// <summary>
    ///申买量一
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double BidSize1 {
      get { return bidSize1_; }
      set {
        bidSize1_ = value;
      }
    }

    /// <summary>Field number for the "bidSize2" field.</summary>
    public const int BidSize2FieldNumber = 50;
    private double bidSize2_;
    /// <summary>
    ///申买量二
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double BidSize2 {
      get { return bidSize2_; }
      set {
        bidSize2_ = value;
      }
    }

    /// <summary>Field number for the "bidSize3" field.</summary>
    public const int BidSize3FieldNumber = 51;
    private double bidSize3_;
    /// <summary>
    ///申买量三
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double BidSize3 {
      get { return bidSize3_; }
      set {
        bidSize3_ = value;
      }
    }

    /// <summary>Field number for the "bidSize4" field.</summary>
    public const int BidSize4FieldNumber = 52;
    private double bidSize4_;
    /// <summary>
    ///申买量四
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double BidSize4 {
      get { return bidSize4_; }
      set {
        bidSize4_ = value;
      }
    }

    /// <summary>Field number for the "bidSize5" field.</summary>
    public const int BidSize5FieldNumber = 53;
    private double bidSize5_;
    /// <summary>
    ///申买量五
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double BidSize5 {
      get { return bidSize5_; }
      set {
        bidSize5_ = value;
      }
    }

    /// <summary>Field number for the "bidSize6" field.</summary>
    public const int BidSize6FieldNumber = 54;
    private double bidSize6_;
    /// <summary>
    ///申买量六
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double BidSize6 {
      get { return bidSize6_; }
      set {
        bidSize6_ = value;
      }
    }

    /// <summary>Field number for the "bidSize7" field.</summary>
    public const int BidSize7FieldNumber = 55;
    private double bidSize7_;
    /// <summary>
    ///申买量七
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double BidSize7 {
      get { return bidSize7_; }
      set {
        bidSize7_ = value;
      }
    }

    /// <summary>Field number for the "bidSize8" field.</summary>
    public const int BidSize8FieldNumber = 56;
    private double bidSize8_;
    /// <summary>
    ///申买量八
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double BidSize8 {
      get { return bidSize8_; }
      set {
        bidSize8_ = value;
      }
    }

    /// <summary>Field number for the "bidSize9" field.</summary>
    public const int BidSize9FieldNumber = 57;
    private double bidSize9_;
    /// <summary>
    ///申买量九
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double BidSize9 {
      get { return bidSize9_; }
      set {
        bidSize9_ = value;
      }
    }

    /// <summary>Field number for the "bidSize10" field.</summary>
    public const int BidSize10FieldNumber = 58;
    /// <summary>
    /// Field 58, tag 465, bytes 209 and 3.
    /// </summary>
    private double bidSize10_;
    /// <summary>
    ///申买量十
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double BidSize10 {
      get { return bidSize10_; }
      set {
        bidSize10_ = value;
      }
    }

    /// <summary>Field number for the "preSettlePrice" field.</summary>
    public const int PreSettlePriceFieldNumber = 59;
    /// <summary>
    /// Field 59, tag 473, bytes 217 and 3.
    /// </summary>
    private double preSettlePrice_;
    /// <summary>
    ///昨结算价
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double PreSettlePrice {
      get { return preSettlePrice_; }
      set {
        preSettlePrice_ = value;
      }
    }

    /// <summary>Field number for the "setttlePrice" field.</summary>
    public const int SetttlePriceFieldNumber = 60;
    /// <summary>
    /// Field 60, tag 481, bytes 225 and 3. The property keeps the spelling SetttlePrice in every
    /// method.
    /// </summary>
    private double setttlePrice_;
    /// <summary>
    ///结算价
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double SetttlePrice {
      get { return setttlePrice_; }
      set {
        setttlePrice_ = value;
      }
    }

    /// <summary>Field number for the "openInterest" field.</summary>
    public const int OpenInterestFieldNumber = 61;
    /// <summary>
    /// Field 61, tag 489, bytes 233 and 3. It is a double like the sizes, not an integer.
    /// </summary>
    private double openInterest_;
    /// <summary>
    ///持仓量
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double OpenInterest {
      get { return openInterest_; }
      set {
        openInterest_ = value;
      }
    }

    /// <summary>Field number for the "recv_time" field.</summary>
    public const int RecvTimeFieldNumber = 62;
    /// <summary>
    /// Field 62 with wire type 2 gives 62 &lt;&lt; 3 | 2 = 498, written as the bytes 242 and 3. The
    /// text is stored as given; no parsing or format check happens here.
    /// </summary>
    private string recvTime_ = "";
    /// <summary>
    ///接收时间
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string RecvTime {
      get { return recvTime_; }
      set {
        recvTime_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "send_time" field.</summary>
    public const int SendTimeFieldNumber = 63;
    /// <summary>
    /// Field 63, tag 506, bytes 250 and 3.
    /// </summary>
    private string sendTime_ = "";
    /// <summary>
    ///推送时间
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string SendTime {
      get { return sendTime_; }
      set {
        sendTime_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "time" field.</summary>
    public const int TimeFieldNumber = 64;
    /// <summary>
    /// Field 64, tag 514 = 2 + 4 * 128, written as the bytes 130 and 4. The layout in the summary
    /// is not enforced: any string, including an empty one, is accepted.
    /// </summary>
    private string time_ = "";
    /// <summary>
    ///YYYYMMddHHMMSSsss
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Time {
      get { return time_; }
      set {
        time_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "security_type" field.</summary>
    public const int SecurityTypeFieldNumber = 65;
    /// <summary>
    /// Enum field 65 uses the varint wire type, giving tag 520, bytes 136 and 4. It is skipped on
    /// write while its numeric value is 0.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.SecurityType securityType_ = 0;
    /// <summary>
    ///证券类型
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.SecurityType SecurityType {
      get { return securityType_; }
      set {
        securityType_ = value;
      }
    }

    /// <summary>Field number for the "exchange_status" field.</summary>
    public const int ExchangeStatusFieldNumber = 66;
    /// <summary>
    /// Enum field 66, tag 66 &lt;&lt; 3 = 528, written as the bytes 144 and 4.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.ExchangeStatus exchangeStatus_ = global::com.cytatix.jalratra.common.netcomm.proto.ExchangeStatus.Preopen;
    /// <summary>
    ///交易所状态
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.ExchangeStatus ExchangeStatus {
      get { return exchangeStatus_; }
      set {
        exchangeStatus_ = value;
      }
    }

    /// <summary>
    /// Anything that is not a Quotation, including null, becomes null through the as cast and so
    /// compares unequal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Quotation);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Quotation other) {
      // Null is checked first, so the field reads below never dereference it.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // The same instance returns true at once, without walking the 66 fields.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The string == operator compares ordinally, so values differing only in letter case or
      // Unicode normalization are unequal.
      if (Symbol != other.Symbol) return false;
      if (Name != other.Name) return false;
      if (Market != other.Market) return false;
      if (Source != other.Source) return false;
      if (Suspended != other.Suspended) return false;
      if (Status != other.Status) return false;
      if (Category != other.Category) return false;
      // Doubles compare through BitwiseDoubleEqualityComparer, which compares raw 64-bit patterns.
      // Two NaN values with identical bits count as equal, while 0.0 and -0.0 differ, unlike with
      // the == operator.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Iopv, other.Iopv)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(PreClose, other.PreClose)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(LastPrice, other.LastPrice)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(OpenPrice, other.OpenPrice)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(ClosePrice, other.ClosePrice)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(HighestPrice, other.HighestPrice)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(LowestPrice, other.LowestPrice)) return false;
      // TradedVlume is a long, so plain == is exact.
      if (TradedVlume != other.TradedVlume) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Turnover, other.Turnover)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(UpperLimitPrice, other.UpperLimitPrice)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(LowerLimitPrice, other.LowerLimitPrice)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(AskPrice1, other.AskPrice1)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(AskPrice2, other.AskPrice2)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(AskPrice3, other.AskPrice3)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(AskPrice4, other.AskPrice4)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(AskPrice5, other.AskPrice5)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(AskPrice6, other.AskPrice6)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(AskPrice7, other.AskPrice7)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(AskPrice8, other.AskPrice8)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(AskPrice9, other.AskPrice9)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(AskPrice10, other.AskPrice10)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(BidPrice1, other.BidPrice1)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(BidPrice2, other.BidPrice2)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(BidPrice3, other.BidPrice3)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(BidPrice4, other.BidPrice4)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(BidPrice5, other.BidPrice5)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(BidPrice6, other.BidPrice6)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(BidPrice7, other.BidPrice7)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(BidPrice8, other.BidPrice8)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(BidPrice9, other.BidPrice9)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(BidPrice10, other.BidPrice10)) return false;
      // Sizes use the same bitwise comparison as prices, so an ask size of 100.0 equals only
      // another 100.0 with identical bits.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(AskSize1, other.AskSize1)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(AskSize2, other.AskSize2)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(AskSize3, other.AskSize3)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(AskSize4, other.AskSize4)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(AskSize5, other.AskSize5)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(AskSize6, other.AskSize6)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(AskSize7, other.AskSize7)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(AskSize8, other.AskSize8)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(AskSize9, other.AskSize9)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(AskSize10, other.AskSize10)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(BidSize1, other.BidSize1)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(BidSize2, other.BidSize2)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(BidSize3, other.BidSize3)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(BidSize4, other.BidSize4)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(BidSize5, other.BidSize5)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(BidSize6, other.BidSize6)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(BidSize7, other.BidSize7)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(BidSize8, other.BidSize8)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(BidSize9, other.BidSize9)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(BidSize10, other.BidSize10)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(PreSettlePrice, other.PreSettlePrice)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(SetttlePrice, other.SetttlePrice)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(OpenInterest, other.OpenInterest)) return false;
      if (RecvTime != other.RecvTime) return false;
      if (SendTime != other.SendTime) return false;
      if (Time != other.Time) return false;
      // Enums compare by numeric value, so a number read from the wire that has no name in the
      // enum still compares exactly.
      if (SecurityType != other.SecurityType) return false;
      if (ExchangeStatus != other.ExchangeStatus) return false;
      // The static object.Equals treats two null sets as equal and a single null as unequal, then
      // defers to the set's own equality. Messages that differ only in unrecognized wire data are
      // therefore unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-default fields, so a fresh Quotation with no unknown
      // fields hashes to 1. XOR ignores order and cancels pairs: AskPrice1 = BidPrice1 = 10.0
      // yields the same hash as both being 0.
      int hash = 1;
      // Skipping default values mirrors the tests in WriteTo and keeps the hash tied to the same
      // values that Equals compares.
      if (Symbol.Length != 0) hash ^= Symbol.GetHashCode();
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (Market.Length != 0) hash ^= Market.GetHashCode();
      if (Source.Length != 0) hash ^= Source.GetHashCode();
      // Suspended contributes only when true.
      if (Suspended != false) hash ^= Suspended.GetHashCode();
      if (Status.Length != 0) hash ^= Status.GetHashCode();
      if (Category.Length != 0) hash ^= Category.GetHashCode();
      // Uses the same bitwise comparer as Equals, so objects that compare equal get equal hashes.
      // A NaN passes the != 0D test and is hashed.
      if (Iopv != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Iopv);
      if (PreClose != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(PreClose);
      if (LastPrice != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(LastPrice);
      if (OpenPrice != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(OpenPrice);
      if (ClosePrice != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(ClosePrice);
      if (HighestPrice != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(HighestPrice);
      if (LowestPrice != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(LowestPrice);
      // long.GetHashCode folds both 32-bit halves of the volume into the int result.
      if (TradedVlume != 0L) hash ^= TradedVlume.GetHashCode();
      if (Turnover != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Turnover);
      if (UpperLimitPrice != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(UpperLimitPrice);
      if (LowerLimitPrice != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(LowerLimitPrice);
      if (AskPrice1 != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(AskPrice1);
      if (AskPrice2 != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(AskPrice2);
      if (AskPrice3 != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(AskPrice3);
      if (AskPrice4 != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(AskPrice4);
      if (AskPrice5 != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(AskPrice5);
      if (AskPrice6 != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(AskPrice6);
      if (AskPrice7 != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(AskPrice7);
      if (AskPrice8 != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(AskPrice8);
      if (AskPrice9 != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(AskPrice9);
      if (AskPrice10 != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(AskPrice10);
      if (BidPrice1 != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(BidPrice1);
      if (BidPrice2 != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(BidPrice2);
      if (BidPrice3 != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(BidPrice3);
      if (BidPrice4 != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(BidPrice4);
      if (BidPrice5 != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(BidPrice5);
      if (BidPrice6 != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(BidPrice6);
      if (BidPrice7 != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(BidPrice7);
      if (BidPrice8 != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(BidPrice8);
      if (BidPrice9 != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(BidPrice9);
      if (BidPrice10 != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(BidPrice10);
      if (AskSize1 != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(AskSize1);
      if (AskSize2 != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(AskSize2);
      if (AskSize3 != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(AskSize3);
      if (AskSize4 != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(AskSize4);
      if (AskSize5 != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(AskSize5);
      if (AskSize6 != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(AskSize6);
      if (AskSize7 != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(AskSize7);
      if (AskSize8 != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(AskSize8);
      if (AskSize9 != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(AskSize9);
      if (AskSize10 != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(AskSize10);
      if (BidSize1 != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(BidSize1);
      if (BidSize2 != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(BidSize2);
      if (BidSize3 != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(BidSize3);
      if (BidSize4 != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(BidSize4);
      if (BidSize5 != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(BidSize5);
      if (BidSize6 != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(BidSize6);
      if (BidSize7 != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(BidSize7);
      if (BidSize8 != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(BidSize8);
      if (BidSize9 != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(BidSize9);
      if (BidSize10 != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(BidSize10);
      if (PreSettlePrice != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(PreSettlePrice);
      if (SetttlePrice != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(SetttlePrice);
      if (OpenInterest != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(OpenInterest);
      if (RecvTime.Length != 0) hash ^= RecvTime.GetHashCode();
      if (SendTime.Length != 0) hash ^= SendTime.GetHashCode();
      if (Time.Length != 0) hash ^= Time.GetHashCode();
      // An enum contributes only when non-zero, through the hash of its underlying value.
      if (SecurityType != 0) hash ^= SecurityType.GetHashCode();
      if (ExchangeStatus != 0) hash ^= ExchangeStatus.GetHashCode();
      // Unknown fields join the hash only once at least one has been read.
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON text for logs and debugging through
      // JsonFormatter.ToDiagnosticString. This is not the binary format that WriteTo produces.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields go out in ascending field-number order. Any field still at its default (empty
      // string, false or 0) is left out entirely, and a reader fills it back with the same
      // default.
      if (Symbol.Length != 0) {
        // Tag 10 is field 1 with wire type 2 (1 << 3 | 2). WriteString then emits the UTF-8 byte
        // length as a varint, followed by the bytes.
        output.WriteRawTag(10);
        output.WriteString(Symbol);
      }
      if (Name.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Name);
      }
      if (Market.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Market);
      }
      if (Source.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(Source);
      }
      // Only true is written: tag 40 followed by the single byte 1.
      if (Suspended != false) {
        output.WriteRawTag(40);
        output.WriteBool(Suspended);
      }
      if (Status.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(Status);
      }
      if (Category.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(Category);
      }
      if (Iopv != 0D) {
        // Tag 65 marks field 8 as a fixed 64-bit value. WriteDouble then writes the 8 bytes of the
        // IEEE 754 value in little-endian order.
        output.WriteRawTag(65);
        output.WriteDouble(Iopv);
      }
      if (PreClose != 0D) {
        output.WriteRawTag(73);
        output.WriteDouble(PreClose);
      }
      if (LastPrice != 0D) {
        output.WriteRawTag(81);
        output.WriteDouble(LastPrice);
      }
      if (OpenPrice != 0D) {
        output.WriteRawTag(89);
        output.WriteDouble(OpenPrice);
      }
      if (ClosePrice != 0D) {
        output.WriteRawTag(97);
        output.WriteDouble(ClosePrice);
      }
      if (HighestPrice != 0D) {
        output.WriteRawTag(105);
        output.WriteDouble(HighestPrice);
      }
      if (LowestPrice != 0D) {
        output.WriteRawTag(113);
        output.WriteDouble(LowestPrice);
      }
      if (TradedVlume != 0L) {
        // Written as a plain int64 varint, not zigzag-encoded, so a negative volume is
        // sign-extended to 10 bytes.
        output.WriteRawTag(120);
        output.WriteInt64(TradedVlume);
      }
      if (Turnover != 0D) {
        // The two-argument WriteRawTag writes the tag's varint bytes as given: 129, 1 decodes to
        // (129 - 128) + 1 * 128 = 129 = 16 << 3 | 1.
        output.WriteRawTag(129, 1);
        output.WriteDouble(Turnover);
      }
      if (UpperLimitPrice != 0D) {
        output.WriteRawTag(137, 1);
        output.WriteDouble(UpperLimitPrice);
      }
      if (LowerLimitPrice != 0D) {
        output.WriteRawTag(145, 1);
        output.WriteDouble(LowerLimitPrice);
      }
      if (AskPrice1 != 0D) {
        // 153, 1 decodes to 25 + 128 = 153 = 19 << 3 | 1, the first ask level.
        output.WriteRawTag(153, 1);
        output.WriteDouble(AskPrice1);
      }
      if (AskPrice2 != 0D) {
        output.WriteRawTag(161, 1);
        output.WriteDouble(AskPrice2);
      }
      if (AskPrice3 != 0D) {
        output.WriteRawTag(169, 1);
        output.WriteDouble(AskPrice3);
      }
      if (AskPrice4 != 0D) {
        output.WriteRawTag(177, 1);
        output.WriteDouble(AskPrice4);
      }
      if (AskPrice5 != 0D) {
        output.WriteRawTag(185, 1);
        output.WriteDouble(AskPrice5);
      }
      if (AskPrice6 != 0D) {
        output.WriteRawTag(193, 1);
        output.WriteDouble(AskPrice6);
      }
      if (AskPrice7 != 0D) {
        output.WriteRawTag(201, 1);
        output.WriteDouble(AskPrice7);
      }
      if (AskPrice8 != 0D) {
        output.WriteRawTag(209, 1);
        output.WriteDouble(AskPrice8);
      }
      if (AskPrice9 != 0D) {
        output.WriteRawTag(217, 1);
        output.WriteDouble(AskPrice9);
      }
      if (AskPrice10 != 0D) {
        output.WriteRawTag(225, 1);
        output.WriteDouble(AskPrice10);
      }
      if (BidPrice1 != 0D) {
        // 233, 1 decodes to 105 + 128 = 233 = 29 << 3 | 1, the first bid level.
        output.WriteRawTag(233, 1);
        output.WriteDouble(BidPrice1);
      }
      if (BidPrice2 != 0D) {
        output.WriteRawTag(241, 1);
        output.WriteDouble(BidPrice2);
      }
      if (BidPrice3 != 0D) {
        output.WriteRawTag(249, 1);
        output.WriteDouble(BidPrice3);
      }
      if (BidPrice4 != 0D) {
        // 129, 2 decodes to 1 + 2 * 128 = 257 = 32 << 3 | 1, the tag for BidPrice4.
        output.WriteRawTag(129, 2);
        output.WriteDouble(BidPrice4);
      }
      if (BidPrice5 != 0D) {
        output.WriteRawTag(137, 2);
        output.WriteDouble(BidPrice5);
      }
      if (BidPrice6 != 0D) {
        output.WriteRawTag(145, 2);
        output.WriteDouble(BidPrice6);
      }
      if (BidPrice7 != 0D) {
        output.WriteRawTag(153, 2);
        output.WriteDouble(BidPrice7);
      }
      if (BidPrice8 != 0D) {
        output.WriteRawTag(161, 2);
        output.WriteDouble(BidPrice8);
      }
      if (BidPrice9 != 0D) {
        output.WriteRawTag(169, 2);
        output.WriteDouble(BidPrice9);
      }
      if (BidPrice10 != 0D) {
        output.WriteRawTag(177, 2);
        output.WriteDouble(BidPrice10);
      }
      if (AskSize1 != 0D) {
        // 185, 2 decodes to 57 + 256 = 313 = 39 << 3 | 1, the first ask size.
        output.WriteRawTag(185, 2);
        output.WriteDouble(AskSize1);
      }
      if (AskSize2 != 0D) {
        output.WriteRawTag(193, 2);
        output.WriteDouble(AskSize2);
      }
      if (AskSize3 != 0D) {
        output.WriteRawTag(201, 2);
        output.WriteDouble(AskSize3);
      }
      if (AskSize4 != 0D) {
        output.WriteRawTag(209, 2);
        output.WriteDouble(AskSize4);
      }
      if (AskSize5 != 0D) {
        output.WriteRawTag(217, 2);
        output.WriteDouble(AskSize5);
      }
      if (AskSize6 != 0D) {
        output.WriteRawTag(225, 2);
        output.WriteDouble(AskSize6);
      }
      if (AskSize7 != 0D) {
        output.WriteRawTag(233, 2);
        output.WriteDouble(AskSize7);
      }
      if (AskSize8 != 0D) {
        output.WriteRawTag(241, 2);
        output.WriteDouble(AskSize8);
      }
      if (AskSize9 != 0D) {
        output.WriteRawTag(249, 2);
        output.WriteDouble(AskSize9);
      }
      if (AskSize10 != 0D) {
        // 129, 3 decodes to 1 + 3 * 128 = 385 = 48 << 3 | 1.
        output.WriteRawTag(129, 3);
        output.WriteDouble(AskSize10);
      }
      if (BidSize1 != 0D) {
        // 137, 3 decodes to 9 + 384 = 393 = 49 << 3 | 1, the first bid size.
        output.WriteRawTag(137, 3);
        output.WriteDouble(BidSize1);
      }
      if (BidSize2 != 0D) {
        output.WriteRawTag(145, 3);
        output.WriteDouble(BidSize2);
      }
      if (BidSize3 != 0D) {
        output.WriteRawTag(153, 3);
        output.WriteDouble(BidSize3);
      }
      if (BidSize4 != 0D) {
        output.WriteRawTag(161, 3);
        output.WriteDouble(BidSize4);
      }
      if (BidSize5 != 0D) {
        output.WriteRawTag(169, 3);
        output.WriteDouble(BidSize5);
      }
      if (BidSize6 != 0D) {
        output.WriteRawTag(177, 3);
        output.WriteDouble(BidSize6);
      }
      if (BidSize7 != 0D) {
        output.WriteRawTag(185, 3);
        output.WriteDouble(BidSize7);
      }
      if (BidSize8 != 0D) {
        output.WriteRawTag(193, 3);
        output.WriteDouble(BidSize8);
      }
      if (BidSize9 != 0D) {
        output.WriteRawTag(201, 3);
        output.WriteDouble(BidSize9);
      }
      if (BidSize10 != 0D) {
        output.WriteRawTag(209, 3);
        output.WriteDouble(BidSize10);
      }
      if (PreSettlePrice != 0D) {
        output.WriteRawTag(217, 3);
        output.WriteDouble(PreSettlePrice);
      }
      if (SetttlePrice != 0D) {
        output.WriteRawTag(225, 3);
        output.WriteDouble(SetttlePrice);
      }
      if (OpenInterest != 0D) {
        output.WriteRawTag(233, 3);
        output.WriteDouble(OpenInterest);
      }
      if (RecvTime.Length != 0) {
        // 242, 3 decodes to (242 - 128) + 3 * 128 = 498 = 62 << 3 | 2, a length-delimited field.
        output.WriteRawTag(242, 3);
        output.WriteString(RecvTime);
      }
      if (SendTime.Length != 0) {
        output.WriteRawTag(250, 3);
        output.WriteString(SendTime);
      }
      if (Time.Length != 0) {
        // 130, 4 decodes to 2 + 4 * 128 = 514 = 64 << 3 | 2.
        output.WriteRawTag(130, 4);
        output.WriteString(Time);
      }
      if (SecurityType != 0) {
        output.WriteRawTag(136, 4);
        // The enum is cast to int and written as a varint, so any numeric value, including one the
        // enum does not name, goes out unchanged.
        output.WriteEnum((int) SecurityType);
      }
      if (ExchangeStatus != 0) {
        output.WriteRawTag(144, 4);
        output.WriteEnum((int) ExchangeStatus);
      }
      // Unrecognized fields captured during parsing come last, after every known field, so their
      // tags and bytes are echoed back.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Google.Protobuf sizes buffers from this value, for example in ToByteArray, so it has to
      // match WriteTo byte for byte. Each branch tests the same condition as WriteTo and adds tag
      // bytes plus payload bytes.
      int size = 0;
      if (Symbol.Length != 0) {
        // 1 tag byte plus ComputeStringSize, which counts the varint length prefix and the UTF-8
        // bytes. A Symbol of three ASCII letters costs 1 + 1 + 3 = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Symbol);
      }
      if (Name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (Market.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Market);
      }
      if (Source.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Source);
      }
      if (Suspended != false) {
        // One tag byte and one byte for the bool value.
        size += 1 + 1;
      }
      if (Status.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Status);
      }
      if (Category.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Category);
      }
      if (Iopv != 0D) {
        // 1 tag byte plus the 8 fixed bytes of a double.
        size += 1 + 8;
      }
      if (PreClose != 0D) {
        size += 1 + 8;
      }
      if (LastPrice != 0D) {
        size += 1 + 8;
      }
      if (OpenPrice != 0D) {
        size += 1 + 8;
      }
      if (ClosePrice != 0D) {
        size += 1 + 8;
      }
      if (HighestPrice != 0D) {
        size += 1 + 8;
      }
      if (LowestPrice != 0D) {
        size += 1 + 8;
      }
      if (TradedVlume != 0L) {
        // Varint size of the volume: 1 byte for values 0 to 127 and 10 bytes for any negative
        // value.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(TradedVlume);
      }
      if (Turnover != 0D) {
        // From field 16 on the tag needs 2 bytes, so each non-zero double costs 2 + 8 = 10 bytes.
        // A quote with all 40 depth fields filled (10 ask prices, 10 bid prices, 10 ask sizes, 10
        // bid sizes) adds 400 bytes.
        size += 2 + 8;
      }
      if (UpperLimitPrice != 0D) {
        size += 2 + 8;
      }
      if (LowerLimitPrice != 0D) {
        size += 2 + 8;
      }
      if (AskPrice1 != 0D) {
        size += 2 + 8;
      }
      if (AskPrice2 != 0D) {
        size += 2 + 8;
      }
      if (AskPrice3 != 0D) {
        size += 2 + 8;
      }
      if (AskPrice4 != 0D) {
        size += 2 + 8;
      }
      if (AskPrice5 != 0D) {
        size += 2 + 8;
      }
      if (AskPrice6 != 0D) {
        size += 2 + 8;
      }
      if (AskPrice7 != 0D) {
        size += 2 + 8;
      }
      if (AskPrice8 != 0D) {
        size += 2 + 8;
      }
      if (AskPrice9 != 0D) {
        size += 2 + 8;
      }
      if (AskPrice10 != 0D) {
        size += 2 + 8;
      }
      if (BidPrice1 != 0D) {
        size += 2 + 8;
      }
      if (BidPrice2 != 0D) {
        size += 2 + 8;
      }
      if (BidPrice3 != 0D) {
        size += 2 + 8;
      }
      if (BidPrice4 != 0D) {
        size += 2 + 8;
      }
      if (BidPrice5 != 0D) {
        size += 2 + 8;
      }
      if (BidPrice6 != 0D) {
        size += 2 + 8;
      }
      if (BidPrice7 != 0D) {
        size += 2 + 8;
      }
      if (BidPrice8 != 0D) {
        size += 2 + 8;
      }
      if (BidPrice9 != 0D) {
        size += 2 + 8;
      }
      if (BidPrice10 != 0D) {
        size += 2 + 8;
      }
      if (AskSize1 != 0D) {
        size += 2 + 8;
      }
      if (AskSize2 != 0D) {
        size += 2 + 8;
      }
      if (AskSize3 != 0D) {
        size += 2 + 8;
      }
      if (AskSize4 != 0D) {
        size += 2 + 8;
      }
      if (AskSize5 != 0D) {
        size += 2 + 8;
      }
      if (AskSize6 != 0D) {
        size += 2 + 8;
      }
      if (AskSize7 != 0D) {
        size += 2 + 8;
      }
      if (AskSize8 != 0D) {
        size += 2 + 8;
      }
      if (AskSize9 != 0D) {
        size += 2 + 8;
      }
      if (AskSize10 != 0D) {
        size += 2 + 8;
      }
      if (BidSize1 != 0D) {
        size += 2 + 8;
      }
      if (BidSize2 != 0D) {
        size += 2 + 8;
      }
      if (BidSize3 != 0D) {
        size += 2 + 8;
      }
      if (BidSize4 != 0D) {
        size += 2 + 8;
      }
      if (BidSize5 != 0D) {
        size += 2 + 8;
      }
      if (BidSize6 != 0D) {
        size += 2 + 8;
      }
      if (BidSize7 != 0D) {
        size += 2 + 8;
      }
      if (BidSize8 != 0D) {
        size += 2 + 8;
      }
      if (BidSize9 != 0D) {
        size += 2 + 8;
      }
      if (BidSize10 != 0D) {
        size += 2 + 8;
      }
      if (PreSettlePrice != 0D) {
        size += 2 + 8;
      }
      if (SetttlePrice != 0D) {
        size += 2 + 8;
      }
      if (OpenInterest != 0D) {
        size += 2 + 8;
      }
      if (RecvTime.Length != 0) {
        // Fields 62 and up still need 2 tag bytes, plus the length prefix and the text.
        size += 2 + pb::CodedOutputStream.ComputeStringSize(RecvTime);
      }
      if (SendTime.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(SendTime);
      }
      if (Time.Length != 0) {
        // A 17-character ASCII Time costs 2 + 1 + 17 = 20 bytes.
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Time);
      }
      if (SecurityType != 0) {
        // ComputeEnumSize sizes the int as a varint, so small enum values cost 1 byte and negative
        // ones 10.
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) SecurityType);
      }
      if (ExchangeStatus != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) ExchangeStatus);
      }
      if (_unknownFields != null) {
        // The unknown field set reports its own size, covering the tags and values that WriteTo
        // will echo.
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Quotation other) {
      // A null source is ignored rather than rejected.
      if (other == null) {
        return;
      }
      if (other.Symbol.Length != 0) {
        // Assignment goes through the property setter; other.Symbol is not null because its own
        // setter refuses null.
        Symbol = other.Symbol;
      }
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      if (other.Market.Length != 0) {
        Market = other.Market;
      }
      if (other.Source.Length != 0) {
        Source = other.Source;
      }
      // Only true is copied, so a merge can set Suspended but never clear it.
      if (other.Suspended != false) {
        Suspended = other.Suspended;
      }
      if (other.Status.Length != 0) {
        Status = other.Status;
      }
      if (other.Category.Length != 0) {
        Category = other.Category;
      }
      // Zero means absent here, so a genuine value of 0 in other is not carried over.
      if (other.Iopv != 0D) {
        Iopv = other.Iopv;
      }
      if (other.PreClose != 0D) {
        PreClose = other.PreClose;
      }
      if (other.LastPrice != 0D) {
        LastPrice = other.LastPrice;
      }
      if (other.OpenPrice != 0D) {
        OpenPrice = other.OpenPrice;
      }
      if (other.ClosePrice != 0D) {
        ClosePrice = other.ClosePrice;
      }
      if (other.HighestPrice != 0D) {
        HighestPrice = other.HighestPrice;
      }
      if (other.LowestPrice != 0D) {
        LowestPrice = other.LowestPrice;
      }
      // The volume replaces the local value; it is not added to it.
      if (other.TradedVlume != 0L) {
        TradedVlume = other.TradedVlume;
      }
      if (other.Turnover != 0D) {
        Turnover = other.Turnover;
      }
      if (other.UpperLimitPrice != 0D) {
        UpperLimitPrice = other.UpperLimitPrice;
      }
      if (other.LowerLimitPrice != 0D) {
        LowerLimitPrice = other.LowerLimitPrice;
      }
      if (other.AskPrice1 != 0D) {
        AskPrice1 = other.AskPrice1;
      }
      if (other.AskPrice2 != 0D) {
        AskPrice2 = other.AskPrice2;
      }
      if (other.AskPrice3 != 0D) {
        AskPrice3 = other.AskPrice3;
      }
      if (other.AskPrice4 != 0D) {
        AskPrice4 = other.AskPrice4;
      }
      if (other.AskPrice5 != 0D) {
        AskPrice5 = other.AskPrice5;
      }
      if (other.AskPrice6 != 0D) {
        AskPrice6 = other.AskPrice6;
      }
      if (other.AskPrice7 != 0D) {
        AskPrice7 = other.AskPrice7;
      }
      if (other.AskPrice8 != 0D) {
        AskPrice8 = other.AskPrice8;
      }
      if (other.AskPrice9 != 0D) {
        AskPrice9 = other.AskPrice9;
      }
      if (other.AskPrice10 != 0D) {
        AskPrice10 = other.AskPrice10;
      }
      // Depth levels merge one by one, so an update carrying only BidPrice1 leaves the other nine
      // bid levels as they were.
      if (other.BidPrice1 != 0D) {
        BidPrice1 = other.BidPrice1;
      }
      if (other.BidPrice2 != 0D) {
        BidPrice2 = other.BidPrice2;
      }
      if (other.BidPrice3 != 0D) {
        BidPrice3 = other.BidPrice3;
      }
      if (other.BidPrice4 != 0D) {
        BidPrice4 = other.BidPrice4;
      }
      if (other.BidPrice5 != 0D) {
        BidPrice5 = other.BidPrice5;
      }
      if (other.BidPrice6 != 0D) {
        BidPrice6 = other.BidPrice6;
      }
      if (other.BidPrice7 != 0D) {
        BidPrice7 = other.BidPrice7;
      }
      if (other.BidPrice8 != 0D) {
        BidPrice8 = other.BidPrice8;
      }
      if (other.BidPrice9 != 0D) {
        BidPrice9 = other.BidPrice9;
      }
      if (other.BidPrice10 != 0D) {
        BidPrice10 = other.BidPrice10;
      }
      if (other.AskSize1 != 0D) {
        AskSize1 = other.AskSize1;
      }
      if (other.AskSize2 != 0D) {
        AskSize2 = other.AskSize2;
      }
      if (other.AskSize3 != 0D) {
        AskSize3 = other.AskSize3;
      }
      if (other.AskSize4 != 0D) {
        AskSize4 = other.AskSize4;
      }
      if (other.AskSize5 != 0D) {
        AskSize5 = other.AskSize5;
      }
      if (other.AskSize6 != 0D) {
        AskSize6 = other.AskSize6;
      }
      if (other.AskSize7 != 0D) {
        AskSize7 = other.AskSize7;
      }
      if (other.AskSize8 != 0D) {
        AskSize8 = other.AskSize8;
      }
      if (other.AskSize9 != 0D) {
        AskSize9 = other.AskSize9;
      }
      if (other.AskSize10 != 0D) {
        AskSize10 = other.AskSize10;
      }
      if (other.BidSize1 != 0D) {
        BidSize1 = other.BidSize1;
      }
      if (other.BidSize2 != 0D) {
        BidSize2 = other.BidSize2;
      }
      if (other.BidSize3 != 0D) {
        BidSize3 = other.BidSize3;
      }
      if (other.BidSize4 != 0D) {
        BidSize4 = other.BidSize4;
      }
      if (other.BidSize5 != 0D) {
        BidSize5 = other.BidSize5;
      }
      if (other.BidSize6 != 0D) {
        BidSize6 = other.BidSize6;
      }
      if (other.BidSize7 != 0D) {
        BidSize7 = other.BidSize7;
      }
      if (other.BidSize8 != 0D) {
        BidSize8 = other.BidSize8;
      }
      if (other.BidSize9 != 0D) {
        BidSize9 = other.BidSize9;
      }
      if (other.BidSize10 != 0D) {
        BidSize10 = other.BidSize10;
      }
      if (other.PreSettlePrice != 0D) {
        PreSettlePrice = other.PreSettlePrice;
      }
      if (other.SetttlePrice != 0D) {
        SetttlePrice = other.SetttlePrice;
      }
      if (other.OpenInterest != 0D) {
        OpenInterest = other.OpenInterest;
      }
      // An empty timestamp string in other keeps the local one.
      if (other.RecvTime.Length != 0) {
        RecvTime = other.RecvTime;
      }
      if (other.SendTime.Length != 0) {
        SendTime = other.SendTime;
      }
      if (other.Time.Length != 0) {
        Time = other.Time;
      }
      // Enum fields merge only when non-zero in other.
      if (other.SecurityType != 0) {
        SecurityType = other.SecurityType;
      }
      if (other.ExchangeStatus != 0) {
        ExchangeStatus = other.ExchangeStatus;
      }
      // The result of the static merge is stored back because that call returns the set to use,
      // which matters when this side has no unknown fields yet.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not listed here goes to _unknownFields together with its value, so WriteTo
            // can echo it. That includes a known field number sent with another wire type, such as
            // Symbol as varint tag 8.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // ReadString reads a varint length and then that many UTF-8 bytes.
            Symbol = input.ReadString();
            break;
          }
          case 18: {
            Name = input.ReadString();
            break;
          }
          case 26: {
            Market = input.ReadString();
            break;
          }
          case 34: {
            Source = input.ReadString();
            break;
          }
          case 40: {
            // ReadBool treats any non-zero varint as true.
            Suspended = input.ReadBool();
            break;
          }
          case 50: {
            Status = input.ReadString();
            break;
          }
          case 58: {
            Category = input.ReadString();
            break;
          }
          case 65: {
            // Tag 65 is field 8 with wire type 1, so the next 8 bytes are read as a little-endian
            // double.
            Iopv = input.ReadDouble();
            break;
          }
          case 73: {
            PreClose = input.ReadDouble();
            break;
          }
          case 81: {
            LastPrice = input.ReadDouble();
            break;
          }
          case 89: {
            OpenPrice = input.ReadDouble();
            break;
          }
          case 97: {
            ClosePrice = input.ReadDouble();
            break;
          }
          case 105: {
            HighestPrice = input.ReadDouble();
            break;
          }
          case 113: {
            LowestPrice = input.ReadDouble();
            break;
          }
          case 120: {
            // Read as a plain int64 varint, matching WriteInt64.
            TradedVlume = input.ReadInt64();
            break;
          }
          case 129: {
            // Case 129 is the decoded tag value; it arrived as the two bytes 129 and 1 that
            // WriteTo emits.
            Turnover = input.ReadDouble();
            break;
          }
          case 137: {
            UpperLimitPrice = input.ReadDouble();
            break;
          }
          case 145: {
            LowerLimitPrice = input.ReadDouble();
            break;
          }
          case 153: {
            AskPrice1 = input.ReadDouble();
            break;
          }
          case 161: {
            AskPrice2 = input.ReadDouble();
            break;
          }
          case 169: {
            AskPrice3 = input.ReadDouble();
            break;
          }
          case 177: {
            AskPrice4 = input.ReadDouble();
            break;
          }
          case 185: {
            AskPrice5 = input.ReadDouble();
            break;
          }
          case 193: {
            AskPrice6 = input.ReadDouble();
            break;
          }
          case 201: {
            AskPrice7 = input.ReadDouble();
            break;
          }
          case 209: {
            AskPrice8 = input.ReadDouble();
            break;
          }
          case 217: {
            AskPrice9 = input.ReadDouble();
            break;
          }
          case 225: {
            AskPrice10 = input.ReadDouble();
            break;
          }
          case 233: {
            BidPrice1 = input.ReadDouble();
            break;
          }
          case 241: {
            BidPrice2 = input.ReadDouble();
            break;
          }
          case 249: {
            BidPrice3 = input.ReadDouble();
            break;
          }
          case 257: {
            // 257 = 32 << 3 | 1, the decoded form of the bytes 129 and 2.
            BidPrice4 = input.ReadDouble();
            break;
          }
          case 265: {
            BidPrice5 = input.ReadDouble();
            break;
          }
          case 273: {
            BidPrice6 = input.ReadDouble();
            break;
          }
          case 281: {
            BidPrice7 = input.ReadDouble();
            break;
          }
          case 289: {
            BidPrice8 = input.ReadDouble();
            break;
          }
          case 297: {
            BidPrice9 = input.ReadDouble();
            break;
          }
          case 305: {
            BidPrice10 = input.ReadDouble();
            break;
          }
          case 313: {
            // 313 = 39 << 3 | 1, the decoded form of the bytes 185 and 2.
            AskSize1 = input.ReadDouble();
            break;
          }
          case 321: {
            AskSize2 = input.ReadDouble();
            break;
          }
          case 329: {
            AskSize3 = input.ReadDouble();
            break;
          }
          case 337: {
            AskSize4 = input.ReadDouble();
            break;
          }
          case 345: {
            AskSize5 = input.ReadDouble();
            break;
          }
          case 353: {
            AskSize6 = input.ReadDouble();
            break;
          }
          case 361: {
            AskSize7 = input.ReadDouble();
            break;
          }
          case 369: {
            AskSize8 = input.ReadDouble();
            break;
          }
          case 377: {
            AskSize9 = input.ReadDouble();
            break;
          }
          case 385: {
            // 385 = 48 << 3 | 1, the decoded form of the bytes 129 and 3.
            AskSize10 = input.ReadDouble();
            break;
          }
          case 393: {
            BidSize1 = input.ReadDouble();
            break;
          }
          case 401: {
            BidSize2 = input.ReadDouble();
            break;
          }
          case 409: {
            BidSize3 = input.ReadDouble();
            break;
          }
          case 417: {
            BidSize4 = input.ReadDouble();
            break;
          }
          case 425: {
            BidSize5 = input.ReadDouble();
            break;
          }
          case 433: {
            BidSize6 = input.ReadDouble();
            break;
          }
          case 441: {
            BidSize7 = input.ReadDouble();
            break;
          }
          case 449: {
            BidSize8 = input.ReadDouble();
            break;
          }
          case 457: {
            BidSize9 = input.ReadDouble();
            break;
          }
          case 465: {
            BidSize10 = input.ReadDouble();
            break;
          }
          case 473: {
            PreSettlePrice = input.ReadDouble();
            break;
          }
          case 481: {
            SetttlePrice = input.ReadDouble();
            break;
          }
          case 489: {
            OpenInterest = input.ReadDouble();
            break;
          }
          case 498: {
            // 498 = 62 << 3 | 2, a length-delimited string.
            RecvTime = input.ReadString();
            break;
          }
          case 506: {
            SendTime = input.ReadString();
            break;
          }
          case 514: {
            // 514 = 64 << 3 | 2. The text is kept verbatim, with no check against the time layout
            // described on Time.
            Time = input.ReadString();
            break;
          }
          case 520: {
            // Assigns the backing field directly and casts the int, so a number outside the named
            // SecurityType values is kept as is instead of going to _unknownFields.
            securityType_ = (global::com.cytatix.jalratra.common.netcomm.proto.SecurityType) input.ReadEnum();
            break;
          }
          case 528: {
            // Same direct cast for field 66 (528 = 66 << 3). The stored value then takes part in
            // Equals, GetHashCode and WriteTo like any named value.
            exchangeStatus_ = (global::com.cytatix.jalratra.common.netcomm.proto.ExchangeStatus) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
