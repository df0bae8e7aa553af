/*
 * Holds one protobuf message: a list of ClientOrderReport entries plus request fields for the
 * session, client, request id, success/last/history flags, text and order type. WriteTo and
 * CalculateSize both skip any scalar that holds its default (0, false, empty text,
 * UnknownOrderType), so the two must stay in step with each other. MergeFrom(CodedInputStream)
 * reads tags until the end of input. It keeps unrecognised tags in _unknownFields, which WriteTo
 * writes back out. MergeFrom(other) overlays only the non-default values of other and appends its
 * reports, and the copy constructor clones the list and the unknown fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {

  public sealed class ClientOrderReportList : pb::IMessage<ClientOrderReportList> {
    /// <summary>
    /// Stays null until an unrecognised tag is read or merged in, so every use of it checks for
    /// null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ClientOrderReportList> Parser { get { return _parser; } }
    /// <summary>
    /// The parser's factory supplies an empty instance, which the parser then fills through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<ClientOrderReportList> _parser = new pb::MessageParser<ClientOrderReportList>(() => new ClientOrderReportList());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryReflection.Descriptor.MessageTypes[48]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>Field number for the "sessionToken" field.</summary>
    public const int SessionTokenFieldNumber = 1;
    private int sessionToken_;

    /// <summary>Field number for the "client_id" field.</summary>
    public const int ClientIdFieldNumber = 2;
    private int clientId_;

    /// <summary>Field number for the "request_id" field.</summary>
    public const int RequestIdFieldNumber = 3;
    private long requestId_;

    /// <summary>Field number for the "is_success" field.</summary>
    public const int IsSuccessFieldNumber = 4;
    private bool isSuccess_;

    /// <summary>Field number for the "is_last" field.</summary>
    public const int IsLastFieldNumber = 5;
    private bool isLast_;

    /// <summary>Field number for the "is_history" field.</summary>
    public const int IsHistoryFieldNumber = 6;
    private bool isHistory_;

    /// <summary>Field number for the "text" field.</summary>
    public const int TextFieldNumber = 7;
    private string text_ = "";

    /// <summary>Field number for the "reports" field.</summary>
    public const int ReportsFieldNumber = 8;
    /// <summary>
    /// Tag 66 is (8 &lt;&lt; 3) | 2: field 8 with the length-delimited wire type, which is the
    /// value that MergeFrom matches for each report.
    /// </summary>
    private static readonly pb::FieldCodec<global::com.cytatix.jalratra.common.netcomm.proto.ClientOrderReport> _repeated_reports_codec
        = pb::FieldCodec.ForMessage(66, global::com.cytatix.jalratra.common.netcomm.proto.ClientOrderReport.Parser);
    /// <summary>
    /// Readonly, with no setter on Reports: callers change the list's contents in place, and only
    /// the copy constructor replaces the instance.
    /// </summary>
    private readonly pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.ClientOrderReport> reports_ = new pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.ClientOrderReport>();

    /// <summary>Field number for the "orderType" field.</summary>
    public const int OrderTypeFieldNumber = 9;
    /// <summary>
    /// UnknownOrderType is the default and counts as unset, so it is never written, hashed or
    /// merged over another value.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.QueryOrderType orderType_ = global::com.cytatix.jalratra.common.netcomm.proto.QueryOrderType.UnknownOrderType;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ClientOrderReportList() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ClientOrderReportList(ClientOrderReportList other) : this() {
      sessionToken_ = other.sessionToken_;
      clientId_ = other.clientId_;
      requestId_ = other.requestId_;
      isSuccess_ = other.isSuccess_;
      isLast_ = other.isLast_;
      isHistory_ = other.isHistory_;
      text_ = other.text_;
      // Cloning the list means adding to or removing from the copy's Reports leaves the original's
      // list unchanged.
      reports_ = other.reports_.Clone();
      orderType_ = other.orderType_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ClientOrderReportList Clone() {
      return new ClientOrderReportList(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int SessionToken {
      get { return sessionToken_; }
      set {
        sessionToken_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int ClientId {
      get { return clientId_; }
      set {
        clientId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long RequestId {
      get { return requestId_; }
      set {
        requestId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsSuccess {
      get { return isSuccess_; }
      set {
        isSuccess_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsLast {
      get { return isLast_; }
      set {
        isLast_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsHistory {
      get { return isHistory_; }
      set {
        isHistory_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Text {
      get { return text_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, so Text is never null and the
        // Text.Length checks below cannot fail.
        text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.ClientOrderReport> Reports {
      get { return reports_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::com.cytatix.jalratra.common.netcomm.proto.QueryOrderType OrderType {
      get { return orderType_; }
      set {
        orderType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as ClientOrderReportList);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(ClientOrderReportList other) {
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
      if (IsHistory != other.IsHistory) return false;
      if (Text != other.Text) return false;
      // RepeatedField.Equals compares counts and then each element in order, so the same reports
      // in a different order are not equal.
      if(!reports_.Equals(other.reports_)) return false;
      if (OrderType != other.OrderType) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Unset fields are left out of the hash, and that matches Equals, since an unset field
      // equals the default value of the other message.
      int hash = 1;
      if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (RequestId != 0L) hash ^= RequestId.GetHashCode();
      if (IsSuccess != false) hash ^= IsSuccess.GetHashCode();
      if (IsLast != false) hash ^= IsLast.GetHashCode();
      if (IsHistory != false) hash ^= IsHistory.GetHashCode();
      if (Text.Length != 0) hash ^= Text.GetHashCode();
      hash ^= reports_.GetHashCode();
      // XOR-ing equal parts cancels them out, so some distinct messages collide; that only costs
      // hash-table speed, not correctness.
      if (OrderType != global::com.cytatix.jalratra.common.netcomm.proto.QueryOrderType.UnknownOrderType) hash ^= OrderType.GetHashCode();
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
      // Each tag byte is (field number << 3) | wire type, for example 8 = (1 << 3) | 0, a varint
      // for field 1, and 58 = (7 << 3) | 2, a length-prefixed string for field 7.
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
      // Writes one tag-66 record per report and nothing for an empty list, so reports need no
      // default check.
      reports_.WriteTo(output, _repeated_reports_codec);
      if (OrderType != global::com.cytatix.jalratra.common.netcomm.proto.QueryOrderType.UnknownOrderType) {
        output.WriteRawTag(72);
        output.WriteEnum((int) OrderType);
      }
      // Writing the preserved unknown fields back lets a message pass through this code without
      // losing fields that this class does not declare.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (SessionToken != 0) {
        // Field numbers up to 15 fit in a one-byte tag, hence the 1. Example: SessionToken 300 is
        // a two-byte varint, giving 3, and a negative value such as -1 is sign-extended to a
        // ten-byte varint, giving 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SessionToken);
      }
      if (ClientId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ClientId);
      }
      if (RequestId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RequestId);
      }
      if (IsSuccess != false) {
        // A bool is one tag byte plus one varint byte.
        size += 1 + 1;
      }
      if (IsLast != false) {
        size += 1 + 1;
      }
      if (IsHistory != false) {
        size += 1 + 1;
      }
      if (Text.Length != 0) {
        // ComputeStringSize includes the length prefix: "abc" costs 1 + 3 bytes, so the field adds
        // 1 + 4 = 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Text);
      }
      size += reports_.CalculateSize(_repeated_reports_codec);
      if (OrderType != global::com.cytatix.jalratra.common.netcomm.proto.QueryOrderType.UnknownOrderType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) OrderType);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(ClientOrderReportList other) {
      if (other == null) {
        return;
      }
      // A default value in other cannot clear a field here: if other.IsSuccess is false and this
      // one is true, the result stays true.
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
      // Reports are appended, not replaced, so merging the same message twice leaves each of its
      // reports in the list twice.
      reports_.Add(other.reports_);
      if (other.OrderType != global::com.cytatix.jalratra.common.netcomm.proto.QueryOrderType.UnknownOrderType) {
        OrderType = other.OrderType;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop. A later occurrence of a scalar
      // tag overwrites an earlier one, while tag 66 adds to the list.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // An unmatched tag, including a known field number sent with another wire type, is
            // kept as an unknown field and not dropped.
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
            reports_.AddEntriesFrom(input, _repeated_reports_codec);
            break;
          }
          case 72: {
            // The raw number is cast without a range check, so a value outside QueryOrderType is
            // kept as is, and WriteTo writes it back unchanged.
            orderType_ = (global::com.cytatix.jalratra.common.netcomm.proto.QueryOrderType) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
