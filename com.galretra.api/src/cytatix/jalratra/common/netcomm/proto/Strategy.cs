/*
 * Defines two Protocol Buffers message types: a report on a strategy template operation, and a
 * request carrying a strategy instruction. Each one writes itself in ascending field order with
 * WriteTo and sizes itself with CalculateSize, and those two methods must stay in step. Parsing
 * goes through the static Parser, which creates an empty instance and fills it with
 * MergeFrom(CodedInputStream). Any field left at its default (zero, false, empty text, the Unknown
 * enum value or a null sub-message) is left out of writing, sizing, hashing and merging. Tags the
 * code does not recognise are kept in _unknownFields so they are written back out unchanged.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {

  /// <summary>
  /// Both the report and the request carry a request id, an account, a client id and an operation
  /// type, but under different field numbers, so the bytes of one message cannot be read as the
  /// other.
  /// </summary>
  public sealed class StrategyTemplateReport : pb::IMessage<StrategyTemplateReport> {
    /// <summary>
    /// The shared parser's factory creates an empty report, and the parser's parse calls then fill
    /// it through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<StrategyTemplateReport> _parser = new pb::MessageParser<StrategyTemplateReport>(() => new StrategyTemplateReport());
    /// <summary>
    /// Stays null until a tag outside fields 1 to 8 is read or merged in; WriteTo, CalculateSize,
    /// Equals and GetHashCode all treat null as "no unknown fields".
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>
    /// Each tag byte is (field number &lt;&lt; 3) | wire type; for example, field 1 as a varint
    /// gives tag 8, which is the case label MergeFrom matches.
    /// </summary>
    public const int RequestIdFieldNumber = 1;
    private long requestId_;

    public const int AccountFieldNumber = 2;
    private int account_;

    public const int ClientIdFieldNumber = 3;
    private int clientId_;

    public const int OperationTypeFieldNumber = 4;
    /// <summary>
    /// The Unknown member is this field's default, so a report whose operation type was never set
    /// sends no bytes for it.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.StrategyOperationType operationType_ = global::com.cytatix.jalratra.common.netcomm.proto.StrategyOperationType.UnknownStrategyOperationType;

    public const int TemplateIdFieldNumber = 5;
    private long templateId_;

    public const int TemplateFieldNumber = 6;
    /// <summary>
    /// Null means the template is absent; it is not the same as an empty template, which would
    /// still be written as tag 50 with length 0.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.StrategyTemplate template_;

    public const int IsSuccessFieldNumber = 7;
    private bool isSuccess_;

    public const int TextFieldNumber = 8;
    /// <summary>
    /// Starts empty rather than null, so Text.Length can be read anywhere without a null check.
    /// </summary>
    private string text_ = "";

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<StrategyTemplateReport> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Picks this type by its position in the reflection descriptor's message list; the index has
      // to match where the message is declared in the schema.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.StrategyReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StrategyTemplateReport() {
    }

    /// <summary>
    /// Scalars and the string are copied directly, but the nested template and the unknown fields
    /// are copied deeply, so changing the copy's template does not change the source.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StrategyTemplateReport(StrategyTemplateReport other) : this() {
      requestId_ = other.requestId_;
      account_ = other.account_;
      clientId_ = other.clientId_;
      operationType_ = other.operationType_;
      templateId_ = other.templateId_;
      // Uses Clone on the nested message instead of sharing the reference; a null template stays
      // null.
      Template = other.template_ != null ? other.Template.Clone() : null;
      isSuccess_ = other.isSuccess_;
      text_ = other.text_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StrategyTemplateReport Clone() {
      return new StrategyTemplateReport(this);
    }

    /// <summary>Field number for the "request_id" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long RequestId {
      get { return requestId_; }
      set {
        requestId_ = value;
      }
    }

    /// <summary>Field number for the "account" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Account {
      get { return account_; }
      set {
        account_ = value;
      }
    }

    /// <summary>Field number for the "client_id" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ClientId {
      get { return clientId_; }
      set {
        clientId_ = value;
      }
    }

    /// <summary>Field number for the "operation_type" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.StrategyOperationType OperationType {
      get { return operationType_; }
      set {
        operationType_ = value;
      }
    }

    /// <summary>Field number for the "template_id" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long TemplateId {
      get { return templateId_; }
      set {
        templateId_ = value;
      }
    }

    /// <summary>Field number for the "template" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.StrategyTemplate Template {
      get { return template_; }
      set {
        template_ = value;
      }
    }

    /// <summary>Field number for the "is_success" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsSuccess {
      get { return isSuccess_; }
      set {
        isSuccess_ = value;
      }
    }

    /// <summary>Field number for the "text" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Text {
      get { return text_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, which keeps Text non-null for the
        // Length checks in WriteTo, CalculateSize, GetHashCode and MergeFrom.
        text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as StrategyTemplateReport);
    }

    /// <summary>
    /// Compares every field in value terms, including the nested template and the unknown fields;
    /// two reports that hold the same data are equal even when they are different objects.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(StrategyTemplateReport other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (RequestId != other.RequestId) return false;
      if (Account != other.Account) return false;
      if (ClientId != other.ClientId) return false;
      if (OperationType != other.OperationType) return false;
      if (TemplateId != other.TemplateId) return false;
      // object.Equals treats two null templates as equal and a null against a non-null template as
      // unequal, then falls through to StrategyTemplate's own Equals.
      if (!object.Equals(Template, other.Template)) return false;
      if (IsSuccess != other.IsSuccess) return false;
      if (Text != other.Text) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Starts from 1 and XORs in only the fields that differ from their defaults, so a report with
    /// everything at default hashes to 1 and stays consistent with Equals.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (RequestId != 0L) hash ^= RequestId.GetHashCode();
      if (Account != 0) hash ^= Account.GetHashCode();
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (OperationType != global::com.cytatix.jalratra.common.netcomm.proto.StrategyOperationType.UnknownStrategyOperationType) hash ^= OperationType.GetHashCode();
      if (TemplateId != 0L) hash ^= TemplateId.GetHashCode();
      if (template_ != null) hash ^= Template.GetHashCode();
      if (IsSuccess != false) hash ^= IsSuccess.GetHashCode();
      if (Text.Length != 0) hash ^= Text.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Gives a JSON rendering for logs and debugging; it is not the wire format.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes fields in ascending field-number order and puts the unknown fields last; a
    /// CodedOutputStream sized with CalculateSize must receive exactly these bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (RequestId != 0L) {
        // Tag 8 is field 1 with wire type 0 (varint), and the value follows it as a varint.
        output.WriteRawTag(8);
        output.WriteInt64(RequestId);
      }
      if (Account != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Account);
      }
      if (ClientId != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(ClientId);
      }
      if (OperationType != global::com.cytatix.jalratra.common.netcomm.proto.StrategyOperationType.UnknownStrategyOperationType) {
        output.WriteRawTag(32);
        // Writes the enum's numeric value, so values without a named member still round-trip.
        output.WriteEnum((int) OperationType);
      }
      if (TemplateId != 0L) {
        output.WriteRawTag(40);
        output.WriteInt64(TemplateId);
      }
      if (template_ != null) {
        // Tag 50 is (6 << 3) | 2, a length-delimited field; WriteMessage writes the template's
        // size before its bytes.
        output.WriteRawTag(50);
        output.WriteMessage(Template);
      }
      if (IsSuccess != false) {
        output.WriteRawTag(56);
        output.WriteBool(IsSuccess);
      }
      if (Text.Length != 0) {
        // Tag 66 is (8 << 3) | 2; WriteString writes the UTF-8 byte length and then the bytes.
        output.WriteRawTag(66);
        output.WriteString(Text);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Adds one byte per present field, because every tag below field 16 fits in one varint byte,
    /// and then the encoded value's size; it must count exactly the fields that WriteTo writes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (RequestId != 0L) {
        // Example: RequestId 300 encodes as a two-byte varint, so this field adds 1 + 2 = 3 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RequestId);
      }
      if (Account != 0) {
        // A negative int32 is sign-extended to a ten-byte varint, so Account = -1 adds 1 + 10 = 11
        // bytes.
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
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Template);
      }
      if (IsSuccess != false) {
        // One tag byte plus one byte for the encoded true; false is never counted because it is
        // never written.
        size += 1 + 1;
      }
      if (Text.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Text);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Copies only the fields of other that are not at their defaults, so merging cannot reset a
    /// field to zero, false or empty text; a null other leaves this report unchanged.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(StrategyTemplateReport other) {
      if (other == null) {
        return;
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
        // Creates an empty template before merging, so that fields already present are combined
        // with the incoming ones instead of being replaced by them.
        if (template_ == null) {
          template_ = new global::com.cytatix.jalratra.common.netcomm.proto.StrategyTemplate();
        }
        Template.MergeFrom(other.Template);
      }
      if (other.IsSuccess != false) {
        IsSuccess = other.IsSuccess;
      }
      if (other.Text.Length != 0) {
        Text = other.Text;
      }
      // Adds other's unknown fields to the ones already held here, creating the set if this report
      // had none.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Reads tag/value pairs until ReadTag returns 0 at the end of the input or of the current
    /// length limit; a scalar that occurs twice keeps its last value.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any unrecognised tag, including a known field sent with an unexpected wire type, is
            // stored with its value instead of being dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            RequestId = input.ReadInt64();
            break;
          }
          case 16: {
            Account = input.ReadInt32();
            break;
          }
          case 24: {
            ClientId = input.ReadInt32();
            break;
          }
          case 32: {
            // Assigns the backing field directly; an unrecognised number becomes an unnamed enum
            // value instead of causing an error.
            operationType_ = (global::com.cytatix.jalratra.common.netcomm.proto.StrategyOperationType) input.ReadEnum();
            break;
          }
          case 40: {
            TemplateId = input.ReadInt64();
            break;
          }
          case 50: {
            // A repeated template tag merges into the template already read, instead of replacing
            // it.
            if (template_ == null) {
              template_ = new global::com.cytatix.jalratra.common.netcomm.proto.StrategyTemplate();
            }
            input.ReadMessage(template_);
            break;
          }
          case 56: {
            IsSuccess = input.ReadBool();
            break;
          }
          case 66: {
            Text = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// *
  /// Instruction request.
  /// </summary>
  public sealed class StrategyInstructionRequest : pb::IMessage<StrategyInstructionRequest> {
    /// <summary>
    /// The instruction request has the same message structure as the report, with a session token
    /// as field 1, which moves the shared fields up by one number, and the nested instruction as
    /// field 7.
    /// </summary>
    private static readonly pb::MessageParser<StrategyInstructionRequest> _parser = new pb::MessageParser<StrategyInstructionRequest>(() => new StrategyInstructionRequest());
    /// <summary>
    /// Null until an unrecognised tag is read or merged; the null checks elsewhere rely on that.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    public const int SessionTokenFieldNumber = 1;
    private int sessionToken_;

    public const int RequestIdFieldNumber = 2;
    private long requestId_;

    public const int AccountFieldNumber = 3;
    private int account_;

    public const int ClientIdFieldNumber = 4;
    private int clientId_;

    public const int OperationTypeFieldNumber = 5;
    private global::com.cytatix.jalratra.common.netcomm.proto.StrategyOperationType operationType_ = global::com.cytatix.jalratra.common.netcomm.proto.StrategyOperationType.UnknownStrategyOperationType;

    public const int StrategyIdFieldNumber = 6;
    private long strategyId_;

    public const int InstructionFieldNumber = 7;
    /// <summary>
    /// Null means no instruction was sent; MergeFrom creates it only when tag 58 or a non-null
    /// source instruction appears.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.StrategyInstruction instruction_;

    /// <summary>
    /// *
    /// Instruction request.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<StrategyInstructionRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 4 in the same descriptor's message list; it must match where this message is
      // declared.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.StrategyReflection.Descriptor.MessageTypes[4]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StrategyInstructionRequest() {
    }

    /// <summary>
    /// Copies like the report's copy constructor: scalars directly, the instruction through Clone,
    /// and the unknown fields through UnknownFieldSet.Clone.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StrategyInstructionRequest(StrategyInstructionRequest other) : this() {
      sessionToken_ = other.sessionToken_;
      requestId_ = other.requestId_;
      account_ = other.account_;
      clientId_ = other.clientId_;
      operationType_ = other.operationType_;
      strategyId_ = other.strategyId_;
      // A deep copy, so the clone and the source never share one instruction object.
      Instruction = other.instruction_ != null ? other.Instruction.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StrategyInstructionRequest Clone() {
      return new StrategyInstructionRequest(this);
    }

    /// <summary>Field number for the "session_token" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SessionToken {
      get { return sessionToken_; }
      set {
        sessionToken_ = value;
      }
    }

    /// <summary>Field number for the "request_id" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long RequestId {
      get { return requestId_; }
      set {
        requestId_ = value;
      }
    }

    /// <summary>Field number for the "account" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Account {
      get { return account_; }
      set {
        account_ = value;
      }
    }

    /// <summary>Field number for the "client_id" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ClientId {
      get { return clientId_; }
      set {
        clientId_ = value;
      }
    }

    /// <summary>Field number for the "operation_type" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.StrategyOperationType OperationType {
      get { return operationType_; }
      set {
        operationType_ = value;
      }
    }

    /// <summary>Field number for the "strategy_id" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long StrategyId {
      get { return strategyId_; }
      set {
        strategyId_ = value;
      }
    }

    /// <summary>Field number for the "instruction" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.StrategyInstruction Instruction {
      get { return instruction_; }
      set {
        instruction_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as StrategyInstructionRequest);
    }

    /// <summary>
    /// A message-by-message comparison in value terms; the instruction is compared with
    /// object.Equals, so two null instructions count as equal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(StrategyInstructionRequest other) {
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
      if (StrategyId != other.StrategyId) return false;
      if (!object.Equals(Instruction, other.Instruction)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// XORs only the non-default fields into a starting value of 1, so messages that are equal
    /// under Equals hash alike.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
      if (RequestId != 0L) hash ^= RequestId.GetHashCode();
      if (Account != 0) hash ^= Account.GetHashCode();
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (OperationType != global::com.cytatix.jalratra.common.netcomm.proto.StrategyOperationType.UnknownStrategyOperationType) hash ^= OperationType.GetHashCode();
      if (StrategyId != 0L) hash ^= StrategyId.GetHashCode();
      if (instruction_ != null) hash ^= Instruction.GetHashCode();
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
    /// The field numbers differ from the report's: SessionToken takes tag 8 and RequestId takes tag
    /// 16, (2 &lt;&lt; 3) | 0.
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
      if (StrategyId != 0L) {
        output.WriteRawTag(48);
        output.WriteInt64(StrategyId);
      }
      if (instruction_ != null) {
        // Tag 58 is (7 << 3) | 2, a length-delimited nested message.
        output.WriteRawTag(58);
        output.WriteMessage(Instruction);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Mirrors WriteTo field by field; for example, a SessionToken of 5 adds 1 + 1 = 2 bytes, and a
    /// StrategyId of 0 adds nothing.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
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
      if (StrategyId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(StrategyId);
      }
      if (instruction_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Instruction);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Overwrites only with other's non-default values and merges the nested instruction
    /// recursively; passing null changes nothing.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(StrategyInstructionRequest other) {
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
      if (other.StrategyId != 0L) {
        StrategyId = other.StrategyId;
      }
      if (other.instruction_ != null) {
        // The target instruction is created empty first, so the recursive merge keeps any fields
        // it already had.
        if (instruction_ == null) {
          instruction_ = new global::com.cytatix.jalratra.common.netcomm.proto.StrategyInstruction();
        }
        Instruction.MergeFrom(other.Instruction);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Stops when ReadTag returns 0; tags outside 8 to 58 on this list go to the unknown field set
    /// and are written back out by WriteTo.
    /// </summary>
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
            // Stored without a check against the named enum members, so a newer sender's value is
            // kept as a number.
            operationType_ = (global::com.cytatix.jalratra.common.netcomm.proto.StrategyOperationType) input.ReadEnum();
            break;
          }
          case 48: {
            StrategyId = input.ReadInt64();
            break;
          }
          case 58: {
            // Reuses an existing instruction, so that several tag-58 chunks merge into a single
            // instruction.
            if (instruction_ == null) {
              instruction_ = new global::com.cytatix.jalratra.common.netcomm.proto.StrategyInstruction();
            }
            input.ReadMessage(instruction_);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
