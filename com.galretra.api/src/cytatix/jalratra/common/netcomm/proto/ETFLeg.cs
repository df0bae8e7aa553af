/*
 * Defines ETFLeg, a protobuf message of eleven fields (three strings, two enums, a long and five
 * doubles), and converts it to and from the protobuf wire format. WriteTo, CalculateSize,
 * GetHashCode and MergeFrom(ETFLeg) share one rule: a field at its default (empty string, zero, or
 * the Unknown enum member) is skipped, and a field absent from the input keeps its default. Tags
 * read from input that match no field are kept in _unknownFields. Equals, hashing, writing,
 * sizing, merging and cloning all carry that set along, so those tags survive a read-write round
 * trip. Parser supplies the factory used for reading, and Descriptor ties the type to its schema
 * entry in QueryReflection.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {

#region Messages
public sealed class ETFLeg : pb::IMessage<ETFLeg> {
  /// <summary>
  /// Holds tags read from input that this type has no case for; it stays null until the first such
  /// tag, and every member below null-checks it.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  /// <summary>Field number for the "symbol_with_suffix" field.</summary>
  public const int SymbolWithSuffixFieldNumber = 1;
  /// <summary>
  /// Strings start as "" rather than null, so the Length checks in WriteTo, CalculateSize and
  /// GetHashCode never meet a null.
  /// </summary>
  private string symbolWithSuffix_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string SymbolWithSuffix {
    get { return symbolWithSuffix_; }
    set {
      // CheckNotNull throws on null, which keeps the empty-string default the only way to express
      // an unset string.
      symbolWithSuffix_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "symbol" field.</summary>
  public const int SymbolFieldNumber = 2;
  private string symbol_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Symbol {
    get { return symbol_; }
    set {
      symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "destination" field.</summary>
  public const int DestinationFieldNumber = 3;
  /// <summary>
  /// UnknownDestination is the enum's default: a value equal to it is not written and does not
  /// contribute to the hash.
  /// </summary>
  private global::com.cytatix.jalratra.common.netcomm.proto.ExDestination destination_ = global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::com.cytatix.jalratra.common.netcomm.proto.ExDestination Destination {
    get { return destination_; }
    set {
      destination_ = value;
    }
  }

  /// <summary>Field number for the "replace_flag" field.</summary>
  public const int ReplaceFlagFieldNumber = 4;
  private global::com.cytatix.jalratra.common.netcomm.proto.ETFReplaceFlag replaceFlag_ = global::com.cytatix.jalratra.common.netcomm.proto.ETFReplaceFlag.UnknownEtfreplaceFlag;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::com.cytatix.jalratra.common.netcomm.proto.ETFReplaceFlag ReplaceFlag {
    get { return replaceFlag_; }
    set {
      replaceFlag_ = value;
    }
  }

  /// <summary>Field number for the "quantity" field.</summary>
  public const int QuantityFieldNumber = 5;
  /// <summary>
  /// Zero counts as unset for this field and for the five doubles below, so an explicit 0 is never
  /// sent on the wire.
  /// </summary>
  private long quantity_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long Quantity {
    get { return quantity_; }
    set {
      quantity_ = value;
    }
  }

  /// <summary>Field number for the "premium_ratio" field.</summary>
  public const int PremiumRatioFieldNumber = 6;
  private double premiumRatio_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double PremiumRatio {
    get { return premiumRatio_; }
    set {
      premiumRatio_ = value;
    }
  }

  /// <summary>Field number for the "discount_ratio" field.</summary>
  public const int DiscountRatioFieldNumber = 7;
  private double discountRatio_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double DiscountRatio {
    get { return discountRatio_; }
    set {
      discountRatio_ = value;
    }
  }

  /// <summary>Field number for the "sh_cash_substitution" field.</summary>
  public const int ShCashSubstitutionFieldNumber = 8;
  private double shCashSubstitution_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double ShCashSubstitution {
    get { return shCashSubstitution_; }
    set {
      shCashSubstitution_ = value;
    }
  }

  /// <summary>Field number for the "sz_creation_cash_substitution" field.</summary>
  public const int SzCreationCashSubstitutionFieldNumber = 9;
  private double szCreationCashSubstitution_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double SzCreationCashSubstitution {
    get { return szCreationCashSubstitution_; }
    set {
      szCreationCashSubstitution_ = value;
    }
  }

  /// <summary>Field number for the "sz_redemption_cash_substitution" field.</summary>
  public const int SzRedemptionCashSubstitutionFieldNumber = 10;
  private double szRedemptionCashSubstitution_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double SzRedemptionCashSubstitution {
    get { return szRedemptionCashSubstitution_; }
    set {
      szRedemptionCashSubstitution_ = value;
    }
  }

  /// <summary>Field number for the "short_name" field.</summary>
  public const int ShortNameFieldNumber = 11;
  private string shortName_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string ShortName {
    get { return shortName_; }
    set {
      shortName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as ETFLeg);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(ETFLeg other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (SymbolWithSuffix != other.SymbolWithSuffix) return false;
    if (Symbol != other.Symbol) return false;
    if (Destination != other.Destination) return false;
    if (ReplaceFlag != other.ReplaceFlag) return false;
    if (Quantity != other.Quantity) return false;
    // The doubles are compared by bit pattern, not with ==: a NaN equals a NaN with the same bits,
    // while 0.0 and -0.0 are unequal.
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(PremiumRatio, other.PremiumRatio)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(DiscountRatio, other.DiscountRatio)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(ShCashSubstitution, other.ShCashSubstitution)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(SzCreationCashSubstitution, other.SzCreationCashSubstitution)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(SzRedemptionCashSubstitution, other.SzRedemptionCashSubstitution)) return false;
    if (ShortName != other.ShortName) return false;
    // Works when both sets are null (equal) or only one is null (unequal), since the static
    // object.Equals handles nulls before calling the instance method.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // XORs the hashes of the non-default fields into a seed of 1. A default field adds nothing,
    // which matches Equals, where a default field equals another default field.
    int hash = 1;
    if (SymbolWithSuffix.Length != 0) hash ^= SymbolWithSuffix.GetHashCode();
    if (Symbol.Length != 0) hash ^= Symbol.GetHashCode();
    if (Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) hash ^= Destination.GetHashCode();
    if (ReplaceFlag != global::com.cytatix.jalratra.common.netcomm.proto.ETFReplaceFlag.UnknownEtfreplaceFlag) hash ^= ReplaceFlag.GetHashCode();
    if (Quantity != 0L) hash ^= Quantity.GetHashCode();
    // Hashing the doubles through the same bitwise comparer keeps GetHashCode consistent with the
    // bitwise test in Equals.
    if (PremiumRatio != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(PremiumRatio);
    if (DiscountRatio != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(DiscountRatio);
    if (ShCashSubstitution != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(ShCashSubstitution);
    if (SzCreationCashSubstitution != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(SzCreationCashSubstitution);
    if (SzRedemptionCashSubstitution != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(SzRedemptionCashSubstitution);
    if (ShortName.Length != 0) hash ^= ShortName.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Returns the message as diagnostic JSON rather than a type name, which is useful in logs and
    // debugger views.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Fields are written in field-number order, and only when they differ from their default. An
    // all-default message with no unknown fields writes zero bytes.
    if (SymbolWithSuffix.Length != 0) {
      // Each raw tag is (field number << 3) | wire type. Here 10 = (1 << 3) | 2 marks a
      // length-prefixed string in field 1; likewise 24 = (3 << 3) | 0 is a varint for field 3.
      output.WriteRawTag(10);
      output.WriteString(SymbolWithSuffix);
    }
    if (Symbol.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(Symbol);
    }
    if (Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
      output.WriteRawTag(24);
      output.WriteEnum((int) Destination);
    }
    if (ReplaceFlag != global::com.cytatix.jalratra.common.netcomm.proto.ETFReplaceFlag.UnknownEtfreplaceFlag) {
      output.WriteRawTag(32);
      output.WriteEnum((int) ReplaceFlag);
    }
    if (Quantity != 0L) {
      output.WriteRawTag(40);
      output.WriteInt64(Quantity);
    }
    if (PremiumRatio != 0D) {
      // 49 = (6 << 3) | 1 marks a fixed 64-bit value. Because -0.0 == 0D is true, a negative zero
      // is skipped here and reads back as +0.0.
      output.WriteRawTag(49);
      output.WriteDouble(PremiumRatio);
    }
    if (DiscountRatio != 0D) {
      output.WriteRawTag(57);
      output.WriteDouble(DiscountRatio);
    }
    if (ShCashSubstitution != 0D) {
      output.WriteRawTag(65);
      output.WriteDouble(ShCashSubstitution);
    }
    if (SzCreationCashSubstitution != 0D) {
      output.WriteRawTag(73);
      output.WriteDouble(SzCreationCashSubstitution);
    }
    if (SzRedemptionCashSubstitution != 0D) {
      output.WriteRawTag(81);
      output.WriteDouble(SzRedemptionCashSubstitution);
    }
    if (ShortName.Length != 0) {
      output.WriteRawTag(90);
      output.WriteString(ShortName);
    }
    if (_unknownFields != null) {
      // Re-emits unrecognised tags after the known fields, so data this type cannot interpret
      // passes through unchanged.
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Must mirror WriteTo condition for condition; callers use this size to allocate or
    // length-prefix the output, and any mismatch corrupts the framing.
    int size = 0;
    if (SymbolWithSuffix.Length != 0) {
      // The leading 1 is the tag byte. Every field number here is at most 15, so (n << 3) | wire
      // type fits in one varint byte; ComputeStringSize adds the length prefix and the UTF-8
      // bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(SymbolWithSuffix);
    }
    if (Symbol.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Symbol);
    }
    if (Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Destination);
    }
    if (ReplaceFlag != global::com.cytatix.jalratra.common.netcomm.proto.ETFReplaceFlag.UnknownEtfreplaceFlag) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ReplaceFlag);
    }
    if (Quantity != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(Quantity);
    }
    if (PremiumRatio != 0D) {
      // A double is always a 1-byte tag plus 8 fixed bytes, so for example three nonzero doubles
      // add 27 bytes regardless of their values.
      size += 1 + 8;
    }
    if (DiscountRatio != 0D) {
      size += 1 + 8;
    }
    if (ShCashSubstitution != 0D) {
      size += 1 + 8;
    }
    if (SzCreationCashSubstitution != 0D) {
      size += 1 + 8;
    }
    if (SzRedemptionCashSubstitution != 0D) {
      size += 1 + 8;
    }
    if (ShortName.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ShortName);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(ETFLeg other) {
    // Merging from null leaves this instance unchanged instead of throwing.
    if (other == null) {
      return;
    }
    // Only non-default values overwrite this instance, so a merge can set fields but never reset
    // one back to empty, zero or Unknown.
    if (other.SymbolWithSuffix.Length != 0) {
      SymbolWithSuffix = other.SymbolWithSuffix;
    }
    if (other.Symbol.Length != 0) {
      Symbol = other.Symbol;
    }
    if (other.Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
      Destination = other.Destination;
    }
    if (other.ReplaceFlag != global::com.cytatix.jalratra.common.netcomm.proto.ETFReplaceFlag.UnknownEtfreplaceFlag) {
      ReplaceFlag = other.ReplaceFlag;
    }
    if (other.Quantity != 0L) {
      Quantity = other.Quantity;
    }
    if (other.PremiumRatio != 0D) {
      PremiumRatio = other.PremiumRatio;
    }
    if (other.DiscountRatio != 0D) {
      DiscountRatio = other.DiscountRatio;
    }
    if (other.ShCashSubstitution != 0D) {
      ShCashSubstitution = other.ShCashSubstitution;
    }
    if (other.SzCreationCashSubstitution != 0D) {
      SzCreationCashSubstitution = other.SzCreationCashSubstitution;
    }
    if (other.SzRedemptionCashSubstitution != 0D) {
      SzRedemptionCashSubstitution = other.SzRedemptionCashSubstitution;
    }
    if (other.ShortName.Length != 0) {
      ShortName = other.ShortName;
    }
    // Combines both unknown-field sets rather than replacing this one.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of input, which ends the loop. A field that appears twice is
    // simply overwritten, so the last occurrence wins.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // An unmatched tag is not an error: its value is read into _unknownFields and the loop
          // continues with the next tag.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          SymbolWithSuffix = input.ReadString();
          break;
        }
        case 18: {
          Symbol = input.ReadString();
          break;
        }
        case 24: {
          // The enum value is cast and stored straight into the backing field with no range check,
          // so a number outside the defined members is kept as-is.
          destination_ = (global::com.cytatix.jalratra.common.netcomm.proto.ExDestination) input.ReadEnum();
          break;
        }
        case 32: {
          replaceFlag_ = (global::com.cytatix.jalratra.common.netcomm.proto.ETFReplaceFlag) input.ReadEnum();
          break;
        }
        case 40: {
          Quantity = input.ReadInt64();
          break;
        }
        case 49: {
          PremiumRatio = input.ReadDouble();
          break;
        }
        case 57: {
          DiscountRatio = input.ReadDouble();
          break;
        }
        case 65: {
          ShCashSubstitution = input.ReadDouble();
          break;
        }
        case 73: {
          SzCreationCashSubstitution = input.ReadDouble();
          break;
        }
        case 81: {
          SzRedemptionCashSubstitution = input.ReadDouble();
          break;
        }
        case 90: {
          ShortName = input.ReadString();
          break;
        }
      }
    }
  }

  /// <summary>
  /// The factory creates an empty instance that MergeFrom(CodedInputStream) then fills, so fields
  /// absent from the input keep their defaults.
  /// </summary>
  private static readonly pb::MessageParser<ETFLeg> _parser = new pb::MessageParser<ETFLeg>(() => new ETFLeg());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ETFLeg> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Looks the descriptor up by position 76 in QueryReflection's message list, so this index must
    // match the position of ETFLeg in that list.
    get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryReflection.Descriptor.MessageTypes[76]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ETFLeg() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ETFLeg(ETFLeg other) : this() {
    // Strings and value-type fields are assigned directly. Strings cannot be changed in place, so
    // sharing them between the two instances is harmless.
    symbolWithSuffix_ = other.symbolWithSuffix_;
    symbol_ = other.symbol_;
    destination_ = other.destination_;
    replaceFlag_ = other.replaceFlag_;
    quantity_ = other.quantity_;
    premiumRatio_ = other.premiumRatio_;
    discountRatio_ = other.discountRatio_;
    shCashSubstitution_ = other.shCashSubstitution_;
    szCreationCashSubstitution_ = other.szCreationCashSubstitution_;
    szRedemptionCashSubstitution_ = other.szRedemptionCashSubstitution_;
    shortName_ = other.shortName_;
    // The unknown-field set is cloned rather than shared, so merging into the copy later does not
    // alter the source.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ETFLeg Clone() {
    // Goes through the copy constructor, so the clone is equal to this instance but shares no
    // mutable state with it.
    return new ETFLeg(this);
  }

}

#endregion

}

#endregion Designer generated code
