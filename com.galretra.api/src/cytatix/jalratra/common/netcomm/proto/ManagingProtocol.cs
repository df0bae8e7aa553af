/*
 * Defines two protobuf messages for the managing protocol: a request to force a bank balance
 * refresh and a request to change a password. Both carry the same six header fields (session
 * token, client id, request id, UI flag, account, customer id) as fields 1 to 6, followed by their
 * own string fields. Bytes become a message through the static Parser, which creates an empty
 * instance and fills it with MergeFrom(CodedInputStream). WriteTo and CalculateSize walk the
 * fields in the same ascending order and skip every field that holds its default, so defaults
 * never reach the wire. Tags a class does not recognise are kept in _unknownFields and written
 * back out, so they survive a parse-and-write round trip.
 */
#region Designer generated code

using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace com.cytatix.jalratra.common.netcomm.proto {

  #region Messages
  public sealed class ForceRefreshBankBalanceRequest : pb::IMessage<ForceRefreshBankBalanceRequest> {
    /// <summary>
    /// Shared parser for all callers. Its factory lambda gives it a fresh empty message to fill on
    /// each parse, so every parse starts from default values.
    /// </summary>
    private static readonly pb::MessageParser<ForceRefreshBankBalanceRequest> _parser = new pb::MessageParser<ForceRefreshBankBalanceRequest>(() => new ForceRefreshBankBalanceRequest());
    /// <summary>
    /// Holds fields read with tags this class does not handle. It stays null until the first such
    /// field arrives, so every use either checks for null or goes through UnknownFieldSet helpers
    /// that accept null.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ForceRefreshBankBalanceRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Picks this message's descriptor by its position in ManagingReflection's MessageTypes list,
      // so this index must keep matching that list's order; if the list is reordered, reflection
      // and JSON formatting would use another message's schema.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.ManagingReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ForceRefreshBankBalanceRequest() {
    }

    /// <summary>
    /// The scalar fields are value types and the string is immutable, so plain assignment leaves
    /// the copy independent of the source. Only the mutable unknown-field set is passed through
    /// UnknownFieldSet.Clone instead of being assigned.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ForceRefreshBankBalanceRequest(ForceRefreshBankBalanceRequest other) : this() {
      sessionToken_ = other.sessionToken_;
      clientId_ = other.clientId_;
      requestId_ = other.requestId_;
      isFromUi_ = other.isFromUi_;
      account_ = other.account_;
      customerId_ = other.customerId_;
      queryRequestNo_ = other.queryRequestNo_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ForceRefreshBankBalanceRequest Clone() {
      // Delegates to the copy constructor, so a field added to the class must also be added there
      // or Clone will drop it.
      return new ForceRefreshBankBalanceRequest(this);
    }

    /// <summary>Field number for the "sessionToken" field.</summary>
    public const int SessionTokenFieldNumber = 1;
    /// <summary>
    /// Zero is both the default and the "not set" value; a zero token is never written and cannot
    /// be told apart from an absent one after a round trip.
    /// </summary>
    private int sessionToken_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int SessionToken {
      get { return sessionToken_; }
      set {
        sessionToken_ = value;
      }
    }

    /// <summary>Field number for the "clientId" field.</summary>
    public const int ClientIdFieldNumber = 2;
    private int clientId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int ClientId {
      get { return clientId_; }
      set {
        clientId_ = value;
      }
    }

    /// <summary>Field number for the "requestId" field.</summary>
    public const int RequestIdFieldNumber = 3;
    private long requestId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long RequestId {
      get { return requestId_; }
      set {
        requestId_ = value;
      }
    }

    /// <summary>Field number for the "isFromUi" field.</summary>
    public const int IsFromUiFieldNumber = 4;
    /// <summary>
    /// Only true is ever sent, so a receiver sees a false flag and a missing flag the same way.
    /// </summary>
    private bool isFromUi_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsFromUi {
      get { return isFromUi_; }
      set {
        isFromUi_ = value;
      }
    }

    /// <summary>Field number for the "account" field.</summary>
    public const int AccountFieldNumber = 5;
    private int account_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Account {
      get { return account_; }
      set {
        account_ = value;
      }
    }

    /// <summary>Field number for the "customerId" field.</summary>
    public const int CustomerIdFieldNumber = 6;
    private int customerId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CustomerId {
      get { return customerId_; }
      set {
        customerId_ = value;
      }
    }

    /// <summary>Field number for the "queryRequestNo" field.</summary>
    public const int QueryRequestNoFieldNumber = 7;
    /// <summary>
    /// Starts as an empty string rather than null, so the Length checks in GetHashCode, WriteTo,
    /// CalculateSize and MergeFrom can never meet a null.
    /// </summary>
    private string queryRequestNo_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string QueryRequestNo {
      get { return queryRequestNo_; }
      set {
        // CheckNotNull throws ArgumentNullException for null, which keeps the non-null rule above;
        // to clear the value, assign "" instead.
        queryRequestNo_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as ForceRefreshBankBalanceRequest);
    }

    /// <summary>
    /// Compares fields in declaration order and returns on the first difference. The string != is
    /// an ordinal value comparison, not a reference check, so two separately built messages with
    /// equal fields are equal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(ForceRefreshBankBalanceRequest other) {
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
      if (CustomerId != other.CustomerId) return false;
      if (QueryRequestNo != other.QueryRequestNo) return false;
      // The static object.Equals accepts both sides null, so two messages that never saw unknown
      // fields compare equal here.
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Starts at 1 and XORs in the hash of each non-default field. Skipping defaults keeps the hash
    /// consistent with Equals. Example: only SessionToken = 3 set gives 1 ^ 3 = 2, because
    /// Int32.GetHashCode returns the value itself.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (RequestId != 0L) hash ^= RequestId.GetHashCode();
      if (IsFromUi != false) hash ^= IsFromUi.GetHashCode();
      if (Account != 0) hash ^= Account.GetHashCode();
      if (CustomerId != 0) hash ^= CustomerId.GetHashCode();
      if (QueryRequestNo.Length != 0) hash ^= QueryRequestNo.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      // Produces the JSON diagnostic form, which lists only the non-default fields.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Each raw tag is (field number &lt;&lt; 3) | wire type. For example, 8 = (1 &lt;&lt; 3) | 0
    /// is a varint for field 1, and 58 = (7 &lt;&lt; 3) | 2 is a length-delimited field 7. Fields
    /// go out in ascending number, with the unknown fields last.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (SessionToken != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(SessionToken);
      }
      if (ClientId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(ClientId);
      }
      // RequestId is 64-bit, so it uses WriteInt64; parsing reads it back with ReadInt64 under tag
      // 24 = (3 << 3) | 0.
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
      if (CustomerId != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(CustomerId);
      }
      // An empty string is skipped like any other default, so an empty QueryRequestNo sends
      // nothing for field 7.
      if (QueryRequestNo.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(QueryRequestNo);
      }
      // Writes back any tags kept from parsing, so data this class does not know passes through
      // unchanged.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Must give exactly the byte count WriteTo produces, because the Google.Protobuf serialisers
    /// size their output from it. Every field number here is at most 15, so each tag takes one
    /// byte, which is the constant 1 added per field.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (SessionToken != 0) {
        // Varint size of the value. For example, 300 takes 2 bytes, so the field costs 3; a
        // negative int32 is sign-extended and takes 10 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SessionToken);
      }
      if (ClientId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ClientId);
      }
      if (RequestId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RequestId);
      }
      if (IsFromUi != false) {
        // A true bool is encoded as a single byte 1, so it costs the tag byte plus one.
        size += 1 + 1;
      }
      if (Account != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
      }
      if (CustomerId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CustomerId);
      }
      if (QueryRequestNo.Length != 0) {
        // Counts the varint length prefix plus the UTF-8 bytes. For example, "abc" gives 1 + 3 =
        // 4, and 5 with the tag.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(QueryRequestNo);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Follows proto3 merge rules: only fields of other that are not at their default overwrite
    /// this one, so merging can never reset a field. For example, if other.IsFromUi is false, a
    /// true value here stays true. A null other changes nothing.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(ForceRefreshBankBalanceRequest other) {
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
      if (other.CustomerId != 0) {
        CustomerId = other.CustomerId;
      }
      if (other.QueryRequestNo.Length != 0) {
        QueryRequestNo = other.QueryRequestNo;
      }
      // Combines both unknown-field sets rather than replacing this one's.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Reads tag after tag and assigns each recognised field, so when a field appears more than
    /// once the last value wins. Any tag not listed, including a known field number with an
    /// unexpected wire type, goes to _unknownFields.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; the stream bounds the
      // message.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Hands the rest of the field to UnknownFieldSet, which reads its value from the
            // stream so the next ReadTag starts at the following field.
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
            CustomerId = input.ReadInt32();
            break;
          }
          case 58: {
            // ReadString decodes UTF-8 and returns a non-null string, so the CheckNotNull setter
            // accepts it.
            QueryRequestNo = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Password change request. Fields 1 to 6 match ForceRefreshBankBalanceRequest in number, type
  /// and tag; the old and new password strings follow as fields 7 and 8, and all serialisation,
  /// equality and merge logic follows the same pattern.
  /// </summary>
  public sealed class ModifyPasswordRequest : pb::IMessage<ModifyPasswordRequest> {
    private static readonly pb::MessageParser<ModifyPasswordRequest> _parser = new pb::MessageParser<ModifyPasswordRequest>(() => new ModifyPasswordRequest());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ModifyPasswordRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Uses the next position in the same MessageTypes list, under the same ordering rule as the
      // other message.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.ManagingReflection.Descriptor.MessageTypes[4]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ModifyPasswordRequest() {
    }

    /// <summary>
    /// Same copying rule as the other class: plain assignment for the scalars and strings, and a
    /// clone for the unknown-field set.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ModifyPasswordRequest(ModifyPasswordRequest other) : this() {
      sessionToken_ = other.sessionToken_;
      clientId_ = other.clientId_;
      requestId_ = other.requestId_;
      isFromUi_ = other.isFromUi_;
      account_ = other.account_;
      customerId_ = other.customerId_;
      oldPassword_ = other.oldPassword_;
      newPassword_ = other.newPassword_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ModifyPasswordRequest Clone() {
      // Delegates to the copy constructor, so both password fields are copied only because they
      // are listed there.
      return new ModifyPasswordRequest(this);
    }

    /// <summary>Field number for the "sessionToken" field.</summary>
    public const int SessionTokenFieldNumber = 1;
    private int sessionToken_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int SessionToken {
      get { return sessionToken_; }
      set {
        sessionToken_ = value;
      }
    }

    /// <summary>Field number for the "clientId" field.</summary>
    public const int ClientIdFieldNumber = 2;
    private int clientId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int ClientId {
      get { return clientId_; }
      set {
        clientId_ = value;
      }
    }

    /// <summary>Field number for the "requestId" field.</summary>
    public const int RequestIdFieldNumber = 3;
    private long requestId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long RequestId {
      get { return requestId_; }
      set {
        requestId_ = value;
      }
    }

    /// <summary>Field number for the "isFromUi" field.</summary>
    public const int IsFromUiFieldNumber = 4;
    private bool isFromUi_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsFromUi {
      get { return isFromUi_; }
      set {
        isFromUi_ = value;
      }
    }

    /// <summary>Field number for the "account" field.</summary>
    public const int AccountFieldNumber = 5;
    private int account_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Account {
      get { return account_; }
      set {
        account_ = value;
      }
    }

    /// <summary>Field number for the "customerId" field.</summary>
    public const int CustomerIdFieldNumber = 6;
    private int customerId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CustomerId {
      get { return customerId_; }
      set {
        customerId_ = value;
      }
    }

    /// <summary>Field number for the "oldPassword" field.</summary>
    public const int OldPasswordFieldNumber = 7;
    /// <summary>
    /// Both password strings start as "" and their setters reject null, so the Length checks below
    /// always have a string to test.
    /// </summary>
    private string oldPassword_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string OldPassword {
      get { return oldPassword_; }
      set {
        oldPassword_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "newPassword" field.</summary>
    public const int NewPasswordFieldNumber = 8;
    private string newPassword_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string NewPassword {
      get { return newPassword_; }
      set {
        newPassword_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as ModifyPasswordRequest);
    }

    /// <summary>
    /// Both password strings are compared by value; a message with an empty NewPassword equals one
    /// that never set it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(ModifyPasswordRequest other) {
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
      if (CustomerId != other.CustomerId) return false;
      if (OldPassword != other.OldPassword) return false;
      if (NewPassword != other.NewPassword) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Same XOR scheme as the other class, with each non-empty password string's hash also mixed
    /// in.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (RequestId != 0L) hash ^= RequestId.GetHashCode();
      if (IsFromUi != false) hash ^= IsFromUi.GetHashCode();
      if (Account != 0) hash ^= Account.GetHashCode();
      if (CustomerId != 0) hash ^= CustomerId.GetHashCode();
      if (OldPassword.Length != 0) hash ^= OldPassword.GetHashCode();
      if (NewPassword.Length != 0) hash ^= NewPassword.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes the header fields with the same tags as the other message, then the two password
    /// strings as length-delimited fields.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
      if (CustomerId != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(CustomerId);
      }
      if (OldPassword.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(OldPassword);
      }
      if (NewPassword.Length != 0) {
        // 66 = (8 << 3) | 2, a length-delimited field 8.
        output.WriteRawTag(66);
        output.WriteString(NewPassword);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Mirrors WriteTo field for field. Each password is sized as tag byte, length prefix and UTF-8
    /// bytes, so a non-ASCII character counts for more than one byte.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
      if (CustomerId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CustomerId);
      }
      if (OldPassword.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(OldPassword);
      }
      if (NewPassword.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(NewPassword);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Because empty strings are skipped, merging a message whose NewPassword is "" leaves this
    /// message's NewPassword as it was.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(ModifyPasswordRequest other) {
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
      if (other.CustomerId != 0) {
        CustomerId = other.CustomerId;
      }
      if (other.OldPassword.Length != 0) {
        OldPassword = other.OldPassword;
      }
      if (other.NewPassword.Length != 0) {
        NewPassword = other.NewPassword;
      }
      // Unknown fields from other are appended to any already held here.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Same parse loop as the other message, with two string cases: tag 58 fills OldPassword and
    /// tag 66 fills NewPassword.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
            CustomerId = input.ReadInt32();
            break;
          }
          case 58: {
            OldPassword = input.ReadString();
            break;
          }
          // Any other tag carrying field 8, such as one with a varint wire type, does not match
          // here and lands in the default branch as an unknown field.
          case 66: {
            NewPassword = input.ReadString();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
