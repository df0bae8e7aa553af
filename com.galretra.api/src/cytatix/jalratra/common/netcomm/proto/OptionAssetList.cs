/*
 * Defines two protocol buffer messages with their own binary reading and writing. OptionAsset
 * holds one account's figures: an int32 Account and fourteen double amounts. OptionAssetList wraps
 * a list of OptionAsset entries together with session, request, status, text and flag fields. Each
 * class writes with WriteTo, predicts that output's length with CalculateSize and reads with
 * MergeFrom(CodedInputStream), usually reached through the static Parser, and all three must agree
 * on the same tag values. OptionAssetList reads and writes its entries through a shared FieldCodec
 * that calls OptionAsset's parser and serializer. Scalar fields at their default value are not
 * written, and tags the code does not recognise are kept in _unknownFields so they are written
 * again on output.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {

#region Messages
/// <summary>
/// OptionAsset has no presence tracking for its fields. WriteTo skips every zero value, so after a
/// round trip a field set to 0 cannot be told apart from a field that was never set.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
public sealed class OptionAsset : pb::IMessage<OptionAsset> {
  /// <summary>
  /// Starts as null and is filled only when MergeFrom meets a tag it does not handle. WriteTo and
  /// CalculateSize include these bytes, so unrecognised data is carried through a read-then-write
  /// cycle instead of being dropped.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<OptionAsset> Parser { get { return _parser; } }
  /// <summary>
  /// The factory lambda builds a fresh OptionAsset for every parse, so separately parsed messages
  /// never share state.
  /// </summary>
  private static readonly pb::MessageParser<OptionAsset> _parser = new pb::MessageParser<OptionAsset>(() => new OptionAsset());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Returns the descriptor by position, as entry 18 of the message types in
    // QueryOptionReflection's file descriptor. Because the lookup is positional, it depends on the
    // order of message types in that descriptor.
    get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryOptionReflection.Descriptor.MessageTypes[18]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public OptionAsset() {
  }

  /// <summary>
  /// Every known field is a value type, so assignment gives an independent copy. The unknown-field
  /// set is cloned so that the copy and the original do not share it.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public OptionAsset(OptionAsset other) : this() {
    account_ = other.account_;
    totalAsset_ = other.totalAsset_;
    cashAsset_ = other.cashAsset_;
    availableBalance_ = other.availableBalance_;
    availableMargin_ = other.availableMargin_;
    usedMargin_ = other.usedMargin_;
    usedMarginByCombStrategy_ = other.usedMarginByCombStrategy_;
    usedQuota_ = other.usedQuota_;
    availableQuota_ = other.availableQuota_;
    shUsedQuota_ = other.shUsedQuota_;
    shAvailableQuota_ = other.shAvailableQuota_;
    szUsedQuota_ = other.szUsedQuota_;
    szAvailableQuota_ = other.szAvailableQuota_;
    quota_ = other.quota_;
    profitAndLoss_ = other.profitAndLoss_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public OptionAsset Clone() {
    return new OptionAsset(this);
  }

  /// <summary>Field number for the "account" field.</summary>
  public const int AccountFieldNumber = 1;
  /// <summary>
  /// Encoded as an int32 varint, so small non-negative values take one or two bytes, while any
  /// negative value takes ten bytes on the wire.
  /// </summary>
  private int account_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Account {
    get { return account_; }
    set {
      account_ = value;
    }
  }

  /// <summary>Field number for the "total_asset" field.</summary>
  public const int TotalAssetFieldNumber = 2;
  /// <summary>
  /// Every double in this class is sent as a fixed 8-byte value, so its encoded size never depends
  /// on the number it holds.
  /// </summary>
  private double totalAsset_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double TotalAsset {
    get { return totalAsset_; }
    set {
      totalAsset_ = value;
    }
  }

  /// <summary>Field number for the "cash_asset" field.</summary>
  public const int CashAssetFieldNumber = 3;
  private double cashAsset_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double CashAsset {
    get { return cashAsset_; }
    set {
      cashAsset_ = value;
    }
  }

  /// <summary>Field number for the "available_balance" field.</summary>
  public const int AvailableBalanceFieldNumber = 4;
  private double availableBalance_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double AvailableBalance {
    get { return availableBalance_; }
    set {
      availableBalance_ = value;
    }
  }

  /// <summary>Field number for the "available_margin" field.</summary>
  public const int AvailableMarginFieldNumber = 5;
  private double availableMargin_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double AvailableMargin {
    get { return availableMargin_; }
    set {
      availableMargin_ = value;
    }
  }

  /// <summary>Field number for the "used_margin" field.</summary>
  public const int UsedMarginFieldNumber = 6;
  private double usedMargin_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double UsedMargin {
    get { return usedMargin_; }
    set {
      usedMargin_ = value;
    }
  }

  /// <summary>Field number for the "used_margin_by_comb_strategy" field.</summary>
  public const int UsedMarginByCombStrategyFieldNumber = 7;
  private double usedMarginByCombStrategy_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double UsedMarginByCombStrategy {
    get { return usedMarginByCombStrategy_; }
    set {
      usedMarginByCombStrategy_ = value;
    }
  }

  /// <summary>Field number for the "used_quota" field.</summary>
  public const int UsedQuotaFieldNumber = 8;
  private double usedQuota_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double UsedQuota {
    get { return usedQuota_; }
    set {
      usedQuota_ = value;
    }
  }

  /// <summary>Field number for the "available_quota" field.</summary>
  public const int AvailableQuotaFieldNumber = 9;
  private double availableQuota_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double AvailableQuota {
    get { return availableQuota_; }
    set {
      availableQuota_ = value;
    }
  }

  /// <summary>Field number for the "sh_used_quota" field.</summary>
  public const int ShUsedQuotaFieldNumber = 10;
  private double shUsedQuota_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double ShUsedQuota {
    get { return shUsedQuota_; }
    set {
      shUsedQuota_ = value;
    }
  }

  /// <summary>Field number for the "sh_available_quota" field.</summary>
  public const int ShAvailableQuotaFieldNumber = 11;
  private double shAvailableQuota_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double ShAvailableQuota {
    get { return shAvailableQuota_; }
    set {
      shAvailableQuota_ = value;
    }
  }

  /// <summary>Field number for the "sz_used_quota" field.</summary>
  public const int SzUsedQuotaFieldNumber = 12;
  private double szUsedQuota_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double SzUsedQuota {
    get { return szUsedQuota_; }
    set {
      szUsedQuota_ = value;
    }
  }

  /// <summary>Field number for the "sz_available_quota" field.</summary>
  public const int SzAvailableQuotaFieldNumber = 13;
  private double szAvailableQuota_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double SzAvailableQuota {
    get { return szAvailableQuota_; }
    set {
      szAvailableQuota_ = value;
    }
  }

  /// <summary>Field number for the "quota" field.</summary>
  public const int QuotaFieldNumber = 14;
  private double quota_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double Quota {
    get { return quota_; }
    set {
      quota_ = value;
    }
  }

  /// <summary>Field number for the "profit_and_loss" field.</summary>
  public const int ProfitAndLossFieldNumber = 15;
  private double profitAndLoss_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double ProfitAndLoss {
    get { return profitAndLoss_; }
    set {
      profitAndLoss_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as OptionAsset);
  }

  /// <summary>
  /// Compares fields in field-number order and returns false at the first difference. Comparing a
  /// message with itself returns true at once.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(OptionAsset other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Account != other.Account) return false;
    // Doubles are compared by their bit patterns rather than with ==. Two NaN values with the same
    // bits therefore count as equal, while 0.0 and -0.0 count as different.
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(TotalAsset, other.TotalAsset)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(CashAsset, other.CashAsset)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(AvailableBalance, other.AvailableBalance)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(AvailableMargin, other.AvailableMargin)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(UsedMargin, other.UsedMargin)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(UsedMarginByCombStrategy, other.UsedMarginByCombStrategy)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(UsedQuota, other.UsedQuota)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(AvailableQuota, other.AvailableQuota)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(ShUsedQuota, other.ShUsedQuota)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(ShAvailableQuota, other.ShAvailableQuota)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(SzUsedQuota, other.SzUsedQuota)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(SzAvailableQuota, other.SzAvailableQuota)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Quota, other.Quota)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(ProfitAndLoss, other.ProfitAndLoss)) return false;
    // Unknown fields take part in equality, so two messages with identical known fields but
    // different unrecognised data are not equal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each field that differs from its default, using the same
    // bitwise double hash as Equals so that equal messages hash alike. A default instance with no
    // unknown fields therefore hashes to 1.
    int hash = 1;
    if (Account != 0) hash ^= Account.GetHashCode();
    if (TotalAsset != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(TotalAsset);
    if (CashAsset != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(CashAsset);
    if (AvailableBalance != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(AvailableBalance);
    if (AvailableMargin != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(AvailableMargin);
    if (UsedMargin != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(UsedMargin);
    if (UsedMarginByCombStrategy != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(UsedMarginByCombStrategy);
    if (UsedQuota != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(UsedQuota);
    if (AvailableQuota != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(AvailableQuota);
    if (ShUsedQuota != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(ShUsedQuota);
    if (ShAvailableQuota != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(ShAvailableQuota);
    if (SzUsedQuota != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(SzUsedQuota);
    if (SzAvailableQuota != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(SzAvailableQuota);
    if (Quota != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Quota);
    if (ProfitAndLoss != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(ProfitAndLoss);
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Returns JSON text through JsonFormatter.ToDiagnosticString. This text is for logs and
    // debugging, not the binary form that WriteTo produces.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Writes each non-default field as a one-byte tag followed by its value, in ascending
  /// field-number order. Each tag is (field number &lt;&lt; 3) | wire type. For example, TotalAsset
  /// is field 2 with the 64-bit wire type 1, giving 2*8+1 = 17, and Account is field 1 as a varint
  /// (type 0), giving 8.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (Account != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(Account);
    }
    if (TotalAsset != 0D) {
      output.WriteRawTag(17);
      output.WriteDouble(TotalAsset);
    }
    if (CashAsset != 0D) {
      output.WriteRawTag(25);
      output.WriteDouble(CashAsset);
    }
    if (AvailableBalance != 0D) {
      output.WriteRawTag(33);
      output.WriteDouble(AvailableBalance);
    }
    if (AvailableMargin != 0D) {
      output.WriteRawTag(41);
      output.WriteDouble(AvailableMargin);
    }
    if (UsedMargin != 0D) {
      output.WriteRawTag(49);
      output.WriteDouble(UsedMargin);
    }
    if (UsedMarginByCombStrategy != 0D) {
      output.WriteRawTag(57);
      output.WriteDouble(UsedMarginByCombStrategy);
    }
    if (UsedQuota != 0D) {
      output.WriteRawTag(65);
      output.WriteDouble(UsedQuota);
    }
    if (AvailableQuota != 0D) {
      output.WriteRawTag(73);
      output.WriteDouble(AvailableQuota);
    }
    if (ShUsedQuota != 0D) {
      output.WriteRawTag(81);
      output.WriteDouble(ShUsedQuota);
    }
    if (ShAvailableQuota != 0D) {
      output.WriteRawTag(89);
      output.WriteDouble(ShAvailableQuota);
    }
    if (SzUsedQuota != 0D) {
      output.WriteRawTag(97);
      output.WriteDouble(SzUsedQuota);
    }
    if (SzAvailableQuota != 0D) {
      output.WriteRawTag(105);
      output.WriteDouble(SzAvailableQuota);
    }
    if (Quota != 0D) {
      output.WriteRawTag(113);
      output.WriteDouble(Quota);
    }
    if (ProfitAndLoss != 0D) {
      // Field 15 gives 15*8+1 = 121. Field numbers up to 15 keep every tag below 128, so each tag
      // fits in one byte, which is what CalculateSize assumes.
      output.WriteRawTag(121);
      output.WriteDouble(ProfitAndLoss);
    }
    // Unknown fields are always written last, after all known fields, whatever position they had
    // in the input.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  /// <summary>
  /// Must return exactly the number of bytes WriteTo emits. Google.Protobuf relies on this value
  /// for the length prefix when the message is nested, as it is in OptionAssetList, so any change
  /// to one method needs the same change in the other.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (Account != 0) {
      // One tag byte plus the varint length. For example, Account = 150 encodes as two varint
      // bytes, giving 3, while Account = -1 gives 1 + 10 = 11.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
    }
    if (TotalAsset != 0D) {
      // One tag byte plus eight fixed bytes. With all fourteen doubles non-zero and Account = 150,
      // the total is 14*9 + 3 = 129 bytes before unknown fields.
      size += 1 + 8;
    }
    if (CashAsset != 0D) {
      size += 1 + 8;
    }
    if (AvailableBalance != 0D) {
      size += 1 + 8;
    }
    if (AvailableMargin != 0D) {
      size += 1 + 8;
    }
    if (UsedMargin != 0D) {
      size += 1 + 8;
    }
    if (UsedMarginByCombStrategy != 0D) {
      size += 1 + 8;
    }
    if (UsedQuota != 0D) {
      size += 1 + 8;
    }
    if (AvailableQuota != 0D) {
      size += 1 + 8;
    }
    if (ShUsedQuota != 0D) {
      size += 1 + 8;
    }
    if (ShAvailableQuota != 0D) {
      size += 1 + 8;
    }
    if (SzUsedQuota != 0D) {
      size += 1 + 8;
    }
    if (SzAvailableQuota != 0D) {
      size += 1 + 8;
    }
    if (Quota != 0D) {
      size += 1 + 8;
    }
    if (ProfitAndLoss != 0D) {
      size += 1 + 8;
    }
    // Adds the stored size of unrecognised data so the total still matches what WriteTo emits.
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Overwrites a field only when the source holds a non-default value, so a merge cannot reset a
  /// field to zero. Merging a source whose TotalAsset is 0 leaves this instance's TotalAsset as it
  /// was. A null source is ignored.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(OptionAsset other) {
    if (other == null) {
      return;
    }
    if (other.Account != 0) {
      Account = other.Account;
    }
    if (other.TotalAsset != 0D) {
      TotalAsset = other.TotalAsset;
    }
    if (other.CashAsset != 0D) {
      CashAsset = other.CashAsset;
    }
    if (other.AvailableBalance != 0D) {
      AvailableBalance = other.AvailableBalance;
    }
    if (other.AvailableMargin != 0D) {
      AvailableMargin = other.AvailableMargin;
    }
    if (other.UsedMargin != 0D) {
      UsedMargin = other.UsedMargin;
    }
    if (other.UsedMarginByCombStrategy != 0D) {
      UsedMarginByCombStrategy = other.UsedMarginByCombStrategy;
    }
    if (other.UsedQuota != 0D) {
      UsedQuota = other.UsedQuota;
    }
    if (other.AvailableQuota != 0D) {
      AvailableQuota = other.AvailableQuota;
    }
    if (other.ShUsedQuota != 0D) {
      ShUsedQuota = other.ShUsedQuota;
    }
    if (other.ShAvailableQuota != 0D) {
      ShAvailableQuota = other.ShAvailableQuota;
    }
    if (other.SzUsedQuota != 0D) {
      SzUsedQuota = other.SzUsedQuota;
    }
    if (other.SzAvailableQuota != 0D) {
      SzAvailableQuota = other.SzAvailableQuota;
    }
    if (other.Quota != 0D) {
      Quota = other.Quota;
    }
    if (other.ProfitAndLoss != 0D) {
      ProfitAndLoss = other.ProfitAndLoss;
    }
    // Unknown fields from both messages are combined rather than the source's set replacing this
    // one's.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Reads tags until ReadTag returns 0 at the end of input and switches on the whole tag value, so
  /// a field matches only when both its number and its wire type agree with what WriteTo produces.
  /// A field that appears twice keeps the last value read, and fields missing from the input keep
  /// whatever this instance already held.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // Any tag not listed below, including a known field number with an unexpected wire type,
          // is stored rather than thrown away, so WriteTo can emit it again.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          Account = input.ReadInt32();
          break;
        }
        case 17: {
          TotalAsset = input.ReadDouble();
          break;
        }
        case 25: {
          CashAsset = input.ReadDouble();
          break;
        }
        case 33: {
          AvailableBalance = input.ReadDouble();
          break;
        }
        case 41: {
          AvailableMargin = input.ReadDouble();
          break;
        }
        case 49: {
          UsedMargin = input.ReadDouble();
          break;
        }
        case 57: {
          UsedMarginByCombStrategy = input.ReadDouble();
          break;
        }
        case 65: {
          UsedQuota = input.ReadDouble();
          break;
        }
        case 73: {
          AvailableQuota = input.ReadDouble();
          break;
        }
        case 81: {
          ShUsedQuota = input.ReadDouble();
          break;
        }
        case 89: {
          ShAvailableQuota = input.ReadDouble();
          break;
        }
        case 97: {
          SzUsedQuota = input.ReadDouble();
          break;
        }
        case 105: {
          SzAvailableQuota = input.ReadDouble();
          break;
        }
        case 113: {
          Quota = input.ReadDouble();
          break;
        }
        case 121: {
          ProfitAndLoss = input.ReadDouble();
          break;
        }
      }
    }
  }

}

/// <summary>
/// 数据: 期权资产查询
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
public sealed class OptionAssetList : pb::IMessage<OptionAssetList> {
  /// <summary>
  /// As in OptionAsset, stays null until an unrecognised tag is read, and is written back out after
  /// the known fields.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<OptionAssetList> Parser { get { return _parser; } }
  /// <summary>
  /// Creates a new, empty OptionAssetList for each parse, so list entries from different parses
  /// never end up in the same RepeatedField.
  /// </summary>
  private static readonly pb::MessageParser<OptionAssetList> _parser = new pb::MessageParser<OptionAssetList>(() => new OptionAssetList());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Entry 19 of the same message-type list, the position directly after OptionAsset's entry 18.
    get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryOptionReflection.Descriptor.MessageTypes[19]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public OptionAssetList() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public OptionAssetList(OptionAssetList other) : this() {
    sessionToken_ = other.sessionToken_;
    requestId_ = other.requestId_;
    isSuccess_ = other.isSuccess_;
    isLast_ = other.isLast_;
    text_ = other.text_;
    // The list gets its own RepeatedField through Clone, so adding or removing entries on the copy
    // leaves the original list unchanged.
    messages_ = other.messages_.Clone();
    isFromUi_ = other.isFromUi_;
    isHistory_ = other.isHistory_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public OptionAssetList Clone() {
    return new OptionAssetList(this);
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

  /// <summary>Field number for the "request_id" field.</summary>
  public const int RequestIdFieldNumber = 2;
  /// <summary>
  /// Sent as an int64 varint, so a negative request id costs ten bytes, like a negative int32.
  /// </summary>
  private long requestId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long RequestId {
    get { return requestId_; }
    set {
      requestId_ = value;
    }
  }

  /// <summary>Field number for the "is_success" field.</summary>
  public const int IsSuccessFieldNumber = 3;
  private bool isSuccess_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsSuccess {
    get { return isSuccess_; }
    set {
      isSuccess_ = value;
    }
  }

  /// <summary>Field number for the "is_last" field.</summary>
  public const int IsLastFieldNumber = 4;
  private bool isLast_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsLast {
    get { return isLast_; }
    set {
      isLast_ = value;
    }
  }

  /// <summary>Field number for the "text" field.</summary>
  public const int TextFieldNumber = 5;
  /// <summary>
  /// Starts as the empty string, not null. Equals, GetHashCode, WriteTo, CalculateSize and
  /// MergeFrom read Text.Length and rely on it never being null.
  /// </summary>
  private string text_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Text {
    get { return text_; }
    set {
      // Assigning null throws ArgumentNullException instead of storing it. To clear the text,
      // assign an empty string.
      text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "messages" field.</summary>
  public const int MessagesFieldNumber = 6;
  /// <summary>
  /// Codec shared by the list's write and size paths. Tag 50 is field 6 with the length-delimited
  /// wire type 2 (6*8+2). Elements are built through OptionAsset.Parser. The same value appears as
  /// a case label in MergeFrom(CodedInputStream), and the two must stay in step.
  /// </summary>
  private static readonly pb::FieldCodec<global::com.cytatix.jalratra.common.netcomm.proto.OptionAsset> _repeated_messages_codec
      = pb::FieldCodec.ForMessage(50, global::com.cytatix.jalratra.common.netcomm.proto.OptionAsset.Parser);
  /// <summary>
  /// Created once and never replaced, because Messages has no setter. Callers add, remove or clear
  /// entries on this one instance.
  /// </summary>
  private readonly pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.OptionAsset> messages_ = new pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.OptionAsset>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::com.cytatix.jalratra.common.netcomm.proto.OptionAsset> Messages {
    get { return messages_; }
  }

  /// <summary>Field number for the "is_from_ui" field.</summary>
  public const int IsFromUiFieldNumber = 7;
  private bool isFromUi_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsFromUi {
    get { return isFromUi_; }
    set {
      isFromUi_ = value;
    }
  }

  /// <summary>Field number for the "is_history" field.</summary>
  public const int IsHistoryFieldNumber = 8;
  private bool isHistory_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsHistory {
    get { return isHistory_; }
    set {
      isHistory_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as OptionAssetList);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(OptionAssetList other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (SessionToken != other.SessionToken) return false;
    if (RequestId != other.RequestId) return false;
    if (IsSuccess != other.IsSuccess) return false;
    if (IsLast != other.IsLast) return false;
    // Plain string equality, so texts that differ only in case are unequal.
    if (Text != other.Text) return false;
    // The lists must hold equal entries in the same order. The same entries in a different order
    // make the messages unequal.
    if(!messages_.Equals(other.messages_)) return false;
    if (IsFromUi != other.IsFromUi) return false;
    if (IsHistory != other.IsHistory) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
    if (RequestId != 0L) hash ^= RequestId.GetHashCode();
    if (IsSuccess != false) hash ^= IsSuccess.GetHashCode();
    if (IsLast != false) hash ^= IsLast.GetHashCode();
    if (Text.Length != 0) hash ^= Text.GetHashCode();
    // The list's hash is always mixed in, even when the list is empty, because there is no default
    // check for it.
    hash ^= messages_.GetHashCode();
    if (IsFromUi != false) hash ^= IsFromUi.GetHashCode();
    if (IsHistory != false) hash ^= IsHistory.GetHashCode();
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
  /// Writes fields in field-number order, with the list emitted between Text and IsFromUi. Tags
  /// follow (field &lt;&lt; 3) | wire type: 16 for RequestId (field 2, varint), 24 and 32 for the
  /// first two bools, 42 for Text (field 5, length-delimited), and 56 and 64 for the last two
  /// bools.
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
    if (IsSuccess != false) {
      output.WriteRawTag(24);
      output.WriteBool(IsSuccess);
    }
    if (IsLast != false) {
      output.WriteRawTag(32);
      output.WriteBool(IsLast);
    }
    if (Text.Length != 0) {
      output.WriteRawTag(42);
      output.WriteString(Text);
    }
    // Emits one tag-50 record per entry, each with its own length prefix. An empty list writes
    // nothing at all.
    messages_.WriteTo(output, _repeated_messages_codec);
    if (IsFromUi != false) {
      output.WriteRawTag(56);
      output.WriteBool(IsFromUi);
    }
    if (IsHistory != false) {
      output.WriteRawTag(64);
      output.WriteBool(IsHistory);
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
    if (RequestId != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(RequestId);
    }
    if (IsSuccess != false) {
      // Each bool costs 2 bytes, one tag byte plus one varint byte for true, because false is
      // never written.
      size += 1 + 1;
    }
    if (IsLast != false) {
      size += 1 + 1;
    }
    if (Text.Length != 0) {
      // ComputeStringSize includes the length prefix and the UTF-8 bytes, so Text = "ok" costs 1 +
      // 1 + 2 = 4.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Text);
    }
    // Adds the tag, length prefix and body of each entry, using each OptionAsset's own
    // CalculateSize. An empty list adds 0.
    size += messages_.CalculateSize(_repeated_messages_codec);
    if (IsFromUi != false) {
      size += 1 + 1;
    }
    if (IsHistory != false) {
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(OptionAssetList other) {
    if (other == null) {
      return;
    }
    if (other.SessionToken != 0) {
      SessionToken = other.SessionToken;
    }
    if (other.RequestId != 0L) {
      RequestId = other.RequestId;
    }
    // The bool fields can only be switched on by a merge, never switched back to false.
    if (other.IsSuccess != false) {
      IsSuccess = other.IsSuccess;
    }
    if (other.IsLast != false) {
      IsLast = other.IsLast;
    }
    // An empty source Text leaves the current text in place.
    if (other.Text.Length != 0) {
      Text = other.Text;
    }
    // Entries are appended, not replaced. Merging a source with 3 entries into a message with 2
    // leaves 5, and merging the same source twice duplicates its entries.
    messages_.Add(other.messages_);
    if (other.IsFromUi != false) {
      IsFromUi = other.IsFromUi;
    }
    if (other.IsHistory != false) {
      IsHistory = other.IsHistory;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // Unrecognised tags are preserved in the same way as in OptionAsset.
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
          IsSuccess = input.ReadBool();
          break;
        }
        case 32: {
          IsLast = input.ReadBool();
          break;
        }
        case 42: {
          // Throws if the string bytes are not valid UTF-8 or run past the end of input, which
          // stops the whole parse.
          Text = input.ReadString();
          break;
        }
        case 50: {
          // Each tag 50 carries one length-delimited OptionAsset, which is parsed and appended, so
          // entries keep the order they had in the input. Reading more input into an instance that
          // already has entries adds to them rather than replacing them.
          messages_.AddEntriesFrom(input, _repeated_messages_codec);
          break;
        }
        case 56: {
          IsFromUi = input.ReadBool();
          break;
        }
        case 64: {
          IsHistory = input.ReadBool();
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
