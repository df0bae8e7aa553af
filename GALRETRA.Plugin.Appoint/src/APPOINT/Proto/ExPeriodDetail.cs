/*
 * Holds one record of sixteen scalar fields (nine strings, two enums, three integers and two
 * doubles) and converts it to and from the protobuf binary wire format. Values come in through the
 * property setters, the copy constructor or either MergeFrom, and go out through WriteTo, and
 * CalculateSize must report exactly the byte count WriteTo produces. The string setters refuse
 * null, so every string is always usable without a null test. Serialising, hashing and merging
 * treat a field at its default value (empty string or zero) as absent. Tags the reading loop does
 * not handle are kept in _unknownFields and written back out, so a read-then-write round trip
 * keeps them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GALRETRA.APPOINT.Proto {
#region Messages
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed class ExPeriodDetail : pb::IMessage<ExPeriodDetail> {
  /// <summary>
  /// The shared parser creates an empty instance with the parameterless constructor and then fills
  /// it from the input through MergeFrom(CodedInputStream).
  /// </summary>
  private static readonly pb::MessageParser<ExPeriodDetail> _parser = new pb::MessageParser<ExPeriodDetail>(() => new ExPeriodDetail());
  /// <summary>
  /// Stays null until the reading loop meets its first unhandled tag, so each use either tests for
  /// null or goes through UnknownFieldSet helpers that accept null.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<ExPeriodDetail> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // The descriptor is taken by position from ModelsReflection's message list, so this index has
    // to follow any reordering of messages there.
    get { return global::GALRETRA.APPOINT.Proto.ModelsReflection.Descriptor.MessageTypes[10]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ExPeriodDetail() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ExPeriodDetail(ExPeriodDetail other) : this() {
    // Strings are immutable, so sharing their references still gives an independent copy; only the
    // unknown-field set needs the explicit Clone below, so later merges into one object do not
    // reach the other.
    clientID_ = other.clientID_;
    orderID_ = other.orderID_;
    accountID_ = other.accountID_;
    symbol_ = other.symbol_;
    symbolName_ = other.symbolName_;
    exchange_ = other.exchange_;
    contractID_ = other.contractID_;
    status_ = other.status_;
    orderTime_ = other.orderTime_;
    expire_ = other.expire_;
    rate_ = other.rate_;
    transferExpire_ = other.transferExpire_;
    transferRate_ = other.transferRate_;
    remark_ = other.remark_;
    remark1_ = other.remark1_;
    remark2_ = other.remark2_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ExPeriodDetail Clone() {
    return new ExPeriodDetail(this);
  }

  /// <summary>Field number for the "ClientID" field.</summary>
  public const int ClientIDFieldNumber = 1;
  /// <summary>
  /// Starts as an empty string, never null, because WriteTo, CalculateSize, GetHashCode and
  /// MergeFrom read Length on it directly.
  /// </summary>
  private string clientID_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string ClientID {
    get { return clientID_; }
    set {
      // CheckNotNull throws ArgumentNullException on null, so a bad assignment fails here rather
      // than later during serialisation; every other string setter follows the same rule.
      clientID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "OrderID" field.</summary>
  public const int OrderIDFieldNumber = 2;
  private string orderID_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string OrderID {
    get { return orderID_; }
    set {
      orderID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "AccountID" field.</summary>
  public const int AccountIDFieldNumber = 3;
  private string accountID_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string AccountID {
    get { return accountID_; }
    set {
      accountID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "Symbol" field.</summary>
  public const int SymbolFieldNumber = 4;
  private string symbol_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string Symbol {
    get { return symbol_; }
    set {
      symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "SymbolName" field.</summary>
  public const int SymbolNameFieldNumber = 5;
  private string symbolName_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string SymbolName {
    get { return symbolName_; }
    set {
      symbolName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "Exchange" field.</summary>
  public const int ExchangeFieldNumber = 6;
  /// <summary>
  /// Zero is the default enum value, and like every default it is never written to the wire.
  /// </summary>
  private global::GALRETRA.APPOINT.Proto.Exchange exchange_ = 0;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::GALRETRA.APPOINT.Proto.Exchange Exchange {
    get { return exchange_; }
    set {
      exchange_ = value;
    }
  }

  /// <summary>Field number for the "ContractID" field.</summary>
  public const int ContractIDFieldNumber = 7;
  private string contractID_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string ContractID {
    get { return contractID_; }
    set {
      contractID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "Status" field.</summary>
  public const int StatusFieldNumber = 8;
  private global::GALRETRA.APPOINT.Proto.ExperiodStatus status_ = 0;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::GALRETRA.APPOINT.Proto.ExperiodStatus Status {
    get { return status_; }
    set {
      status_ = value;
    }
  }

  /// <summary>Field number for the "OrderTime" field.</summary>
  public const int OrderTimeFieldNumber = 9;
  private long orderTime_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long OrderTime {
    get { return orderTime_; }
    set {
      orderTime_ = value;
    }
  }

  /// <summary>Field number for the "Expire" field.</summary>
  public const int ExpireFieldNumber = 10;
  private int expire_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int Expire {
    get { return expire_; }
    set {
      expire_ = value;
    }
  }

  /// <summary>Field number for the "Rate" field.</summary>
  public const int RateFieldNumber = 11;
  private double rate_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public double Rate {
    get { return rate_; }
    set {
      rate_ = value;
    }
  }

  /// <summary>Field number for the "TransferExpire" field.</summary>
  public const int TransferExpireFieldNumber = 12;
  private int transferExpire_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int TransferExpire {
    get { return transferExpire_; }
    set {
      transferExpire_ = value;
    }
  }

  /// <summary>Field number for the "TransferRate" field.</summary>
  public const int TransferRateFieldNumber = 13;
  private double transferRate_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public double TransferRate {
    get { return transferRate_; }
    set {
      transferRate_ = value;
    }
  }

  /// <summary>Field number for the "Remark" field.</summary>
  public const int RemarkFieldNumber = 14;
  private string remark_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string Remark {
    get { return remark_; }
    set {
      remark_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "Remark1" field.</summary>
  public const int Remark1FieldNumber = 15;
  private string remark1_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string Remark1 {
    get { return remark1_; }
    set {
      remark1_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "Remark2" field.</summary>
  public const int Remark2FieldNumber = 16;
  private string remark2_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string Remark2 {
    get { return remark2_; }
    set {
      remark2_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    // The as-cast turns an object of any other type into null, which the typed overload treats as
    // unequal.
    return Equals(other as ExPeriodDetail);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(ExPeriodDetail other) {
    // Null is never equal, and the same reference is equal without comparing any fields.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (ClientID != other.ClientID) return false;
    if (OrderID != other.OrderID) return false;
    if (AccountID != other.AccountID) return false;
    if (Symbol != other.Symbol) return false;
    if (SymbolName != other.SymbolName) return false;
    if (Exchange != other.Exchange) return false;
    if (ContractID != other.ContractID) return false;
    if (Status != other.Status) return false;
    if (OrderTime != other.OrderTime) return false;
    if (Expire != other.Expire) return false;
    // Doubles are compared by bit pattern, so two NaN values with the same bits count as equal
    // here even though == would say no, while 0.0 and -0.0 count as different.
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Rate, other.Rate)) return false;
    if (TransferExpire != other.TransferExpire) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(TransferRate, other.TransferRate)) return false;
    if (Remark != other.Remark) return false;
    if (Remark1 != other.Remark1) return false;
    if (Remark2 != other.Remark2) return false;
    // object.Equals treats two null unknown-field sets as equal and a null set against a non-null
    // one as unequal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    // XORs the hash of each non-default field and skips default ones; equal objects have equal
    // fields, so they produce the same terms and the same hash.
    int hash = 1;
    if (ClientID.Length != 0) hash ^= ClientID.GetHashCode();
    if (OrderID.Length != 0) hash ^= OrderID.GetHashCode();
    if (AccountID.Length != 0) hash ^= AccountID.GetHashCode();
    if (Symbol.Length != 0) hash ^= Symbol.GetHashCode();
    if (SymbolName.Length != 0) hash ^= SymbolName.GetHashCode();
    if (Exchange != 0) hash ^= Exchange.GetHashCode();
    if (ContractID.Length != 0) hash ^= ContractID.GetHashCode();
    if (Status != 0) hash ^= Status.GetHashCode();
    if (OrderTime != 0L) hash ^= OrderTime.GetHashCode();
    if (Expire != 0) hash ^= Expire.GetHashCode();
    if (Rate != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Rate);
    if (TransferExpire != 0) hash ^= TransferExpire.GetHashCode();
    if (TransferRate != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(TransferRate);
    if (Remark.Length != 0) hash ^= Remark.GetHashCode();
    if (Remark1.Length != 0) hash ^= Remark1.GetHashCode();
    if (Remark2.Length != 0) hash ^= Remark2.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    // Renders the message as JSON text for logs and debugging.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    // Each tag is (field number << 3) | wire type: for ClientID, (1 << 3) | 2 = 10, where 2 marks
    // a length-delimited string; fields go out in field-number order and only when they are not at
    // their default.
    if (ClientID.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(ClientID);
    }
    if (OrderID.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(OrderID);
    }
    if (AccountID.Length != 0) {
      output.WriteRawTag(26);
      output.WriteString(AccountID);
    }
    if (Symbol.Length != 0) {
      output.WriteRawTag(34);
      output.WriteString(Symbol);
    }
    if (SymbolName.Length != 0) {
      output.WriteRawTag(42);
      output.WriteString(SymbolName);
    }
    if (Exchange != 0) {
      // (6 << 3) | 0 = 48, where wire type 0 is a varint, the encoding used for enums and
      // integers.
      output.WriteRawTag(48);
      output.WriteEnum((int) Exchange);
    }
    if (ContractID.Length != 0) {
      output.WriteRawTag(58);
      output.WriteString(ContractID);
    }
    if (Status != 0) {
      output.WriteRawTag(64);
      output.WriteEnum((int) Status);
    }
    if (OrderTime != 0L) {
      output.WriteRawTag(72);
      output.WriteInt64(OrderTime);
    }
    if (Expire != 0) {
      output.WriteRawTag(80);
      output.WriteInt32(Expire);
    }
    if (Rate != 0D) {
      // (11 << 3) | 1 = 89, where wire type 1 is a fixed 64-bit value.
      output.WriteRawTag(89);
      output.WriteDouble(Rate);
    }
    if (TransferExpire != 0) {
      output.WriteRawTag(96);
      output.WriteInt32(TransferExpire);
    }
    if (TransferRate != 0D) {
      output.WriteRawTag(105);
      output.WriteDouble(TransferRate);
    }
    if (Remark.Length != 0) {
      output.WriteRawTag(114);
      output.WriteString(Remark);
    }
    if (Remark1.Length != 0) {
      output.WriteRawTag(122);
      output.WriteString(Remark1);
    }
    if (Remark2.Length != 0) {
      // Field 16 gives (16 << 3) | 2 = 130, which no longer fits one varint byte, so the tag is
      // written as the two bytes 130 and 1.
      output.WriteRawTag(130, 1);
      output.WriteString(Remark2);
    }
    if (_unknownFields != null) {
      // Unknown fields follow all known fields.
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    // Must add up field by field what WriteTo writes, or a length written from this size will not
    // match the bytes. A string costs one tag byte plus its length prefix and UTF-8 bytes:
    // ClientID "AB" adds 1 + 1 + 2 = 4.
    int size = 0;
    if (ClientID.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ClientID);
    }
    if (OrderID.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(OrderID);
    }
    if (AccountID.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(AccountID);
    }
    if (Symbol.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Symbol);
    }
    if (SymbolName.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(SymbolName);
    }
    if (Exchange != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Exchange);
    }
    if (ContractID.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ContractID);
    }
    if (Status != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
    }
    if (OrderTime != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(OrderTime);
    }
    if (Expire != 0) {
      // A negative int32 is written as a sign-extended varint of 10 bytes, so Expire = -1 adds 1 +
      // 10.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Expire);
    }
    if (Rate != 0D) {
      // One tag byte plus the fixed 8 bytes of the double, with no varint sizing.
      size += 1 + 8;
    }
    if (TransferExpire != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(TransferExpire);
    }
    if (TransferRate != 0D) {
      size += 1 + 8;
    }
    if (Remark.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Remark);
    }
    if (Remark1.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Remark1);
    }
    if (Remark2.Length != 0) {
      // Two bytes here because field 16 needs the two-byte tag written in WriteTo.
      size += 2 + pb::CodedOutputStream.ComputeStringSize(Remark2);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(ExPeriodDetail other) {
    // Merging from null does nothing.
    if (other == null) {
      return;
    }
    // Only non-default values overwrite: with this.Expire = 5 and other.Expire = 0, Expire stays
    // 5, so a merge can never reset a field to its default.
    if (other.ClientID.Length != 0) {
      ClientID = other.ClientID;
    }
    if (other.OrderID.Length != 0) {
      OrderID = other.OrderID;
    }
    if (other.AccountID.Length != 0) {
      AccountID = other.AccountID;
    }
    if (other.Symbol.Length != 0) {
      Symbol = other.Symbol;
    }
    if (other.SymbolName.Length != 0) {
      SymbolName = other.SymbolName;
    }
    if (other.Exchange != 0) {
      Exchange = other.Exchange;
    }
    if (other.ContractID.Length != 0) {
      ContractID = other.ContractID;
    }
    if (other.Status != 0) {
      Status = other.Status;
    }
    if (other.OrderTime != 0L) {
      OrderTime = other.OrderTime;
    }
    if (other.Expire != 0) {
      Expire = other.Expire;
    }
    if (other.Rate != 0D) {
      Rate = other.Rate;
    }
    if (other.TransferExpire != 0) {
      TransferExpire = other.TransferExpire;
    }
    if (other.TransferRate != 0D) {
      TransferRate = other.TransferRate;
    }
    if (other.Remark.Length != 0) {
      Remark = other.Remark;
    }
    if (other.Remark1.Length != 0) {
      Remark1 = other.Remark1;
    }
    if (other.Remark2.Length != 0) {
      Remark2 = other.Remark2;
    }
    // Adds the other message's unknown fields to this one's, creating the set if this had none.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop; if a field appears more than
    // once, the last value read wins because each case overwrites the earlier one.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Any tag not listed below, including a known field number arriving with another wire
          // type, is stored as an unknown field instead of being rejected.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          ClientID = input.ReadString();
          break;
        }
        case 18: {
          OrderID = input.ReadString();
          break;
        }
        case 26: {
          AccountID = input.ReadString();
          break;
        }
        case 34: {
          Symbol = input.ReadString();
          break;
        }
        case 42: {
          SymbolName = input.ReadString();
          break;
        }
        case 48: {
          // The enum is cast straight from the integer read, so a number the enum does not define
          // is kept as it is.
          exchange_ = (global::GALRETRA.APPOINT.Proto.Exchange) input.ReadEnum();
          break;
        }
        case 58: {
          ContractID = input.ReadString();
          break;
        }
        case 64: {
          status_ = (global::GALRETRA.APPOINT.Proto.ExperiodStatus) input.ReadEnum();
          break;
        }
        case 72: {
          OrderTime = input.ReadInt64();
          break;
        }
        case 80: {
          Expire = input.ReadInt32();
          break;
        }
        case 89: {
          Rate = input.ReadDouble();
          break;
        }
        case 96: {
          TransferExpire = input.ReadInt32();
          break;
        }
        case 105: {
          TransferRate = input.ReadDouble();
          break;
        }
        case 114: {
          Remark = input.ReadString();
          break;
        }
        case 122: {
          Remark1 = input.ReadString();
          break;
        }
        // ReadTag returns the whole varint tag, so the two bytes 130 and 1 written for Remark2
        // arrive as the single value 130.
        case 130: {
          Remark2 = input.ReadString();
          break;
        }
      }
    }
  }
}
#endregion
}
#endregion
