/*
 * Defines two protobuf message classes in the Google.Protobuf style. One carries a session token,
 * a request id, four status flags, a text and a repeated list of FutureContract messages. The
 * other is a flat ShareholderMeeting record. Each class pairs a shared static parser with a
 * descriptor looked up by position in QueryReflection. WriteTo, CalculateSize and
 * MergeFrom(CodedInputStream) must agree on the same tag numbers. Fields still at their default
 * are skipped when writing, sizing, hashing and merging. Tags that are not recognized are kept in
 * an unknown-field set, so they survive a read-then-write round trip.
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
/// Message holding a session token, a request id, four bool flags, a text and a repeated
/// FutureContract field. It implements IMessage so Google.Protobuf can parse, write, merge and
/// compare it without reflection.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
public sealed class FutureContractList : pb::IMessage<FutureContractList> {
  /// <summary>
  /// One parser is shared by all callers. For each parse it builds a fresh instance through the
  /// lambda, then fills it through MergeFrom(CodedInputStream).
  /// </summary>
  private static readonly pb::MessageParser<FutureContractList> _parser = new pb::MessageParser<FutureContractList>(() => new FutureContractList());
  /// <summary>
  /// Stays null until an unrecognized tag is read or merged in. That is why every use below tests
  /// for null or goes through UnknownFieldSet helpers that accept null.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<FutureContractList> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // The descriptor is found by position in the reflection file's message list. The index must
    // match where this message sits in QueryReflection, or reflection-based tools will see the
    // wrong type.
    get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryReflection.Descriptor.MessageTypes[107]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public FutureContractList() {
  }

  /// <summary>
  /// Ints, longs, bools and strings are copied by assignment; .NET strings are immutable, so
  /// sharing them is enough. RepeatedField.Clone also clones each message element, so later edits
  /// to the copy's list entries do not reach the original.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public FutureContractList(FutureContractList other) : this() {
    sessionToken_ = other.sessionToken_;
    requestId_ = other.requestId_;
    isSuccess_ = other.isSuccess_;
    isLast_ = other.isLast_;
    text_ = other.text_;
    messages_ = other.messages_.Clone();
    isHistory_ = other.isHistory_;
    isFromUi_ = other.isFromUi_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public FutureContractList Clone() {
    return new FutureContractList(this);
  }

  /// <summary>
  /// Each field number fixes its wire tag as field number times 8 plus the wire type. Field 1 as a
  /// varint gives tag 8, and field 5 as a length-delimited string gives 5 * 8 + 2 = 42.
  /// </summary>
  public const int SessionTokenFieldNumber = 1;
  private int sessionToken_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int SessionToken {
    get { return sessionToken_; }
    set {
      sessionToken_ = value;
    }
  }

  public const int RequestIdFieldNumber = 2;
  private long requestId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long RequestId {
    get { return requestId_; }
    set {
      requestId_ = value;
    }
  }

  public const int IsSuccessFieldNumber = 3;
  private bool isSuccess_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsSuccess {
    get { return isSuccess_; }
    set {
      isSuccess_ = value;
    }
  }

  public const int IsLastFieldNumber = 4;
  private bool isLast_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsLast {
    get { return isLast_; }
    set {
      isLast_ = value;
    }
  }

  public const int TextFieldNumber = 5;
  /// <summary>
  /// Text starts as the empty string and the setter rejects null with ArgumentNullException. So
  /// Text.Length can be read below without a null test.
  /// </summary>
  private string text_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Text {
    get { return text_; }
    set {
      text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int MessagesFieldNumber = 6;
  /// <summary>
  /// Tag 50 is field 6 times 8 plus wire type 2, length-delimited. WriteTo, CalculateSize and
  /// MergeFrom all go through this codec, so each element is written with its own tag and length
  /// prefix.
  /// </summary>
  private static readonly pb::FieldCodec<global::com.cytatix.jalratra.common.netcomm.proto.FutureContract> _repeated_messages_codec
      = pb::FieldCodec.ForMessage(50, global::com.cytatix.jalratra.common.netcomm.proto.FutureContract.Parser);
  /// <summary>
  /// Readonly and exposed without a setter: callers add or clear entries in place, and the list
  /// object is never swapped out after construction.
  /// </summary>
  private readonly pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.FutureContract> messages_ = new pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.FutureContract>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.FutureContract> Messages {
    get { return messages_; }
  }

  public const int IsHistoryFieldNumber = 7;
  private bool isHistory_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsHistory {
    get { return isHistory_; }
    set {
      isHistory_ = value;
    }
  }

  public const int IsFromUiFieldNumber = 8;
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
    return Equals(other as FutureContractList);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(FutureContractList other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (SessionToken != other.SessionToken) return false;
    if (RequestId != other.RequestId) return false;
    if (IsSuccess != other.IsSuccess) return false;
    if (IsLast != other.IsLast) return false;
    if (Text != other.Text) return false;
    if(!messages_.Equals(other.messages_)) return false;
    if (IsHistory != other.IsHistory) return false;
    if (IsFromUi != other.IsFromUi) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
    if (RequestId != 0L) hash ^= RequestId.GetHashCode();
    if (IsSuccess != false) hash ^= IsSuccess.GetHashCode();
    if (IsLast != false) hash ^= IsLast.GetHashCode();
    if (Text.Length != 0) hash ^= Text.GetHashCode();
    hash ^= messages_.GetHashCode();
    if (IsHistory != false) hash ^= IsHistory.GetHashCode();
    if (IsFromUi != false) hash ^= IsFromUi.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Produces a JSON rendering through JsonFormatter's diagnostic mode, meant for logs and
    // debugging rather than as a wire format.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (SessionToken != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(SessionToken);
    }
    if (RequestId != 0L) {
      output.WriteRawTag(16);
      output.WriteInt64(RequestId);
    }
    if (IsSuccess != false) {
      output.WriteRawTag(24);
      output.WriteBool(IsSuccess);
    }
    if (IsLast != false) {
      output.WriteRawTag(32);
      output.WriteBool(IsLast);
    }
    if (Text.Length != 0) {
      output.WriteRawTag(42);
      output.WriteString(Text);
    }
    // Writes one tag-50 record per element and writes nothing for an empty list.
    messages_.WriteTo(output, _repeated_messages_codec);
    if (IsHistory != false) {
      output.WriteRawTag(56);
      output.WriteBool(IsHistory);
    }
    if (IsFromUi != false) {
      output.WriteRawTag(64);
      output.WriteBool(IsFromUi);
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
    if (IsSuccess != false) {
      size += 1 + 1;
    }
    if (IsLast != false) {
      size += 1 + 1;
    }
    if (Text.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Text);
    }
    size += messages_.CalculateSize(_repeated_messages_codec);
    if (IsHistory != false) {
      size += 1 + 1;
    }
    if (IsFromUi != false) {
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(FutureContractList other) {
    if (other == null) {
      return;
    }
    if (other.SessionToken != 0) {
      SessionToken = other.SessionToken;
    }
    if (other.RequestId != 0L) {
      RequestId = other.RequestId;
    }
    if (other.IsSuccess != false) {
      IsSuccess = other.IsSuccess;
    }
    if (other.IsLast != false) {
      IsLast = other.IsLast;
    }
    if (other.Text.Length != 0) {
      Text = other.Text;
    }
    messages_.Add(other.messages_);
    if (other.IsHistory != false) {
      IsHistory = other.IsHistory;
    }
    if (other.IsFromUi != false) {
      IsFromUi = other.IsFromUi;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Any tag not matched below, including fields from a newer schema, is stored in the
          // unknown-field set. WriteTo then sends it back out unchanged.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          SessionToken = input.ReadInt32();
          break;
        }
        case 16: {
          RequestId = input.ReadInt64();
          break;
        }
        case 24: {
          IsSuccess = input.ReadBool();
          break;
        }
        case 32: {
          IsLast = input.ReadBool();
          break;
        }
        case 42: {
          // Goes through the property, so the string passes the same not-null check as a caller's
          // assignment.
          Text = input.ReadString();
          break;
        }
        case 50: {
          // Reads one length-delimited FutureContract for this tag and appends it to the list, so
          // entries arrive in stream order.
          messages_.AddEntriesFrom(input, _repeated_messages_codec);
          break;
        }
        case 56: {
          IsHistory = input.ReadBool();
          break;
        }
        case 64: {
          IsFromUi = input.ReadBool();
          break;
        }
      }
    }
  }

}

/// <summary>
/// Flat message with six string fields, four int32 fields and one ExDestination enum, and no
/// repeated or nested message fields. It follows the same write, size, merge and equality pattern
/// as FutureContractList.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
public sealed class ShareholderMeeting : pb::IMessage<ShareholderMeeting> {
  private static readonly pb::MessageParser<ShareholderMeeting> _parser = new pb::MessageParser<ShareholderMeeting>(() => new ShareholderMeeting());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ShareholderMeeting> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Position 108 in the same reflection message list. Like the index above, it must stay aligned
    // with QueryReflection's message order.
    get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryReflection.Descriptor.MessageTypes[108]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ShareholderMeeting() {
  }

  /// <summary>
  /// Every field is a string, int or enum, so plain assignment yields an independent copy. Only the
  /// unknown-field set needs an explicit Clone.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ShareholderMeeting(ShareholderMeeting other) : this() {
    companyName_ = other.companyName_;
    companyCode_ = other.companyCode_;
    destination_ = other.destination_;
    beginDate_ = other.beginDate_;
    endDate_ = other.endDate_;
    meetingType_ = other.meetingType_;
    meetingName_ = other.meetingName_;
    meetingSequence_ = other.meetingSequence_;
    registerDate_ = other.registerDate_;
    lastTradeDate_ = other.lastTradeDate_;
    stockType_ = other.stockType_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ShareholderMeeting Clone() {
    return new ShareholderMeeting(this);
  }

  public const int CompanyNameFieldNumber = 1;
  private string companyName_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string CompanyName {
    get { return companyName_; }
    set {
      companyName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int CompanyCodeFieldNumber = 2;
  private string companyCode_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string CompanyCode {
    get { return companyCode_; }
    set {
      companyCode_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int DestinationFieldNumber = 3;
  /// <summary>
  /// The field starts at UnknownDestination, and every default check below compares against that
  /// member. A message whose Destination is UnknownDestination writes no field 3, and merging such
  /// a message leaves this field unchanged.
  /// </summary>
  private global::com.cytatix.jalratra.common.netcomm.proto.ExDestination destination_ = global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::com.cytatix.jalratra.common.netcomm.proto.ExDestination Destination {
    get { return destination_; }
    set {
      destination_ = value;
    }
  }

  public const int BeginDateFieldNumber = 4;
  /// <summary>
  /// The date fields are plain int32 values with 0 as the unset value in each default check. This
  /// class neither validates nor converts them.
  /// </summary>
  private int beginDate_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int BeginDate {
    get { return beginDate_; }
    set {
      beginDate_ = value;
    }
  }

  public const int EndDateFieldNumber = 5;
  private int endDate_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int EndDate {
    get { return endDate_; }
    set {
      endDate_ = value;
    }
  }

  public const int MeetingTypeFieldNumber = 6;
  private string meetingType_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string MeetingType {
    get { return meetingType_; }
    set {
      meetingType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int MeetingNameFieldNumber = 7;
  private string meetingName_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string MeetingName {
    get { return meetingName_; }
    set {
      meetingName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int MeetingSequenceFieldNumber = 8;
  private string meetingSequence_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string MeetingSequence {
    get { return meetingSequence_; }
    set {
      meetingSequence_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int RegisterDateFieldNumber = 9;
  private int registerDate_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int RegisterDate {
    get { return registerDate_; }
    set {
      registerDate_ = value;
    }
  }

  public const int LastTradeDateFieldNumber = 10;
  private int lastTradeDate_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int LastTradeDate {
    get { return lastTradeDate_; }
    set {
      lastTradeDate_ = value;
    }
  }

  public const int StockTypeFieldNumber = 11;
  private string stockType_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string StockType {
    get { return stockType_; }
    set {
      stockType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as ShareholderMeeting);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(ShareholderMeeting other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (CompanyName != other.CompanyName) return false;
    if (CompanyCode != other.CompanyCode) return false;
    if (Destination != other.Destination) return false;
    if (BeginDate != other.BeginDate) return false;
    if (EndDate != other.EndDate) return false;
    if (MeetingType != other.MeetingType) return false;
    if (MeetingName != other.MeetingName) return false;
    if (MeetingSequence != other.MeetingSequence) return false;
    if (RegisterDate != other.RegisterDate) return false;
    if (LastTradeDate != other.LastTradeDate) return false;
    if (StockType != other.StockType) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // XORs in only non-default fields, so it stays consistent with Equals as fields are added or
    // removed.
    int hash = 1;
    if (CompanyName.Length != 0) hash ^= CompanyName.GetHashCode();
    if (CompanyCode.Length != 0) hash ^= CompanyCode.GetHashCode();
    if (Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) hash ^= Destination.GetHashCode();
    if (BeginDate != 0) hash ^= BeginDate.GetHashCode();
    if (EndDate != 0) hash ^= EndDate.GetHashCode();
    if (MeetingType.Length != 0) hash ^= MeetingType.GetHashCode();
    if (MeetingName.Length != 0) hash ^= MeetingName.GetHashCode();
    if (MeetingSequence.Length != 0) hash ^= MeetingSequence.GetHashCode();
    if (RegisterDate != 0) hash ^= RegisterDate.GetHashCode();
    if (LastTradeDate != 0) hash ^= LastTradeDate.GetHashCode();
    if (StockType.Length != 0) hash ^= StockType.GetHashCode();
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
    if (CompanyName.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(CompanyName);
    }
    if (CompanyCode.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(CompanyCode);
    }
    if (Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
      output.WriteRawTag(24);
      // The enum is written as its underlying int value, so renaming a member does not change the
      // bytes sent.
      output.WriteEnum((int) Destination);
    }
    if (BeginDate != 0) {
      output.WriteRawTag(32);
      output.WriteInt32(BeginDate);
    }
    if (EndDate != 0) {
      output.WriteRawTag(40);
      output.WriteInt32(EndDate);
    }
    if (MeetingType.Length != 0) {
      output.WriteRawTag(50);
      output.WriteString(MeetingType);
    }
    if (MeetingName.Length != 0) {
      output.WriteRawTag(58);
      output.WriteString(MeetingName);
    }
    if (MeetingSequence.Length != 0) {
      output.WriteRawTag(66);
      output.WriteString(MeetingSequence);
    }
    if (RegisterDate != 0) {
      output.WriteRawTag(72);
      output.WriteInt32(RegisterDate);
    }
    if (LastTradeDate != 0) {
      output.WriteRawTag(80);
      output.WriteInt32(LastTradeDate);
    }
    if (StockType.Length != 0) {
      output.WriteRawTag(90);
      output.WriteString(StockType);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (CompanyName.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(CompanyName);
    }
    if (CompanyCode.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(CompanyCode);
    }
    if (Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Destination);
    }
    if (BeginDate != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(BeginDate);
    }
    if (EndDate != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(EndDate);
    }
    if (MeetingType.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(MeetingType);
    }
    if (MeetingName.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(MeetingName);
    }
    if (MeetingSequence.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(MeetingSequence);
    }
    if (RegisterDate != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(RegisterDate);
    }
    if (LastTradeDate != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(LastTradeDate);
    }
    if (StockType.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(StockType);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(ShareholderMeeting other) {
    if (other == null) {
      return;
    }
    if (other.CompanyName.Length != 0) {
      CompanyName = other.CompanyName;
    }
    if (other.CompanyCode.Length != 0) {
      CompanyCode = other.CompanyCode;
    }
    if (other.Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
      Destination = other.Destination;
    }
    if (other.BeginDate != 0) {
      BeginDate = other.BeginDate;
    }
    if (other.EndDate != 0) {
      EndDate = other.EndDate;
    }
    if (other.MeetingType.Length != 0) {
      MeetingType = other.MeetingType;
    }
    if (other.MeetingName.Length != 0) {
      MeetingName = other.MeetingName;
    }
    if (other.MeetingSequence.Length != 0) {
      MeetingSequence = other.MeetingSequence;
    }
    if (other.RegisterDate != 0) {
      RegisterDate = other.RegisterDate;
    }
    if (other.LastTradeDate != 0) {
      LastTradeDate = other.LastTradeDate;
    }
    if (other.StockType.Length != 0) {
      StockType = other.StockType;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Same loop as in FutureContractList: ReadTag returns 0 at the end of the stream and the loop
    // stops. A field that appears twice keeps its last value.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unrecognized tags are kept rather than dropped, so relaying this message preserves
          // fields this schema does not declare.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          CompanyName = input.ReadString();
          break;
        }
        case 18: {
          CompanyCode = input.ReadString();
          break;
        }
        case 24: {
          // Writes the backing field directly instead of going through the property. Because C#
          // allows casting any int to an enum type, a number with no named ExDestination member is
          // still kept, and WriteTo sends back that same number.
          destination_ = (global::com.cytatix.jalratra.common.netcomm.proto.ExDestination) input.ReadEnum();
          break;
        }
        case 32: {
          BeginDate = input.ReadInt32();
          break;
        }
        case 40: {
          EndDate = input.ReadInt32();
          break;
        }
        case 50: {
          MeetingType = input.ReadString();
          break;
        }
        case 58: {
          MeetingName = input.ReadString();
          break;
        }
        case 66: {
          MeetingSequence = input.ReadString();
          break;
        }
        case 72: {
          // Read as a signed int32 varint, matching WriteInt32 in WriteTo. The value is taken as
          // sent, with no range check.
          RegisterDate = input.ReadInt32();
          break;
        }
        case 80: {
          LastTradeDate = input.ReadInt32();
          break;
        }
        case 90: {
          // Goes through the property's not-null check. ReadString decodes the length-prefixed
          // bytes as UTF-8.
          StockType = input.ReadString();
          break;
        }
      }
    }
  }

}

#endregion Messages

}

#endregion Designer generated code
