/*
 * Defines two protobuf message types: a list message that carries repeated TransferPositionReport
 * entries with session, request and status fields, and a single cash record report with account,
 * amounts, currency and time. Each type follows the same cycle. MergeFrom(CodedInputStream) reads
 * tagged values into private backing fields, WriteTo emits only fields that differ from their
 * default, and CalculateSize must mirror WriteTo byte for byte so that length prefixes match what
 * is written. Tags that are not recognised are kept in _unknownFields and written back after the
 * known fields, so a message can be read and re-sent without losing them. Equals, GetHashCode,
 * WriteTo and MergeFrom(other) all treat a field holding its default value as absent.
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
/// Message holding a list of TransferPositionReport entries together with a session token, request
/// id, success and last flags, a text and a history flag; every scalar starts at its type default
/// (0, false or the empty string).
/// </summary>
public sealed class TransferPositionReportList : pb::IMessage<TransferPositionReportList> {
  /// <summary>
  /// Shared by all callers; its factory makes an empty instance, which the parser then fills
  /// through MergeFrom(CodedInputStream).
  /// </summary>
  private static readonly pb::MessageParser<TransferPositionReportList> _parser = new pb::MessageParser<TransferPositionReportList>(() => new TransferPositionReportList());
  /// <summary>
  /// Stays null until an unrecognised tag is read or merged in, which is why every use below checks
  /// for null first.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<TransferPositionReportList> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Picks this type's descriptor by its position in QueryReflection's message list, so the index
    // has to match where this message sits in that descriptor.
    get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryReflection.Descriptor.MessageTypes[84]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public TransferPositionReportList() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public TransferPositionReportList(TransferPositionReportList other) : this() {
    sessionToken_ = other.sessionToken_;
    requestId_ = other.requestId_;
    isSuccess_ = other.isSuccess_;
    isLast_ = other.isLast_;
    text_ = other.text_;
    messages_ = other.messages_.Clone();
    isHistory_ = other.isHistory_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public TransferPositionReportList Clone() {
    return new TransferPositionReportList(this);
  }

  /// <summary>Field number for the "SessionToken" field.</summary>
  public const int SessionTokenFieldNumber = 1;
  /// <summary>
  /// Encoded as a varint; under protobuf int32 rules a negative token takes ten bytes on the wire,
  /// while a value such as 5 takes one.
  /// </summary>
  private int sessionToken_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int SessionToken {
    get { return sessionToken_; }
    set {
      sessionToken_ = value;
    }
  }

  /// <summary>Field number for the "RequestID" field.</summary>
  public const int RequestIdFieldNumber = 2;
  private long requestId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long RequestId {
    get { return requestId_; }
    set {
      requestId_ = value;
    }
  }

  /// <summary>Field number for the "IsSuccess" field.</summary>
  public const int IsSuccessFieldNumber = 3;
  private bool isSuccess_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsSuccess {
    get { return isSuccess_; }
    set {
      isSuccess_ = value;
    }
  }

  /// <summary>Field number for the "IsLast" field.</summary>
  public const int IsLastFieldNumber = 4;
  private bool isLast_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsLast {
    get { return isLast_; }
    set {
      isLast_ = value;
    }
  }

  /// <summary>Field number for the "Text" field.</summary>
  public const int TextFieldNumber = 5;
  /// <summary>
  /// Starts as the empty string rather than null, and the setter rejects null, so the Text.Length
  /// checks in the methods below cannot throw.
  /// </summary>
  private string text_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Text {
    get { return text_; }
    set {
      // CheckNotNull throws ArgumentNullException when value is null, so null can never be stored.
      text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "Messages" field.</summary>
  public const int MessagesFieldNumber = 6;
  /// <summary>
  /// Tag 50 is field 6 shifted left by three, ORed with wire type 2 (length-delimited); WriteTo,
  /// CalculateSize and the parser all use this one codec.
  /// </summary>
  private static readonly pb::FieldCodec<global::com.cytatix.jalratra.common.netcomm.proto.TransferPositionReport> _repeated_messages_codec
      = pb::FieldCodec.ForMessage(50, global::com.cytatix.jalratra.common.netcomm.proto.TransferPositionReport.Parser);
  /// <summary>
  /// Readonly, so callers change the contents through Messages but can never swap in a different
  /// list.
  /// </summary>
  private readonly pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.TransferPositionReport> messages_ = new pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.TransferPositionReport>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.TransferPositionReport> Messages {
    get { return messages_; }
  }

  /// <summary>Field number for the "IsHistory" field.</summary>
  public const int IsHistoryFieldNumber = 7;
  private bool isHistory_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsHistory {
    get { return isHistory_; }
    set {
      isHistory_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    // The as-cast turns an object of any other type into null, which the typed overload answers
    // with false.
    return Equals(other as TransferPositionReportList);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(TransferPositionReportList other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Fields are compared one by one and the first difference returns false; strings are compared
    // by value with the string operator.
    if (SessionToken != other.SessionToken) return false;
    if (RequestId != other.RequestId) return false;
    if (IsSuccess != other.IsSuccess) return false;
    if (IsLast != other.IsLast) return false;
    if (Text != other.Text) return false;
    // RepeatedField equality compares the entries pairwise in order, so the same entries in a
    // different order are unequal.
    if(!messages_.Equals(other.messages_)) return false;
    if (IsHistory != other.IsHistory) return false;
    // The static object.Equals returns true when both sets are null and otherwise defers to the
    // set's own comparison.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // XORs in only the non-default fields, which keeps the hash consistent with Equals: two
    // messages with SessionToken 0 contribute nothing from that field, so both hash the same.
    int hash = 1;
    if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
    if (RequestId != 0L) hash ^= RequestId.GetHashCode();
    if (IsSuccess != false) hash ^= IsSuccess.GetHashCode();
    if (IsLast != false) hash ^= IsLast.GetHashCode();
    if (Text.Length != 0) hash ^= Text.GetHashCode();
    // Always mixed in, even for an empty list.
    hash ^= messages_.GetHashCode();
    if (IsHistory != false) hash ^= IsHistory.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Renders the message as JSON for logs and debugging; this is not a wire form.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (SessionToken != 0) {
      // Tag 8 is field 1 with wire type 0 (varint); 16, 24, 32 and 56 follow the same rule for
      // fields 2, 3, 4 and 7.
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
      // Tag 42 is field 5 with wire type 2, so WriteString writes a length prefix followed by the
      // UTF-8 bytes.
      output.WriteRawTag(42);
      output.WriteString(Text);
    }
    // Writes each entry as tag 50, its length, then its bytes; an empty list writes nothing at
    // all.
    messages_.WriteTo(output, _repeated_messages_codec);
    if (IsHistory != false) {
      output.WriteRawTag(56);
      output.WriteBool(IsHistory);
    }
    if (_unknownFields != null) {
      // Unrecognised fields captured during parsing are written after every known field.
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
      // One tag byte plus one byte for the bool varint.
      size += 1 + 1;
    }
    if (IsLast != false) {
      size += 1 + 1;
    }
    if (Text.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Text);
    }
    // Includes each entry's tag, length prefix and body, and adds 0 for an empty list.
    size += messages_.CalculateSize(_repeated_messages_codec);
    if (IsHistory != false) {
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(TransferPositionReportList other) {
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
    // Appends other's entries after the existing ones rather than replacing them, so merging the
    // same message twice doubles the list.
    messages_.Add(other.messages_);
    if (other.IsHistory != false) {
      IsHistory = other.IsHistory;
    }
    // Folds in other's unknown fields, producing a set only when either side had one.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // A tag not listed below, or a known field number with a different wire type, is stored
          // in _unknownFields instead of being dropped.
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
          Text = input.ReadString();
          break;
        }
        case 50: {
          // Parses one length-delimited entry per tag-50 occurrence and appends it, so entries
          // split across the stream are collected in order.
          messages_.AddEntriesFrom(input, _repeated_messages_codec);
          break;
        }
        case 56: {
          IsHistory = input.ReadBool();
          break;
        }
      }
    }
  }

}

/// <summary>
/// Message describing one cash record: an account number, three strings, a currency, two double
/// amounts, a time value and a transfer type, each defaulting to 0, the empty string or the Unknown
/// enum member.
/// </summary>
public sealed class NonTradeableCashRecordReport : pb::IMessage<NonTradeableCashRecordReport> {
  private static readonly pb::MessageParser<NonTradeableCashRecordReport> _parser = new pb::MessageParser<NonTradeableCashRecordReport>(() => new NonTradeableCashRecordReport());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<NonTradeableCashRecordReport> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Takes the descriptor at the next position in the same QueryReflection message list.
    get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryReflection.Descriptor.MessageTypes[85]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public NonTradeableCashRecordReport() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public NonTradeableCashRecordReport(NonTradeableCashRecordReport other) : this() {
    account_ = other.account_;
    recordId_ = other.recordId_;
    businessType_ = other.businessType_;
    businessName_ = other.businessName_;
    currency_ = other.currency_;
    amount_ = other.amount_;
    availableAmount_ = other.availableAmount_;
    businessTime_ = other.businessTime_;
    transferType_ = other.transferType_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public NonTradeableCashRecordReport Clone() {
    return new NonTradeableCashRecordReport(this);
  }

  /// <summary>Field number for the "Account" field.</summary>
  public const int AccountFieldNumber = 1;
  private int account_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Account {
    get { return account_; }
    set {
      account_ = value;
    }
  }

  /// <summary>Field number for the "RecordID" field.</summary>
  public const int RecordIdFieldNumber = 2;
  /// <summary>
  /// These string fields start empty and reject null in their setters, just like Text above.
  /// </summary>
  private string recordId_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string RecordId {
    get { return recordId_; }
    set {
      recordId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "BusinessType" field.</summary>
  public const int BusinessTypeFieldNumber = 3;
  private string businessType_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string BusinessType {
    get { return businessType_; }
    set {
      businessType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "BusinessName" field.</summary>
  public const int BusinessNameFieldNumber = 4;
  private string businessName_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string BusinessName {
    get { return businessName_; }
    set {
      businessName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "Currency" field.</summary>
  public const int CurrencyFieldNumber = 5;
  /// <summary>
  /// UnknownCurrency is the enum's default and is treated as absent, so it is never written and a
  /// merge never copies it.
  /// </summary>
  private global::com.cytatix.jalratra.common.netcomm.proto.Currency currency_ = global::com.cytatix.jalratra.common.netcomm.proto.Currency.UnknownCurrency;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::com.cytatix.jalratra.common.netcomm.proto.Currency Currency {
    get { return currency_; }
    set {
      currency_ = value;
    }
  }

  /// <summary>Field number for the "Amount" field.</summary>
  public const int AmountFieldNumber = 6;
  /// <summary>
  /// Stored as a double and sent as eight fixed bytes, not as a varint.
  /// </summary>
  private double amount_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double Amount {
    get { return amount_; }
    set {
      amount_ = value;
    }
  }

  /// <summary>Field number for the "AvailableAmount" field.</summary>
  public const int AvailableAmountFieldNumber = 7;
  private double availableAmount_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double AvailableAmount {
    get { return availableAmount_; }
    set {
      availableAmount_ = value;
    }
  }

  /// <summary>Field number for the "BusinessTime" field.</summary>
  public const int BusinessTimeFieldNumber = 8;
  private long businessTime_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long BusinessTime {
    get { return businessTime_; }
    set {
      businessTime_ = value;
    }
  }

  /// <summary>Field number for the "TransferType" field.</summary>
  public const int TransferTypeFieldNumber = 9;
  /// <summary>
  /// The Unknown member is the default and, like UnknownCurrency, counts as absent.
  /// </summary>
  private global::com.cytatix.jalratra.common.netcomm.proto.CashTransferRecordType transferType_ = global::com.cytatix.jalratra.common.netcomm.proto.CashTransferRecordType.UnknownNonTradeableCashRecordType;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::com.cytatix.jalratra.common.netcomm.proto.CashTransferRecordType TransferType {
    get { return transferType_; }
    set {
      transferType_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as NonTradeableCashRecordReport);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(NonTradeableCashRecordReport other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Account != other.Account) return false;
    if (RecordId != other.RecordId) return false;
    if (BusinessType != other.BusinessType) return false;
    if (BusinessName != other.BusinessName) return false;
    if (Currency != other.Currency) return false;
    // Compares the raw bits of the doubles, so a NaN equals a NaN with the same bit pattern, and
    // 0.0 differs from -0.0.
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Amount, other.Amount)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(AvailableAmount, other.AvailableAmount)) return false;
    if (BusinessTime != other.BusinessTime) return false;
    if (TransferType != other.TransferType) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (Account != 0) hash ^= Account.GetHashCode();
    if (RecordId.Length != 0) hash ^= RecordId.GetHashCode();
    if (BusinessType.Length != 0) hash ^= BusinessType.GetHashCode();
    if (BusinessName.Length != 0) hash ^= BusinessName.GetHashCode();
    if (Currency != global::com.cytatix.jalratra.common.netcomm.proto.Currency.UnknownCurrency) hash ^= Currency.GetHashCode();
    // Hashes through the same bitwise comparer that Equals uses, so equal bit patterns always give
    // equal hashes.
    if (Amount != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Amount);
    if (AvailableAmount != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(AvailableAmount);
    if (BusinessTime != 0L) hash ^= BusinessTime.GetHashCode();
    if (TransferType != global::com.cytatix.jalratra.common.netcomm.proto.CashTransferRecordType.UnknownNonTradeableCashRecordType) hash ^= TransferType.GetHashCode();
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
    if (Account != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(Account);
    }
    if (RecordId.Length != 0) {
      // Tags 18, 26 and 34 are fields 2, 3 and 4 with wire type 2, so each string goes out with a
      // length prefix.
      output.WriteRawTag(18);
      output.WriteString(RecordId);
    }
    if (BusinessType.Length != 0) {
      output.WriteRawTag(26);
      output.WriteString(BusinessType);
    }
    if (BusinessName.Length != 0) {
      output.WriteRawTag(34);
      output.WriteString(BusinessName);
    }
    if (Currency != global::com.cytatix.jalratra.common.netcomm.proto.Currency.UnknownCurrency) {
      output.WriteRawTag(40);
      // An enum is written as the varint of its integer value, with tag 40 (field 5, wire type 0).
      output.WriteEnum((int) Currency);
    }
    if (Amount != 0D) {
      // Tag 49 is field 6 with wire type 1 (fixed 64-bit), so the value follows as eight
      // little-endian bytes; tag 57 does the same for field 7.
      output.WriteRawTag(49);
      output.WriteDouble(Amount);
    }
    if (AvailableAmount != 0D) {
      output.WriteRawTag(57);
      output.WriteDouble(AvailableAmount);
    }
    if (BusinessTime != 0L) {
      output.WriteRawTag(64);
      output.WriteInt64(BusinessTime);
    }
    if (TransferType != global::com.cytatix.jalratra.common.netcomm.proto.CashTransferRecordType.UnknownNonTradeableCashRecordType) {
      output.WriteRawTag(72);
      output.WriteEnum((int) TransferType);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (Account != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
    }
    if (RecordId.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(RecordId);
    }
    if (BusinessType.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(BusinessType);
    }
    if (BusinessName.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(BusinessName);
    }
    if (Currency != global::com.cytatix.jalratra.common.netcomm.proto.Currency.UnknownCurrency) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Currency);
    }
    if (Amount != 0D) {
      // One tag byte plus a fixed eight bytes, whatever the amount is.
      size += 1 + 8;
    }
    if (AvailableAmount != 0D) {
      size += 1 + 8;
    }
    if (BusinessTime != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(BusinessTime);
    }
    if (TransferType != global::com.cytatix.jalratra.common.netcomm.proto.CashTransferRecordType.UnknownNonTradeableCashRecordType) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) TransferType);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(NonTradeableCashRecordReport other) {
    if (other == null) {
      return;
    }
    if (other.Account != 0) {
      Account = other.Account;
    }
    if (other.RecordId.Length != 0) {
      RecordId = other.RecordId;
    }
    if (other.BusinessType.Length != 0) {
      BusinessType = other.BusinessType;
    }
    if (other.BusinessName.Length != 0) {
      BusinessName = other.BusinessName;
    }
    if (other.Currency != global::com.cytatix.jalratra.common.netcomm.proto.Currency.UnknownCurrency) {
      Currency = other.Currency;
    }
    if (other.Amount != 0D) {
      Amount = other.Amount;
    }
    if (other.AvailableAmount != 0D) {
      AvailableAmount = other.AvailableAmount;
    }
    if (other.BusinessTime != 0L) {
      BusinessTime = other.BusinessTime;
    }
    if (other.TransferType != global::com.cytatix.jalratra.common.netcomm.proto.CashTransferRecordType.UnknownNonTradeableCashRecordType) {
      TransferType = other.TransferType;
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
          Account = input.ReadInt32();
          break;
        }
        case 18: {
          RecordId = input.ReadString();
          break;
        }
        case 26: {
          BusinessType = input.ReadString();
          break;
        }
        case 34: {
          BusinessName = input.ReadString();
          break;
        }
        case 40: {
          // Assigns the backing field straight from a cast, which keeps an integer that no enum
          // member names, so that value survives a read and write round trip.
          currency_ = (global::com.cytatix.jalratra.common.netcomm.proto.Currency) input.ReadEnum();
          break;
        }
        case 49: {
          // Reads the eight fixed bytes that match tag 49.
          Amount = input.ReadDouble();
          break;
        }
        case 57: {
          AvailableAmount = input.ReadDouble();
          break;
        }
        case 64: {
          BusinessTime = input.ReadInt64();
          break;
        }
        case 72: {
          // Same cast rule as the currency: an undefined number is kept as it is.
          transferType_ = (global::com.cytatix.jalratra.common.netcomm.proto.CashTransferRecordType) input.ReadEnum();
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
