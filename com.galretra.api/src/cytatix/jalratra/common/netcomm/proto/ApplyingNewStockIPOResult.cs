/*
 * Holds one IPO subscription result record as a protobuf message: account, symbol, allotted
 * quantity and amount, issue price, cancellation quantities, short amount, status flags, dates,
 * order number and remark. Values come in through the property setters or through MergeFrom, which
 * either reads wire tags from a CodedInputStream or copies the non-default fields of another
 * instance. WriteTo and CalculateSize emit and size the same fields in field-number order,
 * skipping any field still at its default. Tags not recognised on input are kept in _unknownFields
 * and written back out, so a decode-then-encode round trip keeps them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {

  /// <summary>
  /// 申购新股结果
  /// </summary>
  public sealed partial class ApplyingNewStockIPOResult : pb::IMessage<ApplyingNewStockIPOResult> {
    /// <summary>
    /// Shared parser whose factory builds a fresh empty instance for each parse. The element codec
    /// in ApplyingNewStockIPOResultList reaches it through Parser to decode every list entry.
    /// </summary>
    private static readonly pb::MessageParser<ApplyingNewStockIPOResult> _parser = new pb::MessageParser<ApplyingNewStockIPOResult>(() => new ApplyingNewStockIPOResult());
    /// <summary>
    /// Receives every tag that MergeFrom(CodedInputStream) does not match, and stays null until the
    /// first such tag arrives. WriteTo, CalculateSize and GetHashCode skip it while it is null.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ApplyingNewStockIPOResult> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Finds the descriptor by position, so it depends on entry 101 of QueryReflection's message
      // type list being this message.
      get { return global::com.cytatix.jalratra.common.netcomm.proto.QueryReflection.Descriptor.MessageTypes[101]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ApplyingNewStockIPOResult() {
      // Partial hook that does nothing unless another part of the class implements it. The copy
      // constructor also runs it, through this().
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ApplyingNewStockIPOResult(ApplyingNewStockIPOResult other) : this() {
      // Copies each field in turn. Strings are immutable, so sharing them is enough; the
      // unknown-field set is cloned rather than shared.
      account_ = other.account_;
      symbol_ = other.symbol_;
      destintion_ = other.destintion_;
      commonStockAccount_ = other.commonStockAccount_;
      ipoLuckyQyt_ = other.ipoLuckyQyt_;
      ipoLuckyAmount_ = other.ipoLuckyAmount_;
      issuePrice_ = other.issuePrice_;
      ipoActiveCancelQty_ = other.ipoActiveCancelQty_;
      ipoPassiveCancelQty_ = other.ipoPassiveCancelQty_;
      ipoShortAmount_ = other.ipoShortAmount_;
      ipoStatus_ = other.ipoStatus_;
      ipoReportFlag_ = other.ipoReportFlag_;
      clearDay_ = other.clearDay_;
      orderNo_ = other.orderNo_;
      remark_ = other.remark_;
      tradingDay_ = other.tradingDay_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ApplyingNewStockIPOResult Clone() {
      // Same result as the copy constructor. All the other fields are value types or immutable
      // strings, so the copy can be changed without touching this instance.
      return new ApplyingNewStockIPOResult(this);
    }

    /// <summary>Field number for the "account" field.</summary>
    public const int AccountFieldNumber = 1;
    /// <summary>
    /// Zero is the default for this field. WriteTo omits it, and a parsed message without tag 8
    /// leaves it at 0, so a stored 0 cannot be told apart from a value that was never set.
    /// </summary>
    private int account_;
    /// <summary>
    /// 账户
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Account {
      get { return account_; }
      set {
        account_ = value;
      }
    }

    /// <summary>Field number for the "symbol" field.</summary>
    public const int SymbolFieldNumber = 2;
    private string symbol_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Symbol {
      get { return symbol_; }
      set {
        // Rejects null with ArgumentNullException. Every string field follows this rule, so the
        // Length checks elsewhere in the class never meet a null.
        symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "destintion" field.</summary>
    public const int DestintionFieldNumber = 3;
    /// <summary>
    /// Starts at UnknownDestination, which the class treats as the default: it is not hashed or
    /// written, and MergeFrom never copies it over an existing value.
    /// </summary>
    private global::com.cytatix.jalratra.common.netcomm.proto.ExDestination destintion_ = global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination;
    /// <summary>
    /// 交易单元
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.ExDestination Destintion {
      get { return destintion_; }
      set {
        destintion_ = value;
      }
    }

    /// <summary>Field number for the "common_stock_account" field.</summary>
    public const int CommonStockAccountFieldNumber = 4;
    private string commonStockAccount_ = "";
    /// <summary>
    /// 普通股股票帐号
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string CommonStockAccount {
      get { return commonStockAccount_; }
      set {
        commonStockAccount_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "ipo_lucky_qyt" field.</summary>
    public const int IpoLuckyQytFieldNumber = 5;
    private long ipoLuckyQyt_;
    /// <summary>
    /// 申购确认数量(中签股数)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long IpoLuckyQyt {
      get { return ipoLuckyQyt_; }
      set {
        ipoLuckyQyt_ = value;
      }
    }

    /// <summary>Field number for the "ipo_lucky_amount" field.</summary>
    public const int IpoLuckyAmountFieldNumber = 6;
    /// <summary>
    /// Doubles travel as 8-byte fixed64 values (wire type 1). That is why this field's tag is 49 =
    /// 6&lt;&lt;3|1, and why CalculateSize adds a flat 1 + 8.
    /// </summary>
    private double ipoLuckyAmount_;
    /// <summary>
    /// 申购确认金额(中签金额)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double IpoLuckyAmount {
      get { return ipoLuckyAmount_; }
      set {
        ipoLuckyAmount_ = value;
      }
    }

    /// <summary>Field number for the "issue_price" field.</summary>
    public const int IssuePriceFieldNumber = 7;
    private double issuePrice_;
    /// <summary>
    ///发行价
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double IssuePrice {
      get { return issuePrice_; }
      set {
        issuePrice_ = value;
      }
    }

    /// <summary>Field number for the "ipo_active_cancel_qty" field.</summary>
    public const int IpoActiveCancelQtyFieldNumber = 8;
    private long ipoActiveCancelQty_;
    /// <summary>
    ///主动放弃数量
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long IpoActiveCancelQty {
      get { return ipoActiveCancelQty_; }
      set {
        ipoActiveCancelQty_ = value;
      }
    }

    /// <summary>Field number for the "ipo_passive_cancel_qty" field.</summary>
    public const int IpoPassiveCancelQtyFieldNumber = 9;
    private long ipoPassiveCancelQty_;
    /// <summary>
    /// 被动放弃数量
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long IpoPassiveCancelQty {
      get { return ipoPassiveCancelQty_; }
      set {
        ipoPassiveCancelQty_ = value;
      }
    }

    /// <summary>Field number for the "ipo_short_amount" field.</summary>
    public const int IpoShortAmountFieldNumber = 10;
    private double ipoShortAmount_;
    /// <summary>
    /// 申购短缺金额
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double IpoShortAmount {
      get { return ipoShortAmount_; }
      set {
        ipoShortAmount_ = value;
      }
    }

    /// <summary>Field number for the "ipo_status" field.</summary>
    public const int IpoStatusFieldNumber = 11;
    private global::com.cytatix.jalratra.common.netcomm.proto.IPOStatus ipoStatus_ = global::com.cytatix.jalratra.common.netcomm.proto.IPOStatus.UnknownIpostatus;
    /// <summary>
    ///新股申购状态
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.IPOStatus IpoStatus {
      get { return ipoStatus_; }
      set {
        ipoStatus_ = value;
      }
    }

    /// <summary>Field number for the "ipo_report_flag" field.</summary>
    public const int IpoReportFlagFieldNumber = 12;
    private global::com.cytatix.jalratra.common.netcomm.proto.IPOReportStatus ipoReportFlag_ = global::com.cytatix.jalratra.common.netcomm.proto.IPOReportStatus.UnknownIporeportStatus;
    /// <summary>
    /// 申购申报状态
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::com.cytatix.jalratra.common.netcomm.proto.IPOReportStatus IpoReportFlag {
      get { return ipoReportFlag_; }
      set {
        ipoReportFlag_ = value;
      }
    }

    /// <summary>Field number for the "clear_day" field.</summary>
    public const int ClearDayFieldNumber = 13;
    private int clearDay_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ClearDay {
      get { return clearDay_; }
      set {
        clearDay_ = value;
      }
    }

    /// <summary>Field number for the "order_no" field.</summary>
    public const int OrderNoFieldNumber = 14;
    private string orderNo_ = "";
    /// <summary>
    /// 申报单编号
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string OrderNo {
      get { return orderNo_; }
      set {
        orderNo_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "remark" field.</summary>
    public const int RemarkFieldNumber = 15;
    private string remark_ = "";
    /// <summary>
    /// 备注
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Remark {
      get { return remark_; }
      set {
        remark_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "trading_day" field.</summary>
    public const int TradingDayFieldNumber = 16;
    /// <summary>
    /// Field number 16 is above 15, so its tag (16&lt;&lt;3 = 128) needs two varint bytes; WriteTo
    /// and CalculateSize both account for this.
    /// </summary>
    private int tradingDay_;
    /// <summary>
    /// 申购日期
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TradingDay {
      get { return tradingDay_; }
      set {
        tradingDay_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast turns null or any other type into null, and the typed overload returns false
      // for that.
      return Equals(other as ApplyingNewStockIPOResult);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ApplyingNewStockIPOResult other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // A reference to the same instance is equal without comparing any fields.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Account != other.Account) return false;
      if (Symbol != other.Symbol) return false;
      if (Destintion != other.Destintion) return false;
      if (CommonStockAccount != other.CommonStockAccount) return false;
      if (IpoLuckyQyt != other.IpoLuckyQyt) return false;
      // Doubles are compared by bit pattern. So a NaN equals a NaN with the same bits, and 0.0 and
      // -0.0 are unequal here even though the != checks elsewhere in this class treat them as
      // equal.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(IpoLuckyAmount, other.IpoLuckyAmount)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(IssuePrice, other.IssuePrice)) return false;
      if (IpoActiveCancelQty != other.IpoActiveCancelQty) return false;
      if (IpoPassiveCancelQty != other.IpoPassiveCancelQty) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(IpoShortAmount, other.IpoShortAmount)) return false;
      if (IpoStatus != other.IpoStatus) return false;
      if (IpoReportFlag != other.IpoReportFlag) return false;
      if (ClearDay != other.ClearDay) return false;
      if (OrderNo != other.OrderNo) return false;
      if (Remark != other.Remark) return false;
      if (TradingDay != other.TradingDay) return false;
      // Unknown fields take part in equality, so two messages with identical known fields still
      // differ if only one carried extra tags. object.Equals counts two null sets as equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-default field only. Default values leave the
      // hash unchanged, so an empty message with no unknown fields hashes to 1, and equal messages
      // always hash alike.
      int hash = 1;
      if (Account != 0) hash ^= Account.GetHashCode();
      if (Symbol.Length != 0) hash ^= Symbol.GetHashCode();
      if (Destintion != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) hash ^= Destintion.GetHashCode();
      if (CommonStockAccount.Length != 0) hash ^= CommonStockAccount.GetHashCode();
      if (IpoLuckyQyt != 0L) hash ^= IpoLuckyQyt.GetHashCode();
      // Uses the bitwise comparer's hash so that it agrees with the bitwise comparison in Equals.
      if (IpoLuckyAmount != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(IpoLuckyAmount);
      if (IssuePrice != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(IssuePrice);
      if (IpoActiveCancelQty != 0L) hash ^= IpoActiveCancelQty.GetHashCode();
      if (IpoPassiveCancelQty != 0L) hash ^= IpoPassiveCancelQty.GetHashCode();
      if (IpoShortAmount != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(IpoShortAmount);
      if (IpoStatus != global::com.cytatix.jalratra.common.netcomm.proto.IPOStatus.UnknownIpostatus) hash ^= IpoStatus.GetHashCode();
      if (IpoReportFlag != global::com.cytatix.jalratra.common.netcomm.proto.IPOReportStatus.UnknownIporeportStatus) hash ^= IpoReportFlag.GetHashCode();
      if (ClearDay != 0) hash ^= ClearDay.GetHashCode();
      if (OrderNo.Length != 0) hash ^= OrderNo.GetHashCode();
      if (Remark.Length != 0) hash ^= Remark.GetHashCode();
      if (TradingDay != 0) hash ^= TradingDay.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces a JSON rendering of the fields for logs and debugging, not the binary wire form.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each non-default field is written as a raw tag (field number << 3 | wire type) followed by
      // its value. For example, Account gets tag 1<<3|0 = 8, and Symbol gets 2<<3|2 = 18 followed
      // by a length-prefixed UTF-8 string.
      if (Account != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Account);
      }
      if (Symbol.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Symbol);
      }
      if (Destintion != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        output.WriteRawTag(24);
        // An enum goes out as its int value, so any value cast into the field, including one
        // outside the declared members, is written unchanged.
        output.WriteEnum((int) Destintion);
      }
      if (CommonStockAccount.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(CommonStockAccount);
      }
      if (IpoLuckyQyt != 0L) {
        output.WriteRawTag(40);
        output.WriteInt64(IpoLuckyQyt);
      }
      // This check is numeric, so -0.0 also counts as the default and is not written; it reads
      // back as 0.0.
      if (IpoLuckyAmount != 0D) {
        output.WriteRawTag(49);
        output.WriteDouble(IpoLuckyAmount);
      }
      if (IssuePrice != 0D) {
        output.WriteRawTag(57);
        output.WriteDouble(IssuePrice);
      }
      if (IpoActiveCancelQty != 0L) {
        output.WriteRawTag(64);
        output.WriteInt64(IpoActiveCancelQty);
      }
      if (IpoPassiveCancelQty != 0L) {
        output.WriteRawTag(72);
        output.WriteInt64(IpoPassiveCancelQty);
      }
      if (IpoShortAmount != 0D) {
        output.WriteRawTag(81);
        output.WriteDouble(IpoShortAmount);
      }
      if (IpoStatus != global::com.cytatix.jalratra.common.netcomm.proto.IPOStatus.UnknownIpostatus) {
        output.WriteRawTag(88);
        output.WriteEnum((int) IpoStatus);
      }
      if (IpoReportFlag != global::com.cytatix.jalratra.common.netcomm.proto.IPOReportStatus.UnknownIporeportStatus) {
        output.WriteRawTag(96);
        output.WriteEnum((int) IpoReportFlag);
      }
      if (ClearDay != 0) {
        output.WriteRawTag(104);
        output.WriteInt32(ClearDay);
      }
      if (OrderNo.Length != 0) {
        output.WriteRawTag(114);
        output.WriteString(OrderNo);
      }
      if (Remark.Length != 0) {
        output.WriteRawTag(122);
        output.WriteString(Remark);
      }
      if (TradingDay != 0) {
        // Tag 128 takes two bytes in varint form: 0x80 (low seven bits zero, continuation bit
        // set), then 0x01.
        output.WriteRawTag(128, 1);
        output.WriteInt32(TradingDay);
      }
      if (_unknownFields != null) {
        // Unknown fields are written after all known ones, so their original positions among the
        // known fields are not kept.
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must add up to exactly the bytes WriteTo emits, field for field. Changing one of the two
      // without the other makes the computed size disagree with the bytes actually written.
      int size = 0;
      if (Account != 0) {
        // One tag byte plus the varint length of the value. For example, Account = 300 needs 2
        // varint bytes, giving 3; a negative int32 takes 10 bytes as a varint.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
      }
      if (Symbol.Length != 0) {
        // ComputeStringSize counts the length prefix plus the UTF-8 byte count, not the char
        // count.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Symbol);
      }
      if (Destintion != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Destintion);
      }
      if (CommonStockAccount.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(CommonStockAccount);
      }
      if (IpoLuckyQyt != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(IpoLuckyQyt);
      }
      if (IpoLuckyAmount != 0D) {
        size += 1 + 8;
      }
      if (IssuePrice != 0D) {
        size += 1 + 8;
      }
      if (IpoActiveCancelQty != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(IpoActiveCancelQty);
      }
      if (IpoPassiveCancelQty != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(IpoPassiveCancelQty);
      }
      if (IpoShortAmount != 0D) {
        size += 1 + 8;
      }
      if (IpoStatus != global::com.cytatix.jalratra.common.netcomm.proto.IPOStatus.UnknownIpostatus) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) IpoStatus);
      }
      if (IpoReportFlag != global::com.cytatix.jalratra.common.netcomm.proto.IPOReportStatus.UnknownIporeportStatus) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) IpoReportFlag);
      }
      if (ClearDay != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ClearDay);
      }
      if (OrderNo.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(OrderNo);
      }
      if (Remark.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Remark);
      }
      if (TradingDay != 0) {
        // Two tag bytes here, matching WriteRawTag(128, 1).
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(TradingDay);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ApplyingNewStockIPOResult other) {
      // A null source is ignored rather than rejected.
      if (other == null) {
        return;
      }
      // Only non-default source values overwrite. A merge therefore cannot reset a field to 0,
      // empty or the Unknown enum member, and a later merge wins for any field it does set.
      if (other.Account != 0) {
        Account = other.Account;
      }
      if (other.Symbol.Length != 0) {
        Symbol = other.Symbol;
      }
      if (other.Destintion != global::com.cytatix.jalratra.common.netcomm.proto.ExDestination.UnknownDestination) {
        Destintion = other.Destintion;
      }
      if (other.CommonStockAccount.Length != 0) {
        CommonStockAccount = other.CommonStockAccount;
      }
      if (other.IpoLuckyQyt != 0L) {
        IpoLuckyQyt = other.IpoLuckyQyt;
      }
      if (other.IpoLuckyAmount != 0D) {
        IpoLuckyAmount = other.IpoLuckyAmount;
      }
      if (other.IssuePrice != 0D) {
        IssuePrice = other.IssuePrice;
      }
      if (other.IpoActiveCancelQty != 0L) {
        IpoActiveCancelQty = other.IpoActiveCancelQty;
      }
      if (other.IpoPassiveCancelQty != 0L) {
        IpoPassiveCancelQty = other.IpoPassiveCancelQty;
      }
      if (other.IpoShortAmount != 0D) {
        IpoShortAmount = other.IpoShortAmount;
      }
      if (other.IpoStatus != global::com.cytatix.jalratra.common.netcomm.proto.IPOStatus.UnknownIpostatus) {
        IpoStatus = other.IpoStatus;
      }
      if (other.IpoReportFlag != global::com.cytatix.jalratra.common.netcomm.proto.IPOReportStatus.UnknownIporeportStatus) {
        IpoReportFlag = other.IpoReportFlag;
      }
      if (other.ClearDay != 0) {
        ClearDay = other.ClearDay;
      }
      if (other.OrderNo.Length != 0) {
        OrderNo = other.OrderNo;
      }
      if (other.Remark.Length != 0) {
        Remark = other.Remark;
      }
      if (other.TradingDay != 0) {
        TradingDay = other.TradingDay;
      }
      // Folds the other message's unknown fields into this one's set.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, or at the end of the current length-limited
      // message, which ends the loop. If a field appears twice, the last value read is kept.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not listed below is stored as an unknown field instead of raising an error.
            // This includes a known field number arriving with a different wire type.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            Account = input.ReadInt32();
            break;
          }
          case 18: {
            Symbol = input.ReadString();
            break;
          }
          case 24: {
            // The enum value is cast straight into the backing field with no range check, so
            // numbers this build does not know are kept and written back unchanged.
            destintion_ = (global::com.cytatix.jalratra.common.netcomm.proto.ExDestination) input.ReadEnum();
            break;
          }
          case 34: {
            CommonStockAccount = input.ReadString();
            break;
          }
          case 40: {
            IpoLuckyQyt = input.ReadInt64();
            break;
          }
          case 49: {
            IpoLuckyAmount = input.ReadDouble();
            break;
          }
          case 57: {
            IssuePrice = input.ReadDouble();
            break;
          }
          case 64: {
            IpoActiveCancelQty = input.ReadInt64();
            break;
          }
          case 72: {
            IpoPassiveCancelQty = input.ReadInt64();
            break;
          }
          case 81: {
            IpoShortAmount = input.ReadDouble();
            break;
          }
          case 88: {
            ipoStatus_ = (global::com.cytatix.jalratra.common.netcomm.proto.IPOStatus) input.ReadEnum();
            break;
          }
          case 96: {
            ipoReportFlag_ = (global::com.cytatix.jalratra.common.netcomm.proto.IPOReportStatus) input.ReadEnum();
            break;
          }
          case 104: {
            ClearDay = input.ReadInt32();
            break;
          }
          case 114: {
            OrderNo = input.ReadString();
            break;
          }
          case 122: {
            Remark = input.ReadString();
            break;
          }
          // 128 is the decoded tag value for field 16 with wire type 0, even though it took two
          // bytes on the wire.
          case 128: {
            TradingDay = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
