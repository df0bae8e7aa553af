/*
 * Holds one market-data quotation snapshot as a protocol buffer message and converts it to and
 * from the protobuf binary wire format. The record carries instrument identity strings, session
 * prices, volumes, ten ask and ten bid price levels with their sizes, settlement and open-interest
 * values, three time strings and two enums. WriteTo emits each non-default field in field-number
 * order, and CalculateSize predicts exactly those bytes, so the two must change together.
 * MergeFrom(CodedInputStream) reverses WriteTo by dispatching on the decoded tag. Equals,
 * GetHashCode, the copy constructor and MergeFrom(Quotation2Farmer) walk the same field list, and
 * unrecognised tags are carried through every path in the shared _unknownFields set.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {

  /// <summary>
  /// Sealed message type whose fields are all scalars, strings or enums, with no nested messages or
  /// repeated fields, so copying, comparing and merging never recurse. Every string setter rejects
  /// null, and the parser only assigns through those setters. Every string field is therefore at
  /// worst zero-length, which lets the methods below call .Length without a null check.
  /// </summary>
  public sealed class Quotation2Farmer : pb::IMessage<Quotation2Farmer> {
    /// <summary>
    /// Keeps tags this type does not recognise so they can be written back out unchanged. It stays
    /// null until MergeFrom(CodedInputStream) meets an unknown tag or a merge brings one in, so
    /// every reader below either checks for null or goes through a static helper.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>
    /// Shared parser whose ParseFrom calls build a fresh empty instance through the factory in
    /// _parser and then fill it with MergeFrom(CodedInputStream), so a parsed message never starts
    /// with values left over from an earlier parse.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Quotation2Farmer> Parser { get { return _parser; } }

    /// <summary>
    /// Schema descriptor used by reflection-based tools, such as the JSON formatter behind
    /// ToString. It is looked up by position, as entry index 3 of MarketdataReflection's message
    /// type list, so this class stays tied to that slot.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::com.cytatix.jalratra.common.netcomm.proto.MarketdataReflection.Descriptor.MessageTypes[3]; }
    }

    /// <summary>
    /// Explicit IMessage member, so code that holds the message only through the interface reaches
    /// the same static descriptor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Leaves every field at its initializer: strings zero-length, numeric fields zero,
    /// SecurityType at numeric 0, ExchangeStatus at Preopen, and no unknown-field set.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Quotation2Farmer() {
    }

    /// <summary>
    /// Copy constructor behind Clone. Every known field is a value type, an enum or an immutable
    /// string, so plain assignment gives the copy values that later changes to the source cannot
    /// reach. The setters' null checks are bypassed here, but the source's strings already passed
    /// those checks when they were set.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Quotation2Farmer(Quotation2Farmer other) : this() {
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
      tradedVolume_ = other.tradedVolume_;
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
      // Enum values copy as their raw integers with no validation, so an unnamed numeric value
      // that came in from the wire carries over into the copy unchanged.
      securityType_ = other.securityType_;
      exchangeStatus_ = other.exchangeStatus_;
      accTradedVolume_ = other.accTradedVolume_;
      accTurnover_ = other.accTurnover_;
      // The unknown-field set is the only mutable reference the message holds, so it is cloned
      // rather than shared; otherwise a later merge into the copy would also change the source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    /// <summary>
    /// Returns a separate copy built by the copy constructor. For example, calling a.Clone() and
    /// then setting LastPrice = 12.3 on the result leaves a.LastPrice as it was.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Quotation2Farmer Clone() {
      return new Quotation2Farmer(this);
    }

    /// <summary>Field number for the "symbol" field.</summary>
    public const int SymbolFieldNumber = 1;
    /// <summary>
    /// Field 1, a length-delimited string. Its wire tag is (1 &lt;&lt; 3) | 2 = 10, the value that
    /// WriteTo emits and MergeFrom(CodedInputStream) matches. A zero-length value counts as unset
    /// and is never written.
    /// </summary>
    private string symbol_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Symbol {
      get { return symbol_; }
      set {
        // ProtoPreconditions.CheckNotNull throws ArgumentNullException for null and otherwise
        // returns its argument, so the check and the assignment happen in one step.
        symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "name" field.</summary>
    public const int NameFieldNumber = 2;
    private string name_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Name {
      get { return name_; }
      set {
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "market" field.</summary>
    public const int MarketFieldNumber = 3;
    private string market_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Market {
      get { return market_; }
      set {
        market_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "source" field.</summary>
    public const int SourceFieldNumber = 4;
    private string source_ = "";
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
    /// Field 5 is a varint bool with tag (5 &lt;&lt; 3) | 0 = 40. Only true is serialized; false is
    /// the default and is left out, so a receiver cannot tell an explicit false from a flag that
    /// was never sent.
    /// </summary>
    private bool suspended_;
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
    /// Field 6, another non-null string; its tag is (6 &lt;&lt; 3) | 2 = 50.
    /// </summary>
    private string status_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Status {
      get { return status_; }
      set {
        status_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "category" field.</summary>
    public const int CategoryFieldNumber = 7;
    private string category_ = "";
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
    /// First double field: field 8 with wire type 1 (fixed 64-bit), giving tag (8 &lt;&lt; 3) | 1 =
    /// 65 followed by exactly eight bytes, which is why CalculateSize adds a constant 1 + 8. A
    /// value equal to 0.0 is treated as unset in every method, so a zero Iopv is never transmitted.
    /// </summary>
    private double iopv_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Iopv {
      get { return iopv_; }
      set {
        iopv_ = value;
      }
    }

    /// <summary>Field number for the "pre_close" field.</summary>
    public const int PreCloseFieldNumber = 9;
    private double preClose_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double PreClose {
      get { return preClose_; }
      set {
        preClose_ = value;
      }
    }

    /// <summary>Field number for the "last_price" field.</summary>
    public const int LastPriceFieldNumber = 10;
    private double lastPrice_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double LastPrice {
      get { return lastPrice_; }
      set {
        lastPrice_ = value;
      }
    }

    /// <summary>Field number for the "open_price" field.</summary>
    public const int OpenPriceFieldNumber = 11;
    private double openPrice_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double OpenPrice {
      get { return openPrice_; }
      set {
        openPrice_ = value;
      }
    }

    /// <summary>Field number for the "close_price" field.</summary>
    public const int ClosePriceFieldNumber = 12;
    private double closePrice_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double ClosePrice {
      get { return closePrice_; }
      set {
        closePrice_ = value;
      }
    }

    /// <summary>Field number for the "highest_price" field.</summary>
    public const int HighestPriceFieldNumber = 13;
    private double highestPrice_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double HighestPrice {
      get { return highestPrice_; }
      set {
        highestPrice_ = value;
      }
    }

    /// <summary>Field number for the "lowest_price" field.</summary>
    public const int LowestPriceFieldNumber = 14;
    private double lowestPrice_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double LowestPrice {
      get { return lowestPrice_; }
      set {
        lowestPrice_ = value;
      }
    }

    /// <summary>Field number for the "traded_volume" field.</summary>
    public const int TradedVolumeFieldNumber = 15;
    /// <summary>
    /// The only field numbered 1 to 15 that is a signed 64-bit varint rather than a double. Its tag
    /// is (15 &lt;&lt; 3) | 0 = 120, and its encoded length depends on the value, so CalculateSize
    /// calls ComputeInt64Size instead of adding a constant. A negative value takes the full ten
    /// varint bytes.
    /// </summary>
    private long tradedVolume_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long TradedVolume {
      get { return tradedVolume_; }
      set {
        tradedVolume_ = value;
      }
    }

    /// <summary>Field number for the "turnover" field.</summary>
    public const int TurnoverFieldNumber = 16;
    /// <summary>
    /// Field 16 is the first whose tag no longer fits in one byte. (16 &lt;&lt; 3) | 1 = 129
    /// exceeds 127, so its varint takes the two bytes 129 and 1, and from here on CalculateSize
    /// charges 2 + 8 per double.
    /// </summary>
    private double turnover_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Turnover {
      get { return turnover_; }
      set {
        turnover_ = value;
      }
    }

    /// <summary>Field number for the "upper_limit_price" field.</summary>
    public const int UpperLimitPriceFieldNumber = 17;
    /// <summary>
    /// Fields 17 and 18 hold two limit prices. Nothing here keeps UpperLimitPrice above
    /// LowerLimitPrice or keeps either one nonnegative, so the message carries whatever the sender
    /// set.
    /// </summary>
    private double upperLimitPrice_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double UpperLimitPrice {
      get { return upperLimitPrice_; }
      set {
        upperLimitPrice_ = value;
      }
    }

    /// <summary>Field number for the "lower_limit_price" field.</summary>
    public const int LowerLimitPriceFieldNumber = 18;
    private double lowerLimitPrice_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double LowerLimitPrice {
      get { return lowerLimitPrice_; }
      set {
        lowerLimitPrice_ = value;
      }
    }

    /// <summary>Field number for the "ask_price1" field.</summary>
    public const int AskPrice1FieldNumber = 19;
    /// <summary>
    /// First of ten ask price levels, fields 19 through 28, each an independent double. No ordering
    /// between levels is enforced. A level that was not filled reads 0.0, because zeros are never
    /// sent. Field 19 gives tag 153, which is written as the bytes 153 and 1.
    /// </summary>
    private double askPrice1_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double AskPrice1 {
      get { return askPrice1_; }
      set {
        askPrice1_ = value;
      }
    }

    /// <summary>Field number for the "ask_price2" field.</summary>
    public const int AskPrice2FieldNumber = 20;
    private double askPrice2_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double AskPrice2 {
      get { return askPrice2_; }
      set {
        askPrice2_ = value;
      }
    }

    /// <summary>Field number for the "ask_price3" field.</summary>
    public const int AskPrice3FieldNumber = 21;
    private double askPrice3_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double AskPrice3 {
      get { return askPrice3_; }
      set {
        askPrice3_ = value;
      }
    }

    /// <summary>Field number for the "ask_price4" field.</summary>
    public const int AskPrice4FieldNumber = 22;
    private double askPrice4_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double AskPrice4 {
      get { return askPrice4_; }
      set {
        askPrice4_ = value;
      }
    }

    /// <summary>Field number for the "ask_price5" field.</summary>
    public const int AskPrice5FieldNumber = 23;
    private double askPrice5_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double AskPrice5 {
      get { return askPrice5_; }
      set {
        askPrice5_ = value;
      }
    }

    /// <summary>Field number for the "ask_price6" field.</summary>
    public const int AskPrice6FieldNumber = 24;
    private double askPrice6_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double AskPrice6 {
      get { return askPrice6_; }
      set {
        askPrice6_ = value;
      }
    }

    /// <summary>Field number for the "ask_price7" field.</summary>
    public const int AskPrice7FieldNumber = 25;
    private double askPrice7_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double AskPrice7 {
      get { return askPrice7_; }
      set {
        askPrice7_ = value;
      }
    }

    /// <summary>Field number for the "ask_price8" field.</summary>
    public const int AskPrice8FieldNumber = 26;
    private double askPrice8_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double AskPrice8 {
      get { return askPrice8_; }
      set {
        askPrice8_ = value;
      }
    }

    /// <summary>Field number for the "ask_price9" field.</summary>
    public const int AskPrice9FieldNumber = 27;
    private double askPrice9_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double AskPrice9 {
      get { return askPrice9_; }
      set {
        askPrice9_ = value;
      }
    }

    /// <summary>Field number for the "ask_price10" field.</summary>
    public const int AskPrice10FieldNumber = 28;
    private double askPrice10_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double AskPrice10 {
      get { return askPrice10_; }
      set {
        askPrice10_ = value;
      }
    }

    /// <summary>Field number for the "bid_price1" field.</summary>
    public const int BidPrice1FieldNumber = 29;
    /// <summary>
    /// Bid price levels occupy fields 29 through 38, directly after the ask levels, so each bid
    /// level's field number is its ask counterpart plus 10. For example, BidPrice1 is 19 + 10 = 29,
    /// with tag (29 &lt;&lt; 3) | 1 = 233.
    /// </summary>
    private double bidPrice1_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double BidPrice1 {
      get { return bidPrice1_; }
      set {
        bidPrice1_ = value;
      }
    }

    /// <summary>Field number for the "bid_price2" field.</summary>
    public const int BidPrice2FieldNumber = 30;
    private double bidPrice2_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double BidPrice2 {
      get { return bidPrice2_; }
      set {
        bidPrice2_ = value;
      }
    }

    /// <summary>Field number for the "bid_price3" field.</summary>
    public const int BidPrice3FieldNumber = 31;
    private double bidPrice3_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double BidPrice3 {
      get { return bidPrice3_; }
      set {
        bidPrice3_ = value;
      }
    }

    /// <summary>Field number for the "bid_price4" field.</summary>
    public const int BidPrice4FieldNumber = 32;
    /// <summary>
    /// Field 32 crosses another tag boundary. (32 &lt;&lt; 3) | 1 = 257 needs a second varint byte
    /// of 2, so WriteTo emits 129 and 2 for it.
    /// </summary>
    private double bidPrice4_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double BidPrice4 {
      get { return bidPrice4_; }
      set {
        bidPrice4_ = value;
      }
    }

    /// <summary>Field number for the "bid_price5" field.</summary>
    public const int BidPrice5FieldNumber = 33;
    private double bidPrice5_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double BidPrice5 {
      get { return bidPrice5_; }
      set {
        bidPrice5_ = value;
      }
    }

    /// <summary>Field number for the "bid_price6" field.</summary>
    public const int BidPrice6FieldNumber = 34;
    private double bidPrice6_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double BidPrice6 {
      get { return bidPrice6_; }
      set {
        bidPrice6_ = value;
      }
    }

    /// <summary>Field number for the "bid_price7" field.</summary>
    public const int BidPrice7FieldNumber = 35;
    private double bidPrice7_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double BidPrice7 {
      get { return bidPrice7_; }
      set {
        bidPrice7_ = value;
      }
    }

    /// <summary>Field number for the "bid_price8" field.</summary>
    public const int BidPrice8FieldNumber = 36;
    private double bidPrice8_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double BidPrice8 {
      get { return bidPrice8_; }
      set {
        bidPrice8_ = value;
      }
    }

    /// <summary>Field number for the "bid_price9" field.</summary>
    public const int BidPrice9FieldNumber = 37;
    private double bidPrice9_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double BidPrice9 {
      get { return bidPrice9_; }
      set {
        bidPrice9_ = value;
      }
    }

    /// <summary>Field number for the "bid_price10" field.</summary>
    public const int BidPrice10FieldNumber = 38;
    private double bidPrice10_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double BidPrice10 {
      get { return bidPrice10_; }
      set {
        bidPrice10_ = value;
      }
    }

    /// <summary>Field number for the "ask_size1" field.</summary>
    public const int AskSize1FieldNumber = 39;
    /// <summary>
    /// Sizes are stored as doubles, unlike the two int64 volume fields, so they can hold fractional
    /// quantities. Ask sizes take fields 39 through 48, numbered in the same order as AskPrice1 to
    /// AskPrice10.
    /// </summary>
    private double askSize1_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double AskSize1 {
      get { return askSize1_; }
      set {
        askSize1_ = value;
      }
    }

    /// <summary>Field number for the "ask_size2" field.</summary>
    public const int AskSize2FieldNumber = 40;
    private double askSize2_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double AskSize2 {
      get { return askSize2_; }
      set {
        askSize2_ = value;
      }
    }

    /// <summary>Field number for the "ask_size3" field.</summary>
    public const int AskSize3FieldNumber = 41;
    private double askSize3_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double AskSize3 {
      get { return askSize3_; }
      set {
        askSize3_ = value;
      }
    }

    /// <summary>Field number for the "ask_size4" field.</summary>
    public const int AskSize4FieldNumber = 42;
    private double askSize4_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double AskSize4 {
      get { return askSize4_; }
      set {
        askSize4_ = value;
      }
    }

    /// <summary>Field number for the "ask_size5" field.</summary>
    public const int AskSize5FieldNumber = 43;
    private double askSize5_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double AskSize5 {
      get { return askSize5_; }
      set {
        askSize5_ = value;
      }
    }

    /// <summary>Field number for the "ask_size6" field.</summary>
    public const int AskSize6FieldNumber = 44;
    private double askSize6_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double AskSize6 {
      get { return askSize6_; }
      set {
        askSize6_ = value;
      }
    }

    /// <summary>Field number for the "ask_size7" field.</summary>
    public const int AskSize7FieldNumber = 45;
    private double askSize7_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double AskSize7 {
      get { return askSize7_; }
      set {
        askSize7_ = value;
      }
    }

    /// <summary>Field number for the "ask_size8" field.</summary>
    public const int AskSize8FieldNumber = 46;
    private double askSize8_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double AskSize8 {
      get { return askSize8_; }
      set {
        askSize8_ = value;
      }
    }

    /// <summary>Field number for the "ask_size9" field.</summary>
    public const int AskSize9FieldNumber = 47;
    private double askSize9_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double AskSize9 {
      get { return askSize9_; }
      set {
        askSize9_ = value;
      }
    }

    /// <summary>Field number for the "ask_size10" field.</summary>
    public const int AskSize10FieldNumber = 48;
    private double askSize10_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double AskSize10 {
      get { return askSize10_; }
      set {
        askSize10_ = value;
      }
    }

    /// <summary>Field number for the "bid_size1" field.</summary>
    public const int BidSize1FieldNumber = 49;
    /// <summary>
    /// Bid sizes take fields 49 through 58. Because only nonzero sizes are sent, a receiver sees
    /// 0.0 both for a level that is empty and for one the sender never filled.
    /// </summary>
    private double bidSize1_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double BidSize1 {
      get { return bidSize1_; }
      set {
        bidSize1_ = value;
      }
    }

    /// <summary>Field number for the "bid_size2" field.</summary>
    public const int BidSize2FieldNumber = 50;
    private double bidSize2_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double BidSize2 {
      get { return bidSize2_; }
      set {
        bidSize2_ = value;
      }
    }

    /// <summary>Field number for the "bid_size3" field.</summary>
    public const int BidSize3FieldNumber = 51;
    private double bidSize3_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double BidSize3 {
      get { return bidSize3_; }
      set {
        bidSize3_ = value;
      }
    }

    /// <summary>Field number for the "bid_size4" field.</summary>
    public const int BidSize4FieldNumber = 52;
    private double bidSize4_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double BidSize4 {
      get { return bidSize4_; }
      set {
        bidSize4_ = value;
      }
    }

    /// <summary>Field number for the "bid_size5" field.</summary>
    public const int BidSize5FieldNumber = 53;
    private double bidSize5_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double BidSize5 {
      get { return bidSize5_; }
      set {
        bidSize5_ = value;
      }
    }

    /// <summary>Field number for the "bid_size6" field.</summary>
    public const int BidSize6FieldNumber = 54;
    private double bidSize6_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double BidSize6 {
      get { return bidSize6_; }
      set {
        bidSize6_ = value;
      }
    }

    /// <summary>Field number for the "bid_size7" field.</summary>
    public const int BidSize7FieldNumber = 55;
    private double bidSize7_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double BidSize7 {
      get { return bidSize7_; }
      set {
        bidSize7_ = value;
      }
    }

    /// <summary>Field number for the "bid_size8" field.</summary>
    public const int BidSize8FieldNumber = 56;
    private double bidSize8_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double BidSize8 {
      get { return bidSize8_; }
      set {
        bidSize8_ = value;
      }
    }

    /// <summary>Field number for the "bid_size9" field.</summary>
    public const int BidSize9FieldNumber = 57;
    private double bidSize9_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double BidSize9 {
      get { return bidSize9_; }
      set {
        bidSize9_ = value;
      }
    }

    /// <summary>Field number for the "bid_size10" field.</summary>
    public const int BidSize10FieldNumber = 58;
    private double bidSize10_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double BidSize10 {
      get { return bidSize10_; }
      set {
        bidSize10_ = value;
      }
    }

    /// <summary>Field number for the "pre_settle_price" field.</summary>
    public const int PreSettlePriceFieldNumber = 59;
    /// <summary>
    /// Fields 59 to 61 are further doubles with the same layout of a two-byte tag and an eight-byte
    /// value; each costs 10 bytes when nonzero.
    /// </summary>
    private double preSettlePrice_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double PreSettlePrice {
      get { return preSettlePrice_; }
      set {
        preSettlePrice_ = value;
      }
    }

    /// <summary>Field number for the "setttle_price" field.</summary>
    public const int SetttlePriceFieldNumber = 60;
    private double setttlePrice_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double SetttlePrice {
      get { return setttlePrice_; }
      set {
        setttlePrice_ = value;
      }
    }

    /// <summary>Field number for the "open_interest" field.</summary>
    public const int OpenInterestFieldNumber = 61;
    private double openInterest_;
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
    /// The three time values are plain strings rather than numeric timestamps, and nothing here
    /// parses or checks their format. Field 62 with wire type 2 gives tag 498, which is written as
    /// the bytes 242 and 3.
    /// </summary>
    private string recvTime_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string RecvTime {
      get { return recvTime_; }
      set {
        recvTime_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "send_time" field.</summary>
    public const int SendTimeFieldNumber = 63;
    private string sendTime_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string SendTime {
      get { return sendTime_; }
      set {
        sendTime_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "time" field.</summary>
    public const int TimeFieldNumber = 64;
    private string time_ = "";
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
    /// Enum field 65 is sent as a varint of its underlying int, with tag (65 &lt;&lt; 3) | 0 = 520
    /// and bytes 136 and 4. It starts at numeric 0, which is exactly the value every method treats
    /// as unset, so a default SecurityType never reaches the wire.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.SecurityType securityType_ = 0;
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
    /// Unlike SecurityType, this field starts at the named member Preopen. WriteTo, CalculateSize,
    /// GetHashCode and MergeFrom(Quotation2Farmer) all test it against numeric 0, not against that
    /// member, when deciding whether it is set.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.ExchangeStatus exchangeStatus_ = global::com.cytatix.jalratra.common.netcomm.proto.ExchangeStatus.Preopen;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.ExchangeStatus ExchangeStatus {
      get { return exchangeStatus_; }
      set {
        exchangeStatus_ = value;
      }
    }

    /// <summary>Field number for the "acc_traded_volume" field.</summary>
    public const int AccTradedVolumeFieldNumber = 67;
    /// <summary>
    /// Second int64 varint field, number 67, with tag (67 &lt;&lt; 3) | 0 = 536 and bytes 152 and
    /// 4. Like TradedVolume, its size depends on the value.
    /// </summary>
    private long accTradedVolume_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long AccTradedVolume {
      get { return accTradedVolume_; }
      set {
        accTradedVolume_ = value;
      }
    }

    /// <summary>Field number for the "acc_turnover" field.</summary>
    public const int AccTurnoverFieldNumber = 68;
    /// <summary>
    /// Highest field number, 68. Its tag (68 &lt;&lt; 3) | 1 = 545 is the last case the parser
    /// matches, and the value is written last, just before any unknown fields.
    /// </summary>
    private double accTurnover_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double AccTurnover {
      get { return accTurnover_; }
      set {
        accTurnover_ = value;
      }
    }

    /// <summary>
    /// The as cast turns null and any argument of another type into null, which the typed overload
    /// answers with false.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Quotation2Farmer);
    }

    /// <summary>
    /// Compares the fields in field-number order and stops at the first difference. The reference
    /// check makes x.Equals(x) true without walking all 68 fields.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Quotation2Farmer other) {
      // The null check comes first, so the field comparisons below never run against a missing
      // message.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Strings compare by value through the string != operator, so two distinct string objects
      // holding the same characters count as equal.
      if (Symbol != other.Symbol) return false;
      if (Name != other.Name) return false;
      if (Market != other.Market) return false;
      if (Source != other.Source) return false;
      if (Suspended != other.Suspended) return false;
      if (Status != other.Status) return false;
      if (Category != other.Category) return false;
      // Doubles are compared by bit pattern rather than with ==. As a result, a NaN equals a NaN
      // with the same bits, which keeps Equals reflexive, and 0.0 differs from -0.0.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Iopv, other.Iopv)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(PreClose, other.PreClose)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(LastPrice, other.LastPrice)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(OpenPrice, other.OpenPrice)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(ClosePrice, other.ClosePrice)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(HighestPrice, other.HighestPrice)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(LowestPrice, other.LowestPrice)) return false;
      // Integral and enum fields use plain != because they have no NaN or signed-zero cases.
      if (TradedVolume != other.TradedVolume) return false;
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
      if (SecurityType != other.SecurityType) return false;
      if (ExchangeStatus != other.ExchangeStatus) return false;
      if (AccTradedVolume != other.AccTradedVolume) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(AccTurnover, other.AccTurnover)) return false;
      // Unknown fields take part in equality, so two messages with identical known fields still
      // differ if one carries an extra unrecognised tag. Static object.Equals handles the cases
      // where one or both sets are null.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts from 1 and XORs in the hash of each field that differs from its default, so
      // default-valued fields leave the result unchanged. Because XOR cancels, two fields with the
      // same nonzero value contribute nothing together. For example, AskPrice1 = BidPrice1 = 10.5
      // hashes the same as leaving both at 0.
      int hash = 1;
      if (Symbol.Length != 0) hash ^= Symbol.GetHashCode();
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (Market.Length != 0) hash ^= Market.GetHashCode();
      if (Source.Length != 0) hash ^= Source.GetHashCode();
      if (Suspended != false) hash ^= Suspended.GetHashCode();
      if (Status.Length != 0) hash ^= Status.GetHashCode();
      if (Category.Length != 0) hash ^= Category.GetHashCode();
      // A double is skipped when it compares == 0D, and -0.0 == 0.0 is true, so -0.0 hashes like
      // an unset field. Equals still tells 0.0 and -0.0 apart; that stays consistent because
      // unequal values may share a hash.
      if (Iopv != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Iopv);
      if (PreClose != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(PreClose);
      if (LastPrice != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(LastPrice);
      if (OpenPrice != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(OpenPrice);
      if (ClosePrice != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(ClosePrice);
      if (HighestPrice != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(HighestPrice);
      if (LowestPrice != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(LowestPrice);
      if (TradedVolume != 0L) hash ^= TradedVolume.GetHashCode();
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
      if (SecurityType != 0) hash ^= SecurityType.GetHashCode();
      if (ExchangeStatus != 0) hash ^= ExchangeStatus.GetHashCode();
      if (AccTradedVolume != 0L) hash ^= AccTradedVolume.GetHashCode();
      if (AccTurnover != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(AccTurnover);
      // Unknown fields are mixed in last, matching their role in Equals, so messages that are
      // equal also hash equally.
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON through the library's diagnostic formatter for logs and
      // debugging. It is separate from the binary encoding that WriteTo produces.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes every field that differs from its default as a raw tag followed by its value, in
    /// ascending field-number order, and then appends unknown fields. WriteRawTag takes the tag's
    /// precomputed varint bytes, so each literal must equal (field &lt;&lt; 3) | wireType in varint
    /// form and must match a case in MergeFrom(CodedInputStream).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // A zero-length Symbol is not written, so the reader sees no difference between an empty
      // symbol and one that was never set.
      if (Symbol.Length != 0) {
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
      // The bool goes out with varint wire type: tag 40, then a single byte for true.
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
      // A double is written only when it compares unequal to 0D. NaN compares unequal to
      // everything and is therefore written. -0.0 equals 0D and is dropped, so it arrives at the
      // receiver as +0.0.
      if (Iopv != 0D) {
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
      // WriteInt64 emits a plain varint. For example, 100 takes one byte and 1000 takes two,
      // because 1000 needs 10 bits, which is two 7-bit groups.
      if (TradedVolume != 0L) {
        output.WriteRawTag(120);
        output.WriteInt64(TradedVolume);
      }
      if (Turnover != 0D) {
        // 129 and 1 are the varint of 129 = (16 << 3) | 1. The first byte carries the low seven
        // bits (1) plus the continuation bit (1 + 128 = 129), and the second carries 129 >> 7 = 1.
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
        // Field 32 gives (32 << 3) | 1 = 257. Its low seven bits are 1, so the first byte is 1 +
        // 128 = 129, and 257 >> 7 = 2 gives the second byte.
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
        // Field 48 gives 385 = 3 × 128 + 1, hence the bytes 129 and 3. The second byte goes up by
        // one each time the field number passes another multiple of 16.
        output.WriteRawTag(129, 3);
        output.WriteDouble(AskSize10);
      }
      if (BidSize1 != 0D) {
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
        // RecvTime uses wire type 2 (length-delimited), so its tag 498 ends in 2 rather than 1.
        // The low bits 114 plus 128 give 242, followed by 498 >> 7 = 3. WriteString then writes
        // the UTF-8 byte length and the bytes.
        output.WriteRawTag(242, 3);
        output.WriteString(RecvTime);
      }
      if (SendTime.Length != 0) {
        output.WriteRawTag(250, 3);
        output.WriteString(SendTime);
      }
      if (Time.Length != 0) {
        // Field 64 starts the next tag group: 514 = 4 × 128 + 2, written as the bytes 130 and 4.
        output.WriteRawTag(130, 4);
        output.WriteString(Time);
      }
      if (SecurityType != 0) {
        // Enums go out as their underlying int through WriteEnum. The test is against numeric 0,
        // so whether a freshly constructed message writes ExchangeStatus depends on the numeric
        // value of Preopen.
        output.WriteRawTag(136, 4);
        output.WriteEnum((int) SecurityType);
      }
      if (ExchangeStatus != 0) {
        output.WriteRawTag(144, 4);
        output.WriteEnum((int) ExchangeStatus);
      }
      if (AccTradedVolume != 0L) {
        output.WriteRawTag(152, 4);
        output.WriteInt64(AccTradedVolume);
      }
      if (AccTurnover != 0D) {
        output.WriteRawTag(161, 4);
        output.WriteDouble(AccTurnover);
      }
      if (_unknownFields != null) {
        // Unknown fields are written after every known field. Tags this type did not understand
        // are therefore passed on, though their position relative to known fields can differ from
        // the input.
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Predicts the exact number of bytes WriteTo will emit, using the same per-field conditions.
      // Callers such as ToByteArray and length-prefixed writes use this count, so a field added to
      // WriteTo but not here, or given a different tag width, makes the two disagree.
      int size = 0;
      if (Symbol.Length != 0) {
        // A string costs one tag byte plus ComputeStringSize, which counts the length prefix and
        // the UTF-8 bytes. For example, a five-character ASCII Symbol costs 1 + 1 + 5 = 7 bytes.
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
        // One tag byte plus one byte for the encoded true.
        size += 1 + 1;
      }
      if (Status.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Status);
      }
      if (Category.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Category);
      }
      if (Iopv != 0D) {
        // Fixed 64-bit encoding: one tag byte and always eight value bytes, whatever the double
        // holds. For example, Iopv = 1.5 costs 9 bytes.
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
      if (TradedVolume != 0L) {
        // A varint's length depends on the value, so the library computes it; a negative
        // TradedVolume costs the full ten bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(TradedVolume);
      }
      if (Turnover != 0D) {
        // From field 16 onward the tag needs two bytes, so each double costs 2 + 8 = 10. A message
        // with all ten ask and ten bid prices set spends 200 bytes on them.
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
        // Two-byte tag plus length prefix and content. For example, a 23-character ASCII time
        // string costs 2 + 1 + 23 = 26 bytes.
        size += 2 + pb::CodedOutputStream.ComputeStringSize(RecvTime);
      }
      if (SendTime.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(SendTime);
      }
      if (Time.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Time);
      }
      if (SecurityType != 0) {
        // An enum's size follows the varint of its int value; a negative value counts as ten
        // bytes, matching what WriteEnum emits.
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) SecurityType);
      }
      if (ExchangeStatus != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) ExchangeStatus);
      }
      if (AccTradedVolume != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(AccTradedVolume);
      }
      if (AccTurnover != 0D) {
        size += 2 + 8;
      }
      if (_unknownFields != null) {
        // Unknown fields must be counted because WriteTo appends them after the known ones.
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Quotation2Farmer other) {
      if (other == null) {
        return;
      }
      if (other.Symbol.Length != 0) {
        // Strings are copied through the property setter. The other message's strings are never
        // null, so the setter's check does not fire here.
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
      // Only true carries over. For example, this.Suspended = true merged with other.Suspended =
      // false stays true.
      if (other.Suspended != false) {
        Suspended = other.Suspended;
      }
      if (other.Status.Length != 0) {
        Status = other.Status;
      }
      if (other.Category.Length != 0) {
        Category = other.Category;
      }
      // A double copies only when it is not 0D, so the other message's -0.0 does not overwrite the
      // local value, while NaN does.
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
      if (other.TradedVolume != 0L) {
        TradedVolume = other.TradedVolume;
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
      if (other.RecvTime.Length != 0) {
        RecvTime = other.RecvTime;
      }
      if (other.SendTime.Length != 0) {
        SendTime = other.SendTime;
      }
      if (other.Time.Length != 0) {
        Time = other.Time;
      }
      // Enums copy when their numeric value is nonzero, the same test that WriteTo uses.
      if (other.SecurityType != 0) {
        SecurityType = other.SecurityType;
      }
      if (other.ExchangeStatus != 0) {
        ExchangeStatus = other.ExchangeStatus;
      }
      if (other.AccTradedVolume != 0L) {
        AccTradedVolume = other.AccTradedVolume;
      }
      if (other.AccTurnover != 0D) {
        AccTurnover = other.AccTurnover;
      }
      // Unknown fields from both sides are combined rather than replaced, so tags that neither
      // side understands accumulate across merges.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
      // The case labels are full decoded tag values, (field << 3) | wireType, not the raw bytes
      // WriteTo emits. For example, Turnover's bytes 129 and 1 decode to 129, which matches case
      // 129.
      switch(tag) {
          // Any tag not listed is stored with its data in the unknown-field set, including a known
          // field number arriving with an unexpected wire type. For example, Iopv sent as a varint
          // has tag 64 instead of 65; Iopv stays unchanged and the value goes to _unknownFields.
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // ReadString decodes a length-prefixed UTF-8 value, and assigning it through Symbol
            // keeps the non-null rule.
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
            // ReadBool reads a varint and treats any nonzero value as true.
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
            // Tag 65 means field 8 with wire type 1; ReadDouble consumes exactly eight
            // little-endian bytes.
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
            // Tag 120 = (15 << 3) | 0. The varint is read back as a signed 64-bit value, so a
            // ten-byte negative regains its sign.
            TradedVolume = input.ReadInt64();
            break;
          }
          // First two-byte tag. Turnover's bytes decode to 129, which the switch sees as a single
          // number.
          case 129: {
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
          // BidPrice4 uses tag 257 = (32 << 3) | 1, the first tag above 256.
          case 257: {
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
          // Wire type 2 again: 498 = (62 << 3) | 2, so RecvTime is read as a length-prefixed
          // string.
          case 498: {
            RecvTime = input.ReadString();
            break;
          }
          case 506: {
            SendTime = input.ReadString();
            break;
          }
          case 514: {
            Time = input.ReadString();
            break;
          }
          // Enums are cast straight into their backing fields without going through the property.
          // Any integer read is accepted, including one that matches no SecurityType member.
          case 520: {
            securityType_ = (global::com.cytatix.jalratra.common.netcomm.proto.SecurityType) input.ReadEnum();
            break;
          }
          // If no ExchangeStatus tag arrives, the field keeps whatever it held before, which for a
          // fresh parser-built instance is Preopen.
          case 528: {
            exchangeStatus_ = (global::com.cytatix.jalratra.common.netcomm.proto.ExchangeStatus) input.ReadEnum();
            break;
          }
          // AccTradedVolume uses tag 536 = (67 << 3) | 0 and is a signed varint like TradedVolume.
          case 536: {
            AccTradedVolume = input.ReadInt64();
            break;
          }
          // Highest known tag, 545 = (68 << 3) | 1. Any larger tag falls through to the default
          // branch.
          case 545: {
            AccTurnover = input.ReadDouble();
            break;
          }
        }
      }
    }

    /// <summary>
    /// The parser factory; its lambda supplies a fresh empty message for every parse, so parsed
    /// instances never share state through this parser.
    /// </summary>
    private static readonly pb::MessageParser<Quotation2Farmer> _parser = new pb::MessageParser<Quotation2Farmer>(() => new Quotation2Farmer());
  }

}

#endregion Designer generated code
