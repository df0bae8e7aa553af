/*
 * Defines a protobuf message that carries six scalar fields: four 32-bit integers, an approval
 * status enum and a text string. Data reaches the message through its property setters, the
 * stream-reading MergeFrom or the message-to-message MergeFrom, and leaves it through WriteTo.
 * CalculateSize must predict exactly the bytes that WriteTo emits. The fields follow proto3 rules:
 * a zero, empty or UnknownApprovalStatus value is never written, hashed or merged. Tags the parser
 * does not recognize are kept in _unknownFields and written back out, so a round trip preserves
 * them.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace com.cytatix.jalratra.common.netcomm.proto {
  public sealed class NewOrderListApproval : pb::IMessage<NewOrderListApproval> {
    /// <summary>
    /// A single shared parser builds fresh instances through the parameterless constructor.
    /// </summary>
    private static readonly pb::MessageParser<NewOrderListApproval> _parser = new pb::MessageParser<NewOrderListApproval>(() => new NewOrderListApproval());
    /// <summary>
    /// This stays null until an unrecognized tag is read or merged in, and each consumer below
    /// checks or passes that null.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
#region Properties
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<NewOrderListApproval> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is looked up by position in the reflection class's message list, so it
      // depends on that list's order.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.TradeReflection.Descriptor.MessageTypes[13]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public NewOrderListApproval() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public NewOrderListApproval(NewOrderListApproval other) : this() {
      // Copying is deep in effect, because the ints and enum are values, strings are immutable and
      // the unknown-field set is cloned.
      sessionToken_ = other.sessionToken_;
      clientId_ = other.clientId_;
      status_ = other.status_;
      text_ = other.text_;
      listId_ = other.listId_;
      account_ = other.account_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public NewOrderListApproval Clone() {
      return new NewOrderListApproval(this);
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

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 3;
    /// <summary>
    /// The default is UnknownApprovalStatus, the value that serialization treats as absent.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.ApprovalStatus status_ = global::com.cytatix.jalratra.common.netcomm.proto.ApprovalStatus.UnknownApprovalStatus;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::com.cytatix.jalratra.common.netcomm.proto.ApprovalStatus Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "text" field.</summary>
    public const int TextFieldNumber = 4;
    private string text_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Text {
      get { return text_; }
      set {
        // A null value throws, which keeps text_ non-null so that Text.Length checks elsewhere
        // never fail.
        text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "listId" field.</summary>
    public const int ListIdFieldNumber = 5;
    private int listId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int ListId {
      get { return listId_; }
      set {
        listId_ = value;
      }
    }

    /// <summary>Field number for the "account" field.</summary>
    public const int AccountFieldNumber = 6;
    private int account_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Account {
      get { return account_; }
      set {
        account_ = value;
      }
    }

    #endregion

    #region Equality

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as NewOrderListApproval);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(NewOrderListApproval other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (SessionToken != other.SessionToken) return false;
      if (ClientId != other.ClientId) return false;
      if (Status != other.Status) return false;
      // String == compares by content, not by reference.
      if (Text != other.Text) return false;
      if (ListId != other.ListId) return false;
      if (Account != other.Account) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Only fields that differ from their defaults are XORed in, so a default field hashes the
      // same as an unset one. Int32 hashes to itself, which lets equal values cancel: SessionToken
      // 5 and ClientId 5 give 1^5^5 = 1.
      int hash = 1;
      if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (Status != global::com.cytatix.jalratra.common.netcomm.proto.ApprovalStatus.UnknownApprovalStatus) hash ^= Status.GetHashCode();
      if (Text.Length != 0) hash ^= Text.GetHashCode();
      if (ListId != 0) hash ^= ListId.GetHashCode();
      if (Account != 0) hash ^= Account.GetHashCode();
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
    /// Each raw tag is the field number shifted left three bits ORed with the wire type. Field 1
    /// varint gives 8, and field 4 length-delimited gives 4&lt;&lt;3|2 = 34.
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
      if (Status != global::com.cytatix.jalratra.common.netcomm.proto.ApprovalStatus.UnknownApprovalStatus) {
        output.WriteRawTag(24);
        output.WriteEnum((int) Status);
      }
      if (Text.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(Text);
      }
      if (ListId != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(ListId);
      }
      if (Account != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(Account);
      }
      // Unknown fields are appended after the known ones, in the order they were collected.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      // Every field number here is below 16, so each tag takes one byte, hence the 1 + below. For
      // example, SessionToken 300 needs a 2-byte varint, totalling 3. A negative int32 such as
      // ClientId -1 is sign-extended to a 10-byte varint, totalling 11.
      int size = 0;
      if (SessionToken != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SessionToken);
      }
      if (ClientId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ClientId);
      }
      if (Status != global::com.cytatix.jalratra.common.netcomm.proto.ApprovalStatus.UnknownApprovalStatus) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (Text.Length != 0) {
        // The string size includes its length prefix, so "abc" costs 1 + 3 bytes plus the tag
        // byte, 5 in all.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Text);
      }
      if (ListId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ListId);
      }
      if (Account != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(NewOrderListApproval other) {
      // A null source makes the merge a no-op rather than an error.
      if (other == null) {
        return;
      }
      // Because only non-default source values overwrite, a merge can never reset a field back to
      // zero or empty.
      if (other.SessionToken != 0) {
        SessionToken = other.SessionToken;
      }
      if (other.ClientId != 0) {
        ClientId = other.ClientId;
      }
      if (other.Status != global::com.cytatix.jalratra.common.netcomm.proto.ApprovalStatus.UnknownApprovalStatus) {
        Status = other.Status;
      }
      if (other.Text.Length != 0) {
        Text = other.Text;
      }
      if (other.ListId != 0) {
        ListId = other.ListId;
      }
      if (other.Account != 0) {
        Account = other.Account;
      }
      // Unknown fields from both messages are combined instead of replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. A repeated tag simply
      // overwrites the earlier value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Anything unrecognized, including a known field sent with a different wire type, is
            // stored as an unknown field.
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
            // The int is cast straight to the enum, so a number with no named member is kept as
            // is.
            status_ = (global::com.cytatix.jalratra.common.netcomm.proto.ApprovalStatus) input.ReadEnum();
            break;
          }
          case 34: {
            Text = input.ReadString();
            break;
          }
          case 40: {
            ListId = input.ReadInt32();
            break;
          }
          case 48: {
            Account = input.ReadInt32();
            break;
          }
        }
      }
    }

    #endregion

  }

}
