/*
 * Carries one account's position as a protobuf message: an integer account, a symbol string, an
 * exchange destination, two 64-bit quantities, a side and a hedge flag. Callers build instances
 * through the static Parser or by setting properties, size them with CalculateSize, write them
 * with WriteTo, and read them back with MergeFrom over a coded input stream. A field left at zero,
 * empty or its Unknown enum member is skipped when writing, hashing and merging, so a default
 * value and an absent field look the same. Tags the reader does not handle are kept in
 * _unknownFields and written back out, so they survive a parse-and-write round trip.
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
  ///position
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AccountPositionReport : pb::IMessage<AccountPositionReport> {
    /// <summary>
    /// The parser's factory makes an empty instance, which MergeFrom then fills from the input.
    /// </summary>
    private static readonly pb::MessageParser<AccountPositionReport> _parser = new pb::MessageParser<AccountPositionReport>(() => new AccountPositionReport());
    /// <summary>
    /// Stays null until an unrecognised field is read or merged in, which is why Equals,
    /// GetHashCode, WriteTo and CalculateSize all allow for null.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<AccountPositionReport> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is picked by its position in the reflection class's list of message types,
      // so it depends on the order of messages there.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.ManagingReflection.Descriptor.MessageTypes[16]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public AccountPositionReport() {
    }

    /// <summary>
    /// Copies each known field by value or string reference, and clones the unknown-field set
    /// rather than sharing it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public AccountPositionReport(AccountPositionReport other) : this() {
      account_ = other.account_;
      symbol_ = other.symbol_;
      exDestination_ = other.exDestination_;
      availQty_ = other.availQty_;
      latestQty_ = other.latestQty_;
      side_ = other.side_;
      hedgeFlag_ = other.hedgeFlag_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public AccountPositionReport Clone() {
      return new AccountPositionReport(this);
    }

    /// <summary>Field number for the "account" field.</summary>
    public const int AccountFieldNumber = 1;
    private int account_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Account {
      get { return account_; }
      set {
        account_ = value;
      }
    }

    /// <summary>Field number for the "symbol" field.</summary>
    public const int SymbolFieldNumber = 2;
    private string symbol_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Symbol {
      get { return symbol_; }
      set {
        // Null is rejected with an exception, so Symbol is never null and the Length checks
        // elsewhere are safe to call; the empty string stands for no symbol.
        symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "exDestination" field.</summary>
    public const int ExDestinationFieldNumber = 3;
    private global::com.cytatix.jalratra.common.netcomm.proto.ExDestination exDestination_ = global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::com.cytatix.jalratra.common.netcomm.proto.ExDestination ExDestination {
      get { return exDestination_; }
      set {
        exDestination_ = value;
      }
    }

    /// <summary>Field number for the "availQty" field.</summary>
    public const int AvailQtyFieldNumber = 4;
    /// <summary>
    /// Both quantities are signed 64-bit, so a negative value is legal and encodes as a ten-byte
    /// varint.
    /// </summary>
    private long availQty_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long AvailQty {
      get { return availQty_; }
      set {
        availQty_ = value;
      }
    }

    /// <summary>Field number for the "latestQty" field.</summary>
    public const int LatestQtyFieldNumber = 5;
    private long latestQty_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long LatestQty {
      get { return latestQty_; }
      set {
        latestQty_ = value;
      }
    }

    /// <summary>Field number for the "side" field.</summary>
    public const int SideFieldNumber = 6;
    private global::com.cytatix.jalratra.common.netcomm.proto.Side side_ = global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::com.cytatix.jalratra.common.netcomm.proto.Side Side {
      get { return side_; }
      set {
        side_ = value;
      }
    }

    /// <summary>Field number for the "hedgeFlag" field.</summary>
    public const int HedgeFlagFieldNumber = 7;
    private global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag hedgeFlag_ = global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag.UnknownHedgeFlag;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag HedgeFlag {
      get { return hedgeFlag_; }
      set {
        hedgeFlag_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as AccountPositionReport);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(AccountPositionReport other) {
      // Fields are compared one by one, with Symbol using ordinal string equality. Unknown fields
      // are compared last, so two messages with equal known fields but different unrecognised data
      // are not equal.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Account != other.Account) return false;
      if (Symbol != other.Symbol) return false;
      if (ExDestination != other.ExDestination) return false;
      if (AvailQty != other.AvailQty) return false;
      if (LatestQty != other.LatestQty) return false;
      if (Side != other.Side) return false;
      if (HedgeFlag != other.HedgeFlag) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only fields that differ from their defaults, so a message with
      // every field at default hashes to 1. Messages that are equal always give equal hashes.
      int hash = 1;
      if (Account != 0) hash ^= Account.GetHashCode();
      if (Symbol.Length != 0) hash ^= Symbol.GetHashCode();
      if (ExDestination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) hash ^= ExDestination.GetHashCode();
      if (AvailQty != 0L) hash ^= AvailQty.GetHashCode();
      if (LatestQty != 0L) hash ^= LatestQty.GetHashCode();
      if (Side != global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) hash ^= Side.GetHashCode();
      if (HedgeFlag != global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag.UnknownHedgeFlag) hash ^= HedgeFlag.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      // Renders the message as its JSON diagnostic form, which is meant for logs and debugging,
      // not for the wire.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each tag byte is the field number shifted left three bits, ORed with the wire type.
      // Account (field 1, varint) gives 8, Symbol (field 2, length-delimited) gives 2<<3|2 = 18,
      // and fields 3 to 7 as varints give 24, 32, 40, 48 and 56. For Account = 150 the output is
      // 8, 0x96, 0x01.
      if (Account != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Account);
      }
      if (Symbol.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Symbol);
      }
      if (ExDestination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        output.WriteRawTag(24);
        output.WriteEnum((int) ExDestination);
      }
      if (AvailQty != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(AvailQty);
      }
      if (LatestQty != 0L) {
        output.WriteRawTag(40);
        output.WriteInt64(LatestQty);
      }
      if (Side != global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) {
        output.WriteRawTag(48);
        output.WriteEnum((int) Side);
      }
      if (HedgeFlag != global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag.UnknownHedgeFlag) {
        output.WriteRawTag(56);
        output.WriteEnum((int) HedgeFlag);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      // Must match WriteTo field for field. The "1 +" is the single tag byte, since every tag here
      // is below 128. For Account = 150 this adds 1 + 2 = 3 bytes, and for a negative Account it
      // adds 1 + 10.
      int size = 0;
      if (Account != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
      }
      if (Symbol.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Symbol);
      }
      if (ExDestination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ExDestination);
      }
      if (AvailQty != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(AvailQty);
      }
      if (LatestQty != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(LatestQty);
      }
      if (Side != global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Side);
      }
      if (HedgeFlag != global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag.UnknownHedgeFlag) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) HedgeFlag);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(AccountPositionReport other) {
      // Merging from null changes nothing.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so a merge can never reset a field to zero, empty or
      // Unknown; to clear a field, set the property directly.
      if (other.Account != 0) {
        Account = other.Account;
      }
      if (other.Symbol.Length != 0) {
        Symbol = other.Symbol;
      }
      if (other.ExDestination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        ExDestination = other.ExDestination;
      }
      if (other.AvailQty != 0L) {
        AvailQty = other.AvailQty;
      }
      if (other.LatestQty != 0L) {
        LatestQty = other.LatestQty;
      }
      if (other.Side != global::com.cytatix.jalratra.common.netcomm.proto.Side.UnknownSide) {
        Side = other.Side;
      }
      if (other.HedgeFlag != global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag.UnknownHedgeFlag) {
        HedgeFlag = other.HedgeFlag;
      }
      // Unknown fields from both messages are combined rather than replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. A field that appears more
      // than once keeps the last value read.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag not listed below lands here, including a known field number sent with a
            // different wire type, and it is kept so WriteTo can emit it again.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            Account = input.ReadInt32();
            break;
          }
          case 18: {
            Symbol = input.ReadString();
            break;
          }
          case 24: {
            // The raw number is cast straight to the enum, so a value outside its declared members
            // is kept rather than rejected, and WriteTo writes it back unchanged.
            exDestination_ = (global::com.cytatix.jalratra.common.netcomm.proto.ExDestination) input.ReadEnum();
            break;
          }
          case 32: {
            AvailQty = input.ReadInt64();
            break;
          }
          case 40: {
            LatestQty = input.ReadInt64();
            break;
          }
          case 48: {
            side_ = (global::com.cytatix.jalratra.common.netcomm.proto.Side) input.ReadEnum();
            break;
          }
          case 56: {
            hedgeFlag_ = (global::com.cytatix.jalratra.common.netcomm.proto.HedgeFlag) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
