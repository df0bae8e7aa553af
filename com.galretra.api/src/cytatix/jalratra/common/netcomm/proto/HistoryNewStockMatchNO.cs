/*
 * Holds one stock trade record (account, symbol, destination, serial and report numbers, order and
 * trade times, quantities, amounts, side and status text) and converts it to and from the protobuf
 * binary wire format. Parsing goes through Parser, which creates an empty instance and fills it
 * with MergeFrom(CodedInputStream). Writing calls CalculateSize to size the output and then
 * WriteTo, so the two must skip and encode exactly the same fields in the same way. Fields left at
 * their default (0, empty string, the Unknown enum member) are never written and read back as that
 * default. Tags this type does not recognise are kept in _unknownFields, so they survive a
 * read-then-write round trip and take part in equality, hashing and Clone.
 */
using Google.Protobuf.Collections;

namespace com.cytatix.jalratra.common.netcomm.proto
{
    /// <summary>
    ///*
    ///报单查询信息
    /// </summary>
    public sealed class HistoryNewStockMatchNO : Google.Protobuf.IMessage<HistoryNewStockMatchNO>, Google.Protobuf.IDeepCloneable<HistoryNewStockMatchNO>
    {
        /// <summary>
        /// Shared parser whose factory supplies a fresh empty instance for every parse, which
        /// MergeFrom(CodedInputStream) then fills, so parsed messages never share state.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<HistoryNewStockMatchNO> _parser = new Google.Protobuf.MessageParser<HistoryNewStockMatchNO>(() => new HistoryNewStockMatchNO());
        /// <summary>
        /// Holds fields read from the wire whose tags MergeFrom(CodedInputStream) does not handle.
        /// It stays null until the first such field arrives or is merged in, and GetHashCode,
        /// WriteTo and CalculateSize check for null before using it.
        /// </summary>
        private Google.Protobuf.UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static Google.Protobuf.MessageParser<HistoryNewStockMatchNO> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
            get
            {
                // Looks the schema up by its position in QueryReflection's message list, so that
                // index has to stay in step with where this message sits in the schema. ToString's
                // JsonFormatter takes field names and types from this descriptor.
                return QueryReflection.Descriptor.MessageTypes[103];
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
            get
            {
                // Forwards to the static property so that reflection through the interface and
                // direct use of the type see the same descriptor.
                return Descriptor;
            }
        }

        /// <summary>
        /// Leaves every field at its default: zero numbers, empty strings, the Unknown enum members
        /// and a null unknown-field set. Parsing and merging start from this state.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public HistoryNewStockMatchNO()
        {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public HistoryNewStockMatchNO(HistoryNewStockMatchNO other)
            : this()
        {
            // Strings are immutable and the other fields are numbers or enums, so plain assignment
            // already yields an independent copy. Only the unknown-field set is mutable, and it is
            // cloned below.
            account_ = other.account_;
            symbol_ = other.symbol_;
            destintion_ = other.destintion_;
            serialNo_ = other.serialNo_;
            occurQty_ = other.occurQty_;
            orderTime_ = other.orderTime_;
            reportNo_ = other.reportNo_;
            tradingDay_ = other.tradingDay_;
            tradeTime_ = other.tradeTime_;
            tradeQty_ = other.tradeQty_;
            tradeAmount_ = other.tradeAmount_;
            tradePrice_ = other.tradePrice_;
            tradeId_ = other.tradeId_;
            clearBalance_ = other.clearBalance_;
            side_ = other.side_;
            occurBalance_ = other.occurBalance_;
            exOrderId_ = other.exOrderId_;
            businessStatus_ = other.businessStatus_;
            remark_ = other.remark_;
            _unknownFields = Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public HistoryNewStockMatchNO Clone()
        {
            // Goes through the copy constructor, so changes made to the clone, including to its
            // unknown fields, do not affect this instance.
            return new HistoryNewStockMatchNO(this);
        }

        /// <summary>Field number for the "account" field.</summary>
        public const int AccountFieldNumber = 1;
        /// <summary>
        /// The wire type is int32 varint. Zero means unset and is neither written nor merged.
        /// </summary>
        private int account_;
        /// <summary>
        ///账号
        ///unicode
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Account
        {
            get { return account_; }
            set
            {
                account_ = value;
            }
        }

        /// <summary>Field number for the "symbol" field.</summary>
        public const int SymbolFieldNumber = 2;
        private string symbol_ = "";
        /// <summary>
        ///股票代码
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Symbol
        {
            get { return symbol_; }
            set
            {
                // A null value is rejected with ArgumentNullException. That keeps every string
                // field non-null, which the Length checks in GetHashCode, WriteTo, CalculateSize
                // and MergeFrom rely on.
                symbol_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        /// <summary>Field number for the "destintion" field.</summary>
        public const int DestintionFieldNumber = 3;
        /// <summary>
        /// UnknownDestination is the value treated as unset, so it is never written and a message
        /// without field 3 reads back as UnknownDestination.
        /// </summary>
        private ExDestination destintion_ = ExDestination.UnknownDestination;
        /// <summary>
        ///交易场所
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ExDestination Destintion
        {
            get { return destintion_; }
            set
            {
                destintion_ = value;
            }
        }

        /// <summary>Field number for the "serialNo" field.</summary>
        public const int SerialNoFieldNumber = 4;
        private string serialNo_ = "";
        /// <summary>
        ///查询编号
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string SerialNo
        {
            get { return serialNo_; }
            set
            {
                serialNo_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        /// <summary>Field number for the "occurQty" field.</summary>
        public const int OccurQtyFieldNumber = 5;
        /// <summary>
        /// Signed 64-bit value sent as a varint. Negative values always take 10 bytes on the wire.
        /// </summary>
        private long occurQty_;
        /// <summary>
        ///发生数量
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public long OccurQty
        {
            get { return occurQty_; }
            set
            {
                occurQty_ = value;
            }
        }

        /// <summary>Field number for the "orderTime" field.</summary>
        public const int OrderTimeFieldNumber = 6;
        private long orderTime_;
        /// <summary>
        ///报单时间
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public long OrderTime
        {
            get { return orderTime_; }
            set
            {
                orderTime_ = value;
            }
        }

        /// <summary>Field number for the "reportNo" field.</summary>
        public const int ReportNoFieldNumber = 7;
        private string reportNo_ = "";
        /// <summary>
        ///投资者报单编号
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string ReportNo
        {
            get { return reportNo_; }
            set
            {
                reportNo_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        /// <summary>Field number for the "tradingDay" field.</summary>
        public const int TradingDayFieldNumber = 8;
        private int tradingDay_;
        /// <summary>
        ///交易日
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int TradingDay
        {
            get { return tradingDay_; }
            set
            {
                tradingDay_ = value;
            }
        }

        /// <summary>Field number for the "tradeTime" field.</summary>
        public const int TradeTimeFieldNumber = 9;
        private long tradeTime_;
        /// <summary>
        ///成交时间
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public long TradeTime
        {
            get { return tradeTime_; }
            set
            {
                tradeTime_ = value;
            }
        }

        /// <summary>Field number for the "tradeQty" field.</summary>
        public const int TradeQtyFieldNumber = 10;
        private long tradeQty_;
        /// <summary>
        ///成交数量
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public long TradeQty
        {
            get { return tradeQty_; }
            set
            {
                tradeQty_ = value;
            }
        }

        /// <summary>Field number for the "tradeAmount" field.</summary>
        public const int TradeAmountFieldNumber = 11;
        /// <summary>
        /// Sent as a fixed 8-byte double. Equals compares it bit for bit rather than with ==.
        /// </summary>
        private double tradeAmount_;
        /// <summary>
        ///成交金额
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public double TradeAmount
        {
            get { return tradeAmount_; }
            set
            {
                tradeAmount_ = value;
            }
        }

        /// <summary>Field number for the "tradePrice" field.</summary>
        public const int TradePriceFieldNumber = 12;
        private double tradePrice_;
        /// <summary>
        ///成交价格
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public double TradePrice
        {
            get { return tradePrice_; }
            set
            {
                tradePrice_ = value;
            }
        }

        /// <summary>Field number for the "tradeId" field.</summary>
        public const int TradeIdFieldNumber = 13;
        private string tradeId_ = "";
        /// <summary>
        ///成交编号
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string TradeId
        {
            get { return tradeId_; }
            set
            {
                tradeId_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        /// <summary>Field number for the "clearBalance" field.</summary>
        public const int ClearBalanceFieldNumber = 14;
        private double clearBalance_;
        /// <summary>
        ///清算金额
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public double ClearBalance
        {
            get { return clearBalance_; }
            set
            {
                clearBalance_ = value;
            }
        }

        /// <summary>Field number for the "side" field.</summary>
        public const int SideFieldNumber = 15;
        /// <summary>
        /// UnknownSide is treated as unset, the same way UnknownDestination is for the destination
        /// field.
        /// </summary>
        private Side side_ = Side.UnknownSide;
        /// <summary>
        ///买卖方向
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Side Side
        {
            get { return side_; }
            set
            {
                side_ = value;
            }
        }

        /// <summary>Field number for the "occurBalance" field.</summary>
        public const int OccurBalanceFieldNumber = 16;
        private double occurBalance_;
        /// <summary>
        ///发生金额
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public double OccurBalance
        {
            get { return occurBalance_; }
            set
            {
                occurBalance_ = value;
            }
        }

        /// <summary>Field number for the "exOrderId" field.</summary>
        public const int ExOrderIdFieldNumber = 17;
        private string exOrderId_ = "";
        /// <summary>
        ///交易所合同编号
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string ExOrderId
        {
            get { return exOrderId_; }
            set
            {
                exOrderId_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        /// <summary>Field number for the "businessStatus" field.</summary>
        public const int BusinessStatusFieldNumber = 18;
        private string businessStatus_ = "";
        /// <summary>
        ///业务状态
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string BusinessStatus
        {
            get { return businessStatus_; }
            set
            {
                businessStatus_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        /// <summary>Field number for the "remark" field.</summary>
        public const int RemarkFieldNumber = 19;
        private string remark_ = "";
        /// <summary>
        ///备注
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Remark
        {
            get { return remark_; }
            set
            {
                remark_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other)
        {
            // The 'as' cast turns any argument of another type into null, which the typed overload
            // reports as unequal.
            return Equals(other as HistoryNewStockMatchNO);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(HistoryNewStockMatchNO other)
        {
            // A null argument is never equal. A same-reference argument is equal without comparing
            // any fields.
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            // Fields are compared in field-number order. The string comparisons check ordinal
            // value, not reference.
            if (Account != other.Account) return false;
            if (Symbol != other.Symbol) return false;
            if (Destintion != other.Destintion) return false;
            if (SerialNo != other.SerialNo) return false;
            if (OccurQty != other.OccurQty) return false;
            if (OrderTime != other.OrderTime) return false;
            if (ReportNo != other.ReportNo) return false;
            if (TradingDay != other.TradingDay) return false;
            if (TradeTime != other.TradeTime) return false;
            if (TradeQty != other.TradeQty) return false;
            // Doubles are compared by bit pattern, so two NaNs with the same bits count as equal,
            // while 0.0 and -0.0 count as different.
            if (!ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(TradeAmount, other.TradeAmount)) return false;
            if (!ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(TradePrice, other.TradePrice)) return false;
            if (TradeId != other.TradeId) return false;
            if (!ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(ClearBalance, other.ClearBalance)) return false;
            if (Side != other.Side) return false;
            if (!ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(OccurBalance, other.OccurBalance)) return false;
            if (ExOrderId != other.ExOrderId) return false;
            if (BusinessStatus != other.BusinessStatus) return false;
            if (Remark != other.Remark) return false;
            // Messages that carry different unrecognised fields are unequal even when every known
            // field matches.
            return object.Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode()
        {
            // Starts at 1 and XORs in the hash of each field that differs from its default. A
            // message with all defaults and no unknown fields therefore hashes to 1, and messages
            // that Equals treats as equal always get equal hashes.
            int hash = 1;
            if (Account != 0) hash ^= Account.GetHashCode();
            if (Symbol.Length != 0) hash ^= Symbol.GetHashCode();
            if (Destintion != ExDestination.UnknownDestination) hash ^= Destintion.GetHashCode();
            if (SerialNo.Length != 0) hash ^= SerialNo.GetHashCode();
            if (OccurQty != 0L) hash ^= OccurQty.GetHashCode();
            if (OrderTime != 0L) hash ^= OrderTime.GetHashCode();
            if (ReportNo.Length != 0) hash ^= ReportNo.GetHashCode();
            if (TradingDay != 0) hash ^= TradingDay.GetHashCode();
            if (TradeTime != 0L) hash ^= TradeTime.GetHashCode();
            if (TradeQty != 0L) hash ^= TradeQty.GetHashCode();
            // Uses the same bitwise comparer as Equals, so doubles with equal bit patterns hash
            // alike.
            if (TradeAmount != 0D) hash ^= ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(TradeAmount);
            if (TradePrice != 0D) hash ^= ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(TradePrice);
            if (TradeId.Length != 0) hash ^= TradeId.GetHashCode();
            if (ClearBalance != 0D) hash ^= ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(ClearBalance);
            if (Side != Side.UnknownSide) hash ^= Side.GetHashCode();
            if (OccurBalance != 0D) hash ^= ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(OccurBalance);
            if (ExOrderId.Length != 0) hash ^= ExOrderId.GetHashCode();
            if (BusinessStatus.Length != 0) hash ^= BusinessStatus.GetHashCode();
            if (Remark.Length != 0) hash ^= Remark.GetHashCode();
            // Unknown fields feed into the hash, mirroring their part in Equals.
            if (_unknownFields != null)
            {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString()
        {
            // Produces a JSON rendering for logs and debugging, built from the descriptor.
            return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            // Each tag is (field number << 3) | wire type, so 8 is field 1 with wire type 0
            // (varint). Fields are written in field-number order and only when they differ from
            // their default.
            if (Account != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(Account);
            }
            if (Symbol.Length != 0)
            {
                output.WriteRawTag(18);
                output.WriteString(Symbol);
            }
            if (Destintion != ExDestination.UnknownDestination)
            {
                // 24 is field 3 with wire type 0. The enum is written as its int value in varint
                // form.
                output.WriteRawTag(24);
                output.WriteEnum((int)Destintion);
            }
            if (SerialNo.Length != 0)
            {
                // 34 is field 4 with wire type 2 (length-delimited). The string is written as a
                // length prefix followed by its UTF-8 bytes.
                output.WriteRawTag(34);
                output.WriteString(SerialNo);
            }
            if (OccurQty != 0L)
            {
                output.WriteRawTag(40);
                output.WriteInt64(OccurQty);
            }
            if (OrderTime != 0L)
            {
                output.WriteRawTag(48);
                output.WriteInt64(OrderTime);
            }
            if (ReportNo.Length != 0)
            {
                output.WriteRawTag(58);
                output.WriteString(ReportNo);
            }
            if (TradingDay != 0)
            {
                output.WriteRawTag(64);
                output.WriteInt32(TradingDay);
            }
            if (TradeTime != 0L)
            {
                output.WriteRawTag(72);
                output.WriteInt64(TradeTime);
            }
            if (TradeQty != 0L)
            {
                output.WriteRawTag(80);
                output.WriteInt64(TradeQty);
            }
            // 89 is field 11 with wire type 1 (fixed 64-bit), so the double always takes 8 bytes.
            // -0.0 compares equal to 0D, so it is skipped here and reads back as +0.0.
            if (TradeAmount != 0D)
            {
                output.WriteRawTag(89);
                output.WriteDouble(TradeAmount);
            }
            if (TradePrice != 0D)
            {
                output.WriteRawTag(97);
                output.WriteDouble(TradePrice);
            }
            if (TradeId.Length != 0)
            {
                output.WriteRawTag(106);
                output.WriteString(TradeId);
            }
            if (ClearBalance != 0D)
            {
                output.WriteRawTag(113);
                output.WriteDouble(ClearBalance);
            }
            if (Side != Side.UnknownSide)
            {
                // 120 is field 15 with wire type 0, the last field number whose tag fits in a
                // single byte.
                output.WriteRawTag(120);
                output.WriteEnum((int)Side);
            }
            if (OccurBalance != 0D)
            {
                // Field 16 gives 16<<3|1 = 129, which needs two varint bytes. The low 7 bits (1)
                // with the continuation bit set make 0x81 = 129, and 129 >> 7 = 1 follows, hence
                // the (129, 1) pair and the 2-byte tag counted in CalculateSize.
                output.WriteRawTag(129, 1);
                output.WriteDouble(OccurBalance);
            }
            if (ExOrderId.Length != 0)
            {
                // 138 is field 17 with wire type 2. As a varint that is 0x8A, then 1.
                output.WriteRawTag(138, 1);
                output.WriteString(ExOrderId);
            }
            if (BusinessStatus.Length != 0)
            {
                output.WriteRawTag(146, 1);
                output.WriteString(BusinessStatus);
            }
            if (Remark.Length != 0)
            {
                output.WriteRawTag(154, 1);
                output.WriteString(Remark);
            }
            if (_unknownFields != null)
            {
                // Unrecognised fields are appended after the known ones with their original tags,
                // so fields this type does not know survive a read-then-write.
                _unknownFields.WriteTo(output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize()
        {
            // Must return exactly the byte count WriteTo produces, field for field, because
            // callers size buffers from it. Any change to one has to be mirrored in the other.
            // Example: with Account = 5, Symbol = "AB" and everything else default, the result is
            // 1 tag + 1 varint byte = 2, plus 1 tag + 1 length byte + 2 bytes = 4, for a total of
            // 6.
            int size = 0;
            if (Account != 0)
            {
                // Negative int32 values are sign-extended to 64 bits on the wire, so Account = -1
                // costs 1 + 10 = 11 bytes.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Account);
            }
            if (Symbol.Length != 0)
            {
                // ComputeStringSize counts both the length prefix and the UTF-8 bytes. It measures
                // encoded bytes, not characters.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Symbol);
            }
            if (Destintion != ExDestination.UnknownDestination)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeEnumSize((int)Destintion);
            }
            if (SerialNo.Length != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(SerialNo);
            }
            if (OccurQty != 0L)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(OccurQty);
            }
            if (OrderTime != 0L)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(OrderTime);
            }
            if (ReportNo.Length != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(ReportNo);
            }
            if (TradingDay != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(TradingDay);
            }
            if (TradeTime != 0L)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(TradeTime);
            }
            if (TradeQty != 0L)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(TradeQty);
            }
            if (TradeAmount != 0D)
            {
                // A double is always 8 bytes whatever its value, plus the 1-byte tag.
                size += 1 + 8;
            }
            if (TradePrice != 0D)
            {
                size += 1 + 8;
            }
            if (TradeId.Length != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(TradeId);
            }
            if (ClearBalance != 0D)
            {
                size += 1 + 8;
            }
            if (Side != Side.UnknownSide)
            {
                // Enums are sized as int32 varints, so a negative enum number would also take 10
                // bytes.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeEnumSize((int)Side);
            }
            if (OccurBalance != 0D)
            {
                // Fields 16 to 19 have tag values of 128 or more, which take two varint bytes,
                // hence 2 rather than 1.
                size += 2 + 8;
            }
            if (ExOrderId.Length != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(ExOrderId);
            }
            if (BusinessStatus.Length != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(BusinessStatus);
            }
            if (Remark.Length != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Remark);
            }
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(HistoryNewStockMatchNO other)
        {
            // Merging from null leaves this message unchanged.
            if (other == null)
            {
                return;
            }
            // Only non-default source values overwrite. A merge can therefore set a field but
            // never reset one to 0, empty or Unknown; to clear a field, assign it directly.
            if (other.Account != 0)
            {
                Account = other.Account;
            }
            if (other.Symbol.Length != 0)
            {
                Symbol = other.Symbol;
            }
            if (other.Destintion != ExDestination.UnknownDestination)
            {
                Destintion = other.Destintion;
            }
            if (other.SerialNo.Length != 0)
            {
                SerialNo = other.SerialNo;
            }
            if (other.OccurQty != 0L)
            {
                OccurQty = other.OccurQty;
            }
            if (other.OrderTime != 0L)
            {
                OrderTime = other.OrderTime;
            }
            if (other.ReportNo.Length != 0)
            {
                ReportNo = other.ReportNo;
            }
            if (other.TradingDay != 0)
            {
                TradingDay = other.TradingDay;
            }
            if (other.TradeTime != 0L)
            {
                TradeTime = other.TradeTime;
            }
            if (other.TradeQty != 0L)
            {
                TradeQty = other.TradeQty;
            }
            if (other.TradeAmount != 0D)
            {
                TradeAmount = other.TradeAmount;
            }
            if (other.TradePrice != 0D)
            {
                TradePrice = other.TradePrice;
            }
            if (other.TradeId.Length != 0)
            {
                TradeId = other.TradeId;
            }
            if (other.ClearBalance != 0D)
            {
                ClearBalance = other.ClearBalance;
            }
            if (other.Side != Side.UnknownSide)
            {
                Side = other.Side;
            }
            if (other.OccurBalance != 0D)
            {
                OccurBalance = other.OccurBalance;
            }
            if (other.ExOrderId.Length != 0)
            {
                ExOrderId = other.ExOrderId;
            }
            if (other.BusinessStatus.Length != 0)
            {
                BusinessStatus = other.BusinessStatus;
            }
            if (other.Remark.Length != 0)
            {
                Remark = other.Remark;
            }
            // Unknown fields from both messages are combined rather than replaced.
            _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            // ReadTag returns 0 at the end of the input, which ends the loop. A field that appears
            // more than once is overwritten each time, so the last value wins.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        // Any tag not listed below is read past and stored in _unknownFields
                        // instead of being dropped. This includes a known field number arriving
                        // with another wire type: field 1 sent length-delimited gives tag 10, not
                        // 8.
                        _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                        break;
                    case 8:
                        {
                            Account = input.ReadInt32();
                            break;
                        }
                    case 18:
                        {
                            // Assigning through the property keeps the non-null rule. ReadString
                            // reads a length prefix and then that many UTF-8 bytes.
                            Symbol = input.ReadString();
                            break;
                        }
                    case 24:
                        {
                            // Reads the raw number and casts it, bypassing the property. Numbers
                            // with no matching ExDestination member are kept as that numeric value
                            // rather than rejected.
                            destintion_ = (ExDestination)input.ReadEnum();
                            break;
                        }
                    case 34:
                        {
                            SerialNo = input.ReadString();
                            break;
                        }
                    case 40:
                        {
                            OccurQty = input.ReadInt64();
                            break;
                        }
                    case 48:
                        {
                            OrderTime = input.ReadInt64();
                            break;
                        }
                    case 58:
                        {
                            ReportNo = input.ReadString();
                            break;
                        }
                    case 64:
                        {
                            TradingDay = input.ReadInt32();
                            break;
                        }
                    case 72:
                        {
                            TradeTime = input.ReadInt64();
                            break;
                        }
                    case 80:
                        {
                            TradeQty = input.ReadInt64();
                            break;
                        }
                    case 89:
                        {
                            // 89 is field 11 with wire type 1, so exactly 8 little-endian bytes
                            // are read as a double.
                            TradeAmount = input.ReadDouble();
                            break;
                        }
                    case 97:
                        {
                            TradePrice = input.ReadDouble();
                            break;
                        }
                    case 106:
                        {
                            TradeId = input.ReadString();
                            break;
                        }
                    case 113:
                        {
                            ClearBalance = input.ReadDouble();
                            break;
                        }
                    case 120:
                        {
                            // Like the destination field, the number is cast as-is, so an
                            // undefined Side value is kept rather than mapped to UnknownSide.
                            side_ = (Side)input.ReadEnum();
                            break;
                        }
                    case 129:
                        {
                            // ReadTag has already decoded the two bytes 0x81 0x01 into one value:
                            // 1 + (1 << 7) = 129. That is why the single value 129 is matched
                            // here, while WriteTo passes two bytes.
                            OccurBalance = input.ReadDouble();
                            break;
                        }
                    case 138:
                        {
                            // 138, 146 and 154 are fields 17, 18 and 19 with wire type 2, each
                            // decoded from a two-byte tag in the same way.
                            ExOrderId = input.ReadString();
                            break;
                        }
                    case 146:
                        {
                            BusinessStatus = input.ReadString();
                            break;
                        }
                    case 154:
                        {
                            Remark = input.ReadString();
                            break;
                        }
                }
            }
        }

    }

}
