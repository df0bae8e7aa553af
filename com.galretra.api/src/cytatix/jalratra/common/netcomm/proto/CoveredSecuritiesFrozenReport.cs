/*
 * Carries a report of fourteen fields as a protobuf message and converts it to and from the binary
 * wire format. The fields are two accounts, client, order and exchange-order identifiers, side,
 * symbol, quantity, destination, time, text, order status and trading day. Parser creates an empty
 * instance and fills it through MergeFrom(CodedInputStream), and WriteTo emits the same fields in
 * field-number order. CalculateSize must follow WriteTo's conditions exactly so callers can size a
 * buffer in advance. Numbers of 0, empty strings and enums of numeric value 0 count as unset: they
 * are skipped by hashing, writing, sizing and MergeFrom(other). Tags the reader does not recognise
 * are kept in _unknownFields and written back after the known fields.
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
  /// Equals and GetHashCode compare by value, so an instance used as a dictionary key must not be
  /// changed afterwards; every setter changes the hash.
  /// </summary>
  public sealed class CoveredSecuritiesFrozenReport : pb::IMessage<CoveredSecuritiesFrozenReport> {
    private static readonly pb::MessageParser<CoveredSecuritiesFrozenReport> _parser = new pb::MessageParser<CoveredSecuritiesFrozenReport>(() => new CoveredSecuritiesFrozenReport());
    /// <summary>
    /// Null until an unrecognised tag is read or merged in; every method that uses it checks for
    /// null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<CoveredSecuritiesFrozenReport> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Selects this type by its position in the ManagingReflection descriptor's message list, so
      // the index depends on the order of messages there.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.ManagingReflection.Descriptor.MessageTypes[26]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CoveredSecuritiesFrozenReport() {
    }

    /// <summary>
    /// Strings are immutable, so copying their references gives a clone that cannot change the
    /// source; numbers and enums copy by value.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CoveredSecuritiesFrozenReport(CoveredSecuritiesFrozenReport other) : this() {
      optionAccount_ = other.optionAccount_;
      commonStockAccount_ = other.commonStockAccount_;
      clOrdId_ = other.clOrdId_;
      orderId_ = other.orderId_;
      clientId_ = other.clientId_;
      side_ = other.side_;
      symbol_ = other.symbol_;
      quantity_ = other.quantity_;
      destination_ = other.destination_;
      transactTime_ = other.transactTime_;
      text_ = other.text_;
      status_ = other.status_;
      exOrderId_ = other.exOrderId_;
      tradingDay_ = other.tradingDay_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CoveredSecuritiesFrozenReport Clone() {
      return new CoveredSecuritiesFrozenReport(this);
    }

    /// <summary>Field number for the "optionAccount" field.</summary>
    public const int OptionAccountFieldNumber = 1;
    private int optionAccount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int OptionAccount {
      get { return optionAccount_; }
      set {
        optionAccount_ = value;
      }
    }

    /// <summary>Field number for the "commonStockAccount" field.</summary>
    public const int CommonStockAccountFieldNumber = 2;
    /// <summary>
    /// String fields start empty rather than null, and every setter runs CheckNotNull, which throws
    /// ArgumentNullException on null. Because strings are never null, hashing, writing, sizing and
    /// merging can test Length without a null check.
    /// </summary>
    private string commonStockAccount_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string CommonStockAccount {
      get { return commonStockAccount_; }
      set {
        commonStockAccount_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "clOrdId" field.</summary>
    public const int ClOrdIdFieldNumber = 3;
    private long clOrdId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long ClOrdId {
      get { return clOrdId_; }
      set {
        clOrdId_ = value;
      }
    }

    /// <summary>Field number for the "orderId" field.</summary>
    public const int OrderIdFieldNumber = 4;
    private long orderId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long OrderId {
      get { return orderId_; }
      set {
        orderId_ = value;
      }
    }

    /// <summary>Field number for the "clientId" field.</summary>
    public const int ClientIdFieldNumber = 5;
    private int clientId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ClientId {
      get { return clientId_; }
      set {
        clientId_ = value;
      }
    }

    /// <summary>Field number for the "side" field.</summary>
    public const int SideFieldNumber = 6;
    /// <summary>
    /// Enum fields start at the named default member. The hash, write, size and merge code test the
    /// field against numeric 0, so only a member whose number is not 0 counts as set.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.OptionCoveredSecuritiesFrozenSide side_ = global::com.cytatix.jalratra.common.netcomm.proto.OptionCoveredSecuritiesFrozenSide.UnkonwnCoveredSecuritiesFrozenSide;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.OptionCoveredSecuritiesFrozenSide Side {
      get { return side_; }
      set {
        side_ = value;
      }
    }

    /// <summary>Field number for the "symbol" field.</summary>
    public const int SymbolFieldNumber = 7;
    private string symbol_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Symbol {
      get { return symbol_; }
      set {
        symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "quantity" field.</summary>
    public const int QuantityFieldNumber = 8;
    private long quantity_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long Quantity {
      get { return quantity_; }
      set {
        quantity_ = value;
      }
    }

    /// <summary>Field number for the "destination" field.</summary>
    public const int DestinationFieldNumber = 9;
    private global::com.cytatix.jalratra.common.netcomm.proto.ExDestination destination_ = global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.ExDestination Destination {
      get { return destination_; }
      set {
        destination_ = value;
      }
    }

    /// <summary>Field number for the "transactTime" field.</summary>
    public const int TransactTimeFieldNumber = 10;
    private long transactTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long TransactTime {
      get { return transactTime_; }
      set {
        transactTime_ = value;
      }
    }

    /// <summary>Field number for the "text" field.</summary>
    public const int TextFieldNumber = 11;
    private string text_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Text {
      get { return text_; }
      set {
        text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 12;
    private global::com.cytatix.jalratra.common.netcomm.proto.OrdStatus status_ = global::com.cytatix.jalratra.common.netcomm.proto.OrdStatus.UnknownStatus;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.OrdStatus Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "exOrderId" field.</summary>
    public const int ExOrderIdFieldNumber = 13;
    private string exOrderId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ExOrderId {
      get { return exOrderId_; }
      set {
        exOrderId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "tradingDay" field.</summary>
    public const int TradingDayFieldNumber = 14;
    private int tradingDay_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TradingDay {
      get { return tradingDay_; }
      set {
        tradingDay_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as CoveredSecuritiesFrozenReport);
    }

    /// <summary>
    /// Compares all fourteen fields in declaration order and returns at the first difference.
    /// Strings compare by ordinal value through !=, and unknown fields take part, so extra
    /// unrecognised tags make two reports unequal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(CoveredSecuritiesFrozenReport other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (OptionAccount != other.OptionAccount) return false;
      if (CommonStockAccount != other.CommonStockAccount) return false;
      if (ClOrdId != other.ClOrdId) return false;
      if (OrderId != other.OrderId) return false;
      if (ClientId != other.ClientId) return false;
      if (Side != other.Side) return false;
      if (Symbol != other.Symbol) return false;
      if (Quantity != other.Quantity) return false;
      if (Destination != other.Destination) return false;
      if (TransactTime != other.TransactTime) return false;
      if (Text != other.Text) return false;
      if (Status != other.Status) return false;
      if (ExOrderId != other.ExOrderId) return false;
      if (TradingDay != other.TradingDay) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Starts at 1 and XORs in the hash of each set field, so unset fields add nothing. Equal
    /// reports have the same set fields and so always hash alike.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (OptionAccount != 0) hash ^= OptionAccount.GetHashCode();
      if (CommonStockAccount.Length != 0) hash ^= CommonStockAccount.GetHashCode();
      if (ClOrdId != 0L) hash ^= ClOrdId.GetHashCode();
      if (OrderId != 0L) hash ^= OrderId.GetHashCode();
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (Side != 0) hash ^= Side.GetHashCode();
      if (Symbol.Length != 0) hash ^= Symbol.GetHashCode();
      if (Quantity != 0L) hash ^= Quantity.GetHashCode();
      if (Destination != 0) hash ^= Destination.GetHashCode();
      if (TransactTime != 0L) hash ^= TransactTime.GetHashCode();
      if (Text.Length != 0) hash ^= Text.GetHashCode();
      if (Status != 0) hash ^= Status.GetHashCode();
      if (ExOrderId.Length != 0) hash ^= ExOrderId.GetHashCode();
      if (TradingDay != 0) hash ^= TradingDay.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Emits only set fields, each a one-byte tag then its value, followed by any unknown fields; a
    /// report with every field unset and no unknown fields writes nothing.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (OptionAccount != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(OptionAccount);
      }
      if (CommonStockAccount.Length != 0) {
        // 18 = (2 << 3) | 2, and wire type 2 is length-delimited, so WriteString puts a varint
        // byte count before the UTF-8 bytes.
        output.WriteRawTag(18);
        output.WriteString(CommonStockAccount);
      }
      if (ClOrdId != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(ClOrdId);
      }
      if (OrderId != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(OrderId);
      }
      if (ClientId != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(ClientId);
      }
      if (Side != 0) {
        // 48 = (6 << 3) | 0: an enum travels as a varint of its numeric value, cast to int here.
        output.WriteRawTag(48);
        output.WriteEnum((int) Side);
      }
      if (Symbol.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(Symbol);
      }
      if (Quantity != 0L) {
        output.WriteRawTag(64);
        output.WriteInt64(Quantity);
      }
      if (Destination != 0) {
        output.WriteRawTag(72);
        output.WriteEnum((int) Destination);
      }
      if (TransactTime != 0L) {
        output.WriteRawTag(80);
        output.WriteInt64(TransactTime);
      }
      if (Text.Length != 0) {
        output.WriteRawTag(90);
        output.WriteString(Text);
      }
      if (Status != 0) {
        output.WriteRawTag(96);
        output.WriteEnum((int) Status);
      }
      if (ExOrderId.Length != 0) {
        output.WriteRawTag(106);
        output.WriteString(ExOrderId);
      }
      if (TradingDay != 0) {
        // 112 = (14 << 3) | 0 is the largest tag in this message and still below 128, so every tag
        // fits in the single byte that CalculateSize counts.
        output.WriteRawTag(112);
        output.WriteInt32(TradingDay);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Adds one tag byte per set field to that field's encoded size. For example, Symbol "ABC"
    /// alone gives 1 + (1 length byte + 3 bytes) = 5, and Quantity 1 alone gives 1 + 1 = 2.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (OptionAccount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(OptionAccount);
      }
      if (CommonStockAccount.Length != 0) {
        // ComputeStringSize counts the length prefix plus the UTF-8 byte count, not the character
        // count, so non-ASCII text takes more bytes than Length suggests.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(CommonStockAccount);
      }
      if (ClOrdId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ClOrdId);
      }
      if (OrderId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(OrderId);
      }
      if (ClientId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ClientId);
      }
      if (Side != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Side);
      }
      if (Symbol.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Symbol);
      }
      if (Quantity != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Quantity);
      }
      if (Destination != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Destination);
      }
      if (TransactTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(TransactTime);
      }
      if (Text.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Text);
      }
      if (Status != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (ExOrderId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ExOrderId);
      }
      if (TradingDay != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TradingDay);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Copies each set field of other over this message's value and leaves the rest alone; a null
    /// other is ignored.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(CoveredSecuritiesFrozenReport other) {
      if (other == null) {
        return;
      }
      if (other.OptionAccount != 0) {
        OptionAccount = other.OptionAccount;
      }
      // An empty string in other leaves the current value in place, so merging can never clear a
      // string.
      if (other.CommonStockAccount.Length != 0) {
        CommonStockAccount = other.CommonStockAccount;
      }
      if (other.ClOrdId != 0L) {
        ClOrdId = other.ClOrdId;
      }
      if (other.OrderId != 0L) {
        OrderId = other.OrderId;
      }
      if (other.ClientId != 0) {
        ClientId = other.ClientId;
      }
      if (other.Side != 0) {
        Side = other.Side;
      }
      if (other.Symbol.Length != 0) {
        Symbol = other.Symbol;
      }
      if (other.Quantity != 0L) {
        Quantity = other.Quantity;
      }
      if (other.Destination != 0) {
        Destination = other.Destination;
      }
      if (other.TransactTime != 0L) {
        TransactTime = other.TransactTime;
      }
      if (other.Text.Length != 0) {
        Text = other.Text;
      }
      if (other.Status != 0) {
        Status = other.Status;
      }
      if (other.ExOrderId.Length != 0) {
        ExOrderId = other.ExOrderId;
      }
      if (other.TradingDay != 0) {
        TradingDay = other.TradingDay;
      }
      // Combines both unknown-field sets instead of replacing this one, so unrecognised tags from
      // either message are kept.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Reads tag/value pairs until ReadTag returns 0 at the end of the input. A repeated tag
    /// overwrites the earlier value, so the last occurrence wins.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not listed below, including a known field number with an unexpected wire
            // type, is stored in _unknownFields so that a later WriteTo emits it again.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            OptionAccount = input.ReadInt32();
            break;
          }
          case 18: {
            // Goes through the property, so the not-null rule holds; a zero-length value arrives
            // as an empty string.
            CommonStockAccount = input.ReadString();
            break;
          }
          case 24: {
            ClOrdId = input.ReadInt64();
            break;
          }
          case 32: {
            OrderId = input.ReadInt64();
            break;
          }
          case 40: {
            ClientId = input.ReadInt32();
            break;
          }
          case 48: {
            // Casts the read number straight into the backing field without checking it against
            // the declared members. A number this build does not name is kept as-is and written
            // back unchanged.
            side_ = (global::com.cytatix.jalratra.common.netcomm.proto.OptionCoveredSecuritiesFrozenSide) input.ReadEnum();
            break;
          }
          case 58: {
            Symbol = input.ReadString();
            break;
          }
          case 64: {
            Quantity = input.ReadInt64();
            break;
          }
          case 72: {
            destination_ = (global::com.cytatix.jalratra.common.netcomm.proto.ExDestination) input.ReadEnum();
            break;
          }
          case 80: {
            TransactTime = input.ReadInt64();
            break;
          }
          case 90: {
            Text = input.ReadString();
            break;
          }
          case 96: {
            status_ = (global::com.cytatix.jalratra.common.netcomm.proto.OrdStatus) input.ReadEnum();
            break;
          }
          case 106: {
            ExOrderId = input.ReadString();
            break;
          }
          case 112: {
            TradingDay = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  #endregion


}

#endregion Designer generated code
