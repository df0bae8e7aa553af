/*
 * Holds one cash-transfer report as a protocol buffers message and converts it to and from the
 * wire format. Nine scalar fields, numbered 1 to 9, live in private backing fields; a field left
 * at its zero, empty or unknown-enum default is skipped by WriteTo, CalculateSize, GetHashCode and
 * the message-to-message MergeFrom. Parsing goes through the static Parser, which creates an empty
 * instance and fills it through MergeFrom(CodedInputStream). Tags it does not recognise go into
 * _unknownFields and are written back out after the known fields. CalculateSize has to agree byte
 * for byte with what WriteTo emits.
 */
using com.cytatix.jalratra.common.netcomm.proto;
using System;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace com.cytatix.jalratra.common.netcomm.proto
{

    public sealed class TransferCashReport : pb::IMessage<TransferCashReport> {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<TransferCashReport> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pbr::MessageDescriptor Descriptor {
          // The descriptor is looked up by position in ManagingReflection's message type list, so
          // it stays correct only while this message sits at index 24 of that list.
          get { return global::com.cytatix.jalratra.common.netcomm.proto.ManagingReflection.Descriptor.MessageTypes[24]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        /// <summary>
        /// Stays null until an unrecognised tag is parsed or merged in; WriteTo, CalculateSize,
        /// Equals and GetHashCode all handle the null case.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public TransferCashReport() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public TransferCashReport(TransferCashReport other) : this() {
          // A plain field copy is enough because every field is a value type or an immutable
          // string; only the unknown field set needs its own clone so the copies do not share it.
          requestId_ = other.requestId_;
          orderId_ = other.orderId_;
          status_ = other.status_;
          account_ = other.account_;
          currency_ = other.currency_;
          side_ = other.side_;
          amount_ = other.amount_;
          transactTime_ = other.transactTime_;
          text_ = other.text_;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public TransferCashReport Clone() {
          return new TransferCashReport(this);
        }

        /// <summary>Field number for the "RequestID" field.</summary>
        public const int RequestIdFieldNumber = 1;
        private long requestId_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public long RequestId {
          get { return requestId_; }
          set {
            requestId_ = value;
          }
        }
        /// <summary>Field number for the "OrderID" field.</summary>
        public const int OrderIdFieldNumber = 2;
        private long orderId_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public long OrderId {
          get { return orderId_; }
          set {
            orderId_ = value;
          }
        }

        /// <summary>Field number for the "Status" field.</summary>
        public const int StatusFieldNumber = 3;
        /// <summary>
        /// Starts at TransferUnknownStatus, the value treated as unset, so a new report has no
        /// status on the wire until one is assigned.
        /// </summary>
        private com.cytatix.jalratra.common.netcomm.proto.TransferStatus status_ = com.cytatix.jalratra.common.netcomm.proto.TransferStatus.TransferUnknownStatus;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public com.cytatix.jalratra.common.netcomm.proto.TransferStatus Status {
          get { return status_; }
          set {
            status_ = value;
          }
        }

        /// <summary>Field number for the "Account" field.</summary>
        public const int AccountFieldNumber = 4;
        private int account_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int Account {
          get { return account_; }
          set {
            account_ = value;
          }
        }

        /// <summary>Field number for the "Currency" field.</summary>
        public const int CurrencyFieldNumber = 5;
        private com.cytatix.jalratra.common.netcomm.proto.Currency currency_ = com.cytatix.jalratra.common.netcomm.proto.Currency.UnknownCurrency;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public com.cytatix.jalratra.common.netcomm.proto.Currency Currency {
          get { return currency_; }
          set {
            currency_ = value;
          }
        }

        /// <summary>Field number for the "Side" field.</summary>
        public const int SideFieldNumber = 6;
        private com.cytatix.jalratra.common.netcomm.proto.TransferSide side_ = com.cytatix.jalratra.common.netcomm.proto.TransferSide.UnknownTransferSide;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public com.cytatix.jalratra.common.netcomm.proto.TransferSide Side {
          get { return side_; }
          set {
            side_ = value;
          }
        }

        /// <summary>Field number for the "Amount" field.</summary>
        public const int AmountFieldNumber = 7;
        private double amount_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public double Amount {
          get { return amount_; }
          set {
            amount_ = value;
          }
        }

        /// <summary>Field number for the "TransactTime" field.</summary>
        public const int TransactTimeFieldNumber = 8;
        private long transactTime_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public long TransactTime {
          get { return transactTime_; }
          set {
            transactTime_ = value;
          }
        }

        /// <summary>Field number for the "Text" field.</summary>
        public const int TextFieldNumber = 9;
        private string text_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Text {
          get { return text_; }
          set {
            // Rejects null with an exception, so Text is never null and the Length checks
            // elsewhere can run without a null test; an empty string means the field is unset.
            text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override bool Equals(object other) {
          // A null argument or an object of another type becomes null through the as cast and
          // falls into the typed overload, which returns false.
          return Equals(other as TransferCashReport);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool Equals(TransferCashReport other) {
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
          if (Currency != other.Currency) return false;
          if (Side != other.Side) return false;
          // Doubles are compared by their bits rather than with ==, so two NaN amounts with the
          // same bit pattern count as equal, while 0.0 and -0.0 do not.
          if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Amount, other.Amount)) return false;
          if (TransactTime != other.TransactTime) return false;
          if (Text != other.Text) return false;
          // Unknown fields take part in equality, so two reports with identical known fields but
          // different unrecognised data are not equal.
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetHashCode() {
          // Each non-default field is XORed into a seed of 1, and default fields are skipped, so
          // reports that are equal field by field always produce the same hash.
          int hash = 1;
          if (RequestId != 0L) hash ^= RequestId.GetHashCode();
          if (OrderId != 0L) hash ^= OrderId.GetHashCode();
          if (Status != com.cytatix.jalratra.common.netcomm.proto.TransferStatus.TransferUnknownStatus) hash ^= Status.GetHashCode();
          if (Account != 0) hash ^= Account.GetHashCode();
          if (Currency != com.cytatix.jalratra.common.netcomm.proto.Currency.UnknownCurrency) hash ^= Currency.GetHashCode();
          if (Side != com.cytatix.jalratra.common.netcomm.proto.TransferSide.UnknownTransferSide) hash ^= Side.GetHashCode();
          // Uses the same bitwise comparer as Equals, so the hash stays consistent with equality
          // for NaN amounts.
          if (Amount != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Amount);
          if (TransactTime != 0L) hash ^= TransactTime.GetHashCode();
          if (Text.Length != 0) hash ^= Text.GetHashCode();
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override string ToString() {
          // Renders the message as JSON for logs and debugging; this text is separate from the
          // binary form produced by WriteTo.
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo(pb::CodedOutputStream output) {
          // Each tag is the field number shifted left by three, plus the wire type; for RequestId
          // that is (1 << 3) | 0 = 8, a varint.
          if (RequestId != 0L) {
            output.WriteRawTag(8);
            output.WriteInt64(RequestId);
          }
          if (OrderId != 0L) {
            output.WriteRawTag(16);
            output.WriteInt64(OrderId);
          }
          if (Status != com.cytatix.jalratra.common.netcomm.proto.TransferStatus.TransferUnknownStatus) {
            output.WriteRawTag(24);
            output.WriteEnum((int) Status);
          }
          if (Account != 0) {
            output.WriteRawTag(32);
            output.WriteInt32(Account);
          }
          if (Currency != com.cytatix.jalratra.common.netcomm.proto.Currency.UnknownCurrency) {
            output.WriteRawTag(40);
            output.WriteEnum((int) Currency);
          }
          if (Side != com.cytatix.jalratra.common.netcomm.proto.TransferSide.UnknownTransferSide) {
            output.WriteRawTag(48);
            output.WriteEnum((int) Side);
          }
          if (Amount != 0D) {
            // Tag 57 is (7 << 3) | 1, which marks a fixed 64-bit value, so the double is written
            // as 8 raw bytes rather than a varint; a NaN amount is not equal to 0D and is written.
            output.WriteRawTag(57);
            output.WriteDouble(Amount);
          }
          if (TransactTime != 0L) {
            output.WriteRawTag(64);
            output.WriteInt64(TransactTime);
          }
          if (Text.Length != 0) {
            // Tag 74 is (9 << 3) | 2, the length-delimited wire type, so the string goes out as a
            // length prefix followed by its UTF-8 bytes.
            output.WriteRawTag(74);
            output.WriteString(Text);
          }
          if (_unknownFields != null) {
            // Unrecognised fields kept from parsing are appended after the known ones, so data
            // from a newer sender survives a read-and-rewrite.
            _unknownFields.WriteTo(output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize() {
          // Every tag here is below 128 and fits in one byte, which is why each present field adds
          // 1 before its value size.
          int size = 0;
          if (RequestId != 0L) {
            // A varint carries seven bits per byte, so RequestId 5 costs 1 + 1 = 2 bytes, and a
            // negative value takes the full 10 bytes.
            size += 1 + pb::CodedOutputStream.ComputeInt64Size(RequestId);
          }
          if (OrderId != 0L) {
            size += 1 + pb::CodedOutputStream.ComputeInt64Size(OrderId);
          }
          if (Status != com.cytatix.jalratra.common.netcomm.proto.TransferStatus.TransferUnknownStatus) {
            size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
          }
          if (Account != 0) {
            // A negative int32 is sign-extended to 64 bits before encoding, so Account -1 costs 1
            // + 10 bytes, not 1 + 5.
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
          }
          if (Currency != com.cytatix.jalratra.common.netcomm.proto.Currency.UnknownCurrency) {
            size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Currency);
          }
          if (Side != com.cytatix.jalratra.common.netcomm.proto.TransferSide.UnknownTransferSide) {
            size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Side);
          }
          if (Amount != 0D) {
            // The double is always 8 bytes on the wire whatever its value, so no size computation
            // is needed.
            size += 1 + 8;
          }
          if (TransactTime != 0L) {
            size += 1 + pb::CodedOutputStream.ComputeInt64Size(TransactTime);
          }
          if (Text.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Text);
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(TransferCashReport other) {
          // A null source is ignored and leaves this message unchanged.
          if (other == null) {
            return;
          }
          // Only non-default values overwrite, so a merge can never reset a field: if this OrderId
          // is 7 and the other's is 0, it stays 7.
          if (other.RequestId != 0L) {
            RequestId = other.RequestId;
          }
          if (other.OrderId != 0L) {
            OrderId = other.OrderId;
          }
          if (other.Status != com.cytatix.jalratra.common.netcomm.proto.TransferStatus.TransferUnknownStatus) {
            Status = other.Status;
          }
          if (other.Account != 0) {
            Account = other.Account;
          }
          if (other.Currency != com.cytatix.jalratra.common.netcomm.proto.Currency.UnknownCurrency) {
            Currency = other.Currency;
          }
          if (other.Side != com.cytatix.jalratra.common.netcomm.proto.TransferSide.UnknownTransferSide) {
            Side = other.Side;
          }
          if (other.Amount != 0D) {
            Amount = other.Amount;
          }
          if (other.TransactTime != 0L) {
            TransactTime = other.TransactTime;
          }
          if (other.Text.Length != 0) {
            Text = other.Text;
          }
          // Combines both unknown field sets rather than replacing them, so unrecognised data from
          // both messages is kept.
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(pb::CodedInputStream input) {
          uint tag;
          // ReadTag returns 0 at the end of the input, which ends the loop; a field that appears
          // more than once is simply overwritten, so the last value wins.
          while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
              default:
                // Any tag not listed below, including a known field number sent with an unexpected
                // wire type, is stored instead of rejected.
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
                // The integer is cast straight into the enum backing field, so a status number
                // this enum does not define is kept as its raw value and written back unchanged.
                status_ = (com.cytatix.jalratra.common.netcomm.proto.TransferStatus) input.ReadEnum();
                break;
              }
              case 32: {
                Account = input.ReadInt32();
                break;
              }
              case 40: {
                currency_ = (com.cytatix.jalratra.common.netcomm.proto.Currency) input.ReadEnum();
                break;
              }
              case 48: {
                side_ = (com.cytatix.jalratra.common.netcomm.proto.TransferSide) input.ReadEnum();
                break;
              }
              case 57: {
                // Unlike the varint fields, this reads exactly 8 bytes, matching the fixed 64-bit
                // wire type carried in tag 57.
                Amount = input.ReadDouble();
                break;
              }
              case 64: {
                TransactTime = input.ReadInt64();
                break;
              }
              case 74: {
                // Goes through the Text setter; the string read from the input is not null, so the
                // null check in the setter does not throw here.
                Text = input.ReadString();
                break;
              }
            }
          }
        }

        /// <summary>
        /// The factory gives the parser a fresh empty report for each message, which it then fills
        /// through MergeFrom(CodedInputStream).
        /// </summary>
        private static readonly pb::MessageParser<TransferCashReport> _parser = new pb::MessageParser<TransferCashReport>(() => new TransferCashReport());
    }
}
