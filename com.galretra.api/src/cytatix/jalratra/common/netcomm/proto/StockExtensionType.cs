/*
 * Holds one protobuf message of six scalar fields: an int code, two strings, a bool and two enums.
 * Values flow in through the property setters or through MergeFrom, which reads tagged fields from
 * a stream or copies from another instance. WriteTo and CalculateSize walk the same fields in the
 * same order, skip any field still at its default value, and then append any unrecognized fields
 * kept from parsing, so those survive a round trip. Equals and GetHashCode compare every field,
 * including the unknown ones.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {

  /// <summary>
  ///股票扩展类型
  /// </summary>
  public sealed class StockExtensionType : pb::IMessage<StockExtensionType> {
    /// <summary>
    /// Each parse builds a fresh instance from this factory, then fills it through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<StockExtensionType> _parser = new pb::MessageParser<StockExtensionType>(() => new StockExtensionType());
    /// <summary>
    /// Stays null until a parse meets a tag it does not recognize or a merge brings unknown fields
    /// in; every user checks it for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<StockExtensionType> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 16 is this message's position in BaseReflection's descriptor list, so it must follow
      // the order in which messages are declared there.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.BaseReflection.Descriptor.MessageTypes[16]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StockExtensionType() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StockExtensionType(StockExtensionType other) : this() {
      bondCrcode_ = other.bondCrcode_;
      bondCrdesc_ = other.bondCrdesc_;
      isMonetaryFund_ = other.isMonetaryFund_;
      hkStockStatus_ = other.hkStockStatus_;
      nqStockType_ = other.nqStockType_;
      nqTradeType_ = other.nqTradeType_;
      // Strings and enums are immutable, so copying them is enough; the unknown-field set is
      // cloned rather than shared, and a null set stays null.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StockExtensionType Clone() {
      return new StockExtensionType(this);
    }

    /// <summary>Field number for the "bond_crcode" field.</summary>
    public const int BondCrcodeFieldNumber = 1;
    private int bondCrcode_;
    ///<summary>
    /// 债券信用代码
    ///</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int BondCrcode {
      get { return bondCrcode_; }
      set {
        bondCrcode_ = value;
      }
    }

    /// <summary>Field number for the "bond_crdesc" field.</summary>
    public const int BondCrdescFieldNumber = 2;
    private string bondCrdesc_ = "";
    ///<summary>
    /// 债券信用说明
    ///</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string BondCrdesc {
      get { return bondCrdesc_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, so this string is never null. The
        // Length checks in hashing, writing, sizing and merging rely on that.
        bondCrdesc_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "is_monetary_fund" field.</summary>
    public const int IsMonetaryFundFieldNumber = 3;
    private bool isMonetaryFund_;
    ///<summary>
    /// 是否是货币基金
    ///</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsMonetaryFund {
      get { return isMonetaryFund_; }
      set {
        isMonetaryFund_ = value;
      }
    }

    /// <summary>Field number for the "hk_stock_status" field.</summary>
    public const int HkStockStatusFieldNumber = 4;
    private string hkStockStatus_ = "";
    ///<summary>
    /// 港股交易状态
    ///</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string HkStockStatus {
      get { return hkStockStatus_; }
      set {
        hkStockStatus_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "nq_stock_type" field.</summary>
    public const int NqStockTypeFieldNumber = 5;
    /// <summary>
    /// UnknownNqStockType serves as the "unset" value: an instance holding it writes no bytes for
    /// this field and contributes nothing to the hash.
    /// </summary>
    private com.cytatix.jalratra.common.netcomm.proto.NqStockType nqStockType_ = com.cytatix.jalratra.common.netcomm.proto.NqStockType.UnknownNqStockType;
    ///<summary>
    /// 股转类型： CXSTypes.NET_CXS_STK_NEEQ
    ///</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public com.cytatix.jalratra.common.netcomm.proto.NqStockType NqStockType {
      get { return nqStockType_; }
      set {
        nqStockType_ = value;
      }
    }

    /// <summary>Field number for the "nq_trade_type" field.</summary>
    public const int NqTradeTypeFieldNumber = 6;
    private com.cytatix.jalratra.common.netcomm.proto.NqTradeType nqTradeType_ = com.cytatix.jalratra.common.netcomm.proto.NqTradeType.UnknownNqTradeType;
    ///<summary>
    /// 股转交易类型：CXSTypes.NET_CXS_TRADE_TYPE_NEEQ
    ///</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public com.cytatix.jalratra.common.netcomm.proto.NqTradeType NqTradeType {
      get { return nqTradeType_; }
      set {
        nqTradeType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as StockExtensionType);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(StockExtensionType other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (BondCrcode != other.BondCrcode) return false;
      if (BondCrdesc != other.BondCrdesc) return false;
      if (IsMonetaryFund != other.IsMonetaryFund) return false;
      if (HkStockStatus != other.HkStockStatus) return false;
      if (NqStockType != other.NqStockType) return false;
      if (NqTradeType != other.NqTradeType) return false;
      // Two messages with the same known fields still differ if their preserved unknown fields
      // differ.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Starting from 1, the hash XORs in only fields that hold non-default values. Equal messages
      // therefore hash equally, since Equals compares the same values.
      if (BondCrcode != 0) hash ^= BondCrcode.GetHashCode();
      if (BondCrdesc.Length != 0) hash ^= BondCrdesc.GetHashCode();
      if (IsMonetaryFund != false) hash ^= IsMonetaryFund.GetHashCode();
      if (HkStockStatus.Length != 0) hash ^= HkStockStatus.GetHashCode();
      if (NqStockType != global::com.cytatix.jalratra.common.netcomm.proto.NqStockType.UnknownNqStockType) hash ^= NqStockType.GetHashCode();
      if (NqTradeType != global::com.cytatix.jalratra.common.netcomm.proto.NqTradeType.UnknownNqTradeType) hash ^= NqTradeType.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON text for debugging; it is not meant as a wire format.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (BondCrcode != 0) {
        // The tag byte is (field number << 3) | wire type, so field 1 as a varint gives (1 << 3) |
        // 0 = 8.
        output.WriteRawTag(8);
        output.WriteInt32(BondCrcode);
      }
      if (BondCrdesc.Length != 0) {
        // Field 2 is length-delimited (wire type 2): (2 << 3) | 2 = 18. The string is then written
        // with its byte-length prefix.
        output.WriteRawTag(18);
        output.WriteString(BondCrdesc);
      }
      if (IsMonetaryFund != false) {
        // Field 3 as a varint gives (3 << 3) | 0 = 24. Tags 34, 40 and 48 below follow the same
        // rule for fields 4, 5 and 6.
        output.WriteRawTag(24);
        output.WriteBool(IsMonetaryFund);
      }
      if (HkStockStatus.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(HkStockStatus);
      }
      if (NqStockType != global::com.cytatix.jalratra.common.netcomm.proto.NqStockType.UnknownNqStockType) {
        output.WriteRawTag(40);
        output.WriteEnum((int) NqStockType);
      }
      if (NqTradeType != global::com.cytatix.jalratra.common.netcomm.proto.NqTradeType.UnknownNqTradeType) {
        output.WriteRawTag(48);
        output.WriteEnum((int) NqTradeType);
      }
      if (_unknownFields != null) {
        // Unknown fields are written last, after all known fields, in the form they were read.
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (BondCrcode != 0) {
        // One byte for the tag plus the varint length of the value. For example, 300 takes two
        // varint bytes, giving 3 in total. A negative int32 is sign-extended and always takes 10
        // bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BondCrcode);
      }
      if (BondCrdesc.Length != 0) {
        // ComputeStringSize counts the UTF-8 bytes plus the varint length prefix, so "abc" adds 1
        // + (1 + 3) = 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(BondCrdesc);
      }
      if (IsMonetaryFund != false) {
        // A true bool is always a single varint byte after its one-byte tag.
        size += 1 + 1;
      }
      if (HkStockStatus.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(HkStockStatus);
      }
      if (NqStockType != global::com.cytatix.jalratra.common.netcomm.proto.NqStockType.UnknownNqStockType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) NqStockType);
      }
      if (NqTradeType != global::com.cytatix.jalratra.common.netcomm.proto.NqTradeType.UnknownNqTradeType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) NqTradeType);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      // This must match exactly what WriteTo emits, because callers can use it to size buffers or
      // length prefixes ahead of writing.
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(StockExtensionType other) {
      // Merging from null leaves this instance unchanged.
      if (other == null) {
        return;
      }
      // Only non-default values in the other message overwrite this one. A merge therefore cannot
      // reset a field to 0, "", false or the Unknown enum value.
      if (other.BondCrcode != 0) {
        BondCrcode = other.BondCrcode;
      }
      if (other.BondCrdesc.Length != 0) {
        BondCrdesc = other.BondCrdesc;
      }
      if (other.IsMonetaryFund != false) {
        IsMonetaryFund = other.IsMonetaryFund;
      }
      if (other.HkStockStatus.Length != 0) {
        HkStockStatus = other.HkStockStatus;
      }
      if (other.NqStockType != global::com.cytatix.jalratra.common.netcomm.proto.NqStockType.UnknownNqStockType) {
        NqStockType = other.NqStockType;
      }
      if (other.NqTradeType != global::com.cytatix.jalratra.common.netcomm.proto.NqTradeType.UnknownNqTradeType) {
        NqTradeType = other.NqTradeType;
      }
      // Combines both unknown-field sets, keeping this instance's entries and adding the other's.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop. Each known case reads exactly
      // one value, and a field seen twice keeps the last value read.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not listed below is stored so it is not lost, including a known field number
            // that arrives with an unexpected wire type.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            BondCrcode = input.ReadInt32();
            break;
          }
          case 18: {
            BondCrdesc = input.ReadString();
            break;
          }
          case 24: {
            IsMonetaryFund = input.ReadBool();
            break;
          }
          case 34: {
            HkStockStatus = input.ReadString();
            break;
          }
          case 40: {
            // The raw enum number is cast without any range check, so a value this enum does not
            // name is kept as that number and written back unchanged.
            nqStockType_ = (global::com.cytatix.jalratra.common.netcomm.proto.NqStockType) input.ReadEnum();
            break;
          }
          case 48: {
            nqTradeType_ = (global::com.cytatix.jalratra.common.netcomm.proto.NqTradeType) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
