/*
 * Carries one record of thirty-four account, order, trade and contract values as a protobuf
 * message, and converts it to and from the protobuf binary wire format. Every field starts at its
 * proto3 default of zero, empty string or an Unknown enum member, and string setters reject null.
 * WriteTo and CalculateSize walk the fields in number order and skip any field at its default, so
 * the two must stay in step with each other and with the tag switch in
 * MergeFrom(CodedInputStream), which reads the same tags back. Tags the switch does not handle are
 * kept in _unknownFields and written back out. Equals, GetHashCode, Clone and
 * MergeFrom(ClientSecurityLiability) follow the same default-skipping rules.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {

  /// <summary>
  /// Implements IMessage&lt;T&gt;, so the Google.Protobuf runtime can parse, serialize, merge and
  /// compare it through that interface; DebuggerNonUserCode makes the debugger treat each marked
  /// member as non-user code and step over it by default.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClientSecurityLiability : pb::IMessage<ClientSecurityLiability> {
    /// <summary>
    /// Shared, static parser whose factory makes an empty instance; parsing then fills that
    /// instance through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<ClientSecurityLiability> _parser = new pb::MessageParser<ClientSecurityLiability>(() => new ClientSecurityLiability());
    /// <summary>
    /// Holds fields read from the wire whose tags the switch in MergeFrom(CodedInputStream) does
    /// not handle. It stays null until the first such field arrives, which is why each use either
    /// checks for null or goes through an UnknownFieldSet helper that takes the possibly null set.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>
    /// Entry point for decoding, e.g. Parser.ParseFrom(bytes), which creates an instance through
    /// the factory above and merges the bytes into it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ClientSecurityLiability> Parser { get { return _parser; } }

    /// <summary>
    /// Looks up this message's schema descriptor at position 51 in the MessageTypes list of
    /// QueryReflection's file descriptor. Reflection and JSON formatting work from this descriptor,
    /// so the index has to match this message's place in that list.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryReflection.Descriptor.MessageTypes[51]; }
    }

    /// <summary>
    /// Explicit interface implementation, so code that holds the message only as the non-generic
    /// IMessage still reaches the same static descriptor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }
    
    /// <summary>
    /// Leaves every field at its initializer value: zero numbers, empty strings, and the Unknown
    /// member of each enum.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ClientSecurityLiability() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ClientSecurityLiability(ClientSecurityLiability other) : this() {
      // Backing fields are copied directly, bypassing the setters and their null checks; this
      // holds up because the source's string fields can never be null.
      account_ = other.account_;
      symbol_ = other.symbol_;
      openDate_ = other.openDate_;
      realTradingAccount_ = other.realTradingAccount_;
      exDestination_ = other.exDestination_;
      totalDebit_ = other.totalDebit_;
      contractIncome_ = other.contractIncome_;
      marginRatio_ = other.marginRatio_;
      orderId_ = other.orderId_;
      exchangeOrderId_ = other.exchangeOrderId_;
      orderPrice_ = other.orderPrice_;
      orderQty_ = other.orderQty_;
      tradePrice_ = other.tradePrice_;
      tradeQty_ = other.tradeQty_;
      tradeTurnover_ = other.tradeTurnover_;
      tradeCharges_ = other.tradeCharges_;
      contractInitQty_ = other.contractInitQty_;
      contractInitCharges_ = other.contractInitCharges_;
      contractDayQty_ = other.contractDayQty_;
      contractDayCharges_ = other.contractDayCharges_;
      contractDayInterest_ = other.contractDayInterest_;
      interestPaid_ = other.interestPaid_;
      qtyPaid_ = other.qtyPaid_;
      bondPaid_ = other.bondPaid_;
      contractInterest_ = other.contractInterest_;
      annualRate_ = other.annualRate_;
      returnDeadline_ = other.returnDeadline_;
      renewalDueDate_ = other.renewalDueDate_;
      tradingDay_ = other.tradingDay_;
      contractCode_ = other.contractCode_;
      contractStatus_ = other.contractStatus_;
      updatingTime_ = other.updatingTime_;
      positionType_ = other.positionType_;
      cashGroupNo_ = other.cashGroupNo_;
      // Unknown fields get their own set through UnknownFieldSet.Clone instead of sharing the
      // source's reference.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    /// <summary>
    /// Goes through the copy constructor, so assigning a property on the clone leaves this instance
    /// as it was.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ClientSecurityLiability Clone() {
      return new ClientSecurityLiability(this);
    }

    /// <summary>Field number for the "account" field.</summary>
    public const int AccountFieldNumber = 1;
    /// <summary>
    /// Plain int32 with no range check. It is written as a varint, so a negative value costs ten
    /// bytes on the wire, a size that ComputeInt32Size in CalculateSize also reports.
    /// </summary>
    private int account_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Account {
      get { return account_; }
      set {
        account_ = value;
      }
    }

    /// <summary>Field number for the "symbol" field.</summary>
    public const int SymbolFieldNumber = 2;
    /// <summary>
    /// Starts as empty rather than null and the setter keeps it that way, so the Length checks in
    /// WriteTo, CalculateSize, GetHashCode and MergeFrom never meet null.
    /// </summary>
    private string symbol_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Symbol {
      get { return symbol_; }
      set {
        // CheckNotNull throws ArgumentNullException for null, so a caller clears the field by
        // assigning an empty string; empty is also the value treated as absent when writing,
        // hashing and merging.
        symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "open_date" field.</summary>
    public const int OpenDateFieldNumber = 3;
    /// <summary>
    /// Date and deadline values in this class are plain int32 numbers with no check on their form;
    /// zero counts as unset and is not written.
    /// </summary>
    private int openDate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int OpenDate {
      get { return openDate_; }
      set {
        openDate_ = value;
      }
    }

    /// <summary>Field number for the "real_trading_account" field.</summary>
    public const int RealTradingAccountFieldNumber = 4;
    private string realTradingAccount_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string RealTradingAccount {
      get { return realTradingAccount_; }
      set {
        realTradingAccount_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "ex_destination" field.</summary>
    public const int ExDestinationFieldNumber = 5;
    /// <summary>
    /// Defaults to UnknownDestination, the member treated as unset: it is not written, hashed or
    /// merged. The setter takes any value, including a cast integer that has no named member.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.ExDestination exDestination_ = global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::com.cytatix.jalratra.common.netcomm.proto.ExDestination ExDestination {
      get { return exDestination_; }
      set {
        exDestination_ = value;
      }
    }

    /// <summary>Field number for the "total_debit" field.</summary>
    public const int TotalDebitFieldNumber = 6;
    /// <summary>
    /// An IEEE double written as a fixed eight bytes with wire type 1, so CalculateSize counts a
    /// constant 8 for it instead of a varint length.
    /// </summary>
    private double totalDebit_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double TotalDebit {
      get { return totalDebit_; }
      set {
        totalDebit_ = value;
      }
    }

    /// <summary>Field number for the "contract_income" field.</summary>
    public const int ContractIncomeFieldNumber = 7;
    private double contractIncome_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double ContractIncome {
      get { return contractIncome_; }
      set {
        contractIncome_ = value;
      }
    }

    /// <summary>Field number for the "margin_ratio" field.</summary>
    public const int MarginRatioFieldNumber = 8;
    private double marginRatio_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double MarginRatio {
      get { return marginRatio_; }
      set {
        marginRatio_ = value;
      }
    }

    /// <summary>Field number for the "order_id" field.</summary>
    public const int OrderIdFieldNumber = 9;
    /// <summary>
    /// Int64 written as a varint: up to ten bytes, and a negative value always takes ten.
    /// </summary>
    private long orderId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long OrderId {
      get { return orderId_; }
      set {
        orderId_ = value;
      }
    }

    /// <summary>Field number for the "exchange_order_id" field.</summary>
    public const int ExchangeOrderIdFieldNumber = 10;
    private string exchangeOrderId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string ExchangeOrderId {
      get { return exchangeOrderId_; }
      set {
        exchangeOrderId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "order_price" field.</summary>
    public const int OrderPriceFieldNumber = 11;
    private double orderPrice_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double OrderPrice {
      get { return orderPrice_; }
      set {
        orderPrice_ = value;
      }
    }

    /// <summary>Field number for the "order_qty" field.</summary>
    public const int OrderQtyFieldNumber = 12;
    private long orderQty_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long OrderQty {
      get { return orderQty_; }
      set {
        orderQty_ = value;
      }
    }

    /// <summary>Field number for the "trade_price" field.</summary>
    public const int TradePriceFieldNumber = 13;
    private double tradePrice_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double TradePrice {
      get { return tradePrice_; }
      set {
        tradePrice_ = value;
      }
    }

    /// <summary>Field number for the "trade_qty" field.</summary>
    public const int TradeQtyFieldNumber = 14;
    private long tradeQty_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long TradeQty {
      get { return tradeQty_; }
      set {
        tradeQty_ = value;
      }
    }

    /// <summary>Field number for the "trade_turnover" field.</summary>
    public const int TradeTurnoverFieldNumber = 15;
    private double tradeTurnover_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double TradeTurnover {
      get { return tradeTurnover_; }
      set {
        tradeTurnover_ = value;
      }
    }

    /// <summary>Field number for the "trade_charges" field.</summary>
    public const int TradeChargesFieldNumber = 16;
    /// <summary>
    /// First field with a number of 16 or more. From here on the tag no longer fits in one varint
    /// byte, so each tag costs two bytes in WriteTo and in CalculateSize.
    /// </summary>
    private double tradeCharges_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double TradeCharges {
      get { return tradeCharges_; }
      set {
        tradeCharges_ = value;
      }
    }

    /// <summary>Field number for the "contract_init_qty" field.</summary>
    public const int ContractInitQtyFieldNumber = 17;
    private long contractInitQty_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long ContractInitQty {
      get { return contractInitQty_; }
      set {
        contractInitQty_ = value;
      }
    }

    /// <summary>Field number for the "contract_init_charges" field.</summary>
    public const int ContractInitChargesFieldNumber = 18;
    private double contractInitCharges_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double ContractInitCharges {
      get { return contractInitCharges_; }
      set {
        contractInitCharges_ = value;
      }
    }

    /// <summary>Field number for the "contract_day_qty" field.</summary>
    public const int ContractDayQtyFieldNumber = 19;
    private long contractDayQty_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long ContractDayQty {
      get { return contractDayQty_; }
      set {
        contractDayQty_ = value;
      }
    }

    /// <summary>Field number for the "contract_day_charges" field.</summary>
    public const int ContractDayChargesFieldNumber = 20;
    private double contractDayCharges_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double ContractDayCharges {
      get { return contractDayCharges_; }
      set {
        contractDayCharges_ = value;
      }
    }

    /// <summary>Field number for the "contract_day_interest" field.</summary>
    public const int ContractDayInterestFieldNumber = 21;
    private double contractDayInterest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double ContractDayInterest {
      get { return contractDayInterest_; }
      set {
        contractDayInterest_ = value;
      }
    }

    /// <summary>Field number for the "interest_paid" field.</summary>
    public const int InterestPaidFieldNumber = 22;
    private double interestPaid_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double InterestPaid {
      get { return interestPaid_; }
      set {
        interestPaid_ = value;
      }
    }

    /// <summary>Field number for the "qty_paid" field.</summary>
    public const int QtyPaidFieldNumber = 23;
    private long qtyPaid_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long QtyPaid {
      get { return qtyPaid_; }
      set {
        qtyPaid_ = value;
      }
    }

    /// <summary>Field number for the "bond_paid" field.</summary>
    public const int BondPaidFieldNumber = 24;
    private double bondPaid_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double BondPaid {
      get { return bondPaid_; }
      set {
        bondPaid_ = value;
      }
    }

    /// <summary>Field number for the "contract_interest" field.</summary>
    public const int ContractInterestFieldNumber = 25;
    private double contractInterest_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double ContractInterest {
      get { return contractInterest_; }
      set {
        contractInterest_ = value;
      }
    }

    /// <summary>Field number for the "annual_rate" field.</summary>
    public const int AnnualRateFieldNumber = 26;
    private double annualRate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double AnnualRate {
      get { return annualRate_; }
      set {
        annualRate_ = value;
      }
    }

    /// <summary>Field number for the "return_deadline" field.</summary>
    public const int ReturnDeadlineFieldNumber = 27;
    private int returnDeadline_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int ReturnDeadline {
      get { return returnDeadline_; }
      set {
        returnDeadline_ = value;
      }
    }

    /// <summary>Field number for the "renewal_due_date" field.</summary>
    public const int RenewalDueDateFieldNumber = 28;
    private int renewalDueDate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int RenewalDueDate {
      get { return renewalDueDate_; }
      set {
        renewalDueDate_ = value;
      }
    }

    /// <summary>Field number for the "trading_day" field.</summary>
    public const int TradingDayFieldNumber = 29;
    private int tradingDay_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int TradingDay {
      get { return tradingDay_; }
      set {
        tradingDay_ = value;
      }
    }

    /// <summary>Field number for the "contract_code" field.</summary>
    public const int ContractCodeFieldNumber = 30;
    private string contractCode_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string ContractCode {
      get { return contractCode_; }
      set {
        contractCode_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "contract_status" field.</summary>
    public const int ContractStatusFieldNumber = 31;
    /// <summary>
    /// Same unset rule as ExDestination: UnknownContractStatus is skipped by WriteTo, GetHashCode
    /// and MergeFrom.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.ContractStatus contractStatus_ = global::com.cytatix.jalratra.common.netcomm.proto.ContractStatus.UnknownContractStatus;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::com.cytatix.jalratra.common.netcomm.proto.ContractStatus ContractStatus {
      get { return contractStatus_; }
      set {
        contractStatus_ = value;
      }
    }

    /// <summary>Field number for the "updating_time" field.</summary>
    public const int UpdatingTimeFieldNumber = 32;
    /// <summary>
    /// An int64 with no unit enforced here. Field number 32 makes its tag 256, the first tag that
    /// needs the second byte to be 2 rather than 1.
    /// </summary>
    private long updatingTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long UpdatingTime {
      get { return updatingTime_; }
      set {
        updatingTime_ = value;
      }
    }

    /// <summary>Field number for the "position_type" field.</summary>
    public const int PositionTypeFieldNumber = 33;
    private global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType positionType_ = global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType PositionType {
      get { return positionType_; }
      set {
        positionType_ = value;
      }
    }

    /// <summary>Field number for the "cash_group_no" field.</summary>
    public const int CashGroupNoFieldNumber = 34;
    /// <summary>
    /// Highest field number in the message, 34, giving tag 274.
    /// </summary>
    private string cashGroupNo_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string CashGroupNo {
      get { return cashGroupNo_; }
      set {
        cashGroupNo_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// Routes to the typed overload. The as cast turns a null or any non-ClientSecurityLiability
    /// argument into null, which then compares unequal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as ClientSecurityLiability);
    }

    /// <summary>
    /// Returns false at the first differing field, checked in number order, then compares the
    /// unknown fields last. Ints, longs, enums and strings use ==, which for strings compares
    /// content ordinally.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(ClientSecurityLiability other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Account != other.Account) return false;
      if (Symbol != other.Symbol) return false;
      if (OpenDate != other.OpenDate) return false;
      if (RealTradingAccount != other.RealTradingAccount) return false;
      if (ExDestination != other.ExDestination) return false;
      // Doubles go through the bitwise comparer instead of ==. As a result, two NaN values with
      // the same bits are equal, while 0.0 and -0.0, which == treats as equal, differ here.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(TotalDebit, other.TotalDebit)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(ContractIncome, other.ContractIncome)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(MarginRatio, other.MarginRatio)) return false;
      if (OrderId != other.OrderId) return false;
      if (ExchangeOrderId != other.ExchangeOrderId) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(OrderPrice, other.OrderPrice)) return false;
      if (OrderQty != other.OrderQty) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(TradePrice, other.TradePrice)) return false;
      if (TradeQty != other.TradeQty) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(TradeTurnover, other.TradeTurnover)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(TradeCharges, other.TradeCharges)) return false;
      if (ContractInitQty != other.ContractInitQty) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(ContractInitCharges, other.ContractInitCharges)) return false;
      if (ContractDayQty != other.ContractDayQty) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(ContractDayCharges, other.ContractDayCharges)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(ContractDayInterest, other.ContractDayInterest)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(InterestPaid, other.InterestPaid)) return false;
      if (QtyPaid != other.QtyPaid) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(BondPaid, other.BondPaid)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(ContractInterest, other.ContractInterest)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(AnnualRate, other.AnnualRate)) return false;
      if (ReturnDeadline != other.ReturnDeadline) return false;
      if (RenewalDueDate != other.RenewalDueDate) return false;
      if (TradingDay != other.TradingDay) return false;
      if (ContractCode != other.ContractCode) return false;
      if (ContractStatus != other.ContractStatus) return false;
      if (UpdatingTime != other.UpdatingTime) return false;
      if (PositionType != other.PositionType) return false;
      if (CashGroupNo != other.CashGroupNo) return false;
      // Static object.Equals gives true when both sets are null, false when only one is, and
      // otherwise defers to UnknownFieldSet's Equals. A message that carried unknown tags can
      // therefore differ from one that did not, even when every known field matches.
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Starts at 1 and XORs in the hash of each field that is not at its default, so an all-default
    /// message with no unknown fields hashes to 1. XOR lets equal hashes cancel: with Account = 5
    /// and OpenDate = 5 and nothing else set, int hashes are the values themselves and the result
    /// is 1 ^ 5 ^ 5 = 1.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      if (Account != 0) hash ^= Account.GetHashCode();
      if (Symbol.Length != 0) hash ^= Symbol.GetHashCode();
      if (OpenDate != 0) hash ^= OpenDate.GetHashCode();
      if (RealTradingAccount.Length != 0) hash ^= RealTradingAccount.GetHashCode();
      if (ExDestination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) hash ^= ExDestination.GetHashCode();
      // Double hashes come from the same bitwise comparer that Equals uses. The check -0.0 != 0D
      // is false, so negative zero adds nothing here.
      if (TotalDebit != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(TotalDebit);
      if (ContractIncome != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(ContractIncome);
      if (MarginRatio != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(MarginRatio);
      if (OrderId != 0L) hash ^= OrderId.GetHashCode();
      if (ExchangeOrderId.Length != 0) hash ^= ExchangeOrderId.GetHashCode();
      if (OrderPrice != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(OrderPrice);
      if (OrderQty != 0L) hash ^= OrderQty.GetHashCode();
      if (TradePrice != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(TradePrice);
      if (TradeQty != 0L) hash ^= TradeQty.GetHashCode();
      if (TradeTurnover != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(TradeTurnover);
      if (TradeCharges != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(TradeCharges);
      if (ContractInitQty != 0L) hash ^= ContractInitQty.GetHashCode();
      if (ContractInitCharges != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(ContractInitCharges);
      if (ContractDayQty != 0L) hash ^= ContractDayQty.GetHashCode();
      if (ContractDayCharges != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(ContractDayCharges);
      if (ContractDayInterest != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(ContractDayInterest);
      if (InterestPaid != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(InterestPaid);
      if (QtyPaid != 0L) hash ^= QtyPaid.GetHashCode();
      if (BondPaid != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(BondPaid);
      if (ContractInterest != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(ContractInterest);
      if (AnnualRate != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(AnnualRate);
      if (ReturnDeadline != 0) hash ^= ReturnDeadline.GetHashCode();
      if (RenewalDueDate != 0) hash ^= RenewalDueDate.GetHashCode();
      if (TradingDay != 0) hash ^= TradingDay.GetHashCode();
      if (ContractCode.Length != 0) hash ^= ContractCode.GetHashCode();
      if (ContractStatus != global::com.cytatix.jalratra.common.netcomm.proto.ContractStatus.UnknownContractStatus) hash ^= ContractStatus.GetHashCode();
      if (UpdatingTime != 0L) hash ^= UpdatingTime.GetHashCode();
      if (PositionType != global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType) hash ^= PositionType.GetHashCode();
      if (CashGroupNo.Length != 0) hash ^= CashGroupNo.GetHashCode();
      // Unknown fields are mixed in last, and only when some were read.
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Emits fields in ascending field-number order, each as a tag followed by its value, skipping
    /// any field at its default, and appends unknown fields last. Library helpers such as
    /// ToByteArray size their buffer with CalculateSize first, so the bytes written here must match
    /// that count exactly.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Account != 0) {
        // A tag is the field number shifted left three bits, ORed with the wire type: 1 << 3 | 0
        // (varint) = 8.
        output.WriteRawTag(8);
        output.WriteInt32(Account);
      }
      if (Symbol.Length != 0) {
        // 2 << 3 | 2 (length-delimited) = 18; WriteString writes the UTF-8 byte length and then
        // the bytes.
        output.WriteRawTag(18);
        output.WriteString(Symbol);
      }
      if (OpenDate != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(OpenDate);
      }
      if (RealTradingAccount.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(RealTradingAccount);
      }
      if (ExDestination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        output.WriteRawTag(40);
        output.WriteEnum((int) ExDestination);
      }
      if (TotalDebit != 0D) {
        // 6 << 3 | 1 (fixed 64-bit) = 49, followed by the eight bytes of the double.
        output.WriteRawTag(49);
        output.WriteDouble(TotalDebit);
      }
      if (ContractIncome != 0D) {
        output.WriteRawTag(57);
        output.WriteDouble(ContractIncome);
      }
      if (MarginRatio != 0D) {
        output.WriteRawTag(65);
        output.WriteDouble(MarginRatio);
      }
      if (OrderId != 0L) {
        output.WriteRawTag(72);
        output.WriteInt64(OrderId);
      }
      if (ExchangeOrderId.Length != 0) {
        output.WriteRawTag(82);
        output.WriteString(ExchangeOrderId);
      }
      if (OrderPrice != 0D) {
        output.WriteRawTag(89);
        output.WriteDouble(OrderPrice);
      }
      if (OrderQty != 0L) {
        output.WriteRawTag(96);
        output.WriteInt64(OrderQty);
      }
      if (TradePrice != 0D) {
        output.WriteRawTag(105);
        output.WriteDouble(TradePrice);
      }
      if (TradeQty != 0L) {
        output.WriteRawTag(112);
        output.WriteInt64(TradeQty);
      }
      if (TradeTurnover != 0D) {
        output.WriteRawTag(121);
        output.WriteDouble(TradeTurnover);
      }
      if (TradeCharges != 0D) {
        // 16 << 3 | 1 = 129, which as a varint becomes two bytes: 129 (low seven bits 1, plus the
        // continuation bit 128) and then 129 >> 7 = 1.
        output.WriteRawTag(129, 1);
        output.WriteDouble(TradeCharges);
      }
      if (ContractInitQty != 0L) {
        output.WriteRawTag(136, 1);
        output.WriteInt64(ContractInitQty);
      }
      if (ContractInitCharges != 0D) {
        output.WriteRawTag(145, 1);
        output.WriteDouble(ContractInitCharges);
      }
      if (ContractDayQty != 0L) {
        output.WriteRawTag(152, 1);
        output.WriteInt64(ContractDayQty);
      }
      if (ContractDayCharges != 0D) {
        output.WriteRawTag(161, 1);
        output.WriteDouble(ContractDayCharges);
      }
      if (ContractDayInterest != 0D) {
        output.WriteRawTag(169, 1);
        output.WriteDouble(ContractDayInterest);
      }
      if (InterestPaid != 0D) {
        output.WriteRawTag(177, 1);
        output.WriteDouble(InterestPaid);
      }
      if (QtyPaid != 0L) {
        output.WriteRawTag(184, 1);
        output.WriteInt64(QtyPaid);
      }
      if (BondPaid != 0D) {
        output.WriteRawTag(193, 1);
        output.WriteDouble(BondPaid);
      }
      if (ContractInterest != 0D) {
        output.WriteRawTag(201, 1);
        output.WriteDouble(ContractInterest);
      }
      if (AnnualRate != 0D) {
        output.WriteRawTag(209, 1);
        output.WriteDouble(AnnualRate);
      }
      if (ReturnDeadline != 0) {
        output.WriteRawTag(216, 1);
        output.WriteInt32(ReturnDeadline);
      }
      if (RenewalDueDate != 0) {
        output.WriteRawTag(224, 1);
        output.WriteInt32(RenewalDueDate);
      }
      if (TradingDay != 0) {
        output.WriteRawTag(232, 1);
        output.WriteInt32(TradingDay);
      }
      if (ContractCode.Length != 0) {
        output.WriteRawTag(242, 1);
        output.WriteString(ContractCode);
      }
      if (ContractStatus != global::com.cytatix.jalratra.common.netcomm.proto.ContractStatus.UnknownContractStatus) {
        output.WriteRawTag(248, 1);
        output.WriteEnum((int) ContractStatus);
      }
      if (UpdatingTime != 0L) {
        // 32 << 3 | 0 = 256 encodes as 128 (low seven bits zero, plus the continuation bit) and
        // then 256 >> 7 = 2.
        output.WriteRawTag(128, 2);
        output.WriteInt64(UpdatingTime);
      }
      if (PositionType != global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType) {
        output.WriteRawTag(136, 2);
        output.WriteEnum((int) PositionType);
      }
      if (CashGroupNo.Length != 0) {
        // 34 << 3 | 2 = 274 = 2 * 128 + 18, which encodes as 146 (18 | 128) and then 2.
        output.WriteRawTag(146, 2);
        output.WriteString(CashGroupNo);
      }
      if (_unknownFields != null) {
        // Unknown fields go out after all known ones. A re-serialised message therefore keeps data
        // this class cannot interpret, though not in its place among the known fields.
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Predicts WriteTo's byte count using the same conditions, adding tag bytes plus the encoded
    /// value size for each field that would be written.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (Account != 0) {
        // One tag byte for fields 1 to 15, plus the varint length of the value. For example,
        // Account = 300 encodes as the two bytes 172 and 2, so it adds 1 + 2 = 3.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
      }
      if (Symbol.Length != 0) {
        // ComputeStringSize includes the length prefix. A three-character ASCII string is 1 prefix
        // byte + 3 = 4, plus 1 tag byte, for 5 in total.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Symbol);
      }
      if (OpenDate != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(OpenDate);
      }
      if (RealTradingAccount.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RealTradingAccount);
      }
      if (ExDestination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ExDestination);
      }
      if (TotalDebit != 0D) {
        // A double is fixed width, so its size is constant: one tag byte plus 8.
        size += 1 + 8;
      }
      if (ContractIncome != 0D) {
        size += 1 + 8;
      }
      if (MarginRatio != 0D) {
        size += 1 + 8;
      }
      if (OrderId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(OrderId);
      }
      if (ExchangeOrderId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ExchangeOrderId);
      }
      if (OrderPrice != 0D) {
        size += 1 + 8;
      }
      if (OrderQty != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(OrderQty);
      }
      if (TradePrice != 0D) {
        size += 1 + 8;
      }
      if (TradeQty != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(TradeQty);
      }
      if (TradeTurnover != 0D) {
        size += 1 + 8;
      }
      if (TradeCharges != 0D) {
        // Fields numbered 16 and up need a two-byte tag, hence 2 + 8 for a double.
        size += 2 + 8;
      }
      if (ContractInitQty != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(ContractInitQty);
      }
      if (ContractInitCharges != 0D) {
        size += 2 + 8;
      }
      if (ContractDayQty != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(ContractDayQty);
      }
      if (ContractDayCharges != 0D) {
        size += 2 + 8;
      }
      if (ContractDayInterest != 0D) {
        size += 2 + 8;
      }
      if (InterestPaid != 0D) {
        size += 2 + 8;
      }
      if (QtyPaid != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(QtyPaid);
      }
      if (BondPaid != 0D) {
        size += 2 + 8;
      }
      if (ContractInterest != 0D) {
        size += 2 + 8;
      }
      if (AnnualRate != 0D) {
        size += 2 + 8;
      }
      if (ReturnDeadline != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(ReturnDeadline);
      }
      if (RenewalDueDate != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(RenewalDueDate);
      }
      if (TradingDay != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(TradingDay);
      }
      if (ContractCode.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(ContractCode);
      }
      if (ContractStatus != global::com.cytatix.jalratra.common.netcomm.proto.ContractStatus.UnknownContractStatus) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) ContractStatus);
      }
      if (UpdatingTime != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(UpdatingTime);
      }
      if (PositionType != global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) PositionType);
      }
      if (CashGroupNo.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(CashGroupNo);
      }
      if (_unknownFields != null) {
        // Counts the unknown fields that WriteTo appends, so the two totals agree.
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Overwrites this instance's fields with each field of other that is not at its default and
    /// leaves the rest alone, so a merge can never reset a field to zero, empty or Unknown. A null
    /// argument is ignored.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(ClientSecurityLiability other) {
      if (other == null) {
        return;
      }
      if (other.Account != 0) {
        Account = other.Account;
      }
      if (other.Symbol.Length != 0) {
        Symbol = other.Symbol;
      }
      if (other.OpenDate != 0) {
        OpenDate = other.OpenDate;
      }
      if (other.RealTradingAccount.Length != 0) {
        RealTradingAccount = other.RealTradingAccount;
      }
      if (other.ExDestination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        ExDestination = other.ExDestination;
      }
      if (other.TotalDebit != 0D) {
        // A NaN in other passes the != 0D check and is copied, while -0.0 equals 0D and is not.
        TotalDebit = other.TotalDebit;
      }
      if (other.ContractIncome != 0D) {
        ContractIncome = other.ContractIncome;
      }
      if (other.MarginRatio != 0D) {
        MarginRatio = other.MarginRatio;
      }
      if (other.OrderId != 0L) {
        OrderId = other.OrderId;
      }
      if (other.ExchangeOrderId.Length != 0) {
        ExchangeOrderId = other.ExchangeOrderId;
      }
      if (other.OrderPrice != 0D) {
        OrderPrice = other.OrderPrice;
      }
      if (other.OrderQty != 0L) {
        OrderQty = other.OrderQty;
      }
      if (other.TradePrice != 0D) {
        TradePrice = other.TradePrice;
      }
      if (other.TradeQty != 0L) {
        TradeQty = other.TradeQty;
      }
      if (other.TradeTurnover != 0D) {
        TradeTurnover = other.TradeTurnover;
      }
      if (other.TradeCharges != 0D) {
        TradeCharges = other.TradeCharges;
      }
      if (other.ContractInitQty != 0L) {
        ContractInitQty = other.ContractInitQty;
      }
      if (other.ContractInitCharges != 0D) {
        ContractInitCharges = other.ContractInitCharges;
      }
      if (other.ContractDayQty != 0L) {
        ContractDayQty = other.ContractDayQty;
      }
      if (other.ContractDayCharges != 0D) {
        ContractDayCharges = other.ContractDayCharges;
      }
      if (other.ContractDayInterest != 0D) {
        ContractDayInterest = other.ContractDayInterest;
      }
      if (other.InterestPaid != 0D) {
        InterestPaid = other.InterestPaid;
      }
      if (other.QtyPaid != 0L) {
        QtyPaid = other.QtyPaid;
      }
      if (other.BondPaid != 0D) {
        BondPaid = other.BondPaid;
      }
      if (other.ContractInterest != 0D) {
        ContractInterest = other.ContractInterest;
      }
      if (other.AnnualRate != 0D) {
        AnnualRate = other.AnnualRate;
      }
      if (other.ReturnDeadline != 0) {
        ReturnDeadline = other.ReturnDeadline;
      }
      if (other.RenewalDueDate != 0) {
        RenewalDueDate = other.RenewalDueDate;
      }
      if (other.TradingDay != 0) {
        TradingDay = other.TradingDay;
      }
      if (other.ContractCode.Length != 0) {
        ContractCode = other.ContractCode;
      }
      if (other.ContractStatus != global::com.cytatix.jalratra.common.netcomm.proto.ContractStatus.UnknownContractStatus) {
        ContractStatus = other.ContractStatus;
      }
      if (other.UpdatingTime != 0L) {
        UpdatingTime = other.UpdatingTime;
      }
      if (other.PositionType != global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType) {
        PositionType = other.PositionType;
      }
      if (other.CashGroupNo.Length != 0) {
        CashGroupNo = other.CashGroupNo;
      }
      // Unknown fields from both sides are combined rather than replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Reads tag after tag until ReadTag returns 0 at the end of the input, switching on the full
    /// tag value. A known field number that arrives with a different wire type therefore falls to
    /// the default branch and is kept as unknown. A field repeated in the stream ends with its last
    /// value, and fields already set on this instance stay unless the stream carries them.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // The default branch sits first, but C# picks a case by value rather than by order;
            // storing the field here is what lets WriteTo re-emit it.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            Account = input.ReadInt32();
            break;
          }
          case 18: {
            // Strings go through the setter, so the not-null rule of each string property holds
            // after parsing as well.
            Symbol = input.ReadString();
            break;
          }
          case 24: {
            OpenDate = input.ReadInt32();
            break;
          }
          case 34: {
            RealTradingAccount = input.ReadString();
            break;
          }
          case 40: {
            // Enums are cast from the raw number straight into the backing field. A number with no
            // named member is kept as that integer instead of being dropped.
            exDestination_ = (global::com.cytatix.jalratra.common.netcomm.proto.ExDestination) input.ReadEnum();
            break;
          }
          case 49: {
            TotalDebit = input.ReadDouble();
            break;
          }
          case 57: {
            ContractIncome = input.ReadDouble();
            break;
          }
          case 65: {
            MarginRatio = input.ReadDouble();
            break;
          }
          case 72: {
            OrderId = input.ReadInt64();
            break;
          }
          case 82: {
            ExchangeOrderId = input.ReadString();
            break;
          }
          case 89: {
            OrderPrice = input.ReadDouble();
            break;
          }
          case 96: {
            OrderQty = input.ReadInt64();
            break;
          }
          case 105: {
            TradePrice = input.ReadDouble();
            break;
          }
          case 112: {
            TradeQty = input.ReadInt64();
            break;
          }
          case 121: {
            TradeTurnover = input.ReadDouble();
            break;
          }
          case 129: {
            // ReadTag returns the decoded varint, so the two bytes 129, 1 written by WriteTo
            // arrive here as the single value 129.
            TradeCharges = input.ReadDouble();
            break;
          }
          case 136: {
            ContractInitQty = input.ReadInt64();
            break;
          }
          case 145: {
            ContractInitCharges = input.ReadDouble();
            break;
          }
          case 152: {
            ContractDayQty = input.ReadInt64();
            break;
          }
          case 161: {
            ContractDayCharges = input.ReadDouble();
            break;
          }
          case 169: {
            ContractDayInterest = input.ReadDouble();
            break;
          }
          case 177: {
            InterestPaid = input.ReadDouble();
            break;
          }
          case 184: {
            QtyPaid = input.ReadInt64();
            break;
          }
          case 193: {
            BondPaid = input.ReadDouble();
            break;
          }
          case 201: {
            ContractInterest = input.ReadDouble();
            break;
          }
          case 209: {
            AnnualRate = input.ReadDouble();
            break;
          }
          case 216: {
            ReturnDeadline = input.ReadInt32();
            break;
          }
          case 224: {
            RenewalDueDate = input.ReadInt32();
            break;
          }
          case 232: {
            TradingDay = input.ReadInt32();
            break;
          }
          case 242: {
            ContractCode = input.ReadString();
            break;
          }
          case 248: {
            contractStatus_ = (global::com.cytatix.jalratra.common.netcomm.proto.ContractStatus) input.ReadEnum();
            break;
          }
          case 256: {
            // Likewise, 256 is the decoded value of the two bytes 128, 2.
            UpdatingTime = input.ReadInt64();
            break;
          }
          case 264: {
            positionType_ = (global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType) input.ReadEnum();
            break;
          }
          case 274: {
            // Tag 274 is the decoded form of the bytes 146, 2 that WriteTo emits for field 34.
            CashGroupNo = input.ReadString();
            break;
          }
        }
      }
    }

  }

}
