/*
 * Defines two protocol buffer message types. The first carries a session token, client and request
 * ids, three flags, a text and a repeated list of OrderApprovalLogReport entries; the second is a
 * flat record of counters, two rates, a trading day and a remark. Both handle data the same way:
 * the static Parser builds an empty instance and fills it by wire tag through
 * MergeFrom(CodedInputStream), and WriteTo emits bytes whose exact length CalculateSize must
 * predict. Scalars at zero, false or empty are skipped when writing, hashing and merging, so a
 * default value and an absent one look the same. Tags neither type reads are kept in
 * _unknownFields and written back after the known fields.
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
/// Holds one reply of order-approval log reports together with its routing and status fields. The
/// field-number constants below fix each value's wire tag, so renumbering any of them breaks
/// exchange with peers still using the old numbers.
/// </summary>
public sealed class OrderApprovalLogReportList : pb::IMessage<OrderApprovalLogReportList> {
  /// <summary>
  /// A single shared parser serves every call. It creates an empty instance through the factory
  /// lambda and then merges the input bytes into it.
  /// </summary>
  private static readonly pb::MessageParser<OrderApprovalLogReportList> _parser = new pb::MessageParser<OrderApprovalLogReportList>(() => new OrderApprovalLogReportList());
  /// <summary>
  /// Holds tags that MergeFrom(CodedInputStream) does not match. It stays null until the first such
  /// tag arrives, which is why each use either checks for null or goes through UnknownFieldSet
  /// helpers that accept null.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<OrderApprovalLogReportList> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Returns entry 119 of the descriptor list held by QueryReflection. Reflection-based code,
    // such as the JsonFormatter used by ToString, reads field names from this entry, so the index
    // has to point at this message's entry.
    get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryReflection.Descriptor.MessageTypes[119]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public OrderApprovalLogReportList() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public OrderApprovalLogReportList(OrderApprovalLogReportList other) : this() {
    // Scalars and strings are copied by plain assignment, which is enough because strings are
    // immutable. The repeated reports are cloned, so edits to the copy's list never reach the
    // original.
    sessionToken_ = other.sessionToken_;
    clientId_ = other.clientId_;
    requestId_ = other.requestId_;
    isSuccess_ = other.isSuccess_;
    isLast_ = other.isLast_;
    isHistory_ = other.isHistory_;
    text_ = other.text_;
    // RepeatedField.Clone deep-clones message elements, so each OrderApprovalLogReport in the copy
    // is a separate object.
    reports_ = other.reports_.Clone();
    // UnknownFieldSet.Clone gives null for a null set, so the copy keeps the same lazy-null state.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public OrderApprovalLogReportList Clone() {
    // Goes through the copy constructor, so changing the clone, including its Reports list, leaves
    // this instance untouched.
    return new OrderApprovalLogReportList(this);
  }

  /// <summary>Field number for the "session_token" field.</summary>
  public const int SessionTokenFieldNumber = 1;
  /// <summary>
  /// Zero is the default and WriteTo never writes it, so a receiver cannot tell a token of 0 from a
  /// missing token.
  /// </summary>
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

  /// <summary>Field number for the "request_id" field.</summary>
  public const int RequestIdFieldNumber = 3;
  /// <summary>
  /// Sent as a 64-bit varint. A negative value takes 10 bytes plus the tag, as does a negative
  /// int32 field here.
  /// </summary>
  private long requestId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long RequestId {
    get { return requestId_; }
    set {
      requestId_ = value;
    }
  }

  /// <summary>Field number for the "is_success" field.</summary>
  public const int IsSuccessFieldNumber = 4;
  private bool isSuccess_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool IsSuccess {
    get { return isSuccess_; }
    set {
      isSuccess_ = value;
    }
  }

  /// <summary>Field number for the "is_last" field.</summary>
  public const int IsLastFieldNumber = 5;
  private bool isLast_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool IsLast {
    get { return isLast_; }
    set {
      isLast_ = value;
    }
  }

  /// <summary>Field number for the "is_history" field.</summary>
  public const int IsHistoryFieldNumber = 6;
  private bool isHistory_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool IsHistory {
    get { return isHistory_; }
    set {
      isHistory_ = value;
    }
  }

  /// <summary>Field number for the "text" field.</summary>
  public const int TextFieldNumber = 7;
  /// <summary>
  /// Starts as empty rather than null, so the Text.Length checks in GetHashCode, WriteTo,
  /// CalculateSize and MergeFrom never see null.
  /// </summary>
  private string text_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string Text {
    get { return text_; }
    set {
      // CheckNotNull throws ArgumentNullException for null, which keeps text_ non-null. To clear
      // the field, assign an empty string.
      text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "reports" field.</summary>
  public const int ReportsFieldNumber = 8;
  /// <summary>
  /// Codec for the repeated element. Its tag 66 is field 8 times 8 plus wire type 2
  /// (length-delimited), that is 8*8+2, and each element is parsed with
  /// OrderApprovalLogReport.Parser.
  /// </summary>
  private static readonly pb::FieldCodec<global::com.cytatix.jalratra.common.netcomm.proto.OrderApprovalLogReport> _repeated_reports_codec
      = pb::FieldCodec.ForMessage(66, global::com.cytatix.jalratra.common.netcomm.proto.OrderApprovalLogReport.Parser);
  /// <summary>
  /// Readonly and created up front, so Reports is never null. Callers change its contents through
  /// Add, Clear and similar methods but cannot swap in another list.
  /// </summary>
  private readonly pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.OrderApprovalLogReport> reports_ = new pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.OrderApprovalLogReport>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.OrderApprovalLogReport> Reports {
    get { return reports_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    // The 'as' cast gives null for any other type, and the typed overload returns false for null.
    return Equals(other as OrderApprovalLogReportList);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(OrderApprovalLogReportList other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Fields are compared in field-number order, and the first mismatch ends the check.
    if (SessionToken != other.SessionToken) return false;
    if (ClientId != other.ClientId) return false;
    if (RequestId != other.RequestId) return false;
    if (IsSuccess != other.IsSuccess) return false;
    if (IsLast != other.IsLast) return false;
    if (IsHistory != other.IsHistory) return false;
    // In C# the string != operator compares contents, not references.
    if (Text != other.Text) return false;
    // RepeatedField equality compares element by element by position, so the same reports in a
    // different order are unequal.
    if(!reports_.Equals(other.reports_)) return false;
    // Static object.Equals treats two nulls as equal and otherwise calls UnknownFieldSet.Equals,
    // so messages that differ only in unknown tags are unequal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each non-default field, the same fields Equals compares,
    // so equal messages hash alike.
    int hash = 1;
    if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
    if (ClientId != 0) hash ^= ClientId.GetHashCode();
    if (RequestId != 0L) hash ^= RequestId.GetHashCode();
    if (IsSuccess != false) hash ^= IsSuccess.GetHashCode();
    if (IsLast != false) hash ^= IsLast.GetHashCode();
    if (IsHistory != false) hash ^= IsHistory.GetHashCode();
    if (Text.Length != 0) hash ^= Text.GetHashCode();
    // The list is mixed in whatever its length, with its hash taken over the elements in order.
    hash ^= reports_.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    // Renders JSON through JsonFormatter's diagnostic mode, which is meant for logs and debugging
    // output.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    // Each raw tag is the field number times 8 plus the wire type: 8 is field 1 as a varint, 16 is
    // field 2, 24 is field 3, and 58 is field 7 length-delimited (7*8+2). Fields go out in
    // field-number order, and a field at its default is left out entirely.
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
    if (IsSuccess != false) {
      output.WriteRawTag(32);
      output.WriteBool(IsSuccess);
    }
    if (IsLast != false) {
      output.WriteRawTag(40);
      output.WriteBool(IsLast);
    }
    if (IsHistory != false) {
      output.WriteRawTag(48);
      output.WriteBool(IsHistory);
    }
    if (Text.Length != 0) {
      output.WriteRawTag(58);
      output.WriteString(Text);
    }
    // Writes each report as tag 66, a length prefix and the nested bytes. An empty list writes
    // nothing.
    reports_.WriteTo(output, _repeated_reports_codec);
    // Unknown tags go last, after every known field, so they reach the output even though this
    // class cannot interpret them.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    // Must match WriteTo byte for byte, because callers size buffers from this result. Every tag
    // in this message is below 128, so each fits in the single byte counted as 1.
    int size = 0;
    if (SessionToken != 0) {
      // For example, SessionToken 300 needs a two-byte varint, so this adds 1 + 2 = 3. A token of
      // 5 adds 1 + 1 = 2.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(SessionToken);
    }
    if (ClientId != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ClientId);
    }
    if (RequestId != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(RequestId);
    }
    if (IsSuccess != false) {
      // A bool is a one-byte varint, so tag plus value is always 2 bytes.
      size += 1 + 1;
    }
    if (IsLast != false) {
      size += 1 + 1;
    }
    if (IsHistory != false) {
      size += 1 + 1;
    }
    if (Text.Length != 0) {
      // ComputeStringSize counts the UTF-8 bytes plus their length prefix. For "abc" that is 1 +
      // 3, so the field adds 5.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Text);
    }
    // Adds, for each report, one tag byte, the length prefix and the nested CalculateSize result.
    size += reports_.CalculateSize(_repeated_reports_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(OrderApprovalLogReportList other) {
    // A null source is ignored instead of throwing.
    if (other == null) {
      return;
    }
    // Only non-default values overwrite, so a merge can never reset a field to 0, false or empty.
    // To clear a field, set it directly.
    if (other.SessionToken != 0) {
      SessionToken = other.SessionToken;
    }
    if (other.ClientId != 0) {
      ClientId = other.ClientId;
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
    if (other.IsHistory != false) {
      IsHistory = other.IsHistory;
    }
    if (other.Text.Length != 0) {
      Text = other.Text;
    }
    // Reports are appended, not replaced: merging a list of 2 into a list of 3 leaves 5 entries.
    reports_.Add(other.reports_);
    // Adds other's unknown tags to this set, creating the set if this side had none.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
    // loop. For a nested message, that limit is its length prefix.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Any tag not listed is stored whole in _unknownFields rather than dropped. This
          // includes a known field number arriving with a different wire type, such as field 1 as
          // tag 10 instead of 8.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          // A repeated scalar tag overwrites the earlier value, so the last occurrence in the
          // stream wins.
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
          IsSuccess = input.ReadBool();
          break;
        }
        case 40: {
          IsLast = input.ReadBool();
          break;
        }
        case 48: {
          IsHistory = input.ReadBool();
          break;
        }
        case 58: {
          Text = input.ReadString();
          break;
        }
        case 66: {
          // Each tag-66 occurrence parses one OrderApprovalLogReport and appends it, so entries
          // build up across the stream and across repeated MergeFrom calls.
          reports_.AddEntriesFrom(input, _repeated_reports_codec);
          break;
        }
      }
    }
  }
}

/// <summary>
/// Flat record for one account: order and cancel counters split into sh and sz groups plus totals,
/// two double rates, a trading day and a remark. It has no nested messages or lists, so copying,
/// merging and equality all work field by field.
/// </summary>
public sealed class UnusualTradeReport : pb::IMessage<UnusualTradeReport> {
  private static readonly pb::MessageParser<UnusualTradeReport> _parser = new pb::MessageParser<UnusualTradeReport>(() => new UnusualTradeReport());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<UnusualTradeReport> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Returns entry 120 of the QueryReflection descriptor list. The index has to match this
    // message's entry for reflection and ToString to report the right field names.
    get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryReflection.Descriptor.MessageTypes[120]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public UnusualTradeReport() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public UnusualTradeReport(UnusualTradeReport other) : this() {
    // Every field is a value type or an immutable string, so plain assignment gives a fully
    // independent copy.
    account_ = other.account_;
    shOrderNum_ = other.shOrderNum_;
    shCancelNum_ = other.shCancelNum_;
    shCancelRate_ = other.shCancelRate_;
    shOrderNumPerSecond_ = other.shOrderNumPerSecond_;
    shOneSecondCancelNum_ = other.shOneSecondCancelNum_;
    szOrderNum_ = other.szOrderNum_;
    szCancelNum_ = other.szCancelNum_;
    szCancelRate_ = other.szCancelRate_;
    szOrderNumPerSecond_ = other.szOrderNumPerSecond_;
    szOneSecondCancelNum_ = other.szOneSecondCancelNum_;
    totalOrderNum_ = other.totalOrderNum_;
    totalCancelNum_ = other.totalCancelNum_;
    tradingDay_ = other.tradingDay_;
    remark_ = other.remark_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public UnusualTradeReport Clone() {
    return new UnusualTradeReport(this);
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

  /// <summary>Field number for the "sh_order_num" field.</summary>
  public const int ShOrderNumFieldNumber = 2;
  private long shOrderNum_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long ShOrderNum {
    get { return shOrderNum_; }
    set {
      shOrderNum_ = value;
    }
  }

  /// <summary>Field number for the "sh_cancel_num" field.</summary>
  public const int ShCancelNumFieldNumber = 3;
  private long shCancelNum_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long ShCancelNum {
    get { return shCancelNum_; }
    set {
      shCancelNum_ = value;
    }
  }

  /// <summary>Field number for the "sh_cancel_rate" field.</summary>
  public const int ShCancelRateFieldNumber = 4;
  /// <summary>
  /// A double is sent as a fixed eight bytes with wire type 1, not as a varint, whatever its value.
  /// </summary>
  private double shCancelRate_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public double ShCancelRate {
    get { return shCancelRate_; }
    set {
      shCancelRate_ = value;
    }
  }

  /// <summary>Field number for the "sh_order_num_per_second" field.</summary>
  public const int ShOrderNumPerSecondFieldNumber = 5;
  private long shOrderNumPerSecond_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long ShOrderNumPerSecond {
    get { return shOrderNumPerSecond_; }
    set {
      shOrderNumPerSecond_ = value;
    }
  }

  /// <summary>Field number for the "sh_one_second_cancel_num" field.</summary>
  public const int ShOneSecondCancelNumFieldNumber = 6;
  private long shOneSecondCancelNum_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long ShOneSecondCancelNum {
    get { return shOneSecondCancelNum_; }
    set {
      shOneSecondCancelNum_ = value;
    }
  }

  /// <summary>Field number for the "sz_order_num" field.</summary>
  public const int SzOrderNumFieldNumber = 7;
  private long szOrderNum_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long SzOrderNum {
    get { return szOrderNum_; }
    set {
      szOrderNum_ = value;
    }
  }

  /// <summary>Field number for the "sz_cancel_num" field.</summary>
  public const int SzCancelNumFieldNumber = 8;
  private long szCancelNum_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long SzCancelNum {
    get { return szCancelNum_; }
    set {
      szCancelNum_ = value;
    }
  }

  /// <summary>Field number for the "sz_cancel_rate" field.</summary>
  public const int SzCancelRateFieldNumber = 9;
  private double szCancelRate_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public double SzCancelRate {
    get { return szCancelRate_; }
    set {
      szCancelRate_ = value;
    }
  }

  /// <summary>Field number for the "sz_order_num_per_second" field.</summary>
  public const int SzOrderNumPerSecondFieldNumber = 10;
  private long szOrderNumPerSecond_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long SzOrderNumPerSecond {
    get { return szOrderNumPerSecond_; }
    set {
      szOrderNumPerSecond_ = value;
    }
  }

  /// <summary>Field number for the "sz_one_second_cancel_num" field.</summary>
  public const int SzOneSecondCancelNumFieldNumber = 11;
  private long szOneSecondCancelNum_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long SzOneSecondCancelNum {
    get { return szOneSecondCancelNum_; }
    set {
      szOneSecondCancelNum_ = value;
    }
  }

  /// <summary>Field number for the "total_order_num" field.</summary>
  public const int TotalOrderNumFieldNumber = 12;
  private long totalOrderNum_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long TotalOrderNum {
    get { return totalOrderNum_; }
    set {
      totalOrderNum_ = value;
    }
  }

  /// <summary>Field number for the "total_cancel_num" field.</summary>
  public const int TotalCancelNumFieldNumber = 13;
  private long totalCancelNum_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long TotalCancelNum {
    get { return totalCancelNum_; }
    set {
      totalCancelNum_ = value;
    }
  }

  /// <summary>Field number for the "trading_day" field.</summary>
  public const int TradingDayFieldNumber = 14;
  /// <summary>
  /// A plain int32 with 0 as its default. The code applies no range or format check.
  /// </summary>
  private int tradingDay_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int TradingDay {
    get { return tradingDay_; }
    set {
      tradingDay_ = value;
    }
  }

  /// <summary>Field number for the "remark" field.</summary>
  public const int RemarkFieldNumber = 15;
  private string remark_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string Remark {
    get { return remark_; }
    set {
      // Null is rejected with ArgumentNullException. Empty is the default and is not written.
      remark_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as UnusualTradeReport);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(UnusualTradeReport other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Account != other.Account) return false;
    if (ShOrderNum != other.ShOrderNum) return false;
    if (ShCancelNum != other.ShCancelNum) return false;
    // The bitwise comparer treats NaN as equal to NaN and tells 0.0 apart from -0.0, unlike the ==
    // used for the integer fields.
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(ShCancelRate, other.ShCancelRate)) return false;
    if (ShOrderNumPerSecond != other.ShOrderNumPerSecond) return false;
    if (ShOneSecondCancelNum != other.ShOneSecondCancelNum) return false;
    if (SzOrderNum != other.SzOrderNum) return false;
    if (SzCancelNum != other.SzCancelNum) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(SzCancelRate, other.SzCancelRate)) return false;
    if (SzOrderNumPerSecond != other.SzOrderNumPerSecond) return false;
    if (SzOneSecondCancelNum != other.SzOneSecondCancelNum) return false;
    if (TotalOrderNum != other.TotalOrderNum) return false;
    if (TotalCancelNum != other.TotalCancelNum) return false;
    if (TradingDay != other.TradingDay) return false;
    if (Remark != other.Remark) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    if (Account != 0) hash ^= Account.GetHashCode();
    if (ShOrderNum != 0L) hash ^= ShOrderNum.GetHashCode();
    if (ShCancelNum != 0L) hash ^= ShCancelNum.GetHashCode();
    // Hashes the bit pattern so the hash agrees with the bitwise Equals. The != 0D guard lets NaN
    // through but skips both 0.0 and -0.0.
    if (ShCancelRate != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(ShCancelRate);
    if (ShOrderNumPerSecond != 0L) hash ^= ShOrderNumPerSecond.GetHashCode();
    if (ShOneSecondCancelNum != 0L) hash ^= ShOneSecondCancelNum.GetHashCode();
    if (SzOrderNum != 0L) hash ^= SzOrderNum.GetHashCode();
    if (SzCancelNum != 0L) hash ^= SzCancelNum.GetHashCode();
    if (SzCancelRate != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(SzCancelRate);
    if (SzOrderNumPerSecond != 0L) hash ^= SzOrderNumPerSecond.GetHashCode();
    if (SzOneSecondCancelNum != 0L) hash ^= SzOneSecondCancelNum.GetHashCode();
    if (TotalOrderNum != 0L) hash ^= TotalOrderNum.GetHashCode();
    if (TotalCancelNum != 0L) hash ^= TotalCancelNum.GetHashCode();
    if (TradingDay != 0) hash ^= TradingDay.GetHashCode();
    if (Remark.Length != 0) hash ^= Remark.GetHashCode();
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
    // Tags follow field*8 + wire type: Account is 8 (1*8+0), ShCancelRate is 33 (4*8+1, fixed
    // 64-bit), SzCancelRate is 73 (9*8+1), TradingDay is 112 (14*8+0) and Remark is 122 (15*8+2).
    if (Account != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(Account);
    }
    if (ShOrderNum != 0L) {
      output.WriteRawTag(16);
      output.WriteInt64(ShOrderNum);
    }
    if (ShCancelNum != 0L) {
      output.WriteRawTag(24);
      output.WriteInt64(ShCancelNum);
    }
    // A rate is written whenever it differs from 0D. Because -0.0 == 0D, a negative zero is left
    // out just like 0.0.
    if (ShCancelRate != 0D) {
      output.WriteRawTag(33);
      output.WriteDouble(ShCancelRate);
    }
    if (ShOrderNumPerSecond != 0L) {
      output.WriteRawTag(40);
      output.WriteInt64(ShOrderNumPerSecond);
    }
    if (ShOneSecondCancelNum != 0L) {
      output.WriteRawTag(48);
      output.WriteInt64(ShOneSecondCancelNum);
    }
    if (SzOrderNum != 0L) {
      output.WriteRawTag(56);
      output.WriteInt64(SzOrderNum);
    }
    if (SzCancelNum != 0L) {
      output.WriteRawTag(64);
      output.WriteInt64(SzCancelNum);
    }
    if (SzCancelRate != 0D) {
      output.WriteRawTag(73);
      output.WriteDouble(SzCancelRate);
    }
    if (SzOrderNumPerSecond != 0L) {
      output.WriteRawTag(80);
      output.WriteInt64(SzOrderNumPerSecond);
    }
    if (SzOneSecondCancelNum != 0L) {
      output.WriteRawTag(88);
      output.WriteInt64(SzOneSecondCancelNum);
    }
    if (TotalOrderNum != 0L) {
      output.WriteRawTag(96);
      output.WriteInt64(TotalOrderNum);
    }
    if (TotalCancelNum != 0L) {
      output.WriteRawTag(104);
      output.WriteInt64(TotalCancelNum);
    }
    if (TradingDay != 0) {
      output.WriteRawTag(112);
      output.WriteInt32(TradingDay);
    }
    if (Remark.Length != 0) {
      output.WriteRawTag(122);
      output.WriteString(Remark);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    // The same field-by-field sum as WriteTo. Even the largest tag, 122, still takes one byte.
    int size = 0;
    if (Account != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
    }
    if (ShOrderNum != 0L) {
      // For example, ShOrderNum 1000 is a two-byte varint, so this adds 3 bytes. A negative count
      // would add 11.
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(ShOrderNum);
    }
    if (ShCancelNum != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(ShCancelNum);
    }
    if (ShCancelRate != 0D) {
      // One tag byte plus eight fixed bytes, so each nonzero rate costs 9 bytes regardless of its
      // size.
      size += 1 + 8;
    }
    if (ShOrderNumPerSecond != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(ShOrderNumPerSecond);
    }
    if (ShOneSecondCancelNum != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(ShOneSecondCancelNum);
    }
    if (SzOrderNum != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(SzOrderNum);
    }
    if (SzCancelNum != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(SzCancelNum);
    }
    if (SzCancelRate != 0D) {
      size += 1 + 8;
    }
    if (SzOrderNumPerSecond != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(SzOrderNumPerSecond);
    }
    if (SzOneSecondCancelNum != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(SzOneSecondCancelNum);
    }
    if (TotalOrderNum != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(TotalOrderNum);
    }
    if (TotalCancelNum != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(TotalCancelNum);
    }
    if (TradingDay != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(TradingDay);
    }
    if (Remark.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Remark);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(UnusualTradeReport other) {
    // Null is ignored. Otherwise each non-default field of other overwrites the matching field
    // here, and fields at their default leave the current value in place.
    if (other == null) {
      return;
    }
    if (other.Account != 0) {
      Account = other.Account;
    }
    if (other.ShOrderNum != 0L) {
      ShOrderNum = other.ShOrderNum;
    }
    if (other.ShCancelNum != 0L) {
      ShCancelNum = other.ShCancelNum;
    }
    // A rate of 0.0 in other never overwrites a nonzero rate here.
    if (other.ShCancelRate != 0D) {
      ShCancelRate = other.ShCancelRate;
    }
    if (other.ShOrderNumPerSecond != 0L) {
      ShOrderNumPerSecond = other.ShOrderNumPerSecond;
    }
    if (other.ShOneSecondCancelNum != 0L) {
      ShOneSecondCancelNum = other.ShOneSecondCancelNum;
    }
    if (other.SzOrderNum != 0L) {
      SzOrderNum = other.SzOrderNum;
    }
    if (other.SzCancelNum != 0L) {
      SzCancelNum = other.SzCancelNum;
    }
    if (other.SzCancelRate != 0D) {
      SzCancelRate = other.SzCancelRate;
    }
    if (other.SzOrderNumPerSecond != 0L) {
      SzOrderNumPerSecond = other.SzOrderNumPerSecond;
    }
    if (other.SzOneSecondCancelNum != 0L) {
      SzOneSecondCancelNum = other.SzOneSecondCancelNum;
    }
    if (other.TotalOrderNum != 0L) {
      TotalOrderNum = other.TotalOrderNum;
    }
    if (other.TotalCancelNum != 0L) {
      TotalCancelNum = other.TotalCancelNum;
    }
    if (other.TradingDay != 0) {
      TradingDay = other.TradingDay;
    }
    if (other.Remark.Length != 0) {
      Remark = other.Remark;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Reads until ReadTag returns 0. A field seen twice keeps its last value.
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
          ShOrderNum = input.ReadInt64();
          break;
        }
        case 24: {
          ShCancelNum = input.ReadInt64();
          break;
        }
        case 33: {
          // ReadDouble reads exactly eight little-endian bytes after tag 33.
          ShCancelRate = input.ReadDouble();
          break;
        }
        case 40: {
          ShOrderNumPerSecond = input.ReadInt64();
          break;
        }
        case 48: {
          ShOneSecondCancelNum = input.ReadInt64();
          break;
        }
        case 56: {
          SzOrderNum = input.ReadInt64();
          break;
        }
        case 64: {
          SzCancelNum = input.ReadInt64();
          break;
        }
        case 73: {
          SzCancelRate = input.ReadDouble();
          break;
        }
        case 80: {
          SzOrderNumPerSecond = input.ReadInt64();
          break;
        }
        case 88: {
          SzOneSecondCancelNum = input.ReadInt64();
          break;
        }
        case 96: {
          TotalOrderNum = input.ReadInt64();
          break;
        }
        case 104: {
          TotalCancelNum = input.ReadInt64();
          break;
        }
        case 112: {
          TradingDay = input.ReadInt32();
          break;
        }
        case 122: {
          // ReadString decodes the length-prefixed bytes as UTF-8 and never returns null, so the
          // setter's null check always passes.
          Remark = input.ReadString();
          break;
        }
      }
    }
  }
}

#endregion
}

#endregion Designer generated code
