/*
 * Holds a protobuf message that carries a batch of unusual trade reports, along with session,
 * client and request identifiers, success and last-batch flags, a text field and an account
 * number. Parser builds empty instances and fills them through MergeFrom(CodedInputStream), which
 * dispatches on wire tags. WriteTo and CalculateSize walk the same fields in field-number order
 * and skip scalars that hold their default value, so the computed size matches the bytes written.
 * The copy constructor and MergeFrom(other) share the same field set. Tags the switch does not
 * recognise are kept in _unknownFields and written back out.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {

  public sealed class ClientUnusualTradeReportList : pb::IMessage<ClientUnusualTradeReportList>, global::System.IEquatable<ClientUnusualTradeReportList>, pb::IDeepCloneable<ClientUnusualTradeReportList> {
    private static readonly pb::MessageParser<ClientUnusualTradeReportList> _parser = new pb::MessageParser<ClientUnusualTradeReportList>(() => new ClientUnusualTradeReportList());
    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pb::MessageParser<ClientUnusualTradeReportList> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pbr::MessageDescriptor Descriptor {
      // Looks the descriptor up by position in QueryReflection's message-type list, so the index
      // only stays valid while that list keeps its order.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryReflection.Descriptor.MessageTypes[121]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }
    
    /// <summary>
    /// Stays null until an unrecognised tag is read or merged in, which is why WriteTo,
    /// CalculateSize and GetHashCode test it before use.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCode]
    public ClientUnusualTradeReportList() {
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public ClientUnusualTradeReportList(ClientUnusualTradeReportList other) : this() {
      sessionToken_ = other.sessionToken_;
      clientId_ = other.clientId_;
      requestId_ = other.requestId_;
      isSuccess_ = other.isSuccess_;
      isLast_ = other.isLast_;
      text_ = other.text_;
      // The reports list is cloned rather than shared, so adding to or removing from the copy's
      // list leaves the source message's list unchanged.
      reports_ = other.reports_.Clone();
      account_ = other.account_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public ClientUnusualTradeReportList Clone() {
      return new ClientUnusualTradeReportList(this);
    }

    /// <summary>Field number for the "sessionToken" field.</summary>
    public const int SessionTokenFieldNumber = 1;
    private int sessionToken_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public int SessionToken {
      get { return sessionToken_; }
      set {
        sessionToken_ = value;
      }
    }

    /// <summary>Field number for the "clientId" field.</summary>
    public const int ClientIdFieldNumber = 2;
    private int clientId_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public int ClientId {
      get { return clientId_; }
      set {
        clientId_ = value;
      }
    }

    /// <summary>Field number for the "requestId" field.</summary>
    public const int RequestIdFieldNumber = 3;
    private long requestId_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public long RequestId {
      get { return requestId_; }
      set {
        requestId_ = value;
      }
    }

    /// <summary>Field number for the "isSuccess" field.</summary>
    public const int IsSuccessFieldNumber = 4;
    private bool isSuccess_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool IsSuccess {
      get { return isSuccess_; }
      set {
        isSuccess_ = value;
      }
    }

    /// <summary>Field number for the "isLast" field.</summary>
    public const int IsLastFieldNumber = 5;
    private bool isLast_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool IsLast {
      get { return isLast_; }
      set {
        isLast_ = value;
      }
    }

    /// <summary>Field number for the "text" field.</summary>
    public const int TextFieldNumber = 7;
    /// <summary>
    /// Starts as an empty string and the setter rejects null, so the Text.Length checks elsewhere
    /// cannot meet a null.
    /// </summary>
    private string text_ = "";
    [global::System.Diagnostics.DebuggerNonUserCode]
    public string Text {
      get { return text_; }
      set {
        text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "reports" field.</summary>
    public const int ReportsFieldNumber = 8;
    /// <summary>
    /// Tag 66 is field 8 shifted left by three, with wire type 2 (length-delimited) in the low
    /// bits: 8*8+2 = 66. The same value is matched in the parse switch.
    /// </summary>
    private static readonly pb::FieldCodec<global::com.cytatix.jalratra.common.netcomm.proto.UnusualTradeReport> _repeated_reports_codec
        = pb::FieldCodec.ForMessage(66, global::com.cytatix.jalratra.common.netcomm.proto.UnusualTradeReport.Parser);
    /// <summary>
    /// Readonly with no property setter, so callers change the reports by mutating the list
    /// returned from Reports.
    /// </summary>
    private readonly pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.UnusualTradeReport> reports_ = new pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.UnusualTradeReport>();
    [global::System.Diagnostics.DebuggerNonUserCode]
    public pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.UnusualTradeReport> Reports {
      get { return reports_; }
    }

    /// <summary>Field number for the "account" field.</summary>
    public const int AccountFieldNumber = 10;
    private int account_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public int Account {
      get { return account_; }
      set {
        account_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override bool Equals(object other) {
      return Equals(other as ClientUnusualTradeReportList);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool Equals(ClientUnusualTradeReportList other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Scalars are compared one by one. The reports list is then compared element by element
      // through RepeatedField.Equals, and unknown fields also take part in equality.
      if (SessionToken != other.SessionToken) return false;
      if (ClientId != other.ClientId) return false;
      if (RequestId != other.RequestId) return false;
      if (IsSuccess != other.IsSuccess) return false;
      if (IsLast != other.IsLast) return false;
      if (Text != other.Text) return false;
      if(!reports_.Equals(other.reports_)) return false;
      if (Account != other.Account) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override int GetHashCode() {
      // A scalar at its default value adds nothing to the hash, matching the wire form where such
      // fields are omitted. The reports list is always mixed in, even when empty.
      int hash = 1;
      if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (RequestId != 0L) hash ^= RequestId.GetHashCode();
      if (IsSuccess != false) hash ^= IsSuccess.GetHashCode();
      if (IsLast != false) hash ^= IsLast.GetHashCode();
      if (Text.Length != 0) hash ^= Text.GetHashCode();
      hash ^= reports_.GetHashCode();
      if (Account != 0) hash ^= Account.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void WriteTo(pb::CodedOutputStream output) {
      if (SessionToken != 0) {
        // Tag 8 is field 1 with wire type 0 (varint): 1*8+0 = 8. Each scalar tag below follows the
        // same rule.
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
        // Tag 58 is field 7 with length-delimited wire type: 7*8+2 = 58.
        output.WriteRawTag(58);
        output.WriteString(Text);
      }
      // Writes one tagged, length-prefixed entry per report. An empty list writes nothing.
      reports_.WriteTo(output, _repeated_reports_codec);
      if (Account != 0) {
        // Tag 80 is field 10 as a varint: 10*8+0 = 80.
        output.WriteRawTag(80);
        output.WriteInt32(Account);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public int CalculateSize() {
      int size = 0;
      if (SessionToken != 0) {
        // The leading 1 counts the tag byte. Every tag in this message is below 128, so each fits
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
        // A true bool costs one tag byte plus one value byte. A false bool is skipped entirely.
        size += 1 + 1;
      }
      if (IsLast != false) {
        size += 1 + 1;
      }
      if (Text.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Text);
      }
      size += reports_.CalculateSize(_repeated_reports_codec);
      if (Account != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(ClientUnusualTradeReportList other) {
      // Merging a null message leaves this instance untouched.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite the current ones. A zero, false or empty field in other
      // therefore cannot clear a value already set here.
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
      // Reports are appended rather than replaced, so merging the same source twice doubles its
      // reports.
      reports_.Add(other.reports_);
      if (other.Account != 0) {
        Account = other.Account;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 once the input is exhausted, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // An unrecognised tag has its value read and stored rather than dropped, so the bytes
            // survive a parse-and-write round trip.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // When a scalar tag appears more than once, each read overwrites the last, so the
            // final occurrence wins.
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
          case 58: {
            Text = input.ReadString();
            break;
          }
          case 66: {
            // Each tag-66 occurrence adds entries to the list, so reports arriving across several
            // occurrences accumulate in input order.
            reports_.AddEntriesFrom(input, _repeated_reports_codec);
            break;
          }
          case 80: {
            Account = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
