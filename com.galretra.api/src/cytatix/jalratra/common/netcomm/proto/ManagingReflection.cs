/*
 * Defines two protobuf message classes in the jalratra proto namespace: a cash-report query that
 * carries identifiers, a result flag, a text message and two lists of AccountCashReport entries,
 * and a cash-balance task that carries account, timing, threshold, status and minimum-amount
 * settings. Each class reads, writes, sizes, compares, copies and merges its own fields in the
 * protobuf wire format. Parsing goes through the static Parser, which creates an empty instance
 * and fills it through MergeFrom(CodedInputStream), one tag at a time. Serializing goes through
 * WriteTo, and CalculateSize must report exactly the number of bytes that WriteTo emits. Both
 * directions skip fields that hold their default value (zero, false, empty text or the enum's
 * Unknown member), and both carry unrecognised fields along in _unknownFields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {

#region Messages
/// <summary>
/// Request and response message whose eight scalar fields, numbered 1 to 8, and two repeated
/// fields, numbered 9 and 10, each match one wire tag in WriteTo and in
/// MergeFrom(CodedInputStream); to add or renumber a field, all six members that list the fields
/// must change together.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed class QueryTwoMarketAccountCashReport : pb::IMessage<QueryTwoMarketAccountCashReport>
{
  /// <summary>
  /// A single shared parser for the type, whose factory lambda gives each parse a fresh instance
  /// with default values before bytes are merged into it.
  /// </summary>
  private static readonly pb::MessageParser<QueryTwoMarketAccountCashReport> _parser = new pb::MessageParser<QueryTwoMarketAccountCashReport>(() => new QueryTwoMarketAccountCashReport());
  /// <summary>
  /// Stays null until MergeFrom meets a tag that no case handles; after that it holds those raw
  /// fields so that WriteTo can emit them again and no data is lost in a round trip.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<QueryTwoMarketAccountCashReport> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Looks up this message's descriptor by position (index 10) in the file descriptor held by
    // ManagingReflection, so this index must follow the order in which messages are declared
    // there.
    get { return global::com.cytatix.jalratra.common.netcomm.proto.ManagingReflection.Descriptor.MessageTypes[10]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public QueryTwoMarketAccountCashReport() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public QueryTwoMarketAccountCashReport(QueryTwoMarketAccountCashReport other) : this() {
    // The copy constructor copies every scalar and string field directly, because strings are
    // immutable and sharing them between instances is harmless.
    sessionToken_ = other.sessionToken_;
    account_ = other.account_;
    clientId_ = other.clientId_;
    requestId_ = other.requestId_;
    customerId_ = other.customerId_;
    isFromUi_ = other.isFromUi_;
    isSuccess_ = other.isSuccess_;
    text_ = other.text_;
    // The repeated fields are readonly and have no setter, so they are replaced here with clones;
    // the copy then owns separate lists, and adding to or removing from one message's list leaves
    // the other's unchanged.
    selfSystems_ = other.selfSystems_.Clone();
    peerSystems_ = other.peerSystems_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public QueryTwoMarketAccountCashReport Clone() {
    // Clone only forwards to the copy constructor, so any field added to the class must also be
    // copied there.
    return new QueryTwoMarketAccountCashReport(this);
  }

  /// <summary>Field number for the "session_token" field.</summary>
  public const int SessionTokenFieldNumber = 1;
  /// <summary>
  /// In proto3 style a value of zero stands for "not set": WriteTo leaves it off the wire, and
  /// MergeFrom(other) does not copy it, so a field cannot be cleared back to zero by merging.
  /// </summary>
  private int sessionToken_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int SessionToken {
    get { return sessionToken_; }
    set {
      sessionToken_ = value;
    }
  }

  /// <summary>Field number for the "account" field.</summary>
  public const int AccountFieldNumber = 2;
  private int account_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int Account {
    get { return account_; }
    set {
      account_ = value;
    }
  }

  /// <summary>Field number for the "client_id" field.</summary>
  public const int ClientIdFieldNumber = 3;
  private int clientId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int ClientId {
    get { return clientId_; }
    set {
      clientId_ = value;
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

  /// <summary>Field number for the "is_success" field.</summary>
  public const int IsSuccessFieldNumber = 7;
  private bool isSuccess_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool IsSuccess {
    get { return isSuccess_; }
    set {
      isSuccess_ = value;
    }
  }

  /// <summary>Field number for the "text" field.</summary>
  public const int TextFieldNumber = 8;
  /// <summary>
  /// Starts as the empty string instead of null, which lets Equals, GetHashCode, WriteTo and
  /// CalculateSize read Text.Length without any null check.
  /// </summary>
  private string text_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string Text {
    get { return text_; }
    set {
      // A null assignment throws ArgumentNullException through ProtoPreconditions.CheckNotNull, so
      // Text is never null; assign "" to clear it.
      text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "self_systems" field.</summary>
  public const int SelfSystemsFieldNumber = 9;
  /// <summary>
  /// Tag 74 is (9 &lt;&lt; 3) | 2, field 9 in the length-delimited wire type; the codec writes that
  /// tag and a length prefix in front of each element and parses each element with
  /// AccountCashReport.Parser.
  /// </summary>
  private static readonly pb::FieldCodec<global::com.cytatix.jalratra.common.netcomm.proto.AccountCashReport> _repeated_selfSystems_codec
      = pb::FieldCodec.ForMessage(74, global::com.cytatix.jalratra.common.netcomm.proto.AccountCashReport.Parser);
  /// <summary>
  /// Exposed only through a getter, so callers fill the list in place through SelfSystems.Add and
  /// never swap the list instance itself.
  /// </summary>
  private readonly pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.AccountCashReport> selfSystems_ = new pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.AccountCashReport>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.AccountCashReport> SelfSystems {
    get { return selfSystems_; }
  }

  /// <summary>Field number for the "peer_systems" field.</summary>
  public const int PeerSystemsFieldNumber = 10;
  /// <summary>
  /// Tag 82 is (10 &lt;&lt; 3) | 2, field 10, length-delimited, encoded one element at a time in
  /// the same way as SelfSystems.
  /// </summary>
  private static readonly pb::FieldCodec<global::com.cytatix.jalratra.common.netcomm.proto.AccountCashReport> _repeated_peerSystems_codec
      = pb::FieldCodec.ForMessage(82, global::com.cytatix.jalratra.common.netcomm.proto.AccountCashReport.Parser);
  private readonly pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.AccountCashReport> peerSystems_ = new pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.AccountCashReport>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.AccountCashReport> PeerSystems {
    get { return peerSystems_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as QueryTwoMarketAccountCashReport);
  }

  /// <summary>
  /// Compares every field in declaration order and returns false at the first difference; the
  /// reference checks first handle null (not equal) and the same instance (equal) without comparing
  /// any field.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(QueryTwoMarketAccountCashReport other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (SessionToken != other.SessionToken) return false;
    if (Account != other.Account) return false;
    if (ClientId != other.ClientId) return false;
    if (RequestId != other.RequestId) return false;
    if (CustomerId != other.CustomerId) return false;
    if (IsFromUi != other.IsFromUi) return false;
    if (IsSuccess != other.IsSuccess) return false;
    if (Text != other.Text) return false;
    // RepeatedField equality requires the same count and equal elements in the same order, so two
    // lists holding the same reports in a different order are treated as different.
    if(!selfSystems_.Equals(other.selfSystems_)) return false;
    if(!peerSystems_.Equals(other.peerSystems_)) return false;
    // The static object.Equals returns true when both unknown-field sets are null and otherwise
    // compares their contents.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    // XORs the hash of each field that is not at its default onto a seed of 1, so two messages
    // that Equals treats as equal always produce the same hash.
    int hash = 1;
    if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
    if (Account != 0) hash ^= Account.GetHashCode();
    if (ClientId != 0) hash ^= ClientId.GetHashCode();
    if (RequestId != 0L) hash ^= RequestId.GetHashCode();
    if (CustomerId != 0) hash ^= CustomerId.GetHashCode();
    if (IsFromUi != false) hash ^= IsFromUi.GetHashCode();
    if (IsSuccess != false) hash ^= IsSuccess.GetHashCode();
    if (Text.Length != 0) hash ^= Text.GetHashCode();
    // The repeated fields are hashed even when empty, which matches Equals comparing them in every
    // case.
    hash ^= selfSystems_.GetHashCode();
    hash ^= peerSystems_.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    // Renders the message as diagnostic JSON through JsonFormatter; this suits logs and debugging
    // and is not meant to be parsed back.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    // Each raw tag byte equals (field number << 3) | wire type; here 8 is field 1 with wire type 0
    // (varint), and fields that hold their default value are left off entirely, so an all-default
    // message writes zero bytes.
    if (SessionToken != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(SessionToken);
    }
    if (Account != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(Account);
    }
    if (ClientId != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(ClientId);
    }
    if (RequestId != 0L) {
      output.WriteRawTag(32);
      // RequestId is a 64-bit varint, so a negative value takes the full 10 bytes on the wire,
      // just as negative Int32 values do.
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
    if (IsSuccess != false) {
      output.WriteRawTag(56);
      output.WriteBool(IsSuccess);
    }
    if (Text.Length != 0) {
      // Tag 66 is (8 << 3) | 2, field 8, written as a length prefix followed by the UTF-8 bytes of
      // the text.
      output.WriteRawTag(66);
      output.WriteString(Text);
    }
    // Writes each element with its own tag and length prefix, in list order; an empty list writes
    // nothing.
    selfSystems_.WriteTo(output, _repeated_selfSystems_codec);
    peerSystems_.WriteTo(output, _repeated_peerSystems_codec);
    // Unknown fields go last, after all known fields, in the order they were first read.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    // Must follow exactly the same skip rules as WriteTo, because a serializer that sizes its
    // buffer from this result would fail or leave a gap if the two disagreed.
    int size = 0;
    if (SessionToken != 0) {
      // The leading 1 is the tag byte, since every tag in this message is below 128; for example,
      // SessionToken = 300 encodes as the varint bytes AC 02, so this adds 1 + 2 = 3.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(SessionToken);
    }
    if (Account != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
    }
    if (ClientId != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ClientId);
    }
    if (RequestId != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(RequestId);
    }
    if (CustomerId != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(CustomerId);
    }
    if (IsFromUi != false) {
      // A bool always takes one tag byte plus a single value byte, so no size call is needed.
      size += 1 + 1;
    }
    if (IsSuccess != false) {
      size += 1 + 1;
    }
    if (Text.Length != 0) {
      // ComputeStringSize counts the length prefix and the UTF-8 bytes; for example, Text = "abc"
      // gives 1 tag + 1 length + 3 = 5 bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Text);
    }
    // The codec's size includes every element's tag and length prefix, so nothing more is added
    // here for the repeated fields.
    size += selfSystems_.CalculateSize(_repeated_selfSystems_codec);
    size += peerSystems_.CalculateSize(_repeated_peerSystems_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(QueryTwoMarketAccountCashReport other) {
    // Merging null does nothing and does not throw.
    if (other == null) {
      return;
    }
    // Only non-default values of other overwrite this instance; for example, merging other with
    // Account = 0 and ClientId = 7 into this with Account = 5 and ClientId = 3 gives Account = 5
    // and ClientId = 7.
    if (other.SessionToken != 0) {
      SessionToken = other.SessionToken;
    }
    if (other.Account != 0) {
      Account = other.Account;
    }
    if (other.ClientId != 0) {
      ClientId = other.ClientId;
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
    if (other.IsSuccess != false) {
      IsSuccess = other.IsSuccess;
    }
    if (other.Text.Length != 0) {
      Text = other.Text;
    }
    // Repeated fields are appended, not replaced, so merging the same message twice doubles its
    // reports in both lists.
    selfSystems_.Add(other.selfSystems_);
    peerSystems_.Add(other.peerSystems_);
    // Combines the unknown fields of both messages, so neither side's unrecognised data is
    // dropped.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
    // loop; the fields may arrive in any order.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // A tag that no case matches, whether an unknown field number or a known number in an
          // unexpected wire type, is stored in _unknownFields and not discarded.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          // When the same scalar tag appears more than once, each read overwrites the one before,
          // so the last value in the stream wins.
          SessionToken = input.ReadInt32();
          break;
        }
        case 16: {
          Account = input.ReadInt32();
          break;
        }
        case 24: {
          ClientId = input.ReadInt32();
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
          IsSuccess = input.ReadBool();
          break;
        }
        case 66: {
          // Goes through the Text setter, so the null check applies here as well, although
          // ReadString returns a string.
          Text = input.ReadString();
          break;
        }
        case 74: {
          // Appends the decoded AccountCashReport entries to whatever the list already holds, so
          // parsing into a message that is not empty adds to its lists instead of replacing them.
          selfSystems_.AddEntriesFrom(input, _repeated_selfSystems_codec);
          break;
        }
        case 82: {
          peerSystems_.AddEntriesFrom(input, _repeated_peerSystems_codec);
          break;
        }
      }
    }
  }

}

/// <summary>
/// Message made only of scalar and enum fields, numbered 1 to 13; it has no repeated fields, so its
/// copies and merges involve no lists at all.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed class TwoMarketAccountCashBalanceTask : pb::IMessage<TwoMarketAccountCashBalanceTask>
{
  private static readonly pb::MessageParser<TwoMarketAccountCashBalanceTask> _parser = new pb::MessageParser<TwoMarketAccountCashBalanceTask>(() => new TwoMarketAccountCashBalanceTask());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<TwoMarketAccountCashBalanceTask> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Index 11 in the same ManagingReflection file descriptor, one place after
    // QueryTwoMarketAccountCashReport.
    get { return global::com.cytatix.jalratra.common.netcomm.proto.ManagingReflection.Descriptor.MessageTypes[11]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public TwoMarketAccountCashBalanceTask() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public TwoMarketAccountCashBalanceTask(TwoMarketAccountCashBalanceTask other) : this() {
    // Every field here is a value type or an enum, so direct assignment gives the copy fully
    // independent values.
    account_ = other.account_;
    clientId_ = other.clientId_;
    peerSysnodeId_ = other.peerSysnodeId_;
    currency_ = other.currency_;
    taskId_ = other.taskId_;
    instrumentTime_ = other.instrumentTime_;
    startTime_ = other.startTime_;
    stopTime_ = other.stopTime_;
    interval_ = other.interval_;
    diffThreshold_ = other.diffThreshold_;
    status_ = other.status_;
    minAmountSystem_ = other.minAmountSystem_;
    minAmount_ = other.minAmount_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public TwoMarketAccountCashBalanceTask Clone() {
    return new TwoMarketAccountCashBalanceTask(this);
  }

  /// <summary>Field number for the "account" field.</summary>
  public const int AccountFieldNumber = 1;
  private int account_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int Account {
    get { return account_; }
    set {
      account_ = value;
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

  /// <summary>Field number for the "peer_sysnode_id" field.</summary>
  public const int PeerSysnodeIdFieldNumber = 3;
  private int peerSysnodeId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int PeerSysnodeId {
    get { return peerSysnodeId_; }
    set {
      peerSysnodeId_ = value;
    }
  }

  /// <summary>Field number for the "currency" field.</summary>
  public const int CurrencyFieldNumber = 4;
  /// <summary>
  /// UnknownCurrency serves as the "not set" value: WriteTo, CalculateSize, GetHashCode and
  /// MergeFrom(other) all skip a Currency equal to it.
  /// </summary>
  private global::com.cytatix.jalratra.common.netcomm.proto.Currency currency_ = global::com.cytatix.jalratra.common.netcomm.proto.Currency.UnknownCurrency;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::com.cytatix.jalratra.common.netcomm.proto.Currency Currency {
    get { return currency_; }
    set {
      currency_ = value;
    }
  }

  /// <summary>Field number for the "task_id" field.</summary>
  public const int TaskIdFieldNumber = 5;
  private long taskId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long TaskId {
    get { return taskId_; }
    set {
      taskId_ = value;
    }
  }

  /// <summary>Field number for the "instrument_time" field.</summary>
  public const int InstrumentTimeFieldNumber = 6;
  private long instrumentTime_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long InstrumentTime {
    get { return instrumentTime_; }
    set {
      instrumentTime_ = value;
    }
  }

  /// <summary>Field number for the "start_time" field.</summary>
  public const int StartTimeFieldNumber = 7;
  private long startTime_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long StartTime {
    get { return startTime_; }
    set {
      startTime_ = value;
    }
  }

  /// <summary>Field number for the "stop_time" field.</summary>
  public const int StopTimeFieldNumber = 8;
  private long stopTime_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long StopTime {
    get { return stopTime_; }
    set {
      stopTime_ = value;
    }
  }

  /// <summary>Field number for the "interval" field.</summary>
  public const int IntervalFieldNumber = 9;
  private int interval_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int Interval {
    get { return interval_; }
    set {
      interval_ = value;
    }
  }

  /// <summary>Field number for the "diff_threshold" field.</summary>
  public const int DiffThresholdFieldNumber = 10;
  /// <summary>
  /// Stored as a 64-bit double and written as a fixed eight-byte value, not as a varint.
  /// </summary>
  private double diffThreshold_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public double DiffThreshold {
    get { return diffThreshold_; }
    set {
      diffThreshold_ = value;
    }
  }

  /// <summary>Field number for the "status" field.</summary>
  public const int StatusFieldNumber = 11;
  /// <summary>
  /// UnknownCashBalanceTaskStatusType is the default, and each method that skips default values
  /// treats it the same way as zero.
  /// </summary>
  private global::com.cytatix.jalratra.common.netcomm.proto.CashBalanceTaskStatusType status_ = global::com.cytatix.jalratra.common.netcomm.proto.CashBalanceTaskStatusType.UnknownCashBalanceTaskStatusType;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::com.cytatix.jalratra.common.netcomm.proto.CashBalanceTaskStatusType Status {
    get { return status_; }
    set {
      status_ = value;
    }
  }

  /// <summary>Field number for the "min_amount_system" field.</summary>
  public const int MinAmountSystemFieldNumber = 12;
  /// <summary>
  /// The default member is named UnKnownnSelfPeerSystemType, and every default check in this class
  /// compares against exactly that member.
  /// </summary>
  private global::com.cytatix.jalratra.common.netcomm.proto.SelfPeerSystemType minAmountSystem_ = global::com.cytatix.jalratra.common.netcomm.proto.SelfPeerSystemType.UnKnownnSelfPeerSystemType;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::com.cytatix.jalratra.common.netcomm.proto.SelfPeerSystemType MinAmountSystem {
    get { return minAmountSystem_; }
    set {
      minAmountSystem_ = value;
    }
  }

  /// <summary>Field number for the "min_amount" field.</summary>
  public const int MinAmountFieldNumber = 13;
  private double minAmount_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public double MinAmount {
    get { return minAmount_; }
    set {
      minAmount_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as TwoMarketAccountCashBalanceTask);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(TwoMarketAccountCashBalanceTask other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Account != other.Account) return false;
    if (ClientId != other.ClientId) return false;
    if (PeerSysnodeId != other.PeerSysnodeId) return false;
    if (Currency != other.Currency) return false;
    if (TaskId != other.TaskId) return false;
    if (InstrumentTime != other.InstrumentTime) return false;
    if (StartTime != other.StartTime) return false;
    if (StopTime != other.StopTime) return false;
    if (Interval != other.Interval) return false;
    // Doubles are compared by their bit patterns, so NaN equals NaN, while 0.0 and -0.0 count as
    // different values.
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(DiffThreshold, other.DiffThreshold)) return false;
    if (Status != other.Status) return false;
    if (MinAmountSystem != other.MinAmountSystem) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(MinAmount, other.MinAmount)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    if (Account != 0) hash ^= Account.GetHashCode();
    if (ClientId != 0) hash ^= ClientId.GetHashCode();
    if (PeerSysnodeId != 0) hash ^= PeerSysnodeId.GetHashCode();
    // Enum fields are hashed only when they differ from their Unknown default, which keeps the
    // hash consistent with the defaults that WriteTo skips.
    if (Currency != global::com.cytatix.jalratra.common.netcomm.proto.Currency.UnknownCurrency) hash ^= Currency.GetHashCode();
    if (TaskId != 0L) hash ^= TaskId.GetHashCode();
    if (InstrumentTime != 0L) hash ^= InstrumentTime.GetHashCode();
    if (StartTime != 0L) hash ^= StartTime.GetHashCode();
    if (StopTime != 0L) hash ^= StopTime.GetHashCode();
    if (Interval != 0) hash ^= Interval.GetHashCode();
    // Uses the same bitwise comparer as Equals, so doubles that Equals treats as equal produce the
    // same hash.
    if (DiffThreshold != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(DiffThreshold);
    if (Status != global::com.cytatix.jalratra.common.netcomm.proto.CashBalanceTaskStatusType.UnknownCashBalanceTaskStatusType) hash ^= Status.GetHashCode();
    if (MinAmountSystem != global::com.cytatix.jalratra.common.netcomm.proto.SelfPeerSystemType.UnKnownnSelfPeerSystemType) hash ^= MinAmountSystem.GetHashCode();
    if (MinAmount != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(MinAmount);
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
    if (Account != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(Account);
    }
    if (ClientId != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(ClientId);
    }
    if (PeerSysnodeId != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(PeerSysnodeId);
    }
    // WriteEnum writes the enum's integer value as a varint after tag 32, which is (4 << 3) | 0.
    if (Currency != global::com.cytatix.jalratra.common.netcomm.proto.Currency.UnknownCurrency) {
      output.WriteRawTag(32);
      output.WriteEnum((int) Currency);
    }
    if (TaskId != 0L) {
      output.WriteRawTag(40);
      output.WriteInt64(TaskId);
    }
    if (InstrumentTime != 0L) {
      output.WriteRawTag(48);
      output.WriteInt64(InstrumentTime);
    }
    if (StartTime != 0L) {
      output.WriteRawTag(56);
      output.WriteInt64(StartTime);
    }
    if (StopTime != 0L) {
      output.WriteRawTag(64);
      output.WriteInt64(StopTime);
    }
    if (Interval != 0) {
      output.WriteRawTag(72);
      output.WriteInt32(Interval);
    }
    if (DiffThreshold != 0D) {
      // Tag 81 is (10 << 3) | 1, field 10 with wire type 1 (fixed 64-bit).
      output.WriteRawTag(81);
      output.WriteDouble(DiffThreshold);
    }
    if (Status != global::com.cytatix.jalratra.common.netcomm.proto.CashBalanceTaskStatusType.UnknownCashBalanceTaskStatusType) {
      output.WriteRawTag(88);
      output.WriteEnum((int) Status);
    }
    if (MinAmountSystem != global::com.cytatix.jalratra.common.netcomm.proto.SelfPeerSystemType.UnKnownnSelfPeerSystemType) {
      output.WriteRawTag(96);
      output.WriteEnum((int) MinAmountSystem);
    }
    if (MinAmount != 0D) {
      // Tag 105 is (13 << 3) | 1, field 13, written as a fixed eight-byte double like
      // DiffThreshold.
      output.WriteRawTag(105);
      output.WriteDouble(MinAmount);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (Account != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
    }
    if (ClientId != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ClientId);
    }
    if (PeerSysnodeId != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(PeerSysnodeId);
    }
    if (Currency != global::com.cytatix.jalratra.common.netcomm.proto.Currency.UnknownCurrency) {
      // ComputeEnumSize sizes the enum's integer value as a varint, so any member numbered 0 to
      // 127 takes one byte and the total is 2.
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Currency);
    }
    if (TaskId != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(TaskId);
    }
    if (InstrumentTime != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(InstrumentTime);
    }
    if (StartTime != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(StartTime);
    }
    if (StopTime != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(StopTime);
    }
    if (Interval != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Interval);
    }
    if (DiffThreshold != 0D) {
      // A fixed64 double always takes one tag byte plus eight value bytes, whatever its value.
      size += 1 + 8;
    }
    if (Status != global::com.cytatix.jalratra.common.netcomm.proto.CashBalanceTaskStatusType.UnknownCashBalanceTaskStatusType) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
    }
    if (MinAmountSystem != global::com.cytatix.jalratra.common.netcomm.proto.SelfPeerSystemType.UnKnownnSelfPeerSystemType) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) MinAmountSystem);
    }
    if (MinAmount != 0D) {
      size += 1 + 8;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(TwoMarketAccountCashBalanceTask other) {
    if (other == null) {
      return;
    }
    if (other.Account != 0) {
      Account = other.Account;
    }
    if (other.ClientId != 0) {
      ClientId = other.ClientId;
    }
    if (other.PeerSysnodeId != 0) {
      PeerSysnodeId = other.PeerSysnodeId;
    }
    if (other.Currency != global::com.cytatix.jalratra.common.netcomm.proto.Currency.UnknownCurrency) {
      Currency = other.Currency;
    }
    if (other.TaskId != 0L) {
      TaskId = other.TaskId;
    }
    if (other.InstrumentTime != 0L) {
      InstrumentTime = other.InstrumentTime;
    }
    if (other.StartTime != 0L) {
      StartTime = other.StartTime;
    }
    if (other.StopTime != 0L) {
      StopTime = other.StopTime;
    }
    if (other.Interval != 0) {
      Interval = other.Interval;
    }
    // A DiffThreshold of zero in other is treated as "not set", so it cannot reset a threshold
    // that is already non-zero here.
    if (other.DiffThreshold != 0D) {
      DiffThreshold = other.DiffThreshold;
    }
    if (other.Status != global::com.cytatix.jalratra.common.netcomm.proto.CashBalanceTaskStatusType.UnknownCashBalanceTaskStatusType) {
      Status = other.Status;
    }
    if (other.MinAmountSystem != global::com.cytatix.jalratra.common.netcomm.proto.SelfPeerSystemType.UnKnownnSelfPeerSystemType) {
      MinAmountSystem = other.MinAmountSystem;
    }
    if (other.MinAmount != 0D) {
      MinAmount = other.MinAmount;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          Account = input.ReadInt32();
          break;
        }
        case 16: {
          ClientId = input.ReadInt32();
          break;
        }
        case 24: {
          PeerSysnodeId = input.ReadInt32();
          break;
        }
        case 32: {
          // Assigns the backing field from the raw integer; a C# enum cast accepts any integer, so
          // a number that names no Currency member is kept as it is and is written back unchanged.
          currency_ = (global::com.cytatix.jalratra.common.netcomm.proto.Currency) input.ReadEnum();
          break;
        }
        case 40: {
          TaskId = input.ReadInt64();
          break;
        }
        case 48: {
          InstrumentTime = input.ReadInt64();
          break;
        }
        case 56: {
          StartTime = input.ReadInt64();
          break;
        }
        case 64: {
          StopTime = input.ReadInt64();
          break;
        }
        case 72: {
          Interval = input.ReadInt32();
          break;
        }
        case 81: {
          // Tag 81 marks field 10 as a fixed64 value; ReadDouble reads exactly eight bytes.
          DiffThreshold = input.ReadDouble();
          break;
        }
        case 88: {
          // Like Currency, the status is cast from the raw integer with no range check, so a value
          // that matches no declared member is still stored and written back.
          status_ = (global::com.cytatix.jalratra.common.netcomm.proto.CashBalanceTaskStatusType) input.ReadEnum();
          break;
        }
        case 96: {
          minAmountSystem_ = (global::com.cytatix.jalratra.common.netcomm.proto.SelfPeerSystemType) input.ReadEnum();
          break;
        }
        case 105: {
          // Tag 105 marks field 13, MinAmount, as eight fixed bytes; a later occurrence replaces
          // an earlier one.
          MinAmount = input.ReadDouble();
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
