/*
 * Holds one response that carries a list of risk-warning messages and its request bookkeeping:
 * session token, request id, success and last-chunk flags, error text and a history flag. It
 * converts that response to and from the Protocol Buffers wire format. Encoding uses CalculateSize
 * and WriteTo, which both skip any field still at its default, so an all-default instance adds no
 * bytes beyond its unknown fields. Decoding goes through Parser, which starts from an empty
 * instance and reads the stream with MergeFrom(CodedInputStream). Tags the reader does not
 * recognise are kept in _unknownFields and written back out, so they survive being passed on.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {

  /// <summary>接收风险预警列表响应</summary>
  public sealed partial class RiskWarningMsgList : pb::IMessage<RiskWarningMsgList> {
    /// <summary>
    /// Each parse starts from a fresh instance built by this factory, so parsed messages never
    /// share state.
    /// </summary>
    private static readonly pb::MessageParser<RiskWarningMsgList> _parser = new pb::MessageParser<RiskWarningMsgList>(() => new RiskWarningMsgList());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RiskWarningMsgList> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is looked up by position in QueryReflection's message list, so that
      // position has to stay in step with the schema's message order.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryReflection.Descriptor.MessageTypes[72]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Stays null until an unrecognised tag is read or merged in, which is why each use below
    /// checks for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RiskWarningMsgList() {
      OnConstruction();
    }

    /// <summary>
    /// Runs for both the plain and the copy constructor, because the copy constructor chains to
    /// this().
    /// </summary>
    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RiskWarningMsgList(RiskWarningMsgList other) : this() {
      sessionToken_ = other.sessionToken_;
      requestId_ = other.requestId_;
      isSuccess_ = other.isSuccess_;
      isLast_ = other.isLast_;
      text_ = other.text_;
      // The list is cloned rather than shared, so adding to or removing from the copy's Messages
      // leaves the source's list unchanged.
      messages_ = other.messages_.Clone();
      isHistory_ = other.isHistory_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RiskWarningMsgList Clone() {
      return new RiskWarningMsgList(this);
    }

    /// <summary>Field number for the "sessionToken" field.</summary>
    public const int SessionTokenFieldNumber = 1;
    private int sessionToken_;
    /// <summary>
    /// 访问令牌
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SessionToken {
      get { return sessionToken_; }
      set {
        sessionToken_ = value;
      }
    }

    /// <summary>Field number for the "requestId" field.</summary>
    public const int RequestIdFieldNumber = 2;
    private long requestId_;
    /// <summary>
    /// 请求的ID，由调用者MsgClient自动生成，接收响应时MsgClient把这个ID同响应的消息体一块由MessageRouter返回给调用者
    /// 服务端响应的时候，需要填这个ID，以不变应万变
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long RequestId {
      get { return requestId_; }
      set {
        requestId_ = value;
      }
    }

    /// <summary>Field number for the "isSuccess" field.</summary>
    public const int IsSuccessFieldNumber = 3;
    private bool isSuccess_;
    /// <summary>
    /// 请求是否是成功的
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsSuccess {
      get { return isSuccess_; }
      set {
        isSuccess_ = value;
      }
    }

    /// <summary>Field number for the "isLast" field.</summary>
    public const int IsLastFieldNumber = 4;
    private bool isLast_;
    /// <summary>
    /// 返回的数据是否是最后的数据，是的话ResponseRouter会销毁这个请求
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
    /// 出错信息，一般这里给人看
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Text {
      get { return text_; }
      set {
        // Null is refused here, so text_ is never null; the Text.Length checks in GetHashCode,
        // WriteTo, CalculateSize and MergeFrom rely on that.
        text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "messages" field.</summary>
    public const int MessagesFieldNumber = 6;
    /// <summary>
    /// Tag 50 is (6 &lt;&lt; 3) | 2, which is field 6 as a length-delimited entry; this codec
    /// writes each list element under that tag.
    /// </summary>
    private static readonly pb::FieldCodec<global::com.cytatix.jalratra.common.netcomm.proto.RiskWarningMsg> _repeated_messages_codec
        = pb::FieldCodec.ForMessage(50, global::com.cytatix.jalratra.common.netcomm.proto.RiskWarningMsg.Parser);
    /// <summary>
    /// The list is readonly and has no setter, so callers change Messages in place and never
    /// replace it.
    /// </summary>
    private readonly pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.RiskWarningMsg> messages_ = new pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.RiskWarningMsg>();
    /// <summary>
    /// 风险预警信息
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.RiskWarningMsg> Messages {
      get { return messages_; }
    }

    /// <summary>Field number for the "isHistory" field.</summary>
    public const int IsHistoryFieldNumber = 7;
    private bool isHistory_;
    /// <summary>
    /// 历史信息标记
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
      // Any object that is not a RiskWarningMsgList becomes null here, and the typed overload
      // returns false for null.
      return Equals(other as RiskWarningMsgList);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RiskWarningMsgList other) {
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
      // The list comparison is element by element and in order, so the same warnings in a
      // different order make the messages unequal.
      if(!messages_.Equals(other.messages_)) return false;
      if (IsHistory != other.IsHistory) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Fields at their default add nothing to the hash, the same way WriteTo leaves them out, so
      // equal instances hash the same.
      int hash = 1;
      if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
      if (RequestId != 0L) hash ^= RequestId.GetHashCode();
      if (IsSuccess != false) hash ^= IsSuccess.GetHashCode();
      if (IsLast != false) hash ^= IsLast.GetHashCode();
      if (Text.Length != 0) hash ^= Text.GetHashCode();
      hash ^= messages_.GetHashCode();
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
      // Each tag is (field number << 3) | wire type. Here 8 is field 1 as a varint, and the same
      // rule gives 16, 24 and 32 for fields 2 to 4 and 56 for field 7. Tag 42 is field 5 as a
      // length-delimited string.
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
      // The list writes one tagged entry per element and writes nothing when it is empty.
      messages_.WriteTo(output, _repeated_messages_codec);
      if (IsHistory != false) {
        output.WriteRawTag(56);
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
        // All field numbers are below 16, so each tag takes exactly one byte; that is the leading
        // 1 in each sum.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SessionToken);
      }
      if (RequestId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RequestId);
      }
      if (IsSuccess != false) {
        // A true bool costs one tag byte plus one value byte, so IsSuccess = true adds 2.
        size += 1 + 1;
      }
      if (IsLast != false) {
        size += 1 + 1;
      }
      if (Text.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Text);
      }
      // This must match what messages_.WriteTo emits, or the length written before this message
      // would not match its real encoded size.
      size += messages_.CalculateSize(_repeated_messages_codec);
      if (IsHistory != false) {
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RiskWarningMsgList other) {
      // Merging null changes nothing.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite the current ones, so merging a source whose IsSuccess is
      // false never clears a true IsSuccess here.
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
      // Messages are appended, not replaced: merging a source with 2 warnings into one with 3
      // leaves 5.
      messages_.Add(other.messages_);
      if (other.IsHistory != false) {
        IsHistory = other.IsHistory;
      }
      // Unknown fields from both sides are combined rather than overwritten.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop ends when ReadTag returns 0, meaning the input has no more fields.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unrecognised tags are stored instead of dropped, so WriteTo can emit them again
            // unchanged.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // A repeated scalar tag overwrites the earlier value, so when field 1 appears twice
            // the last value wins.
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
            // Parsing into an instance that already holds warnings adds the decoded ones after
            // them; clear Messages first for a fresh result.
            messages_.AddEntriesFrom(input, _repeated_messages_codec);
            break;
          }
          case 56: {
            IsHistory = input.ReadBool();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
