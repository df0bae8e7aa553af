/*
 * Defines two protobuf message classes that hold flat records of strings, enums, integers, a
 * double and a timestamp, and convert them to and from the protobuf binary wire format. In each
 * class WriteTo and CalculateSize must skip exactly the same default-valued fields, so that the
 * computed length matches the bytes actually written. MergeFrom(CodedInputStream) reads back the
 * same wire tags that WriteTo emits. An UnknownFieldSet keeps any tag a class does not handle, so
 * those bytes survive a read-then-write round trip. Each class finds its reflection descriptor by
 * position in ModelsReflection.Descriptor.MessageTypes, and its static Parser builds an empty
 * instance and fills it through MergeFrom.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GALRETRA.APPOINT.Proto {

#region Messages

/// <summary>
/// 股票预约申报
/// </summary>
public sealed class AppointStock : pb::IMessage<AppointStock> {
    /// <summary>
    /// Shared parser whose factory makes a blank message; the protobuf runtime then fills it by
    /// calling MergeFrom(CodedInputStream), so parsing never reuses an earlier instance.
    /// </summary>
    private static readonly pb::MessageParser<AppointStock> _parser = new pb::MessageParser<AppointStock>(() => new AppointStock());
    /// <summary>
    /// Stays null until the stream delivers a tag this class does not handle; Equals, GetHashCode,
    /// WriteTo and CalculateSize all allow for null here.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>
    /// DebuggerNonUserCode makes the debugger treat these members as library code, so stepping
    /// passes over them.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<AppointStock> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
        // The descriptor is chosen by its position in the file's message list, so this index must
        // match this message's place in that list; a wrong index silently returns another
        // message's metadata.
        get { return global::GALRETRA.APPOINT.Proto.ModelsReflection.Descriptor.MessageTypes[6]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AppointStock() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AppointStock(AppointStock other) : this() {
        symbol_ = other.symbol_;
        symbolName_ = other.symbolName_;
        exchange_ = other.exchange_;
        aPType_ = other.aPType_;
        appointType_ = other.appointType_;
        quantity_ = other.quantity_;
        expire_ = other.expire_;
        rate_ = other.rate_;
        updateTime_ = other.updateTime_;
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AppointStock Clone() {
        return new AppointStock(this);
    }

    /// <summary>Field number for the "symbol" field.</summary>
    public const int SymbolFieldNumber = 1;
    /// <summary>
    /// Starts as empty rather than null, and the setter rejects null, so the Length checks in the
    /// methods below can never hit a null string.
    /// </summary>
    private string symbol_ = "";
    /// <summary>
    /// 股票代码
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Symbol {
        get { return symbol_; }
        set {
            // ProtoPreconditions.CheckNotNull throws ArgumentNullException on null, so a caller
            // clears this field by assigning the empty string.
            symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
    }

    /// <summary>Field number for the "symbolName" field.</summary>
    public const int SymbolNameFieldNumber = 2;
    private string symbolName_ = "";
    /// <summary>
    /// 股票名称
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string SymbolName {
        get { return symbolName_; }
        set {
            symbolName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
    }

    /// <summary>Field number for the "exchange" field.</summary>
    public const int ExchangeFieldNumber = 3;
    /// <summary>
    /// Zero is the enum default and counts as unset: WriteTo does not write it, CalculateSize does
    /// not count it, and MergeFrom does not copy it.
    /// </summary>
    private global::GALRETRA.APPOINT.Proto.Exchange exchange_ = 0;
    /// <summary>
    /// 市场
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GALRETRA.APPOINT.Proto.Exchange Exchange {
        get { return exchange_; }
        set {
            // Any integer cast to the enum is accepted, including values with no named member, and
            // the stream parser below can store such values too.
            exchange_ = value;
        }
    }

    /// <summary>Field number for the "APType" field.</summary>
    public const int APTypeFieldNumber = 4;
    private global::GALRETRA.APPOINT.Proto.APType aPType_ = 0;
    /// <summary>
    /// 申报类型
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GALRETRA.APPOINT.Proto.APType APType {
        get { return aPType_; }
        set {
            aPType_ = value;
        }
    }

    /// <summary>Field number for the "appointType" field.</summary>
    public const int AppointTypeFieldNumber = 5;
    private string appointType_ = "";
    /// <summary>
    /// 预约方式
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string AppointType {
        get { return appointType_; }
        set {
            appointType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
    }

    /// <summary>Field number for the "quantity" field.</summary>
    public const int QuantityFieldNumber = 6;
    /// <summary>
    /// Negative values are allowed, but as an int32 varint each one takes ten bytes on the wire,
    /// while 1 to 127 take one byte.
    /// </summary>
    private int quantity_ = 0;
    /// <summary>
    /// 申报数量（数量型）
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Quantity {
        get { return quantity_; }
        set {
            quantity_ = value;
        }
    }

    /// <summary>Field number for the "expire" field.</summary>
    public const int ExpireFieldNumber = 7;
    private string expire_ = "";
    /// <summary>
    /// 有效期
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Expire {
        get { return expire_; }
        set {
            expire_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
    }

    /// <summary>Field number for the "rate" field.</summary>
    public const int RateFieldNumber = 8;
    private string rate_ = "";
    /// <summary>
    /// 价格申报（价格型）
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Rate {
        get { return rate_; }
        set {
            rate_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
    }

    /// <summary>Field number for the "updateTime" field.</summary>
    public const int UpdateTimeFieldNumber = 9;
    private long updateTime_ = 0L;
    /// <summary>
    /// 更新时间
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long UpdateTime {
        get { return updateTime_; }
        set {
            updateTime_ = value;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
        // The as cast yields null for any other type, and the typed overload returns false for
        // null, so a message never equals an object of another class.
        return Equals(other as AppointStock);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AppointStock other) {
        if (ReferenceEquals(other, null)) {
            return false;
        }
        if (ReferenceEquals(other, this)) {
            return true;
        }
        // Strings are compared by value, so two separately built messages with the same contents
        // are equal; the order of checks only decides how early a mismatch returns.
        if (Symbol != other.Symbol) return false;
        if (SymbolName != other.SymbolName) return false;
        if (Exchange != other.Exchange) return false;
        if (APType != other.APType) return false;
        if (AppointType != other.AppointType) return false;
        if (Quantity != other.Quantity) return false;
        if (Expire != other.Expire) return false;
        if (Rate != other.Rate) return false;
        if (UpdateTime != other.UpdateTime) return false;
        // When neither message has unknown fields both sides are null, and the static
        // object.Equals(null, null) returns true.
        return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
        // XORs the hashes of the non-default fields into a seed of 1, so an all-default message
        // hashes to 1 and equal messages get equal hashes. Because XOR cancels, two fields with
        // the same hash undo each other: Symbol and SymbolName both set to the same text leave the
        // result at 1.
        int hash = 1;
        if (Symbol.Length != 0) hash ^= Symbol.GetHashCode();
        if (SymbolName.Length != 0) hash ^= SymbolName.GetHashCode();
        if (Exchange != 0) hash ^= Exchange.GetHashCode();
        if (APType != 0) hash ^= APType.GetHashCode();
        if (AppointType.Length != 0) hash ^= AppointType.GetHashCode();
        if (Quantity != 0) hash ^= Quantity.GetHashCode();
        if (Expire.Length != 0) hash ^= Expire.GetHashCode();
        if (Rate.Length != 0) hash ^= Rate.GetHashCode();
        if (UpdateTime != 0L) hash ^= UpdateTime.GetHashCode();
        if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
        }
        return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
        // Renders the message as JSON through JsonFormatter.ToDiagnosticString, for logs and
        // debugging.
        return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
        // Fields are written in field-number order and only when non-default. Each tag is (field
        // number << 3) | wire type, so 10 = (1 << 3) | 2 marks field 1 as length-delimited.
        if (Symbol.Length != 0) {
            output.WriteRawTag(10);
            output.WriteString(Symbol);
        }
        if (SymbolName.Length != 0) {
            output.WriteRawTag(18);
            output.WriteString(SymbolName);
        }
        if (Exchange != 0) {
            // 24 = (3 << 3) | 0, which makes the enum field 3 a varint.
            output.WriteRawTag(24);
            output.WriteEnum((int) Exchange);
        }
        if (APType != 0) {
            output.WriteRawTag(32);
            output.WriteEnum((int) APType);
        }
        if (AppointType.Length != 0) {
            output.WriteRawTag(42);
            output.WriteString(AppointType);
        }
        if (Quantity != 0) {
            output.WriteRawTag(48);
            // 48 = (6 << 3) | 0, a varint whose length grows with the value, up to ten bytes for
            // negative numbers.
            output.WriteInt32(Quantity);
        }
        if (Expire.Length != 0) {
            output.WriteRawTag(58);
            output.WriteString(Expire);
        }
        if (Rate.Length != 0) {
            output.WriteRawTag(66);
            output.WriteString(Rate);
        }
        if (UpdateTime != 0L) {
            // 72 = (9 << 3) | 0, which makes the int64 field 9 a varint.
            output.WriteRawTag(72);
            output.WriteInt64(UpdateTime);
        }
        // Unknown fields go out after the known ones, so bytes this class could not interpret are
        // still passed on.
        if (_unknownFields != null) {
            _unknownFields.WriteTo(output);
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
        // Each field that WriteTo emits costs one tag byte, since every tag here is below 128,
        // plus its payload. ComputeStringSize counts the UTF-8 bytes and the length prefix, so
        // Symbol "AB" costs 1 + 1 + 2 = 4. Any condition changed here must also change in WriteTo.
        int size = 0;
        if (Symbol.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Symbol);
        }
        if (SymbolName.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(SymbolName);
        }
        if (Exchange != 0) {
            size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Exchange);
        }
        if (APType != 0) {
            size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) APType);
        }
        if (AppointType.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(AppointType);
        }
        if (Quantity != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(Quantity);
        }
        if (Expire.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Expire);
        }
        if (Rate.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Rate);
        }
        if (UpdateTime != 0L) {
            size += 1 + pb::CodedOutputStream.ComputeInt64Size(UpdateTime);
        }
        if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
        }
        return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AppointStock other) {
        // Merging from null does nothing.
        if (other == null) {
            return;
        }
        // Only non-default values overwrite, so a field that other holds at its default never
        // clears this one; for each field the last non-default value wins.
        if (other.Symbol.Length != 0) {
            Symbol = other.Symbol;
        }
        if (other.SymbolName.Length != 0) {
            SymbolName = other.SymbolName;
        }
        if (other.Exchange != 0) {
            Exchange = other.Exchange;
        }
        if (other.APType != 0) {
            APType = other.APType;
        }
        if (other.AppointType.Length != 0) {
            AppointType = other.AppointType;
        }
        if (other.Quantity != 0) {
            Quantity = other.Quantity;
        }
        if (other.Expire.Length != 0) {
            Expire = other.Expire;
        }
        if (other.Rate.Length != 0) {
            Rate = other.Rate;
        }
        if (other.UpdateTime != 0L) {
            UpdateTime = other.UpdateTime;
        }
        // The unknown fields of both messages are combined, not replaced.
        _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
        uint tag;
        // ReadTag returns 0 at the end of input, which ends the loop. If a tag repeats, each
        // occurrence overwrites the previous one, so the last value in the stream wins.
        while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
                // Any unhandled tag is kept as an unknown field, including a known field number
                // with an unexpected wire type: field 1 sent as a varint has tag 8 and lands here.
                default:
                    _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                    break;
                case 10: {
                    Symbol = input.ReadString();
                    break;
                }
                case 18: {
                    SymbolName = input.ReadString();
                    break;
                }
                case 24: {
                    // Writes the backing field directly with a cast, so an enum number from a
                    // sender with more members is stored unchanged rather than rejected.
                    exchange_ = (global::GALRETRA.APPOINT.Proto.Exchange) input.ReadEnum();
                    break;
                }
                case 32: {
                    aPType_ = (global::GALRETRA.APPOINT.Proto.APType) input.ReadEnum();
                    break;
                }
                case 42: {
                    AppointType = input.ReadString();
                    break;
                }
                case 48: {
                    Quantity = input.ReadInt32();
                    break;
                }
                case 58: {
                    Expire = input.ReadString();
                    break;
                }
                case 66: {
                    Rate = input.ReadString();
                    break;
                }
                case 72: {
                    UpdateTime = input.ReadInt64();
                    break;
                }
            }
        }
    }

}

/// <summary>
/// 指数预约申报
/// </summary>
public sealed class AppointBasket : pb::IMessage<AppointBasket> {
    /// <summary>
    /// Same role as the stock parser: a fresh AppointBasket for each parse.
    /// </summary>
    private static readonly pb::MessageParser<AppointBasket> _parser = new pb::MessageParser<AppointBasket>(() => new AppointBasket());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<AppointBasket> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
        // Uses the next position in the same descriptor list; it must match this message's place
        // in the file's message order.
        get { return global::GALRETRA.APPOINT.Proto.ModelsReflection.Descriptor.MessageTypes[7]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AppointBasket() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AppointBasket(AppointBasket other) : this() {
        basketName_ = other.basketName_;
        indexCode_ = other.indexCode_;
        indexName_ = other.indexName_;
        indexExchange_ = other.indexExchange_;
        quantity_ = other.quantity_;
        appointType_ = other.appointType_;
        expire_ = other.expire_;
        rate_ = other.rate_;
        marketValue_ = other.marketValue_;
        updateTime_ = other.updateTime_;
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AppointBasket Clone() {
        return new AppointBasket(this);
    }

    /// <summary>Field number for the "basketName" field.</summary>
    public const int BasketNameFieldNumber = 1;
    private string basketName_ = "";
    /// <summary>
    /// 篮子名字
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string BasketName {
        get { return basketName_; }
        set {
            basketName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
    }

    /// <summary>Field number for the "indexCode" field.</summary>
    public const int IndexCodeFieldNumber = 2;
    private string indexCode_ = "";
    /// <summary>
    /// 指数代码
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string IndexCode {
        get { return indexCode_; }
        set {
            indexCode_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
    }

    /// <summary>Field number for the "indexName" field.</summary>
    public const int IndexNameFieldNumber = 3;
    private string indexName_ = "";
    /// <summary>
    /// 指数名字
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string IndexName {
        get { return indexName_; }
        set {
            indexName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
    }

    /// <summary>Field number for the "indexExchange" field.</summary>
    public const int IndexExchangeFieldNumber = 4;
    /// <summary>
    /// Uses the same enum type as the stock message's Exchange, so the same rules hold: zero counts
    /// as unset and any integer is accepted.
    /// </summary>
    private global::GALRETRA.APPOINT.Proto.Exchange indexExchange_ = 0;
    /// <summary>
    /// 市场
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GALRETRA.APPOINT.Proto.Exchange IndexExchange {
        get { return indexExchange_; }
        set {
            indexExchange_ = value;
        }
    }

    /// <summary>Field number for the "quantity" field.</summary>
    public const int QuantityFieldNumber = 5;
    private int quantity_ = 0;
    /// <summary>
    /// 申报数量（数量型）
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Quantity {
        get { return quantity_; }
        set {
            quantity_ = value;
        }
    }

    /// <summary>Field number for the "appointType" field.</summary>
    public const int AppointTypeFieldNumber = 6;
    private string appointType_ = "";
    /// <summary>
    /// 预约方式
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string AppointType {
        get { return appointType_; }
        set {
            appointType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
    }

    /// <summary>Field number for the "expire" field.</summary>
    public const int ExpireFieldNumber = 7;
    private string expire_ = "";
    /// <summary>
    /// 有效期
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Expire {
        get { return expire_; }
        set {
            expire_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
    }

    /// <summary>Field number for the "rate" field.</summary>
    public const int RateFieldNumber = 8;
    private string rate_ = "";
    /// <summary>
    /// 价格申报（价格型）
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Rate {
        get { return rate_; }
        set {
            rate_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
    }

    /// <summary>Field number for the "marketValue" field.</summary>
    public const int MarketValueFieldNumber = 9;
    /// <summary>
    /// A double default of 0D counts as unset, and -0.0 does too, because -0.0 == 0D is true in C#.
    /// </summary>
    private double marketValue_ = 0D;
    /// <summary>
    /// 市场价格型 市场价值
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double MarketValue {
        get { return marketValue_; }
        set {
            marketValue_ = value;
        }
    }

    /// <summary>Field number for the "updateTime" field.</summary>
    public const int UpdateTimeFieldNumber = 10;
    private long updateTime_ = 0L;
    /// <summary>
    /// 更新时间
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long UpdateTime {
        get { return updateTime_; }
        set {
            updateTime_ = value;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
        return Equals(other as AppointBasket);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AppointBasket other) {
        if (ReferenceEquals(other, null)) {
            return false;
        }
        if (ReferenceEquals(other, this)) {
            return true;
        }
        if (BasketName != other.BasketName) return false;
        if (IndexCode != other.IndexCode) return false;
        if (IndexName != other.IndexName) return false;
        if (IndexExchange != other.IndexExchange) return false;
        if (Quantity != other.Quantity) return false;
        if (AppointType != other.AppointType) return false;
        if (Expire != other.Expire) return false;
        if (Rate != other.Rate) return false;
        // Bitwise comparison: a NaN equals the same NaN bit pattern, and 0.0 differs from -0.0,
        // both unlike ==. Only through this check does a -0.0 set by code differ from 0.0.
        if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(MarketValue, other.MarketValue)) return false;
        if (UpdateTime != other.UpdateTime) return false;
        return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
        int hash = 1;
        if (BasketName.Length != 0) hash ^= BasketName.GetHashCode();
        if (IndexCode.Length != 0) hash ^= IndexCode.GetHashCode();
        if (IndexName.Length != 0) hash ^= IndexName.GetHashCode();
        if (IndexExchange != 0) hash ^= IndexExchange.GetHashCode();
        if (Quantity != 0) hash ^= Quantity.GetHashCode();
        if (AppointType.Length != 0) hash ^= AppointType.GetHashCode();
        if (Expire.Length != 0) hash ^= Expire.GetHashCode();
        if (Rate.Length != 0) hash ^= Rate.GetHashCode();
        // Uses the bitwise hash to stay consistent with the bitwise Equals. NaN passes the != 0D
        // test and is hashed, while -0.0 fails it and adds nothing.
        if (MarketValue != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(MarketValue);
        if (UpdateTime != 0L) hash ^= UpdateTime.GetHashCode();
        if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
        }
        return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
        return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
        if (BasketName.Length != 0) {
            output.WriteRawTag(10);
            output.WriteString(BasketName);
        }
        if (IndexCode.Length != 0) {
            output.WriteRawTag(18);
            output.WriteString(IndexCode);
        }
        if (IndexName.Length != 0) {
            // 26 = (3 << 3) | 2, the length-delimited string field 3; field numbers here differ
            // from the stock message, so the two messages' tags do not match.
            output.WriteRawTag(26);
            output.WriteString(IndexName);
        }
        if (IndexExchange != 0) {
            output.WriteRawTag(32);
            output.WriteEnum((int) IndexExchange);
        }
        if (Quantity != 0) {
            output.WriteRawTag(40);
            output.WriteInt32(Quantity);
        }
        if (AppointType.Length != 0) {
            output.WriteRawTag(50);
            output.WriteString(AppointType);
        }
        if (Expire.Length != 0) {
            output.WriteRawTag(58);
            output.WriteString(Expire);
        }
        if (Rate.Length != 0) {
            output.WriteRawTag(66);
            output.WriteString(Rate);
        }
        if (MarketValue != 0D) {
            // 73 = (9 << 3) | 1, the fixed 64-bit wire type, so the double always takes exactly
            // eight bytes.
            output.WriteRawTag(73);
            output.WriteDouble(MarketValue);
        }
        if (UpdateTime != 0L) {
            // 80 = (10 << 3) | 0; field 10 still fits a one-byte tag because 80 is below 128.
            output.WriteRawTag(80);
            output.WriteInt64(UpdateTime);
        }
        if (_unknownFields != null) {
            _unknownFields.WriteTo(output);
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
        // Mirrors WriteTo field for field, with one tag byte each. A string IndexCode of "000300"
        // would add 1 + 1 + 6 = 8.
        int size = 0;
        if (BasketName.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(BasketName);
        }
        if (IndexCode.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(IndexCode);
        }
        if (IndexName.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(IndexName);
        }
        if (IndexExchange != 0) {
            size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) IndexExchange);
        }
        if (Quantity != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(Quantity);
        }
        if (AppointType.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(AppointType);
        }
        if (Expire.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Expire);
        }
        if (Rate.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Rate);
        }
        if (MarketValue != 0D) {
            // A fixed64 double is always the tag byte plus eight payload bytes, so no size call is
            // needed.
            size += 1 + 8;
        }
        if (UpdateTime != 0L) {
            size += 1 + pb::CodedOutputStream.ComputeInt64Size(UpdateTime);
        }
        if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
        }
        return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AppointBasket other) {
        if (other == null) {
            return;
        }
        if (other.BasketName.Length != 0) {
            BasketName = other.BasketName;
        }
        if (other.IndexCode.Length != 0) {
            IndexCode = other.IndexCode;
        }
        if (other.IndexName.Length != 0) {
            IndexName = other.IndexName;
        }
        if (other.IndexExchange != 0) {
            IndexExchange = other.IndexExchange;
        }
        if (other.Quantity != 0) {
            Quantity = other.Quantity;
        }
        if (other.AppointType.Length != 0) {
            AppointType = other.AppointType;
        }
        if (other.Expire.Length != 0) {
            Expire = other.Expire;
        }
        if (other.Rate.Length != 0) {
            Rate = other.Rate;
        }
        // The same != 0D test means a -0.0 in other is not copied, and the target keeps its value.
        if (other.MarketValue != 0D) {
            MarketValue = other.MarketValue;
        }
        if (other.UpdateTime != 0L) {
            UpdateTime = other.UpdateTime;
        }
        _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
        uint tag;
        // Reads until ReadTag returns 0; a repeated field number overwrites the earlier value.
        while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
                // Unhandled tags, or known fields sent with another wire type, are kept as unknown
                // fields instead of raising an error.
                default:
                    _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                    break;
                case 10: {
                    BasketName = input.ReadString();
                    break;
                }
                case 18: {
                    IndexCode = input.ReadString();
                    break;
                }
                case 26: {
                    IndexName = input.ReadString();
                    break;
                }
                case 32: {
                    // Cast straight into the backing field, so unnamed enum numbers are kept as
                    // they arrive.
                    indexExchange_ = (global::GALRETRA.APPOINT.Proto.Exchange) input.ReadEnum();
                    break;
                }
                case 40: {
                    Quantity = input.ReadInt32();
                    break;
                }
                case 50: {
                    AppointType = input.ReadString();
                    break;
                }
                case 58: {
                    Expire = input.ReadString();
                    break;
                }
                case 66: {
                    Rate = input.ReadString();
                    break;
                }
                case 73: {
                    // Reached only with tag 73, so the eight bytes are read as a little-endian
                    // double; the same field under another wire type goes to the unknown set.
                    MarketValue = input.ReadDouble();
                    break;
                }
                case 80: {
                    // 80 carries UpdateTime as a varint int64; a negative timestamp would take ten
                    // bytes.
                    UpdateTime = input.ReadInt64();
                    break;
                }
            }
        }
    }

}

#endregion

}

#endregion Designer generated code
