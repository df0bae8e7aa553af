/*
 * Defines three protocol buffer message types for order requests: an audit request with order
 * identifiers, a status, transfer terms and a remark; a query request with no declared fields; and
 * a basket request with account, basket, quantity, expiry, rate, index and remark fields. Each
 * type follows the same cycle. The static parser creates an empty instance and fills it through
 * MergeFrom(CodedInputStream), and CalculateSize and WriteTo emit only fields that differ from
 * their default, followed by any unknown fields kept from parsing. GetHashCode and
 * MergeFrom(message) skip empty strings, zeros and the zero enum value in the same way, and each
 * descriptor is found by its position in the shared MessagesReflection descriptor.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace GALRETRA.APPOINT.Proto {

#region Messages
/// <summary>
/// Carries a client ID, an order ID, an OrderStatus, two int transfer values, a double transfer
/// rate and a remark. A string field always holds a string and is never null, since its setter
/// rejects null and its default is the empty string.
/// </summary>
public sealed class AuditOrderRequest : pb::IMessage<AuditOrderRequest> {
  /// <summary>
  /// The factory lambda gives the parser a fresh empty instance for every parse, which it then
  /// fills through MergeFrom(CodedInputStream).
  /// </summary>
  private static readonly pb::MessageParser<AuditOrderRequest> _parser = new pb::MessageParser<AuditOrderRequest>(() => new AuditOrderRequest());
  /// <summary>
  /// Stays null until parsing meets an unrecognised tag or a merge brings unknown fields in; null
  /// means there are none, so it adds nothing to size, hash or output.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  public AuditOrderRequest() {
  }

  /// <summary>
  /// Copies every field value; the strings can be shared because they are immutable, while the
  /// unknown field set is cloned so the two messages do not share a mutable set.
  /// </summary>
  public AuditOrderRequest(AuditOrderRequest other) : this() {
    clientID_ = other.clientID_;
    orderID_ = other.orderID_;
    status_ = other.status_;
    transferQuantity_ = other.transferQuantity_;
    transferExpire_ = other.transferExpire_;
    transferRate_ = other.transferRate_;
    remark_ = other.remark_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public AuditOrderRequest Clone() {
    return new AuditOrderRequest(this);
  }

  public static pb::MessageParser<AuditOrderRequest> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Position 8 in the MessageTypes list of the shared file descriptor; it must match this
    // message's place in the schema, or reflection and JSON formatting would describe the wrong
    // type.
    get { return global::GALRETRA.APPOINT.Proto.MessagesReflection.Descriptor.MessageTypes[8]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  /// <summary>
  /// The wire tag is built from these numbers: (field number &lt;&lt; 3) | wire type. All of them
  /// are below 16, so every tag in this class fits in one byte.
  /// </summary>
  public const int ClientIDFieldNumber = 1;
  /// <summary>
  /// Setting null throws ArgumentNullException from CheckNotNull; to clear the field, assign the
  /// empty string.
  /// </summary>
  private string clientID_ = "";
  public string ClientID {
    get { return clientID_; }
    set {
      clientID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int OrderIDFieldNumber = 2;
  private string orderID_ = "";
  public string OrderID {
    get { return orderID_; }
    set {
      orderID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int StatusFieldNumber = 3;
  /// <summary>
  /// Zero is the default value; it is left out of serialization, hashing and merging.
  /// </summary>
  private global::GALRETRA.APPOINT.Proto.OrderStatus status_ = 0;
  public global::GALRETRA.APPOINT.Proto.OrderStatus Status {
    get { return status_; }
    set {
      status_ = value;
    }
  }

  public const int TransferQuantityFieldNumber = 4;
  private int transferQuantity_;
  public int TransferQuantity {
    get { return transferQuantity_; }
    set {
      transferQuantity_ = value;
    }
  }

  public const int TransferExpireFieldNumber = 5;
  private int transferExpire_;
  public int TransferExpire {
    get { return transferExpire_; }
    set {
      transferExpire_ = value;
    }
  }

  public const int TransferRateFieldNumber = 6;
  /// <summary>
  /// Zero is the default value; WriteTo and MergeFrom compare against 0D to decide whether the
  /// field is present.
  /// </summary>
  private double transferRate_;
  public double TransferRate {
    get { return transferRate_; }
    set {
      transferRate_ = value;
    }
  }

  public const int RemarkFieldNumber = 7;
  private string remark_ = "";
  public string Remark {
    get { return remark_; }
    set {
      remark_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public override bool Equals(object other) {
    return Equals(other as AuditOrderRequest);
  }

  /// <summary>
  /// Compares every field, including default ones, and then the unknown field sets, so two messages
  /// that differ only in unknown data are not equal.
  /// </summary>
  public bool Equals(AuditOrderRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (ClientID != other.ClientID) return false;
    if (OrderID != other.OrderID) return false;
    if (Status != other.Status) return false;
    if (TransferQuantity != other.TransferQuantity) return false;
    if (TransferExpire != other.TransferExpire) return false;
    // Compares the raw bits rather than using ==, so NaN equals a NaN with the same bits, while
    // 0.0 and -0.0 count as different.
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(TransferRate, other.TransferRate)) return false;
    if (Remark != other.Remark) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// XORs the hash of each non-default field into a seed of 1. Default fields add nothing, and
  /// equal messages therefore get equal hashes.
  /// </summary>
  public override int GetHashCode() {
    int hash = 1;
    if (ClientID.Length != 0) hash ^= ClientID.GetHashCode();
    if (OrderID.Length != 0) hash ^= OrderID.GetHashCode();
    if (Status != 0) hash ^= Status.GetHashCode();
    if (TransferQuantity != 0) hash ^= TransferQuantity.GetHashCode();
    if (TransferExpire != 0) hash ^= TransferExpire.GetHashCode();
    if (TransferRate != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(TransferRate);
    if (Remark.Length != 0) hash ^= Remark.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Writes fields in field-number order, each as a one-byte tag followed by its value. For
  /// example, ClientID is field 1 with wire type 2 (length-delimited): (1&lt;&lt;3)|2 = 10. Status
  /// is field 3, varint: 24. TransferRate is field 6 with wire type 1 (64-bit): 49.
  /// </summary>
  public void WriteTo(pb::CodedOutputStream output) {
    if (ClientID.Length != 0) {
      // Writes nothing for an empty ClientID, so an empty string and an absent field look the same
      // on the wire.
      output.WriteRawTag(10);
      output.WriteString(ClientID);
    }
    if (OrderID.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(OrderID);
    }
    if (Status != 0) {
      output.WriteRawTag(24);
      // Writes the enum's int value as a varint, so values outside the declared members still
      // round-trip.
      output.WriteEnum((int) Status);
    }
    if (TransferQuantity != 0) {
      output.WriteRawTag(32);
      output.WriteInt32(TransferQuantity);
    }
    if (TransferExpire != 0) {
      output.WriteRawTag(40);
      output.WriteInt32(TransferExpire);
    }
    if (TransferRate != 0D) {
      // A double always takes a fixed 8 bytes after its tag, whatever its value.
      output.WriteRawTag(49);
      output.WriteDouble(TransferRate);
    }
    if (Remark.Length != 0) {
      output.WriteRawTag(58);
      output.WriteString(Remark);
    }
    if (_unknownFields != null) {
      // Unknown fields from an earlier parse go out after the known ones, so data this type does
      // not recognise survives a read-write round trip.
      _unknownFields.WriteTo(output);
    }
  }

  /// <summary>
  /// Must follow the same conditions as WriteTo byte for byte, because callers use it to size
  /// buffers before writing. The leading 1 in each term is the one-byte tag.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (ClientID.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ClientID);
    }
    if (OrderID.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(OrderID);
    }
    if (Status != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
    }
    if (TransferQuantity != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(TransferQuantity);
    }
    if (TransferExpire != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(TransferExpire);
    }
    if (TransferRate != 0D) {
      // A tag of 1 byte plus a fixed 64-bit value makes 9 bytes, so no size computation is needed.
      size += 1 + 8;
    }
    if (Remark.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Remark);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Copies only fields of other that hold non-default values, so a merge cannot reset a field to
  /// empty or zero. For example, merging a message with TransferQuantity 0 into one with 5 leaves
  /// 5.
  /// </summary>
  public void MergeFrom(AuditOrderRequest other) {
    if (other == null) {
      return;
    }
    if (other.ClientID.Length != 0) {
      ClientID = other.ClientID;
    }
    if (other.OrderID.Length != 0) {
      OrderID = other.OrderID;
    }
    if (other.Status != 0) {
      Status = other.Status;
    }
    if (other.TransferQuantity != 0) {
      TransferQuantity = other.TransferQuantity;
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
    // Combines both unknown field sets instead of replacing this message's own set.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Reads tags until ReadTag returns 0 at the end of input. A field that appears more than once
  /// keeps its last value, since each case simply overwrites the property.
  /// </summary>
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Any tag not listed below, including a known field number with an unexpected wire type,
          // is kept in the unknown field set rather than dropped.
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
        case 24: {
          // ReadEnum returns a raw int, and the cast keeps numbers that match no declared
          // OrderStatus member.
          Status = (global::GALRETRA.APPOINT.Proto.OrderStatus) input.ReadEnum();
          break;
        }
        case 32: {
          TransferQuantity = input.ReadInt32();
          break;
        }
        case 40: {
          TransferExpire = input.ReadInt32();
          break;
        }
        case 49: {
          // Tag 49 is field 6 with the 64-bit wire type, read as 8 little-endian bytes.
          TransferRate = input.ReadDouble();
          break;
        }
        case 58: {
          Remark = input.ReadString();
          break;
        }
      }
    }
  }
}

/// <summary>
/// Declares no fields of its own; it can only carry unknown fields received from the wire.
/// </summary>
public sealed class QueryOrderRequest : pb::IMessage<QueryOrderRequest> {
  private static readonly pb::MessageParser<QueryOrderRequest> _parser = new pb::MessageParser<QueryOrderRequest>(() => new QueryOrderRequest());
  private pb::UnknownFieldSet _unknownFields;

  public QueryOrderRequest() {
  }

  public QueryOrderRequest(QueryOrderRequest other) : this() {
    // Only the unknown field set needs copying, as there is no other state.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public QueryOrderRequest Clone() {
    return new QueryOrderRequest(this);
  }

  public static pb::MessageParser<QueryOrderRequest> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Position 9 in the shared descriptor's message list.
    get { return global::GALRETRA.APPOINT.Proto.MessagesReflection.Descriptor.MessageTypes[9]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public override bool Equals(object other) {
    return Equals(other as QueryOrderRequest);
  }

  public bool Equals(QueryOrderRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Two instances that have parsed no unknown fields are equal, since both sets are null.
    return Equals(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// With no unknown fields the hash is always 1.
  /// </summary>
  public override int GetHashCode() {
    int hash = 1;
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// An instance without unknown fields writes no bytes at all.
  /// </summary>
  public void WriteTo(pb::CodedOutputStream output) {
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  /// <summary>
  /// Returns 0 unless unknown fields were kept, matching the empty output of WriteTo.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(QueryOrderRequest other) {
    if (other == null) {
      return;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Every tag goes to the default branch, so all input lands in the unknown field set.
  /// </summary>
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
      }
    }
  }
}

/// <summary>
/// Carries client, account and basket identifiers, an int quantity and expiry, an ExpireDayType, a
/// double rate, three further strings and a remark. The string fields reject null in the same way
/// as in AuditOrderRequest.
/// </summary>
public sealed class BasketOrderRequest : pb::IMessage<BasketOrderRequest> {
  private static readonly pb::MessageParser<BasketOrderRequest> _parser = new pb::MessageParser<BasketOrderRequest>(() => new BasketOrderRequest());
  private pb::UnknownFieldSet _unknownFields;

  public BasketOrderRequest() {
  }

  /// <summary>
  /// Copies all eleven field values and clones the unknown field set, so the clone and the source
  /// can change independently.
  /// </summary>
  public BasketOrderRequest(BasketOrderRequest other) : this() {
    clientID_ = other.clientID_;
    accountID_ = other.accountID_;
    basketName_ = other.basketName_;
    quantity_ = other.quantity_;
    expire_ = other.expire_;
    expireDayType_ = other.expireDayType_;
    rate_ = other.rate_;
    appointType_ = other.appointType_;
    indexName_ = other.indexName_;
    indexCode_ = other.indexCode_;
    remark_ = other.remark_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public BasketOrderRequest Clone() {
    return new BasketOrderRequest(this);
  }

  public static pb::MessageParser<BasketOrderRequest> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Position 10 in the shared descriptor's message list.
    get { return global::GALRETRA.APPOINT.Proto.MessagesReflection.Descriptor.MessageTypes[10]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public const int ClientIDFieldNumber = 1;
  private string clientID_ = "";
  public string ClientID {
    get { return clientID_; }
    set {
      clientID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int AccountIDFieldNumber = 2;
  private string accountID_ = "";
  public string AccountID {
    get { return accountID_; }
    set {
      accountID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int BasketNameFieldNumber = 3;
  private string basketName_ = "";
  public string BasketName {
    get { return basketName_; }
    set {
      basketName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int QuantityFieldNumber = 4;
  private int quantity_;
  public int Quantity {
    get { return quantity_; }
    set {
      quantity_ = value;
    }
  }

  public const int ExpireFieldNumber = 5;
  private int expire_;
  public int Expire {
    get { return expire_; }
    set {
      expire_ = value;
    }
  }

  public const int ExpireDayTypeFieldNumber = 6;
  /// <summary>
  /// Zero is the default enum value, and it is not written.
  /// </summary>
  private global::GALRETRA.APPOINT.Proto.ExpireDayType expireDayType_ = 0;
  public global::GALRETRA.APPOINT.Proto.ExpireDayType ExpireDayType {
    get { return expireDayType_; }
    set {
      expireDayType_ = value;
    }
  }

  public const int RateFieldNumber = 7;
  /// <summary>
  /// A rate of exactly 0D counts as unset and is left out of the output.
  /// </summary>
  private double rate_;
  public double Rate {
    get { return rate_; }
    set {
      rate_ = value;
    }
  }

  public const int AppointTypeFieldNumber = 8;
  private string appointType_ = "";
  public string AppointType {
    get { return appointType_; }
    set {
      appointType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int IndexNameFieldNumber = 9;
  private string indexName_ = "";
  public string IndexName {
    get { return indexName_; }
    set {
      indexName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int IndexCodeFieldNumber = 10;
  private string indexCode_ = "";
  public string IndexCode {
    get { return indexCode_; }
    set {
      indexCode_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int RemarkFieldNumber = 11;
  private string remark_ = "";
  public string Remark {
    get { return remark_; }
    set {
      remark_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public override bool Equals(object other) {
    return Equals(other as BasketOrderRequest);
  }

  /// <summary>
  /// Checks each field in declaration order and stops at the first difference, then compares the
  /// unknown fields.
  /// </summary>
  public bool Equals(BasketOrderRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (ClientID != other.ClientID) return false;
    if (AccountID != other.AccountID) return false;
    if (BasketName != other.BasketName) return false;
    if (Quantity != other.Quantity) return false;
    if (Expire != other.Expire) return false;
    if (ExpireDayType != other.ExpireDayType) return false;
    // Bitwise comparison, so NaN rates with the same bits compare equal and 0.0 differs from -0.0.
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Rate, other.Rate)) return false;
    if (AppointType != other.AppointType) return false;
    if (IndexName != other.IndexName) return false;
    if (IndexCode != other.IndexCode) return false;
    if (Remark != other.Remark) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Combines non-default fields by XOR, as AuditOrderRequest does.
  /// </summary>
  public override int GetHashCode() {
    int hash = 1;
    if (ClientID.Length != 0) hash ^= ClientID.GetHashCode();
    if (AccountID.Length != 0) hash ^= AccountID.GetHashCode();
    if (BasketName.Length != 0) hash ^= BasketName.GetHashCode();
    if (Quantity != 0) hash ^= Quantity.GetHashCode();
    if (Expire != 0) hash ^= Expire.GetHashCode();
    if (ExpireDayType != 0) hash ^= ExpireDayType.GetHashCode();
    if (Rate != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Rate);
    if (AppointType.Length != 0) hash ^= AppointType.GetHashCode();
    if (IndexName.Length != 0) hash ^= IndexName.GetHashCode();
    if (IndexCode.Length != 0) hash ^= IndexCode.GetHashCode();
    if (Remark.Length != 0) hash ^= Remark.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Tags follow the same formula. BasketName (field 3, length-delimited) is 26, ExpireDayType
  /// (field 6, varint) is 48, Rate (field 7, 64-bit) is 57, and Remark (field 11, length-delimited)
  /// is (11&lt;&lt;3)|2 = 90.
  /// </summary>
  public void WriteTo(pb::CodedOutputStream output) {
    if (ClientID.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(ClientID);
    }
    if (AccountID.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(AccountID);
    }
    if (BasketName.Length != 0) {
      output.WriteRawTag(26);
      output.WriteString(BasketName);
    }
    if (Quantity != 0) {
      output.WriteRawTag(32);
      output.WriteInt32(Quantity);
    }
    if (Expire != 0) {
      output.WriteRawTag(40);
      output.WriteInt32(Expire);
    }
    if (ExpireDayType != 0) {
      output.WriteRawTag(48);
      output.WriteEnum((int) ExpireDayType);
    }
    if (Rate != 0D) {
      output.WriteRawTag(57);
      output.WriteDouble(Rate);
    }
    if (AppointType.Length != 0) {
      output.WriteRawTag(66);
      output.WriteString(AppointType);
    }
    if (IndexName.Length != 0) {
      output.WriteRawTag(74);
      output.WriteString(IndexName);
    }
    if (IndexCode.Length != 0) {
      output.WriteRawTag(82);
      output.WriteString(IndexCode);
    }
    if (Remark.Length != 0) {
      output.WriteRawTag(90);
      output.WriteString(Remark);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  /// <summary>
  /// Mirrors the conditions in WriteTo. Field 11 still fits a one-byte tag, because only field
  /// numbers above 15 need two.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (ClientID.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ClientID);
    }
    if (AccountID.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(AccountID);
    }
    if (BasketName.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(BasketName);
    }
    if (Quantity != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Quantity);
    }
    if (Expire != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Expire);
    }
    if (ExpireDayType != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ExpireDayType);
    }
    if (Rate != 0D) {
      // One tag byte plus 8 bytes for the double.
      size += 1 + 8;
    }
    if (AppointType.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(AppointType);
    }
    if (IndexName.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(IndexName);
    }
    if (IndexCode.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(IndexCode);
    }
    if (Remark.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Remark);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// As in AuditOrderRequest, non-default values in other overwrite this message's values, and
  /// default ones leave them unchanged.
  /// </summary>
  public void MergeFrom(BasketOrderRequest other) {
    if (other == null) {
      return;
    }
    if (other.ClientID.Length != 0) {
      ClientID = other.ClientID;
    }
    if (other.AccountID.Length != 0) {
      AccountID = other.AccountID;
    }
    if (other.BasketName.Length != 0) {
      BasketName = other.BasketName;
    }
    if (other.Quantity != 0) {
      Quantity = other.Quantity;
    }
    if (other.Expire != 0) {
      Expire = other.Expire;
    }
    if (other.ExpireDayType != 0) {
      ExpireDayType = other.ExpireDayType;
    }
    if (other.Rate != 0D) {
      Rate = other.Rate;
    }
    if (other.AppointType.Length != 0) {
      AppointType = other.AppointType;
    }
    if (other.IndexName.Length != 0) {
      IndexName = other.IndexName;
    }
    if (other.IndexCode.Length != 0) {
      IndexCode = other.IndexCode;
    }
    if (other.Remark.Length != 0) {
      Remark = other.Remark;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Reads tags until input ends, matching each known tag to its field; unrecognised tags go to the
  /// unknown field set.
  /// </summary>
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          ClientID = input.ReadString();
          break;
        }
        case 18: {
          AccountID = input.ReadString();
          break;
        }
        case 26: {
          BasketName = input.ReadString();
          break;
        }
        case 32: {
          Quantity = input.ReadInt32();
          break;
        }
        case 40: {
          Expire = input.ReadInt32();
          break;
        }
        case 48: {
          // The cast keeps any int the wire carries, even one that matches no declared
          // ExpireDayType member.
          ExpireDayType = (global::GALRETRA.APPOINT.Proto.ExpireDayType) input.ReadEnum();
          break;
        }
        case 57: {
          Rate = input.ReadDouble();
          break;
        }
        case 66: {
          AppointType = input.ReadString();
          break;
        }
        case 74: {
          IndexName = input.ReadString();
          break;
        }
        case 82: {
          IndexCode = input.ReadString();
          break;
        }
        case 90: {
          Remark = input.ReadString();
          break;
        }
      }
    }
  }
}

#endregion

}

#endregion Designer generated code
