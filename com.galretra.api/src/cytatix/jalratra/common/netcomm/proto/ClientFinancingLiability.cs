/*
 * Holds one client financing-liability record as a protobuf message with thirty-four number,
 * string and enum fields, and converts it to and from the protobuf binary wire format. Bytes come
 * in through Parser or MergeFrom(CodedInputStream), which reads tag after tag and sends each known
 * tag to its property, keeping any other tag in _unknownFields. Output goes through CalculateSize
 * and WriteTo, which must agree byte for byte. All fields follow proto3 default rules: zero, empty
 * string and the Unknown enum member count as absent, so they are not written, not hashed and not
 * copied by MergeFrom(other). Clone, Equals and GetHashCode cover the same fields plus the
 * unknown-field set.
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
/// 客户融资负债
/// </summary>
public sealed class ClientFinancingLiability : pb::IMessage<ClientFinancingLiability>
{
  /// <summary>
  /// Shared parser whose factory creates a fresh empty instance for each parse; that instance is
  /// then filled from the input by MergeFrom(CodedInputStream).
  /// </summary>
  private static readonly pb::MessageParser<ClientFinancingLiability> _parser = new pb::MessageParser<ClientFinancingLiability>(() => new ClientFinancingLiability());
  /// <summary>
  /// Stays null until an unrecognized tag is read or unknown data is merged in. Every use below
  /// either checks for null or passes it to an UnknownFieldSet helper that accepts null, so a
  /// message without unknown data carries no extra set.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  /// <summary>
  /// Entry point for reading this message from bytes or streams without creating an instance first.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ClientFinancingLiability> Parser { get { return _parser; } }

  /// <summary>
  /// Looked up by position 53 in the message list of the QueryReflection file descriptor, so it
  /// describes whatever message sits at that index.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryReflection.Descriptor.MessageTypes[53]; }
  }

  /// <summary>
  /// Explicit IMessage member, so generic protobuf code that holds only the interface gets the same
  /// static descriptor.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  /// <summary>
  /// Leaves every field at its default: 0 for numbers, an empty string for text, and the Unknown
  /// member for each enum.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ClientFinancingLiability() {
  }

  /// <summary>
  /// Copies field by field. Every field is a number, an enum or an immutable string, so the copy
  /// shares no mutable state with other except what the unknown-field clone below might hold.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ClientFinancingLiability(ClientFinancingLiability other) : this() {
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
    contractInitFund_ = other.contractInitFund_;
    contractInitCharges_ = other.contractInitCharges_;
    contractDayFund_ = other.contractDayFund_;
    contractDayCharges_ = other.contractDayCharges_;
    contractDayInterest_ = other.contractDayInterest_;
    interestPaid_ = other.interestPaid_;
    fundPaid_ = other.fundPaid_;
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
    // The unknown-field set is cloned rather than assigned, so the two messages do not hold the
    // same set object.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  /// <summary>
  /// Delegates to the copy constructor, so any field added to the message must also be added there
  /// or Clone silently drops it.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ClientFinancingLiability Clone() {
    return new ClientFinancingLiability(this);
  }

  /// <summary>Field number for the "account" field.</summary>
  public const int AccountFieldNumber = 1;
  /// <summary>
  /// Field 1, sent as a varint int32. Zero means unset: a stored 0 is not written, and after a
  /// round trip it reads back as 0 anyway.
  /// </summary>
  private int account_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Account {
    get { return account_; }
    set {
      account_ = value;
    }
  }

  /// <summary>Field number for the "symbol" field.</summary>
  public const int SymbolFieldNumber = 2;
  /// <summary>
  /// Starts as an empty string rather than null, so the Length checks in WriteTo, CalculateSize,
  /// GetHashCode and MergeFrom never meet null; the setter keeps it that way.
  /// </summary>
  private string symbol_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Symbol {
    get { return symbol_; }
    set {
      // Null throws ArgumentNullException here; to clear the field, assign an empty string
      // instead.
      symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "openDate" field.</summary>
  public const int OpenDateFieldNumber = 3;
  /// <summary>
  /// Plain int32 with no range check. Any nonzero value, including a negative one, is serialized,
  /// and a negative int32 is sign-extended to a 10-byte varint.
  /// </summary>
  private int openDate_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int OpenDate {
    get { return openDate_; }
    set {
      openDate_ = value;
    }
  }

  /// <summary>Field number for the "realTradingAccount" field.</summary>
  public const int RealTradingAccountFieldNumber = 4;
  private string realTradingAccount_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string RealTradingAccount {
    get { return realTradingAccount_; }
    set {
      realTradingAccount_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "exDestination" field.</summary>
  public const int ExDestinationFieldNumber = 5;
  /// <summary>
  /// Defaults to UnknownDestination, which plays the role of zero: it is never written, and
  /// MergeFrom(other) does not copy it over an existing value.
  /// </summary>
  private global::com.cytatix.jalratra.common.netcomm.proto.ExDestination exDestination_ = global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::com.cytatix.jalratra.common.netcomm.proto.ExDestination ExDestination {
    get { return exDestination_; }
    set {
      // No validation, so any value cast to the enum type is stored and later written as its
      // number.
      exDestination_ = value;
    }
  }

  /// <summary>Field number for the "totalDebit" field.</summary>
  public const int TotalDebitFieldNumber = 6;
  /// <summary>
  /// Field 6, always sent as 8 fixed bytes (wire type 1) whatever the value, so its size cost is
  /// constant once it is nonzero.
  /// </summary>
  private double totalDebit_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double TotalDebit {
    get { return totalDebit_; }
    set {
      totalDebit_ = value;
    }
  }

  /// <summary>Field number for the "contractIncome" field.</summary>
  public const int ContractIncomeFieldNumber = 7;
  private double contractIncome_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double ContractIncome {
    get { return contractIncome_; }
    set {
      contractIncome_ = value;
    }
  }

  /// <summary>Field number for the "marginRatio" field.</summary>
  public const int MarginRatioFieldNumber = 8;
  private double marginRatio_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double MarginRatio {
    get { return marginRatio_; }
    set {
      marginRatio_ = value;
    }
  }

  /// <summary>Field number for the "orderId" field.</summary>
  public const int OrderIdFieldNumber = 9;
  /// <summary>
  /// Field 9 as a varint int64: small positive ids take few bytes, while a negative id takes 10.
  /// </summary>
  private long orderId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long OrderId {
    get { return orderId_; }
    set {
      orderId_ = value;
    }
  }

  /// <summary>Field number for the "exchangeOrderId" field.</summary>
  public const int ExchangeOrderIdFieldNumber = 10;
  private string exchangeOrderId_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string ExchangeOrderId {
    get { return exchangeOrderId_; }
    set {
      exchangeOrderId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "orderPrice" field.</summary>
  public const int OrderPriceFieldNumber = 11;
  private double orderPrice_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double OrderPrice {
    get { return orderPrice_; }
    set {
      orderPrice_ = value;
    }
  }

  /// <summary>Field number for the "orderQty" field.</summary>
  public const int OrderQtyFieldNumber = 12;
  /// <summary>
  /// Quantities are int64 varints with no sign or range check.
  /// </summary>
  private long orderQty_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long OrderQty {
    get { return orderQty_; }
    set {
      orderQty_ = value;
    }
  }

  /// <summary>Field number for the "tradePrice" field.</summary>
  public const int TradePriceFieldNumber = 13;
  private double tradePrice_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double TradePrice {
    get { return tradePrice_; }
    set {
      tradePrice_ = value;
    }
  }

  /// <summary>Field number for the "tradeQty" field.</summary>
  public const int TradeQtyFieldNumber = 14;
  private long tradeQty_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long TradeQty {
    get { return tradeQty_; }
    set {
      tradeQty_ = value;
    }
  }

  /// <summary>Field number for the "tradeTurnover" field.</summary>
  public const int TradeTurnoverFieldNumber = 15;
  private double tradeTurnover_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double TradeTurnover {
    get { return tradeTurnover_; }
    set {
      tradeTurnover_ = value;
    }
  }

  /// <summary>Field number for the "tradeCharges" field.</summary>
  public const int TradeChargesFieldNumber = 16;
  /// <summary>
  /// From field 16 onward the tag no longer fits in one byte, which is why WriteTo and
  /// CalculateSize use two tag bytes for this field and every later one.
  /// </summary>
  private double tradeCharges_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double TradeCharges {
    get { return tradeCharges_; }
    set {
      tradeCharges_ = value;
    }
  }

  /// <summary>Field number for the "contractInitFund" field.</summary>
  public const int ContractInitFundFieldNumber = 17;
  private double contractInitFund_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double ContractInitFund {
    get { return contractInitFund_; }
    set {
      contractInitFund_ = value;
    }
  }

  /// <summary>Field number for the "contractInitCharges" field.</summary>
  public const int ContractInitChargesFieldNumber = 18;
  private double contractInitCharges_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double ContractInitCharges {
    get { return contractInitCharges_; }
    set {
      contractInitCharges_ = value;
    }
  }

  /// <summary>Field number for the "contractDayFund" field.</summary>
  public const int ContractDayFundFieldNumber = 19;
  private double contractDayFund_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double ContractDayFund {
    get { return contractDayFund_; }
    set {
      contractDayFund_ = value;
    }
  }

  /// <summary>Field number for the "contractDayCharges" field.</summary>
  public const int ContractDayChargesFieldNumber = 20;
  private double contractDayCharges_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double ContractDayCharges {
    get { return contractDayCharges_; }
    set {
      contractDayCharges_ = value;
    }
  }

  /// <summary>Field number for the "contractDayInterest" field.</summary>
  public const int ContractDayInterestFieldNumber = 21;
  private double contractDayInterest_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double ContractDayInterest {
    get { return contractDayInterest_; }
    set {
      contractDayInterest_ = value;
    }
  }

  /// <summary>Field number for the "interestPaid" field.</summary>
  public const int InterestPaidFieldNumber = 22;
  private double interestPaid_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double InterestPaid {
    get { return interestPaid_; }
    set {
      interestPaid_ = value;
    }
  }

  /// <summary>Field number for the "fundPaid" field.</summary>
  public const int FundPaidFieldNumber = 23;
  private double fundPaid_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double FundPaid {
    get { return fundPaid_; }
    set {
      fundPaid_ = value;
    }
  }

  /// <summary>Field number for the "bondPaid" field.</summary>
  public const int BondPaidFieldNumber = 24;
  private double bondPaid_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double BondPaid {
    get { return bondPaid_; }
    set {
      bondPaid_ = value;
    }
  }

  /// <summary>Field number for the "contractInterest" field.</summary>
  public const int ContractInterestFieldNumber = 25;
  private double contractInterest_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double ContractInterest {
    get { return contractInterest_; }
    set {
      contractInterest_ = value;
    }
  }

  /// <summary>Field number for the "annualRate" field.</summary>
  public const int AnnualRateFieldNumber = 26;
  private double annualRate_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double AnnualRate {
    get { return annualRate_; }
    set {
      annualRate_ = value;
    }
  }

  /// <summary>Field number for the "returnDeadline" field.</summary>
  public const int ReturnDeadlineFieldNumber = 27;
  /// <summary>
  /// Plain int32 with no range or format check; 0 counts as unset, like the other ints.
  /// </summary>
  private int returnDeadline_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int ReturnDeadline {
    get { return returnDeadline_; }
    set {
      returnDeadline_ = value;
    }
  }

  /// <summary>Field number for the "renewalDueDate" field.</summary>
  public const int RenewalDueDateFieldNumber = 28;
  private int renewalDueDate_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int RenewalDueDate {
    get { return renewalDueDate_; }
    set {
      renewalDueDate_ = value;
    }
  }

  /// <summary>Field number for the "tradingDay" field.</summary>
  public const int TradingDayFieldNumber = 29;
  private int tradingDay_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int TradingDay {
    get { return tradingDay_; }
    set {
      tradingDay_ = value;
    }
  }

  /// <summary>Field number for the "contractCode" field.</summary>
  public const int ContractCodeFieldNumber = 30;
  private string contractCode_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string ContractCode {
    get { return contractCode_; }
    set {
      contractCode_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "contractStatus" field.</summary>
  public const int ContractStatusFieldNumber = 31;
  /// <summary>
  /// UnknownContractStatus is the default and counts as absent in WriteTo, CalculateSize,
  /// GetHashCode and MergeFrom(other).
  /// </summary>
  private global::com.cytatix.jalratra.common.netcomm.proto.ContractStatus contractStatus_ = global::com.cytatix.jalratra.common.netcomm.proto.ContractStatus.UnknownContractStatus;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::com.cytatix.jalratra.common.netcomm.proto.ContractStatus ContractStatus {
    get { return contractStatus_; }
    set {
      contractStatus_ = value;
    }
  }

  /// <summary>Field number for the "updatingTime" field.</summary>
  public const int UpdatingTimeFieldNumber = 32;
  /// <summary>
  /// Field 32, the first field whose varint tag value reaches 256.
  /// </summary>
  private long updatingTime_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long UpdatingTime {
    get { return updatingTime_; }
    set {
      updatingTime_ = value;
    }
  }

  /// <summary>Field number for the "positionType" field.</summary>
  public const int PositionTypeFieldNumber = 33;
  /// <summary>
  /// UnknownCreditPositionType is the default and counts as absent, like the other enum defaults.
  /// </summary>
  private global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType positionType_ = global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType PositionType {
    get { return positionType_; }
    set {
      positionType_ = value;
    }
  }

  /// <summary>Field number for the "cashGroupNo" field.</summary>
  public const int CashGroupNoFieldNumber = 34;
  /// <summary>
  /// Field 34 is the highest field number in this message, so its tag takes the largest value
  /// written here.
  /// </summary>
  private string cashGroupNo_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string CashGroupNo {
    get { return cashGroupNo_; }
    set {
      cashGroupNo_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    // Any object that is not this message type, including null, becomes null through 'as' and so
    // compares unequal.
    return Equals(other as ClientFinancingLiability);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(ClientFinancingLiability other) {
    // Null is never equal, even to a message whose fields are all at their defaults.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    // Same instance short-cut; it skips the field-by-field comparison.
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Ints, longs and enums compare by value; the string != operator compares by ordinal character
    // content.
    if (Account != other.Account) return false;
    if (Symbol != other.Symbol) return false;
    if (OpenDate != other.OpenDate) return false;
    if (RealTradingAccount != other.RealTradingAccount) return false;
    if (ExDestination != other.ExDestination) return false;
    // Doubles compare by bit pattern rather than with ==, so NaN equals an identical NaN, while
    // 0.0 and -0.0 count as different.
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
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(ContractInitFund, other.ContractInitFund)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(ContractInitCharges, other.ContractInitCharges)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(ContractDayFund, other.ContractDayFund)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(ContractDayCharges, other.ContractDayCharges)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(ContractDayInterest, other.ContractDayInterest)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(InterestPaid, other.InterestPaid)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(FundPaid, other.FundPaid)) return false;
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
    // Static object.Equals treats two null sets as equal, so two messages that never saw unknown
    // data still match.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts from 1 and XORs in the hash of each non-default field. Fields at their default add
    // nothing, matching how they are left out on the wire, so a parsed message and the one it came
    // from hash alike.
    int hash = 1;
    if (Account != 0) hash ^= Account.GetHashCode();
    // Length is checked rather than null, because the setters never let a string field hold null.
    if (Symbol.Length != 0) hash ^= Symbol.GetHashCode();
    if (OpenDate != 0) hash ^= OpenDate.GetHashCode();
    if (RealTradingAccount.Length != 0) hash ^= RealTradingAccount.GetHashCode();
    if (ExDestination != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) hash ^= ExDestination.GetHashCode();
    // Uses the bitwise comparer's hash so it agrees with Equals for NaN. A -0.0 passes as equal to
    // 0D and adds nothing, while 0.0 and -0.0 are unequal in Equals; that only makes their hashes
    // collide, which a hash is allowed to do.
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
    if (ContractInitFund != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(ContractInitFund);
    if (ContractInitCharges != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(ContractInitCharges);
    if (ContractDayFund != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(ContractDayFund);
    if (ContractDayCharges != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(ContractDayCharges);
    if (ContractDayInterest != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(ContractDayInterest);
    if (InterestPaid != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(InterestPaid);
    if (FundPaid != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(FundPaid);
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
    // Unknown fields take part in the hash only when present, matching the null-tolerant
    // comparison in Equals.
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Produces JSON text for logs and debugging, not the binary wire form.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Writes fields in ascending field-number order, each as its tag bytes followed by its value,
  /// and skips defaults. The total number of bytes must equal what CalculateSize returns, so any
  /// change here needs the matching change there.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Default fields are skipped entirely, so an all-default message with no unknown fields writes
    // zero bytes.
    if (Account != 0) {
      // Tag 8 is field 1 shifted left 3 bits with wire type 0 (varint): 1*8 + 0.
      output.WriteRawTag(8);
      output.WriteInt32(Account);
    }
    if (Symbol.Length != 0) {
      // 18 = 2*8 + 2, where wire type 2 marks a length-prefixed UTF-8 string.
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
      // 40 = 5*8 + 0; an enum is sent as its int value in a varint.
      output.WriteRawTag(40);
      output.WriteEnum((int) ExDestination);
    }
    // -0.0 compares equal to 0D, so a negative zero is not written and reads back as positive
    // zero.
    if (TotalDebit != 0D) {
      // 49 = 6*8 + 1, where wire type 1 marks a fixed 64-bit double.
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
      // Field 16 gives 16*8 + 1 = 129, which needs a two-byte varint: the low 7 bits (1) with the
      // continuation bit set give 129, and 129 >> 7 gives the second byte, 1.
      output.WriteRawTag(129, 1);
      output.WriteDouble(TradeCharges);
    }
    if (ContractInitFund != 0D) {
      output.WriteRawTag(137, 1);
      output.WriteDouble(ContractInitFund);
    }
    if (ContractInitCharges != 0D) {
      output.WriteRawTag(145, 1);
      output.WriteDouble(ContractInitCharges);
    }
    if (ContractDayFund != 0D) {
      output.WriteRawTag(153, 1);
      output.WriteDouble(ContractDayFund);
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
    if (FundPaid != 0D) {
      output.WriteRawTag(185, 1);
      output.WriteDouble(FundPaid);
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
      // Field 32 gives 32*8 + 0 = 256: the low 7 bits are 0, which with the continuation bit gives
      // 128, and 256 >> 7 gives 2.
      output.WriteRawTag(128, 2);
      output.WriteInt64(UpdatingTime);
    }
    if (PositionType != global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType.UnknownCreditPositionType) {
      output.WriteRawTag(136, 2);
      output.WriteEnum((int) PositionType);
    }
    if (CashGroupNo.Length != 0) {
      // Field 34 gives 34*8 + 2 = 274: 274 & 0x7F is 18, plus 0x80 gives 146, and 274 >> 7 gives
      // 2.
      output.WriteRawTag(146, 2);
      output.WriteString(CashGroupNo);
    }
    if (_unknownFields != null) {
      // Unknown fields are appended after every known field.
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Mirrors WriteTo field by field: for each non-default field it adds the tag size and the
    // value size.
    int size = 0;
    if (Account != 0) {
      // ComputeInt32Size counts the varint bytes. For example, Account 300 needs 2 bytes, or 3
      // with the tag; a negative Account costs 10 bytes plus the tag.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
    }
    if (Symbol.Length != 0) {
      // ComputeStringSize covers the length prefix plus the UTF-8 bytes. For example, "ABC" costs
      // 1 + 3 = 4, or 5 with the tag.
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
      // 1 tag byte plus 8 fixed value bytes: a nonzero double always costs 9 bytes here.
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
      // 2 tag bytes (129, 1) plus 8 value bytes make 10; every double from field 16 on costs the
      // same.
      size += 2 + 8;
    }
    if (ContractInitFund != 0D) {
      size += 2 + 8;
    }
    if (ContractInitCharges != 0D) {
      size += 2 + 8;
    }
    if (ContractDayFund != 0D) {
      size += 2 + 8;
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
    if (FundPaid != 0D) {
      size += 2 + 8;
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
      // Two tag bytes from here on, matching the two-byte tags WriteTo emits for fields 27 to 34.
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
      // Adds the unknown-field bytes that WriteTo appends at the end.
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Overlays only the non-default fields of other onto this message. Fields that are zero, empty
  /// or Unknown in other leave the current value as it is, so this merge can never reset a field
  /// back to its default.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(ClientFinancingLiability other) {
    // Merging null leaves this message unchanged.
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
    // NaN is not equal to 0D, so a NaN in other does overwrite the current value.
    if (other.TotalDebit != 0D) {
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
    if (other.ContractInitFund != 0D) {
      ContractInitFund = other.ContractInitFund;
    }
    if (other.ContractInitCharges != 0D) {
      ContractInitCharges = other.ContractInitCharges;
    }
    if (other.ContractDayFund != 0D) {
      ContractDayFund = other.ContractDayFund;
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
    if (other.FundPaid != 0D) {
      FundPaid = other.FundPaid;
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
    // Unknown data from both messages is combined rather than replaced.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Reads tags until ReadTag returns 0, which marks the end of the input. A repeated occurrence of
  /// a field overwrites the earlier one, so the last one wins. Unlike MergeFrom(other), a zero
  /// value that is present on the wire does overwrite the current value.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        // Any tag not listed below is kept in _unknownFields so WriteTo can pass it on. That
        // covers an unknown field number and also a known number arriving with another wire type,
        // such as field 1 as length-prefixed tag 10.
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          Account = input.ReadInt32();
          break;
        }
        case 18: {
          // String reads go through the property setter and its null check.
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
          // Assigns the backing field directly with a cast. An enum number with no named member is
          // kept as that number rather than rejected, and it is written back out because it
          // differs from the Unknown member.
          exDestination_ = (global::com.cytatix.jalratra.common.netcomm.proto.ExDestination) input.ReadEnum();
          break;
        }
        case 49: {
          // A double is read as exactly 8 little-endian bytes, matching wire type 1.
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
          // A varint int64; a negative value arrives as a 10-byte varint.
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
        // ReadTag has already decoded the bytes 129, 1 into the number 129, so the case label uses
        // the decoded tag rather than the raw bytes.
        case 129: {
          TradeCharges = input.ReadDouble();
          break;
        }
        case 137: {
          ContractInitFund = input.ReadDouble();
          break;
        }
        case 145: {
          ContractInitCharges = input.ReadDouble();
          break;
        }
        case 153: {
          ContractDayFund = input.ReadDouble();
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
        case 185: {
          FundPaid = input.ReadDouble();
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
          // 216 = 27*8 + 0. The ints read here get no range check.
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
          // 242 = 30*8 + 2, a length-prefixed string.
          ContractCode = input.ReadString();
          break;
        }
        case 248: {
          // 248 = 31*8 + 0; like ExDestination, any enum number is stored through a cast.
          contractStatus_ = (global::com.cytatix.jalratra.common.netcomm.proto.ContractStatus) input.ReadEnum();
          break;
        }
        case 256: {
          // 256 = 32*8 + 0, decoded from the wire bytes 128, 2.
          UpdatingTime = input.ReadInt64();
          break;
        }
        case 264: {
          // 264 = 33*8 + 0; the backing field is assigned directly, as for the other enums.
          positionType_ = (global::com.cytatix.jalratra.common.netcomm.proto.CreditPositionType) input.ReadEnum();
          break;
        }
        case 274: {
          // 274 = 34*8 + 2, decoded from the bytes 146, 2, and the last known tag in this message.
          CashGroupNo = input.ReadString();
          break;
        }
      }
    }
  }

}

#endregion Messages

}

#endregion Designer generated code
