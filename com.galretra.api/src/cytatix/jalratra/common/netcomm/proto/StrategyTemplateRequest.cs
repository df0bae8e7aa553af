/*
 * Holds a request about strategy templates as a protobuf message: six scalar and enum fields plus
 * an optional nested StrategyTemplate in field 7. Scalars follow proto3 rules, so a value at its
 * default is neither written nor merged. The template field instead has explicit presence, where
 * null means absent. WriteTo, CalculateSize, the two MergeFrom overloads and the Parser share the
 * same field numbers and tags, and the nested template is handled recursively through its own
 * methods.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {

  /// <summary>
  ///*
  ///create strategy template, create templateleg, edit template
  /// </summary>
  public sealed class StrategyTemplateRequest : pb::IMessage<StrategyTemplateRequest> {
    /// <summary>
    /// Shared parser whose factory creates empty requests, so fields missing from the input keep
    /// their defaults.
    /// </summary>
    private static readonly pb::MessageParser<StrategyTemplateRequest> _parser = new pb::MessageParser<StrategyTemplateRequest>(() => new StrategyTemplateRequest());
    /// <summary>
    /// Stays null until an unrecognised tag is read or merged in; it is preserved through Clone,
    /// Equals, WriteTo and CalculateSize.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<StrategyTemplateRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 selects this message's entry in the StrategyReflection file descriptor's list of
      // message types.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.StrategyReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StrategyTemplateRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StrategyTemplateRequest(StrategyTemplateRequest other) : this() {
      // Scalar and enum fields are copied by assignment.
      sessionToken_ = other.sessionToken_;
      requestId_ = other.requestId_;
      account_ = other.account_;
      clientId_ = other.clientId_;
      operationType_ = other.operationType_;
      templateId_ = other.templateId_;
      // The template is copied by calling its Clone instead of sharing the reference, and it stays
      // null when other has none.
      template_ = other.template_ != null ? other.template_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StrategyTemplateRequest Clone() {
      return new StrategyTemplateRequest(this);
    }

    /// <summary>Field number for the "sessionToken" field.</summary>
    public const int SessionTokenFieldNumber = 1;
    /// <summary>
    /// Field 1, a varint int32; 0 means unset.
    /// </summary>
    private int sessionToken_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SessionToken {
      get { return sessionToken_; }
      set {
        sessionToken_ = value;
      }
    }

    /// <summary>Field number for the "requestId" field.</summary>
    public const int RequestIdFieldNumber = 2;
    /// <summary>
    /// Field 2, a varint int64; 0 means unset.
    /// </summary>
    private long requestId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long RequestId {
      get { return requestId_; }
      set {
        requestId_ = value;
      }
    }

    /// <summary>Field number for the "account" field.</summary>
    public const int AccountFieldNumber = 3;
    /// <summary>
    /// Field 3, a varint int32.
    /// </summary>
    private int account_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Account {
      get { return account_; }
      set {
        account_ = value;
      }
    }

    /// <summary>Field number for the "clientId" field.</summary>
    public const int ClientIdFieldNumber = 4;
    /// <summary>
    /// Field 4, a varint int32.
    /// </summary>
    private int clientId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ClientId {
      get { return clientId_; }
      set {
        clientId_ = value;
      }
    }

    /// <summary>Field number for the "operationType" field.</summary>
    public const int OperationTypeFieldNumber = 5;
    /// <summary>
    /// Field 5; UnknownStrategyOperationType is the unset value, so it is never written or merged.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.StrategyOperationType operationType_ = global::com.cytatix.jalratra.common.netcomm.proto.StrategyOperationType.UnknownStrategyOperationType;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.StrategyOperationType OperationType {
      get { return operationType_; }
      set {
        operationType_ = value;
      }
    }

    /// <summary>Field number for the "templateId" field.</summary>
    public const int TemplateIdFieldNumber = 6;
    /// <summary>
    /// Field 6, a varint int64.
    /// </summary>
    private long templateId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long TemplateId {
      get { return templateId_; }
      set {
        templateId_ = value;
      }
    }

    /// <summary>Field number for the "template" field.</summary>
    public const int TemplateFieldNumber = 7;
    /// <summary>
    /// A message-typed field where null means absent. Unlike the scalars, it has explicit presence:
    /// an empty but non-null StrategyTemplate is still written as field 7 with length 0. The setter
    /// accepts null, which clears the field.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.StrategyTemplate template_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.StrategyTemplate Template {
      get { return template_; }
      set {
        template_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as StrategyTemplateRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(StrategyTemplateRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (SessionToken != other.SessionToken) return false;
      if (RequestId != other.RequestId) return false;
      if (Account != other.Account) return false;
      if (ClientId != other.ClientId) return false;
      if (OperationType != other.OperationType) return false;
      if (TemplateId != other.TemplateId) return false;
      // object.Equals treats two nulls as equal and one null as unequal, and otherwise defers to
      // StrategyTemplate's own Equals.
      if (!object.Equals(Template, other.Template)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
      if (RequestId != 0L) hash ^= RequestId.GetHashCode();
      if (Account != 0) hash ^= Account.GetHashCode();
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (OperationType != global::com.cytatix.jalratra.common.netcomm.proto.StrategyOperationType.UnknownStrategyOperationType) hash ^= OperationType.GetHashCode();
      if (TemplateId != 0L) hash ^= TemplateId.GetHashCode();
      // The template joins the hash only when present, mirroring the null check in WriteTo.
      if (template_ != null) hash ^= Template.GetHashCode();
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
    /// Fields 1 to 6 use varint tags 8, 16, 24, 32, 40 and 48 (n&lt;&lt;3 | 0). The template uses
    /// 58 = 7&lt;&lt;3 | 2, a length-delimited entry. Each field is written only when it is
    /// non-default or present.
    /// </summary>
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
      if (Account != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Account);
      }
      if (ClientId != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(ClientId);
      }
      if (OperationType != global::com.cytatix.jalratra.common.netcomm.proto.StrategyOperationType.UnknownStrategyOperationType) {
        output.WriteRawTag(40);
        output.WriteEnum((int) OperationType);
      }
      if (TemplateId != 0L) {
        output.WriteRawTag(48);
        output.WriteInt64(TemplateId);
      }
      if (template_ != null) {
        output.WriteRawTag(58);
        // Writes the template's byte length and then its body, so the template's CalculateSize
        // must agree with its WriteTo.
        output.WriteMessage(Template);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Mirrors WriteTo field by field. Example: SessionToken = 5 and RequestId = 1000 with all
      // else unset gives (1 + 1) + (1 + 2) = 5 bytes, since 1000 needs a two-byte varint.
      int size = 0;
      if (SessionToken != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SessionToken);
      }
      if (RequestId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RequestId);
      }
      if (Account != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
      }
      if (ClientId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ClientId);
      }
      if (OperationType != global::com.cytatix.jalratra.common.netcomm.proto.StrategyOperationType.UnknownStrategyOperationType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) OperationType);
      }
      if (TemplateId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(TemplateId);
      }
      if (template_ != null) {
        // ComputeMessageSize covers the length prefix plus the nested body; the 1 is the tag byte.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Template);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(StrategyTemplateRequest other) {
      if (other == null) {
        return;
      }
      if (other.SessionToken != 0) {
        SessionToken = other.SessionToken;
      }
      if (other.RequestId != 0L) {
        RequestId = other.RequestId;
      }
      if (other.Account != 0) {
        Account = other.Account;
      }
      if (other.ClientId != 0) {
        ClientId = other.ClientId;
      }
      if (other.OperationType != global::com.cytatix.jalratra.common.netcomm.proto.StrategyOperationType.UnknownStrategyOperationType) {
        OperationType = other.OperationType;
      }
      if (other.TemplateId != 0L) {
        TemplateId = other.TemplateId;
      }
      if (other.template_ != null) {
        // An empty template is created first, so a request with no template ends up holding the
        // fields merged from other's template.
        if (template_ == null) {
          template_ = new global::com.cytatix.jalratra.common.netcomm.proto.StrategyTemplate();
        }
        Template.MergeFrom(other.Template);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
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
            RequestId = input.ReadInt64();
            break;
          }
          case 24: {
            Account = input.ReadInt32();
            break;
          }
          case 32: {
            ClientId = input.ReadInt32();
            break;
          }
          case 40: {
            // The number read is cast straight into the enum's backing field, so values without a
            // named member are kept as they are.
            operationType_ = (global::com.cytatix.jalratra.common.netcomm.proto.StrategyOperationType) input.ReadEnum();
            break;
          }
          case 48: {
            TemplateId = input.ReadInt64();
            break;
          }
          case 58: {
            // If field 7 appears more than once, later occurrences merge into the template already
            // read instead of replacing it.
            if (template_ == null) {
              template_ = new global::com.cytatix.jalratra.common.netcomm.proto.StrategyTemplate();
            }
            input.ReadMessage(template_);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
