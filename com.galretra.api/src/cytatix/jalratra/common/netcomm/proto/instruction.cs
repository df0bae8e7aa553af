/*
 * Defines two protobuf message types for the instruction protocol: InstructionActionReject carries
 * session, client, account, instruction, basket, action type and a text, and
 * QueryInstructionRequest carries identity fields, a request id, caller flags, a time range and a
 * query type. Each class follows one pattern: a shared parser builds empty instances, and
 * MergeFrom(CodedInputStream) fills them from wire tags. WriteTo and CalculateSize walk the same
 * fields in the same order and skip default values. Equals, GetHashCode, Clone and
 * MergeFrom(other) all use that same rule that a default value means "not set". Tags the reader
 * does not know are kept and written back out.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {
  #region Messages

  /// <summary>
  ///  客户端需要操作 Instruction/Basket的高级指令，比如暂停、恢复 这个指令Gateway会转换为Action, 反馈的信息会是 InstructionReport 和 BasketReport
  /// Gateway 的内部操作 Instruction/Basket的高级指令 主要是 策略暂停，恢复等操作, 但因为消息还要走Erlang, 内部操作也会转换为Action, 转换后都有一个 from_internal 属性，用于区分是不是 Gateway内部发起的Action
  /// 其实这个消息最关键的是 指明了 ActionType
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class InstructionActionReject : pb::IMessage<InstructionActionReject>, pb::IDeepCloneable<InstructionActionReject> {
    /// <summary>
    /// Parser shared by all callers; its factory makes an empty message that the parser then fills
    /// through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<InstructionActionReject> _parser = new pb::MessageParser<InstructionActionReject>(() => new InstructionActionReject());
    /// <summary>
    /// Stays null until a tag that matches no known field is read. Fields kept here are written
    /// back by WriteTo, so data from a newer schema survives a read and re-write.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<InstructionActionReject> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 3 is this message's position among the message types of the instructions schema; if
      // messages in that schema are reordered, this index must change too, or reflection and JSON
      // output will use the wrong descriptor.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.InstructionsReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public InstructionActionReject() {
      // Partial hook; if no partial body is supplied, the language removes this call.
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public InstructionActionReject(InstructionActionReject other) : this() {
      sessionToken_ = other.sessionToken_;
      clientId_ = other.clientId_;
      account_ = other.account_;
      instructionId_ = other.instructionId_;
      basketId_ = other.basketId_;
      actionType_ = other.actionType_;
      text_ = other.text_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public InstructionActionReject Clone() {
      return new InstructionActionReject(this);
    }

    /// <summary>Field number for the "session_token" field.</summary>
    public const int SessionTokenFieldNumber = 1;
    private int sessionToken_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int SessionToken {
      get { return sessionToken_; }
      set {
        sessionToken_ = value;
      }
    }

    /// <summary>Field number for the "client_id" field.</summary>
    public const int ClientIdFieldNumber = 2;
    private int clientId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int ClientId {
      get { return clientId_; }
      set {
        clientId_ = value;
      }
    }

    /// <summary>Field number for the "account" field.</summary>
    public const int AccountFieldNumber = 3;
    private int account_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Account {
      get { return account_; }
      set {
        account_ = value;
      }
    }

    /// <summary>Field number for the "instruction_id" field.</summary>
    public const int InstructionIdFieldNumber = 4;
    private long instructionId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long InstructionId {
      get { return instructionId_; }
      set {
        instructionId_ = value;
      }
    }

    /// <summary>Field number for the "basket_id" field.</summary>
    public const int BasketIdFieldNumber = 5;
    private long basketId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long BasketId {
      get { return basketId_; }
      set {
        basketId_ = value;
      }
    }

    /// <summary>Field number for the "action_type" field.</summary>
    public const int ActionTypeFieldNumber = 6;
    /// <summary>
    /// UnknownInstructionActionType is the default and counts as "not set": it is never written,
    /// hashed or merged.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.InstructionActionType actionType_ = global::com.cytatix.jalratra.common.netcomm.proto.InstructionActionType.UnknownInstructionActionType;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::com.cytatix.jalratra.common.netcomm.proto.InstructionActionType ActionType {
      get { return actionType_; }
      set {
        actionType_ = value;
      }
    }

    /// <summary>Field number for the "text" field.</summary>
    public const int TextFieldNumber = 7;
    /// <summary>
    /// Starts as empty rather than null, so Text.Length checks elsewhere never meet a null.
    /// </summary>
    private string text_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Text {
      get { return text_; }
      set {
        // Assigning null throws ArgumentNullException; clear the field by assigning "" instead.
        text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as InstructionActionReject);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(InstructionActionReject other) {
      // Compares every field one by one and then the unknown fields, so two messages that differ
      // only in unknown data are not equal.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (SessionToken != other.SessionToken) return false;
      if (ClientId != other.ClientId) return false;
      if (Account != other.Account) return false;
      if (InstructionId != other.InstructionId) return false;
      if (BasketId != other.BasketId) return false;
      if (ActionType != other.ActionType) return false;
      if (Text != other.Text) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // XORs the hashes of non-default fields only, which keeps it consistent with Equals. Int32
      // hashes are the value itself, so SessionToken=5 and ClientId=5 cancel out: 1^5^5 = 1, the
      // same as an empty message. This is a collision, not an error.
      int hash = 1;
      if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (Account != 0) hash ^= Account.GetHashCode();
      if (InstructionId != 0L) hash ^= InstructionId.GetHashCode();
      if (BasketId != 0L) hash ^= BasketId.GetHashCode();
      if (ActionType != global::com.cytatix.jalratra.common.netcomm.proto.InstructionActionType.UnknownInstructionActionType) hash ^= ActionType.GetHashCode();
      if (Text.Length != 0) hash ^= Text.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      // Gives a JSON rendering for logs and debugging, not a wire format.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // Writes fields in ascending field number and omits default values. A value of 0 therefore
      // cannot be told apart from "absent" on the receiving side.
      if (SessionToken != 0) {
        // A tag is (field number << 3) | wire type. Here 8 = 1<<3 | 0, where 0 means varint.
        output.WriteRawTag(8);
        output.WriteInt32(SessionToken);
      }
      if (ClientId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(ClientId);
      }
      if (Account != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Account);
      }
      if (InstructionId != 0L) {
        output.WriteRawTag(32);
        // Tag 32 = 4<<3 | 0. Int64 values are varints, so a negative id takes 10 bytes.
        output.WriteInt64(InstructionId);
      }
      if (BasketId != 0L) {
        output.WriteRawTag(40);
        output.WriteInt64(BasketId);
      }
      if (ActionType != global::com.cytatix.jalratra.common.netcomm.proto.InstructionActionType.UnknownInstructionActionType) {
        output.WriteRawTag(48);
        // Writes the enum as its underlying int, so a numeric value outside the named members
        // still goes on the wire unchanged.
        output.WriteEnum((int) ActionType);
      }
      if (Text.Length != 0) {
        // Tag 58 = 7<<3 | 2. Wire type 2 is length-delimited: a length prefix followed by the
        // UTF-8 bytes.
        output.WriteRawTag(58);
        output.WriteString(Text);
      }
      if (_unknownFields != null) {
        // Unknown fields are appended after all known fields.
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      // Must match WriteTo field for field, because the library sizes buffers from this result.
      // Every tag costs 1 byte because every field number is below 16. For example,
      // SessionToken=300 adds 1 + 2 = 3 bytes.
      int size = 0;
      if (SessionToken != 0) {
        // A negative int32 is sign-extended, so it always costs 10 bytes plus the tag.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SessionToken);
      }
      if (ClientId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ClientId);
      }
      if (Account != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
      }
      if (InstructionId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(InstructionId);
      }
      if (BasketId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(BasketId);
      }
      if (ActionType != global::com.cytatix.jalratra.common.netcomm.proto.InstructionActionType.UnknownInstructionActionType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ActionType);
      }
      if (Text.Length != 0) {
        // Size is the tag plus a varint length prefix plus the UTF-8 byte count. For "abc" that is
        // 1 + 1 + 3 = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Text);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(InstructionActionReject other) {
      // Merging null does nothing. Otherwise each non-default field in other overwrites this one,
      // so a merge can set fields but never reset them to 0 or empty.
      if (other == null) {
        return;
      }
      if (other.SessionToken != 0) {
        SessionToken = other.SessionToken;
      }
      if (other.ClientId != 0) {
        ClientId = other.ClientId;
      }
      if (other.Account != 0) {
        Account = other.Account;
      }
      if (other.InstructionId != 0L) {
        InstructionId = other.InstructionId;
      }
      if (other.BasketId != 0L) {
        BasketId = other.BasketId;
      }
      if (other.ActionType != global::com.cytatix.jalratra.common.netcomm.proto.InstructionActionType.UnknownInstructionActionType) {
        ActionType = other.ActionType;
      }
      if (other.Text.Length != 0) {
        Text = other.Text;
      }
      // Combines both unknown-field sets instead of replacing this message's set.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which is what ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Also catches a known field number that arrives with an unexpected wire type, which
            // is then kept as unknown data rather than parsed.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // If a field appears more than once in the input, the last value wins.
            SessionToken = input.ReadInt32();
            break;
          }
          case 16: {
            ClientId = input.ReadInt32();
            break;
          }
          case 24: {
            Account = input.ReadInt32();
            break;
          }
          case 32: {
            InstructionId = input.ReadInt64();
            break;
          }
          case 40: {
            BasketId = input.ReadInt64();
            break;
          }
          case 48: {
            // Assigns the backing field straight from the raw int, so numbers that match no named
            // member are kept as they are.
            actionType_ = (global::com.cytatix.jalratra.common.netcomm.proto.InstructionActionType) input.ReadEnum();
            break;
          }
          case 58: {
            // ReadString returns a non-null string, so the null check in the setter always passes
            // here.
            Text = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///  1. sub and then query_instruction, the updated instructions will be pushed
  /// 2. 客户端主动查询的 Instruction, 会反馈小于等于当前的 所有Instructions 和 OTRs
  /// 3. 如果by_account, 反馈的是该 account 下的Instructions 和 OTRs
  /// 4. 如果by_client_id, 反馈的是该 client_id 下的Instructions 和 OTRs
  /// 5. 如果是 QueryType.ViewWorking, 会反馈 status == Working 的 Instructions 下对应的 Baskets
  /// 6. 如果是 QueryType.ViewHistory, 允许有 可选的 sinceTime 和 endTime(带有时区); 反馈的 Instructions 和 OTRs 是 completed的，status == Completed, 则不包括 status == Working, 如果大于endTime 则没有数据
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class QueryInstructionRequest : pb::IMessage<QueryInstructionRequest>, pb::IDeepCloneable<QueryInstructionRequest> {
    /// <summary>
    /// Same parser pattern as above, but it produces QueryInstructionRequest instances.
    /// </summary>
    private static readonly pb::MessageParser<QueryInstructionRequest> _parser = new pb::MessageParser<QueryInstructionRequest>(() => new QueryInstructionRequest());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<QueryInstructionRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 4 in the same schema's message types. This message follows InstructionActionReject
      // at index 3, so both indexes shift together if the schema order changes.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.InstructionsReflection.Descriptor.MessageTypes[4]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public QueryInstructionRequest() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public QueryInstructionRequest(QueryInstructionRequest other) : this() {
      sessionToken_ = other.sessionToken_;
      clientId_ = other.clientId_;
      account_ = other.account_;
      requestId_ = other.requestId_;
      customerId_ = other.customerId_;
      isFromUi_ = other.isFromUi_;
      userType_ = other.userType_;
      isHistory_ = other.isHistory_;
      beginTime_ = other.beginTime_;
      endTime_ = other.endTime_;
      queryType_ = other.queryType_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public QueryInstructionRequest Clone() {
      return new QueryInstructionRequest(this);
    }

    /// <summary>Field number for the "session_token" field.</summary>
    public const int SessionTokenFieldNumber = 1;
    private int sessionToken_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int SessionToken {
      get { return sessionToken_; }
      set {
        sessionToken_ = value;
      }
    }

    /// <summary>Field number for the "client_id" field.</summary>
    public const int ClientIdFieldNumber = 2;
    private int clientId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int ClientId {
      get { return clientId_; }
      set {
        clientId_ = value;
      }
    }

    /// <summary>Field number for the "account" field.</summary>
    public const int AccountFieldNumber = 3;
    private int account_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Account {
      get { return account_; }
      set {
        account_ = value;
      }
    }

    /// <summary>Field number for the "request_id" field.</summary>
    public const int RequestIdFieldNumber = 4;
    private long requestId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long RequestId {
      get { return requestId_; }
      set {
        requestId_ = value;
      }
    }

    /// <summary>Field number for the "customer_id" field.</summary>
    public const int CustomerIdFieldNumber = 5;
    private int customerId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CustomerId {
      get { return customerId_; }
      set {
        customerId_ = value;
      }
    }

    /// <summary>Field number for the "is_from_ui" field.</summary>
    public const int IsFromUiFieldNumber = 6;
    private bool isFromUi_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsFromUi {
      get { return isFromUi_; }
      set {
        isFromUi_ = value;
      }
    }

    /// <summary>Field number for the "user_type" field.</summary>
    public const int UserTypeFieldNumber = 7;
    /// <summary>
    /// UnknownUserType is the default and is treated as "not set" by every method below.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.UserType userType_ = global::com.cytatix.jalratra.common.netcomm.proto.UserType.UnknownUserType;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::com.cytatix.jalratra.common.netcomm.proto.UserType UserType {
      get { return userType_; }
      set {
        userType_ = value;
      }
    }

    /// <summary>Field number for the "is_history" field.</summary>
    public const int IsHistoryFieldNumber = 8;
    /// <summary>
    /// Stays false unless set; a false value is never written, so a receiver sees it as absent.
    /// </summary>
    private bool isHistory_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsHistory {
      get { return isHistory_; }
      set {
        isHistory_ = value;
      }
    }

    /// <summary>Field number for the "begin_time" field.</summary>
    public const int BeginTimeFieldNumber = 9;
    /// <summary>
    /// A BeginTime or EndTime of 0 is the default and is omitted from the wire, so 0 cannot be sent
    /// as a real bound.
    /// </summary>
    private long beginTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long BeginTime {
      get { return beginTime_; }
      set {
        beginTime_ = value;
      }
    }

    /// <summary>Field number for the "end_time" field.</summary>
    public const int EndTimeFieldNumber = 10;
    private long endTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long EndTime {
      get { return endTime_; }
      set {
        endTime_ = value;
      }
    }

    /// <summary>Field number for the "query_type" field.</summary>
    public const int QueryTypeFieldNumber = 11;
    /// <summary>
    /// UnknownInstructioQueryType is the unset default; the enum and member names are used exactly
    /// as declared.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.InstructioQueryType queryType_ = global::com.cytatix.jalratra.common.netcomm.proto.InstructioQueryType.UnknownInstructioQueryType;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::com.cytatix.jalratra.common.netcomm.proto.InstructioQueryType QueryType {
      get { return queryType_; }
      set {
        queryType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as QueryInstructionRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(QueryInstructionRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (SessionToken != other.SessionToken) return false;
      if (ClientId != other.ClientId) return false;
      if (Account != other.Account) return false;
      if (RequestId != other.RequestId) return false;
      if (CustomerId != other.CustomerId) return false;
      if (IsFromUi != other.IsFromUi) return false;
      if (UserType != other.UserType) return false;
      if (IsHistory != other.IsHistory) return false;
      if (BeginTime != other.BeginTime) return false;
      if (EndTime != other.EndTime) return false;
      if (QueryType != other.QueryType) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Same XOR scheme as above. A true bool hashes to 1, so IsFromUi=true and IsHistory=true
      // together cancel to 0 and give hash 1, the same as an empty message.
      int hash = 1;
      if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (Account != 0) hash ^= Account.GetHashCode();
      if (RequestId != 0L) hash ^= RequestId.GetHashCode();
      if (CustomerId != 0) hash ^= CustomerId.GetHashCode();
      if (IsFromUi != false) hash ^= IsFromUi.GetHashCode();
      if (UserType != global::com.cytatix.jalratra.common.netcomm.proto.UserType.UnknownUserType) hash ^= UserType.GetHashCode();
      if (IsHistory != false) hash ^= IsHistory.GetHashCode();
      if (BeginTime != 0L) hash ^= BeginTime.GetHashCode();
      if (EndTime != 0L) hash ^= EndTime.GetHashCode();
      if (QueryType != global::com.cytatix.jalratra.common.netcomm.proto.InstructioQueryType.UnknownInstructioQueryType) hash ^= QueryType.GetHashCode();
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
      // Same ascending, default-skipping order as above. The tags run 8, 16, ... 88, one per field
      // number times 8, all with wire type 0 because every field is a varint.
      if (SessionToken != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(SessionToken);
      }
      if (ClientId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(ClientId);
      }
      if (Account != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Account);
      }
      if (RequestId != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(RequestId);
      }
      if (CustomerId != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(CustomerId);
      }
      if (IsFromUi != false) {
        // Tag 48 = 6<<3 | 0. A bool is sent as a one-byte varint, 0 or 1.
        output.WriteRawTag(48);
        output.WriteBool(IsFromUi);
      }
      if (UserType != global::com.cytatix.jalratra.common.netcomm.proto.UserType.UnknownUserType) {
        output.WriteRawTag(56);
        output.WriteEnum((int) UserType);
      }
      if (IsHistory != false) {
        output.WriteRawTag(64);
        output.WriteBool(IsHistory);
      }
      if (BeginTime != 0L) {
        output.WriteRawTag(72);
        // Tag 72 = 9<<3 | 0. It still fits in one byte, because single-byte tags cover field
        // numbers 1 to 15.
        output.WriteInt64(BeginTime);
      }
      if (EndTime != 0L) {
        output.WriteRawTag(80);
        output.WriteInt64(EndTime);
      }
      if (QueryType != global::com.cytatix.jalratra.common.netcomm.proto.InstructioQueryType.UnknownInstructioQueryType) {
        output.WriteRawTag(88);
        // Tag 88 = 11<<3 | 0. The enum is written as its raw int, as above.
        output.WriteEnum((int) QueryType);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (SessionToken != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SessionToken);
      }
      if (ClientId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ClientId);
      }
      if (Account != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
      }
      if (RequestId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RequestId);
      }
      if (CustomerId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CustomerId);
      }
      if (IsFromUi != false) {
        // A true bool always takes one tag byte plus one value byte, so no size call is needed.
        size += 1 + 1;
      }
      if (UserType != global::com.cytatix.jalratra.common.netcomm.proto.UserType.UnknownUserType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) UserType);
      }
      if (IsHistory != false) {
        size += 1 + 1;
      }
      if (BeginTime != 0L) {
        // BeginTime and EndTime use Int64 sizing, so a negative value costs 10 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(BeginTime);
      }
      if (EndTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(EndTime);
      }
      if (QueryType != global::com.cytatix.jalratra.common.netcomm.proto.InstructioQueryType.UnknownInstructioQueryType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) QueryType);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(QueryInstructionRequest other) {
      // Null is ignored. Non-default fields in other overwrite this one, so a true flag here is
      // never turned back to false by a merge.
      if (other == null) {
        return;
      }
      if (other.SessionToken != 0) {
        SessionToken = other.SessionToken;
      }
      if (other.ClientId != 0) {
        ClientId = other.ClientId;
      }
      if (other.Account != 0) {
        Account = other.Account;
      }
      if (other.RequestId != 0L) {
        RequestId = other.RequestId;
      }
      if (other.CustomerId != 0) {
        CustomerId = other.CustomerId;
      }
      if (other.IsFromUi != false) {
        IsFromUi = other.IsFromUi;
      }
      if (other.UserType != global::com.cytatix.jalratra.common.netcomm.proto.UserType.UnknownUserType) {
        UserType = other.UserType;
      }
      if (other.IsHistory != false) {
        IsHistory = other.IsHistory;
      }
      if (other.BeginTime != 0L) {
        BeginTime = other.BeginTime;
      }
      if (other.EndTime != 0L) {
        EndTime = other.EndTime;
      }
      if (other.QueryType != global::com.cytatix.jalratra.common.netcomm.proto.InstructioQueryType.UnknownInstructioQueryType) {
        QueryType = other.QueryType;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0. Any tag not listed below goes to the unknown fields.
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
            Account = input.ReadInt32();
            break;
          }
          case 32: {
            RequestId = input.ReadInt64();
            break;
          }
          case 40: {
            CustomerId = input.ReadInt32();
            break;
          }
          case 48: {
            IsFromUi = input.ReadBool();
            break;
          }
          case 56: {
            // Raw enum cast to the backing field; unnamed numeric values are kept.
            userType_ = (global::com.cytatix.jalratra.common.netcomm.proto.UserType) input.ReadEnum();
            break;
          }
          case 64: {
            // For a repeated occurrence the last value read wins, as with every scalar here.
            IsHistory = input.ReadBool();
            break;
          }
          case 72: {
            BeginTime = input.ReadInt64();
            break;
          }
          case 80: {
            EndTime = input.ReadInt64();
            break;
          }
          case 88: {
            // QueryType is read as a raw int and kept even if it matches no named member.
            queryType_ = (global::com.cytatix.jalratra.common.netcomm.proto.InstructioQueryType) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
