/*
 * Holds one position-transfer record as a protocol buffers message with nine scalar fields: an int
 * account, three strings (record id, symbol, stock account), two enums (change type, destination)
 * and three longs (quantity, available quantity, transfer time). MergeFrom(CodedInputStream)
 * decodes wire tags into the fields. WriteTo encodes them back in field-number order, and
 * CalculateSize predicts the byte count that WriteTo produces. Fields still at their default value
 * are skipped in encoding, hashing and message merging. Tags the decoder does not recognise are
 * kept in _unknownFields and written back out after the known fields.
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
  /// Mutable message type; instances are normally obtained through Parser, Clone or the copy
  /// constructor.
  /// </summary>
  public sealed class TransferPositionRecordReport : pb::IMessage<TransferPositionRecordReport> {
    /// <summary>
    /// Stays null until an unrecognised tag is read or merged in, so every null check on it below
    /// means no unknown fields are held.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    public static pb::MessageParser<TransferPositionRecordReport> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Looks up this message's schema by its position in the reflection descriptor's message
      // list, so the index must match the order of message types there.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryReflection.Descriptor.MessageTypes[86]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }
  /// <summary>
  /// String fields start empty rather than null, and the setters reject null, so later code can
  /// read .Length without a null check.
  /// </summary>
  private string recordId_ = "";
  public const int ChangeTypeFieldNumber = 3;

  /// <summary>
  /// Each enum field defaults to its Unknown member, which this class treats as unset when
  /// encoding, hashing and merging.
  /// </summary>
  private global::com.cytatix.jalratra.common.netcomm.proto.TradeChangingType changeType_ = global::com.cytatix.jalratra.common.netcomm.proto.TradeChangingType.UnknownTradeChangingType;

  private global::com.cytatix.jalratra.common.netcomm.proto.ExDestination destination_ = global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination;

  private string symbol_ = "";

  private string stockAccount_ = "";
  /// <summary>
  /// Field numbers 1 to 9 are all below 16, so each field's wire tag fits in a single byte;
  /// CalculateSize relies on this by adding 1 per field.
  /// </summary>
  public const int QuantityFieldNumber = 7;
  private long quantity_;
  public const int AvailableQuantityFieldNumber = 8;
  private long availableQuantity_;
  public const int TransferTimeFieldNumber = 9;
  private long transferTime_;
  public const int AccountFieldNumber = 1;
  private int account_;
  public const int RecordIdFieldNumber = 2;
  public const int DestinationFieldNumber = 4;
  public const int SymbolFieldNumber = 5;
  public const int StockAccountFieldNumber = 6;

	#region constructor / properties
	public TransferPositionRecordReport() {
    }

    /// <summary>
    /// Copies every field. The strings are immutable and can be shared, but the unknown-field set
    /// is cloned so that later merges into the copy leave the source unchanged.
    /// </summary>
    public TransferPositionRecordReport(TransferPositionRecordReport other) : this() {
      account_ = other.account_;
      recordId_ = other.recordId_;
      changeType_ = other.changeType_;
      destination_ = other.destination_;
      symbol_ = other.symbol_;
      stockAccount_ = other.stockAccount_;
      quantity_ = other.quantity_;
      availableQuantity_ = other.availableQuantity_;
      transferTime_ = other.transferTime_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public TransferPositionRecordReport Clone() {
      return new TransferPositionRecordReport(this);
    }

    public int Account {
      get { return account_; }
      set {
        account_ = value;
      }
    }

    public string RecordId {
      get { return recordId_; }
      set {
        // CheckNotNull throws ArgumentNullException for null, so RecordId is never null; an empty
        // string stands for an unset value.
        recordId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
	#endregion

	public global::com.cytatix.jalratra.common.netcomm.proto.TradeChangingType ChangeType {
      get { return changeType_; }
      set {
        changeType_ = value;
      }
    }

    public global::com.cytatix.jalratra.common.netcomm.proto.ExDestination Destination {
      get { return destination_; }
      set {
        destination_ = value;
      }
    }

    public string Symbol {
      get { return symbol_; }
      set {
        symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public string StockAccount {
      get { return stockAccount_; }
      set {
        stockAccount_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public long Quantity {
      get { return quantity_; }
      set {
        quantity_ = value;
      }
    }

    public long AvailableQuantity {
      get { return availableQuantity_; }
      set {
        availableQuantity_ = value;
      }
    }

    public long TransferTime {
      get { return transferTime_; }
      set {
        transferTime_ = value;
      }
    }

	#region def Equals
	/// <summary>
	/// Casts with as, so a null argument or an object of another type reaches the typed overload as
	/// null and yields false.
	/// </summary>
	public override bool Equals(object other) {
      return Equals(other as TransferPositionRecordReport);
    }

    public bool Equals(TransferPositionRecordReport other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Account != other.Account) return false;
      if (RecordId != other.RecordId) return false;
      if (ChangeType != other.ChangeType) return false;
      if (Destination != other.Destination) return false;
      if (Symbol != other.Symbol) return false;
      if (StockAccount != other.StockAccount) return false;
      if (Quantity != other.Quantity) return false;
      if (AvailableQuantity != other.AvailableQuantity) return false;
      if (TransferTime != other.TransferTime) return false;
      // Known fields are compared first, then the unknown-field sets; two messages differ if only
      // their preserved unknown data differs.
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      // XORs in the hash of each non-default field only. For example, a message with every field
      // at its default hashes to 1, and setting Quantity to 0 leaves the hash unchanged.
      int hash = 1;
      if (Account != 0) hash ^= Account.GetHashCode();
      if (RecordId.Length != 0) hash ^= RecordId.GetHashCode();
      if (ChangeType != global::com.cytatix.jalratra.common.netcomm.proto.TradeChangingType.UnknownTradeChangingType) hash ^= ChangeType.GetHashCode();
      if (Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) hash ^= Destination.GetHashCode();
      if (Symbol.Length != 0) hash ^= Symbol.GetHashCode();
      if (StockAccount.Length != 0) hash ^= StockAccount.GetHashCode();
      if (Quantity != 0L) hash ^= Quantity.GetHashCode();
      if (AvailableQuantity != 0L) hash ^= AvailableQuantity.GetHashCode();
      if (TransferTime != 0L) hash ^= TransferTime.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }
	#endregion

    public override string ToString() {
      // Produces the library's JSON diagnostic text, which suits logging but is not meant for
      // round-tripping.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Emits fields in ascending field-number order. A field equal to its default is skipped
    /// entirely, so a receiver cannot tell an explicit 0 or empty string from an absent one.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (Account != 0) {
        // Each tag is fieldNumber * 8 + wireType; for Account, 1 * 8 + 0 (varint) = 8, and for
        // RecordId, 2 * 8 + 2 (length-delimited) = 18.
        output.WriteRawTag(8);
        output.WriteInt32(Account);
      }
      if (RecordId.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(RecordId);
      }
      if (ChangeType != global::com.cytatix.jalratra.common.netcomm.proto.TradeChangingType.UnknownTradeChangingType) {
        output.WriteRawTag(24);
        // Enums go over the wire as their int value, so values outside the declared members are
        // still encoded as they stand.
        output.WriteEnum((int) ChangeType);
      }
      if (Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        output.WriteRawTag(32);
        output.WriteEnum((int) Destination);
      }
      if (Symbol.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(Symbol);
      }
      if (StockAccount.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(StockAccount);
      }
      if (Quantity != 0L) {
        output.WriteRawTag(56);
        output.WriteInt64(Quantity);
      }
      if (AvailableQuantity != 0L) {
        output.WriteRawTag(64);
        output.WriteInt64(AvailableQuantity);
      }
      if (TransferTime != 0L) {
        output.WriteRawTag(72);
        output.WriteInt64(TransferTime);
      }
      // Unknown fields are written last, so data received from a peer with a newer schema survives
      // a decode and re-encode cycle.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Must mirror WriteTo condition by condition; if either one changes alone, the predicted
    /// buffer size no longer matches the bytes actually written.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (Account != 0) {
        // The 1 is the one-byte tag. For Account = 300 the varint takes 2 bytes, giving 3, while a
        // negative Account is sign-extended to a 10-byte varint.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
      }
      if (RecordId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RecordId);
      }
      if (ChangeType != global::com.cytatix.jalratra.common.netcomm.proto.TradeChangingType.UnknownTradeChangingType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ChangeType);
      }
      if (Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Destination);
      }
      if (Symbol.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Symbol);
      }
      if (StockAccount.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(StockAccount);
      }
      if (Quantity != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Quantity);
      }
      if (AvailableQuantity != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(AvailableQuantity);
      }
      if (TransferTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(TransferTime);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Overwrites only with the other message's non-default values, so merging cannot reset a field
    /// back to 0, empty or Unknown. A null argument is ignored.
    /// </summary>
    public void MergeFrom(TransferPositionRecordReport other) {
      if (other == null) {
        return;
      }
      if (other.Account != 0) {
        Account = other.Account;
      }
      if (other.RecordId.Length != 0) {
        RecordId = other.RecordId;
      }
      if (other.ChangeType != global::com.cytatix.jalratra.common.netcomm.proto.TradeChangingType.UnknownTradeChangingType) {
        ChangeType = other.ChangeType;
      }
      if (other.Destination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        Destination = other.Destination;
      }
      if (other.Symbol.Length != 0) {
        Symbol = other.Symbol;
      }
      if (other.StockAccount.Length != 0) {
        StockAccount = other.StockAccount;
      }
      if (other.Quantity != 0L) {
        Quantity = other.Quantity;
      }
      if (other.AvailableQuantity != 0L) {
        AvailableQuantity = other.AvailableQuantity;
      }
      if (other.TransferTime != 0L) {
        TransferTime = other.TransferTime;
      }
      // Combines both unknown-field sets instead of replacing this message's set.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0, which marks the end of input. A repeated tag simply
    /// overwrites the earlier value, so the last occurrence wins.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag not matched below, including a known field number sent with an unexpected
            // wire type, is stored as an unknown field instead of failing.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            Account = input.ReadInt32();
            break;
          }
          case 18: {
            RecordId = input.ReadString();
            break;
          }
          case 24: {
            // Assigns the backing field with a plain cast, so an integer with no matching
            // TradeChangingType member is kept as that raw value.
            changeType_ = (global::com.cytatix.jalratra.common.netcomm.proto.TradeChangingType) input.ReadEnum();
            break;
          }
          case 32: {
            destination_ = (global::com.cytatix.jalratra.common.netcomm.proto.ExDestination) input.ReadEnum();
            break;
          }
          case 42: {
            Symbol = input.ReadString();
            break;
          }
          case 50: {
            StockAccount = input.ReadString();
            break;
          }
          case 56: {
            Quantity = input.ReadInt64();
            break;
          }
          case 64: {
            AvailableQuantity = input.ReadInt64();
            break;
          }
          case 72: {
            TransferTime = input.ReadInt64();
            break;
          }
        }
      }
    }

    /// <summary>
    /// The parser's factory supplies an empty instance that parsing then fills through MergeFrom,
    /// so fields missing from the input keep their defaults.
    /// </summary>
    private static readonly pb::MessageParser<TransferPositionRecordReport> _parser = new pb::MessageParser<TransferPositionRecordReport>(() => new TransferPositionRecordReport());
  }
	#endregion
}

#endregion Designer generated code
