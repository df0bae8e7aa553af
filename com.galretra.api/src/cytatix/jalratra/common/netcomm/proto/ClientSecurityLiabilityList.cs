/*
 * Holds one message made of a session token, a client id, a request id, four status flags, a text
 * and a list of ClientSecurityLiability entries, and moves it to and from the protobuf binary
 * format. The static Parser creates an empty instance and fills it through
 * MergeFrom(CodedInputStream), while WriteTo emits it and CalculateSize must report exactly the
 * byte count WriteTo produces. Fields left at their default value (0, false, empty text) are
 * neither written nor merged. Tags the reader does not recognise are kept in _unknownFields, so
 * they survive a read and a later write.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class ClientSecurityLiabilityList : pb::IMessage<ClientSecurityLiabilityList> {
    /// <summary>
    /// Each parse runs this factory to get a fresh empty message and then merges the input bytes
    /// into it, so separate parses never share state.
    /// </summary>
    private static readonly pb::MessageParser<ClientSecurityLiabilityList> _parser = new pb::MessageParser<ClientSecurityLiabilityList>(() => new ClientSecurityLiabilityList());
    /// <summary>
    /// Stays null until an unrecognised tag is read or merged in; WriteTo, CalculateSize and
    /// GetHashCode test for null before using it.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ClientSecurityLiabilityList> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks the descriptor up by its position in the QueryReflection file descriptor, so the
      // index must follow the order of message types in that file.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryReflection.Descriptor.MessageTypes[52]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ClientSecurityLiabilityList() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ClientSecurityLiabilityList(ClientSecurityLiabilityList other) : this() {
      sessionToken_ = other.sessionToken_;
      clientId_ = other.clientId_;
      requestId_ = other.requestId_;
      isSuccess_ = other.isSuccess_;
      isLast_ = other.isLast_;
      text_ = other.text_;
      isFromUi_ = other.isFromUi_;
      // Cloning the list gives the copy its own collection, so adding to or removing from one
      // message's Reports leaves the other's list unchanged.
      reports_ = other.reports_.Clone();
      isHistory_ = other.isHistory_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ClientSecurityLiabilityList Clone() {
      return new ClientSecurityLiabilityList(this);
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

    /// <summary>Field number for the "isSuccess" field.</summary>
    public const int IsSuccessFieldNumber = 4;
    private bool isSuccess_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsSuccess {
      get { return isSuccess_; }
      set {
        isSuccess_ = value;
      }
    }

    /// <summary>Field number for the "isLast" field.</summary>
    public const int IsLastFieldNumber = 5;
    private bool isLast_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsLast {
      get { return isLast_; }
      set {
        isLast_ = value;
      }
    }

    /// <summary>Field number for the "text" field.</summary>
    public const int TextFieldNumber = 6;
    /// <summary>
    /// Starts as the empty string and the setter refuses null, so Text is never null and the
    /// Text.Length checks below cannot throw.
    /// </summary>
    private string text_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Text {
      get { return text_; }
      set {
        // Throws ArgumentNullException on null; clear the field by assigning "" instead.
        text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "isFromUi" field.</summary>
    public const int IsFromUiFieldNumber = 7;
    private bool isFromUi_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsFromUi {
      get { return isFromUi_; }
      set {
        isFromUi_ = value;
      }
    }

    /// <summary>Field number for the "reports" field.</summary>
    public const int ReportsFieldNumber = 8;
    /// <summary>
    /// Tag 66 is field 8 shifted left by three bits with wire type 2 (length-delimited), i.e. 8
    /// &lt;&lt; 3 | 2, which is how each entry is framed.
    /// </summary>
    private static readonly pb::FieldCodec<global::com.cytatix.jalratra.common.netcomm.proto.ClientSecurityLiability> _repeated_reports_codec
        = pb::FieldCodec.ForMessage(66, global::com.cytatix.jalratra.common.netcomm.proto.ClientSecurityLiability.Parser);
    /// <summary>
    /// Readonly and exposed only through a getter, so callers change the list in place and it is
    /// never null.
    /// </summary>
    private readonly pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.ClientSecurityLiability> reports_ = new pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.ClientSecurityLiability>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.ClientSecurityLiability> Reports {
      get { return reports_; }
    }

    /// <summary>Field number for the "isHistory" field.</summary>
    public const int IsHistoryFieldNumber = 9;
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
      return Equals(other as ClientSecurityLiabilityList);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ClientSecurityLiabilityList other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (SessionToken != other.SessionToken) return false;
      if (ClientId != other.ClientId) return false;
      if (RequestId != other.RequestId) return false;
      if (IsSuccess != other.IsSuccess) return false;
      if (IsLast != other.IsLast) return false;
      // String != compares contents, not references.
      if (Text != other.Text) return false;
      if (IsFromUi != other.IsFromUi) return false;
      // The list comparison checks count, order and element equality, so the same entries in
      // another order count as different.
      if(!reports_.Equals(other.reports_)) return false;
      if (IsHistory != other.IsHistory) return false;
      // Two messages that are otherwise equal still differ if they carry different unrecognised
      // fields.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Default-valued fields are skipped so they add nothing to the hash; for example, an
      // all-default message hashes to 1 ^ reports_.GetHashCode(). Equal messages therefore get
      // equal hashes.
      int hash = 1;
      if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (RequestId != 0L) hash ^= RequestId.GetHashCode();
      if (IsSuccess != false) hash ^= IsSuccess.GetHashCode();
      if (IsLast != false) hash ^= IsLast.GetHashCode();
      if (Text.Length != 0) hash ^= Text.GetHashCode();
      if (IsFromUi != false) hash ^= IsFromUi.GetHashCode();
      hash ^= reports_.GetHashCode();
      if (IsHistory != false) hash ^= IsHistory.GetHashCode();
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
      // Each field is written only when it differs from its default, in field-number order. Tag 8
      // is field 1 with wire type 0 (varint), 1 << 3 | 0.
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
      if (Text.Length != 0) {
        // 50 is field 6 with wire type 2, 6 << 3 | 2: a length prefix followed by the UTF-8 bytes.
        output.WriteRawTag(50);
        output.WriteString(Text);
      }
      if (IsFromUi != false) {
        output.WriteRawTag(56);
        output.WriteBool(IsFromUi);
      }
      // Writes one tag-66 record per entry and nothing when the list is empty, placing the list
      // between fields 7 and 9.
      reports_.WriteTo(output, _repeated_reports_codec);
      if (IsHistory != false) {
        output.WriteRawTag(72);
        output.WriteBool(IsHistory);
      }
      if (_unknownFields != null) {
        // Re-emits the unrecognised fields kept from parsing, after all known fields.
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must mirror WriteTo branch by branch or a length prefix built from this size will not
      // match the bytes written.
      int size = 0;
      if (SessionToken != 0) {
        // The leading 1 is the tag byte: every field number here is at most 15, so each tag fits
        // in a single varint byte.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SessionToken);
      }
      if (ClientId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ClientId);
      }
      if (RequestId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RequestId);
      }
      if (IsSuccess != false) {
        // A true bool takes one tag byte plus one value byte.
        size += 1 + 1;
      }
      if (IsLast != false) {
        size += 1 + 1;
      }
      if (Text.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Text);
      }
      if (IsFromUi != false) {
        size += 1 + 1;
      }
      size += reports_.CalculateSize(_repeated_reports_codec);
      if (IsHistory != false) {
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ClientSecurityLiabilityList other) {
      // Merging null is a no-op, not an error.
      if (other == null) {
        return;
      }
      // A scalar is copied only when the source value is non-default, so merging cannot reset a
      // field. For example, if this.IsLast is true and other.IsLast is false, IsLast stays true.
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
      if (other.Text.Length != 0) {
        Text = other.Text;
      }
      if (other.IsFromUi != false) {
        IsFromUi = other.IsFromUi;
      }
      // Appends the source entries after the existing ones instead of replacing them.
      reports_.Add(other.reports_);
      if (other.IsHistory != false) {
        IsHistory = other.IsHistory;
      }
      // Combines both sets of unrecognised fields.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; fields can arrive in any
      // order.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unmatched tags, including a known field number sent with an unexpected wire type,
            // are stored rather than dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // A field that appears more than once keeps the last value read.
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
          case 50: {
            // Goes through the Text setter, so the value is null-checked like any other
            // assignment.
            Text = input.ReadString();
            break;
          }
          case 56: {
            IsFromUi = input.ReadBool();
            break;
          }
          case 66: {
            // Each tag-66 record appends one entry, so repeated occurrences build up the list;
            // parsing into a message that already has reports adds to them.
            reports_.AddEntriesFrom(input, _repeated_reports_codec);
            break;
          }
          case 72: {
            IsHistory = input.ReadBool();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
