/*
 * Defines two protobuf message types, BasketOrderInfo and Stock, and how each is copied, compared,
 * written to and read from the protobuf wire format through Google.Protobuf. Bytes are read by the
 * static Parser, which creates an empty instance and fills it through MergeFrom(CodedInputStream).
 * WriteTo and CalculateSize visit the fields in the same order and skip the same default values,
 * so the size reported matches the bytes written. Equals and GetHashCode cover the same fields.
 * Tags the reader does not recognise are kept in _unknownFields and written back out, so they
 * survive a read-then-write round trip.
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
  ///篮子委托实体定义
  /// </summary>
  public sealed partial class BasketOrderInfo : pb::IMessage<BasketOrderInfo> {
    /// <summary>
    /// Collects fields whose tags no case in MergeFrom(CodedInputStream) matches. It stays null
    /// until the first such field arrives, so every method that uses it either checks for null or
    /// passes it to an UnknownFieldSet helper.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>Field number for the "ClientID" field.</summary>
    public const int ClientIDFieldNumber = 1;

    /// <summary>Field number for the "OrderID" field.</summary>
    public const int OrderIDFieldNumber = 2;

    /// <summary>Field number for the "AccountID" field.</summary>
    public const int AccountIDFieldNumber = 3;

    /// <summary>Field number for the "BasketName" field.</summary>
    public const int BasketNameFieldNumber = 4;

    /// <summary>Field number for the "Quantity" field.</summary>
    public const int QuantityFieldNumber = 5;
    /// <summary>
    /// Scalar fields without an initializer start at 0. Every serialization and merge method below
    /// treats 0 as unset, so a zero value is never put on the wire.
    /// </summary>
    private int quantity_;

    /// <summary>Field number for the "ExpireDayType" field.</summary>
    public const int ExpireDayTypeFieldNumber = 6;
    /// <summary>
    /// Starts at enum value 0, which counts as unset. An order holding that value writes no bytes
    /// for this field, and after parsing it reads back as 0.
    /// </summary>
    private global::GALRETRA.APPOINT.Proto.ExpireDayType expireDayType_ = 0;

    /// <summary>Field number for the "Expire" field.</summary>
    public const int ExpireFieldNumber = 7;
    private int expire_;

    /// <summary>Field number for the "Rate" field.</summary>
    public const int RateFieldNumber = 8;
    /// <summary>
    /// Equals compares this double bitwise, so two NaNs with identical bits count as equal while
    /// 0.0 and -0.0 do not.
    /// </summary>
    private double rate_;

    /// <summary>Field number for the "AppointType" field.</summary>
    public const int AppointTypeFieldNumber = 9;

    /// <summary>Field number for the "IndexName" field.</summary>
    public const int IndexNameFieldNumber = 10;

    /// <summary>Field number for the "IndexCode" field.</summary>
    public const int IndexCodeFieldNumber = 11;

    /// <summary>Field number for the "Status" field.</summary>
    public const int StatusFieldNumber = 12;
    /// <summary>
    /// Enum value 0 means unset here as well. Status is only written, hashed or merged when it is
    /// non-zero.
    /// </summary>
    private global::GALRETRA.APPOINT.Proto.OrderStatus status_ = 0;

    /// <summary>Field number for the "TransferQuantity" field.</summary>
    public const int TransferQuantityFieldNumber = 13;
    private int transferQuantity_;

    /// <summary>Field number for the "TransferExpire" field.</summary>
    public const int TransferExpireFieldNumber = 14;
    private int transferExpire_;

    /// <summary>Field number for the "TransferRate" field.</summary>
    public const int TransferRateFieldNumber = 15;
    private double transferRate_;

    /// <summary>Field number for the "StartDate" field.</summary>
    public const int StartDateFieldNumber = 16;
    /// <summary>
    /// This field and the ones after it have field numbers 16 and up, so their wire tag no longer
    /// fits in one byte. WriteTo emits two tag bytes for them and CalculateSize adds 2 instead of
    /// 1.
    /// </summary>
    private long startDate_;

    /// <summary>Field number for the "EndDate" field.</summary>
    public const int EndDateFieldNumber = 17;
    private long endDate_;

    /// <summary>Field number for the "OrderTime" field.</summary>
    public const int OrderTimeFieldNumber = 18;
    private long orderTime_;

    /// <summary>Field number for the "Remark" field.</summary>
    public const int RemarkFieldNumber = 19;

    /// <summary>Field number for the "Remark1" field.</summary>
    public const int Remark1FieldNumber = 20;

    /// <summary>Field number for the "Remark2" field.</summary>
    public const int Remark2FieldNumber = 21;

    /// <summary>
    /// The factory hands each parse a brand-new instance, so parsing never mixes state with an
    /// existing object. Parser.ParseFrom then fills that instance through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<BasketOrderInfo> _parser = new pb::MessageParser<BasketOrderInfo>(() => new BasketOrderInfo());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<BasketOrderInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Returns entry 4 of the message list held by ModelsReflection.Descriptor. ToString's JSON
      // output and any reflection over this type go through the descriptor returned here.
      get { return global::GALRETRA.APPOINT.Proto.ModelsReflection.Descriptor.MessageTypes[4]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BasketOrderInfo() {
      // Calls a partial hook that another part of this partial class may implement. With no
      // implementation, the call does nothing.
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BasketOrderInfo(BasketOrderInfo other) : this() {
      clientID_ = other.clientID_;
      orderID_ = other.orderID_;
      accountID_ = other.accountID_;
      basketName_ = other.basketName_;
      quantity_ = other.quantity_;
      expireDayType_ = other.expireDayType_;
      expire_ = other.expire_;
      rate_ = other.rate_;
      appointType_ = other.appointType_;
      indexName_ = other.indexName_;
      indexCode_ = other.indexCode_;
      status_ = other.status_;
      transferQuantity_ = other.transferQuantity_;
      transferExpire_ = other.transferExpire_;
      transferRate_ = other.transferRate_;
      startDate_ = other.startDate_;
      endDate_ = other.endDate_;
      orderTime_ = other.orderTime_;
      remark_ = other.remark_;
      remark1_ = other.remark1_;
      remark2_ = other.remark2_;
      // Clones the unknown fields so that later merges into this copy do not change the set held
      // by other.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BasketOrderInfo Clone() {
      // Returns an independent copy built by the copy constructor, so changing the clone leaves
      // this instance untouched.
      return new BasketOrderInfo(this);
    }

    private string clientID_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ClientID {
      get { return clientID_; }
      set {
        // Rejects null with an ArgumentNullException, so every string field always holds a string.
        // That lets WriteTo, CalculateSize and GetHashCode call Length without a null check.
        clientID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private string orderID_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string OrderID {
      get { return orderID_; }
      set {
        orderID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private string accountID_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string AccountID {
      get { return accountID_; }
      set {
        accountID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private string basketName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string BasketName {
      get { return basketName_; }
      set {
        basketName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Quantity {
      get { return quantity_; }
      set {
        quantity_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GALRETRA.APPOINT.Proto.ExpireDayType ExpireDayType {
      get { return expireDayType_; }
      set {
        expireDayType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Expire {
      get { return expire_; }
      set {
        expire_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Rate {
      get { return rate_; }
      set {
        rate_ = value;
      }
    }

    private string appointType_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string AppointType {
      get { return appointType_; }
      set {
        appointType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private string indexName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string IndexName {
      get { return indexName_; }
      set {
        indexName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private string indexCode_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string IndexCode {
      get { return indexCode_; }
      set {
        indexCode_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GALRETRA.APPOINT.Proto.OrderStatus Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TransferQuantity {
      get { return transferQuantity_; }
      set {
        transferQuantity_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TransferExpire {
      get { return transferExpire_; }
      set {
        transferExpire_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double TransferRate {
      get { return transferRate_; }
      set {
        transferRate_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long StartDate {
      get { return startDate_; }
      set {
        startDate_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long EndDate {
      get { return endDate_; }
      set {
        endDate_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long OrderTime {
      get { return orderTime_; }
      set {
        orderTime_ = value;
      }
    }

    private string remark_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Remark {
      get { return remark_; }
      set {
        remark_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private string remark1_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Remark1 {
      get { return remark1_; }
      set {
        remark1_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private string remark2_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Remark2 {
      get { return remark2_; }
      set {
        remark2_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast turns an object of any other type, or null, into null, and the typed overload
      // then returns false.
      return Equals(other as BasketOrderInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(BasketOrderInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // String != compares content ordinally, so two separately built messages with the same text
      // are equal.
      if (ClientID != other.ClientID) return false;
      if (OrderID != other.OrderID) return false;
      if (AccountID != other.AccountID) return false;
      if (BasketName != other.BasketName) return false;
      if (Quantity != other.Quantity) return false;
      if (ExpireDayType != other.ExpireDayType) return false;
      if (Expire != other.Expire) return false;
      // Uses the bitwise comparer instead of == so that equality stays reflexive for NaN values.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Rate, other.Rate)) return false;
      if (AppointType != other.AppointType) return false;
      if (IndexName != other.IndexName) return false;
      if (IndexCode != other.IndexCode) return false;
      if (Status != other.Status) return false;
      if (TransferQuantity != other.TransferQuantity) return false;
      if (TransferExpire != other.TransferExpire) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(TransferRate, other.TransferRate)) return false;
      if (StartDate != other.StartDate) return false;
      if (EndDate != other.EndDate) return false;
      if (OrderTime != other.OrderTime) return false;
      if (Remark != other.Remark) return false;
      if (Remark1 != other.Remark1) return false;
      if (Remark2 != other.Remark2) return false;
      // The static object.Equals returns true when both sets are null, and otherwise defers to
      // UnknownFieldSet equality.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-default fields, matching how Equals sees them. For
      // example, with only Quantity = 5 set, int.GetHashCode returns 5, so the hash is 1 ^ 5 = 4.
      int hash = 1;
      if (ClientID.Length != 0) hash ^= ClientID.GetHashCode();
      if (OrderID.Length != 0) hash ^= OrderID.GetHashCode();
      if (AccountID.Length != 0) hash ^= AccountID.GetHashCode();
      if (BasketName.Length != 0) hash ^= BasketName.GetHashCode();
      if (Quantity != 0) hash ^= Quantity.GetHashCode();
      if (ExpireDayType != 0) hash ^= ExpireDayType.GetHashCode();
      if (Expire != 0) hash ^= Expire.GetHashCode();
      // The != 0D guard also skips -0.0, so -0.0 and 0.0 hash alike even though Equals tells them
      // apart. That is allowed, because unequal objects may share a hash.
      if (Rate != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Rate);
      if (AppointType.Length != 0) hash ^= AppointType.GetHashCode();
      if (IndexName.Length != 0) hash ^= IndexName.GetHashCode();
      if (IndexCode.Length != 0) hash ^= IndexCode.GetHashCode();
      if (Status != 0) hash ^= Status.GetHashCode();
      if (TransferQuantity != 0) hash ^= TransferQuantity.GetHashCode();
      if (TransferExpire != 0) hash ^= TransferExpire.GetHashCode();
      if (TransferRate != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(TransferRate);
      if (StartDate != 0L) hash ^= StartDate.GetHashCode();
      if (EndDate != 0L) hash ^= EndDate.GetHashCode();
      if (OrderTime != 0L) hash ^= OrderTime.GetHashCode();
      if (Remark.Length != 0) hash ^= Remark.GetHashCode();
      if (Remark1.Length != 0) hash ^= Remark1.GetHashCode();
      if (Remark2.Length != 0) hash ^= Remark2.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces JSON text through the descriptor, including default-valued fields, which is meant
      // for logs and debugging rather than wire use.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Writes each non-default field as a tag followed by its value, in field-number order. Any
      // change here must be mirrored in CalculateSize, or buffers sized from it will not match the
      // written bytes.
      if (ClientID.Length != 0) {
        // A tag is (field number << 3) | wire type. Here that is (1 << 3) | 2 = 10, where wire
        // type 2 means a length-prefixed string.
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
      if (BasketName.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(BasketName);
      }
      if (Quantity != 0) {
        // (5 << 3) | 0 = 40, where wire type 0 means a varint.
        output.WriteRawTag(40);
        output.WriteInt32(Quantity);
      }
      if (ExpireDayType != 0) {
        output.WriteRawTag(48);
        // The enum is written as its underlying int, including values that name no member of
        // ExpireDayType.
        output.WriteEnum((int) ExpireDayType);
      }
      if (Expire != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(Expire);
      }
      if (Rate != 0D) {
        // (8 << 3) | 1 = 65, where wire type 1 is a fixed 64-bit value. A double always takes
        // exactly 8 bytes after the tag.
        output.WriteRawTag(65);
        output.WriteDouble(Rate);
      }
      if (AppointType.Length != 0) {
        output.WriteRawTag(74);
        output.WriteString(AppointType);
      }
      if (IndexName.Length != 0) {
        output.WriteRawTag(82);
        output.WriteString(IndexName);
      }
      if (IndexCode.Length != 0) {
        output.WriteRawTag(90);
        output.WriteString(IndexCode);
      }
      if (Status != 0) {
        output.WriteRawTag(96);
        output.WriteEnum((int) Status);
      }
      if (TransferQuantity != 0) {
        output.WriteRawTag(104);
        output.WriteInt32(TransferQuantity);
      }
      if (TransferExpire != 0) {
        output.WriteRawTag(112);
        output.WriteInt32(TransferExpire);
      }
      if (TransferRate != 0D) {
        output.WriteRawTag(121);
        output.WriteDouble(TransferRate);
      }
      if (StartDate != 0L) {
        // Tag 16 << 3 = 128 is above 127, so as a varint it takes two bytes: 128 (the low 7 bits,
        // 0, with the continuation bit set) and then 1.
        output.WriteRawTag(128, 1);
        output.WriteInt64(StartDate);
      }
      if (EndDate != 0L) {
        output.WriteRawTag(136, 1);
        output.WriteInt64(EndDate);
      }
      if (OrderTime != 0L) {
        output.WriteRawTag(144, 1);
        output.WriteInt64(OrderTime);
      }
      if (Remark.Length != 0) {
        // (19 << 3) | 2 = 154, varint-encoded as the two bytes 154 and 1.
        output.WriteRawTag(154, 1);
        output.WriteString(Remark);
      }
      if (Remark1.Length != 0) {
        output.WriteRawTag(162, 1);
        output.WriteString(Remark1);
      }
      if (Remark2.Length != 0) {
        output.WriteRawTag(170, 1);
        output.WriteString(Remark2);
      }
      if (_unknownFields != null) {
        // Unknown fields go out last, after every known field, preserving what was read even
        // though this class cannot interpret it.
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Sums tag bytes plus value bytes for each field that WriteTo would emit. The skip rules
      // must match WriteTo exactly.
      int size = 0;
      if (ClientID.Length != 0) {
        // ComputeStringSize counts the length prefix plus the UTF-8 bytes. For example, ClientID
        // "ab" adds 1 + (1 + 2) = 4.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ClientID);
      }
      if (OrderID.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(OrderID);
      }
      if (AccountID.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(AccountID);
      }
      if (BasketName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(BasketName);
      }
      if (Quantity != 0) {
        // A negative int32 is sign-extended to 64 bits as a varint, so Quantity = -1 adds 1 + 10 =
        // 11 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Quantity);
      }
      if (ExpireDayType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ExpireDayType);
      }
      if (Expire != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Expire);
      }
      if (Rate != 0D) {
        // One tag byte plus a fixed 8-byte double, whatever the value.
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
        size += 1 + 8;
      }
      if (StartDate != 0L) {
        // Two tag bytes, because field numbers of 16 and up produce a tag of 128 or more.
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(StartDate);
      }
      if (EndDate != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(EndDate);
      }
      if (OrderTime != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(OrderTime);
      }
      if (Remark.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Remark);
      }
      if (Remark1.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Remark1);
      }
      if (Remark2.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Remark2);
      }
      if (_unknownFields != null) {
        // Adds the exact size of the retained unknown fields, since WriteTo also emits them.
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(BasketOrderInfo other) {
      // Merging null is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite this instance. Merging cannot reset a field to "" or 0,
      // so clearing a field needs a direct assignment.
      if (other.ClientID.Length != 0) {
        ClientID = other.ClientID;
      }
      if (other.OrderID.Length != 0) {
        OrderID = other.OrderID;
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
      if (other.ExpireDayType != 0) {
        ExpireDayType = other.ExpireDayType;
      }
      if (other.Expire != 0) {
        Expire = other.Expire;
      }
      // A Rate of -0.0 in other counts as 0 here, so it is not copied.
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
      if (other.StartDate != 0L) {
        StartDate = other.StartDate;
      }
      if (other.EndDate != 0L) {
        EndDate = other.EndDate;
      }
      if (other.OrderTime != 0L) {
        OrderTime = other.OrderTime;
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
      // Combines both unknown-field sets so that nothing retained by either message is lost.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. A repeated tag simply
      // overwrites the earlier value, so the last occurrence wins.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag without a case, including a known field sent with an unexpected wire type,
            // is stored in _unknownFields instead of being dropped.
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
            BasketName = input.ReadString();
            break;
          }
          case 40: {
            Quantity = input.ReadInt32();
            break;
          }
          case 48: {
            // ReadEnum returns an int, and the cast keeps it even when the number names no
            // declared member.
            ExpireDayType = (global::GALRETRA.APPOINT.Proto.ExpireDayType) input.ReadEnum();
            break;
          }
          case 56: {
            Expire = input.ReadInt32();
            break;
          }
          case 65: {
            // Tag 65 is field 8 with wire type 1, the fixed 8-byte double that WriteTo emits.
            Rate = input.ReadDouble();
            break;
          }
          case 74: {
            AppointType = input.ReadString();
            break;
          }
          case 82: {
            IndexName = input.ReadString();
            break;
          }
          case 90: {
            IndexCode = input.ReadString();
            break;
          }
          case 96: {
            Status = (global::GALRETRA.APPOINT.Proto.OrderStatus) input.ReadEnum();
            break;
          }
          case 104: {
            TransferQuantity = input.ReadInt32();
            break;
          }
          case 112: {
            TransferExpire = input.ReadInt32();
            break;
          }
          case 121: {
            TransferRate = input.ReadDouble();
            break;
          }
          // ReadTag has already decoded the two-byte varint 128, 1 into the single value 128, so
          // the case compares against 128.
          case 128: {
            StartDate = input.ReadInt64();
            break;
          }
          case 136: {
            EndDate = input.ReadInt64();
            break;
          }
          case 144: {
            OrderTime = input.ReadInt64();
            break;
          }
          case 154: {
            // Tag 154 is field 19 as a length-prefixed string. The property setter applies the
            // same non-null check as any other assignment.
            Remark = input.ReadString();
            break;
          }
          case 162: {
            Remark1 = input.ReadString();
            break;
          }
          case 170: {
            Remark2 = input.ReadString();
            break;
          }
        }
      }
    }

  }

  public sealed partial class Stock : pb::IMessage<Stock> {
    /// <summary>
    /// Same role as in BasketOrderInfo: it holds tags no case in this type's reader matches and is
    /// null until the first one arrives.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>Field number for the "Symbol" field.</summary>
    public const int SymbolFieldNumber = 1;

    /// <summary>Field number for the "SymbolName" field.</summary>
    public const int SymbolNameFieldNumber = 2;

    /// <summary>Field number for the "Exchange" field.</summary>
    public const int ExchangeFieldNumber = 3;
    /// <summary>
    /// Enum value 0 counts as unset, so a Stock with this value writes no bytes for Exchange.
    /// </summary>
    private global::GALRETRA.APPOINT.Proto.Exchange exchange_ = 0;

    /// <summary>Field number for the "Version" field.</summary>
    public const int VersionFieldNumber = 4;

    private static readonly pb::MessageParser<Stock> _parser = new pb::MessageParser<Stock>(() => new Stock());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Stock> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Returns entry 5 of the message list held by ModelsReflection.Descriptor, which ToString
      // and reflection over Stock use.
      get { return global::GALRETRA.APPOINT.Proto.ModelsReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Stock() {
      // Calls the partial hook, which does nothing unless another part of the class implements it.
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Stock(Stock other) : this() {
      symbol_ = other.symbol_;
      symbolName_ = other.symbolName_;
      exchange_ = other.exchange_;
      version_ = other.version_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Stock Clone() {
      return new Stock(this);
    }

    private string symbol_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Symbol {
      get { return symbol_; }
      set {
        // Null is rejected here, so Length checks elsewhere in Stock never meet a null string.
        symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private string symbolName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string SymbolName {
      get { return symbolName_; }
      set {
        symbolName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::GALRETRA.APPOINT.Proto.Exchange Exchange {
      get { return exchange_; }
      set {
        exchange_ = value;
      }
    }

    private string version_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Version {
      get { return version_; }
      set {
        version_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Stock);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Stock other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Symbol != other.Symbol) return false;
      if (SymbolName != other.SymbolName) return false;
      if (Exchange != other.Exchange) return false;
      if (Version != other.Version) return false;
      // True when both unknown-field sets are null, or when they hold equal contents.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // XORs only non-default fields into a start value of 1, so two equal Stock values always
      // hash alike.
      if (Symbol.Length != 0) hash ^= Symbol.GetHashCode();
      if (SymbolName.Length != 0) hash ^= SymbolName.GetHashCode();
      if (Exchange != 0) hash ^= Exchange.GetHashCode();
      if (Version.Length != 0) hash ^= Version.GetHashCode();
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
      if (Symbol.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Symbol);
      }
      if (SymbolName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(SymbolName);
      }
      if (Exchange != 0) {
        // (3 << 3) | 0 = 24, a varint enum. Since the field number is below 16, the tag fits in
        // one byte.
        output.WriteRawTag(24);
        output.WriteEnum((int) Exchange);
      }
      if (Version.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(Version);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Symbol.Length != 0) {
        // One tag byte plus the length prefix and UTF-8 bytes. For example, Symbol "abc" adds 1 +
        // (1 + 3) = 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Symbol);
      }
      if (SymbolName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SymbolName);
      }
      if (Exchange != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Exchange);
      }
      if (Version.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Version);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Stock other) {
      if (other == null) {
        return;
      }
      // Empty strings and Exchange value 0 in other leave this instance's values untouched.
      if (other.Symbol.Length != 0) {
        Symbol = other.Symbol;
      }
      if (other.SymbolName.Length != 0) {
        SymbolName = other.SymbolName;
      }
      if (other.Exchange != 0) {
        Exchange = other.Exchange;
      }
      if (other.Version.Length != 0) {
        Version = other.Version;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Loops until ReadTag returns 0 at the end of the input. Later occurrences of a field
      // replace earlier ones.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            Symbol = input.ReadString();
            break;
          }
          case 18: {
            SymbolName = input.ReadString();
            break;
          }
          case 24: {
            // Exchange numbers with no declared member are stored as they are, and WriteTo writes
            // them back unchanged.
            Exchange = (global::GALRETRA.APPOINT.Proto.Exchange) input.ReadEnum();
            break;
          }
          case 34: {
            Version = input.ReadString();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
