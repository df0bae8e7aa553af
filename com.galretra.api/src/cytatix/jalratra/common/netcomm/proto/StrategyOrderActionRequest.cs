/*
 * Carries six numeric fields (a session token, a client, an account, two order identifiers and an
 * action type) and converts them to and from the Protocol Buffers binary form. Because every field
 * is a number or an enum, each default is zero and none can be null. WriteTo and CalculateSize
 * skip default fields the same way, so the computed size matches the bytes written.
 * MergeFrom(CodedInputStream) fills fields by tag and keeps unrecognised tags in _unknownFields,
 * which WriteTo appends after the known fields.
 */
using System;
using System.Diagnostics;
using pb = Google.Protobuf;
using pbr = Google.Protobuf.Reflection;

namespace com.cytatix.jalratra.common.netcomm.proto
{
    public sealed class StrategyOrderActionRequest : pb::IMessage<StrategyOrderActionRequest>, pb::IMessage, IEquatable<StrategyOrderActionRequest>, pb::IDeepCloneable<StrategyOrderActionRequest>
    {
        /// <summary>
        /// The factory creates an empty request for each parse, and the library fills it through
        /// MergeFrom(CodedInputStream).
        /// </summary>
        private static readonly pb::MessageParser<StrategyOrderActionRequest> _parser = new pb::MessageParser<StrategyOrderActionRequest>(() => new StrategyOrderActionRequest());
        /// <summary>
        /// Stays null until a field with an unhandled tag is read or merged in.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;

        [DebuggerNonUserCode]
        public static pb::MessageParser<StrategyOrderActionRequest> Parser { get { return _parser; } }

        [DebuggerNonUserCode]
        public static pbr::MessageDescriptor Descriptor
        {
            // Index 21 must match this type's position among the message types listed by
            // TradeReflection.
            get { return TradeReflection.Descriptor.MessageTypes[21]; }
        }

        [DebuggerNonUserCode]
        pbr::MessageDescriptor pb::IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [DebuggerNonUserCode]
        public StrategyOrderActionRequest()
        {
        }

        [DebuggerNonUserCode]
        public StrategyOrderActionRequest(StrategyOrderActionRequest other) : this()
        {
            // Value fields are copied by assignment; the unknown-field set is cloned so the two
            // requests do not share it.
            sessionToken_ = other.sessionToken_;
            clientId_ = other.clientId_;
            account_ = other.account_;
            origClOrdId_ = other.origClOrdId_;
            orderId_ = other.orderId_;
            actionType_ = other.actionType_;
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [DebuggerNonUserCode]
        public StrategyOrderActionRequest Clone()
        {
            return new StrategyOrderActionRequest(this);
        }

        public const int SessionTokenFieldNumber = 1;
        /// <summary>
        /// Zero counts as "not set": WriteTo omits it and MergeFrom(other) does not copy it, so a
        /// token of 0 is never sent and cannot overwrite an existing token through a merge.
        /// </summary>
        private int sessionToken_;
        [DebuggerNonUserCode]
        public int SessionToken
        {
            get { return sessionToken_; }
            set { sessionToken_ = value; }
        }

        /// <summary>
        /// ClientId is field 2 here but field 1 in StrategyOrderActionReject, so tag values cannot
        /// be reused between the two classes.
        /// </summary>
        public const int ClientIdFieldNumber = 2;
        private int clientId_;
        [DebuggerNonUserCode]
        public int ClientId
        {
            get { return clientId_; }
            set { clientId_ = value; }
        }

        public const int AccountFieldNumber = 3;
        private int account_;
        [DebuggerNonUserCode]
        public int Account
        {
            get { return account_; }
            set { account_ = value; }
        }

        public const int OrigClOrdIdFieldNumber = 4;
        private long origClOrdId_;
        [DebuggerNonUserCode]
        public long OrigClOrdId
        {
            get { return origClOrdId_; }
            set { origClOrdId_ = value; }
        }

        public const int OrderIdFieldNumber = 5;
        private long orderId_;
        [DebuggerNonUserCode]
        public long OrderId
        {
            get { return orderId_; }
            set { orderId_ = value; }
        }

        public const int ActionTypeFieldNumber = 6;
        private OrderActionType actionType_ = OrderActionType.UnknownActionType;
        [DebuggerNonUserCode]
        public OrderActionType ActionType
        {
            get { return actionType_; }
            set { actionType_ = value; }
        }

        [DebuggerNonUserCode]
        public override bool Equals(object other)
        {
            return Equals(other as StrategyOrderActionRequest);
        }

        [DebuggerNonUserCode]
        public bool Equals(StrategyOrderActionRequest other)
        {
            // Unknown fields take part in equality, so two requests with the same six fields but
            // different unrecognised data are unequal.
            if (ReferenceEquals(other, null)) return false;
            if (ReferenceEquals(other, this)) return true;
            if (SessionToken != other.SessionToken) return false;
            if (ClientId != other.ClientId) return false;
            if (Account != other.Account) return false;
            if (OrigClOrdId != other.OrigClOrdId) return false;
            if (OrderId != other.OrderId) return false;
            if (ActionType != other.ActionType) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        public override int GetHashCode()
        {
            // Starts at 1 and XORs in each non-default field. Equal hashes cancel out: ClientId =
            // 5 and Account = 5 give 1 ^ 5 ^ 5 = 1, the same hash as an empty request.
            int hash = 1;
            if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
            if (ClientId != 0) hash ^= ClientId.GetHashCode();
            if (Account != 0) hash ^= Account.GetHashCode();
            if (OrigClOrdId != 0L) hash ^= OrigClOrdId.GetHashCode();
            if (OrderId != 0L) hash ^= OrderId.GetHashCode();
            if (ActionType != 0) hash ^= ActionType.GetHashCode();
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
            // SessionToken uses tag (1<<3)|0 = 8, and OrderId, field 5 as a varint, uses (5<<3)|0
            // = 40. Fields are written in field-number order, though the reader below accepts any
            // order.
            if (SessionToken != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(SessionToken);
            }
            if (ClientId != 0)
            {
                output.WriteRawTag(16);
                output.WriteInt32(ClientId);
            }
            if (Account != 0)
            {
                output.WriteRawTag(24);
                output.WriteInt32(Account);
            }
            if (OrigClOrdId != 0L)
            {
                output.WriteRawTag(32);
                // The order identifiers are plain varints, so values up to 127 take one byte while
                // any negative identifier takes ten.
                output.WriteInt64(OrigClOrdId);
            }
            if (OrderId != 0L)
            {
                output.WriteRawTag(40);
                output.WriteInt64(OrderId);
            }
            if (ActionType != 0)
            {
                output.WriteRawTag(48);
                output.WriteEnum((int)ActionType);
            }
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(output);
            }
        }

        [DebuggerNonUserCode]
        public int CalculateSize()
        {
            // For example, SessionToken = 1 and OrderId = 1000 give (1 + 1) + (1 + 2) = 5 bytes,
            // which is what WriteTo emits for them.
            int size = 0;
            if (SessionToken != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(SessionToken);
            }
            if (ClientId != 0)
            {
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
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [DebuggerNonUserCode]
        public void MergeFrom(StrategyOrderActionRequest other)
        {
            // Merging from null leaves this request unchanged.
            if (other == null)
            {
                return;
            }
            // A source field at zero does not overwrite, so a merge can set fields but never reset
            // one back to its default.
            if (other.SessionToken != 0)
            {
                SessionToken = other.SessionToken;
            }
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
            // The unknown fields from both requests are kept together.
            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            // The loop ends when ReadTag returns 0 at the end of the input, and repeated fields
            // keep the last value read.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        // Unlisted tags, including a known field number with an unexpected wire
                        // type, are stored instead of aborting the read.
                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                        break;
                    case 8:
                        SessionToken = input.ReadInt32();
                        break;
                    case 16:
                        ClientId = input.ReadInt32();
                        break;
                    case 24:
                        Account = input.ReadInt32();
                        break;
                    case 32:
                        OrigClOrdId = input.ReadInt64();
                        break;
                    case 40:
                        OrderId = input.ReadInt64();
                        break;
                    case 48:
                        // The value goes straight into the backing field, and the cast keeps
                        // numbers with no named enum member.
                        actionType_ = (OrderActionType)input.ReadEnum();
                        break;
                }
            }
        }
    }
}
