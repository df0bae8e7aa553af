/*
 * Wraps a batch of IPO subscription result records together with a session token, request id,
 * success and last-packet flags, error text, and UI-origin and history flags. The records travel
 * as repeated length-delimited entries with tag 50, and each one is parsed through
 * ApplyingNewStockIPOResult.Parser. The scalar fields follow the same default-skipping rules as
 * the element type. Merging appends list entries instead of replacing them, while scalars are
 * overwritten only by non-default values, so merging several messages gathers all their records in
 * order.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {

  /// <summary>
  /// 申购新股结果列表
  /// </summary>
  public sealed partial class ApplyingNewStockIPOResultList : pb::IMessage<ApplyingNewStockIPOResultList> {
    private static readonly pb::MessageParser<ApplyingNewStockIPOResultList> _parser = new pb::MessageParser<ApplyingNewStockIPOResultList>(() => new ApplyingNewStockIPOResultList());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ApplyingNewStockIPOResultList> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 102 in QueryReflection's message type list, directly after the element type's 101.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryReflection.Descriptor.MessageTypes[102]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ApplyingNewStockIPOResultList() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ApplyingNewStockIPOResultList(ApplyingNewStockIPOResultList other) : this() {
      sessionToken_ = other.sessionToken_;
      requestId_ = other.requestId_;
      isSuccess_ = other.isSuccess_;
      isLast_ = other.isLast_;
      text_ = other.text_;
      // The list is cloned rather than shared, so adding entries to or removing them from one
      // copy's Messages leaves the other's list alone.
      messages_ = other.messages_.Clone();
      isFromUi_ = other.isFromUi_;
      isHistory_ = other.isHistory_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ApplyingNewStockIPOResultList Clone() {
      return new ApplyingNewStockIPOResultList(this);
    }

    /// <summary>Field number for the "session_token" field.</summary>
    public const int SessionTokenFieldNumber = 1;
    private int sessionToken_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SessionToken {
      get { return sessionToken_; }
      set {
        sessionToken_ = value;
      }
    }

    /// <summary>Field number for the "request_id" field.</summary>
    public const int RequestIdFieldNumber = 2;
    private long requestId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long RequestId {
      get { return requestId_; }
      set {
        requestId_ = value;
      }
    }

    /// <summary>Field number for the "is_success" field.</summary>
    public const int IsSuccessFieldNumber = 3;
    private bool isSuccess_;
    /// <summary>
    /// 是否成功
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsSuccess {
      get { return isSuccess_; }
      set {
        isSuccess_ = value;
      }
    }

    /// <summary>Field number for the "is_last" field.</summary>
    public const int IsLastFieldNumber = 4;
    private bool isLast_;
    /// <summary>
    /// 是否最后一个包
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsLast {
      get { return isLast_; }
      set {
        isLast_ = value;
      }
    }

    /// <summary>Field number for the "text" field.</summary>
    public const int TextFieldNumber = 5;
    private string text_ = "";
    /// <summary>
    /// 报错信息
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Text {
      get { return text_; }
      set {
        text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "messages" field.</summary>
    public const int MessagesFieldNumber = 6;
    /// <summary>
    /// Codec for the list, with tag 50 = 6&lt;&lt;3|2 (length-delimited). Each element is written
    /// as that tag, its byte size, then its bytes, and is read back with the element type's Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::com.cytatix.jalratra.common.netcomm.proto.ApplyingNewStockIPOResult> _repeated_messages_codec
        = pb::FieldCodec.ForMessage(50, global::com.cytatix.jalratra.common.netcomm.proto.ApplyingNewStockIPOResult.Parser);
    /// <summary>
    /// Readonly and exposed without a setter, so callers change the list in place through Messages
    /// rather than assigning a new one.
    /// </summary>
    private readonly pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.ApplyingNewStockIPOResult> messages_ = new pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.ApplyingNewStockIPOResult>();
    /// <summary>
    /// 数据列表
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.ApplyingNewStockIPOResult> Messages {
      get { return messages_; }
    }

    /// <summary>Field number for the "is_from_ui" field.</summary>
    public const int IsFromUiFieldNumber = 7;
    private bool isFromUi_;
    /// <summary>
    /// 客户端是否是界面主动请求
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsFromUi {
      get { return isFromUi_; }
      set {
        isFromUi_ = value;
      }
    }

    /// <summary>Field number for the "is_history" field.</summary>
    public const int IsHistoryFieldNumber = 8;
    private bool isHistory_;
    /// <summary>
    /// 是否是历史数据
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsHistory {
      get { return isHistory_; }
      set {
        isHistory_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ApplyingNewStockIPOResultList);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ApplyingNewStockIPOResultList other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (SessionToken != other.SessionToken) return false;
      if (RequestId != other.RequestId) return false;
      if (IsSuccess != other.IsSuccess) return false;
      if (IsLast != other.IsLast) return false;
      if (Text != other.Text) return false;
      // RepeatedField equality compares the element count and then each element in order, so the
      // same records in a different order count as unequal.
      if(!messages_.Equals(other.messages_)) return false;
      if (IsFromUi != other.IsFromUi) return false;
      if (IsHistory != other.IsHistory) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
      if (RequestId != 0L) hash ^= RequestId.GetHashCode();
      // Booleans add to the hash only when true, so false, the default, leaves it untouched.
      if (IsSuccess != false) hash ^= IsSuccess.GetHashCode();
      if (IsLast != false) hash ^= IsLast.GetHashCode();
      if (Text.Length != 0) hash ^= Text.GetHashCode();
      // The list hash is folded in every time, and equal lists give equal hashes, which keeps this
      // consistent with Equals.
      hash ^= messages_.GetHashCode();
      if (IsFromUi != false) hash ^= IsFromUi.GetHashCode();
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
      if (SessionToken != 0) {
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
        output.WriteRawTag(42);
        output.WriteString(Text);
      }
      // Writes nothing for an empty list. Otherwise it writes one tag-50 entry per element, in
      // list order, between field 5 and field 7.
      messages_.WriteTo(output, _repeated_messages_codec);
      if (IsFromUi != false) {
        output.WriteRawTag(56);
        output.WriteBool(IsFromUi);
      }
      if (IsHistory != false) {
        output.WriteRawTag(64);
        output.WriteBool(IsHistory);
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
        // A bool is a one-byte varint, so each true flag costs one tag byte plus one value byte.
        size += 1 + 1;
      }
      if (IsLast != false) {
        size += 1 + 1;
      }
      if (Text.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Text);
      }
      // Adds, for each element, the tag byte, the varint length prefix and that element's own
      // CalculateSize.
      size += messages_.CalculateSize(_repeated_messages_codec);
      if (IsFromUi != false) {
        size += 1 + 1;
      }
      if (IsHistory != false) {
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ApplyingNewStockIPOResultList other) {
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
      // Appends the other list's entries and keeps duplicates, so merging the same message twice
      // doubles its records.
      messages_.Add(other.messages_);
      if (other.IsFromUi != false) {
        IsFromUi = other.IsFromUi;
      }
      if (other.IsHistory != false) {
        IsHistory = other.IsHistory;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unmatched tags are kept here so that WriteTo emits them again.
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
            // Each tag-50 occurrence parses one element and appends it, so entries spread across
            // the input accumulate in the order they arrive.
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
        }
      }
    }

  }

}

#endregion Designer generated code
