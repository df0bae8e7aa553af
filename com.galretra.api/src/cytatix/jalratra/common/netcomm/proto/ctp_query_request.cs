/*
 * Defines two wire messages, ForceQueryRequest and QueryStrategyOrderRequest, that share a header
 * of session token, client id, request id, UI flag and account, add their own query fields, and
 * convert to and from protobuf binary form. WriteTo emits every non-default field in ascending
 * field-number order, each after a one-byte tag. CalculateSize must count exactly those same bytes
 * so callers can size buffers beforehand. Parsing goes through the static Parser, which creates an
 * empty instance and fills it tag by tag in MergeFrom(CodedInputStream), keeping unrecognised tags
 * in _unknownFields so they are written back out unchanged. The copy constructor, Equals,
 * GetHashCode, WriteTo, CalculateSize and both MergeFrom overloads each list the full field set,
 * so adding a field means touching all of them.
 */
namespace com.cytatix.jalratra.common.netcomm.proto {
    using pb = global::Google.Protobuf;
    using pbc = global::Google.Protobuf.Collections;
    using pbr = global::Google.Protobuf.Reflection;
    
    #region Messages
    /// <summary>
    /// Mutable request holding the common header fields plus a refresh query type and a free-text
    /// extra info string.
    /// </summary>
    public sealed class ForceQueryRequest : pb::IMessage<ForceQueryRequest> {
        /// <summary>
        /// Shared parser whose factory returns a fresh empty message, which parsing then fills
        /// through MergeFrom(CodedInputStream).
        /// </summary>
        private static readonly pb::MessageParser<ForceQueryRequest> _parser = new pb::MessageParser<ForceQueryRequest>(() => new ForceQueryRequest());
        /// <summary>
        /// Holds wire data whose tag matched no known case. It stays null until such data appears,
        /// and each method below checks for null before using it.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<ForceQueryRequest> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pbr::MessageDescriptor Descriptor {
            // Reads entry 31 of the message list in QueryReflection's file descriptor. The index
            // has to match this message's position in that list, or reflection and JSON formatting
            // would describe the wrong type.
            get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryReflection.Descriptor.MessageTypes[31]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            // Explicit interface member so that code holding only an IMessage reaches the same
            // static descriptor.
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ForceQueryRequest() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ForceQueryRequest(ForceQueryRequest other) : this() {
            // Copy constructor behind Clone. Scalar and enum fields copy by value and strings are
            // immutable, so only the unknown-field set needs its own Clone to keep the copy
            // independent.
            sessionToken_ = other.sessionToken_;
            clientId_ = other.clientId_;
            requestId_ = other.requestId_;
            isFromUi_ = other.isFromUi_;
            account_ = other.account_;
            refreshQueryType_ = other.refreshQueryType_;
            extraInfo_ = other.extraInfo_;
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ForceQueryRequest Clone() {
            return new ForceQueryRequest(this);
        }

        /// <summary>
        /// Field numbers 1 to 7 each fit in a single tag byte, which is why CalculateSize adds 1
        /// for every field that is present.
        /// </summary>
        public const int SessionTokenFieldNumber = 1;
        private int sessionToken_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int SessionToken {
            get { return sessionToken_; }
            set {
                sessionToken_ = value;
            }
        }

        public const int ClientIdFieldNumber = 2;
        private int clientId_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int ClientId {
            get { return clientId_; }
            set {
                clientId_ = value;
            }
        }

        public const int RequestIdFieldNumber = 3;
        private long requestId_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public long RequestId {
            get { return requestId_; }
            set {
                requestId_ = value;
            }
        }

        public const int IsFromUiFieldNumber = 4;
        private bool isFromUi_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsFromUi {
            get { return isFromUi_; }
            set {
                isFromUi_ = value;
            }
        }

        public const int AccountFieldNumber = 5;
        private int account_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int Account {
            get { return account_; }
            set {
                account_ = value;
            }
        }

        public const int RefreshQueryTypeFieldNumber = 6;
        /// <summary>
        /// Starts at UnknownForceQueryType, the enum's default. That value counts as absent, so it
        /// is never written, hashed or merged over another value.
        /// </summary>
        private global::com.cytatix.jalratra.common.netcomm.proto.ForceRefreshQueryType refreshQueryType_ = global::com.cytatix.jalratra.common.netcomm.proto.ForceRefreshQueryType.UnknownForceQueryType;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::com.cytatix.jalratra.common.netcomm.proto.ForceRefreshQueryType RefreshQueryType {
            get { return refreshQueryType_; }
            set {
                refreshQueryType_ = value;
            }
        }

        public const int ExtraInfoFieldNumber = 7;
        /// <summary>
        /// The empty string is the default and counts as absent for writing, hashing and merging.
        /// </summary>
        private string extraInfo_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string ExtraInfo {
            get { return extraInfo_; }
            set {
                // CheckNotNull throws ArgumentNullException on null, so ExtraInfo is never null
                // and the Length checks below can rely on that.
                extraInfo_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }
        

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override bool Equals(object other) {
            // The as cast turns an object of any other type into null, and the typed overload
            // answers null with false.
            return Equals(other as ForceQueryRequest);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool Equals(ForceQueryRequest other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            // Compares every declared field by value, then the unknown-field sets, so two messages
            // that differ only in unrecognised wire data are not equal.
            if (SessionToken != other.SessionToken) return false;
            if (ClientId != other.ClientId) return false;
            if (RequestId != other.RequestId) return false;
            if (IsFromUi != other.IsFromUi) return false;
            if (Account != other.Account) return false;
            if (RefreshQueryType != other.RefreshQueryType) return false;
            if (ExtraInfo != other.ExtraInfo) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetHashCode() {
            // Starts at 1 and XORs in the hash of each non-default field. Skipping defaults keeps
            // the hashes of messages that Equals treats as equal the same; two fresh instances
            // both hash to 1.
            int hash = 1;
            if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
            if (ClientId != 0) hash ^= ClientId.GetHashCode();
            if (RequestId != 0L) hash ^= RequestId.GetHashCode();
            if (IsFromUi != false) hash ^= IsFromUi.GetHashCode();
            if (Account != 0) hash ^= Account.GetHashCode();
            if (RefreshQueryType != global::com.cytatix.jalratra.common.netcomm.proto.ForceRefreshQueryType.UnknownForceQueryType) hash ^= RefreshQueryType.GetHashCode();
            if (ExtraInfo.Length != 0) hash ^= ExtraInfo.GetHashCode();
            if (_unknownFields != null) {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override string ToString() {
            // Renders the message as JSON text for logs and debugging; this is not the wire
            // format.
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo(pb::CodedOutputStream output) {
            // Fields holding default values are skipped entirely, so a freshly built request
            // writes zero bytes.
            if (SessionToken != 0) {
                // Each raw tag is the field number shifted left three bits plus the wire type: 8
                // is field 1 as a varint, and 58 is field 7 as length-delimited (7*8+2).
                output.WriteRawTag(8);
                output.WriteInt32(SessionToken);
            }
            if (ClientId != 0) {
                output.WriteRawTag(16);
                output.WriteInt32(ClientId);
            }
            if (RequestId != 0L) {
                output.WriteRawTag(24);
                output.WriteInt64(RequestId);
            }
            if (IsFromUi != false) {
                output.WriteRawTag(32);
                output.WriteBool(IsFromUi);
            }
            if (Account != 0) {
                output.WriteRawTag(40);
                output.WriteInt32(Account);
            }
            if (RefreshQueryType != global::com.cytatix.jalratra.common.netcomm.proto.ForceRefreshQueryType.UnknownForceQueryType) {
                output.WriteRawTag(48);
                // The enum goes out as its underlying int in varint form, so numeric values with
                // no declared member still round-trip.
                output.WriteEnum((int) RefreshQueryType);
            }
            if (ExtraInfo.Length != 0) {
                output.WriteRawTag(58);
                output.WriteString(ExtraInfo);
            }
            // Unknown fields go after the known ones, so data read from the wire but not
            // understood here is passed along.
            if (_unknownFields != null) {
                _unknownFields.WriteTo(output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize() {
            // Has to mirror WriteTo condition for condition; any mismatch makes the computed size
            // disagree with the bytes actually written.
            int size = 0;
            if (SessionToken != 0) {
                // One tag byte plus the varint length. For example, SessionToken 300 needs two
                // varint bytes, giving 3, while any negative int32 takes ten varint bytes.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(SessionToken);
            }
            if (ClientId != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(ClientId);
            }
            if (RequestId != 0L) {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(RequestId);
            }
            if (IsFromUi != false) {
                // A bool is one tag byte plus one value byte.
                size += 1 + 1;
            }
            if (Account != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
            }
            if (RefreshQueryType != global::com.cytatix.jalratra.common.netcomm.proto.ForceRefreshQueryType.UnknownForceQueryType) {
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) RefreshQueryType);
            }
            if (ExtraInfo.Length != 0) {
                // ComputeStringSize counts the length prefix and the UTF-8 bytes; for "abc" that
                // is 1 + 3 = 4, and the tag byte brings it to 5.
                size += 1 + pb::CodedOutputStream.ComputeStringSize(ExtraInfo);
            }
            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(ForceQueryRequest other) {
            // Merging from null leaves this message unchanged.
            if (other == null) {
                return;
            }
            // Only non-default values overwrite, so merging can never reset a field to zero,
            // false, the unknown enum value or an empty string; assign the property directly for
            // that.
            if (other.SessionToken != 0) {
                SessionToken = other.SessionToken;
            }
            if (other.ClientId != 0) {
                ClientId = other.ClientId;
            }
            if (other.RequestId != 0L) {
                RequestId = other.RequestId;
            }
            if (other.IsFromUi != false) {
                IsFromUi = other.IsFromUi;
            }
            if (other.Account != 0) {
                Account = other.Account;
            }
            if (other.RefreshQueryType != global::com.cytatix.jalratra.common.netcomm.proto.ForceRefreshQueryType.UnknownForceQueryType) {
                RefreshQueryType = other.RefreshQueryType;
            }
            if (other.ExtraInfo.Length != 0) {
                ExtraInfo = other.ExtraInfo;
            }
            // Unknown fields from both messages are combined rather than replaced.
            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            // ReadTag returns 0 at the end of the input, which ends the loop. If the same field
            // appears twice, the later value overwrites the earlier one.
            while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
                default:
                    // Any unmatched tag is stored here instead of being rejected. That includes a
                    // known field number sent with another wire type, such as field 1 sent as
                    // length-delimited, which arrives as tag 10.
                    _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                    break;
                case 8: {
                    SessionToken = input.ReadInt32();
                    break;
                }
                case 16: {
                    ClientId = input.ReadInt32();
                    break;
                }
                case 24: {
                    RequestId = input.ReadInt64();
                    break;
                }
                case 32: {
                    IsFromUi = input.ReadBool();
                    break;
                }
                case 40: {
                    Account = input.ReadInt32();
                    break;
                }
                case 48: {
                    // Assigns the backing field directly, casting the raw int, so numbers that
                    // have no enum member are kept as they are.
                    refreshQueryType_ = (global::com.cytatix.jalratra.common.netcomm.proto.ForceRefreshQueryType) input.ReadEnum();
                    break;
                }
                case 58: {
                    // Goes through the setter, so the null check on ExtraInfo applies to parsed
                    // data as well.
                    ExtraInfo = input.ReadString();
                    break;
                }
              }
            }
        }

    }

    /// <summary>
    /// Request for strategy orders. It adds a begin/end time pair, a customer id and a history flag
    /// to the same five header fields that ForceQueryRequest uses, with the same field numbers 1 to
    /// 5.
    /// </summary>
    public sealed class QueryStrategyOrderRequest : pb::IMessage<QueryStrategyOrderRequest> {
        private static readonly pb::MessageParser<QueryStrategyOrderRequest> _parser = new pb::MessageParser<QueryStrategyOrderRequest>(() => new QueryStrategyOrderRequest());
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<QueryStrategyOrderRequest> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pbr::MessageDescriptor Descriptor {
            // Reads entry 32, the position right after ForceQueryRequest's entry in the same
            // descriptor list.
            get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryReflection.Descriptor.MessageTypes[32]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public QueryStrategyOrderRequest() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public QueryStrategyOrderRequest(QueryStrategyOrderRequest other) : this() {
            // Every field here is a value type, so only the unknown-field set needs cloning for
            // the copy to be independent.
            sessionToken_ = other.sessionToken_;
            clientId_ = other.clientId_;
            requestId_ = other.requestId_;
            isFromUi_ = other.isFromUi_;
            account_ = other.account_;
            beginTime_ = other.beginTime_;
            endTime_ = other.endTime_;
            customerId_ = other.customerId_;
            isHistory_ = other.isHistory_;
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public QueryStrategyOrderRequest Clone() {
            return new QueryStrategyOrderRequest(this);
        }

        public const int SessionTokenFieldNumber = 1;
        private int sessionToken_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int SessionToken {
            get { return sessionToken_; }
            set {
                sessionToken_ = value;
            }
        }

        public const int ClientIdFieldNumber = 2;
        private int clientId_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int ClientId {
            get { return clientId_; }
            set {
                clientId_ = value;
            }
        }

        public const int RequestIdFieldNumber = 3;
        private long requestId_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public long RequestId {
            get { return requestId_; }
            set {
                requestId_ = value;
            }
        }

        public const int IsFromUiFieldNumber = 4;
        private bool isFromUi_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsFromUi {
            get { return isFromUi_; }
            set {
                isFromUi_ = value;
            }
        }

        public const int AccountFieldNumber = 5;
        private int account_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int Account {
            get { return account_; }
            set {
                account_ = value;
            }
        }

        public const int BeginTimeFieldNumber = 6;
        /// <summary>
        /// Stored as a 64-bit varint; zero means absent and is not sent.
        /// </summary>
        private long beginTime_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public long BeginTime {
            get { return beginTime_; }
            set {
                beginTime_ = value;
            }
        }

        public const int EndTimeFieldNumber = 7;
        /// <summary>
        /// Like BeginTime, zero is the default, so a request that leaves it unset carries no field
        /// 7.
        /// </summary>
        private long endTime_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public long EndTime {
            get { return endTime_; }
            set {
                endTime_ = value;
            }
        }

        /// <summary>
        /// CustomerId is carried separately from Account (field 5); both are int32 values with zero
        /// as the default.
        /// </summary>
        public const int CustomerIdFieldNumber = 8;
        private int customerId_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CustomerId {
            get { return customerId_; }
            set {
                customerId_ = value;
            }
        }

        public const int IsHistoryFieldNumber = 9;
        /// <summary>
        /// With IsHistory false the request carries no field 9 at all, and a receiver reads the
        /// same default back.
        /// </summary>
        private bool isHistory_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsHistory {
            get { return isHistory_; }
            set {
                isHistory_ = value;
            }
        }
        

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override bool Equals(object other) {
            return Equals(other as QueryStrategyOrderRequest);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool Equals(QueryStrategyOrderRequest other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            // Checks all nine fields in field-number order, then the unknown-field sets, so any
            // single difference makes the messages unequal.
            if (SessionToken != other.SessionToken) return false;
            if (ClientId != other.ClientId) return false;
            if (RequestId != other.RequestId) return false;
            if (IsFromUi != other.IsFromUi) return false;
            if (Account != other.Account) return false;
            if (BeginTime != other.BeginTime) return false;
            if (EndTime != other.EndTime) return false;
            if (CustomerId != other.CustomerId) return false;
            if (IsHistory != other.IsHistory) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetHashCode() {
            // Same scheme as ForceQueryRequest: start at 1 and XOR in only non-default fields, so
            // equal messages get equal hashes.
            int hash = 1;
            if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
            if (ClientId != 0) hash ^= ClientId.GetHashCode();
            if (RequestId != 0L) hash ^= RequestId.GetHashCode();
            if (IsFromUi != false) hash ^= IsFromUi.GetHashCode();
            if (Account != 0) hash ^= Account.GetHashCode();
            if (BeginTime != 0L) hash ^= BeginTime.GetHashCode();
            if (EndTime != 0L) hash ^= EndTime.GetHashCode();
            if (CustomerId != 0) hash ^= CustomerId.GetHashCode();
            if (IsHistory != false) hash ^= IsHistory.GetHashCode();
            if (_unknownFields != null) {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override string ToString() {
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo(pb::CodedOutputStream output) {
            // Writes fields in ascending field-number order, skipping each one that holds its
            // default.
            if (SessionToken != 0) {
                output.WriteRawTag(8);
                output.WriteInt32(SessionToken);
            }
            if (ClientId != 0) {
                output.WriteRawTag(16);
                output.WriteInt32(ClientId);
            }
            if (RequestId != 0L) {
                output.WriteRawTag(24);
                output.WriteInt64(RequestId);
            }
            if (IsFromUi != false) {
                output.WriteRawTag(32);
                output.WriteBool(IsFromUi);
            }
            if (Account != 0) {
                output.WriteRawTag(40);
                output.WriteInt32(Account);
            }
            if (BeginTime != 0L) {
                // Tag 48 is field 6 as a varint, the same tag ForceQueryRequest uses for its enum,
                // because both messages use field 6 with varint wire type.
                output.WriteRawTag(48);
                output.WriteInt64(BeginTime);
            }
            if (EndTime != 0L) {
                output.WriteRawTag(56);
                output.WriteInt64(EndTime);
            }
            if (CustomerId != 0) {
                output.WriteRawTag(64);
                output.WriteInt32(CustomerId);
            }
            if (IsHistory != false) {
                // Tag 72 is field 9 as a varint (9*8+0).
                output.WriteRawTag(72);
                output.WriteBool(IsHistory);
            }
            if (_unknownFields != null) {
                _unknownFields.WriteTo(output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize() {
            // Has to match WriteTo case for case so that the reported size equals the bytes
            // written.
            int size = 0;
            if (SessionToken != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(SessionToken);
            }
            if (ClientId != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(ClientId);
            }
            if (RequestId != 0L) {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(RequestId);
            }
            if (IsFromUi != false) {
                size += 1 + 1;
            }
            if (Account != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
            }
            if (BeginTime != 0L) {
                // For example, BeginTime 1 needs one varint byte, giving 2 with the tag, while a
                // value of 2^35 needs six varint bytes, giving 7.
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(BeginTime);
            }
            if (EndTime != 0L) {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(EndTime);
            }
            if (CustomerId != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(CustomerId);
            }
            if (IsHistory != false) {
                // A set IsHistory costs two bytes, one for the tag and one for the value.
                size += 1 + 1;
            }
            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(QueryStrategyOrderRequest other) {
            // Merging from null leaves this message unchanged.
            if (other == null) {
                return;
            }
            // As in ForceQueryRequest, default values in the source never overwrite, so a merge
            // cannot clear a field.
            if (other.SessionToken != 0) {
                SessionToken = other.SessionToken;
            }
            if (other.ClientId != 0) {
                ClientId = other.ClientId;
            }
            if (other.RequestId != 0L) {
                RequestId = other.RequestId;
            }
            if (other.IsFromUi != false) {
                IsFromUi = other.IsFromUi;
            }
            if (other.Account != 0) {
                Account = other.Account;
            }
            if (other.BeginTime != 0L) {
                BeginTime = other.BeginTime;
            }
            if (other.EndTime != 0L) {
                EndTime = other.EndTime;
            }
            if (other.CustomerId != 0) {
                CustomerId = other.CustomerId;
            }
            if (other.IsHistory != false) {
                IsHistory = other.IsHistory;
            }
            // Unknown fields from both messages are combined rather than replaced.
            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            // Reads tags until ReadTag returns 0 at the end of the input. Repeated fields
            // overwrite, and unmatched tags go to _unknownFields.
            while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
                default:
                    _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                    break;
                case 8: {
                    SessionToken = input.ReadInt32();
                    break;
                }
                case 16: {
                    ClientId = input.ReadInt32();
                    break;
                }
                case 24: {
                    RequestId = input.ReadInt64();
                    break;
                }
                case 32: {
                    IsFromUi = input.ReadBool();
                    break;
                }
                case 40: {
                    Account = input.ReadInt32();
                    break;
                }
                // Tag 48 here decodes as a 64-bit begin time, whereas in ForceQueryRequest the
                // same tag is read as an enum.
                case 48: {
                    BeginTime = input.ReadInt64();
                    break;
                }
                case 56: {
                    EndTime = input.ReadInt64();
                    break;
                }
                case 64: {
                    CustomerId = input.ReadInt32();
                    break;
                }
                // Field 9 is the last known field; any higher number goes to the default branch.
                case 72: {
                    IsHistory = input.ReadBool();
                    break;
                }
              }
            }
        }

    }

    #endregion

}
