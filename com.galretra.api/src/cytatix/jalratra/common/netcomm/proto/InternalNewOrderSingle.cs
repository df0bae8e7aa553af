/*
 * Wraps a NewOrderSingle payload with ten routing fields: long order id, parent order id and order
 * time, int parent list id and parent client list id, and flags for risk bypass, algo child, algo
 * parent and strategy orders. Instances come from Parser or MergeFrom(CodedInputStream), are
 * copied through the copy constructor or MergeFrom(InternalNewOrderSingle), and are emitted
 * through CalculateSize and WriteTo, which visit fields in the same field-number order. A field at
 * its default (null, 0 or false) stays off the wire and is ignored by MergeFrom, so zero ids and
 * false flags mean unset. Unmatched tags are kept in _unknownFields and written back after the
 * known fields.
 */
using System;
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;

namespace com.cytatix.jalratra.common.netcomm.proto {
  public sealed class InternalNewOrderSingle : IMessage<InternalNewOrderSingle> {

    /// <summary>
    /// Static and shared; its factory gives each parse a new empty instance to fill.
    /// </summary>
    private static readonly MessageParser<InternalNewOrderSingle> _parser = new MessageParser<InternalNewOrderSingle>(() => new InternalNewOrderSingle());
    private UnknownFieldSet _unknownFields;

    [DebuggerNonUserCode]
    public static MessageParser<InternalNewOrderSingle> Parser { get { return _parser; } }

    [DebuggerNonUserCode]
    public static global::Google.Protobuf.Reflection.MessageDescriptor Descriptor {
      // Index 2 picks this class's entry among TradeReflection.Descriptor's message types, so
      // reordering that list would point this property at another message.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.TradeReflection.Descriptor.MessageTypes[2]; }
    }

    [DebuggerNonUserCode]
    global::Google.Protobuf.Reflection.MessageDescriptor IMessage.Descriptor {
      get { return Descriptor; }
    }

    [DebuggerNonUserCode]
    public InternalNewOrderSingle() {
    }

    [DebuggerNonUserCode]
    public InternalNewOrderSingle(InternalNewOrderSingle other) : this() {
      // Only the nested order needs cloning to avoid sharing; every other field is a value type
      // copied by assignment.
      order_ = other.order_ != null ? other.order_.Clone() : null;
      orderId_ = other.orderId_;
      parentOrderId_ = other.parentOrderId_;
      bypassRisk_ = other.bypassRisk_;
      isAlgoChildOrder_ = other.isAlgoChildOrder_;
      isAlgoParentOrder_ = other.isAlgoParentOrder_;
      parentListId_ = other.parentListId_;
      parentClientListId_ = other.parentClientListId_;
      isStrategyOrder_ = other.isStrategyOrder_;
      orderTime_ = other.orderTime_;
      _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    [DebuggerNonUserCode]
    public InternalNewOrderSingle Clone() {
      // Delegates to the copy constructor, so the clone shares neither the nested order nor the
      // unknown-field set with the source.
      return new InternalNewOrderSingle(this);
    }

    /// <summary>Field number for the "order" field.</summary>
    public const int OrderFieldNumber = 1;
    private com.cytatix.jalratra.common.netcomm.proto.NewOrderSingle order_;
    [DebuggerNonUserCode]
    public com.cytatix.jalratra.common.netcomm.proto.NewOrderSingle Order {
      get { return order_; }
      set {
        // Stores the caller's reference without copying, so later changes through either handle
        // show up in both; null removes the field from the output.
        order_ = value;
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

    /// <summary>Field number for the "parentOrderId" field.</summary>
    public const int ParentOrderIdFieldNumber = 3;
    private long parentOrderId_;
    [DebuggerNonUserCode]
    public long ParentOrderId {
      get { return parentOrderId_; }
      set {
        parentOrderId_ = value;
      }
    }

    /// <summary>Field number for the "bypassRisk" field.</summary>
    public const int BypassRiskFieldNumber = 4;
    private bool bypassRisk_;
    [DebuggerNonUserCode]
    public bool BypassRisk {
      get { return bypassRisk_; }
      set {
        bypassRisk_ = value;
      }
    }

    /// <summary>Field number for the "isAlgoChildOrder" field.</summary>
    public const int IsAlgoChildOrderFieldNumber = 5;
    private bool isAlgoChildOrder_;
    [DebuggerNonUserCode]
    public bool IsAlgoChildOrder {
      get { return isAlgoChildOrder_; }
      set {
        isAlgoChildOrder_ = value;
      }
    }

    /// <summary>Field number for the "isAlgoParentOrder" field.</summary>
    public const int IsAlgoParentOrderFieldNumber = 6;
    private bool isAlgoParentOrder_;
    [DebuggerNonUserCode]
    public bool IsAlgoParentOrder {
      get { return isAlgoParentOrder_; }
      set {
        isAlgoParentOrder_ = value;
      }
    }

    /// <summary>Field number for the "parentListId" field.</summary>
    public const int ParentListIdFieldNumber = 7;
    private int parentListId_;
    [DebuggerNonUserCode]
    public int ParentListId {
      get { return parentListId_; }
      set {
        parentListId_ = value;
      }
    }

    /// <summary>Field number for the "parentClientListId" field.</summary>
    public const int ParentClientListIdFieldNumber = 8;
    private int parentClientListId_;
    [DebuggerNonUserCode]
    public int ParentClientListId {
      get { return parentClientListId_; }
      set {
        parentClientListId_ = value;
      }
    }

    /// <summary>Field number for the "isStrategyOrder" field.</summary>
    public const int IsStrategyOrderFieldNumber = 9;
    private bool isStrategyOrder_;
    [DebuggerNonUserCode]
    public bool IsStrategyOrder {
      get { return isStrategyOrder_; }
      set {
        isStrategyOrder_ = value;
      }
    }

    /// <summary>Field number for the "orderTime" field.</summary>
    public const int OrderTimeFieldNumber = 10;
    /// <summary>
    /// Like the other longs, 0 is the unset value: it is not written and does not overwrite
    /// anything in a merge.
    /// </summary>
    private long orderTime_;
    [DebuggerNonUserCode]
    public long OrderTime {
      get { return orderTime_; }
      set {
        orderTime_ = value;
      }
    }

    [DebuggerNonUserCode]
    public override bool Equals(object other) {
      return Equals(other as InternalNewOrderSingle);
    }

    [DebuggerNonUserCode]
    public bool Equals(InternalNewOrderSingle other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals handles a null Order on either side before calling NewOrderSingle's Equals,
      // so two messages without an order match on this field.
      if (!object.Equals(Order, other.Order)) return false;
      if (OrderId != other.OrderId) return false;
      if (ParentOrderId != other.ParentOrderId) return false;
      if (BypassRisk != other.BypassRisk) return false;
      if (IsAlgoChildOrder != other.IsAlgoChildOrder) return false;
      if (IsAlgoParentOrder != other.IsAlgoParentOrder) return false;
      if (ParentListId != other.ParentListId) return false;
      if (ParentClientListId != other.ParentClientListId) return false;
      if (IsStrategyOrder != other.IsStrategyOrder) return false;
      if (OrderTime != other.OrderTime) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode]
    public override int GetHashCode() {
      int hash = 1;
      // Defaults are skipped to match what is on the wire. Example: with only ParentListId = 7
      // set, hash = 1 ^ 7 = 6.
      if (order_ != null) hash ^= Order.GetHashCode();
      if (OrderId != 0L) hash ^= OrderId.GetHashCode();
      if (ParentOrderId != 0L) hash ^= ParentOrderId.GetHashCode();
      if (BypassRisk != false) hash ^= BypassRisk.GetHashCode();
      if (IsAlgoChildOrder != false) hash ^= IsAlgoChildOrder.GetHashCode();
      if (IsAlgoParentOrder != false) hash ^= IsAlgoParentOrder.GetHashCode();
      if (ParentListId != 0) hash ^= ParentListId.GetHashCode();
      if (ParentClientListId != 0) hash ^= ParentClientListId.GetHashCode();
      if (IsStrategyOrder != false) hash ^= IsStrategyOrder.GetHashCode();
      if (OrderTime != 0L) hash ^= OrderTime.GetHashCode();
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
      // Tag 10 is field 1 with wire type 2; WriteMessage writes the nested length before its
      // bytes.
      if (order_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Order);
      }
      if (OrderId != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(OrderId);
      }
      if (ParentOrderId != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(ParentOrderId);
      }
      if (BypassRisk != false) {
        // Tag 32 is field 4 as a varint; since fields 2 to 10 are all varints, tags rise by 8 per
        // field number up to 80.
        output.WriteRawTag(32);
        output.WriteBool(BypassRisk);
      }
      if (IsAlgoChildOrder != false) {
        output.WriteRawTag(40);
        output.WriteBool(IsAlgoChildOrder);
      }
      if (IsAlgoParentOrder != false) {
        output.WriteRawTag(48);
        output.WriteBool(IsAlgoParentOrder);
      }
      if (ParentListId != 0) {
        // ParentListId is int32, so a negative value is sign-extended and written as ten bytes.
        output.WriteRawTag(56);
        output.WriteInt32(ParentListId);
      }
      if (ParentClientListId != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(ParentClientListId);
      }
      if (IsStrategyOrder != false) {
        output.WriteRawTag(72);
        output.WriteBool(IsStrategyOrder);
      }
      if (OrderTime != 0L) {
        output.WriteRawTag(80);
        output.WriteInt64(OrderTime);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [DebuggerNonUserCode]
    public int CalculateSize() {
      int size = 0;
      if (order_ != null) {
        // Field numbers 1 to 10 each fit a one-byte tag, which is the leading 1 in every term.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Order);
      }
      if (OrderId != 0L) {
        // Example: OrderId = 150 is a two-byte varint, adding 1 + 2 = 3 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(OrderId);
      }
      if (ParentOrderId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ParentOrderId);
      }
      if (BypassRisk != false) {
        // Each bool costs one tag byte and one value byte.
        size += 1 + 1;
      }
      if (IsAlgoChildOrder != false) {
        size += 1 + 1;
      }
      if (IsAlgoParentOrder != false) {
        size += 1 + 1;
      }
      if (ParentListId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ParentListId);
      }
      if (ParentClientListId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ParentClientListId);
      }
      if (IsStrategyOrder != false) {
        size += 1 + 1;
      }
      if (OrderTime != 0L) {
        // A negative OrderTime costs 1 + 10 bytes, the longest a varint gets.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(OrderTime);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [DebuggerNonUserCode]
    public void MergeFrom(InternalNewOrderSingle other) {
      if (other == null) {
        return;
      }
      // Merges into a new or existing NewOrderSingle rather than taking other's reference, so the
      // result never shares other.Order.
      if (other.order_ != null) {
        if (order_ == null) {
          order_ = new com.cytatix.jalratra.common.netcomm.proto.NewOrderSingle();
        }
        Order.MergeFrom(other.Order);
      }
      // Only non-default values overwrite; zero or false in other leave the current value, so a
      // merge cannot clear an id or a flag.
      if (other.OrderId != 0L) {
        OrderId = other.OrderId;
      }
      if (other.ParentOrderId != 0L) {
        ParentOrderId = other.ParentOrderId;
      }
      if (other.BypassRisk != false) {
        BypassRisk = other.BypassRisk;
      }
      if (other.IsAlgoChildOrder != false) {
        IsAlgoChildOrder = other.IsAlgoChildOrder;
      }
      if (other.IsAlgoParentOrder != false) {
        IsAlgoParentOrder = other.IsAlgoParentOrder;
      }
      if (other.ParentListId != 0) {
        ParentListId = other.ParentListId;
      }
      if (other.ParentClientListId != 0) {
        ParentClientListId = other.ParentClientListId;
      }
      if (other.IsStrategyOrder != false) {
        IsStrategyOrder = other.IsStrategyOrder;
      }
      if (other.OrderTime != 0L) {
        OrderTime = other.OrderTime;
      }
      // Unknown fields from both messages are combined rather than replaced.
      _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag yields 0 at the end of input or of a length-limited nested read, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unmatched tags, including a known field number sent with a different wire type, are
            // kept rather than rejected.
            _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            if (order_ == null) {
              order_ = new com.cytatix.jalratra.common.netcomm.proto.NewOrderSingle();
            }
            // A second order record merges into the first instead of replacing it.
            input.ReadMessage(order_);
            break;
          }
          case 16: {
            // When a scalar tag repeats, the last value read wins.
            OrderId = input.ReadInt64();
            break;
          }
          case 24: {
            ParentOrderId = input.ReadInt64();
            break;
          }
          case 32: {
            BypassRisk = input.ReadBool();
            break;
          }
          case 40: {
            IsAlgoChildOrder = input.ReadBool();
            break;
          }
          case 48: {
            IsAlgoParentOrder = input.ReadBool();
            break;
          }
          case 56: {
            ParentListId = input.ReadInt32();
            break;
          }
          case 64: {
            ParentClientListId = input.ReadInt32();
            break;
          }
          case 72: {
            IsStrategyOrder = input.ReadBool();
            break;
          }
          case 80: {
            // Tag 80 is field 10 as a varint, the highest field this class reads.
            OrderTime = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

}
