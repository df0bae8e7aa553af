#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {

  #region Messages

  /// <summary>
  /// Request message with six scalar fields. Because every field is a value type, a fresh instance
  /// and one parsed from an empty stream are equal, and both serialize to zero bytes.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class QueryTwoMarketAccountCashBalanceTaskRequest : pb::IMessage<QueryTwoMarketAccountCashBalanceTaskRequest> {
    /// <summary>
    /// Shared parser whose factory creates an empty message for each parse, so parsing never reuses
    /// an earlier instance.
    /// </summary>
    private static readonly pb::MessageParser<QueryTwoMarketAccountCashBalanceTaskRequest> _parser = new pb::MessageParser<QueryTwoMarketAccountCashBalanceTaskRequest>(() => new QueryTwoMarketAccountCashBalanceTaskRequest());
    /// <summary>
    /// Holds fields read from the wire whose tags this type does not know. It stays null until the
    /// first such field arrives, which is why every use checks for null.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<QueryTwoMarketAccountCashBalanceTaskRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up entry 12 of the ManagingReflection file descriptor's message list. The report and
      // instrument types below use entries 13 and 14, so the index is tied to this type's position
      // in that list.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.ManagingReflection.Descriptor.MessageTypes[12]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QueryTwoMarketAccountCashBalanceTaskRequest() {
    }

    /// <summary>
    /// Copy constructor behind Clone. Plain field assignment is enough here because every field is
    /// a value type. The unknown field set is cloned so that the copy and the source do not share
    /// it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QueryTwoMarketAccountCashBalanceTaskRequest(QueryTwoMarketAccountCashBalanceTaskRequest other) : this() {
      sessionToken_ = other.sessionToken_;
      account_ = other.account_;
      clientId_ = other.clientId_;
      requestId_ = other.requestId_;
      customerId_ = other.customerId_;
      isFromUi_ = other.isFromUi_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QueryTwoMarketAccountCashBalanceTaskRequest Clone() {
      return new QueryTwoMarketAccountCashBalanceTaskRequest(this);
    }

    /// <summary>Field number for the "SessionToken" field.</summary>
    public const int SessionTokenFieldNumber = 1;
    private int sessionToken_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SessionToken {
      get { return sessionToken_; }
      set {
        sessionToken_ = value;
      }
    }

    /// <summary>Field number for the "Account" field.</summary>
    public const int AccountFieldNumber = 2;
    private int account_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Account {
      get { return account_; }
      set {
        account_ = value;
      }
    }

    /// <summary>Field number for the "ClientId" field.</summary>
    public const int ClientIdFieldNumber = 3;
    private int clientId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ClientId {
      get { return clientId_; }
      set {
        clientId_ = value;
      }
    }

    /// <summary>Field number for the "RequestId" field.</summary>
    public const int RequestIdFieldNumber = 4;
    /// <summary>
    /// RequestId is the only 64-bit field here. It goes on the wire with WriteInt64 and
    /// ComputeInt64Size, so values beyond the int range survive a round trip.
    /// </summary>
    private long requestId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long RequestId {
      get { return requestId_; }
      set {
        requestId_ = value;
      }
    }

    /// <summary>Field number for the "CustomerId" field.</summary>
    public const int CustomerIdFieldNumber = 5;
    private int customerId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CustomerId {
      get { return customerId_; }
      set {
        customerId_ = value;
      }
    }

    /// <summary>Field number for the "IsFromUi" field.</summary>
    public const int IsFromUiFieldNumber = 6;
    private bool isFromUi_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsFromUi {
      get { return isFromUi_; }
      set {
        isFromUi_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as QueryTwoMarketAccountCashBalanceTaskRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(QueryTwoMarketAccountCashBalanceTaskRequest other) {
      // A null argument, including any object that the Equals(object) overload failed to cast, is
      // never equal.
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
      // Unknown fields take part in equality. Two messages with the same known values are
      // therefore unequal if only one of them carried an unrecognised field from the wire.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // XORs together the hashes of the non-default fields only, so a default field leaves the
      // hash unchanged. This keeps the hash consistent with Equals, because equal messages have
      // the same set of non-default values.
      int hash = 1;
      if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
      if (Account != 0) hash ^= Account.GetHashCode();
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (RequestId != 0L) hash ^= RequestId.GetHashCode();
      if (CustomerId != 0) hash ^= CustomerId.GetHashCode();
      if (IsFromUi != false) hash ^= IsFromUi.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces a JSON rendering for logs and debugging, not the binary wire form.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each tag byte is the field number shifted left three bits, OR'd with wire type 0 for
      // varints. Field 1 therefore gives 8, field 2 gives 16, and so on up to field 6, which gives
      // 48.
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
        // Example: RequestId 300 is written as tag 32, then the two varint bytes 0xAC 0x02.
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
      // Unknown fields are written last, after the known fields, in the order they were read.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must count exactly the bytes that WriteTo emits, field for field and under the same
      // default checks. The leading 1 in each line is the single tag byte, which suffices because
      // every field number is below 16.
      int size = 0;
      if (SessionToken != 0) {
        // Example: SessionToken 5 adds 1 + 1 = 2 bytes. A negative int32 is sign-extended to a
        // 10-byte varint, so it adds 11.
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
        // A bool is always a one-byte varint, so no size computation is needed.
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(QueryTwoMarketAccountCashBalanceTaskRequest other) {
      // Merging from null does nothing, so the current values are kept.
      if (other == null) {
        return;
      }
      // Only non-default source values overwrite. A source field at zero or false can therefore
      // never clear a value already set here.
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
      // Combines both unknown field sets. The result may stay null if neither side has any.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
      // loop. If the same scalar tag appears twice, the later value wins.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not matched below, including a known field number sent with a different wire
            // type, is stored rather than dropped, so a re-serialized message still carries it.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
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
            // Reads a full 64-bit varint, matching the WriteInt64 call on the write side.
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
        }
      }
    }

  }

  /// <summary>
  /// Report message that repeats the request's six identifying fields under the same numbers 1 to
  /// 6. It adds a success flag, a text field and a nested TwoMarketAccountCashBalanceTask.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class QueryTwoMarketAccountCashBalanceTaskReport : pb::IMessage<QueryTwoMarketAccountCashBalanceTaskReport> {
    private static readonly pb::MessageParser<QueryTwoMarketAccountCashBalanceTaskReport> _parser = new pb::MessageParser<QueryTwoMarketAccountCashBalanceTaskReport>(() => new QueryTwoMarketAccountCashBalanceTaskReport());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<QueryTwoMarketAccountCashBalanceTaskReport> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Entry 13 of the same descriptor list used by the request type.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.ManagingReflection.Descriptor.MessageTypes[13]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QueryTwoMarketAccountCashBalanceTaskReport() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QueryTwoMarketAccountCashBalanceTaskReport(QueryTwoMarketAccountCashBalanceTaskReport other) : this() {
      sessionToken_ = other.sessionToken_;
      account_ = other.account_;
      clientId_ = other.clientId_;
      requestId_ = other.requestId_;
      customerId_ = other.customerId_;
      isFromUi_ = other.isFromUi_;
      isSuccess_ = other.isSuccess_;
      text_ = other.text_;
      // The nested task is deep-copied through its own Clone, so editing the copy's task leaves
      // the source untouched. The text can be shared because strings are immutable.
      task_ = other.task_ != null ? other.task_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QueryTwoMarketAccountCashBalanceTaskReport Clone() {
      return new QueryTwoMarketAccountCashBalanceTaskReport(this);
    }

    /// <summary>Field number for the "SessionToken" field.</summary>
    public const int SessionTokenFieldNumber = 1;
    private int sessionToken_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SessionToken {
      get { return sessionToken_; }
      set {
        sessionToken_ = value;
      }
    }

    /// <summary>Field number for the "Account" field.</summary>
    public const int AccountFieldNumber = 2;
    private int account_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Account {
      get { return account_; }
      set {
        account_ = value;
      }
    }

    /// <summary>Field number for the "ClientId" field.</summary>
    public const int ClientIdFieldNumber = 3;
    private int clientId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ClientId {
      get { return clientId_; }
      set {
        clientId_ = value;
      }
    }

    /// <summary>Field number for the "RequestId" field.</summary>
    public const int RequestIdFieldNumber = 4;
    private long requestId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long RequestId {
      get { return requestId_; }
      set {
        requestId_ = value;
      }
    }

    /// <summary>Field number for the "CustomerId" field.</summary>
    public const int CustomerIdFieldNumber = 5;
    private int customerId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CustomerId {
      get { return customerId_; }
      set {
        customerId_ = value;
      }
    }

    /// <summary>Field number for the "IsFromUi" field.</summary>
    public const int IsFromUiFieldNumber = 6;
    private bool isFromUi_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsFromUi {
      get { return isFromUi_; }
      set {
        isFromUi_ = value;
      }
    }

    /// <summary>Field number for the "IsSuccess" field.</summary>
    public const int IsSuccessFieldNumber = 7;
    private bool isSuccess_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsSuccess {
      get { return isSuccess_; }
      set {
        isSuccess_ = value;
      }
    }

    /// <summary>Field number for the "Text" field.</summary>
    public const int TextFieldNumber = 8;
    /// <summary>
    /// Starts as the empty string rather than null. Code that reads Text.Length, such as
    /// GetHashCode and WriteTo, relies on this never being null.
    /// </summary>
    private string text_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Text {
      get { return text_; }
      set {
        // Assigning null throws here instead of storing it, so the non-null rule holds for every
        // path that sets Text.
        text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Task" field.</summary>
    public const int TaskFieldNumber = 9;
    private global::com.cytatix.jalratra.common.netcomm.proto.TwoMarketAccountCashBalanceTask task_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.TwoMarketAccountCashBalanceTask Task {
      get { return task_; }
      set {
        task_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as QueryTwoMarketAccountCashBalanceTaskReport);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(QueryTwoMarketAccountCashBalanceTaskReport other) {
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
      // The string inequality operator compares text content ordinally, not references.
      if (Text != other.Text) return false;
      // object.Equals treats two null tasks as equal and one null as unequal. Otherwise it calls
      // the task's own Equals.
      if (!object.Equals(Task, other.Task)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
      if (Account != 0) hash ^= Account.GetHashCode();
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (RequestId != 0L) hash ^= RequestId.GetHashCode();
      if (CustomerId != 0) hash ^= CustomerId.GetHashCode();
      if (IsFromUi != false) hash ^= IsFromUi.GetHashCode();
      if (IsSuccess != false) hash ^= IsSuccess.GetHashCode();
      // Empty text counts as the default and is left out of the hash, just as it is left off the
      // wire.
      if (Text.Length != 0) hash ^= Text.GetHashCode();
      // A present task contributes even when all of its own fields are default. This matches
      // WriteTo, which writes any non-null task.
      if (task_ != null) hash ^= Task.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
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
        // Tag 66 is field 8 with wire type 2, length-delimited: 8 × 8 + 2. A length prefix
        // follows, then the UTF-8 bytes.
        output.WriteRawTag(66);
        output.WriteString(Text);
      }
      if (task_ != null) {
        // Tag 74 is field 9, length-delimited: 9 × 8 + 2. An empty but non-null task is still
        // written as the tag plus a zero length.
        output.WriteRawTag(74);
        output.WriteMessage(Task);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (SessionToken != 0) {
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
        size += 1 + 1;
      }
      if (IsSuccess != false) {
        size += 1 + 1;
      }
      if (Text.Length != 0) {
        // Example: Text "abc" adds 1 tag byte + 1 length byte + 3 data bytes = 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Text);
      }
      if (task_ != null) {
        // Message size includes the nested task's length prefix as well as its body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Task);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(QueryTwoMarketAccountCashBalanceTaskReport other) {
      if (other == null) {
        return;
      }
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
      // Empty source text is the default, so it does not overwrite existing text.
      if (other.Text.Length != 0) {
        Text = other.Text;
      }
      if (other.task_ != null) {
        // Creates an empty task before merging when none exists yet. The source's fields are then
        // merged in rather than its instance being shared.
        if (task_ == null) {
          task_ = new global::com.cytatix.jalratra.common.netcomm.proto.TwoMarketAccountCashBalanceTask();
        }
        // The nested MergeFrom follows the same rule as here: only the source task's non-default
        // fields replace values in this task.
        Task.MergeFrom(other.Task);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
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
            // Reading text goes through the Text setter. The library returns a non-null string, so
            // the not-null check passes.
            Text = input.ReadString();
            break;
          }
          case 74: {
            // A task that appears more than once in the stream is merged into one instance instead
            // of being replaced, so later occurrences add to earlier ones.
            if (task_ == null) {
              task_ = new global::com.cytatix.jalratra.common.netcomm.proto.TwoMarketAccountCashBalanceTask();
            }
            input.ReadMessage(task_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Instrument message carrying an action type and a nested task next to identifying fields. Its
  /// field numbering differs from the request and report: here RequestId is field 2, and Account
  /// and ClientId are fields 3 and 4.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class TwoMarketAccountCashBalanceInstrument : pb::IMessage<TwoMarketAccountCashBalanceInstrument> {
    private static readonly pb::MessageParser<TwoMarketAccountCashBalanceInstrument> _parser = new pb::MessageParser<TwoMarketAccountCashBalanceInstrument>(() => new TwoMarketAccountCashBalanceInstrument());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<TwoMarketAccountCashBalanceInstrument> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Entry 14 of the ManagingReflection message list.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.ManagingReflection.Descriptor.MessageTypes[14]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TwoMarketAccountCashBalanceInstrument() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TwoMarketAccountCashBalanceInstrument(TwoMarketAccountCashBalanceInstrument other) : this() {
      sessionToken_ = other.sessionToken_;
      requestId_ = other.requestId_;
      account_ = other.account_;
      clientId_ = other.clientId_;
      actionType_ = other.actionType_;
      // As in the report, the nested task is cloned so that the copy owns its own instance.
      task_ = other.task_ != null ? other.task_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TwoMarketAccountCashBalanceInstrument Clone() {
      return new TwoMarketAccountCashBalanceInstrument(this);
    }

    /// <summary>Field number for the "SessionToken" field.</summary>
    public const int SessionTokenFieldNumber = 1;
    private int sessionToken_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SessionToken {
      get { return sessionToken_; }
      set {
        sessionToken_ = value;
      }
    }

    /// <summary>Field number for the "RequestId" field.</summary>
    public const int RequestIdFieldNumber = 2;
    /// <summary>
    /// Field 2 here, so on the wire it uses tag 16, the tag that means Account in the request and
    /// report. Bytes from one of those types parsed as an instrument would therefore assign values
    /// to different properties.
    /// </summary>
    private long requestId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long RequestId {
      get { return requestId_; }
      set {
        requestId_ = value;
      }
    }

    /// <summary>Field number for the "Account" field.</summary>
    public const int AccountFieldNumber = 3;
    private int account_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Account {
      get { return account_; }
      set {
        account_ = value;
      }
    }

    /// <summary>Field number for the "ClientId" field.</summary>
    public const int ClientIdFieldNumber = 4;
    private int clientId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ClientId {
      get { return clientId_; }
      set {
        clientId_ = value;
      }
    }

    /// <summary>Field number for the "ActionType" field.</summary>
    public const int ActionTypeFieldNumber = 5;
    /// <summary>
    /// Starts at UnknownCashBalanceTaskActionType. The hashing, writing and merging code below all
    /// treat that member as the default value.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.CashBalanceTaskActionType actionType_ = global::com.cytatix.jalratra.common.netcomm.proto.CashBalanceTaskActionType.UnknownCashBalanceTaskActionType;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.CashBalanceTaskActionType ActionType {
      get { return actionType_; }
      set {
        actionType_ = value;
      }
    }

    /// <summary>Field number for the "Task" field.</summary>
    public const int TaskFieldNumber = 6;
    private global::com.cytatix.jalratra.common.netcomm.proto.TwoMarketAccountCashBalanceTask task_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.TwoMarketAccountCashBalanceTask Task {
      get { return task_; }
      set {
        task_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as TwoMarketAccountCashBalanceInstrument);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(TwoMarketAccountCashBalanceInstrument other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (SessionToken != other.SessionToken) return false;
      if (RequestId != other.RequestId) return false;
      if (Account != other.Account) return false;
      if (ClientId != other.ClientId) return false;
      if (ActionType != other.ActionType) return false;
      if (!object.Equals(Task, other.Task)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
      if (RequestId != 0L) hash ^= RequestId.GetHashCode();
      if (Account != 0) hash ^= Account.GetHashCode();
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      // The enum is left out of the hash only when it equals UnknownCashBalanceTaskActionType,
      // matching the skip in WriteTo.
      if (ActionType != global::com.cytatix.jalratra.common.netcomm.proto.CashBalanceTaskActionType.UnknownCashBalanceTaskActionType) hash ^= ActionType.GetHashCode();
      if (task_ != null) hash ^= Task.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (SessionToken != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(SessionToken);
      }
      if (RequestId != 0L) {
        // Tag 16 here is field 2, varint-encoded as a 64-bit value.
        output.WriteRawTag(16);
        output.WriteInt64(RequestId);
      }
      if (Account != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Account);
      }
      if (ClientId != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(ClientId);
      }
      // An action type left at UnknownCashBalanceTaskActionType is not written, so a reader gets
      // the same member back from its own default.
      if (ActionType != global::com.cytatix.jalratra.common.netcomm.proto.CashBalanceTaskActionType.UnknownCashBalanceTaskActionType) {
        output.WriteRawTag(40);
        // The enum is sent as its underlying integer value, as a varint under tag 40, field 5.
        output.WriteEnum((int) ActionType);
      }
      if (task_ != null) {
        // Tag 50 is field 6, length-delimited: 6 × 8 + 2.
        output.WriteRawTag(50);
        output.WriteMessage(Task);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (SessionToken != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SessionToken);
      }
      if (RequestId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RequestId);
      }
      if (Account != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
      }
      if (ClientId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ClientId);
      }
      if (ActionType != global::com.cytatix.jalratra.common.netcomm.proto.CashBalanceTaskActionType.UnknownCashBalanceTaskActionType) {
        // Sizes the enum from its integer value, the same value that WriteEnum writes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ActionType);
      }
      if (task_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Task);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(TwoMarketAccountCashBalanceInstrument other) {
      if (other == null) {
        return;
      }
      if (other.SessionToken != 0) {
        SessionToken = other.SessionToken;
      }
      if (other.RequestId != 0L) {
        RequestId = other.RequestId;
      }
      if (other.Account != 0) {
        Account = other.Account;
      }
      if (other.ClientId != 0) {
        ClientId = other.ClientId;
      }
      // An UnknownCashBalanceTaskActionType in the source never replaces an action type already
      // set here.
      if (other.ActionType != global::com.cytatix.jalratra.common.netcomm.proto.CashBalanceTaskActionType.UnknownCashBalanceTaskActionType) {
        ActionType = other.ActionType;
      }
      // Same merge-into-existing rule for the nested task as in the report, creating an empty task
      // first if needed.
      if (other.task_ != null) {
        if (task_ == null) {
          task_ = new global::com.cytatix.jalratra.common.netcomm.proto.TwoMarketAccountCashBalanceTask();
        }
        Task.MergeFrom(other.Task);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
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
          // Field 2 in this message is the 64-bit RequestId, not Account.
          case 16: {
            RequestId = input.ReadInt64();
            break;
          }
          case 24: {
            Account = input.ReadInt32();
            break;
          }
          case 32: {
            ClientId = input.ReadInt32();
            break;
          }
          case 40: {
            // The raw integer is cast straight into the enum and stored in the backing field. A
            // number with no named member is kept as that number instead of being rejected.
            actionType_ = (global::com.cytatix.jalratra.common.netcomm.proto.CashBalanceTaskActionType) input.ReadEnum();
            break;
          }
          // Repeated occurrences of field 6 merge into the same task instance, as in the report.
          case 50: {
            if (task_ == null) {
              task_ = new global::com.cytatix.jalratra.common.netcomm.proto.TwoMarketAccountCashBalanceTask();
            }
            input.ReadMessage(task_);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
