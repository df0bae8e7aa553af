#pragma warning disable 1591, 0612, 3021
#region Designer generated code
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace com.cytatix.jalratra.common.netcomm.proto {

  #region Messages

  /// <summary>
  /// A message with eight scalar fields and no nested messages, lists or strings, so copying,
  /// comparing and sizing it needs no recursion. Its layout is the same as the two classes below
  /// it; only the name and the descriptor index differ.
  /// </summary>
  public sealed class QueryOptionCombinationPositionRequest : pb::IMessage<QueryOptionCombinationPositionRequest> {
    /// <summary>
    /// Holds any field MergeFrom met with an unrecognised tag. It stays null until such a field
    /// arrives. It takes part in Equals, GetHashCode, CalculateSize and WriteTo, so two messages
    /// with the same known fields can still differ here.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>Field number for the "sessionToken" field.</summary>
    public const int SessionTokenFieldNumber = 1;
    /// <summary>
    /// Protobuf field 1, sent as a varint under tag 8 (1 &lt;&lt; 3 | wire type 0). A value of 0 is
    /// never put on the wire, so the receiver cannot tell 0 from "not set".
    /// </summary>
    private int sessionToken_;

    /// <summary>Field number for the "clientId" field.</summary>
    public const int ClientIdFieldNumber = 2;
    private int clientId_;

    /// <summary>Field number for the "requestId" field.</summary>
    public const int RequestIdFieldNumber = 3;
    /// <summary>
    /// Field 3 is a 64-bit varint under tag 24. Because it is encoded as a varint, small positive
    /// ids cost fewer bytes than large ones.
    /// </summary>
    private long requestId_;

    /// <summary>Field number for the "isFromUi" field.</summary>
    public const int IsFromUiFieldNumber = 4;
    /// <summary>
    /// Field 4, tag 32. A bool costs one tag byte plus one value byte when true and nothing when
    /// false.
    /// </summary>
    private bool isFromUi_;

    /// <summary>Field number for the "account" field.</summary>
    public const int AccountFieldNumber = 5;
    private int account_;

    /// <summary>Field number for the "is_history" field.</summary>
    public const int IsHistoryFieldNumber = 6;
    private bool isHistory_;

    /// <summary>Field number for the "begin_time" field.</summary>
    public const int BeginTimeFieldNumber = 7;
    /// <summary>
    /// Field 7, tag 56. The code gives the value no unit and checks it against nothing, including
    /// EndTime.
    /// </summary>
    private long beginTime_;

    /// <summary>Field number for the "end_time" field.</summary>
    public const int EndTimeFieldNumber = 8;
    /// <summary>
    /// Field 8, tag 64, the highest field number here. It still fits a one-byte tag, because every
    /// field number up to 15 does.
    /// </summary>
    private long endTime_;

    /// <summary>
    /// Shared parser built from _parser, which creates an empty instance and fills it through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<QueryOptionCombinationPositionRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 3 must match this message's position in the file descriptor built by
      // QueryOptionReflection. If the order there changes, reflection and JSON formatting will
      // describe the wrong type.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryOptionReflection.Descriptor.MessageTypes[3]; }
    }

    /// <summary>
    /// Explicit IMessage implementation that hands back the static descriptor, so code holding only
    /// the interface sees the same descriptor object.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QueryOptionCombinationPositionRequest() {
    }

    /// <summary>
    /// Every known field is a value type, so plain assignment gives the copy independent values.
    /// Only the unknown-field set goes through UnknownFieldSet.Clone rather than being shared by
    /// reference.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QueryOptionCombinationPositionRequest(QueryOptionCombinationPositionRequest other) : this() {
      sessionToken_ = other.sessionToken_;
      clientId_ = other.clientId_;
      requestId_ = other.requestId_;
      isFromUi_ = other.isFromUi_;
      account_ = other.account_;
      isHistory_ = other.isHistory_;
      beginTime_ = other.beginTime_;
      endTime_ = other.endTime_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    /// <summary>
    /// Returns a new instance through the copy constructor. Changing the clone's fields later does
    /// not touch this one.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QueryOptionCombinationPositionRequest Clone() {
      return new QueryOptionCombinationPositionRequest(this);
    }

    /// <summary>
    /// The setter accepts any int, negatives included. A negative int32 is sign-extended to a
    /// ten-byte varint on the wire, so -1 costs eleven bytes with its tag.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SessionToken {
      get { return sessionToken_; }
      set {
        sessionToken_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ClientId {
      get { return clientId_; }
      set {
        clientId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long RequestId {
      get { return requestId_; }
      set {
        requestId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsFromUi {
      get { return isFromUi_; }
      set {
        isFromUi_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Account {
      get { return account_; }
      set {
        account_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsHistory {
      get { return isHistory_; }
      set {
        isHistory_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long BeginTime {
      get { return beginTime_; }
      set {
        beginTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long EndTime {
      get { return endTime_; }
      set {
        endTime_ = value;
      }
    }

    /// <summary>
    /// Falls back to the typed overload. The "as" cast yields null for any other type, which the
    /// typed overload answers with false.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as QueryOptionCombinationPositionRequest);
    }

    /// <summary>
    /// Compares the eight fields in declaration order and stops at the first mismatch, then
    /// compares the unknown-field sets. Reference identity returns true early without reading any
    /// field.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(QueryOptionCombinationPositionRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (SessionToken != other.SessionToken) return false;
      if (ClientId != other.ClientId) return false;
      if (RequestId != other.RequestId) return false;
      if (IsFromUi != other.IsFromUi) return false;
      if (Account != other.Account) return false;
      if (IsHistory != other.IsHistory) return false;
      if (BeginTime != other.BeginTime) return false;
      if (EndTime != other.EndTime) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Starts at 1 and XORs in the hash of each non-default field. Int32 hashes to its own value,
    /// so SessionToken = 5 and ClientId = 5 give 1 ^ 5 ^ 5 = 1, the same hash as an empty message.
    /// Equal hashes therefore do not mean equal messages; Equals decides that.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (RequestId != 0L) hash ^= RequestId.GetHashCode();
      if (IsFromUi != false) hash ^= IsFromUi.GetHashCode();
      if (Account != 0) hash ^= Account.GetHashCode();
      if (IsHistory != false) hash ^= IsHistory.GetHashCode();
      if (BeginTime != 0L) hash ^= BeginTime.GetHashCode();
      if (EndTime != 0L) hash ^= EndTime.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    /// <summary>
    /// Renders the message as diagnostic JSON through the protobuf JsonFormatter, for logs and
    /// debugging rather than the wire.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes each non-default field as a tag followed by its value, in ascending field-number
    /// order, then any unknown fields. Any change here must be mirrored in CalculateSize, because
    /// the two must agree byte for byte.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (SessionToken != 0) {
        // Tag 8 is field 1 shifted left three bits with wire type 0 (varint). Each later field
        // adds 8: 16, 24 and so on up to 64 for field 8.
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
      if (IsHistory != false) {
        output.WriteRawTag(48);
        output.WriteBool(IsHistory);
      }
      if (BeginTime != 0L) {
        output.WriteRawTag(56);
        output.WriteInt64(BeginTime);
      }
      if (EndTime != 0L) {
        output.WriteRawTag(64);
        output.WriteInt64(EndTime);
      }
      // Unknown fields are written after every known field, so their position relative to the
      // known ones in the original input is not kept.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Adds one tag byte plus the encoded value length for each field WriteTo would emit, skipping
    /// the same defaults it skips. For example, SessionToken = 300 needs a two-byte varint (nine
    /// significant bits), so it adds 1 + 2 = 3.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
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
        // One byte for tag 32 and one for the bool, which is always a single-byte varint.
        size += 1 + 1;
      }
      if (Account != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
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
    /// Copies only the other message's non-default fields over this one. With this.Account = 7 and
    /// other.Account = 0, Account stays 7. A merge can therefore never reset a field to 0 or false.
    /// A null argument leaves the message unchanged.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(QueryOptionCombinationPositionRequest other) {
      if (other == null) {
        return;
      }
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
      if (other.IsHistory != false) {
        IsHistory = other.IsHistory;
      }
      if (other.BeginTime != 0L) {
        BeginTime = other.BeginTime;
      }
      if (other.EndTime != 0L) {
        EndTime = other.EndTime;
      }
      // Unknown fields from both sides are combined, not replaced, so anything this message
      // already held is kept.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Reads tag/value pairs into the existing instance. Fields absent from the input keep whatever
    /// values they already had, so a reused instance is not cleared first.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 when the input is exhausted, which ends the loop; 0 is never a valid
      // tag.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not listed, including a known field number arriving with an unexpected wire
            // type, is stored rather than dropped. Field 1 sent with wire type 2 arrives as tag
            // 10, which lands here instead of in SessionToken.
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
            IsHistory = input.ReadBool();
            break;
          }
          case 56: {
            BeginTime = input.ReadInt64();
            break;
          }
          case 64: {
            EndTime = input.ReadInt64();
            break;
          }
        }
      }
    }

    /// <summary>
    /// Static factory-based parser, created once when the type is first used and shared by every
    /// call through Parser.
    /// </summary>
    private static readonly pb::MessageParser<QueryOptionCombinationPositionRequest> _parser = new pb::MessageParser<QueryOptionCombinationPositionRequest>(() => new QueryOptionCombinationPositionRequest());
  }

  /// <summary>
  /// Same eight fields, tags and encoding as the class above, registered under a different message
  /// type. A parser for this type reads bytes written by the other types without error, since the
  /// layouts match field for field.
  /// </summary>
  public sealed class OptionStrategyCombinationSplitOrderRequest : pb::IMessage<OptionStrategyCombinationSplitOrderRequest> {
    /// <summary>
    /// Same role as in the first class: unrecognised fields are kept here and written back after
    /// the known ones.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>Field number for the "sessionToken" field.</summary>
    public const int SessionTokenFieldNumber = 1;
    private int sessionToken_;

    /// <summary>Field number for the "clientId" field.</summary>
    public const int ClientIdFieldNumber = 2;
    private int clientId_;

    /// <summary>Field number for the "requestId" field.</summary>
    public const int RequestIdFieldNumber = 3;
    private long requestId_;

    /// <summary>Field number for the "isFromUi" field.</summary>
    public const int IsFromUiFieldNumber = 4;
    private bool isFromUi_;

    /// <summary>Field number for the "account" field.</summary>
    public const int AccountFieldNumber = 5;
    private int account_;

    /// <summary>Field number for the "is_history" field.</summary>
    public const int IsHistoryFieldNumber = 6;
    private bool isHistory_;

    /// <summary>Field number for the "begin_time" field.</summary>
    public const int BeginTimeFieldNumber = 7;
    /// <summary>
    /// Field 7, tag 56. MergeFrom and WriteTo read and write it independently of EndTime, with no
    /// ordering check between the two.
    /// </summary>
    private long beginTime_;

    /// <summary>Field number for the "end_time" field.</summary>
    public const int EndTimeFieldNumber = 8;
    /// <summary>
    /// Field 8, tag 64. Like every field here, a value of 0 is left off the wire.
    /// </summary>
    private long endTime_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<OptionStrategyCombinationSplitOrderRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 4 in the reflection descriptor's message list. It must stay in step with the
      // declaration order in QueryOptionReflection.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryOptionReflection.Descriptor.MessageTypes[4]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OptionStrategyCombinationSplitOrderRequest() {
    }

    /// <summary>
    /// Copies each value-type field directly. The unknown-field set is cloned so the two instances
    /// do not share it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OptionStrategyCombinationSplitOrderRequest(OptionStrategyCombinationSplitOrderRequest other) : this() {
      sessionToken_ = other.sessionToken_;
      clientId_ = other.clientId_;
      requestId_ = other.requestId_;
      isFromUi_ = other.isFromUi_;
      account_ = other.account_;
      isHistory_ = other.isHistory_;
      beginTime_ = other.beginTime_;
      endTime_ = other.endTime_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OptionStrategyCombinationSplitOrderRequest Clone() {
      return new OptionStrategyCombinationSplitOrderRequest(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SessionToken {
      get { return sessionToken_; }
      set {
        sessionToken_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ClientId {
      get { return clientId_; }
      set {
        clientId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long RequestId {
      get { return requestId_; }
      set {
        requestId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsFromUi {
      get { return isFromUi_; }
      set {
        isFromUi_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Account {
      get { return account_; }
      set {
        account_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsHistory {
      get { return isHistory_; }
      set {
        isHistory_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long BeginTime {
      get { return beginTime_; }
      set {
        beginTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long EndTime {
      get { return endTime_; }
      set {
        endTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as OptionStrategyCombinationSplitOrderRequest);
    }

    /// <summary>
    /// Field-by-field comparison that ends on the first difference. A null argument yields false
    /// and the same reference yields true.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(OptionStrategyCombinationSplitOrderRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (SessionToken != other.SessionToken) return false;
      if (ClientId != other.ClientId) return false;
      if (RequestId != other.RequestId) return false;
      if (IsFromUi != other.IsFromUi) return false;
      if (Account != other.Account) return false;
      if (IsHistory != other.IsHistory) return false;
      if (BeginTime != other.BeginTime) return false;
      if (EndTime != other.EndTime) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// XOR of the non-default field hashes seeded with 1. Boolean true hashes to 1, so a message
    /// with only IsFromUi set hashes to 1 ^ 1 = 0.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (RequestId != 0L) hash ^= RequestId.GetHashCode();
      if (IsFromUi != false) hash ^= IsFromUi.GetHashCode();
      if (Account != 0) hash ^= Account.GetHashCode();
      if (IsHistory != false) hash ^= IsHistory.GetHashCode();
      if (BeginTime != 0L) hash ^= BeginTime.GetHashCode();
      if (EndTime != 0L) hash ^= EndTime.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Emits fields with tags 8 to 64 in order, skipping zero and false values, then appends
    /// unknown fields. The byte count must match CalculateSize.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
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
      if (IsHistory != false) {
        output.WriteRawTag(48);
        output.WriteBool(IsHistory);
      }
      if (BeginTime != 0L) {
        output.WriteRawTag(56);
        output.WriteInt64(BeginTime);
      }
      if (EndTime != 0L) {
        output.WriteRawTag(64);
        output.WriteInt64(EndTime);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Mirrors WriteTo's skip rules. For Account = 7 and nothing else set, the size is 1 tag byte +
    /// 1 varint byte = 2.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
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
    /// Overlays only the non-default values of the other message, then joins the unknown-field
    /// sets; a null argument does nothing.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(OptionStrategyCombinationSplitOrderRequest other) {
      if (other == null) {
        return;
      }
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
    /// Reads until ReadTag gives 0. If a tag appears twice, the later value overwrites the earlier
    /// one, so with tag 40 holding 3 and then 9, Account ends as 9.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unrecognised tags, or known numbers with another wire type, are kept in the
            // unknown-field set so WriteTo can emit them again.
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
            IsHistory = input.ReadBool();
            break;
          }
          case 56: {
            BeginTime = input.ReadInt64();
            break;
          }
          case 64: {
            EndTime = input.ReadInt64();
            break;
          }
        }
      }
    }

    /// <summary>
    /// Parser that starts every parse from a fresh, all-default instance of this type.
    /// </summary>
    private static readonly pb::MessageParser<OptionStrategyCombinationSplitOrderRequest> _parser = new pb::MessageParser<OptionStrategyCombinationSplitOrderRequest>(() => new OptionStrategyCombinationSplitOrderRequest());
  }

  /// <summary>
  /// Third message type with the same eight fields and wire tags as the other two; only its name
  /// and descriptor index set it apart.
  /// </summary>
  public sealed class OptionCombinationExerciseOrderRequest : pb::IMessage<OptionCombinationExerciseOrderRequest> {
    /// <summary>
    /// Collected from unrecognised tags during parsing; null while none have arrived.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>Field number for the "sessionToken" field.</summary>
    public const int SessionTokenFieldNumber = 1;
    private int sessionToken_;

    /// <summary>Field number for the "clientId" field.</summary>
    public const int ClientIdFieldNumber = 2;
    private int clientId_;

    /// <summary>Field number for the "requestId" field.</summary>
    public const int RequestIdFieldNumber = 3;
    private long requestId_;

    /// <summary>Field number for the "isFromUi" field.</summary>
    public const int IsFromUiFieldNumber = 4;
    private bool isFromUi_;

    /// <summary>Field number for the "account" field.</summary>
    public const int AccountFieldNumber = 5;
    private int account_;

    /// <summary>Field number for the "is_history" field.</summary>
    public const int IsHistoryFieldNumber = 6;
    private bool isHistory_;

    /// <summary>Field number for the "begin_time" field.</summary>
    public const int BeginTimeFieldNumber = 7;
    private long beginTime_;

    /// <summary>Field number for the "end_time" field.</summary>
    public const int EndTimeFieldNumber = 8;
    private long endTime_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<OptionCombinationExerciseOrderRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 5 in QueryOptionReflection's message list. A mismatch would make reflection report
      // another message's shape.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryOptionReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OptionCombinationExerciseOrderRequest() {
    }

    /// <summary>
    /// A field-by-field value copy plus a cloned unknown-field set, so later changes to either
    /// instance do not reach the other.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OptionCombinationExerciseOrderRequest(OptionCombinationExerciseOrderRequest other) : this() {
      sessionToken_ = other.sessionToken_;
      clientId_ = other.clientId_;
      requestId_ = other.requestId_;
      isFromUi_ = other.isFromUi_;
      account_ = other.account_;
      isHistory_ = other.isHistory_;
      beginTime_ = other.beginTime_;
      endTime_ = other.endTime_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OptionCombinationExerciseOrderRequest Clone() {
      return new OptionCombinationExerciseOrderRequest(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SessionToken {
      get { return sessionToken_; }
      set {
        sessionToken_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ClientId {
      get { return clientId_; }
      set {
        clientId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long RequestId {
      get { return requestId_; }
      set {
        requestId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsFromUi {
      get { return isFromUi_; }
      set {
        isFromUi_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Account {
      get { return account_; }
      set {
        account_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsHistory {
      get { return isHistory_; }
      set {
        isHistory_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long BeginTime {
      get { return beginTime_; }
      set {
        beginTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long EndTime {
      get { return endTime_; }
      set {
        endTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as OptionCombinationExerciseOrderRequest);
    }

    /// <summary>
    /// Equal only when all eight fields and the unknown-field sets match. Values that are 0 or
    /// false on both sides count as equal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(OptionCombinationExerciseOrderRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (SessionToken != other.SessionToken) return false;
      if (ClientId != other.ClientId) return false;
      if (RequestId != other.RequestId) return false;
      if (IsFromUi != other.IsFromUi) return false;
      if (Account != other.Account) return false;
      if (IsHistory != other.IsHistory) return false;
      if (BeginTime != other.BeginTime) return false;
      if (EndTime != other.EndTime) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Only non-default fields change the hash from its seed of 1, so an all-default message with
    /// no unknown fields hashes to 1.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (RequestId != 0L) hash ^= RequestId.GetHashCode();
      if (IsFromUi != false) hash ^= IsFromUi.GetHashCode();
      if (Account != 0) hash ^= Account.GetHashCode();
      if (IsHistory != false) hash ^= IsHistory.GetHashCode();
      if (BeginTime != 0L) hash ^= BeginTime.GetHashCode();
      if (EndTime != 0L) hash ^= EndTime.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes fields 1 to 8 in order, each only when non-default, and unknown fields last. An
    /// all-default message writes zero bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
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
      if (IsHistory != false) {
        output.WriteRawTag(48);
        output.WriteBool(IsHistory);
      }
      if (BeginTime != 0L) {
        output.WriteRawTag(56);
        output.WriteInt64(BeginTime);
      }
      if (EndTime != 0L) {
        output.WriteRawTag(64);
        output.WriteInt64(EndTime);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Sums tag plus value sizes for non-default fields. A positive Int64 such as RequestId = 1
    /// takes 1 + 1 = 2 bytes, while a negative one takes 1 + 10 = 11.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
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
    /// Non-default fields of the other message replace this one's, and default ones leave this
    /// message's values in place. Unknown fields are merged from both.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(OptionCombinationExerciseOrderRequest other) {
      if (other == null) {
        return;
      }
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
    /// Parses into the current instance tag by tag. Known tags set their property, and everything
    /// else is kept for re-emission by WriteTo.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop stops when ReadTag reports end of input by returning 0.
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
          case 48: {
            IsHistory = input.ReadBool();
            break;
          }
          case 56: {
            BeginTime = input.ReadInt64();
            break;
          }
          case 64: {
            EndTime = input.ReadInt64();
            break;
          }
        }
      }
    }

    /// <summary>
    /// Creates an empty instance for each parse. The static field is initialised once per type and
    /// reused by Parser.
    /// </summary>
    private static readonly pb::MessageParser<OptionCombinationExerciseOrderRequest> _parser = new pb::MessageParser<OptionCombinationExerciseOrderRequest>(() => new OptionCombinationExerciseOrderRequest());
  }

  #endregion

}

#endregion Designer generated code
