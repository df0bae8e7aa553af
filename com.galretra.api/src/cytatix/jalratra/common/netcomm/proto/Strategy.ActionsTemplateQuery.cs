/*
 * Carries three protobuf messages for the strategy protocol: a request to act on a strategy or one
 * of its legs, the reject returned for that request, and a request for the strategy templates.
 * Each class is filled by its static parser, which builds an empty instance and calls
 * MergeFrom(CodedInputStream) to read tags until the input ends, and is written by WriteTo, whose
 * byte count CalculateSize must predict exactly. Any field holding its default (zero, false, the
 * unknown enum member or an empty string) is left off the wire, so an absent field and a default
 * one read back identically. Tags this code does not recognise are kept in _unknownFields and
 * written back after the known fields, so relayed messages keep data these classes do not model.
 * No state is shared between instances apart from the static parser and the descriptor lookup.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {

  /// <summary>
  /// To request update or clear of a strategy instance
  /// </summary>
  public sealed class StrategyActionRequest : pb::IMessage<StrategyActionRequest> {
    /// <summary>
    /// The shared parser builds a fresh empty instance for each parse and fills it through
    /// MergeFrom(CodedInputStream), so every parsed message starts from all-default fields.
    /// </summary>
    private static readonly pb::MessageParser<StrategyActionRequest> _parser = new pb::MessageParser<StrategyActionRequest>(() => new StrategyActionRequest());
    /// <summary>
    /// Holds fields read from the wire whose tags match no case in MergeFrom(CodedInputStream); it
    /// stays null until one arrives, and each member below checks for null before touching it.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<StrategyActionRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The index is this message's position among the message types declared in the strategy
      // proto file, so it must follow that declaration order; the reject and template messages
      // below use the next two positions.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.StrategyReflection.Descriptor.MessageTypes[9]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StrategyActionRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StrategyActionRequest(StrategyActionRequest other) : this() {
      // Copies every known field by value; all of them are value types here, so the copy shares no
      // mutable state with the source.
      sessionToken_ = other.sessionToken_;
      clientId_ = other.clientId_;
      account_ = other.account_;
      strategyId_ = other.strategyId_;
      strategyLegId_ = other.strategyLegId_;
      actionType_ = other.actionType_;
      isUpdateLeavesQty_ = other.isUpdateLeavesQty_;
      leavesQty_ = other.leavesQty_;
      // The unknown-field set is cloned rather than shared, so merging into the copy later cannot
      // change the original.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StrategyActionRequest Clone() {
      // Returns an independent copy through the copy constructor above.
      return new StrategyActionRequest(this);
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

    /// <summary>Field number for the "strategy_id" field.</summary>
    public const int StrategyIdFieldNumber = 4;
    private long strategyId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long StrategyId {
      get { return strategyId_; }
      set {
        strategyId_ = value;
      }
    }

    /// <summary>Field number for the "strategy_leg_id" field.</summary>
    public const int StrategyLegIdFieldNumber = 5;
    private long strategyLegId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long StrategyLegId {
      get { return strategyLegId_; }
      set {
        strategyLegId_ = value;
      }
    }

    /// <summary>Field number for the "action_type" field.</summary>
    public const int ActionTypeFieldNumber = 6;
    /// <summary>
    /// The unknown enum member is the field's default, so a request that never sets an action type
    /// sends no field 6 at all.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.StrategyActionType actionType_ = global::com.cytatix.jalratra.common.netcomm.proto.StrategyActionType.UnknownStrategyActionType;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.StrategyActionType ActionType {
      get { return actionType_; }
      set {
        actionType_ = value;
      }
    }

    /// <summary>Field number for the "is_update_leaves_qty" field.</summary>
    public const int IsUpdateLeavesQtyFieldNumber = 7;
    /// <summary>
    /// Travels on the wire independently of LeavesQty; nothing in this class ties the flag and the
    /// quantity together, so a reader must check both.
    /// </summary>
    private bool isUpdateLeavesQty_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsUpdateLeavesQty {
      get { return isUpdateLeavesQty_; }
      set {
        isUpdateLeavesQty_ = value;
      }
    }

    /// <summary>Field number for the "leaves_qty" field.</summary>
    public const int LeavesQtyFieldNumber = 8;
    private long leavesQty_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long LeavesQty {
      get { return leavesQty_; }
      set {
        leavesQty_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as-cast yields null for any object that is not this message type, which the typed
      // overload below turns into false.
      return Equals(other as StrategyActionRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(StrategyActionRequest other) {
      // A null argument is unequal, and the same reference is equal without comparing fields.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares every known field in declaration order and stops at the first difference; the
      // unknown-field sets must also match, and two null sets count as equal.
      if (SessionToken != other.SessionToken) return false;
      if (ClientId != other.ClientId) return false;
      if (Account != other.Account) return false;
      if (StrategyId != other.StrategyId) return false;
      if (StrategyLegId != other.StrategyLegId) return false;
      if (ActionType != other.ActionType) return false;
      if (IsUpdateLeavesQty != other.IsUpdateLeavesQty) return false;
      if (LeavesQty != other.LeavesQty) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-default field only, so two messages that
      // Equals accepts always hash alike; for example, a message with every field at its default
      // hashes to 1.
      int hash = 1;
      if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (Account != 0) hash ^= Account.GetHashCode();
      if (StrategyId != 0L) hash ^= StrategyId.GetHashCode();
      if (StrategyLegId != 0L) hash ^= StrategyLegId.GetHashCode();
      if (ActionType != global::com.cytatix.jalratra.common.netcomm.proto.StrategyActionType.UnknownStrategyActionType) hash ^= ActionType.GetHashCode();
      if (IsUpdateLeavesQty != false) hash ^= IsUpdateLeavesQty.GetHashCode();
      if (LeavesQty != 0L) hash ^= LeavesQty.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON for logs and debugging, not as the binary wire form.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Writes the fields in ascending field-number order, each as a one-byte tag followed by its
      // value, and skips any field that holds its default.
      if (SessionToken != 0) {
        // Each tag is the field number shifted left three bits, OR-ed with the wire type:
        // session_token is field 1 with varint type 0, so 1<<3|0 = 8.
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
      if (StrategyId != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(StrategyId);
      }
      if (StrategyLegId != 0L) {
        output.WriteRawTag(40);
        output.WriteInt64(StrategyLegId);
      }
      if (ActionType != global::com.cytatix.jalratra.common.netcomm.proto.StrategyActionType.UnknownStrategyActionType) {
        // action_type is field 6 with varint type 0, giving 6<<3 = 48; the enum is written as its
        // integer value.
        output.WriteRawTag(48);
        output.WriteEnum((int) ActionType);
      }
      if (IsUpdateLeavesQty != false) {
        output.WriteRawTag(56);
        output.WriteBool(IsUpdateLeavesQty);
      }
      if (LeavesQty != 0L) {
        output.WriteRawTag(64);
        output.WriteInt64(LeavesQty);
      }
      // Unrecognised fields captured on input are re-emitted after the known ones, so a message
      // that is read and written again still carries them.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Has to count exactly the bytes WriteTo emits and skip the same defaults, otherwise a
      // buffer sized from it would not match the data written.
      int size = 0;
      if (SessionToken != 0) {
        // One byte covers the tag because every field number here is below 16; a negative int32 is
        // sign-extended on the wire and so takes ten bytes rather than five.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SessionToken);
      }
      if (ClientId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ClientId);
      }
      if (Account != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
      }
      if (StrategyId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(StrategyId);
      }
      if (StrategyLegId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(StrategyLegId);
      }
      if (ActionType != global::com.cytatix.jalratra.common.netcomm.proto.StrategyActionType.UnknownStrategyActionType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ActionType);
      }
      if (IsUpdateLeavesQty != false) {
        // A true bool costs one tag byte plus one value byte; false is not written and costs
        // nothing.
        size += 1 + 1;
      }
      if (LeavesQty != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(LeavesQty);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(StrategyActionRequest other) {
      // A null source leaves this message unchanged instead of throwing.
      if (other == null) {
        return;
      }
      // Only non-default values in the source overwrite this message, so a merge cannot reset a
      // field to its default; for example, merging a source whose LeavesQty is 0 into a message
      // holding 500 leaves 500.
      if (other.SessionToken != 0) {
        SessionToken = other.SessionToken;
      }
      if (other.ClientId != 0) {
        ClientId = other.ClientId;
      }
      if (other.Account != 0) {
        Account = other.Account;
      }
      if (other.StrategyId != 0L) {
        StrategyId = other.StrategyId;
      }
      if (other.StrategyLegId != 0L) {
        StrategyLegId = other.StrategyLegId;
      }
      if (other.ActionType != global::com.cytatix.jalratra.common.netcomm.proto.StrategyActionType.UnknownStrategyActionType) {
        ActionType = other.ActionType;
      }
      if (other.IsUpdateLeavesQty != false) {
        IsUpdateLeavesQty = other.IsUpdateLeavesQty;
      }
      if (other.LeavesQty != 0L) {
        LeavesQty = other.LeavesQty;
      }
      // Combines both unknown-field sets, keeping what this message already held and adding what
      // the source carries.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 once the input or the current length limit is exhausted, which ends the
      // loop; a repeated tag simply overwrites the field, so the last value read wins.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Covers unrecognised field numbers and known numbers sent with an unexpected wire
            // type, since either gives a tag absent from the cases; the field is stored so it
            // survives a rewrite.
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
            Account = input.ReadInt32();
            break;
          }
          case 32: {
            StrategyId = input.ReadInt64();
            break;
          }
          case 40: {
            StrategyLegId = input.ReadInt64();
            break;
          }
          case 48: {
            // The raw number is cast straight into the enum, so a value with no named member is
            // kept as its number rather than rejected.
            actionType_ = (global::com.cytatix.jalratra.common.netcomm.proto.StrategyActionType) input.ReadEnum();
            break;
          }
          case 56: {
            IsUpdateLeavesQty = input.ReadBool();
            break;
          }
          case 64: {
            LeavesQty = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// to reject StrategyActionRequest
  /// </summary>
  public sealed class StrategyActionReject : pb::IMessage<StrategyActionReject> {
    /// <summary>
    /// Same parsing scheme as the request above; the reject echoes the request's identifying fields
    /// and action type and adds a text field.
    /// </summary>
    private static readonly pb::MessageParser<StrategyActionReject> _parser = new pb::MessageParser<StrategyActionReject>(() => new StrategyActionReject());
    /// <summary>
    /// Stays null until an unrecognised tag is read or merged in.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<StrategyActionReject> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Comes right after the request's position in the strategy proto file's message list.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.StrategyReflection.Descriptor.MessageTypes[10]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StrategyActionReject() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StrategyActionReject(StrategyActionReject other) : this() {
      sessionToken_ = other.sessionToken_;
      clientId_ = other.clientId_;
      account_ = other.account_;
      strategyId_ = other.strategyId_;
      strategyLegId_ = other.strategyLegId_;
      actionType_ = other.actionType_;
      // Strings are immutable in .NET, so sharing the reference gives the copy its own value in
      // effect.
      text_ = other.text_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StrategyActionReject Clone() {
      return new StrategyActionReject(this);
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

    /// <summary>Field number for the "strategy_id" field.</summary>
    public const int StrategyIdFieldNumber = 4;
    private long strategyId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long StrategyId {
      get { return strategyId_; }
      set {
        strategyId_ = value;
      }
    }

    /// <summary>Field number for the "strategy_leg_id" field.</summary>
    public const int StrategyLegIdFieldNumber = 5;
    private long strategyLegId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long StrategyLegId {
      get { return strategyLegId_; }
      set {
        strategyLegId_ = value;
      }
    }

    /// <summary>Field number for the "action_type" field.</summary>
    public const int ActionTypeFieldNumber = 6;
    private global::com.cytatix.jalratra.common.netcomm.proto.StrategyActionType actionType_ = global::com.cytatix.jalratra.common.netcomm.proto.StrategyActionType.UnknownStrategyActionType;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.StrategyActionType ActionType {
      get { return actionType_; }
      set {
        actionType_ = value;
      }
    }

    /// <summary>Field number for the "text" field.</summary>
    public const int TextFieldNumber = 7;
    /// <summary>
    /// Starts as an empty string rather than null, so the Text.Length checks below never meet a
    /// null.
    /// </summary>
    private string text_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Text {
      get { return text_; }
      set {
        // Throws ArgumentNullException on null, which keeps the non-null rule that the length
        // checks rely on; clear the text by assigning an empty string instead.
        text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as StrategyActionReject);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(StrategyActionReject other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (SessionToken != other.SessionToken) return false;
      if (ClientId != other.ClientId) return false;
      if (Account != other.Account) return false;
      if (StrategyId != other.StrategyId) return false;
      if (StrategyLegId != other.StrategyLegId) return false;
      if (ActionType != other.ActionType) return false;
      // String inequality here is ordinal and case-sensitive, so texts differing only in case make
      // the messages unequal.
      if (Text != other.Text) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (Account != 0) hash ^= Account.GetHashCode();
      if (StrategyId != 0L) hash ^= StrategyId.GetHashCode();
      if (StrategyLegId != 0L) hash ^= StrategyLegId.GetHashCode();
      if (ActionType != global::com.cytatix.jalratra.common.netcomm.proto.StrategyActionType.UnknownStrategyActionType) hash ^= ActionType.GetHashCode();
      // An empty text adds nothing to the hash, matching how it is omitted on the wire.
      if (Text.Length != 0) hash ^= Text.GetHashCode();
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
      if (ClientId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(ClientId);
      }
      if (Account != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Account);
      }
      if (StrategyId != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(StrategyId);
      }
      if (StrategyLegId != 0L) {
        output.WriteRawTag(40);
        output.WriteInt64(StrategyLegId);
      }
      if (ActionType != global::com.cytatix.jalratra.common.netcomm.proto.StrategyActionType.UnknownStrategyActionType) {
        output.WriteRawTag(48);
        output.WriteEnum((int) ActionType);
      }
      if (Text.Length != 0) {
        // text is field 7 with length-delimited type 2, giving 7<<3|2 = 58; the value goes out as
        // a length prefix followed by UTF-8 bytes.
        output.WriteRawTag(58);
        output.WriteString(Text);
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
      if (ClientId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ClientId);
      }
      if (Account != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
      }
      if (StrategyId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(StrategyId);
      }
      if (StrategyLegId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(StrategyLegId);
      }
      if (ActionType != global::com.cytatix.jalratra.common.netcomm.proto.StrategyActionType.UnknownStrategyActionType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ActionType);
      }
      if (Text.Length != 0) {
        // The string size covers the varint length prefix plus the UTF-8 byte count, which exceeds
        // the character count for non-ASCII text.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Text);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(StrategyActionReject other) {
      if (other == null) {
        return;
      }
      if (other.SessionToken != 0) {
        SessionToken = other.SessionToken;
      }
      if (other.ClientId != 0) {
        ClientId = other.ClientId;
      }
      if (other.Account != 0) {
        Account = other.Account;
      }
      if (other.StrategyId != 0L) {
        StrategyId = other.StrategyId;
      }
      if (other.StrategyLegId != 0L) {
        StrategyLegId = other.StrategyLegId;
      }
      if (other.ActionType != global::com.cytatix.jalratra.common.netcomm.proto.StrategyActionType.UnknownStrategyActionType) {
        ActionType = other.ActionType;
      }
      // An empty source text never replaces a non-empty one, following the same rule as the
      // numeric fields.
      if (other.Text.Length != 0) {
        Text = other.Text;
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
            ClientId = input.ReadInt32();
            break;
          }
          case 24: {
            Account = input.ReadInt32();
            break;
          }
          case 32: {
            StrategyId = input.ReadInt64();
            break;
          }
          case 40: {
            StrategyLegId = input.ReadInt64();
            break;
          }
          case 48: {
            actionType_ = (global::com.cytatix.jalratra.common.netcomm.proto.StrategyActionType) input.ReadEnum();
            break;
          }
          case 58: {
            // Read through the Text setter, so the value is assigned only after it has been
            // decoded.
            Text = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// To request to get all StrategyType and their StrategyLegType
  /// </summary>
  public sealed class QueryStrategyTemplateRequest : pb::IMessage<QueryStrategyTemplateRequest> {
    /// <summary>
    /// Same parsing scheme as the two messages above; this one carries request and customer
    /// identifiers and a flag in place of strategy fields.
    /// </summary>
    private static readonly pb::MessageParser<QueryStrategyTemplateRequest> _parser = new pb::MessageParser<QueryStrategyTemplateRequest>(() => new QueryStrategyTemplateRequest());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<QueryStrategyTemplateRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Takes the position after the reject in the strategy proto file's message list.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.StrategyReflection.Descriptor.MessageTypes[11]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QueryStrategyTemplateRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QueryStrategyTemplateRequest(QueryStrategyTemplateRequest other) : this() {
      sessionToken_ = other.sessionToken_;
      clientId_ = other.clientId_;
      account_ = other.account_;
      // requestId_ is a 64-bit value while customerId_ next to it is 32-bit; the getters, wire
      // calls and size calls must keep to these widths.
      requestId_ = other.requestId_;
      customerId_ = other.customerId_;
      isFromUi_ = other.isFromUi_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QueryStrategyTemplateRequest Clone() {
      return new QueryStrategyTemplateRequest(this);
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

    /// <summary>Field number for the "request_id" field.</summary>
    public const int RequestIdFieldNumber = 4;
    private long requestId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long RequestId {
      get { return requestId_; }
      set {
        requestId_ = value;
      }
    }

    /// <summary>Field number for the "customer_id" field.</summary>
    public const int CustomerIdFieldNumber = 5;
    private int customerId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CustomerId {
      get { return customerId_; }
      set {
        customerId_ = value;
      }
    }

    /// <summary>Field number for the "is_from_ui" field.</summary>
    public const int IsFromUiFieldNumber = 6;
    private bool isFromUi_;
    /// <summary>
    /// Stays false unless a sender sets it, and false is never written, so a missing field reads as
    /// false.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsFromUi {
      get { return isFromUi_; }
      set {
        isFromUi_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as QueryStrategyTemplateRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(QueryStrategyTemplateRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (SessionToken != other.SessionToken) return false;
      if (ClientId != other.ClientId) return false;
      if (Account != other.Account) return false;
      if (RequestId != other.RequestId) return false;
      if (CustomerId != other.CustomerId) return false;
      if (IsFromUi != other.IsFromUi) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (Account != 0) hash ^= Account.GetHashCode();
      // The 0L literal matches the long type of RequestId; the other int fields compare against 0.
      if (RequestId != 0L) hash ^= RequestId.GetHashCode();
      if (CustomerId != 0) hash ^= CustomerId.GetHashCode();
      if (IsFromUi != false) hash ^= IsFromUi.GetHashCode();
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
      if (ClientId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(ClientId);
      }
      if (Account != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Account);
      }
      if (RequestId != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(RequestId);
      }
      if (CustomerId != 0) {
        // customer_id is field 5 with varint type 0, giving 5<<3 = 40, and is written as int32
        // even though the field before it is int64.
        output.WriteRawTag(40);
        output.WriteInt32(CustomerId);
      }
      if (IsFromUi != false) {
        // In this message tag 48 is the bool field 6; tags are numbered per message, so the same
        // value stands for the enum in the two classes above.
        output.WriteRawTag(48);
        output.WriteBool(IsFromUi);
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
      if (ClientId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ClientId);
      }
      if (Account != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
      }
      if (RequestId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RequestId);
      }
      if (CustomerId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CustomerId);
      }
      if (IsFromUi != false) {
        // One tag byte plus one byte for true, as for the request's leaves flag.
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(QueryStrategyTemplateRequest other) {
      if (other == null) {
        return;
      }
      if (other.SessionToken != 0) {
        SessionToken = other.SessionToken;
      }
      if (other.ClientId != 0) {
        ClientId = other.ClientId;
      }
      if (other.Account != 0) {
        Account = other.Account;
      }
      if (other.RequestId != 0L) {
        RequestId = other.RequestId;
      }
      // A zero customer id in the source leaves the current value unchanged.
      if (other.CustomerId != 0) {
        CustomerId = other.CustomerId;
      }
      if (other.IsFromUi != false) {
        IsFromUi = other.IsFromUi;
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
            ClientId = input.ReadInt32();
            break;
          }
          case 24: {
            Account = input.ReadInt32();
            break;
          }
          case 32: {
            RequestId = input.ReadInt64();
            break;
          }
          case 40: {
            // Reads an int32 to match WriteTo; if a sender encodes field 5 with the same varint
            // tag, a value wider than 32 bits is cut down to its low 32 bits.
            CustomerId = input.ReadInt32();
            break;
          }
          case 48: {
            // Any nonzero varint reads as true.
            IsFromUi = input.ReadBool();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
