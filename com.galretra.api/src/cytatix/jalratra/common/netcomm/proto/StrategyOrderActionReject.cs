/*
 * Holds a report that an action on an order was refused, as seven scalar fields, and moves it to
 * and from the Protocol Buffers binary form. WriteTo and CalculateSize go through the fields in
 * field-number order and skip any field still at its default: zero, an enum whose numeric value is
 * 0, or empty text. The two methods must stay in step, because the size must equal the bytes
 * written. MergeFrom(CodedInputStream) reads tags back into the same backing fields. It keeps tags
 * it does not recognise in _unknownFields, and WriteTo writes those out again after the known
 * fields.
 */
using System;
using System.Diagnostics;
using pb = Google.Protobuf;
using pbr = Google.Protobuf.Reflection;

namespace com.cytatix.jalratra.common.netcomm.proto
{
    public sealed class StrategyOrderActionReject : pb::IMessage<StrategyOrderActionReject>, pb::IMessage, IEquatable<StrategyOrderActionReject>, pb::IDeepCloneable<StrategyOrderActionReject>
    {
        /// <summary>
        /// One parser is shared by all callers; its factory gives a fresh empty message for each
        /// parse, which the library then fills through MergeFrom(CodedInputStream).
        /// </summary>
        private static readonly pb::MessageParser<StrategyOrderActionReject> _parser = new pb::MessageParser<StrategyOrderActionReject>(() => new StrategyOrderActionReject());
        /// <summary>
        /// Holds fields read with tags this class does not handle; it stays null until such a field
        /// is read or merged in, so each use below either checks for null or passes it to a library
        /// call.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;

        [DebuggerNonUserCode]
        public static pb::MessageParser<StrategyOrderActionReject> Parser { get { return _parser; } }

        [DebuggerNonUserCode]
        public static pbr::MessageDescriptor Descriptor
        {
            // Index 22 selects this message from the message types listed by TradeReflection; it
            // has to match the position of this type in that list, or reflection and JSON output
            // would describe another message.
            get { return TradeReflection.Descriptor.MessageTypes[22]; }
        }

        [DebuggerNonUserCode]
        pbr::MessageDescriptor pb::IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [DebuggerNonUserCode]
        public StrategyOrderActionReject()
        {
        }

        [DebuggerNonUserCode]
        public StrategyOrderActionReject(StrategyOrderActionReject other) : this()
        {
            // Every field is a value type or an immutable string, so plain assignment already
            // gives an independent copy; only the unknown-field set needs a deep clone, so that
            // later merges into one message do not reach the other.
            clientId_ = other.clientId_;
            account_ = other.account_;
            origClOrdId_ = other.origClOrdId_;
            orderId_ = other.orderId_;
            actionType_ = other.actionType_;
            orderStatus_ = other.orderStatus_;
            text_ = other.text_;
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [DebuggerNonUserCode]
        public StrategyOrderActionReject Clone()
        {
            return new StrategyOrderActionReject(this);
        }

        public const int ClientIdFieldNumber = 1;
        private int clientId_;
        [DebuggerNonUserCode]
        public int ClientId
        {
            get { return clientId_; }
            set { clientId_ = value; }
        }

        public const int AccountFieldNumber = 2;
        private int account_;
        [DebuggerNonUserCode]
        public int Account
        {
            get { return account_; }
            set { account_ = value; }
        }

        public const int OrigClOrdIdFieldNumber = 3;
        private long origClOrdId_;
        [DebuggerNonUserCode]
        public long OrigClOrdId
        {
            get { return origClOrdId_; }
            set { origClOrdId_ = value; }
        }

        public const int OrderIdFieldNumber = 4;
        private long orderId_;
        [DebuggerNonUserCode]
        public long OrderId
        {
            get { return orderId_; }
            set { orderId_ = value; }
        }

        public const int ActionTypeFieldNumber = 5;
        private OrderActionType actionType_ = OrderActionType.UnknownActionType;
        [DebuggerNonUserCode]
        public OrderActionType ActionType
        {
            get { return actionType_; }
            set { actionType_ = value; }
        }

        public const int OrderStatusFieldNumber = 6;
        private OrdStatus orderStatus_ = OrdStatus.UnknownStatus;
        [DebuggerNonUserCode]
        public OrdStatus OrderStatus
        {
            get { return orderStatus_; }
            set { orderStatus_ = value; }
        }

        public const int TextFieldNumber = 7;
        private string text_ = "";
        [DebuggerNonUserCode]
        public string Text
        {
            get { return text_; }
            // CheckNotNull throws on null, so Text is never null; this lets WriteTo, CalculateSize
            // and GetHashCode read Text.Length without a check, and the empty string stands for
            // "not set".
            set { text_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        [DebuggerNonUserCode]
        public override bool Equals(object other)
        {
            return Equals(other as StrategyOrderActionReject);
        }

        [DebuggerNonUserCode]
        public bool Equals(StrategyOrderActionReject other)
        {
            // Every field and the unknown-field set are compared, so two messages that differ only
            // in fields this class does not know are still unequal.
            if (ReferenceEquals(other, null)) return false;
            if (ReferenceEquals(other, this)) return true;
            if (ClientId != other.ClientId) return false;
            if (Account != other.Account) return false;
            if (OrigClOrdId != other.OrigClOrdId) return false;
            if (OrderId != other.OrderId) return false;
            if (ActionType != other.ActionType) return false;
            if (OrderStatus != other.OrderStatus) return false;
            if (Text != other.Text) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        public override int GetHashCode()
        {
            // Starts at 1 and XORs in the hash of each field that differs from its default, so a
            // field left at zero or empty adds nothing to the result.
            int hash = 1;
            if (ClientId != 0) hash ^= ClientId.GetHashCode();
            if (Account != 0) hash ^= Account.GetHashCode();
            if (OrigClOrdId != 0L) hash ^= OrigClOrdId.GetHashCode();
            if (OrderId != 0L) hash ^= OrderId.GetHashCode();
            if (ActionType != 0) hash ^= ActionType.GetHashCode();
            if (OrderStatus != 0) hash ^= OrderStatus.GetHashCode();
            if (Text.Length != 0) hash ^= Text.GetHashCode();
            if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
            return hash;
        }

        [DebuggerNonUserCode]
        public override string ToString()
        {
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [DebuggerNonUserCode]
        public void WriteTo(pb::CodedOutputStream output)
        {
            if (ClientId != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(ClientId);
            }
            if (Account != 0)
            {
                output.WriteRawTag(16);
                output.WriteInt32(Account);
            }
            if (OrigClOrdId != 0L)
            {
                output.WriteRawTag(24);
                output.WriteInt64(OrigClOrdId);
            }
            if (OrderId != 0L)
            {
                output.WriteRawTag(32);
                output.WriteInt64(OrderId);
            }
            if (ActionType != 0)
            {
                output.WriteRawTag(40);
                // Enums are written as their int value, so a number that matches no named member
                // still survives a write and read.
                output.WriteEnum((int)ActionType);
            }
            if (OrderStatus != 0)
            {
                output.WriteRawTag(48);
                output.WriteEnum((int)OrderStatus);
            }
            if (Text.Length != 0)
            {
                output.WriteRawTag(58);
                output.WriteString(Text);
            }
            if (_unknownFields != null)
            {
                // Unknown fields are written after the known ones, so data this class cannot
                // interpret still goes back out.
                _unknownFields.WriteTo(output);
            }
        }

        [DebuggerNonUserCode]
        public int CalculateSize()
        {
            // Each field that is present costs one tag byte, since every tag here is below 128,
            // plus its encoded value. For example, ClientId = 300 adds 1 + 2 = 3 bytes, because
            // 300 needs two varint bytes.
            int size = 0;
            if (ClientId != 0)
            {
                // A negative int is sign-extended to 64 bits, so it is counted as ten bytes, the
                // longest varint.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(ClientId);
            }
            if (Account != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
            }
            if (OrigClOrdId != 0L)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(OrigClOrdId);
            }
            if (OrderId != 0L)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(OrderId);
            }
            if (ActionType != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int)ActionType);
            }
            if (OrderStatus != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int)OrderStatus);
            }
            if (Text.Length != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Text);
            }
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [DebuggerNonUserCode]
        public void MergeFrom(StrategyOrderActionReject other)
        {
            // A null source is ignored rather than raising an exception.
            if (other == null)
            {
                return;
            }
            // A field is copied only when the source holds a non-default value, so a source field
            // that is 0 or empty can never clear a value already set here.
            if (other.ClientId != 0)
            {
                ClientId = other.ClientId;
            }
            if (other.Account != 0)
            {
                Account = other.Account;
            }
            if (other.OrigClOrdId != 0L)
            {
                OrigClOrdId = other.OrigClOrdId;
            }
            if (other.OrderId != 0L)
            {
                OrderId = other.OrderId;
            }
            if (other.ActionType != 0)
            {
                ActionType = other.ActionType;
            }
            if (other.OrderStatus != 0)
            {
                OrderStatus = other.OrderStatus;
            }
            if (other.Text.Length != 0)
            {
                Text = other.Text;
            }
            // The unknown fields of both messages are combined rather than the source replacing
            // this one's.
            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            // ReadTag returns 0 at the end of the input, which ends the loop. Fields are taken in
            // whatever order they arrive, and a later copy of the same field overwrites an earlier
            // one.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        // Any tag not listed below is stored as an unknown field instead of
                        // failing the parse; this includes a known field number sent with a
                        // different wire type, because its tag value differs.
                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                        break;
                    case 8:
                        ClientId = input.ReadInt32();
                        break;
                    case 16:
                        Account = input.ReadInt32();
                        break;
                    case 24:
                        OrigClOrdId = input.ReadInt64();
                        break;
                    case 32:
                        OrderId = input.ReadInt64();
                        break;
                    case 40:
                        // This writes the backing field directly, and the cast keeps numbers that
                        // match no named member of the enum.
                        actionType_ = (OrderActionType)input.ReadEnum();
                        break;
                    case 48:
                        orderStatus_ = (OrdStatus)input.ReadEnum();
                        break;
                    case 58:
                        Text = input.ReadString();
                        break;
                }
            }
        }
    }
}
