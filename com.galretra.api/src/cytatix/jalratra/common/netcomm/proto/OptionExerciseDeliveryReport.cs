/*
 * Holds one exercise-delivery record of ten scalar fields and converts it to and from the protobuf
 * binary wire format. A field is written only when it differs from its default (0, empty string or
 * UnknownDestination), so CalculateSize, WriteTo, GetHashCode and MergeFrom all apply the same
 * skip-default test and must stay in step. Parsing reads tags until the stream returns 0. It
 * assigns the known fields and keeps every other tag in _unknownFields, so those bytes are written
 * out again and counted in size and equality. Merging copies only non-default values, so merging
 * can never reset a field to its default.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {
#pragma warning disable 1591, 0612, 3021
#region Messages
public sealed class OptionExerciseDeliveryReport : pb::IMessage<OptionExerciseDeliveryReport> {
  /// <summary>
  /// The factory gives the parser an empty instance, which the parser then fills by calling
  /// MergeFrom on the input.
  /// </summary>
  private static readonly pb::MessageParser<OptionExerciseDeliveryReport> _parser = new pb::MessageParser<OptionExerciseDeliveryReport>(() => new OptionExerciseDeliveryReport());
  /// <summary>
  /// Stays null until an unrecognized tag is read or merged in, and null means there are none.
  /// Every reader of this field checks for null first.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<OptionExerciseDeliveryReport> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Descriptor returns whichever entry sits at index 31 of QueryOptionReflection's message list,
    // so reflection and ToString depend on that position.
    get { return QueryOptionReflection.Descriptor.MessageTypes[31]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public OptionExerciseDeliveryReport() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public OptionExerciseDeliveryReport(OptionExerciseDeliveryReport other) : this() {
    account_ = other.account_;
    stockCode_ = other.stockCode_;
    destination_ = other.destination_;
    optionAccount_ = other.optionAccount_;
    clearQty_ = other.clearQty_;
    settleQty_ = other.settleQty_;
    cashSettleQty_ = other.cashSettleQty_;
    clearBalance_ = other.clearBalance_;
    cashSettleBalance_ = other.cashSettleBalance_;
    tradingDay_ = other.tradingDay_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public OptionExerciseDeliveryReport Clone() {
    return new OptionExerciseDeliveryReport(this);
  }

  /// <summary>Field number for the "Account" field.</summary>
  public const int AccountFieldNumber = 1;
  private int account_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Account {
    get { return account_; }
    set {
      account_ = value;
    }
  }

  /// <summary>Field number for the "StockCode" field.</summary>
  public const int StockCodeFieldNumber = 2;
  /// <summary>
  /// Starts as "" and the setter throws on null, so the Length checks in the skip-default tests
  /// never meet a null string.
  /// </summary>
  private string stockCode_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string StockCode {
    get { return stockCode_; }
    set {
      stockCode_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "Destination" field.</summary>
  public const int DestinationFieldNumber = 3;
  /// <summary>
  /// UnknownDestination counts as absent: it is not written, not hashed and not merged.
  /// </summary>
  private ExDestination destination_ = ExDestination.UnknownDestination;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ExDestination Destination {
    get { return destination_; }
    set {
      destination_ = value;
    }
  }

  /// <summary>Field number for the "OptionAccount" field.</summary>
  public const int OptionAccountFieldNumber = 4;
  private string optionAccount_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string OptionAccount {
    get { return optionAccount_; }
    set {
      optionAccount_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "ClearQty" field.</summary>
  public const int ClearQtyFieldNumber = 5;
  private long clearQty_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long ClearQty {
    get { return clearQty_; }
    set {
      clearQty_ = value;
    }
  }

  /// <summary>Field number for the "SettleQty" field.</summary>
  public const int SettleQtyFieldNumber = 6;
  private long settleQty_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long SettleQty {
    get { return settleQty_; }
    set {
      settleQty_ = value;
    }
  }

  /// <summary>Field number for the "CashSettleQty" field.</summary>
  public const int CashSettleQtyFieldNumber = 7;
  private double cashSettleQty_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double CashSettleQty {
    get { return cashSettleQty_; }
    set {
      cashSettleQty_ = value;
    }
  }

  /// <summary>Field number for the "ClearBalance" field.</summary>
  public const int ClearBalanceFieldNumber = 8;
  private double clearBalance_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double ClearBalance {
    get { return clearBalance_; }
    set {
      clearBalance_ = value;
    }
  }

  /// <summary>Field number for the "CashSettleBalance" field.</summary>
  public const int CashSettleBalanceFieldNumber = 9;
  private int cashSettleBalance_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CashSettleBalance {
    get { return cashSettleBalance_; }
    set {
      cashSettleBalance_ = value;
    }
  }

  /// <summary>Field number for the "TradingDay" field.</summary>
  public const int TradingDayFieldNumber = 10;
  private int tradingDay_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int TradingDay {
    get { return tradingDay_; }
    set {
      tradingDay_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    // The as cast yields null for any object of another type, and the typed Equals returns false
    // for null.
    return Equals(other as OptionExerciseDeliveryReport);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(OptionExerciseDeliveryReport other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Account != other.Account) return false;
    if (StockCode != other.StockCode) return false;
    if (Destination != other.Destination) return false;
    if (OptionAccount != other.OptionAccount) return false;
    if (ClearQty != other.ClearQty) return false;
    if (SettleQty != other.SettleQty) return false;
    // Doubles are compared by their bit patterns, so two NaNs with the same bits are equal while
    // 0.0 and -0.0 are not. Note that -0.0 == 0D is true elsewhere, so -0.0 is skipped on write
    // and reads back as 0.0.
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(CashSettleQty, other.CashSettleQty)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(ClearBalance, other.ClearBalance)) return false;
    if (CashSettleBalance != other.CashSettleBalance) return false;
    if (TradingDay != other.TradingDay) return false;
    // The static object.Equals treats two null unknown-field sets as equal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each non-default field only, so a field left at its
    // default adds nothing, just as it adds no bytes on the wire.
    int hash = 1;
    if (Account != 0) hash ^= Account.GetHashCode();
    if (StockCode.Length != 0) hash ^= StockCode.GetHashCode();
    if (Destination != ExDestination.UnknownDestination) hash ^= Destination.GetHashCode();
    if (OptionAccount.Length != 0) hash ^= OptionAccount.GetHashCode();
    if (ClearQty != 0L) hash ^= ClearQty.GetHashCode();
    if (SettleQty != 0L) hash ^= SettleQty.GetHashCode();
    if (CashSettleQty != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(CashSettleQty);
    if (ClearBalance != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(ClearBalance);
    if (CashSettleBalance != 0) hash ^= CashSettleBalance.GetHashCode();
    if (TradingDay != 0) hash ^= TradingDay.GetHashCode();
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
    // Fields go out in ascending field-number order, followed by any unknown fields.
    if (Account != 0) {
      // Each tag is the field number shifted left by 3 plus the wire type, so 8 is field 1 with
      // type 0 (varint).
      output.WriteRawTag(8);
      output.WriteInt32(Account);
    }
    if (StockCode.Length != 0) {
      // 18 = 2 << 3 | 2: field 2 is length-delimited, so WriteString writes a length prefix before
      // the UTF-8 bytes.
      output.WriteRawTag(18);
      output.WriteString(StockCode);
    }
    if (Destination != ExDestination.UnknownDestination) {
      // 24 = 3 << 3 | 0: the enum is sent as a varint of its integer value.
      output.WriteRawTag(24);
      output.WriteEnum((int) Destination);
    }
    if (OptionAccount.Length != 0) {
      output.WriteRawTag(34);
      output.WriteString(OptionAccount);
    }
    if (ClearQty != 0L) {
      output.WriteRawTag(40);
      output.WriteInt64(ClearQty);
    }
    if (SettleQty != 0L) {
      output.WriteRawTag(48);
      output.WriteInt64(SettleQty);
    }
    if (CashSettleQty != 0D) {
      // 57 = 7 << 3 | 1: a double uses the fixed 64-bit wire type, always 8 bytes.
      output.WriteRawTag(57);
      output.WriteDouble(CashSettleQty);
    }
    if (ClearBalance != 0D) {
      output.WriteRawTag(65);
      output.WriteDouble(ClearBalance);
    }
    if (CashSettleBalance != 0) {
      output.WriteRawTag(72);
      output.WriteInt32(CashSettleBalance);
    }
    if (TradingDay != 0) {
      output.WriteRawTag(80);
      output.WriteInt32(TradingDay);
    }
    // Unknown fields are written after all known ones, so the bytes can come out in a different
    // order from the input they were parsed from.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Each present field costs one tag byte, because every tag here is below 128 and fits in one
    // varint byte, plus the size of its value. For example, Account = 300 needs 1 + 2 = 3 bytes,
    // while a negative int32 takes a 10-byte varint.
    int size = 0;
    if (Account != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
    }
    if (StockCode.Length != 0) {
      // The string size includes its length prefix, so "ABC" costs 1 + 1 + 3 = 5 bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(StockCode);
    }
    if (Destination != ExDestination.UnknownDestination) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Destination);
    }
    if (OptionAccount.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(OptionAccount);
    }
    if (ClearQty != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(ClearQty);
    }
    if (SettleQty != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(SettleQty);
    }
    if (CashSettleQty != 0D) {
      // A double is fixed-width, so it costs 1 + 8 = 9 bytes whatever its value.
      size += 1 + 8;
    }
    if (ClearBalance != 0D) {
      size += 1 + 8;
    }
    if (CashSettleBalance != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(CashSettleBalance);
    }
    if (TradingDay != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(TradingDay);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(OptionExerciseDeliveryReport other) {
    // A null source leaves this message unchanged.
    if (other == null) {
      return;
    }
    // Only non-default values overwrite. For example, if this.ClearQty is 5 and other.ClearQty is
    // 0, the result keeps 5.
    if (other.Account != 0) {
      Account = other.Account;
    }
    if (other.StockCode.Length != 0) {
      StockCode = other.StockCode;
    }
    if (other.Destination != ExDestination.UnknownDestination) {
      Destination = other.Destination;
    }
    if (other.OptionAccount.Length != 0) {
      OptionAccount = other.OptionAccount;
    }
    if (other.ClearQty != 0L) {
      ClearQty = other.ClearQty;
    }
    if (other.SettleQty != 0L) {
      SettleQty = other.SettleQty;
    }
    if (other.CashSettleQty != 0D) {
      CashSettleQty = other.CashSettleQty;
    }
    if (other.ClearBalance != 0D) {
      ClearBalance = other.ClearBalance;
    }
    if (other.CashSettleBalance != 0) {
      CashSettleBalance = other.CashSettleBalance;
    }
    if (other.TradingDay != 0) {
      TradingDay = other.TradingDay;
    }
    // The other message's unknown fields are added to this one's.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop. A field that appears twice
    // is overwritten, so the last value wins.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Only exact tag values match the cases below, so a known field number with an
          // unexpected wire type is kept here as raw bytes. For example, tag 10 is field 1 as
          // length-delimited.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          Account = input.ReadInt32();
          break;
        }
        case 18: {
          StockCode = input.ReadString();
          break;
        }
        case 24: {
          // The cast stores any integer that was read, including one with no named ExDestination
          // member.
          destination_ = (ExDestination) input.ReadEnum();
          break;
        }
        case 34: {
          OptionAccount = input.ReadString();
          break;
        }
        case 40: {
          ClearQty = input.ReadInt64();
          break;
        }
        case 48: {
          SettleQty = input.ReadInt64();
          break;
        }
        case 57: {
          CashSettleQty = input.ReadDouble();
          break;
        }
        case 65: {
          ClearBalance = input.ReadDouble();
          break;
        }
        case 72: {
          CashSettleBalance = input.ReadInt32();
          break;
        }
        case 80: {
          TradingDay = input.ReadInt32();
          break;
        }
      }
    }
  }

}

#endregion

}
