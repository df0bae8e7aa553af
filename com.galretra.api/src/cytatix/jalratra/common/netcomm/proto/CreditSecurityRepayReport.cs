/*
 * Holds one credit security repayment report as a protobuf message with sixteen scalar fields, and
 * converts it to and from the protobuf binary format. Writing runs through CalculateSize and
 * WriteTo, which must agree byte for byte. Parsing runs through the static Parser, which builds an
 * empty instance and feeds the stream to MergeFrom(CodedInputStream). A field at its default
 * (zero, empty string, or the enum's Unknown member) is skipped when writing, hashing and merging,
 * so it cannot be told apart from a field that was never sent. Tags the switch does not handle are
 * kept in _unknownFields and written back out unchanged.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {

  /// <summary>
  /// Message for Credit Security Repayment Report
  /// </summary>
  public sealed class CreditSecurityRepayReport : pb::IMessage<CreditSecurityRepayReport> {
    /// <summary>
    /// Factory behind Parser: each parse starts from a fresh instance with every field at its
    /// default, then merges the stream into it.
    /// </summary>
    private static readonly pb::MessageParser<CreditSecurityRepayReport> _parser = new pb::MessageParser<CreditSecurityRepayReport>(() => new CreditSecurityRepayReport());
    /// <summary>
    /// Collects wire fields whose tag matches none of the sixteen cases in MergeFrom. It stays null
    /// until such a field arrives, which is why WriteTo, CalculateSize and GetHashCode test it for
    /// null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<CreditSecurityRepayReport> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks the message up by its position in TradeReflection's descriptor list. Index 9 must
      // stay in step with that list's order, or reflection-based code such as JsonFormatter would
      // read the wrong schema for this type.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.TradeReflection.Descriptor.MessageTypes[9]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CreditSecurityRepayReport() {
    }

    /// <summary>
    /// Copies every field. The strings can be shared because .NET strings are immutable, while the
    /// unknown-field set is cloned so that later merges into the copy leave the source untouched.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CreditSecurityRepayReport(CreditSecurityRepayReport other) : this() {
      sessionToken_ = other.sessionToken_;
      clientId_ = other.clientId_;
      account_ = other.account_;
      requestId_ = other.requestId_;
      orderId_ = other.orderId_;
      symbol_ = other.symbol_;
      exDestination_ = other.exDestination_;
      orderQty_ = other.orderQty_;
      status_ = other.status_;
      contractId_ = other.contractId_;
      stockAccount_ = other.stockAccount_;
      errorMsg_ = other.errorMsg_;
      transactTime_ = other.transactTime_;
      creditPositionType_ = other.creditPositionType_;
      exOrderId_ = other.exOrderId_;
      instructionId_ = other.instructionId_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CreditSecurityRepayReport Clone() {
      // Goes through the copy constructor, so a new field must also be added there or clones will
      // silently drop it.
      return new CreditSecurityRepayReport(this);
    }

    /// <summary>Field number for the "session_token" field.</summary>
    public const int SessionTokenFieldNumber = 1;
    /// <summary>
    /// Sent as a varint int32 under field number 1. A negative value costs ten bytes on the wire
    /// because int32 negatives are sign-extended to 64 bits.
    /// </summary>
    private int sessionToken_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SessionToken {
      get { return sessionToken_; }
      set {
        sessionToken_ = value;
      }
    }

    /// <summary>Field number for the "client_id" field.</summary>
    public const int ClientIdFieldNumber = 2;
    private int clientId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ClientId {
      get { return clientId_; }
      set {
        clientId_ = value;
      }
    }

    /// <summary>Field number for the "account" field.</summary>
    public const int AccountFieldNumber = 3;
    private int account_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Account {
      get { return account_; }
      set {
        account_ = value;
      }
    }

    /// <summary>Field number for the "request_id" field.</summary>
    public const int RequestIdFieldNumber = 4;
    private long requestId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long RequestId {
      get { return requestId_; }
      set {
        requestId_ = value;
      }
    }

    /// <summary>Field number for the "order_id" field.</summary>
    public const int OrderIdFieldNumber = 5;
    private long orderId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long OrderId {
      get { return orderId_; }
      set {
        orderId_ = value;
      }
    }

    /// <summary>Field number for the "symbol" field.</summary>
    public const int SymbolFieldNumber = 6;
    /// <summary>
    /// Never null: it starts empty and the setter rejects null, so WriteTo, CalculateSize,
    /// GetHashCode and MergeFrom read Length without a null check.
    /// </summary>
    private string symbol_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Symbol {
      get { return symbol_; }
      set {
        // Throws ArgumentNullException on null. To clear the field, assign an empty string, which
        // is then left off the wire.
        symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "ex_destination" field.</summary>
    public const int ExDestinationFieldNumber = 7;
    /// <summary>
    /// UnknownDestination also serves as "not set". That value is never serialized, so a receiver
    /// sees it the same as an omitted field.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.ExDestination exDestination_ = global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.ExDestination ExDestination {
      get { return exDestination_; }
      set {
        exDestination_ = value;
      }
    }

    /// <summary>Field number for the "order_qty" field.</summary>
    public const int OrderQtyFieldNumber = 8;
    private long orderQty_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long OrderQty {
      get { return orderQty_; }
      set {
        orderQty_ = value;
      }
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 9;
    /// <summary>
    /// UnknownRepayStatus behaves the same way: a report carrying it writes no status at all.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.SecurityRepayStatus status_ = global::com.cytatix.jalratra.common.netcomm.proto.SecurityRepayStatus.UnknownRepayStatus;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.SecurityRepayStatus Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "contract_id" field.</summary>
    public const int ContractIdFieldNumber = 10;
    private string contractId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ContractId {
      get { return contractId_; }
      set {
        contractId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "stock_account" field.</summary>
    public const int StockAccountFieldNumber = 11;
    private string stockAccount_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string StockAccount {
      get { return stockAccount_; }
      set {
        stockAccount_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "error_msg" field.</summary>
    public const int ErrorMsgFieldNumber = 12;
    private string errorMsg_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ErrorMsg {
      get { return errorMsg_; }
      set {
        errorMsg_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "transact_time" field.</summary>
    public const int TransactTimeFieldNumber = 13;
    private long transactTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long TransactTime {
      get { return transactTime_; }
      set {
        transactTime_ = value;
      }
    }

    /// <summary>Field number for the "credit_position_type" field.</summary>
    public const int CreditPositionTypeFieldNumber = 14;
    private global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType creditPositionType_ = global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType CreditPositionType {
      get { return creditPositionType_; }
      set {
        creditPositionType_ = value;
      }
    }

    /// <summary>Field number for the "ex_order_id" field.</summary>
    public const int ExOrderIdFieldNumber = 15;
    /// <summary>
    /// Field 15 is the highest number whose key still fits in one byte.
    /// </summary>
    private string exOrderId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ExOrderId {
      get { return exOrderId_; }
      set {
        exOrderId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "instruction_id" field.</summary>
    public const int InstructionIdFieldNumber = 16;
    /// <summary>
    /// Field number 16 is the first one past 15, so its key needs two bytes. WriteTo and
    /// CalculateSize both account for this.
    /// </summary>
    private long instructionId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long InstructionId {
      get { return instructionId_; }
      set {
        instructionId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // Routes to the typed overload. The "as" cast yields null for any other type, and that
      // overload answers null with false.
      return Equals(other as CreditSecurityRepayReport);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(CreditSecurityRepayReport other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // The same instance returns true without comparing the sixteen fields.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (SessionToken != other.SessionToken) return false;
      if (ClientId != other.ClientId) return false;
      if (Account != other.Account) return false;
      if (RequestId != other.RequestId) return false;
      if (OrderId != other.OrderId) return false;
      // String != is ordinal and case-sensitive, so "abc" and "ABC" count as different symbols.
      if (Symbol != other.Symbol) return false;
      if (ExDestination != other.ExDestination) return false;
      if (OrderQty != other.OrderQty) return false;
      if (Status != other.Status) return false;
      if (ContractId != other.ContractId) return false;
      if (StockAccount != other.StockAccount) return false;
      if (ErrorMsg != other.ErrorMsg) return false;
      if (TransactTime != other.TransactTime) return false;
      if (CreditPositionType != other.CreditPositionType) return false;
      if (ExOrderId != other.ExOrderId) return false;
      if (InstructionId != other.InstructionId) return false;
      // Unknown fields take part in equality. Two reports with identical known fields still differ
      // if only one of them carried an unrecognized field. The static Equals treats two null sets
      // as equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-default field. A fresh report with no unknown
      // fields therefore hashes to exactly 1.
      int hash = 1;
      if (SessionToken != 0) hash ^= SessionToken.GetHashCode();
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (Account != 0) hash ^= Account.GetHashCode();
      if (RequestId != 0L) hash ^= RequestId.GetHashCode();
      if (OrderId != 0L) hash ^= OrderId.GetHashCode();
      if (Symbol.Length != 0) hash ^= Symbol.GetHashCode();
      if (ExDestination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) hash ^= ExDestination.GetHashCode();
      if (OrderQty != 0L) hash ^= OrderQty.GetHashCode();
      if (Status != global::com.cytatix.jalratra.common.netcomm.proto.SecurityRepayStatus.UnknownRepayStatus) hash ^= Status.GetHashCode();
      if (ContractId.Length != 0) hash ^= ContractId.GetHashCode();
      if (StockAccount.Length != 0) hash ^= StockAccount.GetHashCode();
      if (ErrorMsg.Length != 0) hash ^= ErrorMsg.GetHashCode();
      if (TransactTime != 0L) hash ^= TransactTime.GetHashCode();
      if (CreditPositionType != global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType) hash ^= CreditPositionType.GetHashCode();
      if (ExOrderId.Length != 0) hash ^= ExOrderId.GetHashCode();
      if (InstructionId != 0L) hash ^= InstructionId.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON text through the library's diagnostic formatter, for logs and
      // debugging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each key byte is (field number << 3) | wire type. Field 1 as a varint gives 1<<3|0 = 8,
      // and field 6 as a length-delimited string gives 6<<3|2 = 50. Fields go out in ascending
      // number order, and only when not at their default.
      if (SessionToken != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(SessionToken);
      }
      if (ClientId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(ClientId);
      }
      if (Account != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Account);
      }
      if (RequestId != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(RequestId);
      }
      if (OrderId != 0L) {
        output.WriteRawTag(40);
        output.WriteInt64(OrderId);
      }
      if (Symbol.Length != 0) {
        // 50 = 6<<3|2. Wire type 2 tells readers a byte length follows before the UTF-8 text.
        output.WriteRawTag(50);
        output.WriteString(Symbol);
      }
      if (ExDestination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        output.WriteRawTag(56);
        output.WriteEnum((int) ExDestination);
      }
      if (OrderQty != 0L) {
        output.WriteRawTag(64);
        output.WriteInt64(OrderQty);
      }
      if (Status != global::com.cytatix.jalratra.common.netcomm.proto.SecurityRepayStatus.UnknownRepayStatus) {
        output.WriteRawTag(72);
        output.WriteEnum((int) Status);
      }
      if (ContractId.Length != 0) {
        output.WriteRawTag(82);
        output.WriteString(ContractId);
      }
      if (StockAccount.Length != 0) {
        output.WriteRawTag(90);
        output.WriteString(StockAccount);
      }
      if (ErrorMsg.Length != 0) {
        output.WriteRawTag(98);
        output.WriteString(ErrorMsg);
      }
      if (TransactTime != 0L) {
        output.WriteRawTag(104);
        output.WriteInt64(TransactTime);
      }
      if (CreditPositionType != global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType) {
        output.WriteRawTag(112);
        output.WriteEnum((int) CreditPositionType);
      }
      if (ExOrderId.Length != 0) {
        output.WriteRawTag(122);
        output.WriteString(ExOrderId);
      }
      if (InstructionId != 0L) {
        // Field 16 gives key 16<<3|0 = 128. As a varint that takes two bytes: 0x80 with the
        // continuation bit set, then 0x01.
        output.WriteRawTag(128, 1);
        output.WriteInt64(InstructionId);
      }
      // Unrecognized fields read earlier are emitted after the known ones. A report that passes
      // through this code therefore keeps fields it does not itself understand.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must mirror WriteTo exactly, with one branch per field and the same default tests. The
      // library sizes output buffers and length prefixes from this result, so any drift between
      // the two methods corrupts the framing.
      int size = 0;
      if (SessionToken != 0) {
        // The 1 is the key byte. For example, SessionToken = 300 adds 1 + 2 = 3, since 300 needs
        // two varint bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SessionToken);
      }
      if (ClientId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ClientId);
      }
      if (Account != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
      }
      if (RequestId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RequestId);
      }
      if (OrderId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(OrderId);
      }
      if (Symbol.Length != 0) {
        // ComputeStringSize includes the length prefix. A Symbol of "ABC" costs 1 key byte + 1
        // length byte + 3 UTF-8 bytes = 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Symbol);
      }
      if (ExDestination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ExDestination);
      }
      if (OrderQty != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(OrderQty);
      }
      if (Status != global::com.cytatix.jalratra.common.netcomm.proto.SecurityRepayStatus.UnknownRepayStatus) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (ContractId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ContractId);
      }
      if (StockAccount.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(StockAccount);
      }
      if (ErrorMsg.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ErrorMsg);
      }
      if (TransactTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(TransactTime);
      }
      if (CreditPositionType != global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) CreditPositionType);
      }
      if (ExOrderId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ExOrderId);
      }
      if (InstructionId != 0L) {
        // 2 rather than 1, because field 16's key takes two bytes, matching WriteRawTag(128, 1) in
        // WriteTo.
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(InstructionId);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(CreditSecurityRepayReport other) {
      // Merging null changes nothing.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so a merge can set a field but never clear it back to
      // zero, empty or Unknown. For example, merging a report whose OrderQty is 0 leaves this
      // OrderQty as it was.
      if (other.SessionToken != 0) {
        SessionToken = other.SessionToken;
      }
      if (other.ClientId != 0) {
        ClientId = other.ClientId;
      }
      if (other.Account != 0) {
        Account = other.Account;
      }
      if (other.RequestId != 0L) {
        RequestId = other.RequestId;
      }
      if (other.OrderId != 0L) {
        OrderId = other.OrderId;
      }
      if (other.Symbol.Length != 0) {
        Symbol = other.Symbol;
      }
      if (other.ExDestination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        ExDestination = other.ExDestination;
      }
      if (other.OrderQty != 0L) {
        OrderQty = other.OrderQty;
      }
      if (other.Status != global::com.cytatix.jalratra.common.netcomm.proto.SecurityRepayStatus.UnknownRepayStatus) {
        Status = other.Status;
      }
      if (other.ContractId.Length != 0) {
        ContractId = other.ContractId;
      }
      if (other.StockAccount.Length != 0) {
        StockAccount = other.StockAccount;
      }
      if (other.ErrorMsg.Length != 0) {
        ErrorMsg = other.ErrorMsg;
      }
      if (other.TransactTime != 0L) {
        TransactTime = other.TransactTime;
      }
      if (other.CreditPositionType != global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType) {
        CreditPositionType = other.CreditPositionType;
      }
      if (other.ExOrderId.Length != 0) {
        ExOrderId = other.ExOrderId;
      }
      if (other.InstructionId != 0L) {
        InstructionId = other.InstructionId;
      }
      // Unknown fields from both sides are combined rather than replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
      // loop. Fields may arrive in any order. A field number seen twice overwrites the earlier
      // value, so the last one wins.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Catches any tag not listed, including a known field number sent with a different
            // wire type (field 1 as wire type 2 arrives as tag 10). It is stored for WriteTo to
            // re-emit instead of failing the parse.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            SessionToken = input.ReadInt32();
            break;
          }
          case 16: {
            ClientId = input.ReadInt32();
            break;
          }
          case 24: {
            Account = input.ReadInt32();
            break;
          }
          case 32: {
            RequestId = input.ReadInt64();
            break;
          }
          case 40: {
            OrderId = input.ReadInt64();
            break;
          }
          case 50: {
            Symbol = input.ReadString();
            break;
          }
          case 56: {
            // The raw int is cast without a range check. A number that ExDestination does not
            // define is kept as-is and written back unchanged.
            exDestination_ = (global::com.cytatix.jalratra.common.netcomm.proto.ExDestination) input.ReadEnum();
            break;
          }
          case 64: {
            OrderQty = input.ReadInt64();
            break;
          }
          case 72: {
            // Same unchecked cast as ExDestination: an undefined status number survives a parse
            // and re-write.
            status_ = (global::com.cytatix.jalratra.common.netcomm.proto.SecurityRepayStatus) input.ReadEnum();
            break;
          }
          case 82: {
            ContractId = input.ReadString();
            break;
          }
          case 90: {
            StockAccount = input.ReadString();
            break;
          }
          case 98: {
            ErrorMsg = input.ReadString();
            break;
          }
          case 104: {
            TransactTime = input.ReadInt64();
            break;
          }
          case 112: {
            creditPositionType_ = (global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType) input.ReadEnum();
            break;
          }
          case 122: {
            ExOrderId = input.ReadString();
            break;
          }
          // ReadTag has already decoded the two key bytes 0x80 0x01 into 128, so the case label is
          // one number, unlike the two-byte WriteRawTag(128, 1).
          case 128: {
            InstructionId = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
