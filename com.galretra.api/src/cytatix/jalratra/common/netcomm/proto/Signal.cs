/*
 * Defines a protobuf message with eight fields: a long id, a strategy enum, a symbol string, a
 * side enum, two doubles and two longs, plus the reflection descriptor behind it.
 * SignalReflection's static constructor decodes the descriptor and binds the two enums, T0Signal,
 * its parser and its property names to it. Values reach the wire through CalculateSize and
 * WriteTo, come back through MergeFrom(CodedInputStream), and move between instances through the
 * copy constructor, Clone and MergeFrom(T0Signal). Every one of these paths skips a field that
 * holds its default (0, an empty string or the Unknown enum member), so a default is never written
 * and reads back as unset.
 */
#pragma warning disable 1591, 0612, 0674
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {

  public static class SignalReflection {
    #region Descriptor
    private static pbr::FileDescriptor descriptor;
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    #endregion

    /// <summary>
    /// Runs once, before the first use of SignalReflection.Descriptor, which T0Signal.Descriptor
    /// depends on.
    /// </summary>
    static SignalReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CgxzaWduYWwucHJvdG8SDnRyeC5pbXBsLnByb3RvIuwBCghUMFNpZ25hbBIR",
            "CglzaWduYWxfaWQYASABKAMSMwoNc3RyYXRlZ3lfdHlwZRgCIAEoDjIcLnRy",
            "eC5pbXBsLnByb3RvLlQwU2lnbmFsVHlwZRIRCgltZF9zeW1ib2wYAyABKAkS",
            "LwoLc2lnbmFsX3NpZGUYBCABKA4yGi50cnguaW1wbC5wcm90by5TaWduYWxT",
            "aWRlEhQKDHNpZ25hbF9wcmljZRgFIAEoARIUCgxzaWduYWxfdmFsdWUYBiAB",
            "KAESEwoLc2lnbmFsX2RhdGUYByABKAMSEwoLc2lnbmFsX3RpbWUYCCABKAMq",
            "SgoMVDBTaWduYWxUeXBlEhcKE1Vua25vd25UMFNpZ25hbFR5cGUQABIGCgJP",
            "RhABEggKBEJTU0wQAhIHCgNSRUcQAxIGCgJDRhAEKlMKClNpZ25hbFNpZGUS",
            "FQoRVW5rbm93blNpZ25hbFNpZGUQABIHCgNCdXkQARIICgRTZWxsEAISDAoI",
            "QnV5Q2xvc2UQAxINCglTZWxsQ2xvc2UQBEJVCihjb20uYWxnb3RyYWRlLmxp",
            "bmt4LmNvbW1vbi5uZXRjb21tLnByb3RvqgIoY29tLmFsZ290cmFkZS5saW5r",
            "eC5jb21tb24ubmV0Y29tbS5wcm90b2IGcHJvdG8z"));
      // The property-name array must follow the field order in the descriptor, because reflection
      // finds each accessor by position and name. The three nulls mean the message has no oneofs,
      // no nested enums and no nested messages.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::com.cytatix.jalratra.common.netcomm.proto.T0SignalType), typeof(global::com.cytatix.jalratra.common.netcomm.proto.SignalSide), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::com.cytatix.jalratra.common.netcomm.proto.T0Signal), global::com.cytatix.jalratra.common.netcomm.proto.T0Signal.Parser, new[]{ "SignalId", "StrategyType", "MdSymbol", "SignalSide", "SignalPrice", "SignalValue", "SignalDate", "SignalTime" }, null, null, null)
          }));
    }
  }

  #region Messages
  public sealed class T0Signal : pb::IMessage<T0Signal> {
    /// <summary>
    /// The factory yields an empty instance, which the parser then fills through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<T0Signal> _parser = new pb::MessageParser<T0Signal>(() => new T0Signal());
    /// <summary>
    /// Holds any tags that MergeFrom(CodedInputStream) does not recognize, and stays null until one
    /// arrives. WriteTo emits them again, so a parse-then-write round trip keeps fields this type
    /// does not know.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<T0Signal> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 because T0Signal is the only message type registered with SignalReflection's
      // descriptor.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.SignalReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public T0Signal() {
    }

    /// <summary>
    /// All fields are value types or immutable strings, so plain assignment copies them fully. The
    /// unknown-field set is cloned so that the two instances do not share it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public T0Signal(T0Signal other) : this() {
      signalId_ = other.signalId_;
      strategyType_ = other.strategyType_;
      mdSymbol_ = other.mdSymbol_;
      signalSide_ = other.signalSide_;
      signalPrice_ = other.signalPrice_;
      signalValue_ = other.signalValue_;
      signalDate_ = other.signalDate_;
      signalTime_ = other.signalTime_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public T0Signal Clone() {
      return new T0Signal(this);
    }

    public const int SignalIdFieldNumber = 1;
    private long signalId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long SignalId {
      get { return signalId_; }
      set {
        signalId_ = value;
      }
    }

    public const int StrategyTypeFieldNumber = 2;
    /// <summary>
    /// UnknownT0SignalType is the value that every serializer path treats as unset.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.T0SignalType strategyType_ = global::com.cytatix.jalratra.common.netcomm.proto.T0SignalType.UnknownT0SignalType;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::com.cytatix.jalratra.common.netcomm.proto.T0SignalType StrategyType {
      get { return strategyType_; }
      set {
        strategyType_ = value;
      }
    }

    public const int MdSymbolFieldNumber = 3;
    private string mdSymbol_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string MdSymbol {
      get { return mdSymbol_; }
      set {
        // Null is rejected here, which keeps mdSymbol_ non-null, so the MdSymbol.Length checks
        // elsewhere cannot throw.
        mdSymbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int SignalSideFieldNumber = 4;
    private global::com.cytatix.jalratra.common.netcomm.proto.SignalSide signalSide_ = global::com.cytatix.jalratra.common.netcomm.proto.SignalSide.UnknownSignalSide;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::com.cytatix.jalratra.common.netcomm.proto.SignalSide SignalSide {
      get { return signalSide_; }
      set {
        signalSide_ = value;
      }
    }

    public const int SignalPriceFieldNumber = 5;
    private double signalPrice_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double SignalPrice {
      get { return signalPrice_; }
      set {
        signalPrice_ = value;
      }
    }

    public const int SignalValueFieldNumber = 6;
    private double signalValue_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double SignalValue {
      get { return signalValue_; }
      set {
        signalValue_ = value;
      }
    }

    public const int SignalDateFieldNumber = 7;
    private long signalDate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long SignalDate {
      get { return signalDate_; }
      set {
        signalDate_ = value;
      }
    }

    public const int SignalTimeFieldNumber = 8;
    private long signalTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long SignalTime {
      get { return signalTime_; }
      set {
        signalTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      // The `as` cast yields null for any other type, and the typed overload then returns false.
      return Equals(other as T0Signal);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(T0Signal other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (SignalId != other.SignalId) return false;
      if (StrategyType != other.StrategyType) return false;
      // String != compares contents ordinally, not references.
      if (MdSymbol != other.MdSymbol) return false;
      if (SignalSide != other.SignalSide) return false;
      // The comparison works on the raw bits. As a result, NaN equals a NaN with the same bits,
      // while 0.0 and -0.0 differ. A -0.0 also equals 0D in WriteTo, so it is never written and
      // reads back as 0.0.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(SignalPrice, other.SignalPrice)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(SignalValue, other.SignalValue)) return false;
      if (SignalDate != other.SignalDate) return false;
      if (SignalTime != other.SignalTime) return false;
      // object.Equals treats two null sets as equal and a null set as different from a non-null
      // one.
      if (!object.Equals(_unknownFields, other._unknownFields)) {
        return false;
      }
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Only non-default fields are mixed in, matching the fields that Equals compares. Equal
      // messages therefore hash alike; for example, two signals differing only in a zero SignalId
      // both skip that term.
      int hash = 1;
      if (SignalId != 0L) hash ^= SignalId.GetHashCode();
      if (StrategyType != global::com.cytatix.jalratra.common.netcomm.proto.T0SignalType.UnknownT0SignalType) hash ^= StrategyType.GetHashCode();
      if (MdSymbol.Length != 0) hash ^= MdSymbol.GetHashCode();
      if (SignalSide != global::com.cytatix.jalratra.common.netcomm.proto.SignalSide.UnknownSignalSide) hash ^= SignalSide.GetHashCode();
      if (SignalPrice != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(SignalPrice);
      if (SignalValue != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(SignalValue);
      if (SignalDate != 0L) hash ^= SignalDate.GetHashCode();
      if (SignalTime != 0L) hash ^= SignalTime.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      // Produces JSON text of the non-default fields, meant for logs and debugging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (SignalId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(SignalId);
      }
      if (StrategyType != global::com.cytatix.jalratra.common.netcomm.proto.T0SignalType.UnknownT0SignalType) {
        output.WriteRawTag(16);
        output.WriteEnum((int) StrategyType);
      }
      if (MdSymbol.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(MdSymbol);
      }
      if (SignalSide != global::com.cytatix.jalratra.common.netcomm.proto.SignalSide.UnknownSignalSide) {
        output.WriteRawTag(32);
        output.WriteEnum((int) SignalSide);
      }
      if (SignalPrice != 0D) {
        output.WriteRawTag(41);
        output.WriteDouble(SignalPrice);
      }
      if (SignalValue != 0D) {
        output.WriteRawTag(49);
        output.WriteDouble(SignalValue);
      }
      if (SignalDate != 0L) {
        output.WriteRawTag(56);
        output.WriteInt64(SignalDate);
      }
      if (SignalTime != 0L) {
        output.WriteRawTag(64);
        output.WriteInt64(SignalTime);
      }
      // Unknown fields go last, after all known fields, in their stored order.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (SignalId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(SignalId);
      }
      if (StrategyType != global::com.cytatix.jalratra.common.netcomm.proto.T0SignalType.UnknownT0SignalType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) StrategyType);
      }
      if (MdSymbol.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(MdSymbol);
      }
      if (SignalSide != global::com.cytatix.jalratra.common.netcomm.proto.SignalSide.UnknownSignalSide) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) SignalSide);
      }
      if (SignalPrice != 0D) {
        // A double is always encoded as a fixed 8 bytes, whatever its value.
        size += 1 + 8;
      }
      if (SignalValue != 0D) {
        size += 1 + 8;
      }
      if (SignalDate != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(SignalDate);
      }
      if (SignalTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(SignalTime);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(T0Signal other) {
      // A null source leaves this instance unchanged instead of throwing.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so merging can never reset a field to its default; if
      // other.SignalId is 0, this SignalId keeps its value.
      if (other.SignalId != 0L) {
        SignalId = other.SignalId;
      }
      if (other.StrategyType != global::com.cytatix.jalratra.common.netcomm.proto.T0SignalType.UnknownT0SignalType) {
        StrategyType = other.StrategyType;
      }
      if (other.MdSymbol.Length != 0) {
        MdSymbol = other.MdSymbol;
      }
      if (other.SignalSide != global::com.cytatix.jalratra.common.netcomm.proto.SignalSide.UnknownSignalSide) {
        SignalSide = other.SignalSide;
      }
      if (other.SignalPrice != 0D) {
        SignalPrice = other.SignalPrice;
      }
      if (other.SignalValue != 0D) {
        SignalValue = other.SignalValue;
      }
      if (other.SignalDate != 0L) {
        SignalDate = other.SignalDate;
      }
      if (other.SignalTime != 0L) {
        SignalTime = other.SignalTime;
      }
      // The UnknownFieldSet helpers combine the two sets and handle a null on either side.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop. When a tag repeats, its later
      // value overwrites the earlier one.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // This branch catches unrecognized tags, and also known field numbers sent with an
            // unexpected wire type. For example, tag 9 is field 1 encoded as fixed64, and it lands
            // here instead of in SignalId.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            SignalId = input.ReadInt64();
            break;
          }
          case 16: {
            // The raw integer is cast straight into the field, so a number the enum does not name
            // is kept as is instead of being rejected.
            strategyType_ = (global::com.cytatix.jalratra.common.netcomm.proto.T0SignalType) input.ReadEnum();
            break;
          }
          case 26: {
            MdSymbol = input.ReadString();
            break;
          }
          case 32: {
            signalSide_ = (global::com.cytatix.jalratra.common.netcomm.proto.SignalSide) input.ReadEnum();
            break;
          }
          case 41: {
            SignalPrice = input.ReadDouble();
            break;
          }
          case 49: {
            SignalValue = input.ReadDouble();
            break;
          }
          case 56: {
            SignalDate = input.ReadInt64();
            break;
          }
          case 64: {
            SignalTime = input.ReadInt64();
            break;
          }
        }
      }
    }
  }
  #endregion

}

#endregion Designer generated code
