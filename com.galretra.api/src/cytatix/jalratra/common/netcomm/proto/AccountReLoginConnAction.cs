/*
 * Holds five scalar values as a protobuf message: two int identifiers, a long request id, a bool
 * flag and an int account. It converts them to and from the protobuf binary wire format. Parser
 * builds each instance through the parameterless constructor and then fills it with
 * MergeFrom(CodedInputStream). WriteTo and CalculateSize must agree field by field, so the byte
 * count a caller reserves matches what is written. A field holding 0 or false counts as unset: it
 * is not written, not hashed and not merged, and unrecognised tags ride along in _unknownFields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {

  #region Messages
  public sealed class AccountReLoginConnAction : pb::IMessage<AccountReLoginConnAction> {
    /// <summary>
    /// A single parser serves every read; its factory hands out a fresh all-default instance, which
    /// the parser then fills from the input stream.
    /// </summary>
    private static readonly pb::MessageParser<AccountReLoginConnAction> _parser = new pb::MessageParser<AccountReLoginConnAction>(() => new AccountReLoginConnAction());
    /// <summary>
    /// Stays null until an unrecognised tag is read or merged in, so every user null-checks it; the
    /// UnknownFieldSet helpers take and return it, creating the set on first use.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<AccountReLoginConnAction> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Picks this type by its position in the ManagingReflection descriptor's message list, so
      // the index is tied to the order of messages in that descriptor.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.ManagingReflection.Descriptor.MessageTypes[27]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AccountReLoginConnAction() {
    }

    /// <summary>
    /// All five fields are value types, so the clone shares no state with the source except what
    /// UnknownFieldSet.Clone returns for the unknown fields.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AccountReLoginConnAction(AccountReLoginConnAction other) : this() {
      sessionToken_ = other.sessionToken_;
      clientId_ = other.clientId_;
      requestId_ = other.requestId_;
      isFromUi_ = other.isFromUi_;
      account_ = other.account_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AccountReLoginConnAction Clone() {
      return new AccountReLoginConnAction(this);
    }

    /// <summary>Field number for the "sessionToken" field.</summary>
    public const int SessionTokenFieldNumber = 1;
    private int sessionToken_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SessionToken {
      get { return sessionToken_; }
      set {
        sessionToken_ = value;
      }
    }

    /// <summary>Field number for the "clientId" field.</summary>
    public const int ClientIdFieldNumber = 2;
    private int clientId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ClientId {
      get { return clientId_; }
      set {
        clientId_ = value;
      }
    }

    /// <summary>Field number for the "requestId" field.</summary>
    public const int RequestIdFieldNumber = 3;
    private long requestId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long RequestId {
      get { return requestId_; }
      set {
        requestId_ = value;
      }
    }

    /// <summary>Field number for the "isFromUi" field.</summary>
    public const int IsFromUiFieldNumber = 4;
    private bool isFromUi_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsFromUi {
      get { return isFromUi_; }
      set {
        isFromUi_ = value;
      }
    }

    /// <summary>Field number for the "account" field.</summary>
    public const int AccountFieldNumber = 5;
    private int account_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Account {
      get { return account_; }
      set {
        account_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as AccountReLoginConnAction);
    }

    /// <summary>
    /// Checks the fields in declaration order and stops at the first difference. Unknown fields
    /// count too, so two messages that differ only in unrecognised tags are not equal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AccountReLoginConnAction other) {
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
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Starts at 1 and XORs in the hash of each field that is not 0 or false. Equal messages have
    /// the same set fields, so they always hash alike, consistent with Equals.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (RequestId != 0L) hash ^= RequestId.GetHashCode();
      if (IsFromUi != false) hash ^= IsFromUi.GetHashCode();
      if (Account != 0) hash ^= Account.GetHashCode();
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
    /// Writes fields in ascending field-number order, each as a one-byte tag followed by a varint.
    /// An all-default message with no unknown fields writes zero bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (SessionToken != 0) {
        // Each tag is (field number << 3) | wire type, where wire type 0 means varint: 8 for field
        // 1, 16, 24 and 32 for fields 2 to 4, and 40 for field 5.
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
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Uses the same conditions as WriteTo, plus one tag byte per field. For example, SessionToken
    /// 300 alone gives 1 + 2 varint bytes = 3, while a negative int32 takes 10 varint bytes because
    /// it is sign-extended to 64 bits.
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
        // A true bool is one tag byte plus one varint byte holding 1.
        size += 1 + 1;
      }
      if (Account != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Copies only the fields of other that are not 0 or false. Merging can therefore set a field
    /// but never reset it, and a null other changes nothing.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AccountReLoginConnAction other) {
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
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Reads tag/value pairs until ReadTag returns 0 at the end of the input. If a tag appears more
    /// than once, the later value overwrites the earlier, so the last occurrence wins.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          // Any tag not listed, including a known field number sent with another wire type, is
          // kept in _unknownFields so that WriteTo emits it again.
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
        }
      }
    }

  }

  #endregion


}

#endregion Designer generated code
