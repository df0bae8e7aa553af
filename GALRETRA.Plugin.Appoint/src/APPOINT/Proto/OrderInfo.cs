/*
 * Holds one order notification record (client, order and account IDs, symbol, quantity, price,
 * expiry, exchange, status, fill details, times and remarks) and converts it to and from the
 * protobuf binary wire format. Properties store plain backing fields, and every string setter
 * rejects null, so string fields are never null. WriteTo and CalculateSize must make the same
 * choices, field by field, about what goes on the wire. MergeFrom(CodedInputStream) reads the same
 * tags back, and Parser builds empty instances to read into. Fields left at their default value
 * (zero, empty string or the enum sentinel) are never written, so on the wire an unset field looks
 * the same as one holding its default.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GALRETRA.APPOINT.Proto {


    /// <summary>
    /// 下预单通知帧
    /// </summary>
    public sealed class OrderInfo : pb::IMessage<OrderInfo> {
        /// <summary>
        /// Keeps any field read by MergeFrom whose tag matches no case. It stays null until such a
        /// field arrives, is written back after the known fields and counted in CalculateSize, so
        /// unknown data survives a read and write round trip. It is cloned by the copy constructor
        /// and included in Equals and GetHashCode.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;

        /// <summary>
        /// Each field number fixes the wire tag, which is the number shifted left three bits and
        /// or'd with the wire type: ClientID gives 1&lt;&lt;3|2 = 10, the value used in WriteTo and
        /// MergeFrom. Changing a number breaks compatibility with any peer built on the old
        /// numbering.
        /// </summary>
        public const int ClientIDFieldNumber = 1;
        public const int OrderIDFieldNumber = 2;
        public const int AccountIDFieldNumber = 3;
        public const int SymbolFieldNumber = 4;
        public const int SymbolNameFieldNumber = 5;
        public const int QuantityFieldNumber = 6;
        /// <summary>
        /// Written as a varint only when nonzero, so a reader cannot tell an explicit zero from an
        /// absent quantity.
        /// </summary>
        private int quantity_;
        /// <summary>
        /// 数量
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Quantity {
            get { return quantity_; }
            set {
                quantity_ = value;
            }
        }

        public const int ExpireFieldNumber = 7;
        /// <summary>
        /// The setter does no range checking, and zero is treated as unset during writing, hashing
        /// and merging.
        /// </summary>
        private int expire_;
        /// <summary>
        /// 过期日
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Expire {
            get { return expire_; }
            set {
                expire_ = value;
            }
        }

        public const int ExpireDayTypeFieldNumber = 8;
        /// <summary>
        /// UnKnownExpireDayType serves as the unset sentinel in WriteTo, GetHashCode and MergeFrom.
        /// The setter accepts any value, including integers that match no defined member.
        /// </summary>
        private global::GALRETRA.APPOINT.Proto.ExpireDayType expireDayType_ = global::GALRETRA.APPOINT.Proto.ExpireDayType.UnKnownExpireDayType;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::GALRETRA.APPOINT.Proto.ExpireDayType ExpireDayType {
            get { return expireDayType_; }
            set {
                expireDayType_ = value;
            }
        }

        public const int RateFieldNumber = 9;
        /// <summary>
        /// Stored as a double and written as a fixed eight-byte value, not a varint.
        /// </summary>
        private double rate_;
        /// <summary>
        /// 报价价格
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public double Rate {
            get { return rate_; }
            set {
                rate_ = value;
            }
        }

        /// <summary>
        /// The backing field appointType_ is declared lower down with the other strings. The setter
        /// throws ArgumentNullException on null, like every string setter here.
        /// </summary>
        public const int AppointTypeFieldNumber = 10;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string AppointType {
            get { return appointType_; }
            set {
                appointType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        public const int ExchangeFieldNumber = 11;
        /// <summary>
        /// UnKnown is the sentinel that keeps this field off the wire and out of the hash and
        /// merge.
        /// </summary>
        private global::GALRETRA.APPOINT.Proto.Exchange exchange_ = global::GALRETRA.APPOINT.Proto.Exchange.UnKnown;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::GALRETRA.APPOINT.Proto.Exchange Exchange {
            get { return exchange_; }
            set {
                exchange_ = value;
            }
        }

        public const int StatusFieldNumber = 12;
        /// <summary>
        /// Invalid is the default and the sentinel for unset, so a record with this status writes
        /// no field 12.
        /// </summary>
        private global::GALRETRA.APPOINT.Proto.OrderStatus status_ = global::GALRETRA.APPOINT.Proto.OrderStatus.Invalid;
        /// <summary>
        /// 预约状态
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::GALRETRA.APPOINT.Proto.OrderStatus Status {
            get { return status_; }
            set {
                status_ = value;
            }
        }

        public const int TransferQuantityFieldNumber = 13;
        /// <summary>
        /// Kept apart from Quantity, which holds the ordered amount; both are unset when zero.
        /// </summary>
        private int transferQuantity_;
        /// <summary>
        /// 成交数量
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int TransferQuantity {
            get { return transferQuantity_; }
            set {
                transferQuantity_ = value;
            }
        }

        public const int TransferExpireFieldNumber = 14;
        private int transferExpire_;
        /// <summary>
        /// 成交期限
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int TransferExpire {
            get { return transferExpire_; }
            set {
                transferExpire_ = value;
            }
        }

        public const int TransferRateFieldNumber = 15;
        /// <summary>
        /// Compared bitwise in Equals, the same way as Rate.
        /// </summary>
        private double transferRate_;
        /// <summary>
        /// 成交价格
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public double TransferRate {
            get { return transferRate_; }
            set {
                transferRate_ = value;
            }
        }

        public const int OrderTimeFieldNumber = 16;
        /// <summary>
        /// Field 16 and above need a two-byte tag, as WriteTo and CalculateSize show.
        /// </summary>
        private long orderTime_;
        /// <summary>
        /// 委托时间
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public long OrderTime {
            get { return orderTime_; }
            set {
                orderTime_ = value;
            }
        }

        public const int StartDateFieldNumber = 17;
        private long startDate_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public long StartDate {
            get { return startDate_; }
            set {
                startDate_ = value;
            }
        }

        public const int EndDateFieldNumber = 18;
        private long endDate_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public long EndDate {
            get { return endDate_; }
            set {
                endDate_ = value;
            }
        }

        /// <summary>
        /// Field numbers 19 to 21 also take two-byte tags; their backing fields and properties come
        /// after Clone.
        /// </summary>
        public const int RemarkFieldNumber = 19;
        public const int Remark1FieldNumber = 20;
        public const int Remark2FieldNumber = 21;
        /// <summary>
        /// One shared parser whose factory makes an empty OrderInfo for each parse; the bytes are
        /// then merged into it through MergeFrom(CodedInputStream).
        /// </summary>
        private static readonly pb::MessageParser<OrderInfo> _parser = new pb::MessageParser<OrderInfo>(() => new OrderInfo());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<OrderInfo> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
            // Chooses the descriptor by position in ModelsReflection's message list, so it depends
            // on the order of message types there. ToString and any reflection over this type rely
            // on it.
            get { return global::GALRETRA.APPOINT.Proto.ModelsReflection.Descriptor.MessageTypes[3]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public OrderInfo() {
        }

        /// <summary>
        /// Strings are immutable, so sharing their references is enough. The unknown field set is
        /// cloned so the copy and the source do not share a mutable set. A field added to the
        /// message must also be copied here, or Clone will drop it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public OrderInfo(OrderInfo other) : this() {
            clientID_ = other.clientID_;
            orderID_ = other.orderID_;
            accountID_ = other.accountID_;
            symbol_ = other.symbol_;
            symbolName_ = other.symbolName_;
            quantity_ = other.quantity_;
            expire_ = other.expire_;
            expireDayType_ = other.expireDayType_;
            rate_ = other.rate_;
            appointType_ = other.appointType_;
            exchange_ = other.exchange_;
            status_ = other.status_;
            transferQuantity_ = other.transferQuantity_;
            transferExpire_ = other.transferExpire_;
            transferRate_ = other.transferRate_;
            orderTime_ = other.orderTime_;
            startDate_ = other.startDate_;
            endDate_ = other.endDate_;
            remark_ = other.remark_;
            remark1_ = other.remark1_;
            remark2_ = other.remark2_;
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public OrderInfo Clone() {
            // Returns an independent copy through the copy constructor; later changes to either
            // object do not affect the other.
            return new OrderInfo(this);
        }

        /// <summary>
        /// Initialized to an empty string so the Length checks in WriteTo, CalculateSize,
        /// GetHashCode and MergeFrom never see null.
        /// </summary>
        private string clientID_ = "";
        /// <summary>
        /// 客户端ID
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string ClientID {
            get { return clientID_; }
            set {
                clientID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        private string orderID_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string OrderID {
            get { return orderID_; }
            set {
                orderID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        private string accountID_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string AccountID {
            get { return accountID_; }
            set {
                accountID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        private string symbol_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Symbol {
            get { return symbol_; }
            set {
                symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        private string symbolName_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string SymbolName {
            get { return symbolName_; }
            set {
                symbolName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        /// <summary>
        /// Backs the AppointType property declared above; it starts empty for the same null-free
        /// reason as the other strings.
        /// </summary>
        private string appointType_ = "";
        private string remark_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Remark {
            get { return remark_; }
            set {
                remark_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        private string remark1_ = "";
        /// <summary>
        /// 备用1
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Remark1 {
            get { return remark1_; }
            set {
                remark1_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        private string remark2_ = "";
        /// <summary>
        /// 备用2
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Remark2 {
            get { return remark2_; }
            set {
                remark2_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
            // A non-OrderInfo argument becomes null through the as-cast, and the typed overload
            // then returns false.
            return Equals(other as OrderInfo);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(OrderInfo other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            // String == is an ordinal comparison, so IDs differing only in case or Unicode
            // normalization count as different.
            if (ClientID != other.ClientID) return false;
            if (OrderID != other.OrderID) return false;
            if (AccountID != other.AccountID) return false;
            if (Symbol != other.Symbol) return false;
            if (SymbolName != other.SymbolName) return false;
            if (Quantity != other.Quantity) return false;
            if (Expire != other.Expire) return false;
            if (ExpireDayType != other.ExpireDayType) return false;
            // Compares raw bit patterns instead of using ==, so two identical NaN values count as
            // equal, which keeps Equals reflexive for NaN prices.
            if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Rate, other.Rate)) return false;
            if (AppointType != other.AppointType) return false;
            if (Exchange != other.Exchange) return false;
            if (Status != other.Status) return false;
            if (TransferQuantity != other.TransferQuantity) return false;
            if (TransferExpire != other.TransferExpire) return false;
            if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(TransferRate, other.TransferRate)) return false;
            if (OrderTime != other.OrderTime) return false;
            if (StartDate != other.StartDate) return false;
            if (EndDate != other.EndDate) return false;
            if (Remark != other.Remark) return false;
            if (Remark1 != other.Remark1) return false;
            if (Remark2 != other.Remark2) return false;
            // The static object.Equals returns true when both sets are null and compares them
            // otherwise, so unknown fields also take part in equality.
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
            // Starts from 1 and XORs in the hash of each non-default field, skipping defaults the
            // same way WriteTo does. Fields that compare equal hash equal, and double fields use
            // the same bitwise hash as Equals.
            int hash = 1;
            if (ClientID.Length != 0) hash ^= ClientID.GetHashCode();
            if (OrderID.Length != 0) hash ^= OrderID.GetHashCode();
            if (AccountID.Length != 0) hash ^= AccountID.GetHashCode();
            if (Symbol.Length != 0) hash ^= Symbol.GetHashCode();
            if (SymbolName.Length != 0) hash ^= SymbolName.GetHashCode();
            if (Quantity != 0) hash ^= Quantity.GetHashCode();
            if (Expire != 0) hash ^= Expire.GetHashCode();
            if (ExpireDayType != global::GALRETRA.APPOINT.Proto.ExpireDayType.UnKnownExpireDayType) hash ^= ExpireDayType.GetHashCode();
            if (Rate != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Rate);
            if (AppointType.Length != 0) hash ^= AppointType.GetHashCode();
            if (Exchange != global::GALRETRA.APPOINT.Proto.Exchange.UnKnown) hash ^= Exchange.GetHashCode();
            if (Status != global::GALRETRA.APPOINT.Proto.OrderStatus.Invalid) hash ^= Status.GetHashCode();
            if (TransferQuantity != 0) hash ^= TransferQuantity.GetHashCode();
            if (TransferExpire != 0) hash ^= TransferExpire.GetHashCode();
            if (TransferRate != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(TransferRate);
            if (OrderTime != 0L) hash ^= OrderTime.GetHashCode();
            if (StartDate != 0L) hash ^= StartDate.GetHashCode();
            if (EndDate != 0L) hash ^= EndDate.GetHashCode();
            if (Remark.Length != 0) hash ^= Remark.GetHashCode();
            if (Remark1.Length != 0) hash ^= Remark1.GetHashCode();
            if (Remark2.Length != 0) hash ^= Remark2.GetHashCode();
            if (_unknownFields != null) {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
            // Renders the message as JSON text through JsonFormatter, which depends on Descriptor;
            // it is meant for diagnostics, not as the wire form.
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            // Fields go out in ascending field number, each as tag then value, and only when
            // non-default. Tag 10 means field 1 with wire type 2, length-delimited, so WriteString
            // adds a length prefix and then the UTF-8 bytes.
            if (ClientID.Length != 0) {
                output.WriteRawTag(10);
                output.WriteString(ClientID);
            }
            if (OrderID.Length != 0) {
                output.WriteRawTag(18);
                output.WriteString(OrderID);
            }
            if (AccountID.Length != 0) {
                output.WriteRawTag(26);
                output.WriteString(AccountID);
            }
            if (Symbol.Length != 0) {
                output.WriteRawTag(34);
                output.WriteString(Symbol);
            }
            if (SymbolName.Length != 0) {
                output.WriteRawTag(42);
                output.WriteString(SymbolName);
            }
            if (Quantity != 0) {
                // Tag 48 is 6<<3|0, a varint; a negative int32 is sign-extended and takes ten
                // bytes.
                output.WriteRawTag(48);
                output.WriteInt32(Quantity);
            }
            if (Expire != 0) {
                output.WriteRawTag(56);
                output.WriteInt32(Expire);
            }
            if (ExpireDayType != global::GALRETRA.APPOINT.Proto.ExpireDayType.UnKnownExpireDayType) {
                output.WriteRawTag(64);
                output.WriteEnum((int)ExpireDayType);
            }
            if (Rate != 0D) {
                // Tag 73 is 9<<3|1, wire type 1, a fixed 64-bit value, which matches the eight
                // bytes counted for Rate in CalculateSize.
                output.WriteRawTag(73);
                output.WriteDouble(Rate);
            }
            if (AppointType.Length != 0) {
                output.WriteRawTag(82);
                output.WriteString(AppointType);
            }
            if (Exchange != global::GALRETRA.APPOINT.Proto.Exchange.UnKnown) {
                output.WriteRawTag(88);
                output.WriteEnum((int)Exchange);
            }
            if (Status != global::GALRETRA.APPOINT.Proto.OrderStatus.Invalid) {
                output.WriteRawTag(96);
                output.WriteEnum((int)Status);
            }
            if (TransferQuantity != 0) {
                output.WriteRawTag(104);
                output.WriteInt32(TransferQuantity);
            }
            if (TransferExpire != 0) {
                output.WriteRawTag(112);
                output.WriteInt32(TransferExpire);
            }
            if (TransferRate != 0D) {
                output.WriteRawTag(121);
                output.WriteDouble(TransferRate);
            }
            if (OrderTime != 0L) {
                // Field 16 varint gives 16<<3|0 = 128, which needs two varint bytes: the low seven
                // bits (0) with the continuation bit set make 128, then 1.
                output.WriteRawTag(128, 1);
                output.WriteInt64(OrderTime);
            }
            if (StartDate != 0L) {
                output.WriteRawTag(136, 1);
                output.WriteInt64(StartDate);
            }
            if (EndDate != 0L) {
                output.WriteRawTag(144, 1);
                output.WriteInt64(EndDate);
            }
            if (Remark.Length != 0) {
                // Field 19 length-delimited gives 154. Its low seven bits are 26, which with the
                // continuation bit is 154 again, and 154>>7 = 1 gives the second byte.
                output.WriteRawTag(154, 1);
                output.WriteString(Remark);
            }
            if (Remark1.Length != 0) {
                output.WriteRawTag(162, 1);
                output.WriteString(Remark1);
            }
            if (Remark2.Length != 0) {
                output.WriteRawTag(170, 1);
                output.WriteString(Remark2);
            }
            // Unknown fields are written last, after all known fields, in the order they were
            // read.
            if (_unknownFields != null) {
                _unknownFields.WriteTo(output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            // Every condition and tag length here must match WriteTo, or length prefixes written
            // around this message will be wrong. Example: ClientID "ab" counts 1 tag byte plus 1
            // length byte plus 2 data bytes, which is 4.
            int size = 0;
            if (ClientID.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(ClientID);
            }
            if (OrderID.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(OrderID);
            }
            if (AccountID.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(AccountID);
            }
            if (Symbol.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Symbol);
            }
            if (SymbolName.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(SymbolName);
            }
            if (Quantity != 0) {
                // ComputeInt32Size counts a negative value as ten bytes, matching the sign
                // extension in WriteInt32.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Quantity);
            }
            if (Expire != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Expire);
            }
            if (ExpireDayType != global::GALRETRA.APPOINT.Proto.ExpireDayType.UnKnownExpireDayType) {
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int)ExpireDayType);
            }
            if (Rate != 0D) {
                // One tag byte plus the fixed eight bytes of the double; the value itself does not
                // change the size.
                size += 1 + 8;
            }
            if (AppointType.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(AppointType);
            }
            if (Exchange != global::GALRETRA.APPOINT.Proto.Exchange.UnKnown) {
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int)Exchange);
            }
            if (Status != global::GALRETRA.APPOINT.Proto.OrderStatus.Invalid) {
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int)Status);
            }
            if (TransferQuantity != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(TransferQuantity);
            }
            if (TransferExpire != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(TransferExpire);
            }
            if (TransferRate != 0D) {
                size += 1 + 8;
            }
            if (OrderTime != 0L) {
                // Two tag bytes for field 16, plus the varint length; an OrderTime of 5 adds 2 + 1
                // = 3 bytes.
                size += 2 + pb::CodedOutputStream.ComputeInt64Size(OrderTime);
            }
            if (StartDate != 0L) {
                size += 2 + pb::CodedOutputStream.ComputeInt64Size(StartDate);
            }
            if (EndDate != 0L) {
                size += 2 + pb::CodedOutputStream.ComputeInt64Size(EndDate);
            }
            if (Remark.Length != 0) {
                size += 2 + pb::CodedOutputStream.ComputeStringSize(Remark);
            }
            if (Remark1.Length != 0) {
                size += 2 + pb::CodedOutputStream.ComputeStringSize(Remark1);
            }
            if (Remark2.Length != 0) {
                size += 2 + pb::CodedOutputStream.ComputeStringSize(Remark2);
            }
            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(OrderInfo other) {
            // Merging from null does nothing. Only non-default fields of other overwrite this
            // object, so a merge can never reset a field to zero, empty or its sentinel.
            if (other == null) {
                return;
            }
            if (other.ClientID.Length != 0) {
                ClientID = other.ClientID;
            }
            if (other.OrderID.Length != 0) {
                OrderID = other.OrderID;
            }
            if (other.AccountID.Length != 0) {
                AccountID = other.AccountID;
            }
            if (other.Symbol.Length != 0) {
                Symbol = other.Symbol;
            }
            if (other.SymbolName.Length != 0) {
                SymbolName = other.SymbolName;
            }
            if (other.Quantity != 0) {
                Quantity = other.Quantity;
            }
            if (other.Expire != 0) {
                Expire = other.Expire;
            }
            if (other.ExpireDayType != global::GALRETRA.APPOINT.Proto.ExpireDayType.UnKnownExpireDayType) {
                ExpireDayType = other.ExpireDayType;
            }
            if (other.Rate != 0D) {
                Rate = other.Rate;
            }
            if (other.AppointType.Length != 0) {
                AppointType = other.AppointType;
            }
            if (other.Exchange != global::GALRETRA.APPOINT.Proto.Exchange.UnKnown) {
                Exchange = other.Exchange;
            }
            if (other.Status != global::GALRETRA.APPOINT.Proto.OrderStatus.Invalid) {
                Status = other.Status;
            }
            if (other.TransferQuantity != 0) {
                TransferQuantity = other.TransferQuantity;
            }
            if (other.TransferExpire != 0) {
                TransferExpire = other.TransferExpire;
            }
            if (other.TransferRate != 0D) {
                TransferRate = other.TransferRate;
            }
            if (other.OrderTime != 0L) {
                OrderTime = other.OrderTime;
            }
            if (other.StartDate != 0L) {
                StartDate = other.StartDate;
            }
            if (other.EndDate != 0L) {
                EndDate = other.EndDate;
            }
            if (other.Remark.Length != 0) {
                Remark = other.Remark;
            }
            if (other.Remark1.Length != 0) {
                Remark1 = other.Remark1;
            }
            if (other.Remark2.Length != 0) {
                Remark2 = other.Remark2;
            }
            // Combines both unknown field sets instead of replacing this object's set.
            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            // ReadTag returns 0 at the end of the input, which ends the loop. A field that appears
            // twice is overwritten, so the last occurrence wins.
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        // Any unmatched tag is kept, including a known field number sent with an
                        // unexpected wire type, for example field 1 as a varint (tag 8).
                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                        break;
                    case 10: {
                        // String cases go through the property setters, so the null check runs,
                        // though ReadString itself yields a string.
                        ClientID = input.ReadString();
                        break;
                    }
                    case 18: {
                        OrderID = input.ReadString();
                        break;
                    }
                    case 26: {
                        AccountID = input.ReadString();
                        break;
                    }
                    case 34: {
                        Symbol = input.ReadString();
                        break;
                    }
                    case 42: {
                        SymbolName = input.ReadString();
                        break;
                    }
                    case 48: {
                        Quantity = input.ReadInt32();
                        break;
                    }
                    case 56: {
                        Expire = input.ReadInt32();
                        break;
                    }
                    case 64: {
                        // The enum is cast and stored straight into the backing field, so an
                        // integer with no defined member is kept as is rather than rejected.
                        expireDayType_ = (global::GALRETRA.APPOINT.Proto.ExpireDayType) input.ReadEnum();
                        break;
                    }
                    case 73: {
                        // Reads the eight fixed bytes that tag 73 announces.
                        Rate = input.ReadDouble();
                        break;
                    }
                    case 82: {
                        AppointType = input.ReadString();
                        break;
                    }
                    case 88: {
                        exchange_ = (global::GALRETRA.APPOINT.Proto.Exchange) input.ReadEnum();
                        break;
                    }
                    case 96: {
                        status_ = (global::GALRETRA.APPOINT.Proto.OrderStatus) input.ReadEnum();
                        break;
                    }
                    case 104: {
                        TransferQuantity = input.ReadInt32();
                        break;
                    }
                    case 112: {
                        TransferExpire = input.ReadInt32();
                        break;
                    }
                    case 121: {
                        TransferRate = input.ReadDouble();
                        break;
                    }
                    // ReadTag has already decoded the two wire bytes 128,1 into the single value
                    // 128, so this case matches field 16.
                    case 128: {
                        OrderTime = input.ReadInt64();
                        break;
                    }
                    case 136: {
                        StartDate = input.ReadInt64();
                        break;
                    }
                    case 144: {
                        EndDate = input.ReadInt64();
                        break;
                    }
                    case 154: {
                        // The two-byte tag 154,1 arrives here as 154 after decoding, matching
                        // field 19 as a string.
                        Remark = input.ReadString();
                        break;
                    }
                    case 162: {
                        Remark1 = input.ReadString();
                        break;
                    }
                    case 170: {
                        // Field 21 is the highest known number; anything above it falls to the
                        // default case and is kept as an unknown field.
                        Remark2 = input.ReadString();
                        break;
                    }
                }
            }
        }
    }
}
