#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto
{
/// <summary>
/// Implements IMessage so the protobuf runtime can parse, write, compare and clone it, and
/// DebuggerNonUserCode makes the debugger step over these members.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed class OptionCombinationPosition : pb::IMessage<OptionCombinationPosition> {
  #region Fields
  /// <summary>
  /// Stays null until a parse meets a tag not handled by the switch in MergeFrom(CodedInputStream),
  /// or a merge brings unknown fields in. That is why GetHashCode, WriteTo and CalculateSize test
  /// it for null first.
  /// </summary>
  pb::UnknownFieldSet _unknownFields;

  /// <summary>
  /// Each field-number constant fixes a wire tag as (number &lt;&lt; 3) | wireType: field 1 as a
  /// varint gives 8, and field 3 as a length-delimited string gives 3&lt;&lt;3|2 = 26. Renumbering
  /// a field changes the bytes, and peers using the old numbers would misread them.
  /// </summary>
  public const int AccountFieldNumber = 1;
  private int account_;

  public const int DestinationFieldNumber = 2;
  /// <summary>
  /// Enum fields start at their Unknown member. Serialization, hashing and merging treat any value
  /// whose integer is 0 as unset.
  /// </summary>
  private com.cytatix.jalratra.common.netcomm.proto.ExDestination destination_ = com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination;

  public const int OptionAccountFieldNumber = 3;
  /// <summary>
  /// String fields start as "" rather than null, and their setters refuse null. That lets the
  /// .Length checks in GetHashCode, WriteTo, CalculateSize and MergeFrom run without null guards.
  /// </summary>
  private string optionAccount_ = "";

  public const int CombStrategyIdFieldNumber = 4;
  private string combStrategyId_ = "";

  public const int CombStrategyCodeFieldNumber = 5;
  private com.cytatix.jalratra.common.netcomm.proto.OptionStrategyType combStrategyCode_ = com.cytatix.jalratra.common.netcomm.proto.OptionStrategyType.UnknownOptionStrategyType;

  public const int CombStrategyNameFieldNumber = 6;
  private string combStrategyName_ = "";

  public const int InitialQtyFieldNumber = 7;
  private long initialQty_;

  public const int AvailableQtyFieldNumber = 8;
  private long availableQty_;

  public const int Leg1SymbolFieldNumber = 9;
  private string leg1Symbol_ = "";

  public const int Leg1CallOrPutFieldNumber = 10;
  private com.cytatix.jalratra.common.netcomm.proto.CallOrPut leg1CallOrPut_ = com.cytatix.jalratra.common.netcomm.proto.CallOrPut.UnknownCallOrPut;

  public const int Leg1PositionTypeFieldNumber = 11;
  private com.cytatix.jalratra.common.netcomm.proto.OptionPositionType leg1PositionType_ = com.cytatix.jalratra.common.netcomm.proto.OptionPositionType.UnknownOptionPositionType;

  public const int Leg1PositonQtyFieldNumber = 12;
  private long leg1PositonQty_;

  public const int Leg2SymbolFieldNumber = 13;
  private string leg2Symbol_ = "";

  public const int Leg2CallOrPutFieldNumber = 14;
  private com.cytatix.jalratra.common.netcomm.proto.CallOrPut leg2CallOrPut_ = com.cytatix.jalratra.common.netcomm.proto.CallOrPut.UnknownCallOrPut;

  public const int Leg2PositionTypeFieldNumber = 15;
  private com.cytatix.jalratra.common.netcomm.proto.OptionPositionType leg2PositionType_ = com.cytatix.jalratra.common.netcomm.proto.OptionPositionType.UnknownOptionPositionType;

  public const int Leg2PositonQtyFieldNumber = 16;
  private long leg2PositonQty_;

  /// <summary>
  /// Stored as a double and always encoded as a fixed 8-byte value when non-zero, never as a
  /// varint.
  /// </summary>
  public const int CombMarginFieldNumber = 17;
  private double combMargin_;
  #endregion

  #region Constructors
  [global::System.Diagnostics.DebuggerNonUserCode]
  public OptionCombinationPosition() {
  }

  /// <summary>
  /// Copies field by field. Strings are immutable, so sharing their references is harmless. Unknown
  /// fields go through UnknownFieldSet.Clone rather than having the reference assigned directly.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  public OptionCombinationPosition(OptionCombinationPosition other) : this() {
    account_ = other.account_;
    destination_ = other.destination_;
    optionAccount_ = other.optionAccount_;
    combStrategyId_ = other.combStrategyId_;
    combStrategyCode_ = other.combStrategyCode_;
    combStrategyName_ = other.combStrategyName_;
    initialQty_ = other.initialQty_;
    availableQty_ = other.availableQty_;
    leg1Symbol_ = other.leg1Symbol_;
    leg1CallOrPut_ = other.leg1CallOrPut_;
    leg1PositionType_ = other.leg1PositionType_;
    leg1PositonQty_ = other.leg1PositonQty_;
    leg2Symbol_ = other.leg2Symbol_;
    leg2CallOrPut_ = other.leg2CallOrPut_;
    leg2PositionType_ = other.leg2PositionType_;
    leg2PositonQty_ = other.leg2PositonQty_;
    combMargin_ = other.combMargin_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  /// <summary>
  /// Returns a new instance built by the copy constructor, so the result holds the same field
  /// values as this one.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  public OptionCombinationPosition Clone() {
    return new OptionCombinationPosition(this);
  }
  #endregion

  #region Properties
  [global::System.Diagnostics.DebuggerNonUserCode]
  public int Account {
    get { return account_; }
    set {
      account_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public com.cytatix.jalratra.common.netcomm.proto.ExDestination Destination {
    get { return destination_; }
    set {
      destination_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public string OptionAccount {
    get { return optionAccount_; }
    set {
      // CheckNotNull throws on null, which keeps the rule that every string field is non-null.
      // Assign "" to clear the value instead.
      optionAccount_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public string CombStrategyId {
    get { return combStrategyId_; }
    set {
      combStrategyId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public com.cytatix.jalratra.common.netcomm.proto.OptionStrategyType CombStrategyCode {
    get { return combStrategyCode_; }
    set {
      combStrategyCode_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public string CombStrategyName {
    get { return combStrategyName_; }
    set {
      combStrategyName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public long InitialQty {
    get { return initialQty_; }
    set {
      initialQty_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public long AvailableQty {
    get { return availableQty_; }
    set {
      availableQty_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public string Leg1Symbol {
    get { return leg1Symbol_; }
    set {
      leg1Symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public com.cytatix.jalratra.common.netcomm.proto.CallOrPut Leg1CallOrPut {
    get { return leg1CallOrPut_; }
    set {
      leg1CallOrPut_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public com.cytatix.jalratra.common.netcomm.proto.OptionPositionType Leg1PositionType {
    get { return leg1PositionType_; }
    set {
      leg1PositionType_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public long Leg1PositonQty {
    get { return leg1PositonQty_; }
    set {
      leg1PositonQty_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public string Leg2Symbol {
    get { return leg2Symbol_; }
    set {
      leg2Symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public com.cytatix.jalratra.common.netcomm.proto.CallOrPut Leg2CallOrPut {
    get { return leg2CallOrPut_; }
    set {
      leg2CallOrPut_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public com.cytatix.jalratra.common.netcomm.proto.OptionPositionType Leg2PositionType {
    get { return leg2PositionType_; }
    set {
      leg2PositionType_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public long Leg2PositonQty {
    get { return leg2PositonQty_; }
    set {
      leg2PositonQty_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public double CombMargin {
    get { return combMargin_; }
    set {
      combMargin_ = value;
    }
  }
  #endregion

  #region Methods
  [global::System.Diagnostics.DebuggerNonUserCode]
  public override bool Equals(object other) {
    return Equals(other as OptionCombinationPosition);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public bool Equals(OptionCombinationPosition other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Account != other.Account) return false;
    if (Destination != other.Destination) return false;
    if (OptionAccount != other.OptionAccount) return false;
    if (CombStrategyId != other.CombStrategyId) return false;
    if (CombStrategyCode != other.CombStrategyCode) return false;
    if (CombStrategyName != other.CombStrategyName) return false;
    if (InitialQty != other.InitialQty) return false;
    if (AvailableQty != other.AvailableQty) return false;
    if (Leg1Symbol != other.Leg1Symbol) return false;
    if (Leg1CallOrPut != other.Leg1CallOrPut) return false;
    if (Leg1PositionType != other.Leg1PositionType) return false;
    if (Leg1PositonQty != other.Leg1PositonQty) return false;
    if (Leg2Symbol != other.Leg2Symbol) return false;
    if (Leg2CallOrPut != other.Leg2CallOrPut) return false;
    if (Leg2PositionType != other.Leg2PositionType) return false;
    if (Leg2PositonQty != other.Leg2PositonQty) return false;
    // Compares the double's bit pattern instead of using ==. Two NaNs with identical bits count as
    // equal, while 0.0 and -0.0 count as different.
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(CombMargin, other.CombMargin)) return false;
    // The static object.Equals returns true when both unknown-field sets are null and false when
    // only one is null, before calling the instance Equals.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public override int GetHashCode() {
    int hash = 1;
    if (Account != 0) hash ^= Account.GetHashCode();
    if (Destination != 0) hash ^= Destination.GetHashCode();
    if (OptionAccount.Length != 0) hash ^= OptionAccount.GetHashCode();
    if (CombStrategyId.Length != 0) hash ^= CombStrategyId.GetHashCode();
    if (CombStrategyCode != 0) hash ^= CombStrategyCode.GetHashCode();
    if (CombStrategyName.Length != 0) hash ^= CombStrategyName.GetHashCode();
    if (InitialQty != 0L) hash ^= InitialQty.GetHashCode();
    if (AvailableQty != 0L) hash ^= AvailableQty.GetHashCode();
    if (Leg1Symbol.Length != 0) hash ^= Leg1Symbol.GetHashCode();
    if (Leg1CallOrPut != 0) hash ^= Leg1CallOrPut.GetHashCode();
    if (Leg1PositionType != 0) hash ^= Leg1PositionType.GetHashCode();
    if (Leg1PositonQty != 0L) hash ^= Leg1PositonQty.GetHashCode();
    if (Leg2Symbol.Length != 0) hash ^= Leg2Symbol.GetHashCode();
    if (Leg2CallOrPut != 0) hash ^= Leg2CallOrPut.GetHashCode();
    if (Leg2PositionType != 0) hash ^= Leg2PositionType.GetHashCode();
    if (Leg2PositonQty != 0L) hash ^= Leg2PositonQty.GetHashCode();
    // Uses the same bitwise comparer as Equals, keeping the double's hash consistent with how it
    // is compared.
    if (CombMargin != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(CombMargin);
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public override string ToString() {
    // JsonFormatter.ToDiagnosticString renders the message as JSON text for logs and debugging. It
    // is not meant as a parse format.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public void WriteTo(pb::CodedOutputStream output) {
    if (Account != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(Account);
    }
    if (Destination != 0) {
      output.WriteRawTag(16);
      // Enums go on the wire as their integer value, so an undefined value set in code is still
      // written.
      output.WriteEnum((int) Destination);
    }
    if (OptionAccount.Length != 0) {
      output.WriteRawTag(26);
      output.WriteString(OptionAccount);
    }
    if (CombStrategyId.Length != 0) {
      output.WriteRawTag(34);
      output.WriteString(CombStrategyId);
    }
    if (CombStrategyCode != 0) {
      output.WriteRawTag(40);
      output.WriteEnum((int) CombStrategyCode);
    }
    if (CombStrategyName.Length != 0) {
      output.WriteRawTag(50);
      output.WriteString(CombStrategyName);
    }
    if (InitialQty != 0L) {
      output.WriteRawTag(56);
      output.WriteInt64(InitialQty);
    }
    if (AvailableQty != 0L) {
      output.WriteRawTag(64);
      output.WriteInt64(AvailableQty);
    }
    if (Leg1Symbol.Length != 0) {
      output.WriteRawTag(74);
      output.WriteString(Leg1Symbol);
    }
    if (Leg1CallOrPut != 0) {
      output.WriteRawTag(80);
      output.WriteEnum((int) Leg1CallOrPut);
    }
    if (Leg1PositionType != 0) {
      output.WriteRawTag(88);
      output.WriteEnum((int) Leg1PositionType);
    }
    if (Leg1PositonQty != 0L) {
      output.WriteRawTag(96);
      output.WriteInt64(Leg1PositonQty);
    }
    if (Leg2Symbol.Length != 0) {
      output.WriteRawTag(106);
      output.WriteString(Leg2Symbol);
    }
    if (Leg2CallOrPut != 0) {
      output.WriteRawTag(112);
      output.WriteEnum((int) Leg2CallOrPut);
    }
    if (Leg2PositionType != 0) {
      output.WriteRawTag(120);
      output.WriteEnum((int) Leg2PositionType);
    }
    if (Leg2PositonQty != 0L) {
      // Tag 16<<3|0 = 128 does not fit in one varint byte. It is written as 128 (low seven bits 0
      // plus the continuation bit) followed by 1 (128 >> 7).
      output.WriteRawTag(128, 1);
      output.WriteInt64(Leg2PositonQty);
    }
    if (CombMargin != 0D) {
      // Field 17 with wire type 1 (fixed 64-bit) gives 17<<3|1 = 137, written as the two varint
      // bytes 137 and 1.
      output.WriteRawTag(137, 1);
      output.WriteDouble(CombMargin);
    }
    // Unknown fields are appended after all known fields, keeping data this type could not
    // interpret.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public int CalculateSize() {
    int size = 0;
    if (Account != 0) {
      // The 1 counts the single tag byte used by fields 1 to 15. Account = 5 adds 1 + 1 = 2 bytes,
      // while a negative int32 is sign-extended to a 10-byte varint, giving 11.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
    }
    if (Destination != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Destination);
    }
    if (OptionAccount.Length != 0) {
      // ComputeStringSize includes the length prefix and the UTF-8 bytes, so "abc" adds 1 + 1 + 3
      // = 5.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(OptionAccount);
    }
    if (CombStrategyId.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(CombStrategyId);
    }
    if (CombStrategyCode != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) CombStrategyCode);
    }
    if (CombStrategyName.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(CombStrategyName);
    }
    if (InitialQty != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(InitialQty);
    }
    if (AvailableQty != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(AvailableQty);
    }
    if (Leg1Symbol.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Leg1Symbol);
    }
    if (Leg1CallOrPut != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Leg1CallOrPut);
    }
    if (Leg1PositionType != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Leg1PositionType);
    }
    if (Leg1PositonQty != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(Leg1PositonQty);
    }
    if (Leg2Symbol.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Leg2Symbol);
    }
    if (Leg2CallOrPut != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Leg2CallOrPut);
    }
    if (Leg2PositionType != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Leg2PositionType);
    }
    if (Leg2PositonQty != 0L) {
      // Fields 16 and 17 have two-byte tags (128,1 and 137,1), hence the 2 instead of 1.
      size += 2 + pb::CodedOutputStream.ComputeInt64Size(Leg2PositonQty);
    }
    if (CombMargin != 0D) {
      // The double is always 8 bytes, so the size is the constant 2-byte tag plus 8.
      size += 2 + 8;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public void MergeFrom(OptionCombinationPosition other) {
    if (other == null) {
      return;
    }
    if (other.Account != 0) {
      Account = other.Account;
    }
    if (other.Destination != 0) {
      Destination = other.Destination;
    }
    if (other.OptionAccount.Length != 0) {
      OptionAccount = other.OptionAccount;
    }
    if (other.CombStrategyId.Length != 0) {
      CombStrategyId = other.CombStrategyId;
    }
    if (other.CombStrategyCode != 0) {
      CombStrategyCode = other.CombStrategyCode;
    }
    if (other.CombStrategyName.Length != 0) {
      CombStrategyName = other.CombStrategyName;
    }
    if (other.InitialQty != 0L) {
      InitialQty = other.InitialQty;
    }
    if (other.AvailableQty != 0L) {
      AvailableQty = other.AvailableQty;
    }
    if (other.Leg1Symbol.Length != 0) {
      Leg1Symbol = other.Leg1Symbol;
    }
    if (other.Leg1CallOrPut != 0) {
      Leg1CallOrPut = other.Leg1CallOrPut;
    }
    if (other.Leg1PositionType != 0) {
      Leg1PositionType = other.Leg1PositionType;
    }
    if (other.Leg1PositonQty != 0L) {
      Leg1PositonQty = other.Leg1PositonQty;
    }
    if (other.Leg2Symbol.Length != 0) {
      Leg2Symbol = other.Leg2Symbol;
    }
    if (other.Leg2CallOrPut != 0) {
      Leg2CallOrPut = other.Leg2CallOrPut;
    }
    if (other.Leg2PositionType != 0) {
      Leg2PositionType = other.Leg2PositionType;
    }
    if (other.Leg2PositonQty != 0L) {
      Leg2PositonQty = other.Leg2PositonQty;
    }
    if (other.CombMargin != 0D) {
      CombMargin = other.CombMargin;
    }
    // The runtime combines both unknown-field sets, so unknown data from either message survives
    // the merge.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        // Catches every tag not listed below, including a known field number sent with an
        // unexpected wire type. For example, field 1 sent length-delimited arrives as tag 10 and
        // is stored as unknown.
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          Account = input.ReadInt32();
          break;
        }
        case 16: {
          // Enum cases assign the backing field directly and cast the integer read from the
          // stream, so values outside the enum's declared members are kept as they are.
          destination_ = (com.cytatix.jalratra.common.netcomm.proto.ExDestination) input.ReadEnum();
          break;
        }
        case 26: {
          // String cases go through the property, so the CheckNotNull rule applies to parsed
          // values as well.
          OptionAccount = input.ReadString();
          break;
        }
        case 34: {
          CombStrategyId = input.ReadString();
          break;
        }
        case 40: {
          combStrategyCode_ = (com.cytatix.jalratra.common.netcomm.proto.OptionStrategyType) input.ReadEnum();
          break;
        }
        case 50: {
          CombStrategyName = input.ReadString();
          break;
        }
        case 56: {
          InitialQty = input.ReadInt64();
          break;
        }
        case 64: {
          AvailableQty = input.ReadInt64();
          break;
        }
        case 74: {
          Leg1Symbol = input.ReadString();
          break;
        }
        case 80: {
          leg1CallOrPut_ = (com.cytatix.jalratra.common.netcomm.proto.CallOrPut) input.ReadEnum();
          break;
        }
        case 88: {
          leg1PositionType_ = (com.cytatix.jalratra.common.netcomm.proto.OptionPositionType) input.ReadEnum();
          break;
        }
        case 96: {
          Leg1PositonQty = input.ReadInt64();
          break;
        }
        case 106: {
          Leg2Symbol = input.ReadString();
          break;
        }
        case 112: {
          leg2CallOrPut_ = (com.cytatix.jalratra.common.netcomm.proto.CallOrPut) input.ReadEnum();
          break;
        }
        case 120: {
          leg2PositionType_ = (com.cytatix.jalratra.common.netcomm.proto.OptionPositionType) input.ReadEnum();
          break;
        }
        // ReadTag returns the decoded varint, so the two wire bytes 128,1 arrive here as the
        // single value 128.
        case 128: {
          Leg2PositonQty = input.ReadInt64();
          break;
        }
        case 137: {
          // Tag 137 is field 17 in fixed 64-bit form, read as 8 bytes into a double.
          CombMargin = input.ReadDouble();
          break;
        }
      }
    }
  }
  #endregion

  #region Static init
  /// <summary>
  /// The parser's factory creates an empty instance that the runtime then fills through MergeFrom.
  /// </summary>
  private static readonly pb::MessageParser<OptionCombinationPosition> _parser = new pb::MessageParser<OptionCombinationPosition>(() => new OptionCombinationPosition());
  #endregion
  #region Static Properties

  /// <summary>
  /// Entry point for parsing bytes or streams into a new OptionCombinationPosition.
  /// </summary>
  public static pb::MessageParser<OptionCombinationPosition> Parser {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    get { return _parser; }
  }

  public static pbr::MessageDescriptor Descriptor {
    // Looks up this type's descriptor by position in the message list of QueryOptionReflection, so
    // index 20 must match where this message sits in that list.
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryOptionReflection.Descriptor.MessageTypes[20]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }
  #endregion
}
}
#endregion Designer generated code
