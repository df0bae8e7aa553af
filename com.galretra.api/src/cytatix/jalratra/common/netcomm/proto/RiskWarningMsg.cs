/*
 * Defines a serializable message that carries one risk-control warning: a process code, client ID,
 * account, client order ID, third-party order ID, warning text, send time and sequence number.
 * Each field sits in a private backing field, and every string setter rejects null. WriteTo writes
 * each field that is not zero or empty as a tag followed by its value, in field-number order, and
 * CalculateSize adds up the same bytes in the same order. MergeFrom(CodedInputStream) reads tags
 * back into the fields and keeps any tag it does not recognise in _unknownFields, so those fields
 * are written out again later. Clone, Equals and GetHashCode all cover the eight fields plus the
 * unknown fields.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {

    #region Messages
    /// <summary>
    ///风控预警 
    /// </summary>
    public sealed class RiskWarningMsg : pb::IMessage<RiskWarningMsg> {
      /// <summary>
      /// One shared parser for the type; its factory lambda makes a fresh empty instance for every
      /// parse, which is then filled by MergeFrom.
      /// </summary>
      private static readonly pb::MessageParser<RiskWarningMsg> _parser = new pb::MessageParser<RiskWarningMsg>(() => new RiskWarningMsg());
      /// <summary>
      /// Stays null until a tag with no matching case is read or merged in, so each use of it first
      /// checks for null or goes through a static helper.
      /// </summary>
      private pb::UnknownFieldSet _unknownFields;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static pb::MessageParser<RiskWarningMsg> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static pbr::MessageDescriptor Descriptor {
        // Takes the descriptor at position 4 in MonitorReflection's message list, so this depends
        // on the order of messages in that list.
        get { return MonitorReflection.Descriptor.MessageTypes[4]; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public RiskWarningMsg() {
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public RiskWarningMsg(RiskWarningMsg other) : this() {
        // Strings are immutable, so copying the references is enough; the unknown fields are
        // cloned rather than shared, so changing the copy leaves the source alone.
        processCode_ = other.processCode_;
        clientId_ = other.clientId_;
        account_ = other.account_;
        clOrdId_ = other.clOrdId_;
        orderId_ = other.orderId_;
        warningMsg_ = other.warningMsg_;
        msgTime_ = other.msgTime_;
        msgId_ = other.msgId_;
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public RiskWarningMsg Clone() {
        return new RiskWarningMsg(this);
      }

      /// <summary>Field number for the "processCode" field.</summary>
      public const int ProcessCodeFieldNumber = 1;
      /// <summary>
      /// Starts as "" rather than null, so the Length checks in WriteTo, CalculateSize, GetHashCode
      /// and MergeFrom work on a new instance without a null check.
      /// </summary>
      private string processCode_ = "";
      /// <summary>
      /// 处理码（务必每次都打印）
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public string ProcessCode {
        get { return processCode_; }
        set {
          // CheckNotNull throws ArgumentNullException for null, which keeps the field non-null and
          // the Length checks valid.
          processCode_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
      }

      /// <summary>Field number for the "clientId" field.</summary>
      public const int ClientIdFieldNumber = 2;
      private int clientId_;
      /// <summary>
      ///客户端ID
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int ClientId {
        get { return clientId_; }
        set {
          clientId_ = value;
        }
      }

      /// <summary>Field number for the "account" field.</summary>
      public const int AccountFieldNumber = 3;
      private int account_;
      /// <summary>
      ///账号
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int Account {
        get { return account_; }
        set {
          account_ = value;
        }
      }

      /// <summary>Field number for the "clOrdId" field.</summary>
      public const int ClOrdIdFieldNumber = 4;
      private long clOrdId_;
      /// <summary>
      ///报单ID
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public long ClOrdId {
        get { return clOrdId_; }
        set {
          clOrdId_ = value;
        }
      }

      /// <summary>Field number for the "orderId" field.</summary>
      public const int OrderIdFieldNumber = 5;
      private long orderId_;
      /// <summary>
      ///报单第三方ID，成交回报、撤单反馈回报填写
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public long OrderId {
        get { return orderId_; }
        set {
          orderId_ = value;
        }
      }

      /// <summary>Field number for the "warningMsg" field.</summary>
      public const int WarningMsgFieldNumber = 6;
      private string warningMsg_ = "";
      /// <summary>
      ///预警信息
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public string WarningMsg {
        get { return warningMsg_; }
        set {
          warningMsg_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
      }

      /// <summary>Field number for the "msgTime" field.</summary>
      public const int MsgTimeFieldNumber = 7;
      private string msgTime_ = "";
      /// <summary>
      ///行情发送时间，格式：20170306-15:10:06.524（务必每次都打印）
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public string MsgTime {
        get { return msgTime_; }
        set {
          msgTime_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
      }

      /// <summary>Field number for the "msgId" field.</summary>
      public const int MsgIdFieldNumber = 8;
      private long msgId_;
      /// <summary>
      ///消息序号（务必每次都打印）
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public long MsgId {
        get { return msgId_; }
        set {
          msgId_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override bool Equals(object other) {
        // The as-cast turns any object that is not a RiskWarningMsg into null, and the typed
        // overload returns false for null.
        return Equals(other as RiskWarningMsg);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public bool Equals(RiskWarningMsg other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        // String != compares by value, so two separately parsed but identical texts count as
        // equal.
        if (ProcessCode != other.ProcessCode) return false;
        if (ClientId != other.ClientId) return false;
        if (Account != other.Account) return false;
        if (ClOrdId != other.ClOrdId) return false;
        if (OrderId != other.OrderId) return false;
        if (WarningMsg != other.WarningMsg) return false;
        if (MsgTime != other.MsgTime) return false;
        if (MsgId != other.MsgId) return false;
        // The static object.Equals returns true when both sides are null, so two messages without
        // unknown fields are equal once all eight fields match.
        return Equals(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override int GetHashCode() {
        // Only fields that are not zero or empty are XORed in, so two fresh instances both hash to
        // 1, which fits Equals treating them as equal.
        int hash = 1;
        if (ProcessCode.Length != 0) hash ^= ProcessCode.GetHashCode();
        if (ClientId != 0) hash ^= ClientId.GetHashCode();
        if (Account != 0) hash ^= Account.GetHashCode();
        if (ClOrdId != 0L) hash ^= ClOrdId.GetHashCode();
        if (OrderId != 0L) hash ^= OrderId.GetHashCode();
        if (WarningMsg.Length != 0) hash ^= WarningMsg.GetHashCode();
        if (MsgTime.Length != 0) hash ^= MsgTime.GetHashCode();
        if (MsgId != 0L) hash ^= MsgId.GetHashCode();
        if (_unknownFields != null) {
          hash ^= _unknownFields.GetHashCode();
        }
        return hash;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override string ToString() {
        // Gives the JSON form of the message for logs and debugging; it is not used for wire
        // serialization.
        return pb::JsonFormatter.ToDiagnosticString(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void WriteTo(pb::CodedOutputStream output) {
        // Each raw tag is (field number << 3) | wire type: ProcessCode is field 1 with
        // length-delimited type 2, giving 8 + 2 = 10; ClientId is field 2 with varint type 0,
        // giving 16; MsgId is field 8, giving 64.
        if (ProcessCode.Length != 0) {
          output.WriteRawTag(10);
          output.WriteString(ProcessCode);
        }
        if (ClientId != 0) {
          output.WriteRawTag(16);
          output.WriteInt32(ClientId);
        }
        if (Account != 0) {
          output.WriteRawTag(24);
          output.WriteInt32(Account);
        }
        if (ClOrdId != 0L) {
          output.WriteRawTag(32);
          output.WriteInt64(ClOrdId);
        }
        if (OrderId != 0L) {
          output.WriteRawTag(40);
          output.WriteInt64(OrderId);
        }
        if (WarningMsg.Length != 0) {
          output.WriteRawTag(50);
          output.WriteString(WarningMsg);
        }
        if (MsgTime.Length != 0) {
          output.WriteRawTag(58);
          output.WriteString(MsgTime);
        }
        if (MsgId != 0L) {
          output.WriteRawTag(64);
          output.WriteInt64(MsgId);
        }
        // Unknown fields go out after the known ones, so data from fields this type does not
        // recognise survives a parse followed by a write.
        if (_unknownFields != null) {
          _unknownFields.WriteTo(output);
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int CalculateSize() {
        // Must add up exactly the bytes WriteTo writes; each leading 1 is the one-byte tag, which
        // holds because every tag here is below 128.
        int size = 0;
        if (ProcessCode.Length != 0) {
          size += 1 + pb::CodedOutputStream.ComputeStringSize(ProcessCode);
        }
        if (ClientId != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(ClientId);
        }
        if (Account != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
        }
        if (ClOrdId != 0L) {
          size += 1 + pb::CodedOutputStream.ComputeInt64Size(ClOrdId);
        }
        if (OrderId != 0L) {
          size += 1 + pb::CodedOutputStream.ComputeInt64Size(OrderId);
        }
        if (WarningMsg.Length != 0) {
          size += 1 + pb::CodedOutputStream.ComputeStringSize(WarningMsg);
        }
        if (MsgTime.Length != 0) {
          size += 1 + pb::CodedOutputStream.ComputeStringSize(MsgTime);
        }
        if (MsgId != 0L) {
          size += 1 + pb::CodedOutputStream.ComputeInt64Size(MsgId);
        }
        if (_unknownFields != null) {
          size += _unknownFields.CalculateSize();
        }
        return size;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void MergeFrom(RiskWarningMsg other) {
        // A null source is ignored, leaving this message unchanged.
        if (other == null) {
          return;
        }
        // Only values that are not zero or empty overwrite this message, so merging cannot clear a
        // field: with ClientId 5 here and 0 in other, ClientId stays 5.
        if (other.ProcessCode.Length != 0) {
          ProcessCode = other.ProcessCode;
        }
        if (other.ClientId != 0) {
          ClientId = other.ClientId;
        }
        if (other.Account != 0) {
          Account = other.Account;
        }
        if (other.ClOrdId != 0L) {
          ClOrdId = other.ClOrdId;
        }
        if (other.OrderId != 0L) {
          OrderId = other.OrderId;
        }
        if (other.WarningMsg.Length != 0) {
          WarningMsg = other.WarningMsg;
        }
        if (other.MsgTime.Length != 0) {
          MsgTime = other.MsgTime;
        }
        if (other.MsgId != 0L) {
          MsgId = other.MsgId;
        }
        // Unknown fields from both messages are combined rather than replaced.
        _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void MergeFrom(pb::CodedInputStream input) {
        uint tag;
        // ReadTag returns 0 at the end of the input, which ends the loop; the fields read are
        // applied on top of what this instance already holds.
        while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
            default:
              // Any tag without a case is kept as an unknown field, including a known field number
              // sent with another wire type: field 2 sent length-delimited comes in as tag 18, not
              // 16, so it lands here.
              _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
              break;
            case 10: {
              // A field that appears more than once is assigned each time, so its last value in
              // the stream wins.
              ProcessCode = input.ReadString();
              break;
            }
            case 16: {
              ClientId = input.ReadInt32();
              break;
            }
            case 24: {
              Account = input.ReadInt32();
              break;
            }
            case 32: {
              ClOrdId = input.ReadInt64();
              break;
            }
            case 40: {
              OrderId = input.ReadInt64();
              break;
            }
            case 50: {
              // Goes through the WarningMsg setter, so the null check there also applies to parsed
              // values.
              WarningMsg = input.ReadString();
              break;
            }
            case 58: {
              MsgTime = input.ReadString();
              break;
            }
            case 64: {
              // The last known field; any bytes after it still go through the loop until ReadTag
              // returns 0.
              MsgId = input.ReadInt64();
              break;
            }
          }
        }
      }

    }

    #endregion

}
