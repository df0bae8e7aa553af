/*
 * Holds one collateral-security record and converts it to and from the protobuf binary format. The
 * record has a desk id, two symbol strings, a destination, three double rates and prices, two
 * status enums, a trading day and an update time. WriteTo and CalculateSize walk the fields in the
 * same order and skip the same default values, so the two must be kept in step whenever a field
 * changes. MergeFrom(CodedInputStream) reverses WriteTo by dispatching on wire tags, while
 * MergeFrom(ClientCollateralSecurity) overlays only the non-default values of another instance.
 * Tags the reader does not recognize are kept in _unknownFields, written back out, and counted in
 * Equals and GetHashCode.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {

  #region Messages
  public sealed class ClientCollateralSecurity : pb::IMessage<ClientCollateralSecurity> {
    /// <summary>
    /// Stays null until an unrecognized tag is read or merged in; WriteTo, CalculateSize and
    /// GetHashCode check for null before using it.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ClientCollateralSecurity> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 57 is this message's position in the QueryReflection file descriptor's message list;
      // it must match that list's order, or reflection-based code such as the JSON formatting in
      // ToString will describe the wrong type.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryReflection.Descriptor.MessageTypes[57]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ClientCollateralSecurity() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ClientCollateralSecurity(ClientCollateralSecurity other) : this() {
      deskId_ = other.deskId_;
      symbolWithSuffix_ = other.symbolWithSuffix_;
      symbol_ = other.symbol_;
      destination_ = other.destination_;
      conversionRate_ = other.conversionRate_;
      floatRate_ = other.floatRate_;
      status_ = other.status_;
      assetPrice_ = other.assetPrice_;
      fundStatus_ = other.fundStatus_;
      tradingDay_ = other.tradingDay_;
      updatingTime_ = other.updatingTime_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ClientCollateralSecurity Clone() {
      return new ClientCollateralSecurity(this);
    }

    /// <summary>Field number for the "desk_id" field.</summary>
    public const int DeskIdFieldNumber = 1;
    /// <summary>
    /// Zero is the default and counts as unset: WriteTo and CalculateSize omit it, and
    /// MergeFrom(ClientCollateralSecurity) will not copy a zero over an existing value.
    /// </summary>
    private long deskId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long DeskId {
      get { return deskId_; }
      set {
        deskId_ = value;
      }
    }

    /// <summary>Field number for the "symbol_with_suffix" field.</summary>
    public const int SymbolWithSuffixFieldNumber = 2;
    /// <summary>
    /// Starts as an empty string rather than null, and the setter rejects null through
    /// CheckNotNull, so the Length checks in the methods below can rely on a non-null value.
    /// </summary>
    private string symbolWithSuffix_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string SymbolWithSuffix {
      get { return symbolWithSuffix_; }
      set {
        symbolWithSuffix_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "symbol" field.</summary>
    public const int SymbolFieldNumber = 3;
    private string symbol_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Symbol {
      get { return symbol_; }
      set {
        symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "destination" field.</summary>
    public const int DestinationFieldNumber = 4;
    /// <summary>
    /// Defaults to UnknownDestination, which the write, size, hash and merge methods treat as the
    /// unset value and skip.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.ExDestination destination_ = global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.ExDestination Destination {
      get { return destination_; }
      set {
        destination_ = value;
      }
    }

    /// <summary>Field number for the "conversion_rate" field.</summary>
    public const int ConversionRateFieldNumber = 5;
    /// <summary>
    /// Sent as a fixed 8-byte double; 0.0 counts as unset and is left off the wire.
    /// </summary>
    private double conversionRate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double ConversionRate {
      get { return conversionRate_; }
      set {
        conversionRate_ = value;
      }
    }

    /// <summary>Field number for the "float_rate" field.</summary>
    public const int FloatRateFieldNumber = 6;
    private double floatRate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double FloatRate {
      get { return floatRate_; }
      set {
        floatRate_ = value;
      }
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 7;
    /// <summary>
    /// UnknownSecurityStatus is the default and is handled like the other unset values: not
    /// written, not hashed, not merged.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.SecurityStatus status_ = global::com.cytatix.jalratra.common.netcomm.proto.SecurityStatus.UnknownSecurityStatus;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.SecurityStatus Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "asset_price" field.</summary>
    public const int AssetPriceFieldNumber = 8;
    private double assetPrice_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double AssetPrice {
      get { return assetPrice_; }
      set {
        assetPrice_ = value;
      }
    }

    /// <summary>Field number for the "fund_status" field.</summary>
    public const int FundStatusFieldNumber = 9;
    private global::com.cytatix.jalratra.common.netcomm.proto.FundStatus fundStatus_ = global::com.cytatix.jalratra.common.netcomm.proto.FundStatus.Unknown;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.FundStatus FundStatus {
      get { return fundStatus_; }
      set {
        fundStatus_ = value;
      }
    }

    /// <summary>Field number for the "trading_day" field.</summary>
    public const int TradingDayFieldNumber = 10;
    /// <summary>
    /// Encoded as a varint through WriteInt32, following the protobuf int32 rules, so a negative
    /// value takes ten bytes on the wire.
    /// </summary>
    private int tradingDay_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TradingDay {
      get { return tradingDay_; }
      set {
        tradingDay_ = value;
      }
    }

    /// <summary>Field number for the "updating_time" field.</summary>
    public const int UpdatingTimeFieldNumber = 11;
    private long updatingTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long UpdatingTime {
      get { return updatingTime_; }
      set {
        updatingTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ClientCollateralSecurity);
    }

    /// <summary>
    /// Compares fields in declaration order and stops at the first difference. The three doubles
    /// use a bitwise comparer, so two NaNs with the same bits are equal and 0.0 and -0.0 are not,
    /// unlike the == used for every other field.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ClientCollateralSecurity other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (DeskId != other.DeskId) return false;
      if (SymbolWithSuffix != other.SymbolWithSuffix) return false;
      if (Symbol != other.Symbol) return false;
      if (Destination != other.Destination) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(ConversionRate, other.ConversionRate)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(FloatRate, other.FloatRate)) return false;
      if (Status != other.Status) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(AssetPrice, other.AssetPrice)) return false;
      if (FundStatus != other.FundStatus) return false;
      if (TradingDay != other.TradingDay) return false;
      if (UpdatingTime != other.UpdatingTime) return false;
      // Unknown fields must match as well; the static object.Equals treats two null sets as equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each field that differs from its default, so default
      // fields add nothing and instances that are equal under Equals give the same hash.
      int hash = 1;
      if (DeskId != 0L) hash ^= DeskId.GetHashCode();
      if (SymbolWithSuffix.Length != 0) hash ^= SymbolWithSuffix.GetHashCode();
      if (Symbol.Length != 0) hash ^= Symbol.GetHashCode();
      if (Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) hash ^= Destination.GetHashCode();
      if (ConversionRate != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(ConversionRate);
      if (FloatRate != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(FloatRate);
      if (Status != global::com.cytatix.jalratra.common.netcomm.proto.SecurityStatus.UnknownSecurityStatus) hash ^= Status.GetHashCode();
      if (AssetPrice != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(AssetPrice);
      if (FundStatus != global::com.cytatix.jalratra.common.netcomm.proto.FundStatus.Unknown) hash ^= FundStatus.GetHashCode();
      if (TradingDay != 0) hash ^= TradingDay.GetHashCode();
      if (UpdatingTime != 0L) hash ^= UpdatingTime.GetHashCode();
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
      // Each tag is the field number shifted left three bits, plus the wire type. For DeskId this
      // is 1<<3 | 0 (varint) = 8, and for ConversionRate it is 5<<3 | 1 (64-bit) = 41. Fields are
      // written in ascending field-number order.
      if (DeskId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(DeskId);
      }
      if (SymbolWithSuffix.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(SymbolWithSuffix);
      }
      if (Symbol.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Symbol);
      }
      if (Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        output.WriteRawTag(32);
        output.WriteEnum((int) Destination);
      }
      if (ConversionRate != 0D) {
        // Wire type 1 in tag 41 marks a fixed 64-bit value, which matches the 8 bytes counted for
        // this field in CalculateSize.
        output.WriteRawTag(41);
        output.WriteDouble(ConversionRate);
      }
      if (FloatRate != 0D) {
        output.WriteRawTag(49);
        output.WriteDouble(FloatRate);
      }
      if (Status != global::com.cytatix.jalratra.common.netcomm.proto.SecurityStatus.UnknownSecurityStatus) {
        output.WriteRawTag(56);
        output.WriteEnum((int) Status);
      }
      if (AssetPrice != 0D) {
        output.WriteRawTag(65);
        output.WriteDouble(AssetPrice);
      }
      if (FundStatus != global::com.cytatix.jalratra.common.netcomm.proto.FundStatus.Unknown) {
        output.WriteRawTag(72);
        output.WriteEnum((int) FundStatus);
      }
      if (TradingDay != 0) {
        output.WriteRawTag(80);
        output.WriteInt32(TradingDay);
      }
      if (UpdatingTime != 0L) {
        output.WriteRawTag(88);
        output.WriteInt64(UpdatingTime);
      }
      // Unknown fields come after the known ones, so fields that were read but not recognized
      // survive a read and write round trip.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Mirrors WriteTo: each present field costs one tag byte plus its value. The largest field
      // number here is 11, so every tag fits in one byte. Example: DeskId = 300 needs a 2-byte
      // varint, adding 1 + 2 = 3 to the size.
      int size = 0;
      if (DeskId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(DeskId);
      }
      if (SymbolWithSuffix.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SymbolWithSuffix);
      }
      if (Symbol.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Symbol);
      }
      if (Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Destination);
      }
      if (ConversionRate != 0D) {
        // Doubles are fixed width, so the cost is one tag byte plus 8 whatever the value.
        size += 1 + 8;
      }
      if (FloatRate != 0D) {
        size += 1 + 8;
      }
      if (Status != global::com.cytatix.jalratra.common.netcomm.proto.SecurityStatus.UnknownSecurityStatus) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (AssetPrice != 0D) {
        size += 1 + 8;
      }
      if (FundStatus != global::com.cytatix.jalratra.common.netcomm.proto.FundStatus.Unknown) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) FundStatus);
      }
      if (TradingDay != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TradingDay);
      }
      if (UpdatingTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(UpdatingTime);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ClientCollateralSecurity other) {
      if (other == null) {
        return;
      }
      if (other.DeskId != 0L) {
        DeskId = other.DeskId;
      }
      if (other.SymbolWithSuffix.Length != 0) {
        SymbolWithSuffix = other.SymbolWithSuffix;
      }
      if (other.Symbol.Length != 0) {
        Symbol = other.Symbol;
      }
      if (other.Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        Destination = other.Destination;
      }
      if (other.ConversionRate != 0D) {
        ConversionRate = other.ConversionRate;
      }
      if (other.FloatRate != 0D) {
        FloatRate = other.FloatRate;
      }
      if (other.Status != global::com.cytatix.jalratra.common.netcomm.proto.SecurityStatus.UnknownSecurityStatus) {
        Status = other.Status;
      }
      if (other.AssetPrice != 0D) {
        AssetPrice = other.AssetPrice;
      }
      if (other.FundStatus != global::com.cytatix.jalratra.common.netcomm.proto.FundStatus.Unknown) {
        FundStatus = other.FundStatus;
      }
      if (other.TradingDay != 0) {
        TradingDay = other.TradingDay;
      }
      if (other.UpdatingTime != 0L) {
        UpdatingTime = other.UpdatingTime;
      }
      // Adds other's unknown fields to this instance's set, creating the set if it was null here.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// The factory creates an empty instance, which MergeFrom(CodedInputStream) then fills from the
    /// input.
    /// </summary>
    private static readonly pb::MessageParser<ClientCollateralSecurity> _parser = new pb::MessageParser<ClientCollateralSecurity>(() => new ClientCollateralSecurity());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any unrecognized tag is stored rather than dropped, and this includes a known field
            // number sent with a different wire type, since that produces a different tag.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            DeskId = input.ReadInt64();
            break;
          }
          case 18: {
            SymbolWithSuffix = input.ReadString();
            break;
          }
          case 26: {
            Symbol = input.ReadString();
            break;
          }
          case 32: {
            // The enum is set through its backing field, and the raw integer is cast without a
            // range check, so a number that ExDestination does not define is kept as it is.
            destination_ = (global::com.cytatix.jalratra.common.netcomm.proto.ExDestination) input.ReadEnum();
            break;
          }
          case 41: {
            ConversionRate = input.ReadDouble();
            break;
          }
          case 49: {
            FloatRate = input.ReadDouble();
            break;
          }
          case 56: {
            status_ = (global::com.cytatix.jalratra.common.netcomm.proto.SecurityStatus) input.ReadEnum();
            break;
          }
          case 65: {
            AssetPrice = input.ReadDouble();
            break;
          }
          case 72: {
            fundStatus_ = (global::com.cytatix.jalratra.common.netcomm.proto.FundStatus) input.ReadEnum();
            break;
          }
          case 80: {
            TradingDay = input.ReadInt32();
            break;
          }
          case 88: {
            UpdatingTime = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
