/*
 * Defines two wire messages for querying strategy instructions and carrying back strategy
 * templates. The first holds integer identifiers, a request id, two flags and a begin/end time
 * pair; the second holds similar identifiers plus a repeated StrategyTemplate list, success and
 * last-page flags, and a text field. Both follow the same cycle: Parser makes an empty instance,
 * MergeFrom(CodedInputStream) fills it tag by tag, and WriteTo writes only the non-default fields
 * in field-number order. CalculateSize must add up exactly the bytes WriteTo emits, because
 * callers use it to size buffers and length prefixes. Tags not recognised on input are kept and
 * written back out.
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
/// Every field is a proto3 scalar, so a value of zero or false is the same as "not set": it is
/// never written, is ignored by MergeFrom(other), and adds nothing to the hash.
/// </summary>
public sealed class QueryStrategyInstructionRequest : pb::IMessage<QueryStrategyInstructionRequest> {
  /// <summary>
  /// Stays null until the input holds a tag the switch below does not handle; those bytes are kept
  /// here so re-serializing the message does not drop them.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  public static pb::MessageParser<QueryStrategyInstructionRequest> Parser { get { return _parser; } }
  /// <summary>
  /// The factory gives the parser a fresh empty instance, which it then fills through
  /// MergeFrom(CodedInputStream).
  /// </summary>
  private static readonly pb::MessageParser<QueryStrategyInstructionRequest> _parser = new pb::MessageParser<QueryStrategyInstructionRequest>(() => new QueryStrategyInstructionRequest());

  public static pbr::MessageDescriptor Descriptor {
    // Looks up position 12 in the message list of StrategyReflection's file descriptor, so that
    // index must match this type's place in that list.
    get { return global::com.cytatix.jalratra.common.netcomm.proto.StrategyReflection.Descriptor.MessageTypes[12]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public QueryStrategyInstructionRequest() {
  }

  /// <summary>
  /// All fields are value types, so plain assignment gives an independent copy; only the
  /// unknown-field set needs its own Clone.
  /// </summary>
  public QueryStrategyInstructionRequest(QueryStrategyInstructionRequest other) : this() {
    sessionToken_ = other.sessionToken_;
    clientId_ = other.clientId_;
    account_ = other.account_;
    requestId_ = other.requestId_;
    customerId_ = other.customerId_;
    isFromUi_ = other.isFromUi_;
    isHistory_ = other.isHistory_;
    beginTime_ = other.beginTime_;
    endTime_ = other.endTime_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public QueryStrategyInstructionRequest Clone() {
    return new QueryStrategyInstructionRequest(this);
  }

  /// <summary>Field number for the "sessionToken" field.</summary>
  public const int SessionTokenFieldNumber = 1;
  private int sessionToken_;
  /// <summary>
  /// The setter takes any int; setting 0 makes the field vanish from the wire, so a reader cannot
  /// tell 0 from never set.
  /// </summary>
  public int SessionToken {
    get { return sessionToken_; }
    set {
      sessionToken_ = value;
    }
  }

  /// <summary>Field number for the "clientId" field.</summary>
  public const int ClientIdFieldNumber = 2;
  private int clientId_;
  public int ClientId {
    get { return clientId_; }
    set {
      clientId_ = value;
    }
  }

  /// <summary>Field number for the "account" field.</summary>
  public const int AccountFieldNumber = 3;
  private int account_;
  public int Account {
    get { return account_; }
    set {
      account_ = value;
    }
  }

  /// <summary>Field number for the "requestId" field.</summary>
  public const int RequestIdFieldNumber = 4;
  private long requestId_;
  public long RequestId {
    get { return requestId_; }
    set {
      requestId_ = value;
    }
  }

  /// <summary>Field number for the "customerId" field.</summary>
  public const int CustomerIdFieldNumber = 5;
  private int customerId_;
  public int CustomerId {
    get { return customerId_; }
    set {
      customerId_ = value;
    }
  }

  /// <summary>Field number for the "isFromUi" field.</summary>
  public const int IsFromUiFieldNumber = 6;
  private bool isFromUi_;
  public bool IsFromUi {
    get { return isFromUi_; }
    set {
      isFromUi_ = value;
    }
  }

  /// <summary>Field number for the "isHistory" field.</summary>
  public const int IsHistoryFieldNumber = 7;
  private bool isHistory_;
  public bool IsHistory {
    get { return isHistory_; }
    set {
      isHistory_ = value;
    }
  }

  /// <summary>Field number for the "beginTime" field.</summary>
  public const int BeginTimeFieldNumber = 8;
  /// <summary>
  /// Written as an int64 varint, so small positive values take one or two bytes while any negative
  /// value takes ten.
  /// </summary>
  private long beginTime_;
  public long BeginTime {
    get { return beginTime_; }
    set {
      beginTime_ = value;
    }
  }

  /// <summary>Field number for the "endTime" field.</summary>
  public const int EndTimeFieldNumber = 9;
  private long endTime_;
  public long EndTime {
    get { return endTime_; }
    set {
      endTime_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as QueryStrategyInstructionRequest);
  }

  /// <summary>
  /// Compares every field plus the preserved unknown fields, so two messages with equal known
  /// fields but different unknown tags are not equal.
  /// </summary>
  public bool Equals(QueryStrategyInstructionRequest other) {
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
    if (IsHistory != other.IsHistory) return false;
    if (BeginTime != other.BeginTime) return false;
    if (EndTime != other.EndTime) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Starts at 1 and XORs in each non-default field; int and long hash to their own value here, so
  /// a message with only SessionToken = 5 hashes to 1 ^ 5 = 4, and an empty message hashes to 1.
  /// </summary>
  public override int GetHashCode() {
    int hash = 1;
    if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
    if (ClientId != 0) hash ^= ClientId.GetHashCode();
    if (Account != 0) hash ^= Account.GetHashCode();
    if (RequestId != 0L) hash ^= RequestId.GetHashCode();
    if (CustomerId != 0) hash ^= CustomerId.GetHashCode();
    if (IsFromUi != false) hash ^= IsFromUi.GetHashCode();
    if (IsHistory != false) hash ^= IsHistory.GetHashCode();
    if (BeginTime != 0L) hash ^= BeginTime.GetHashCode();
    if (EndTime != 0L) hash ^= EndTime.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Each raw tag is field number shifted left three bits plus wire type 0 (varint): field 1 gives
  /// 8, field 9 gives 72. Fields are written in ascending number and skipped when zero or false.
  /// </summary>
  public void WriteTo(pb::CodedOutputStream output) {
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
      output.WriteRawTag(48);
      output.WriteBool(IsFromUi);
    }
    if (IsHistory != false) {
      output.WriteRawTag(56);
      output.WriteBool(IsHistory);
    }
    if (BeginTime != 0L) {
      output.WriteRawTag(64);
      output.WriteInt64(BeginTime);
    }
    if (EndTime != 0L) {
      output.WriteRawTag(72);
      output.WriteInt64(EndTime);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  /// <summary>
  /// Every field number here is at most 15, so each tag fits in one byte; for example ClientId =
  /// 300 needs a two-byte varint, adding 1 + 2 = 3.
  /// </summary>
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
      // A bool is a one-byte varint, so tag plus value is always two bytes.
      size += 1 + 1;
    }
    if (IsHistory != false) {
      size += 1 + 1;
    }
    if (BeginTime != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(BeginTime);
    }
    if (EndTime != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(EndTime);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Copies only non-default values from other, so merging can set a field but never reset one to 0
  /// or false; a null argument leaves this message unchanged.
  /// </summary>
  public void MergeFrom(QueryStrategyInstructionRequest other) {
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
    if (other.IsHistory != false) {
      IsHistory = other.IsHistory;
    }
    if (other.BeginTime != 0L) {
      BeginTime = other.BeginTime;
    }
    if (other.EndTime != 0L) {
      EndTime = other.EndTime;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Reads until ReadTag returns 0, which marks the end of input. A field seen twice keeps its last
  /// value.
  /// </summary>
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unrecognised tags, including a known field number with an unexpected wire type, are
          // stored rather than failing the parse.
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
          IsHistory = input.ReadBool();
          break;
        }
        case 64: {
          BeginTime = input.ReadInt64();
          break;
        }
        case 72: {
          EndTime = input.ReadInt64();
          break;
        }
      }
    }
  }

}

/// <summary>
/// 客户获取策略模板返回信息
/// </summary>
public sealed class ClientStrategyTemplateList : pb::IMessage<ClientStrategyTemplateList> {
  /// <summary>
  /// As in the request type, this collects tags the parser does not recognise so they survive a
  /// parse-and-write round trip.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  public static pb::MessageParser<ClientStrategyTemplateList> Parser { get { return _parser; } }
  private static readonly pb::MessageParser<ClientStrategyTemplateList> _parser = new pb::MessageParser<ClientStrategyTemplateList>(() => new ClientStrategyTemplateList());

  public static pbr::MessageDescriptor Descriptor {
    // Position 13 in StrategyReflection's message list; it must match this type's place there.
    get { return global::com.cytatix.jalratra.common.netcomm.proto.StrategyReflection.Descriptor.MessageTypes[13]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public ClientStrategyTemplateList() {
  }

  public ClientStrategyTemplateList(ClientStrategyTemplateList other) : this() {
    sessionToken_ = other.sessionToken_;
    clientId_ = other.clientId_;
    account_ = other.account_;
    requestId_ = other.requestId_;
    // Clone gives this instance its own list, so adding or removing templates on the copy does not
    // change the source's list.
    templates_ = other.templates_.Clone();
    isSuccess_ = other.isSuccess_;
    isLast_ = other.isLast_;
    text_ = other.text_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public ClientStrategyTemplateList Clone() {
    return new ClientStrategyTemplateList(this);
  }

  /// <summary>Field number for the "sessionToken" field.</summary>
  public const int SessionTokenFieldNumber = 1;
  private int sessionToken_;
  public int SessionToken {
    get { return sessionToken_; }
    set {
      sessionToken_ = value;
    }
  }

  /// <summary>Field number for the "clientId" field.</summary>
  public const int ClientIdFieldNumber = 2;
  private int clientId_;
  public int ClientId {
    get { return clientId_; }
    set {
      clientId_ = value;
    }
  }

  /// <summary>Field number for the "account" field.</summary>
  public const int AccountFieldNumber = 3;
  private int account_;
  public int Account {
    get { return account_; }
    set {
      account_ = value;
    }
  }

  /// <summary>Field number for the "requestId" field.</summary>
  public const int RequestIdFieldNumber = 4;
  private long requestId_;
  public long RequestId {
    get { return requestId_; }
    set {
      requestId_ = value;
    }
  }

  /// <summary>Field number for the "templates" field.</summary>
  public const int TemplatesFieldNumber = 5;
  /// <summary>
  /// Tag 42 is field 5 with wire type 2 (5 &lt;&lt; 3 | 2): each template is written as its own
  /// length-prefixed entry carrying this tag.
  /// </summary>
  private static readonly pb::FieldCodec<global::com.cytatix.jalratra.common.netcomm.proto.StrategyTemplate> _repeated_templates_codec
      = pb::FieldCodec.ForMessage(42, global::com.cytatix.jalratra.common.netcomm.proto.StrategyTemplate.Parser);
  /// <summary>
  /// The list is readonly and Templates has no setter, so callers change the contents through the
  /// returned collection instead of replacing it.
  /// </summary>
  private readonly pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.StrategyTemplate> templates_ = new pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.StrategyTemplate>();
  public pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.StrategyTemplate> Templates {
    get { return templates_; }
  }

  /// <summary>Field number for the "isSuccess" field.</summary>
  public const int IsSuccessFieldNumber = 6;
  private bool isSuccess_;
  public bool IsSuccess {
    get { return isSuccess_; }
    set {
      isSuccess_ = value;
    }
  }

  /// <summary>Field number for the "isLast" field.</summary>
  public const int IsLastFieldNumber = 7;
  private bool isLast_;
  public bool IsLast {
    get { return isLast_; }
    set {
      isLast_ = value;
    }
  }

  /// <summary>Field number for the "text" field.</summary>
  public const int TextFieldNumber = 8;
  /// <summary>
  /// Starts as the empty string rather than null, so the Text.Length checks below never meet a
  /// null.
  /// </summary>
  private string text_ = "";
  public string Text {
    get { return text_; }
    set {
      // Passing null throws instead of storing it; use "" to clear the text.
      text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public override bool Equals(object other) {
    return Equals(other as ClientStrategyTemplateList);
  }

  public bool Equals(ClientStrategyTemplateList other) {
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
    // Two lists are equal only when they hold equal templates in the same order.
    if(!templates_.Equals(other.templates_)) return false;
    if (IsSuccess != other.IsSuccess) return false;
    if (IsLast != other.IsLast) return false;
    if (Text != other.Text) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
    if (ClientId != 0) hash ^= ClientId.GetHashCode();
    if (Account != 0) hash ^= Account.GetHashCode();
    if (RequestId != 0L) hash ^= RequestId.GetHashCode();
    // The list is hashed even when empty, unlike the scalar fields, which are skipped at their
    // default value.
    hash ^= templates_.GetHashCode();
    if (IsSuccess != false) hash ^= IsSuccess.GetHashCode();
    if (IsLast != false) hash ^= IsLast.GetHashCode();
    if (Text.Length != 0) hash ^= Text.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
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
    // Writes one tagged entry per template and nothing for an empty list; placed between fields 4
    // and 6 to keep field-number order.
    templates_.WriteTo(output, _repeated_templates_codec);
    if (IsSuccess != false) {
      output.WriteRawTag(48);
      output.WriteBool(IsSuccess);
    }
    if (IsLast != false) {
      output.WriteRawTag(56);
      output.WriteBool(IsLast);
    }
    if (Text.Length != 0) {
      // 66 is field 8 with wire type 2, the length-delimited form used for strings.
      output.WriteRawTag(66);
      output.WriteString(Text);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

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
    // Adds tag, length prefix and body size for each template, and 0 when the list is empty.
    size += templates_.CalculateSize(_repeated_templates_codec);
    if (IsSuccess != false) {
      size += 1 + 1;
    }
    if (IsLast != false) {
      size += 1 + 1;
    }
    if (Text.Length != 0) {
      // ComputeStringSize counts the UTF-8 bytes and their length prefix, so non-ASCII text costs
      // more than its character count.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Text);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(ClientStrategyTemplateList other) {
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
    // Templates are appended, not replaced, so merging the same source twice leaves each of its
    // templates in the list twice.
    templates_.Add(other.templates_);
    if (other.IsSuccess != false) {
      IsSuccess = other.IsSuccess;
    }
    if (other.IsLast != false) {
      IsLast = other.IsLast;
    }
    if (other.Text.Length != 0) {
      Text = other.Text;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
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
        case 42: {
          // Each tag-42 occurrence adds the template found at that point, so entries keep their
          // order on the wire and may arrive spread between other fields.
          templates_.AddEntriesFrom(input, _repeated_templates_codec);
          break;
        }
        case 48: {
          IsSuccess = input.ReadBool();
          break;
        }
        case 56: {
          IsLast = input.ReadBool();
          break;
        }
        case 66: {
          // Overwrites any earlier value; a second text field on the wire replaces the first
          // rather than being appended to it.
          Text = input.ReadString();
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
