/*
 * Holds one transfer position report of twelve fields and converts it to and from the Protocol
 * Buffers wire format. Parsing goes through MergeFrom(CodedInputStream), which reads tags until
 * the input ends and fills the matching fields. Serialization goes through WriteTo, which emits
 * only fields that differ from their defaults, in field-number order. CalculateSize must apply the
 * same skip rules as WriteTo so that the precomputed length matches the bytes written. Tags this
 * type does not recognize are kept in _unknownFields, so a parse followed by a write re-emits
 * them, and they also count in Equals and GetHashCode.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace com.cytatix.jalratra.common.netcomm.proto {

    /// <summary>
    /// Every field has a protobuf default: zero for numbers, an empty string for text, and a named
    /// unknown member for enums. A field left at its default is treated as absent when writing,
    /// sizing, hashing and merging.
    /// </summary>
    public sealed class TransferPositionReport : pb::IMessage<TransferPositionReport> {
        /// <summary>
        /// The shared parser's factory builds an empty report, and the parsed bytes are then merged
        /// into it. Every parse therefore starts from all-default fields.
        /// </summary>
        private static readonly pb::MessageParser<TransferPositionReport> _parser = new pb::MessageParser<TransferPositionReport>(() => new TransferPositionReport());
        /// <summary>
        /// This stays null until an unrecognized tag is read or another message's unknown fields
        /// are merged in. Every use of it either checks for null or passes it to a static
        /// UnknownFieldSet helper.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;

        /// <summary>
        /// Each field number is combined with a wire type to form the one-byte tags used in WriteTo
        /// and MergeFrom. For example, field 1 with varint type 0 gives (1 &lt;&lt; 3) | 0 = 8.
        /// </summary>
        public const int RequestIdFieldNumber = 1;
        private long requestId_;

        public const int OrderIdFieldNumber = 2;
        private long orderId_;

        public const int StatusFieldNumber = 3;
        /// <summary>
        /// The enum fields start at their unknown member rather than at a cast number, which is the
        /// value WriteTo and CalculateSize compare against to decide whether to skip the field.
        /// </summary>
        private global::com.cytatix.jalratra.common.netcomm.proto.TransferStatus status_ = global::com.cytatix.jalratra.common.netcomm.proto.TransferStatus.TransferUnknownStatus;

        public const int AccountFieldNumber = 4;
        private int account_;

        public const int SideFieldNumber = 5;
        private global::com.cytatix.jalratra.common.netcomm.proto.TransferSide side_ = global::com.cytatix.jalratra.common.netcomm.proto.TransferSide.UnknownTransferSide;

        public const int DestinationFieldNumber = 6;
        private global::com.cytatix.jalratra.common.netcomm.proto.ExDestination destination_ = global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination;

        public const int SymbolFieldNumber = 7;
        /// <summary>
        /// The string fields start as "" and their setters reject null, so the Length checks in
        /// later methods never meet a null string.
        /// </summary>
        private string symbol_ = "";

        public const int StockAccountFieldNumber = 8;
        private string stockAccount_ = "";

        public const int CreditTransferTypeFieldNumber = 9;
        private global::com.cytatix.jalratra.common.netcomm.proto.CreditTransferType creditTransferType_ = global::com.cytatix.jalratra.common.netcomm.proto.CreditTransferType.UnknownCreditTransferType;

        public const int QuantityFieldNumber = 10;
        private long quantity_;

        public const int TransactTimeFieldNumber = 11;
        private long transactTime_;

        public const int TextFieldNumber = 12;
        private string text_ = "";

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<TransferPositionReport> Parser {
            get { return _parser; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pbr::MessageDescriptor Descriptor {
            // The descriptor is taken by position from the message types of the file descriptor in
            // ManagingReflection. The index must stay in step with that file's message order, or
            // reflection would describe a different message.
            get { return global::com.cytatix.jalratra.common.netcomm.proto.ManagingReflection.Descriptor.MessageTypes[25]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public TransferPositionReport() {
        }

        /// <summary>
        /// The copy constructor copies each field one by one. The strings can share references
        /// because they are immutable, while the unknown-field set is cloned so that edits on
        /// either copy do not reach the other.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public TransferPositionReport(TransferPositionReport other) : this() {
            requestId_ = other.requestId_;
            orderId_ = other.orderId_;
            status_ = other.status_;
            account_ = other.account_;
            side_ = other.side_;
            destination_ = other.destination_;
            symbol_ = other.symbol_;
            stockAccount_ = other.stockAccount_;
            creditTransferType_ = other.creditTransferType_;
            quantity_ = other.quantity_;
            transactTime_ = other.transactTime_;
            text_ = other.text_;
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public TransferPositionReport Clone() {
            // Clone delegates to the copy constructor, so a clone gets its own unknown-field set
            // rather than sharing the original's.
            return new TransferPositionReport(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public long RequestId {
            get { return requestId_; }
            set {
                requestId_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public long OrderId {
            get { return orderId_; }
            set {
                orderId_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::com.cytatix.jalratra.common.netcomm.proto.TransferStatus Status {
            get { return status_; }
            set {
                status_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int Account {
            get { return account_; }
            set {
                account_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::com.cytatix.jalratra.common.netcomm.proto.TransferSide Side {
            get { return side_; }
            set {
                side_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::com.cytatix.jalratra.common.netcomm.proto.ExDestination Destination {
            get { return destination_; }
            set {
                destination_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Symbol {
            get { return symbol_; }
            set {
                // The check throws on null instead of storing it. This keeps the Length != 0 tests
                // in WriteTo, CalculateSize, GetHashCode and MergeFrom valid.
                symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string StockAccount {
            get { return stockAccount_; }
            set {
                stockAccount_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::com.cytatix.jalratra.common.netcomm.proto.CreditTransferType CreditTransferType {
            get { return creditTransferType_; }
            set {
                creditTransferType_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public long Quantity {
            get { return quantity_; }
            set {
                quantity_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public long TransactTime {
            get { return transactTime_; }
            set {
                transactTime_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Text {
            get { return text_; }
            set {
                text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override bool Equals(object other) {
            // A cast that fails yields null here, and the typed overload then returns false. Any
            // object that is not a TransferPositionReport is therefore unequal.
            return Equals(other as TransferPositionReport);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool Equals(TransferPositionReport other) {
            // A null argument is unequal, and the same instance is equal without any field
            // comparisons.
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            if (RequestId != other.RequestId) return false;
            if (OrderId != other.OrderId) return false;
            if (Status != other.Status) return false;
            if (Account != other.Account) return false;
            if (Side != other.Side) return false;
            if (Destination != other.Destination) return false;
            // String != is an ordinal value comparison, so two separately parsed but identical
            // symbols compare equal.
            if (Symbol != other.Symbol) return false;
            if (StockAccount != other.StockAccount) return false;
            if (CreditTransferType != other.CreditTransferType) return false;
            if (Quantity != other.Quantity) return false;
            if (TransactTime != other.TransactTime) return false;
            if (Text != other.Text) return false;
            // The static object.Equals returns true when both unknown-field sets are null.
            // Otherwise it defers to the set's own equality, so two messages with the same known
            // fields but different unknown ones are unequal.
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetHashCode() {
            // The hash starts at 1 and XORs in only fields that differ from their defaults,
            // matching the rule that a default field counts as absent. Equal messages have equal
            // field values, so they produce equal hashes.
            int hash = 1;
            if (RequestId != 0L) hash ^= RequestId.GetHashCode();
            if (OrderId != 0L) hash ^= OrderId.GetHashCode();
            if (Status != global::com.cytatix.jalratra.common.netcomm.proto.TransferStatus.TransferUnknownStatus) hash ^= Status.GetHashCode();
            if (Account != 0) hash ^= Account.GetHashCode();
            if (Side != global::com.cytatix.jalratra.common.netcomm.proto.TransferSide.UnknownTransferSide) hash ^= Side.GetHashCode();
            if (Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) hash ^= Destination.GetHashCode();
            // Checking Length first means an empty string adds nothing, in the same way as a zero
            // number or a default enum.
            if (Symbol.Length != 0) hash ^= Symbol.GetHashCode();
            if (StockAccount.Length != 0) hash ^= StockAccount.GetHashCode();
            if (CreditTransferType != global::com.cytatix.jalratra.common.netcomm.proto.CreditTransferType.UnknownCreditTransferType) hash ^= CreditTransferType.GetHashCode();
            if (Quantity != 0L) hash ^= Quantity.GetHashCode();
            if (TransactTime != 0L) hash ^= TransactTime.GetHashCode();
            if (Text.Length != 0) hash ^= Text.GetHashCode();
            if (_unknownFields != null) {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override string ToString() {
            // ToString produces the library's JSON diagnostic form, meant for logs rather than for
            // parsing back.
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo(pb::CodedOutputStream output) {
            // Each block writes a tag and then the value only when the field is not at its
            // default. For example, a report with only RequestId = 5 becomes the two bytes 8 and
            // 5.
            if (RequestId != 0L) {
                output.WriteRawTag(8);
                output.WriteInt64(RequestId);
            }
            if (OrderId != 0L) {
                output.WriteRawTag(16);
                output.WriteInt64(OrderId);
            }
            if (Status != global::com.cytatix.jalratra.common.netcomm.proto.TransferStatus.TransferUnknownStatus) {
                output.WriteRawTag(24);
                // Enums are written as their integer value. A negative value would take ten bytes
                // as a varint, the same width CalculateSize assumes for it.
                output.WriteEnum((int) Status);
            }
            if (Account != 0) {
                output.WriteRawTag(32);
                output.WriteInt32(Account);
            }
            if (Side != global::com.cytatix.jalratra.common.netcomm.proto.TransferSide.UnknownTransferSide) {
                output.WriteRawTag(40);
                output.WriteEnum((int) Side);
            }
            if (Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
                output.WriteRawTag(48);
                output.WriteEnum((int) Destination);
            }
            if (Symbol.Length != 0) {
                // Tag 58 is field 7 with length-delimited wire type 2: (7 << 3) | 2 = 58.
                // WriteString then writes the UTF-8 byte count followed by the bytes.
                output.WriteRawTag(58);
                output.WriteString(Symbol);
            }
            if (StockAccount.Length != 0) {
                output.WriteRawTag(66);
                output.WriteString(StockAccount);
            }
            if (CreditTransferType != global::com.cytatix.jalratra.common.netcomm.proto.CreditTransferType.UnknownCreditTransferType) {
                output.WriteRawTag(72);
                output.WriteEnum((int) CreditTransferType);
            }
            if (Quantity != 0L) {
                output.WriteRawTag(80);
                output.WriteInt64(Quantity);
            }
            if (TransactTime != 0L) {
                output.WriteRawTag(88);
                output.WriteInt64(TransactTime);
            }
            if (Text.Length != 0) {
                // Field 12 is the highest here, and (12 << 3) | 2 = 98 is still below 128. This is
                // why every tag in this type fits in one byte.
                output.WriteRawTag(98);
                output.WriteString(Text);
            }
            // Unrecognized fields captured during parsing are appended after all known fields, so
            // they survive a round trip through this type.
            if (_unknownFields != null) {
                _unknownFields.WriteTo(output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize() {
            // The size must equal what WriteTo emits, so each test here mirrors a test there. A
            // mismatch would corrupt any length prefix computed from this value.
            int size = 0;
            if (RequestId != 0L) {
                // The leading 1 is the one-byte tag. ComputeInt64Size gives the varint length: 1
                // byte for values 0 to 127, 2 bytes for 128 to 16383, and 10 bytes for any
                // negative value.
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(RequestId);
            }
            if (OrderId != 0L) {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(OrderId);
            }
            if (Status != global::com.cytatix.jalratra.common.netcomm.proto.TransferStatus.TransferUnknownStatus) {
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
            }
            if (Account != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
            }
            if (Side != global::com.cytatix.jalratra.common.netcomm.proto.TransferSide.UnknownTransferSide) {
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Side);
            }
            if (Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Destination);
            }
            if (Symbol.Length != 0) {
                // ComputeStringSize covers both the length prefix and the UTF-8 bytes. For
                // example, a 3-character ASCII symbol costs 1 + 1 + 3 = 5 bytes.
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Symbol);
            }
            if (StockAccount.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(StockAccount);
            }
            if (CreditTransferType != global::com.cytatix.jalratra.common.netcomm.proto.CreditTransferType.UnknownCreditTransferType) {
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) CreditTransferType);
            }
            if (Quantity != 0L) {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(Quantity);
            }
            if (TransactTime != 0L) {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(TransactTime);
            }
            if (Text.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Text);
            }
            if (_unknownFields != null) {
                // Unknown fields carry their own tags, so their size is added without a separate
                // tag byte.
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(TransferPositionReport other) {
            // Merging null is a no-op and does not throw.
            if (other == null) {
                return;
            }
            // Only non-default values overwrite, so a merge can never reset a field to its
            // default. For example, if other.Quantity is 0, this.Quantity keeps its current value.
            if (other.RequestId != 0L) {
                RequestId = other.RequestId;
            }
            if (other.OrderId != 0L) {
                OrderId = other.OrderId;
            }
            if (other.Status != global::com.cytatix.jalratra.common.netcomm.proto.TransferStatus.TransferUnknownStatus) {
                Status = other.Status;
            }
            if (other.Account != 0) {
                Account = other.Account;
            }
            if (other.Side != global::com.cytatix.jalratra.common.netcomm.proto.TransferSide.UnknownTransferSide) {
                Side = other.Side;
            }
            if (other.Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
                Destination = other.Destination;
            }
            if (other.Symbol.Length != 0) {
                Symbol = other.Symbol;
            }
            if (other.StockAccount.Length != 0) {
                StockAccount = other.StockAccount;
            }
            if (other.CreditTransferType != global::com.cytatix.jalratra.common.netcomm.proto.CreditTransferType.UnknownCreditTransferType) {
                CreditTransferType = other.CreditTransferType;
            }
            if (other.Quantity != 0L) {
                Quantity = other.Quantity;
            }
            if (other.TransactTime != 0L) {
                TransactTime = other.TransactTime;
            }
            if (other.Text.Length != 0) {
                Text = other.Text;
            }
            // The unknown fields are combined rather than replaced, so entries from both messages
            // are kept.
            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            // ReadTag returns 0 at the end of the input, which ends the loop. A field that appears
            // twice takes its last value, since each case simply assigns.
            while ((tag = input.ReadTag()) != 0) {
              switch(tag) {
                  default:
                    // Any tag without a case, including a known field number arriving with an
                    // unexpected wire type (field 1 as type 2 gives tag 10), is stored as an
                    // unknown field instead of being dropped.
                    _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                    break;
                  case 8: {
                    RequestId = input.ReadInt64();
                    break;
                  }
                  case 16: {
                    OrderId = input.ReadInt64();
                    break;
                  }
                  case 24: {
                    // The raw number is cast straight to the enum and stored in the backing field.
                    // A value with no named member is kept as that number and written back
                    // unchanged by WriteTo.
                    status_ = (global::com.cytatix.jalratra.common.netcomm.proto.TransferStatus) input.ReadEnum();
                    break;
                  }
                  case 32: {
                    Account = input.ReadInt32();
                    break;
                  }
                  case 40: {
                    side_ = (global::com.cytatix.jalratra.common.netcomm.proto.TransferSide) input.ReadEnum();
                    break;
                  }
                  case 48: {
                    destination_ = (global::com.cytatix.jalratra.common.netcomm.proto.ExDestination) input.ReadEnum();
                    break;
                  }
                  case 58: {
                    // The string goes through the property setter, so it passes the same null
                    // check as any caller's value.
                    Symbol = input.ReadString();
                    break;
                  }
                  case 66: {
                    StockAccount = input.ReadString();
                    break;
                  }
                  case 72: {
                    creditTransferType_ = (global::com.cytatix.jalratra.common.netcomm.proto.CreditTransferType) input.ReadEnum();
                    break;
                  }
                  case 80: {
                    Quantity = input.ReadInt64();
                    break;
                  }
                  case 88: {
                    TransactTime = input.ReadInt64();
                    break;
                  }
                  // Tag 98 is field 12, Text, with length-delimited wire type 2, matching the tag
                  // WriteTo emits for it.
                  case 98: {
                    Text = input.ReadString();
                    break;
                  }
              }
            }
        }

    }
}
