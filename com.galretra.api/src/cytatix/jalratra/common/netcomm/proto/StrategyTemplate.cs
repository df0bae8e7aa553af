/*
 * Carries one strategy template (session, client and account numbers, template id and name,
 * several long-valued dates, supplier, capital amount, status, a list of legs, a remark, a
 * strategy type and an optional nested execution message) and converts it to and from the protobuf
 * binary format. Values arrive through the property setters, the copy constructor or either
 * MergeFrom overload. WriteTo and CalculateSize go through the fields in the same field-number
 * order and skip any scalar still at 0 or an empty string, so default values add no bytes. Tags
 * the reader does not recognize are kept in _unknownFields and written back after the known
 * fields, so they survive a read and write cycle.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {

  /// <summary>
  ///strategy task
  /// </summary>
  public sealed class StrategyTemplate : pb::IMessage<StrategyTemplate> {
    /// <summary>
    /// The factory gives the parser a fresh empty instance, which is then filled through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<StrategyTemplate> _parser = new pb::MessageParser<StrategyTemplate>(() => new StrategyTemplate());
    /// <summary>
    /// Stays null until an unrecognized tag is read or another message's unknown fields are merged
    /// in, so every use below checks for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<StrategyTemplate> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 binds this class to the first message type that StrategyReflection describes, so
      // that order must match this class.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.StrategyReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Routes the non-generic interface to the same static descriptor, so both views report one
      // type.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StrategyTemplate() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StrategyTemplate(StrategyTemplate other) : this() {
      // Ints, longs, doubles and enums copy by value, and strings are immutable, so plain
      // assignment cannot tie the copy to the source.
      sessionToken_ = other.sessionToken_;
      clientId_ = other.clientId_;
      account_ = other.account_;
      templateId_ = other.templateId_;
      templateName_ = other.templateName_;
      createDate_ = other.createDate_;
      strategySupplier_ = other.strategySupplier_;
      effectiveDate_ = other.effectiveDate_;
      expireDate_ = other.expireDate_;
      capitalAmount_ = other.capitalAmount_;
      status_ = other.status_;
      // The list is cloned rather than shared, so adding or removing legs on the copy leaves the
      // source list unchanged; the readonly field may be assigned here because this is a
      // constructor.
      legs_ = other.legs_.Clone();
      remark_ = other.remark_;
      strategyType_ = other.strategyType_;
      // An absent execution stays absent, and a present one is cloned so later changes to either
      // object do not reach the other.
      strategyExecution_ = other.strategyExecution_ != null ? other.strategyExecution_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StrategyTemplate Clone() {
      // Routes through the copy constructor, so it clones the same way, including unknown fields.
      return new StrategyTemplate(this);
    }

    /// <summary>Field number for the "session_token" field.</summary>
    public const int SessionTokenFieldNumber = 1;
    /// <summary>
    /// Field 1; its default of 0 is never written, so a reader cannot tell an explicit 0 from an
    /// absent field.
    /// </summary>
    private int sessionToken_;
    /// <summary>
    ///correlation to user/account/client easier proc
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SessionToken {
      get { return sessionToken_; }
      set {
        sessionToken_ = value;
      }
    }

    /// <summary>Field number for the "client_id" field.</summary>
    public const int ClientIdFieldNumber = 2;
    private int clientId_;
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
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Account {
      get { return account_; }
      set {
        account_ = value;
      }
    }

    /// <summary>Field number for the "template_id" field.</summary>
    public const int TemplateIdFieldNumber = 4;
    private long templateId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long TemplateId {
      get { return templateId_; }
      set {
        templateId_ = value;
      }
    }

    /// <summary>Field number for the "template_name" field.</summary>
    public const int TemplateNameFieldNumber = 5;
    /// <summary>
    /// Starts as an empty string rather than null, because WriteTo, CalculateSize and GetHashCode
    /// read Length without a null check.
    /// </summary>
    private string templateName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string TemplateName {
      get { return templateName_; }
      set {
        // A null value throws here, which keeps the non-null rule the serializers rely on.
        templateName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "create_date" field.</summary>
    public const int CreateDateFieldNumber = 6;
    private long createDate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long CreateDate {
      get { return createDate_; }
      set {
        createDate_ = value;
      }
    }

    /// <summary>Field number for the "strategy_supplier" field.</summary>
    public const int StrategySupplierFieldNumber = 7;
    /// <summary>
    /// WriteTo, CalculateSize, MergeFrom and GetHashCode treat the field as unset only when its
    /// numeric value is 0.
    /// </summary>
    private StrategySupplier strategySupplier_ = global::com.cytatix.jalratra.common.netcomm.proto.StrategySupplier.UnknownStrategySupplier;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StrategySupplier StrategySupplier {
      get { return strategySupplier_; }
      set {
        strategySupplier_ = value;
      }
    }

    /// <summary>Field number for the "effective_date" field.</summary>
    public const int EffectiveDateFieldNumber = 8;
    private long effectiveDate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long EffectiveDate {
      get { return effectiveDate_; }
      set {
        effectiveDate_ = value;
      }
    }

    /// <summary>Field number for the "expire_date" field.</summary>
    public const int ExpireDateFieldNumber = 9;
    private long expireDate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long ExpireDate {
      get { return expireDate_; }
      set {
        expireDate_ = value;
      }
    }

    /// <summary>Field number for the "capital_amount" field.</summary>
    public const int CapitalAmountFieldNumber = 10;
    /// <summary>
    /// Written as a fixed 8-byte double under tag 81 (field 10 times 8, plus wire type 1), which is
    /// why CalculateSize adds a flat 1 + 8.
    /// </summary>
    private double capitalAmount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double CapitalAmount {
      get { return capitalAmount_; }
      set {
        capitalAmount_ = value;
      }
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 11;
    private StrategyStatusType status_ = global::com.cytatix.jalratra.common.netcomm.proto.StrategyStatusType.UnknownStrategyStatusType;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StrategyStatusType Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "legs" field.</summary>
    public const int LegsFieldNumber = 12;
    /// <summary>
    /// Tag 98 is field 12 times 8 plus wire type 2, length-delimited, so every leg is written as
    /// its own tagged, length-prefixed record.
    /// </summary>
    private static readonly pb::FieldCodec<global::com.cytatix.jalratra.common.netcomm.proto.StrategyTemplateLeg> _repeated_legs_codec
        = pb::FieldCodec.ForMessage(98, global::com.cytatix.jalratra.common.netcomm.proto.StrategyTemplateLeg.Parser);
    /// <summary>
    /// Readonly and exposed without a setter: callers change the contents but never swap the list,
    /// and an empty list writes nothing.
    /// </summary>
    private readonly pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.StrategyTemplateLeg> legs_ = new pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.StrategyTemplateLeg>();
    /// <summary>
    /// strategy leg
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.StrategyTemplateLeg> Legs {
      get { return legs_; }
    }

    /// <summary>Field number for the "remark" field.</summary>
    public const int RemarkFieldNumber = 13;
    private string remark_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Remark {
      get { return remark_; }
      set {
        remark_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "strategy_type" field.</summary>
    public const int StrategyTypeFieldNumber = 14;
    private StrategyType strategyType_ = global::com.cytatix.jalratra.common.netcomm.proto.StrategyType.UnknownArbitrageStrategy;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StrategyType StrategyType {
      get { return strategyType_; }
      set {
        strategyType_ = value;
      }
    }

    /// <summary>Field number for the "strategy_execution" field.</summary>
    public const int StrategyExecutionFieldNumber = 15;
    /// <summary>
    /// Unlike the scalars, presence is tracked by reference: null means the field is absent and is
    /// not written.
    /// </summary>
    private StrategyExecution strategyExecution_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StrategyExecution StrategyExecution {
      get { return strategyExecution_; }
      set {
        strategyExecution_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as StrategyTemplate);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(StrategyTemplate other) {
      // The null check and the same-reference shortcut come first, so the field-by-field
      // comparison runs only for two distinct instances.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (SessionToken != other.SessionToken) return false;
      if (ClientId != other.ClientId) return false;
      if (Account != other.Account) return false;
      if (TemplateId != other.TemplateId) return false;
      if (TemplateName != other.TemplateName) return false;
      if (CreateDate != other.CreateDate) return false;
      if (StrategySupplier != other.StrategySupplier) return false;
      if (EffectiveDate != other.EffectiveDate) return false;
      if (ExpireDate != other.ExpireDate) return false;
      // A bitwise comparison makes NaN equal to NaN with the same bits and makes 0.0 unequal to
      // -0.0, unlike the == operator.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(CapitalAmount, other.CapitalAmount)) return false;
      if (Status != other.Status) return false;
      // Compares the legs one by one in order, so the same legs in another order make the messages
      // unequal.
      if(!legs_.Equals(other.legs_)) return false;
      if (Remark != other.Remark) return false;
      if (StrategyType != other.StrategyType) return false;
      // object.Equals treats two nulls as equal and null against a message as unequal before it
      // calls the nested Equals.
      if (!object.Equals(StrategyExecution, other.StrategyExecution)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Each non-default field XORs its hash into a seed of 1, so fields left at their defaults
      // add nothing.
      int hash = 1;
      if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (Account != 0) hash ^= Account.GetHashCode();
      if (TemplateId != 0L) hash ^= TemplateId.GetHashCode();
      if (TemplateName.Length != 0) hash ^= TemplateName.GetHashCode();
      if (CreateDate != 0L) hash ^= CreateDate.GetHashCode();
      if (StrategySupplier != 0) hash ^= StrategySupplier.GetHashCode();
      if (EffectiveDate != 0L) hash ^= EffectiveDate.GetHashCode();
      if (ExpireDate != 0L) hash ^= ExpireDate.GetHashCode();
      if (CapitalAmount != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(CapitalAmount);
      if (Status != 0) hash ^= Status.GetHashCode();
      hash ^= legs_.GetHashCode();
      if (Remark.Length != 0) hash ^= Remark.GetHashCode();
      if (StrategyType != 0) hash ^= StrategyType.GetHashCode();
      // Tests the backing field, then hashes through the property, which returns the same object.
      if (strategyExecution_ != null) hash ^= StrategyExecution.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces a JSON-style text form for logs and debugging, not for the wire.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each raw tag is the field number times 8 plus the wire type: 8 is field 1 as a varint and
      // 42 is field 5 (40 + 2) as a length-delimited string.
      if (SessionToken != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(SessionToken);
      }
      if (ClientId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(ClientId);
      }
      if (Account != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Account);
      }
      if (TemplateId != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(TemplateId);
      }
      if (TemplateName.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(TemplateName);
      }
      if (CreateDate != 0L) {
        output.WriteRawTag(48);
        output.WriteInt64(CreateDate);
      }
      if (StrategySupplier != 0) {
        output.WriteRawTag(56);
        output.WriteEnum((int) StrategySupplier);
      }
      if (EffectiveDate != 0L) {
        output.WriteRawTag(64);
        output.WriteInt64(EffectiveDate);
      }
      if (ExpireDate != 0L) {
        output.WriteRawTag(72);
        output.WriteInt64(ExpireDate);
      }
      // -0.0 compares equal to 0D, so a negative zero is skipped and reads back as +0.0.
      if (CapitalAmount != 0D) {
        output.WriteRawTag(81);
        output.WriteDouble(CapitalAmount);
      }
      if (Status != 0) {
        output.WriteRawTag(88);
        output.WriteEnum((int) Status);
      }
      // Writes nothing for an empty list; otherwise each leg gets its own tag 98 and length
      // prefix.
      legs_.WriteTo(output, _repeated_legs_codec);
      if (Remark.Length != 0) {
        output.WriteRawTag(106);
        output.WriteString(Remark);
      }
      if (StrategyType != 0) {
        output.WriteRawTag(112);
        output.WriteEnum((int) StrategyType);
      }
      if (strategyExecution_ != null) {
        output.WriteRawTag(122);
        output.WriteMessage(StrategyExecution);
      }
      // Unknown fields are appended after all known fields, whatever positions they held in the
      // input.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must test exactly the same conditions as WriteTo, because an outer message uses this size
      // as the length prefix of the nested bytes.
      int size = 0;
      if (SessionToken != 0) {
        // The leading 1 counts the tag byte, since every tag here is below 128 and fits in one
        // varint byte; a SessionToken of 300 needs a 2-byte varint, 3 bytes in all, and a negative
        // int32 takes 10.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SessionToken);
      }
      if (ClientId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ClientId);
      }
      if (Account != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
      }
      if (TemplateId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(TemplateId);
      }
      if (TemplateName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(TemplateName);
      }
      if (CreateDate != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(CreateDate);
      }
      if (StrategySupplier != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) StrategySupplier);
      }
      if (EffectiveDate != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(EffectiveDate);
      }
      if (ExpireDate != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ExpireDate);
      }
      if (CapitalAmount != 0D) {
        size += 1 + 8;
      }
      if (Status != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      // Covers the tag and the length prefix of every leg, and is 0 for an empty list.
      size += legs_.CalculateSize(_repeated_legs_codec);
      if (Remark.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Remark);
      }
      if (StrategyType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) StrategyType);
      }
      if (strategyExecution_ != null) {
        // ComputeMessageSize includes the nested message's length prefix as well as its body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(StrategyExecution);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(StrategyTemplate other) {
      // A null source makes the merge a no-op rather than an error.
      if (other == null) {
        return;
      }
      // Only non-default values are copied, so a merge can overwrite a field but never reset it to
      // 0 or an empty string.
      if (other.SessionToken != 0) {
        SessionToken = other.SessionToken;
      }
      if (other.ClientId != 0) {
        ClientId = other.ClientId;
      }
      if (other.Account != 0) {
        Account = other.Account;
      }
      if (other.TemplateId != 0L) {
        TemplateId = other.TemplateId;
      }
      if (other.TemplateName.Length != 0) {
        TemplateName = other.TemplateName;
      }
      if (other.CreateDate != 0L) {
        CreateDate = other.CreateDate;
      }
      if (other.StrategySupplier != 0) {
        StrategySupplier = other.StrategySupplier;
      }
      if (other.EffectiveDate != 0L) {
        EffectiveDate = other.EffectiveDate;
      }
      if (other.ExpireDate != 0L) {
        ExpireDate = other.ExpireDate;
      }
      if (other.CapitalAmount != 0D) {
        CapitalAmount = other.CapitalAmount;
      }
      if (other.Status != 0) {
        Status = other.Status;
      }
      // Appends rather than replaces, so merging the same source twice duplicates its legs.
      legs_.Add(other.legs_);
      if (other.Remark.Length != 0) {
        Remark = other.Remark;
      }
      if (other.StrategyType != 0) {
        StrategyType = other.StrategyType;
      }
      // A present nested message is merged field by field into this one, and an empty instance is
      // created first when none exists yet.
      if (other.strategyExecution_ != null) {
        if (strategyExecution_ == null) {
          strategyExecution_ = new global::com.cytatix.jalratra.common.netcomm.proto.StrategyExecution();
        }
        StrategyExecution.MergeFrom(other.StrategyExecution);
      }
      // Combines both unknown-field sets, and the result stays null when both sides are null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; any other value is
      // dispatched below.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not listed, including a known field sent with an unexpected wire type, is
            // stored rather than dropped so WriteTo can write it back.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // When a field appears more than once in the input, each later value overwrites the
            // earlier one.
            SessionToken = input.ReadInt32();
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
            TemplateId = input.ReadInt64();
            break;
          }
          case 42: {
            TemplateName = input.ReadString();
            break;
          }
          case 48: {
            CreateDate = input.ReadInt64();
            break;
          }
          case 56: {
            // Writes the backing field and casts the raw number, so enum values this code does not
            // name are kept as numbers rather than rejected.
            strategySupplier_ = (global::com.cytatix.jalratra.common.netcomm.proto.StrategySupplier) input.ReadEnum();
            break;
          }
          case 64: {
            EffectiveDate = input.ReadInt64();
            break;
          }
          case 72: {
            ExpireDate = input.ReadInt64();
            break;
          }
          case 81: {
            // Tag 81 matches WriteTo, so the 8 bytes are read as a double.
            CapitalAmount = input.ReadDouble();
            break;
          }
          case 88: {
            status_ = (global::com.cytatix.jalratra.common.netcomm.proto.StrategyStatusType) input.ReadEnum();
            break;
          }
          case 98: {
            // Each occurrence of tag 98 adds one leg to the end, so legs spread across the input
            // are collected in arrival order.
            legs_.AddEntriesFrom(input, _repeated_legs_codec);
            break;
          }
          case 106: {
            // Goes through the setter; ReadString does not return null, so the non-null rule on
            // Remark holds.
            Remark = input.ReadString();
            break;
          }
          case 112: {
            strategyType_ = (global::com.cytatix.jalratra.common.netcomm.proto.StrategyType) input.ReadEnum();
            break;
          }
          case 122: {
            // An existing execution is reused rather than replaced, so repeated occurrences of
            // field 15 merge into one message.
            if (strategyExecution_ == null) {
              strategyExecution_ = new global::com.cytatix.jalratra.common.netcomm.proto.StrategyExecution();
            }
            // ReadMessage reads the length prefix and parses only that many bytes into the
            // existing instance.
            input.ReadMessage(strategyExecution_);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
