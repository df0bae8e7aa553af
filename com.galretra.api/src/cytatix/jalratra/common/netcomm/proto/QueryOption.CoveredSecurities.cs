/*
 * Two Google.Protobuf message types for option covered-securities data: a single record, and a
 * report list that wraps a sequence of those records together with session, request, status and
 * flag fields. Each type is built from bytes through its static Parser, which starts from an empty
 * instance and fills it by wire tag in MergeFrom(CodedInputStream). WriteTo turns an instance back
 * into bytes, and CalculateSize predicts that output's length branch for branch. A field holding
 * its default value (zero, false, empty string or UnknownDestination) is left off the wire,
 * skipped when hashing and ignored when merging one instance into another. Tags the parsers do not
 * recognise are kept in an unknown-field set, so a read-then-write round trip keeps them.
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
  /// A single covered-securities record; the report list below parses, writes and compares each of
  /// its entries through this type's own methods.
  /// </summary>
  public sealed class OptionCoveredSecurities : pb::IMessage<OptionCoveredSecurities> {
    /// <summary>
    /// Shared parser whose factory makes an empty instance that parsing then fills through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<OptionCoveredSecurities> _parser = new pb::MessageParser<OptionCoveredSecurities>(() => new OptionCoveredSecurities());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<OptionCoveredSecurities> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Reads position 25 of the message list in the QueryOptionReflection file descriptor, so the
      // result depends on the order of the messages held there.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryOptionReflection.Descriptor.MessageTypes[25]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Stays null until the stream parser meets a tag it has no case for; WriteTo, CalculateSize
    /// and GetHashCode skip it while null.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>Field number for the "account" field.</summary>
    public const int AccountFieldNumber = 1;
    private int account_;

    /// <summary>Field number for the "destination" field.</summary>
    public const int DestinationFieldNumber = 2;
    /// <summary>
    /// Starts at UnknownDestination, the value treated as default: it is not written, hashed or
    /// merged.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.ExDestination destination_ = global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination;

    /// <summary>Field number for the "symbol" field.</summary>
    public const int SymbolFieldNumber = 3;
    /// <summary>
    /// Strings start empty rather than null, and the setters reject null, so the Length checks in
    /// the other methods see a string.
    /// </summary>
    private string symbol_ = "";

    /// <summary>Field number for the "optionAccount" field.</summary>
    public const int OptionAccountFieldNumber = 4;
    private string optionAccount_ = "";

    /// <summary>Field number for the "coveredLockQty" field.</summary>
    public const int CoveredLockQtyFieldNumber = 5;
    private long coveredLockQty_;

    /// <summary>Field number for the "coveredGapQty" field.</summary>
    public const int CoveredGapQtyFieldNumber = 6;
    private long coveredGapQty_;

    /// <summary>Field number for the "coveredEstimatedGapQty" field.</summary>
    public const int CoveredEstimatedGapQtyFieldNumber = 7;
    private long coveredEstimatedGapQty_;

    /// <summary>Field number for the "notice" field.</summary>
    public const int NoticeFieldNumber = 8;
    private string notice_ = "";

    /// <summary>Field number for the "tradingDay" field.</summary>
    public const int TradingDayFieldNumber = 9;
    private int tradingDay_;

    /// <summary>Field number for the "updatingTime" field.</summary>
    public const int UpdatingTimeFieldNumber = 10;
    private long updatingTime_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OptionCoveredSecurities() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OptionCoveredSecurities(OptionCoveredSecurities other) : this() {
      // Value fields and strings are assigned directly; .NET strings are immutable, so a later
      // assignment on one copy does not show in the other.
      account_ = other.account_;
      destination_ = other.destination_;
      symbol_ = other.symbol_;
      optionAccount_ = other.optionAccount_;
      coveredLockQty_ = other.coveredLockQty_;
      coveredGapQty_ = other.coveredGapQty_;
      coveredEstimatedGapQty_ = other.coveredEstimatedGapQty_;
      notice_ = other.notice_;
      tradingDay_ = other.tradingDay_;
      updatingTime_ = other.updatingTime_;
      // The copy gets its own unknown-field set, so later merges into one instance leave the
      // other's unknown data unchanged.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OptionCoveredSecurities Clone() {
      // Clone goes through the copy constructor, so any field added to the type must also be
      // copied there.
      return new OptionCoveredSecurities(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Account {
      get { return account_; }
      set {
        account_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.ExDestination Destination {
      get { return destination_; }
      set {
        destination_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Symbol {
      get { return symbol_; }
      set {
        // CheckNotNull throws ArgumentNullException for null, so an absent string has to be given
        // as an empty string.
        symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string OptionAccount {
      get { return optionAccount_; }
      set {
        optionAccount_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long CoveredLockQty {
      get { return coveredLockQty_; }
      set {
        coveredLockQty_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long CoveredGapQty {
      get { return coveredGapQty_; }
      set {
        coveredGapQty_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long CoveredEstimatedGapQty {
      get { return coveredEstimatedGapQty_; }
      set {
        coveredEstimatedGapQty_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Notice {
      get { return notice_; }
      set {
        notice_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TradingDay {
      get { return tradingDay_; }
      set {
        tradingDay_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long UpdatingTime {
      get { return updatingTime_; }
      set {
        updatingTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // A null reference or an object of another type becomes null through 'as' and so compares
      // unequal.
      return Equals(other as OptionCoveredSecurities);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(OptionCoveredSecurities other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared in field-number order and the first difference returns false; strings
      // compare by value through the string != operator.
      if (Account != other.Account) return false;
      if (Destination != other.Destination) return false;
      if (Symbol != other.Symbol) return false;
      if (OptionAccount != other.OptionAccount) return false;
      if (CoveredLockQty != other.CoveredLockQty) return false;
      if (CoveredGapQty != other.CoveredGapQty) return false;
      if (CoveredEstimatedGapQty != other.CoveredEstimatedGapQty) return false;
      if (Notice != other.Notice) return false;
      if (TradingDay != other.TradingDay) return false;
      if (UpdatingTime != other.UpdatingTime) return false;
      // Unknown fields count too: two records whose known fields are equal but whose unrecognised
      // data differs are unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // The hash starts at 1 and XORs in each non-default field, so a default-valued field leaves
      // it unchanged. Example: with only Account = 5 set, hash = 1 ^ 5 = 4, because
      // Int32.GetHashCode returns the value itself.
      int hash = 1;
      if (Account != 0) hash ^= Account.GetHashCode();
      if (Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) hash ^= Destination.GetHashCode();
      if (Symbol.Length != 0) hash ^= Symbol.GetHashCode();
      if (OptionAccount.Length != 0) hash ^= OptionAccount.GetHashCode();
      if (CoveredLockQty != 0L) hash ^= CoveredLockQty.GetHashCode();
      if (CoveredGapQty != 0L) hash ^= CoveredGapQty.GetHashCode();
      if (CoveredEstimatedGapQty != 0L) hash ^= CoveredEstimatedGapQty.GetHashCode();
      if (Notice.Length != 0) hash ^= Notice.GetHashCode();
      if (TradingDay != 0) hash ^= TradingDay.GetHashCode();
      if (UpdatingTime != 0L) hash ^= UpdatingTime.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON through the library's diagnostic formatter, for logs and
      // debugging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each present field is written as a one-byte tag, (field number << 3) | wire type, and then
      // its value. Account is field 1 with varint wire type 0, which gives tag 8.
      if (Account != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Account);
      }
      if (Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        // The enum is written as its integer value; tag 16 is field 2, varint.
        output.WriteRawTag(16);
        output.WriteEnum((int) Destination);
      }
      if (Symbol.Length != 0) {
        // Tag 26 is field 3 with wire type 2, length-delimited: a length prefix followed by the
        // string's UTF-8 bytes.
        output.WriteRawTag(26);
        output.WriteString(Symbol);
      }
      if (OptionAccount.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(OptionAccount);
      }
      if (CoveredLockQty != 0L) {
        // Quantities are 64-bit varints; tags 40, 48 and 56 are fields 5, 6 and 7.
        output.WriteRawTag(40);
        output.WriteInt64(CoveredLockQty);
      }
      if (CoveredGapQty != 0L) {
        output.WriteRawTag(48);
        output.WriteInt64(CoveredGapQty);
      }
      if (CoveredEstimatedGapQty != 0L) {
        output.WriteRawTag(56);
        output.WriteInt64(CoveredEstimatedGapQty);
      }
      if (Notice.Length != 0) {
        output.WriteRawTag(66);
        output.WriteString(Notice);
      }
      if (TradingDay != 0) {
        // Tags 72 and 80 are fields 9 and 10, both varints.
        output.WriteRawTag(72);
        output.WriteInt32(TradingDay);
      }
      if (UpdatingTime != 0L) {
        output.WriteRawTag(80);
        output.WriteInt64(UpdatingTime);
      }
      if (_unknownFields != null) {
        // Unrecognised fields read earlier are written after all the known ones.
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Mirrors WriteTo branch for branch, and the two must stay in step: the library's
      // ToByteArray allocates exactly this many bytes before calling WriteTo.
      int size = 0;
      if (Account != 0) {
        // The constant 1 is the tag byte, since every field number here is below 16. Example:
        // Account = 300 needs a two-byte varint, so the field adds 3; a negative Int32 is
        // sign-extended to a ten-byte varint, so it adds 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
      }
      if (Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Destination);
      }
      if (Symbol.Length != 0) {
        // ComputeStringSize covers the length prefix plus the UTF-8 byte count. For "ABC" that is
        // 1 + 3 = 4, so the field adds 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Symbol);
      }
      if (OptionAccount.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(OptionAccount);
      }
      if (CoveredLockQty != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(CoveredLockQty);
      }
      if (CoveredGapQty != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(CoveredGapQty);
      }
      if (CoveredEstimatedGapQty != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(CoveredEstimatedGapQty);
      }
      if (Notice.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Notice);
      }
      if (TradingDay != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TradingDay);
      }
      if (UpdatingTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(UpdatingTime);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(OptionCoveredSecurities other) {
      // Merging null leaves this instance unchanged.
      if (other == null) {
        return;
      }
      // Only non-default values in other overwrite this instance, so a zero, empty or
      // UnknownDestination value in other can never reset a field here.
      if (other.Account != 0) {
        Account = other.Account;
      }
      if (other.Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        Destination = other.Destination;
      }
      if (other.Symbol.Length != 0) {
        Symbol = other.Symbol;
      }
      if (other.OptionAccount.Length != 0) {
        OptionAccount = other.OptionAccount;
      }
      if (other.CoveredLockQty != 0L) {
        CoveredLockQty = other.CoveredLockQty;
      }
      if (other.CoveredGapQty != 0L) {
        CoveredGapQty = other.CoveredGapQty;
      }
      if (other.CoveredEstimatedGapQty != 0L) {
        CoveredEstimatedGapQty = other.CoveredEstimatedGapQty;
      }
      if (other.Notice.Length != 0) {
        Notice = other.Notice;
      }
      if (other.TradingDay != 0) {
        TradingDay = other.TradingDay;
      }
      if (other.UpdatingTime != 0L) {
        UpdatingTime = other.UpdatingTime;
      }
      // Unknown fields from both sides are combined rather than replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. Each case matches the
      // whole tag value, so the field number and the wire type must both agree.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag with no case is stored as an unknown field rather than rejected, and so is a
            // known field number sent with a different wire type.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // A field that occurs twice in the stream is simply set again, so its last occurrence
            // wins.
            Account = input.ReadInt32();
            break;
          }
          case 16: {
            // Assigned to the field through a plain cast, so an integer with no named
            // ExDestination member is stored as that number.
            destination_ = (global::com.cytatix.jalratra.common.netcomm.proto.ExDestination) input.ReadEnum();
            break;
          }
          case 26: {
            Symbol = input.ReadString();
            break;
          }
          case 34: {
            OptionAccount = input.ReadString();
            break;
          }
          case 40: {
            CoveredLockQty = input.ReadInt64();
            break;
          }
          case 48: {
            CoveredGapQty = input.ReadInt64();
            break;
          }
          case 56: {
            CoveredEstimatedGapQty = input.ReadInt64();
            break;
          }
          case 66: {
            Notice = input.ReadString();
            break;
          }
          case 72: {
            TradingDay = input.ReadInt32();
            break;
          }
          case 80: {
            UpdatingTime = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// The response envelope: a list of OptionCoveredSecurities records plus session, request, status
  /// and flag fields, all handled with the same default-skipping rules as the record type.
  /// </summary>
  public sealed class OptionCoveredSecuritiesReportList : pb::IMessage<OptionCoveredSecuritiesReportList> {
    private static readonly pb::MessageParser<OptionCoveredSecuritiesReportList> _parser = new pb::MessageParser<OptionCoveredSecuritiesReportList>(() => new OptionCoveredSecuritiesReportList());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<OptionCoveredSecuritiesReportList> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 26 in the same descriptor list, directly after OptionCoveredSecurities at 25.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryOptionReflection.Descriptor.MessageTypes[26]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    private pb::UnknownFieldSet _unknownFields;

    /// <summary>Field number for the "sessionToken" field.</summary>
    public const int SessionTokenFieldNumber = 1;
    private int sessionToken_;

    /// <summary>Field number for the "requestId" field.</summary>
    public const int RequestIdFieldNumber = 2;
    private long requestId_;

    /// <summary>Field number for the "isSuccess" field.</summary>
    public const int IsSuccessFieldNumber = 3;
    private bool isSuccess_;

    /// <summary>Field number for the "isLast" field.</summary>
    public const int IsLastFieldNumber = 4;
    private bool isLast_;

    /// <summary>Field number for the "text" field.</summary>
    public const int TextFieldNumber = 5;
    private string text_ = "";

    /// <summary>Field number for the "messages" field.</summary>
    public const int MessagesFieldNumber = 6;
    /// <summary>
    /// Codec for the repeated field. Tag 50 is field 6 with wire type 2, and each entry travels as
    /// its own length-prefixed OptionCoveredSecurities message.
    /// </summary>
    private static readonly pb::FieldCodec<global::com.cytatix.jalratra.common.netcomm.proto.OptionCoveredSecurities> _repeated_messages_codec
        = pb::FieldCodec.ForMessage(50, global::com.cytatix.jalratra.common.netcomm.proto.OptionCoveredSecurities.Parser);
    /// <summary>
    /// Readonly and never null; callers change the list's contents through Messages instead of
    /// replacing the list.
    /// </summary>
    private readonly pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.OptionCoveredSecurities> messages_ = new pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.OptionCoveredSecurities>();

    /// <summary>Field number for the "isFromUi" field.</summary>
    public const int IsFromUiFieldNumber = 7;
    private bool isFromUi_;

    /// <summary>Field number for the "isHistory" field.</summary>
    public const int IsHistoryFieldNumber = 8;
    private bool isHistory_;

    /// <summary>Field number for the "clientId" field.</summary>
    public const int ClientIdFieldNumber = 9;
    private int clientId_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OptionCoveredSecuritiesReportList() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OptionCoveredSecuritiesReportList(OptionCoveredSecuritiesReportList other) : this() {
      sessionToken_ = other.sessionToken_;
      requestId_ = other.requestId_;
      isSuccess_ = other.isSuccess_;
      isLast_ = other.isLast_;
      text_ = other.text_;
      // Clone gives the copy its own list, so adding or removing entries on one instance does not
      // change the other's list.
      messages_ = other.messages_.Clone();
      isFromUi_ = other.isFromUi_;
      isHistory_ = other.isHistory_;
      clientId_ = other.clientId_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OptionCoveredSecuritiesReportList Clone() {
      return new OptionCoveredSecuritiesReportList(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SessionToken {
      get { return sessionToken_; }
      set {
        sessionToken_ = value;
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
    public bool IsSuccess {
      get { return isSuccess_; }
      set {
        isSuccess_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsLast {
      get { return isLast_; }
      set {
        isLast_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Text {
      get { return text_; }
      set {
        text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.OptionCoveredSecurities> Messages {
      // Getter only: the list is edited in place, for example with Messages.Add(record).
      get { return messages_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsFromUi {
      get { return isFromUi_; }
      set {
        isFromUi_ = value;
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
    public int ClientId {
      get { return clientId_; }
      set {
        clientId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as OptionCoveredSecuritiesReportList);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(OptionCoveredSecuritiesReportList other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Scalar fields are compared first, then the list, and unknown fields last.
      if (SessionToken != other.SessionToken) return false;
      if (RequestId != other.RequestId) return false;
      if (IsSuccess != other.IsSuccess) return false;
      if (IsLast != other.IsLast) return false;
      if (Text != other.Text) return false;
      // RepeatedField equality compares entries position by position using their Equals, so the
      // same records in a different order are unequal.
      if(!messages_.Equals(other.messages_)) return false;
      if (IsFromUi != other.IsFromUi) return false;
      if (IsHistory != other.IsHistory) return false;
      if (ClientId != other.ClientId) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Same XOR scheme as the record type, starting from 1.
      int hash = 1;
      if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
      if (RequestId != 0L) hash ^= RequestId.GetHashCode();
      if (IsSuccess != false) hash ^= IsSuccess.GetHashCode();
      if (IsLast != false) hash ^= IsLast.GetHashCode();
      if (Text.Length != 0) hash ^= Text.GetHashCode();
      // The list is hashed even when it is empty, unlike the scalar fields, which are hashed only
      // when non-default.
      hash ^= messages_.GetHashCode();
      if (IsFromUi != false) hash ^= IsFromUi.GetHashCode();
      if (IsHistory != false) hash ^= IsHistory.GetHashCode();
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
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
        output.WriteRawTag(16);
        output.WriteInt64(RequestId);
      }
      // Booleans are written only when true. Tag 24 is field 3 with varint type, and the value
      // takes one byte.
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
      // Writes one tag-50 entry per record and nothing for an empty list. Its place between fields
      // 5 and 7 keeps the output in field-number order.
      messages_.WriteTo(output, _repeated_messages_codec);
      if (IsFromUi != false) {
        output.WriteRawTag(56);
        output.WriteBool(IsFromUi);
      }
      if (IsHistory != false) {
        output.WriteRawTag(64);
        output.WriteBool(IsHistory);
      }
      // Tag 72 is field 9, varint.
      if (ClientId != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(ClientId);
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
        // A true bool always costs two bytes: one for the tag and one for the value 1.
        size += 1 + 1;
      }
      if (IsLast != false) {
        size += 1 + 1;
      }
      if (Text.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Text);
      }
      // For each entry this adds the tag byte, the length prefix and the entry's own
      // CalculateSize.
      size += messages_.CalculateSize(_repeated_messages_codec);
      if (IsFromUi != false) {
        size += 1 + 1;
      }
      if (IsHistory != false) {
        size += 1 + 1;
      }
      if (ClientId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ClientId);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(OptionCoveredSecuritiesReportList other) {
      if (other == null) {
        return;
      }
      // As in the record type, only non-default scalars from other overwrite this instance's
      // values.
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
      // Entries from other are appended after the existing ones rather than replacing them:
      // merging a list of 2 into a list of 3 leaves 5.
      messages_.Add(other.messages_);
      if (other.IsFromUi != false) {
        IsFromUi = other.IsFromUi;
      }
      if (other.IsHistory != false) {
        IsHistory = other.IsHistory;
      }
      if (other.ClientId != 0) {
        ClientId = other.ClientId;
      }
      // Unknown fields from both instances are combined.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop runs until ReadTag returns 0 at the end of the input; unmatched tags go to the
      // unknown-field set.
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
            RequestId = input.ReadInt64();
            break;
          }
          case 24: {
            // ReadBool treats any nonzero varint as true.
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
            // Each tag-50 occurrence parses one record and appends it, so entries build up in the
            // order they arrive.
            messages_.AddEntriesFrom(input, _repeated_messages_codec);
            break;
          }
          case 56: {
            IsFromUi = input.ReadBool();
            break;
          }
          case 64: {
            IsHistory = input.ReadBool();
            break;
          }
          case 72: {
            // As with the other scalars, a later occurrence of this field overwrites an earlier
            // one.
            ClientId = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
