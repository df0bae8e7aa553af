/*
 * Carries one leg of a list order, made of a long client order id, a long order id and an
 * algo-parent flag, with binary encode, decode, merge, copy and value equality in the protobuf
 * format. It is the value type of InternalNewOrderList's leg map, which reads and writes each leg
 * through the static Parser and these methods. Zero and false count as unset throughout: they are
 * not written, not sized and not copied by MergeFrom.
 */
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;

namespace com.cytatix.jalratra.common.netcomm.proto {
  public sealed class InternalNewOrderListLeg : IMessage<InternalNewOrderListLeg> {

    private static readonly MessageParser<InternalNewOrderListLeg> _parser = new MessageParser<InternalNewOrderListLeg>(() => new InternalNewOrderListLeg());
    /// <summary>
    /// Holds tags MergeFrom(CodedInputStream) did not recognise so that WriteTo emits them again;
    /// null until one arrives.
    /// </summary>
    private UnknownFieldSet _unknownFields;

    [DebuggerNonUserCode]
    public static MessageParser<InternalNewOrderListLeg> Parser { get { return _parser; } }

    [DebuggerNonUserCode]
    public static global::Google.Protobuf.Reflection.MessageDescriptor Descriptor {
      // Index 0 among TradeReflection.Descriptor's message types belongs to this class and must
      // keep matching that list's order.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.TradeReflection.Descriptor.MessageTypes[0]; }
    }

    [DebuggerNonUserCode]
    global::Google.Protobuf.Reflection.MessageDescriptor IMessage.Descriptor {
      get { return Descriptor; }
    }

    [DebuggerNonUserCode]
    public InternalNewOrderListLeg() {
    }

    [DebuggerNonUserCode]
    public InternalNewOrderListLeg(InternalNewOrderListLeg other) : this() {
      // All three fields are value types, so assignment already yields an independent copy; only
      // the unknown-field set needs cloning.
      clOrdId_ = other.clOrdId_;
      orderId_ = other.orderId_;
      isAlgoParentOrder_ = other.isAlgoParentOrder_;
      _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    [DebuggerNonUserCode]
    public InternalNewOrderListLeg Clone() {
      return new InternalNewOrderListLeg(this);
    }

    /// <summary>Field number for the "clOrdId" field.</summary>
    public const int ClOrdIdFieldNumber = 1;
    private long clOrdId_;
    [DebuggerNonUserCode]
    public long ClOrdId {
      get { return clOrdId_; }
      set {
        clOrdId_ = value;
      }
    }

    /// <summary>Field number for the "orderId" field.</summary>
    public const int OrderIdFieldNumber = 2;
    private long orderId_;
    [DebuggerNonUserCode]
    public long OrderId {
      get { return orderId_; }
      set {
        orderId_ = value;
      }
    }

    /// <summary>Field number for the "isAlgoParentOrder" field.</summary>
    public const int IsAlgoParentOrderFieldNumber = 3;
    private bool isAlgoParentOrder_;
    [DebuggerNonUserCode]
    public bool IsAlgoParentOrder {
      get { return isAlgoParentOrder_; }
      set {
        isAlgoParentOrder_ = value;
      }
    }

    [DebuggerNonUserCode]
    public override bool Equals(object other) {
      return Equals(other as InternalNewOrderListLeg);
    }

    [DebuggerNonUserCode]
    public bool Equals(InternalNewOrderListLeg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // All three fields and any unknown fields must match; the map key the leg is stored under is
      // not part of this comparison.
      if (ClOrdId != other.ClOrdId) return false;
      if (OrderId != other.OrderId) return false;
      if (IsAlgoParentOrder != other.IsAlgoParentOrder) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode]
    public override int GetHashCode() {
      int hash = 1;
      // Example: a leg with only OrderId = 5 hashes to 1 ^ 5.GetHashCode() = 1 ^ 5 = 4, since a
      // small positive long hashes to itself.
      if (ClOrdId != 0L) hash ^= ClOrdId.GetHashCode();
      if (OrderId != 0L) hash ^= OrderId.GetHashCode();
      if (IsAlgoParentOrder != false) hash ^= IsAlgoParentOrder.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [DebuggerNonUserCode]
    public override string ToString() {
      return JsonFormatter.ToDiagnosticString(this);
    }

    [DebuggerNonUserCode]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 is field 1 as a varint; a negative id takes ten bytes.
      if (ClOrdId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(ClOrdId);
      }
      if (OrderId != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(OrderId);
      }
      if (IsAlgoParentOrder != false) {
        output.WriteRawTag(24);
        output.WriteBool(IsAlgoParentOrder);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [DebuggerNonUserCode]
    public int CalculateSize() {
      int size = 0;
      if (ClOrdId != 0L) {
        // Example: ClOrdId = 1000 needs a two-byte varint, adding 1 + 2 = 3 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ClOrdId);
      }
      if (OrderId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(OrderId);
      }
      if (IsAlgoParentOrder != false) {
        // One tag byte plus one byte for the bool value.
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [DebuggerNonUserCode]
    public void MergeFrom(InternalNewOrderListLeg other) {
      if (other == null) {
        return;
      }
      // A zero id or false flag in other leaves this leg's value as it is, so a merge cannot reset
      // a field to its default.
      if (other.ClOrdId != 0L) {
        ClOrdId = other.ClOrdId;
      }
      if (other.OrderId != 0L) {
        OrderId = other.OrderId;
      }
      if (other.IsAlgoParentOrder != false) {
        IsAlgoParentOrder = other.IsAlgoParentOrder;
      }
      _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Ends when ReadTag returns 0, at the end of input or of the enclosing length limit when the
      // leg is read as a map value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // A known field number sent with another wire type yields a different tag and lands
            // here instead of in its field.
            _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // If a tag repeats, the last value read wins.
            ClOrdId = input.ReadInt64();
            break;
          }
          case 16: {
            OrderId = input.ReadInt64();
            break;
          }
          case 24: {
            IsAlgoParentOrder = input.ReadBool();
            break;
          }
        }
      }
    }

  }

}
