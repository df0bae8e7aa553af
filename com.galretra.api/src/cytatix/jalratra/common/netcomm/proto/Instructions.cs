#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {

  #region Messages
  /// <summary>
  /// A basket of InstructionOrder legs, with identifiers and timing values. A field holding 0, an
  /// empty string or UnknownInstructionStatus counts as absent: it is not written, hashed or
  /// merged, so a zero value and an unset field cannot be told apart on the wire.
  /// </summary>
  public sealed class InstructionBasket : pb::IMessage<InstructionBasket> {
    /// <summary>
    /// Stays null until MergeFrom meets a tag it does not handle, or merges from a message that has
    /// unknown fields; while it is null it adds nothing to the size or the hash.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Each FieldNumber constant is the number that is shifted left by three inside the tags used
    /// in WriteTo and MergeFrom, so changing one without the other breaks the wire format.
    /// </summary>
    public const int SessionTokenFieldNumber = 1;
    private int sessionToken_;
    public const int ClientIdFieldNumber = 2;
    private int clientId_;
    public const int AccountFieldNumber = 3;
    private int account_;
    public const int ClientBasketIdFieldNumber = 4;
    private long clientBasketId_;
    public const int BasketIdFieldNumber = 5;
    private long basketId_;
    public const int BasketNameFieldNumber = 6;
    /// <summary>
    /// Strings start as "" rather than null, and the setters reject null, so the Length checks in
    /// WriteTo, CalculateSize and GetHashCode never see a null.
    /// </summary>
    private string basketName_ = "";
    public const int BasketTimeFieldNumber = 7;
    private long basketTime_;
    public const int LegsFieldNumber = 8;
    /// <summary>
    /// The tag 66 is (8 &lt;&lt; 3) | 2, field 8 with the length-delimited wire type; the same
    /// codec is used to write, size and read the legs, so all three agree.
    /// </summary>
    private static readonly pb::FieldCodec<global::com.cytatix.jalratra.common.netcomm.proto.InstructionOrder> _repeated_legs_codec
        = pb::FieldCodec.ForMessage(66, global::com.cytatix.jalratra.common.netcomm.proto.InstructionOrder.Parser);
    /// <summary>
    /// Readonly, and Legs has no setter, so callers change the list in place; merging appends to it
    /// rather than replacing it.
    /// </summary>
    private readonly pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.InstructionOrder> legs_ = new pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.InstructionOrder>();
    public const int InstructionStatusFieldNumber = 9;
    /// <summary>
    /// UnknownInstructionStatus is the default and serves as the not-set value, so a basket whose
    /// status was never set writes no status field.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.InstructionStatus instructionStatus_ = com.cytatix.jalratra.common.netcomm.proto.InstructionStatus.UnknownInstructionStatus;
    public const int StartTimeFieldNumber = 10;
    private long startTime_;
    public const int EndTimeFieldNumber = 11;
    private long endTime_;
    public const int DispatcherIdFieldNumber = 12;
    private int dispatcherId_;
    public const int TraderIdFieldNumber = 13;
    private int traderId_;
    public const int TransactTimeFieldNumber = 14;
    private long transactTime_;
    public const int TextFieldNumber = 15;
    private string text_ = "";
    /// <summary>
    /// Shared by all callers; each parse calls the factory to get a fresh, empty basket and then
    /// merges the input bytes into it.
    /// </summary>
    private static readonly pb::MessageParser<InstructionBasket> _parser = new pb::MessageParser<InstructionBasket>(() => new InstructionBasket());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<InstructionBasket> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Returns the entry at index 1 of the file's message types; the index must stay in step with
      // the order of messages in that descriptor.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.InstructionsReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InstructionBasket() {
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InstructionBasket(InstructionBasket other) : this() {
      sessionToken_ = other.sessionToken_;
      clientId_ = other.clientId_;
      account_ = other.account_;
      clientBasketId_ = other.clientBasketId_;
      basketId_ = other.basketId_;
      basketName_ = other.basketName_;
      basketTime_ = other.basketTime_;
      // RepeatedField.Clone also clones each message element, so editing a leg in the copy does
      // not change the leg in the source.
      legs_ = other.legs_.Clone();
      instructionStatus_ = other.instructionStatus_;
      startTime_ = other.startTime_;
      endTime_ = other.endTime_;
      dispatcherId_ = other.dispatcherId_;
      traderId_ = other.traderId_;
      transactTime_ = other.transactTime_;
      text_ = other.text_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InstructionBasket Clone() {
      // Gives the same deep copy as the copy constructor.
      return new InstructionBasket(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SessionToken {
      get { return sessionToken_; }
      set {
        sessionToken_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ClientId {
      get { return clientId_; }
      set {
        clientId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Account {
      get { return account_; }
      set {
        account_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long ClientBasketId {
      get { return clientBasketId_; }
      set {
        clientBasketId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long BasketId {
      get { return basketId_; }
      set {
        basketId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string BasketName {
      get { return basketName_; }
      set {
        // CheckNotNull throws ArgumentNullException for null; assign "" to clear the name, which
        // then drops the field from the output.
        basketName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long BasketTime {
      get { return basketTime_; }
      set {
        basketTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.InstructionOrder> Legs {
      // The live list: any Add or Remove shows up at once in WriteTo, CalculateSize, Equals and
      // GetHashCode.
      get { return legs_; }
    }

    /// <summary>
    ///* Instruction Status *
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.InstructionStatus InstructionStatus {
      get { return instructionStatus_; }
      set {
        instructionStatus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long StartTime {
      get { return startTime_; }
      set {
        startTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long EndTime {
      get { return endTime_; }
      set {
        endTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DispatcherId {
      get { return dispatcherId_; }
      set {
        dispatcherId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TraderId {
      get { return traderId_; }
      set {
        traderId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long TransactTime {
      get { return transactTime_; }
      set {
        transactTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Text {
      get { return text_; }
      set {
        // The same null rule as BasketName applies; "" is the cleared value.
        text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast gives null for any other type, so comparing with a non-basket returns false.
      return Equals(other as InstructionBasket);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(InstructionBasket other) {
      // A null argument is never equal; the reference check that follows is a shortcut for
      // comparing an instance with itself.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (SessionToken != other.SessionToken) return false;
      if (ClientId != other.ClientId) return false;
      if (Account != other.Account) return false;
      if (ClientBasketId != other.ClientBasketId) return false;
      if (BasketId != other.BasketId) return false;
      // String inequality here compares contents with ordinal rules, not references.
      if (BasketName != other.BasketName) return false;
      if (BasketTime != other.BasketTime) return false;
      // RepeatedField equality compares the legs element by element in order, so the same legs in
      // a different order are not equal.
      if(!legs_.Equals(other.legs_)) return false;
      if (InstructionStatus != other.InstructionStatus) return false;
      if (StartTime != other.StartTime) return false;
      if (EndTime != other.EndTime) return false;
      if (DispatcherId != other.DispatcherId) return false;
      if (TraderId != other.TraderId) return false;
      if (TransactTime != other.TransactTime) return false;
      if (Text != other.Text) return false;
      // The static object.Equals returns true when both sets are null, and otherwise defers to the
      // set's own comparison.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and folds in only fields that differ from their defaults, so a fresh basket
      // and one with every field set to zero hash the same, which fits Equals treating them as
      // equal.
      int hash = 1;
      if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (Account != 0) hash ^= Account.GetHashCode();
      if (ClientBasketId != 0L) hash ^= ClientBasketId.GetHashCode();
      if (BasketId != 0L) hash ^= BasketId.GetHashCode();
      if (BasketName.Length != 0) hash ^= BasketName.GetHashCode();
      if (BasketTime != 0L) hash ^= BasketTime.GetHashCode();
      // The list is hashed whether or not it is empty, since RepeatedField supplies its own hash.
      hash ^= legs_.GetHashCode();
      if (InstructionStatus != global::com.cytatix.jalratra.common.netcomm.proto.InstructionStatus.UnknownInstructionStatus) hash ^= InstructionStatus.GetHashCode();
      if (StartTime != 0L) hash ^= StartTime.GetHashCode();
      if (EndTime != 0L) hash ^= EndTime.GetHashCode();
      if (DispatcherId != 0) hash ^= DispatcherId.GetHashCode();
      if (TraderId != 0) hash ^= TraderId.GetHashCode();
      if (TransactTime != 0L) hash ^= TransactTime.GetHashCode();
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
        // 8 is (1 << 3) | 0, field 1 with the varint wire type; the integer tags that follow use
        // the same formula.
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
      if (ClientBasketId != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(ClientBasketId);
      }
      if (BasketId != 0L) {
        output.WriteRawTag(40);
        output.WriteInt64(BasketId);
      }
      if (BasketName.Length != 0) {
        // 50 is (6 << 3) | 2; WriteString writes a length prefix followed by the UTF-8 bytes.
        output.WriteRawTag(50);
        output.WriteString(BasketName);
      }
      if (BasketTime != 0L) {
        output.WriteRawTag(56);
        output.WriteInt64(BasketTime);
      }
      // Writes each leg as tag 66, its length, then its body; an empty list writes nothing.
      legs_.WriteTo(output, _repeated_legs_codec);
      if (InstructionStatus != global::com.cytatix.jalratra.common.netcomm.proto.InstructionStatus.UnknownInstructionStatus) {
        // 72 is (9 << 3) | 0; the enum is written as the varint of its integer value.
        output.WriteRawTag(72);
        output.WriteEnum((int) InstructionStatus);
      }
      if (StartTime != 0L) {
        output.WriteRawTag(80);
        output.WriteInt64(StartTime);
      }
      if (EndTime != 0L) {
        output.WriteRawTag(88);
        output.WriteInt64(EndTime);
      }
      if (DispatcherId != 0) {
        output.WriteRawTag(96);
        output.WriteInt32(DispatcherId);
      }
      if (TraderId != 0) {
        output.WriteRawTag(104);
        output.WriteInt32(TraderId);
      }
      if (TransactTime != 0L) {
        output.WriteRawTag(112);
        output.WriteInt64(TransactTime);
      }
      if (Text.Length != 0) {
        // 122 is (15 << 3) | 2, the highest tag here, and it still fits in one byte because it is
        // below 128.
        output.WriteRawTag(122);
        output.WriteString(Text);
      }
      if (_unknownFields != null) {
        // Unknown fields go out last, byte for byte as they were read.
        _unknownFields.WriteTo(output);
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (SessionToken != 0) {
        // The 1 is the tag byte. For example, SessionToken 300 needs a 2-byte varint, so it adds
        // 3. A negative Int32 is sign-extended and always costs 10 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SessionToken);
      }
      if (ClientId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ClientId);
      }
      if (Account != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
      }
      if (ClientBasketId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ClientBasketId);
      }
      if (BasketId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(BasketId);
      }
      if (BasketName.Length != 0) {
        // ComputeStringSize counts the length prefix plus the UTF-8 bytes, so "ab" adds 1 + 1 + 2
        // = 4.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(BasketName);
      }
      if (BasketTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(BasketTime);
      }
      // Counts the tag, the length prefix and the body of every leg.
      size += legs_.CalculateSize(_repeated_legs_codec);
      if (InstructionStatus != global::com.cytatix.jalratra.common.netcomm.proto.InstructionStatus.UnknownInstructionStatus) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) InstructionStatus);
      }
      if (StartTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(StartTime);
      }
      if (EndTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(EndTime);
      }
      if (DispatcherId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DispatcherId);
      }
      if (TraderId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TraderId);
      }
      if (TransactTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(TransactTime);
      }
      if (Text.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Text);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(InstructionBasket other) {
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
      if (other.ClientBasketId != 0L) {
        ClientBasketId = other.ClientBasketId;
      }
      if (other.BasketId != 0L) {
        BasketId = other.BasketId;
      }
      if (other.BasketName.Length != 0) {
        BasketName = other.BasketName;
      }
      if (other.BasketTime != 0L) {
        BasketTime = other.BasketTime;
      }
      // Appends other's legs after the existing ones, so merging the same basket twice leaves each
      // of its legs in the list twice.
      legs_.Add(other.legs_);
      if (other.InstructionStatus != global::com.cytatix.jalratra.common.netcomm.proto.InstructionStatus.UnknownInstructionStatus) {
        InstructionStatus = other.InstructionStatus;
      }
      if (other.StartTime != 0L) {
        StartTime = other.StartTime;
      }
      if (other.EndTime != 0L) {
        EndTime = other.EndTime;
      }
      if (other.DispatcherId != 0) {
        DispatcherId = other.DispatcherId;
      }
      if (other.TraderId != 0) {
        TraderId = other.TraderId;
      }
      if (other.TransactTime != 0L) {
        TransactTime = other.TransactTime;
      }
      if (other.Text.Length != 0) {
        Text = other.Text;
      }
      // Combines both unknown-field sets, so nothing read earlier is lost.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // This branch takes any tag not listed, including a known field number with a
            // different wire type. For example, tag 9, which is (1 << 3) | 1, is stored here and
            // does not set SessionToken.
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
            ClientBasketId = input.ReadInt64();
            break;
          }
          case 40: {
            BasketId = input.ReadInt64();
            break;
          }
          case 50: {
            // Goes through the setter, but ReadString returns a string and never null, so the null
            // check passes.
            BasketName = input.ReadString();
            break;
          }
          case 56: {
            BasketTime = input.ReadInt64();
            break;
          }
          case 66: {
            // Reads one length-prefixed InstructionOrder and adds it to the end of the list.
            legs_.AddEntriesFrom(input, _repeated_legs_codec);
            break;
          }
          case 72: {
            // Assigns the backing field directly; the cast keeps numeric values the enum does not
            // name, so they are written back unchanged.
            instructionStatus_ = (global::com.cytatix.jalratra.common.netcomm.proto.InstructionStatus) input.ReadEnum();
            break;
          }
          case 80: {
            StartTime = input.ReadInt64();
            break;
          }
          case 88: {
            EndTime = input.ReadInt64();
            break;
          }
          case 96: {
            DispatcherId = input.ReadInt32();
            break;
          }
          case 104: {
            TraderId = input.ReadInt32();
            break;
          }
          case 112: {
            TransactTime = input.ReadInt64();
            break;
          }
          case 122: {
            Text = input.ReadString();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// A request that names an action type together with an instruction id and a basket id, plus
  /// session, client, account and trader ids. Every field is a scalar or an enum, and, as in the
  /// basket, a default value means absent.
  /// </summary>
  public sealed class InstructionActionRequest : pb::IMessage<InstructionActionRequest> {
    private pb::UnknownFieldSet _unknownFields;
    public const int SessionTokenFieldNumber = 1;
    private int sessionToken_;
    public const int ClientIdFieldNumber = 2;
    private int clientId_;
    public const int AccountFieldNumber = 3;
    private int account_;
    public const int InstructionIdFieldNumber = 4;
    private long instructionId_;
    public const int BasketIdFieldNumber = 5;
    private long basketId_;
    public const int ActionTypeFieldNumber = 6;
    /// <summary>
    /// UnknownInstructionActionType is the default and the not-set value, so a request without an
    /// action type writes no field 6.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.InstructionActionType actionType_ = global::com.cytatix.jalratra.common.netcomm.proto.InstructionActionType.UnknownInstructionActionType;
    public const int TraderIdFieldNumber = 7;
    private int traderId_;
    private static readonly pb::MessageParser<InstructionActionRequest> _parser = new pb::MessageParser<InstructionActionRequest>(() => new InstructionActionRequest());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<InstructionActionRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Returns the entry at index 2 of the file's message types, which must keep pace with the
      // descriptor's message order.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.InstructionsReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InstructionActionRequest() {
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InstructionActionRequest(InstructionActionRequest other) : this() {
      sessionToken_ = other.sessionToken_;
      clientId_ = other.clientId_;
      account_ = other.account_;
      instructionId_ = other.instructionId_;
      basketId_ = other.basketId_;
      actionType_ = other.actionType_;
      traderId_ = other.traderId_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InstructionActionRequest Clone() {
      // Returns an independent copy built by the copy constructor.
      return new InstructionActionRequest(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SessionToken {
      get { return sessionToken_; }
      set {
        sessionToken_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ClientId {
      get { return clientId_; }
      set {
        clientId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Account {
      get { return account_; }
      set {
        account_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long InstructionId {
      get { return instructionId_; }
      set {
        instructionId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long BasketId {
      get { return basketId_; }
      set {
        basketId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.InstructionActionType ActionType {
      get { return actionType_; }
      set {
        actionType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TraderId {
      get { return traderId_; }
      set {
        traderId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // Any non-request object, or null, compares as not equal.
      return Equals(other as InstructionActionRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(InstructionActionRequest other) {
      // Compares field by field and then the unknown fields; this follows the same rules as the
      // basket's Equals.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (SessionToken != other.SessionToken) return false;
      if (ClientId != other.ClientId) return false;
      if (Account != other.Account) return false;
      if (InstructionId != other.InstructionId) return false;
      if (BasketId != other.BasketId) return false;
      if (ActionType != other.ActionType) return false;
      if (TraderId != other.TraderId) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and folds in only fields that differ from their defaults, so it stays
      // consistent with Equals.
      int hash = 1;
      if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (Account != 0) hash ^= Account.GetHashCode();
      if (InstructionId != 0L) hash ^= InstructionId.GetHashCode();
      if (BasketId != 0L) hash ^= BasketId.GetHashCode();
      if (ActionType != global::com.cytatix.jalratra.common.netcomm.proto.InstructionActionType.UnknownInstructionActionType) hash ^= ActionType.GetHashCode();
      if (TraderId != 0) hash ^= TraderId.GetHashCode();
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
      if (InstructionId != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(InstructionId);
      }
      if (BasketId != 0L) {
        output.WriteRawTag(40);
        output.WriteInt64(BasketId);
      }
      if (ActionType != global::com.cytatix.jalratra.common.netcomm.proto.InstructionActionType.UnknownInstructionActionType) {
        // 48 is (6 << 3) | 0; the action type goes out as the varint of its integer value.
        output.WriteRawTag(48);
        output.WriteEnum((int) ActionType);
      }
      if (TraderId != 0) {
        // 56 is (7 << 3) | 0, the varint tag for TraderId.
        output.WriteRawTag(56);
        output.WriteInt32(TraderId);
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
      if (InstructionId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(InstructionId);
      }
      if (BasketId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(BasketId);
      }
      if (ActionType != global::com.cytatix.jalratra.common.netcomm.proto.InstructionActionType.UnknownInstructionActionType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ActionType);
      }
      if (TraderId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TraderId);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(InstructionActionRequest other) {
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
      if (other.InstructionId != 0L) {
        InstructionId = other.InstructionId;
      }
      if (other.BasketId != 0L) {
        BasketId = other.BasketId;
      }
      if (other.ActionType != global::com.cytatix.jalratra.common.netcomm.proto.InstructionActionType.UnknownInstructionActionType) {
        ActionType = other.ActionType;
      }
      if (other.TraderId != 0) {
        TraderId = other.TraderId;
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
            InstructionId = input.ReadInt64();
            break;
          }
          case 40: {
            BasketId = input.ReadInt64();
            break;
          }
          case 48: {
            // Sets the backing field directly; a number that the enum does not name is kept as is
            // and written back out.
            actionType_ = (global::com.cytatix.jalratra.common.netcomm.proto.InstructionActionType) input.ReadEnum();
            break;
          }
          case 56: {
            TraderId = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
