/*
 * Holds one query request as a protocol buffers message with nine fields: two int identifiers, a
 * long request id, a UI flag, a stock account string, an int option account, a history flag, and a
 * begin and end time held as longs. Parsing goes through Parser, which makes an empty instance and
 * fills it with MergeFrom(CodedInputStream). Sending goes through CalculateSize and WriteTo, which
 * must agree field by field. Fields at their default (0, false or the empty string) are skipped
 * when writing, hashing and merging from another message, so a default field and an unset field
 * look the same. Unrecognised input is kept in _unknownFields and carried through copying,
 * merging, comparison and output.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {

  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class QueryCoveredSecuritiesTransferRequest : pb::IMessage<QueryCoveredSecuritiesTransferRequest> {
    /// <summary>
    /// Holds tags and bytes read by MergeFrom(CodedInputStream) that match none of its cases. It
    /// stays null until the first such tag arrives, so every use here checks for null or goes
    /// through UnknownFieldSet helpers that accept null.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Shared parser whose factory builds a fresh instance for every parse, so parsed messages
    /// never share state.
    /// </summary>
    private static readonly pb::MessageParser<QueryCoveredSecuritiesTransferRequest> _parser = new pb::MessageParser<QueryCoveredSecuritiesTransferRequest>(() => new QueryCoveredSecuritiesTransferRequest());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<QueryCoveredSecuritiesTransferRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Looks this message up by its position in the message list of QueryOptionReflection's file
      // descriptor. The index must match where this message sits in that file, or reflection and
      // JSON output would use another message's schema.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryOptionReflection.Descriptor.MessageTypes[6]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public QueryCoveredSecuritiesTransferRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public QueryCoveredSecuritiesTransferRequest(QueryCoveredSecuritiesTransferRequest other) : this() {
      // Every field is a value type or an immutable string, so plain assignment gives a copy that
      // later changes to either message cannot affect. Only the unknown field set needs a real
      // clone.
      sessionToken_ = other.sessionToken_;
      clientId_ = other.clientId_;
      requestId_ = other.requestId_;
      isFromUi_ = other.isFromUi_;
      commonStockAccount_ = other.commonStockAccount_;
      optionAccount_ = other.optionAccount_;
      isHistory_ = other.isHistory_;
      beginTime_ = other.beginTime_;
      endTime_ = other.endTime_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public QueryCoveredSecuritiesTransferRequest Clone() {
      return new QueryCoveredSecuritiesTransferRequest(this);
    }

    /// <summary>Field number for the "session_token" field.</summary>
    public const int SessionTokenFieldNumber = 1;
    private int sessionToken_;
    /// <summary>
    /// session token
    /// </summary>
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
    /// <summary>
    /// client id
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int ClientId {
      get { return clientId_; }
      set {
        clientId_ = value;
      }
    }

    /// <summary>Field number for the "request_id" field.</summary>
    public const int RequestIdFieldNumber = 3;
    private long requestId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long RequestId {
      get { return requestId_; }
      set {
        requestId_ = value;
      }
    }

    /// <summary>Field number for the "is_from_ui" field.</summary>
    public const int IsFromUiFieldNumber = 4;
    private bool isFromUi_;
    /// <summary>
    /// flag is Ui
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsFromUi {
      get { return isFromUi_; }
      set {
        isFromUi_ = value;
      }
    }

    /// <summary>Field number for the "common_stock_account" field.</summary>
    public const int CommonStockAccountFieldNumber = 5;
    private string commonStockAccount_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string CommonStockAccount {
      get { return commonStockAccount_; }
      set {
        // Throws on null, so commonStockAccount_ is never null and the Length checks elsewhere
        // need no null test. To clear the field, assign an empty string.
        commonStockAccount_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "option_account" field.</summary>
    public const int OptionAccountFieldNumber = 6;
    private int optionAccount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int OptionAccount {
      get { return optionAccount_; }
      set {
        optionAccount_ = value;
      }
    }

    /// <summary>Field number for the "is_history" field.</summary>
    public const int IsHistoryFieldNumber = 7;
    private bool isHistory_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsHistory {
      get { return isHistory_; }
      set {
        isHistory_ = value;
      }
    }

    /// <summary>Field number for the "begin_time" field.</summary>
    public const int BeginTimeFieldNumber = 8;
    private long beginTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long BeginTime {
      get { return beginTime_; }
      set {
        beginTime_ = value;
      }
    }

    /// <summary>Field number for the "end_time" field.</summary>
    public const int EndTimeFieldNumber = 9;
    private long endTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long EndTime {
      get { return endTime_; }
      set {
        endTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      // Any argument that is not this message type becomes null through the cast and so compares
      // unequal.
      return Equals(other as QueryCoveredSecuritiesTransferRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(QueryCoveredSecuritiesTransferRequest other) {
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
      // String inequality in C# compares contents ordinally, not references.
      if (CommonStockAccount != other.CommonStockAccount) return false;
      if (OptionAccount != other.OptionAccount) return false;
      if (IsHistory != other.IsHistory) return false;
      if (BeginTime != other.BeginTime) return false;
      if (EndTime != other.EndTime) return false;
      // The static object.Equals treats two null unknown sets as equal, and a null set against a
      // non-null one as unequal. A message that kept unknown input therefore never equals one that
      // did not.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Only non-default fields are mixed in by XOR, matching the way defaults are treated as
      // unset, so two messages that are equal under Equals hash alike. XOR ignores order, so
      // ClientId 5 with OptionAccount 7 hashes the same as ClientId 7 with OptionAccount 5.
      int hash = 1;
      if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (RequestId != 0L) hash ^= RequestId.GetHashCode();
      if (IsFromUi != false) hash ^= IsFromUi.GetHashCode();
      if (CommonStockAccount.Length != 0) hash ^= CommonStockAccount.GetHashCode();
      if (OptionAccount != 0) hash ^= OptionAccount.GetHashCode();
      if (IsHistory != false) hash ^= IsHistory.GetHashCode();
      if (BeginTime != 0L) hash ^= BeginTime.GetHashCode();
      if (EndTime != 0L) hash ^= EndTime.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      // Gives a JSON text of the message, meant for logs and debugging rather than for the wire.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each tag is the field number shifted left three bits, ORed with the wire type.
      // SessionToken is field 1 as a varint, so its tag is 1 << 3 | 0 = 8. Fields are written in
      // field-number order, each one only when it is not at its default.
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
      if (CommonStockAccount.Length != 0) {
        // CommonStockAccount is field 5 with the length-delimited wire type 2, so its tag is 5 <<
        // 3 | 2 = 42. WriteString emits the UTF-8 byte count and then the bytes.
        output.WriteRawTag(42);
        output.WriteString(CommonStockAccount);
      }
      if (OptionAccount != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(OptionAccount);
      }
      if (IsHistory != false) {
        output.WriteRawTag(56);
        output.WriteBool(IsHistory);
      }
      if (BeginTime != 0L) {
        output.WriteRawTag(64);
        output.WriteInt64(BeginTime);
      }
      if (EndTime != 0L) {
        output.WriteRawTag(72);
        output.WriteInt64(EndTime);
      }
      // Unknown fields are written last, after all known ones, so input this class cannot read
      // still reappears on the wire.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      // Must add exactly what WriteTo writes, under the same conditions, because callers size
      // buffers from it. Every field number is at most 15, so each tag takes one byte. For
      // example, SessionToken 300 is a two-byte varint and adds 1 + 2 = 3. A negative int32 is
      // sign-extended and takes ten bytes.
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
        // A bool is written as a single varint byte after its one-byte tag.
        size += 1 + 1;
      }
      if (CommonStockAccount.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(CommonStockAccount);
      }
      if (OptionAccount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(OptionAccount);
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

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(QueryCoveredSecuritiesTransferRequest other) {
      // A null source does nothing rather than throwing.
      if (other == null) {
        return;
      }
      // Only non-default values are copied across, so merging cannot reset a field here to 0,
      // false or empty. Assign the property directly to do that.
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
      if (other.CommonStockAccount.Length != 0) {
        CommonStockAccount = other.CommonStockAccount;
      }
      if (other.OptionAccount != 0) {
        OptionAccount = other.OptionAccount;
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
      // Combines both unknown sets; the result stays null when both are null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop. Values are assigned into the
      // current instance without clearing it first, so parsing into an already filled message
      // merges into it. A field that appears twice keeps its last value.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not listed here is stored rather than dropped. This includes a known field
            // number sent with another wire type, such as field 1 as fixed64, which gives tag 9.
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
          case 42: {
            // ReadString decodes UTF-8 and then passes through the setter's null check, which a
            // decoded string always passes.
            CommonStockAccount = input.ReadString();
            break;
          }
          case 48: {
            OptionAccount = input.ReadInt32();
            break;
          }
          case 56: {
            IsHistory = input.ReadBool();
            break;
          }
          case 64: {
            BeginTime = input.ReadInt64();
            break;
          }
          case 72: {
            // EndTime is read as a plain long, like BeginTime, and no check is made here that it
            // comes after BeginTime.
            EndTime = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
