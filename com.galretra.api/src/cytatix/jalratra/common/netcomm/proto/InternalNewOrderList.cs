/*
 * Holds a list-order payload, a risk-bypass flag, an integer list id and a map of legs keyed by
 * long, and converts them to and from the protobuf binary format. Parsing goes through the static
 * Parser or MergeFrom(CodedInputStream), which sends each wire tag to its field and keeps
 * unrecognised tags in _unknownFields. WriteTo and CalculateSize walk the same fields in
 * field-number order, so the computed size matches the bytes written. Fields at their default
 * (null, false, 0, empty map) are not written, not counted and not copied by MergeFrom, so a
 * receiver cannot tell an unset field from one set to its default.
 */
using System;
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;

namespace com.cytatix.jalratra.common.netcomm.proto {
  public sealed class InternalNewOrderList : IMessage<InternalNewOrderList> {

    /// <summary>
    /// Shared by every caller; each parse gets a fresh empty instance from the factory, which
    /// MergeFrom(CodedInputStream) then fills.
    /// </summary>
    private static readonly MessageParser<InternalNewOrderList> _parser = new MessageParser<InternalNewOrderList>(() => new InternalNewOrderList());
    /// <summary>
    /// Tags this class does not recognise are stored here on parse and written back by WriteTo, so
    /// they survive a read-write pass; stays null until such a tag is seen.
    /// </summary>
    private UnknownFieldSet _unknownFields;

    [DebuggerNonUserCode]
    public static MessageParser<InternalNewOrderList> Parser { get { return _parser; } }

    [DebuggerNonUserCode]
    public static global::Google.Protobuf.Reflection.MessageDescriptor Descriptor {
      // Index 1 selects this message's entry among TradeReflection.Descriptor's message types, so
      // it must keep matching that list's order.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.TradeReflection.Descriptor.MessageTypes[1]; }
    }

    [DebuggerNonUserCode]
    global::Google.Protobuf.Reflection.MessageDescriptor IMessage.Descriptor {
      get { return Descriptor; }
    }

    [DebuggerNonUserCode]
    public InternalNewOrderList() {
    }

    [DebuggerNonUserCode]
    public InternalNewOrderList(InternalNewOrderList other) : this() {
      // Deep copy: the nested basket and the map are cloned rather than shared, so changing the
      // copy leaves the source alone; a null basket stays null.
      basket_ = other.basket_ != null ? other.basket_.Clone() : null;
      bypassRisk_ = other.bypassRisk_;
      listId_ = other.listId_;
      internalLegs_ = other.internalLegs_.Clone();
      _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    [DebuggerNonUserCode]
    public InternalNewOrderList Clone() {
      return new InternalNewOrderList(this);
    }

    /// <summary>Field number for the "basket" field.</summary>
    public const int BasketFieldNumber = 1;
    private com.cytatix.jalratra.common.netcomm.proto.NewOrderList basket_;
    [DebuggerNonUserCode]
    public com.cytatix.jalratra.common.netcomm.proto.NewOrderList Basket {
      get { return basket_; }
      set {
        // Keeps the reference as given, so caller and message share one NewOrderList; null clears
        // the field and WriteTo then skips it.
        basket_ = value;
      }
    }

    /// <summary>Field number for the "bypassRisk" field.</summary>
    public const int BypassRiskFieldNumber = 2;
    private bool bypassRisk_;
    [DebuggerNonUserCode]
    public bool BypassRisk {
      get { return bypassRisk_; }
      set {
        bypassRisk_ = value;
      }
    }

    /// <summary>Field number for the "listId" field.</summary>
    public const int ListIdFieldNumber = 3;
    private int listId_;
    [DebuggerNonUserCode]
    public int ListId {
      get { return listId_; }
      set {
        listId_ = value;
      }
    }

    /// <summary>Field number for the "internalLegs" field.</summary>
    public const int InternalLegsFieldNumber = 4;
    /// <summary>
    /// Each map entry is framed as its own length-delimited record under tag 34 (field 4, wire type
    /// 2), with the key under tag 8 (field 1, varint) and the leg under tag 18 (field 2,
    /// length-delimited).
    /// </summary>
    private static readonly MapField<long, InternalNewOrderListLeg>.Codec _map_internalLegs_codec
        = new MapField<long, InternalNewOrderListLeg>.Codec(pb::FieldCodec.ForInt64(8), pb::FieldCodec.ForMessage(18, com.cytatix.jalratra.common.netcomm.proto.InternalNewOrderListLeg.Parser), 34);
    /// <summary>
    /// Readonly and never null, so legs are added or removed through the returned MapField instead
    /// of by replacing it.
    /// </summary>
    private readonly MapField<long, InternalNewOrderListLeg> internalLegs_ = new MapField<long, InternalNewOrderListLeg>();
    [DebuggerNonUserCode]
    public MapField<long, InternalNewOrderListLeg> InternalLegs {
      get { return internalLegs_; }
    }

    [DebuggerNonUserCode]
    public override bool Equals(object other) {
      return Equals(other as InternalNewOrderList);
    }

    [DebuggerNonUserCode]
    public bool Equals(InternalNewOrderList other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals counts two null baskets as equal and one null as unequal before calling
      // NewOrderList's own Equals.
      if (!object.Equals(Basket, other.Basket)) return false;
      if (BypassRisk != other.BypassRisk) return false;
      if (ListId != other.ListId) return false;
      if(!internalLegs_.Equals(other.internalLegs_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode]
    public override int GetHashCode() {
      int hash = 1;
      // Defaults are skipped, as they are on the wire; the map's hash is mixed in unconditionally
      // because an empty map is its own default.
      if (basket_ != null) hash ^= Basket.GetHashCode();
      if (BypassRisk != false) hash ^= BypassRisk.GetHashCode();
      if (ListId != 0) hash ^= ListId.GetHashCode();
      hash ^= internalLegs_.GetHashCode();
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
      // Tag 10 is field 1 with wire type 2; WriteMessage writes the nested message's byte length
      // before its bytes.
      if (basket_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Basket);
      }
      if (BypassRisk != false) {
        output.WriteRawTag(16);
        output.WriteBool(BypassRisk);
      }
      // Tag 24 is field 3 as a varint; a negative ListId is sign-extended to ten bytes.
      if (ListId != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(ListId);
      }
      internalLegs_.WriteTo(output, _map_internalLegs_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [DebuggerNonUserCode]
    public int CalculateSize() {
      int size = 0;
      if (basket_ != null) {
        // Every field number here is below 16, so each tag costs one byte; the nested size
        // includes its length prefix.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Basket);
      }
      if (BypassRisk != false) {
        size += 1 + 1;
      }
      if (ListId != 0) {
        // Example: ListId = 300 needs a two-byte varint, adding 1 + 2 = 3; a negative value adds 1
        // + 10.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ListId);
      }
      size += internalLegs_.CalculateSize(_map_internalLegs_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [DebuggerNonUserCode]
    public void MergeFrom(InternalNewOrderList other) {
      if (other == null) {
        return;
      }
      if (other.basket_ != null) {
        if (basket_ == null) {
          basket_ = new com.cytatix.jalratra.common.netcomm.proto.NewOrderList();
        }
        Basket.MergeFrom(other.Basket);
      }
      // Only non-default values overwrite, so a merge can set BypassRisk to true or ListId to a
      // new nonzero value but never clear them.
      if (other.BypassRisk != false) {
        BypassRisk = other.BypassRisk;
      }
      if (other.ListId != 0) {
        ListId = other.ListId;
      }
      // MapField.Add throws ArgumentException for a key already present here, so merging messages
      // whose leg keys overlap fails rather than overwriting.
      internalLegs_.Add(other.internalLegs_);
      _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // A known field number arriving with a different wire type forms a different tag and
            // is kept here rather than rejected.
            _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            if (basket_ == null) {
              basket_ = new com.cytatix.jalratra.common.netcomm.proto.NewOrderList();
            }
            // A repeated basket record merges into the existing object instead of replacing it.
            input.ReadMessage(basket_);
            break;
          }
          case 16: {
            BypassRisk = input.ReadBool();
            break;
          }
          case 24: {
            ListId = input.ReadInt32();
            break;
          }
          case 34: {
            internalLegs_.AddEntriesFrom(input, _map_internalLegs_codec);
            break;
          }
        }
      }
    }

  }

}
