/*
 * Holds one client credit-account asset snapshot as a protobuf message of 55 fields and converts
 * it to and from the protobuf wire format. The fields are an int32 account, 51 doubles, an int32
 * trading day, an int64 update time and a string credit level. Decoding starts at Parser, whose
 * factory creates an empty instance that MergeFrom(CodedInputStream) fills tag by tag. Encoding
 * goes through CalculateSize and WriteTo, which must skip exactly the same default-valued fields
 * so the computed length matches the bytes written. Clone copies every field, MergeFrom(other)
 * overlays only non-default values, and Equals and GetHashCode cover the same fields plus any
 * unknown fields kept from parsing.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace com.cytatix.jalratra.common.netcomm.proto {

  /// <summary>
/// 客户信用资金资产信息  response
/// </summary>
public sealed class ClientCreditAssetReport : pb::IMessage<ClientCreditAssetReport> {
  /// <summary>
  /// One static parser is shared by all callers. Its factory lambda builds a fresh, empty report
  /// for each parse, so every decoded message gets its own instance before
  /// MergeFrom(CodedInputStream) fills it.
  /// </summary>
  private static readonly pb::MessageParser<ClientCreditAssetReport> _parser = new pb::MessageParser<ClientCreditAssetReport>(() => new ClientCreditAssetReport());
  /// <summary>
  /// Holds fields read from the wire whose tag matches no case in MergeFrom(CodedInputStream). It
  /// stays null until the first such field arrives, which is why GetHashCode, WriteTo and
  /// CalculateSize test it for null before use. The copy constructor clones it and MergeFrom(other)
  /// merges it, so this data survives copying and is written back after the known fields.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  /// <summary>Field number for the "account" field.</summary>
  public const int AccountFieldNumber = 1;
  /// <summary>
  /// Field 1 is an int32 sent as a varint. Its tag is (1 &lt;&lt; 3) | 0 = 8, a single byte. Zero
  /// is the default and is not written, so an account of 0 cannot be told apart from an absent
  /// account after parsing.
  /// </summary>
  private int account_;

  /// <summary>Field number for the "guaranty_asset" field.</summary>
  public const int GuarantyAssetFieldNumber = 2;
  /// <summary>
  /// Fields 2 to 44 and 48 to 55 are doubles sent with wire type 1 as eight fixed bytes. Field 2's
  /// tag is (2 &lt;&lt; 3) | 1 = 17, which is the value used by WriteRawTag(17) and by case 17 in
  /// the reader.
  /// </summary>
  private double guarantyAsset_;

  /// <summary>Field number for the "total_debit" field.</summary>
  public const int TotalDebitFieldNumber = 3;
  private double totalDebit_;

  /// <summary>Field number for the "net_asset" field.</summary>
  public const int NetAssetFieldNumber = 4;
  private double netAsset_;

  /// <summary>Field number for the "market_value" field.</summary>
  public const int MarketValueFieldNumber = 5;
  private double marketValue_;

  /// <summary>Field number for the "cash_asset" field.</summary>
  public const int CashAssetFieldNumber = 6;
  private double cashAsset_;

  /// <summary>Field number for the "maintenance_ratio" field.</summary>
  public const int MaintenanceRatioFieldNumber = 7;
  private double maintenanceRatio_;

  /// <summary>Field number for the "available_margin" field.</summary>
  public const int AvailableMarginFieldNumber = 8;
  private double availableMargin_;

  /// <summary>Field number for the "used_margin" field.</summary>
  public const int UsedMarginFieldNumber = 9;
  private double usedMargin_;

  /// <summary>Field number for the "withdraw_quota" field.</summary>
  public const int WithdrawQuotaFieldNumber = 10;
  private double withdrawQuota_;

  /// <summary>Field number for the "available_buy_collateral" field.</summary>
  public const int AvailableBuyCollateralFieldNumber = 11;
  private double availableBuyCollateral_;

  /// <summary>Field number for the "available_buy_margin_buy" field.</summary>
  public const int AvailableBuyMarginBuyFieldNumber = 12;
  private double availableBuyMarginBuy_;

  /// <summary>Field number for the "available_buy_repay" field.</summary>
  public const int AvailableBuyRepayFieldNumber = 13;
  private double availableBuyRepay_;

  /// <summary>Field number for the "available_cash_repay" field.</summary>
  public const int AvailableCashRepayFieldNumber = 14;
  private double availableCashRepay_;

  /// <summary>Field number for the "margin_buy_limit" field.</summary>
  public const int MarginBuyLimitFieldNumber = 15;
  private double marginBuyLimit_;

  /// <summary>Field number for the "available_margin_buy" field.</summary>
  public const int AvailableMarginBuyFieldNumber = 16;
  /// <summary>
  /// Field 16 is the first field whose tag no longer fits in one varint byte. Its tag is (16
  /// &lt;&lt; 3) | 1 = 129, written as the two bytes 129, 1. From this field on, CalculateSize
  /// counts two tag bytes per field.
  /// </summary>
  private double availableMarginBuy_;

  /// <summary>Field number for the "used_margin_buy_quota" field.</summary>
  public const int UsedMarginBuyQuotaFieldNumber = 17;
  private double usedMarginBuyQuota_;

  /// <summary>Field number for the "purchase_used_margin" field.</summary>
  public const int PurchaseUsedMarginFieldNumber = 18;
  private double purchaseUsedMargin_;

  /// <summary>Field number for the "margin_buy_amount" field.</summary>
  public const int MarginBuyAmountFieldNumber = 19;
  private double marginBuyAmount_;

  /// <summary>Field number for the "margin_buy_commission" field.</summary>
  public const int MarginBuyCommissionFieldNumber = 20;
  private double marginBuyCommission_;

  /// <summary>Field number for the "margin_buy_interest" field.</summary>
  public const int MarginBuyInterestFieldNumber = 21;
  private double marginBuyInterest_;

  /// <summary>Field number for the "margin_buy_market_value" field.</summary>
  public const int MarginBuyMarketValueFieldNumber = 22;
  private double marginBuyMarketValue_;

  /// <summary>Field number for the "margin_buy_profit" field.</summary>
  public const int MarginBuyProfitFieldNumber = 23;
  private double marginBuyProfit_;

  /// <summary>Field number for the "short_sell_limit" field.</summary>
  public const int ShortSellLimitFieldNumber = 24;
  private double shortSellLimit_;

  /// <summary>Field number for the "available_to_short_sell" field.</summary>
  public const int AvailableToShortSellFieldNumber = 25;
  private double availableToShortSell_;

  /// <summary>Field number for the "used_short_sell_quota" field.</summary>
  public const int UsedShortSellQuotaFieldNumber = 26;
  private double usedShortSellQuota_;

  /// <summary>Field number for the "reverse_used_margin" field.</summary>
  public const int ReverseUsedMarginFieldNumber = 27;
  private double reverseUsedMargin_;

  /// <summary>Field number for the "short_sell_amount" field.</summary>
  public const int ShortSellAmountFieldNumber = 28;
  private double shortSellAmount_;

  /// <summary>Field number for the "short_sell_commission" field.</summary>
  public const int ShortSellCommissionFieldNumber = 29;
  private double shortSellCommission_;

  /// <summary>Field number for the "short_sell_interest" field.</summary>
  public const int ShortSellInterestFieldNumber = 30;
  private double shortSellInterest_;

  /// <summary>Field number for the "short_sell_market_value" field.</summary>
  public const int ShortSellMarketValueFieldNumber = 31;
  private double shortSellMarketValue_;

  /// <summary>Field number for the "short_sell_profit" field.</summary>
  public const int ShortSellProfitFieldNumber = 32;
  /// <summary>
  /// Field 32 has tag (32 &lt;&lt; 3) | 1 = 257. Since 257 = 1 + 2 * 128, it is written as the
  /// bytes 129, 2: the low seven bits with the continuation bit set, then the high part.
  /// </summary>
  private double shortSellProfit_;

  /// <summary>Field number for the "other_commission" field.</summary>
  public const int OtherCommissionFieldNumber = 33;
  private double otherCommission_;

  /// <summary>Field number for the "underlying_market_value" field.</summary>
  public const int UnderlyingMarketValueFieldNumber = 34;
  private double underlyingMarketValue_;

  /// <summary>Field number for the "no_fill_margin_buy_amount" field.</summary>
  public const int NoFillMarginBuyAmountFieldNumber = 35;
  private double noFillMarginBuyAmount_;

  /// <summary>Field number for the "no_fill_short_sell_amount" field.</summary>
  public const int NoFillShortSellAmountFieldNumber = 36;
  private double noFillShortSellAmount_;

  /// <summary>Field number for the "other_amount" field.</summary>
  public const int OtherAmountFieldNumber = 37;
  private double otherAmount_;

  /// <summary>Field number for the "other_interest" field.</summary>
  public const int OtherInterestFieldNumber = 38;
  private double otherInterest_;

  /// <summary>Field number for the "collateral_conversion_asset" field.</summary>
  public const int CollateralConversionAssetFieldNumber = 39;
  private double collateralConversionAsset_;

  /// <summary>Field number for the "short_sell_balance" field.</summary>
  public const int ShortSellBalanceFieldNumber = 40;
  private double shortSellBalance_;

  /// <summary>Field number for the "total_interest" field.</summary>
  public const int TotalInterestFieldNumber = 41;
  private double totalInterest_;

  /// <summary>Field number for the "max_margin_amount" field.</summary>
  public const int MaxMarginAmountFieldNumber = 42;
  private double maxMarginAmount_;

  /// <summary>Field number for the "asset_modify" field.</summary>
  public const int AssetModifyFieldNumber = 43;
  private double assetModify_;

  /// <summary>Field number for the "securities_financing_cost" field.</summary>
  public const int SecuritiesFinancingCostFieldNumber = 44;
  private double securitiesFinancingCost_;

  /// <summary>Field number for the "trading_day" field.</summary>
  public const int TradingDayFieldNumber = 45;
  /// <summary>
  /// Field 45 is an int32 varint rather than a double. Its tag is (45 &lt;&lt; 3) | 0 = 360 = 104 +
  /// 2 * 128, and 104 | 128 = 232, so WriteTo emits the bytes 232, 2.
  /// </summary>
  private int tradingDay_;

  /// <summary>Field number for the "updating_time" field.</summary>
  public const int UpdatingTimeFieldNumber = 46;
  /// <summary>
  /// Field 46 is an int64 varint with tag 368, written as bytes 240, 2. Its encoded size depends on
  /// the value's magnitude through ComputeInt64Size, instead of a fixed 8 bytes as for the doubles.
  /// </summary>
  private long updatingTime_;

  /// <summary>Field number for the "credit_level" field.</summary>
  public const int CreditLevelFieldNumber = 47;
  /// <summary>
  /// Field 47 is the only string field and uses wire type 2 (length-delimited), with tag 378
  /// written as bytes 250, 2. It starts as the empty string and the CreditLevel setter rejects
  /// null. Because of that, Equals, GetHashCode, WriteTo, CalculateSize and MergeFrom(other) can
  /// all read it without a null check.
  /// </summary>
  private string creditLevel_ = "";

  /// <summary>Field number for the "margin_buy_ratio" field.</summary>
  public const int MarginBuyRatioFieldNumber = 48;
  /// <summary>
  /// Field 48 opens the third tag range: (48 &lt;&lt; 3) | 1 = 385 = 1 + 3 * 128, written as bytes
  /// 129, 3.
  /// </summary>
  private double marginBuyRatio_;

  /// <summary>Field number for the "used_short_sell_amount" field.</summary>
  public const int UsedShortSellAmountFieldNumber = 49;
  private double usedShortSellAmount_;

  /// <summary>Field number for the "left_short_sell_amount" field.</summary>
  public const int LeftShortSellAmountFieldNumber = 50;
  private double leftShortSellAmount_;

  /// <summary>Field number for the "available_ipo_amount" field.</summary>
  public const int AvailableIpoAmountFieldNumber = 51;
  private double availableIpoAmount_;

  /// <summary>Field number for the "collateral_fin_prod_asset" field.</summary>
  public const int CollateralFinProdAssetFieldNumber = 52;
  private double collateralFinProdAsset_;

  /// <summary>Field number for the "collateral_conversion_fin_prod_asset" field.</summary>
  public const int CollateralConversionFinProdAssetFieldNumber = 53;
  private double collateralConversionFinProdAsset_;

  /// <summary>Field number for the "collateral_asset" field.</summary>
  public const int CollateralAssetFieldNumber = 54;
  private double collateralAsset_;

  /// <summary>Field number for the "unfair_net_asset" field.</summary>
  public const int UnfairNetAssetFieldNumber = 55;
  /// <summary>
  /// Field 55 is the last field, with tag (55 &lt;&lt; 3) | 1 = 441 written as bytes 185, 3. Any
  /// field added after it must also be handled in the copy constructor, Equals, GetHashCode,
  /// WriteTo, CalculateSize and both MergeFrom methods. A path that misses it will drop or ignore
  /// the field.
  /// </summary>
  private double unfairNetAsset_;

  /// <summary>
  /// Entry point for decoding, for example Parser.ParseFrom(bytes). The library creates an instance
  /// through the factory in _parser and then feeds the input to MergeFrom(CodedInputStream).
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ClientCreditAssetReport> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Picks the reflection descriptor at position 55 of QueryReflection's message list, so the
    // result depends on that list's order. ToString's JSON formatter relies on this descriptor to
    // find field names.
    get { return QueryReflection.Descriptor.MessageTypes[55]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    // The explicit interface member returns the same static descriptor, so code holding only an
    // IMessage sees the same field layout.
    get { return Descriptor; }
  }

  /// <summary>
  /// Leaves every numeric field at zero, CreditLevel at the empty string and no unknown fields. In
  /// that state WriteTo emits no bytes and CalculateSize returns 0.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ClientCreditAssetReport() {
  }

  /// <summary>
  /// Builds a copy holding the same values as other, field by field in field-number order. Chaining
  /// to this() runs the parameterless constructor first, which here does nothing beyond the field
  /// initialisers.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ClientCreditAssetReport(ClientCreditAssetReport other) : this() {
    // Value-type fields are copied directly, so later changes to either report do not show in the
    // other.
    account_ = other.account_;
    guarantyAsset_ = other.guarantyAsset_;
    totalDebit_ = other.totalDebit_;
    netAsset_ = other.netAsset_;
    marketValue_ = other.marketValue_;
    cashAsset_ = other.cashAsset_;
    maintenanceRatio_ = other.maintenanceRatio_;
    availableMargin_ = other.availableMargin_;
    usedMargin_ = other.usedMargin_;
    withdrawQuota_ = other.withdrawQuota_;
    availableBuyCollateral_ = other.availableBuyCollateral_;
    availableBuyMarginBuy_ = other.availableBuyMarginBuy_;
    availableBuyRepay_ = other.availableBuyRepay_;
    availableCashRepay_ = other.availableCashRepay_;
    marginBuyLimit_ = other.marginBuyLimit_;
    availableMarginBuy_ = other.availableMarginBuy_;
    usedMarginBuyQuota_ = other.usedMarginBuyQuota_;
    purchaseUsedMargin_ = other.purchaseUsedMargin_;
    marginBuyAmount_ = other.marginBuyAmount_;
    marginBuyCommission_ = other.marginBuyCommission_;
    marginBuyInterest_ = other.marginBuyInterest_;
    marginBuyMarketValue_ = other.marginBuyMarketValue_;
    marginBuyProfit_ = other.marginBuyProfit_;
    shortSellLimit_ = other.shortSellLimit_;
    availableToShortSell_ = other.availableToShortSell_;
    usedShortSellQuota_ = other.usedShortSellQuota_;
    reverseUsedMargin_ = other.reverseUsedMargin_;
    shortSellAmount_ = other.shortSellAmount_;
    shortSellCommission_ = other.shortSellCommission_;
    shortSellInterest_ = other.shortSellInterest_;
    shortSellMarketValue_ = other.shortSellMarketValue_;
    shortSellProfit_ = other.shortSellProfit_;
    otherCommission_ = other.otherCommission_;
    underlyingMarketValue_ = other.underlyingMarketValue_;
    noFillMarginBuyAmount_ = other.noFillMarginBuyAmount_;
    noFillShortSellAmount_ = other.noFillShortSellAmount_;
    otherAmount_ = other.otherAmount_;
    otherInterest_ = other.otherInterest_;
    collateralConversionAsset_ = other.collateralConversionAsset_;
    shortSellBalance_ = other.shortSellBalance_;
    totalInterest_ = other.totalInterest_;
    maxMarginAmount_ = other.maxMarginAmount_;
    assetModify_ = other.assetModify_;
    securitiesFinancingCost_ = other.securitiesFinancingCost_;
    tradingDay_ = other.tradingDay_;
    updatingTime_ = other.updatingTime_;
    // The string reference is shared rather than duplicated. .NET strings cannot be changed in
    // place, so the two reports still cannot affect each other through it.
    creditLevel_ = other.creditLevel_;
    marginBuyRatio_ = other.marginBuyRatio_;
    usedShortSellAmount_ = other.usedShortSellAmount_;
    leftShortSellAmount_ = other.leftShortSellAmount_;
    availableIpoAmount_ = other.availableIpoAmount_;
    collateralFinProdAsset_ = other.collateralFinProdAsset_;
    collateralConversionFinProdAsset_ = other.collateralConversionFinProdAsset_;
    collateralAsset_ = other.collateralAsset_;
    unfairNetAsset_ = other.unfairNetAsset_;
    // UnknownFieldSet.Clone gives the copy its own set, so merging further unknown data into one
    // report leaves the other unchanged. A source with no unknown fields yields a copy with none.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  /// <summary>
  /// Returns a copy through the copy constructor. This is what IMessage&lt;T&gt; requires for deep
  /// cloning.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ClientCreditAssetReport Clone() {
    return new ClientCreditAssetReport(this);
  }

  /// <summary>
  /// The setter has no range check. A negative account is accepted and, being an int32 varint, is
  /// counted at 10 bytes by CalculateSize.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Account {
    get { return account_; }
    set {
      account_ = value;
    }
  }

  /// <summary>
  /// Double setters accept any value, including NaN and infinities. Only a value comparing equal to
  /// 0D is treated as unset by WriteTo, CalculateSize, GetHashCode and MergeFrom(other). Negative
  /// zero also compares equal to 0D, so it is treated the same way and reads back as positive zero
  /// after a round trip.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double GuarantyAsset {
    get { return guarantyAsset_; }
    set {
      guarantyAsset_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double TotalDebit {
    get { return totalDebit_; }
    set {
      totalDebit_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double NetAsset {
    get { return netAsset_; }
    set {
      netAsset_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double MarketValue {
    get { return marketValue_; }
    set {
      marketValue_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double CashAsset {
    get { return cashAsset_; }
    set {
      cashAsset_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double MaintenanceRatio {
    get { return maintenanceRatio_; }
    set {
      maintenanceRatio_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double AvailableMargin {
    get { return availableMargin_; }
    set {
      availableMargin_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double UsedMargin {
    get { return usedMargin_; }
    set {
      usedMargin_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double WithdrawQuota {
    get { return withdrawQuota_; }
    set {
      withdrawQuota_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double AvailableBuyCollateral {
    get { return availableBuyCollateral_; }
    set {
      availableBuyCollateral_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double AvailableBuyMarginBuy {
    get { return availableBuyMarginBuy_; }
    set {
      availableBuyMarginBuy_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double AvailableBuyRepay {
    get { return availableBuyRepay_; }
    set {
      availableBuyRepay_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double AvailableCashRepay {
    get { return availableCashRepay_; }
    set {
      availableCashRepay_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double MarginBuyLimit {
    get { return marginBuyLimit_; }
    set {
      marginBuyLimit_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double AvailableMarginBuy {
    get { return availableMarginBuy_; }
    set {
      availableMarginBuy_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double UsedMarginBuyQuota {
    get { return usedMarginBuyQuota_; }
    set {
      usedMarginBuyQuota_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double PurchaseUsedMargin {
    get { return purchaseUsedMargin_; }
    set {
      purchaseUsedMargin_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double MarginBuyAmount {
    get { return marginBuyAmount_; }
    set {
      marginBuyAmount_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double MarginBuyCommission {
    get { return marginBuyCommission_; }
    set {
      marginBuyCommission_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double MarginBuyInterest {
    get { return marginBuyInterest_; }
    set {
      marginBuyInterest_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double MarginBuyMarketValue {
    get { return marginBuyMarketValue_; }
    set {
      marginBuyMarketValue_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double MarginBuyProfit {
    get { return marginBuyProfit_; }
    set {
      marginBuyProfit_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double ShortSellLimit {
    get { return shortSellLimit_; }
    set {
      shortSellLimit_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double AvailableToShortSell {
    get { return availableToShortSell_; }
    set {
      availableToShortSell_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double UsedShortSellQuota {
    get { return usedShortSellQuota_; }
    set {
      usedShortSellQuota_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double ReverseUsedMargin {
    get { return reverseUsedMargin_; }
    set {
      reverseUsedMargin_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double ShortSellAmount {
    get { return shortSellAmount_; }
    set {
      shortSellAmount_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double ShortSellCommission {
    get { return shortSellCommission_; }
    set {
      shortSellCommission_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double ShortSellInterest {
    get { return shortSellInterest_; }
    set {
      shortSellInterest_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double ShortSellMarketValue {
    get { return shortSellMarketValue_; }
    set {
      shortSellMarketValue_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double ShortSellProfit {
    get { return shortSellProfit_; }
    set {
      shortSellProfit_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double OtherCommission {
    get { return otherCommission_; }
    set {
      otherCommission_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double UnderlyingMarketValue {
    get { return underlyingMarketValue_; }
    set {
      underlyingMarketValue_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double NoFillMarginBuyAmount {
    get { return noFillMarginBuyAmount_; }
    set {
      noFillMarginBuyAmount_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double NoFillShortSellAmount {
    get { return noFillShortSellAmount_; }
    set {
      noFillShortSellAmount_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double OtherAmount {
    get { return otherAmount_; }
    set {
      otherAmount_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double OtherInterest {
    get { return otherInterest_; }
    set {
      otherInterest_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double CollateralConversionAsset {
    get { return collateralConversionAsset_; }
    set {
      collateralConversionAsset_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double ShortSellBalance {
    get { return shortSellBalance_; }
    set {
      shortSellBalance_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double TotalInterest {
    get { return totalInterest_; }
    set {
      totalInterest_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double MaxMarginAmount {
    get { return maxMarginAmount_; }
    set {
      maxMarginAmount_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double AssetModify {
    get { return assetModify_; }
    set {
      assetModify_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double SecuritiesFinancingCost {
    get { return securitiesFinancingCost_; }
    set {
      securitiesFinancingCost_ = value;
    }
  }

  /// <summary>
  /// Stored as a plain int with no check on its form. A value of 0 is not written and reads back as
  /// 0.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int TradingDay {
    get { return tradingDay_; }
    set {
      tradingDay_ = value;
    }
  }

  /// <summary>
  /// 64-bit value. 0L is skipped on the wire, and a negative value costs 10 varint bytes.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long UpdatingTime {
    get { return updatingTime_; }
    set {
      updatingTime_ = value;
    }
  }

  /// <summary>
  /// CheckNotNull throws ArgumentNullException when given null, which keeps creditLevel_ non-null
  /// for the rest of the class. An empty string is accepted but, like the other defaults, is not
  /// written or merged.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string CreditLevel {
    get { return creditLevel_; }
    set {
      creditLevel_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>
  /// Field 48 is again a plain double property. Its behaviour matches the doubles of fields 2 to
  /// 44, only with a two-byte tag.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double MarginBuyRatio {
    get { return marginBuyRatio_; }
    set {
      marginBuyRatio_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double UsedShortSellAmount {
    get { return usedShortSellAmount_; }
    set {
      usedShortSellAmount_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double LeftShortSellAmount {
    get { return leftShortSellAmount_; }
    set {
      leftShortSellAmount_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double AvailableIpoAmount {
    get { return availableIpoAmount_; }
    set {
      availableIpoAmount_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double CollateralFinProdAsset {
    get { return collateralFinProdAsset_; }
    set {
      collateralFinProdAsset_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double CollateralConversionFinProdAsset {
    get { return collateralConversionFinProdAsset_; }
    set {
      collateralConversionFinProdAsset_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double CollateralAsset {
    get { return collateralAsset_; }
    set {
      collateralAsset_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double UnfairNetAsset {
    get { return unfairNetAsset_; }
    set {
      unfairNetAsset_ = value;
    }
  }

  /// <summary>
  /// The as cast turns null or an object of any other type into null, which the typed overload
  /// answers with false.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as ClientCreditAssetReport);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(ClientCreditAssetReport other) {
    // A null argument is never equal to an existing report.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    // If both sides are the same reference, the report is equal without comparing its fields.
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Fields are compared in field-number order, and the first difference returns false. The int32
    // fields use ordinary equality.
    if (Account != other.Account) return false;
    // Doubles are compared by their raw 64-bit pattern rather than with ==. Two NaNs with the same
    // bits are equal, which keeps a report equal to itself when a field holds NaN. 0.0 and -0.0
    // are unequal here because their bits differ.
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(GuarantyAsset, other.GuarantyAsset)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(TotalDebit, other.TotalDebit)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(NetAsset, other.NetAsset)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(MarketValue, other.MarketValue)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(CashAsset, other.CashAsset)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(MaintenanceRatio, other.MaintenanceRatio)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(AvailableMargin, other.AvailableMargin)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(UsedMargin, other.UsedMargin)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(WithdrawQuota, other.WithdrawQuota)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(AvailableBuyCollateral, other.AvailableBuyCollateral)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(AvailableBuyMarginBuy, other.AvailableBuyMarginBuy)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(AvailableBuyRepay, other.AvailableBuyRepay)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(AvailableCashRepay, other.AvailableCashRepay)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(MarginBuyLimit, other.MarginBuyLimit)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(AvailableMarginBuy, other.AvailableMarginBuy)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(UsedMarginBuyQuota, other.UsedMarginBuyQuota)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(PurchaseUsedMargin, other.PurchaseUsedMargin)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(MarginBuyAmount, other.MarginBuyAmount)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(MarginBuyCommission, other.MarginBuyCommission)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(MarginBuyInterest, other.MarginBuyInterest)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(MarginBuyMarketValue, other.MarginBuyMarketValue)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(MarginBuyProfit, other.MarginBuyProfit)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(ShortSellLimit, other.ShortSellLimit)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(AvailableToShortSell, other.AvailableToShortSell)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(UsedShortSellQuota, other.UsedShortSellQuota)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(ReverseUsedMargin, other.ReverseUsedMargin)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(ShortSellAmount, other.ShortSellAmount)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(ShortSellCommission, other.ShortSellCommission)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(ShortSellInterest, other.ShortSellInterest)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(ShortSellMarketValue, other.ShortSellMarketValue)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(ShortSellProfit, other.ShortSellProfit)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(OtherCommission, other.OtherCommission)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(UnderlyingMarketValue, other.UnderlyingMarketValue)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(NoFillMarginBuyAmount, other.NoFillMarginBuyAmount)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(NoFillShortSellAmount, other.NoFillShortSellAmount)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(OtherAmount, other.OtherAmount)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(OtherInterest, other.OtherInterest)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(CollateralConversionAsset, other.CollateralConversionAsset)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(ShortSellBalance, other.ShortSellBalance)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(TotalInterest, other.TotalInterest)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(MaxMarginAmount, other.MaxMarginAmount)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(AssetModify, other.AssetModify)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(SecuritiesFinancingCost, other.SecuritiesFinancingCost)) return false;
    // TradingDay and UpdatingTime are integer fields, so plain != is enough.
    if (TradingDay != other.TradingDay) return false;
    if (UpdatingTime != other.UpdatingTime) return false;
    // String != compares characters ordinally by value, not by reference. CreditLevel is never
    // null on either side, so no null case arises.
    if (CreditLevel != other.CreditLevel) return false;
    // After the three non-double fields, the remaining doubles use the same bitwise comparer as
    // fields 2 to 44.
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(MarginBuyRatio, other.MarginBuyRatio)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(UsedShortSellAmount, other.UsedShortSellAmount)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(LeftShortSellAmount, other.LeftShortSellAmount)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(AvailableIpoAmount, other.AvailableIpoAmount)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(CollateralFinProdAsset, other.CollateralFinProdAsset)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(CollateralConversionFinProdAsset, other.CollateralConversionFinProdAsset)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(CollateralAsset, other.CollateralAsset)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(UnfairNetAsset, other.UnfairNetAsset)) return false;
    // The static object.Equals returns true when both sets are null and otherwise defers to the
    // set's own Equals. Two reports with identical known fields therefore still differ if only one
    // carries unknown fields.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each field that differs from its default, using the same
    // tests as WriteTo. A field left at zero contributes nothing, so a report with every field at
    // its default and no unknown fields hashes to 1.
    int hash = 1;
    // Int fields use the value's own hash. For int32 that is the value itself, so Account = 5
    // alone gives 1 ^ 5 = 4.
    if (Account != 0) hash ^= Account.GetHashCode();
    // Uses the same bitwise comparer as Equals, so reports that Equals treats as equal get the
    // same hash, including fields holding NaN.
    if (GuarantyAsset != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(GuarantyAsset);
    if (TotalDebit != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(TotalDebit);
    if (NetAsset != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(NetAsset);
    if (MarketValue != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(MarketValue);
    if (CashAsset != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(CashAsset);
    if (MaintenanceRatio != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(MaintenanceRatio);
    if (AvailableMargin != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(AvailableMargin);
    if (UsedMargin != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(UsedMargin);
    if (WithdrawQuota != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(WithdrawQuota);
    if (AvailableBuyCollateral != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(AvailableBuyCollateral);
    if (AvailableBuyMarginBuy != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(AvailableBuyMarginBuy);
    if (AvailableBuyRepay != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(AvailableBuyRepay);
    if (AvailableCashRepay != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(AvailableCashRepay);
    if (MarginBuyLimit != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(MarginBuyLimit);
    if (AvailableMarginBuy != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(AvailableMarginBuy);
    if (UsedMarginBuyQuota != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(UsedMarginBuyQuota);
    if (PurchaseUsedMargin != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(PurchaseUsedMargin);
    if (MarginBuyAmount != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(MarginBuyAmount);
    if (MarginBuyCommission != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(MarginBuyCommission);
    if (MarginBuyInterest != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(MarginBuyInterest);
    if (MarginBuyMarketValue != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(MarginBuyMarketValue);
    if (MarginBuyProfit != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(MarginBuyProfit);
    if (ShortSellLimit != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(ShortSellLimit);
    if (AvailableToShortSell != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(AvailableToShortSell);
    if (UsedShortSellQuota != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(UsedShortSellQuota);
    if (ReverseUsedMargin != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(ReverseUsedMargin);
    if (ShortSellAmount != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(ShortSellAmount);
    if (ShortSellCommission != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(ShortSellCommission);
    if (ShortSellInterest != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(ShortSellInterest);
    if (ShortSellMarketValue != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(ShortSellMarketValue);
    if (ShortSellProfit != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(ShortSellProfit);
    if (OtherCommission != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(OtherCommission);
    if (UnderlyingMarketValue != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(UnderlyingMarketValue);
    if (NoFillMarginBuyAmount != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(NoFillMarginBuyAmount);
    if (NoFillShortSellAmount != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(NoFillShortSellAmount);
    if (OtherAmount != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(OtherAmount);
    if (OtherInterest != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(OtherInterest);
    if (CollateralConversionAsset != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(CollateralConversionAsset);
    if (ShortSellBalance != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(ShortSellBalance);
    if (TotalInterest != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(TotalInterest);
    if (MaxMarginAmount != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(MaxMarginAmount);
    if (AssetModify != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(AssetModify);
    if (SecuritiesFinancingCost != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(SecuritiesFinancingCost);
    // Same pattern for the trading-day and update-time integers: zero is skipped so an unset value
    // does not change the hash.
    if (TradingDay != 0) hash ^= TradingDay.GetHashCode();
    if (UpdatingTime != 0L) hash ^= UpdatingTime.GetHashCode();
    // The length test stands in for a null test and relies on the setter keeping creditLevel_
    // non-null.
    if (CreditLevel.Length != 0) hash ^= CreditLevel.GetHashCode();
    if (MarginBuyRatio != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(MarginBuyRatio);
    if (UsedShortSellAmount != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(UsedShortSellAmount);
    if (LeftShortSellAmount != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(LeftShortSellAmount);
    if (AvailableIpoAmount != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(AvailableIpoAmount);
    if (CollateralFinProdAsset != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(CollateralFinProdAsset);
    if (CollateralConversionFinProdAsset != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(CollateralConversionFinProdAsset);
    if (CollateralAsset != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(CollateralAsset);
    if (UnfairNetAsset != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(UnfairNetAsset);
    // Unknown fields are mixed in only when present, matching Equals, which also compares them.
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Renders the report as JSON through JsonFormatter's diagnostic mode, which takes field names
    // from the descriptor. With the formatter's default settings, fields at their default value
    // are left out of the text.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Writes each non-default field in ascending field number as a pre-encoded tag followed by the
  /// value, then any unknown fields. The conditions here must stay identical to those in
  /// CalculateSize. A caller that sizes a buffer with CalculateSize before calling WriteTo would
  /// otherwise get a length that does not match the bytes written.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Worked example: with Account = 5, GuarantyAsset = 1.5 and every other field at its default,
    // this writes 8, 5 for field 1, then tag 17 and eight little-endian bytes for field 2. That is
    // 11 bytes in all, the same total CalculateSize returns for that report.
    if (Account != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(Account);
    }
    // The raw tag 17 already combines field number 2 and wire type 1, so no tag arithmetic happens
    // at run time.
    if (GuarantyAsset != 0D) {
      output.WriteRawTag(17);
      output.WriteDouble(GuarantyAsset);
    }
    if (TotalDebit != 0D) {
      output.WriteRawTag(25);
      output.WriteDouble(TotalDebit);
    }
    if (NetAsset != 0D) {
      output.WriteRawTag(33);
      output.WriteDouble(NetAsset);
    }
    if (MarketValue != 0D) {
      output.WriteRawTag(41);
      output.WriteDouble(MarketValue);
    }
    if (CashAsset != 0D) {
      output.WriteRawTag(49);
      output.WriteDouble(CashAsset);
    }
    if (MaintenanceRatio != 0D) {
      output.WriteRawTag(57);
      output.WriteDouble(MaintenanceRatio);
    }
    if (AvailableMargin != 0D) {
      output.WriteRawTag(65);
      output.WriteDouble(AvailableMargin);
    }
    if (UsedMargin != 0D) {
      output.WriteRawTag(73);
      output.WriteDouble(UsedMargin);
    }
    if (WithdrawQuota != 0D) {
      output.WriteRawTag(81);
      output.WriteDouble(WithdrawQuota);
    }
    if (AvailableBuyCollateral != 0D) {
      output.WriteRawTag(89);
      output.WriteDouble(AvailableBuyCollateral);
    }
    if (AvailableBuyMarginBuy != 0D) {
      output.WriteRawTag(97);
      output.WriteDouble(AvailableBuyMarginBuy);
    }
    if (AvailableBuyRepay != 0D) {
      output.WriteRawTag(105);
      output.WriteDouble(AvailableBuyRepay);
    }
    if (AvailableCashRepay != 0D) {
      output.WriteRawTag(113);
      output.WriteDouble(AvailableCashRepay);
    }
    if (MarginBuyLimit != 0D) {
      output.WriteRawTag(121);
      output.WriteDouble(MarginBuyLimit);
    }
    // Two-byte tags start here. The pair 129, 1 is the varint form of 129, the tag of field 16
    // with wire type 1.
    if (AvailableMarginBuy != 0D) {
      output.WriteRawTag(129, 1);
      output.WriteDouble(AvailableMarginBuy);
    }
    if (UsedMarginBuyQuota != 0D) {
      output.WriteRawTag(137, 1);
      output.WriteDouble(UsedMarginBuyQuota);
    }
    if (PurchaseUsedMargin != 0D) {
      output.WriteRawTag(145, 1);
      output.WriteDouble(PurchaseUsedMargin);
    }
    if (MarginBuyAmount != 0D) {
      output.WriteRawTag(153, 1);
      output.WriteDouble(MarginBuyAmount);
    }
    if (MarginBuyCommission != 0D) {
      output.WriteRawTag(161, 1);
      output.WriteDouble(MarginBuyCommission);
    }
    if (MarginBuyInterest != 0D) {
      output.WriteRawTag(169, 1);
      output.WriteDouble(MarginBuyInterest);
    }
    if (MarginBuyMarketValue != 0D) {
      output.WriteRawTag(177, 1);
      output.WriteDouble(MarginBuyMarketValue);
    }
    if (MarginBuyProfit != 0D) {
      output.WriteRawTag(185, 1);
      output.WriteDouble(MarginBuyProfit);
    }
    if (ShortSellLimit != 0D) {
      output.WriteRawTag(193, 1);
      output.WriteDouble(ShortSellLimit);
    }
    if (AvailableToShortSell != 0D) {
      output.WriteRawTag(201, 1);
      output.WriteDouble(AvailableToShortSell);
    }
    if (UsedShortSellQuota != 0D) {
      output.WriteRawTag(209, 1);
      output.WriteDouble(UsedShortSellQuota);
    }
    if (ReverseUsedMargin != 0D) {
      output.WriteRawTag(217, 1);
      output.WriteDouble(ReverseUsedMargin);
    }
    if (ShortSellAmount != 0D) {
      output.WriteRawTag(225, 1);
      output.WriteDouble(ShortSellAmount);
    }
    if (ShortSellCommission != 0D) {
      output.WriteRawTag(233, 1);
      output.WriteDouble(ShortSellCommission);
    }
    if (ShortSellInterest != 0D) {
      output.WriteRawTag(241, 1);
      output.WriteDouble(ShortSellInterest);
    }
    if (ShortSellMarketValue != 0D) {
      output.WriteRawTag(249, 1);
      output.WriteDouble(ShortSellMarketValue);
    }
    // Field 32's tag 257 is encoded as 129, 2: the low seven bits 1 with the continuation bit set,
    // then 2.
    if (ShortSellProfit != 0D) {
      output.WriteRawTag(129, 2);
      output.WriteDouble(ShortSellProfit);
    }
    if (OtherCommission != 0D) {
      output.WriteRawTag(137, 2);
      output.WriteDouble(OtherCommission);
    }
    if (UnderlyingMarketValue != 0D) {
      output.WriteRawTag(145, 2);
      output.WriteDouble(UnderlyingMarketValue);
    }
    if (NoFillMarginBuyAmount != 0D) {
      output.WriteRawTag(153, 2);
      output.WriteDouble(NoFillMarginBuyAmount);
    }
    if (NoFillShortSellAmount != 0D) {
      output.WriteRawTag(161, 2);
      output.WriteDouble(NoFillShortSellAmount);
    }
    if (OtherAmount != 0D) {
      output.WriteRawTag(169, 2);
      output.WriteDouble(OtherAmount);
    }
    if (OtherInterest != 0D) {
      output.WriteRawTag(177, 2);
      output.WriteDouble(OtherInterest);
    }
    if (CollateralConversionAsset != 0D) {
      output.WriteRawTag(185, 2);
      output.WriteDouble(CollateralConversionAsset);
    }
    if (ShortSellBalance != 0D) {
      output.WriteRawTag(193, 2);
      output.WriteDouble(ShortSellBalance);
    }
    if (TotalInterest != 0D) {
      output.WriteRawTag(201, 2);
      output.WriteDouble(TotalInterest);
    }
    if (MaxMarginAmount != 0D) {
      output.WriteRawTag(209, 2);
      output.WriteDouble(MaxMarginAmount);
    }
    if (AssetModify != 0D) {
      output.WriteRawTag(217, 2);
      output.WriteDouble(AssetModify);
    }
    if (SecuritiesFinancingCost != 0D) {
      output.WriteRawTag(225, 2);
      output.WriteDouble(SecuritiesFinancingCost);
    }
    // The pair 232, 2 encodes 360, field 45 with wire type 0, so the value that follows is a
    // varint, not eight fixed bytes.
    if (TradingDay != 0) {
      output.WriteRawTag(232, 2);
      output.WriteInt32(TradingDay);
    }
    // The pair 240, 2 encodes 368, field 46 as a varint; WriteInt64 writes between 1 and 10 bytes
    // depending on the value.
    if (UpdatingTime != 0L) {
      output.WriteRawTag(240, 2);
      output.WriteInt64(UpdatingTime);
    }
    // Wire type 2: WriteString emits the UTF-8 byte length as a varint and then the bytes. An
    // empty credit level is skipped entirely.
    if (CreditLevel.Length != 0) {
      output.WriteRawTag(250, 2);
      output.WriteString(CreditLevel);
    }
    // The pair 129, 3 encodes 385, field 48, the start of the third range of tags.
    if (MarginBuyRatio != 0D) {
      output.WriteRawTag(129, 3);
      output.WriteDouble(MarginBuyRatio);
    }
    if (UsedShortSellAmount != 0D) {
      output.WriteRawTag(137, 3);
      output.WriteDouble(UsedShortSellAmount);
    }
    if (LeftShortSellAmount != 0D) {
      output.WriteRawTag(145, 3);
      output.WriteDouble(LeftShortSellAmount);
    }
    if (AvailableIpoAmount != 0D) {
      output.WriteRawTag(153, 3);
      output.WriteDouble(AvailableIpoAmount);
    }
    if (CollateralFinProdAsset != 0D) {
      output.WriteRawTag(161, 3);
      output.WriteDouble(CollateralFinProdAsset);
    }
    if (CollateralConversionFinProdAsset != 0D) {
      output.WriteRawTag(169, 3);
      output.WriteDouble(CollateralConversionFinProdAsset);
    }
    if (CollateralAsset != 0D) {
      output.WriteRawTag(177, 3);
      output.WriteDouble(CollateralAsset);
    }
    // Field 55 is the last known field written, with tag 441 as bytes 185, 3.
    if (UnfairNetAsset != 0D) {
      output.WriteRawTag(185, 3);
      output.WriteDouble(UnfairNetAsset);
    }
    // Unknown fields always come after all known fields, wherever they appeared in the parsed
    // input. The byte order on output can therefore differ from the input.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Sums tag bytes plus value bytes for every field WriteTo would emit, using the same
    // non-default tests in the same order.
    int size = 0;
    if (Account != 0) {
      // Varint length depends on the value: ComputeInt32Size gives 1 byte for 0 to 127 and 2 for
      // 128 to 16383. Any negative value takes 10 bytes because it is sign-extended to 64 bits.
      // For example, Account = 300 counts 1 + 2 = 3.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
    }
    if (GuarantyAsset != 0D) {
      // Doubles are fixed64, so each costs one tag byte plus 8 value bytes, 9 in total, for fields
      // 2 through 15.
      size += 1 + 8;
    }
    if (TotalDebit != 0D) {
      size += 1 + 8;
    }
    if (NetAsset != 0D) {
      size += 1 + 8;
    }
    if (MarketValue != 0D) {
      size += 1 + 8;
    }
    if (CashAsset != 0D) {
      size += 1 + 8;
    }
    if (MaintenanceRatio != 0D) {
      size += 1 + 8;
    }
    if (AvailableMargin != 0D) {
      size += 1 + 8;
    }
    if (UsedMargin != 0D) {
      size += 1 + 8;
    }
    if (WithdrawQuota != 0D) {
      size += 1 + 8;
    }
    if (AvailableBuyCollateral != 0D) {
      size += 1 + 8;
    }
    if (AvailableBuyMarginBuy != 0D) {
      size += 1 + 8;
    }
    if (AvailableBuyRepay != 0D) {
      size += 1 + 8;
    }
    if (AvailableCashRepay != 0D) {
      size += 1 + 8;
    }
    if (MarginBuyLimit != 0D) {
      size += 1 + 8;
    }
    if (AvailableMarginBuy != 0D) {
      // From field 16 on, the tag takes two bytes, so each double here costs 10.
      size += 2 + 8;
    }
    if (UsedMarginBuyQuota != 0D) {
      size += 2 + 8;
    }
    if (PurchaseUsedMargin != 0D) {
      size += 2 + 8;
    }
    if (MarginBuyAmount != 0D) {
      size += 2 + 8;
    }
    if (MarginBuyCommission != 0D) {
      size += 2 + 8;
    }
    if (MarginBuyInterest != 0D) {
      size += 2 + 8;
    }
    if (MarginBuyMarketValue != 0D) {
      size += 2 + 8;
    }
    if (MarginBuyProfit != 0D) {
      size += 2 + 8;
    }
    if (ShortSellLimit != 0D) {
      size += 2 + 8;
    }
    if (AvailableToShortSell != 0D) {
      size += 2 + 8;
    }
    if (UsedShortSellQuota != 0D) {
      size += 2 + 8;
    }
    if (ReverseUsedMargin != 0D) {
      size += 2 + 8;
    }
    if (ShortSellAmount != 0D) {
      size += 2 + 8;
    }
    if (ShortSellCommission != 0D) {
      size += 2 + 8;
    }
    if (ShortSellInterest != 0D) {
      size += 2 + 8;
    }
    if (ShortSellMarketValue != 0D) {
      size += 2 + 8;
    }
    if (ShortSellProfit != 0D) {
      size += 2 + 8;
    }
    if (OtherCommission != 0D) {
      size += 2 + 8;
    }
    if (UnderlyingMarketValue != 0D) {
      size += 2 + 8;
    }
    if (NoFillMarginBuyAmount != 0D) {
      size += 2 + 8;
    }
    if (NoFillShortSellAmount != 0D) {
      size += 2 + 8;
    }
    if (OtherAmount != 0D) {
      size += 2 + 8;
    }
    if (OtherInterest != 0D) {
      size += 2 + 8;
    }
    if (CollateralConversionAsset != 0D) {
      size += 2 + 8;
    }
    if (ShortSellBalance != 0D) {
      size += 2 + 8;
    }
    if (TotalInterest != 0D) {
      size += 2 + 8;
    }
    if (MaxMarginAmount != 0D) {
      size += 2 + 8;
    }
    if (AssetModify != 0D) {
      size += 2 + 8;
    }
    if (SecuritiesFinancingCost != 0D) {
      size += 2 + 8;
    }
    if (TradingDay != 0) {
      // Two tag bytes plus the varint length. For example, TradingDay = 1000 needs 2 varint bytes,
      // so this adds 4.
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(TradingDay);
    }
    if (UpdatingTime != 0L) {
      // ComputeInt64Size returns 1 to 10 depending on magnitude. 1000 takes 2 bytes, while any
      // negative value takes 10.
      size += 2 + pb::CodedOutputStream.ComputeInt64Size(UpdatingTime);
    }
    if (CreditLevel.Length != 0) {
      // ComputeStringSize includes the length prefix. A three-character ASCII credit level costs 1
      // length byte plus 3 data bytes, so this adds 2 + 4 = 6. Non-ASCII characters take more than
      // one UTF-8 byte each.
      size += 2 + pb::CodedOutputStream.ComputeStringSize(CreditLevel);
    }
    if (MarginBuyRatio != 0D) {
      size += 2 + 8;
    }
    if (UsedShortSellAmount != 0D) {
      size += 2 + 8;
    }
    if (LeftShortSellAmount != 0D) {
      size += 2 + 8;
    }
    if (AvailableIpoAmount != 0D) {
      size += 2 + 8;
    }
    if (CollateralFinProdAsset != 0D) {
      size += 2 + 8;
    }
    if (CollateralConversionFinProdAsset != 0D) {
      size += 2 + 8;
    }
    if (CollateralAsset != 0D) {
      size += 2 + 8;
    }
    // Field 55 also costs 2 + 8 when non-zero, so the known fields reach at most a fixed total.
    // Only the varint and string fields vary.
    if (UnfairNetAsset != 0D) {
      size += 2 + 8;
    }
    if (_unknownFields != null) {
      // Adds the byte count of preserved unknown fields so the total matches what WriteTo appends
      // at the end.
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Overlays another report onto this one. Each field of other that is non-default replaces the
  /// local value, and defaults in other leave local values untouched. As a result, a merge can
  /// never reset a field to zero or the credit level to empty; callers needing that must assign the
  /// property directly.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(ClientCreditAssetReport other) {
    // Merging a null report does nothing, rather than throwing.
    if (other == null) {
      return;
    }
    // Worked example: with this.Account = 7, other.Account = 0 leaves 7, while other.Account = 9
    // makes it 9.
    if (other.Account != 0) {
      Account = other.Account;
    }
    // A negative zero in other compares equal to 0D and so is not copied either.
    if (other.GuarantyAsset != 0D) {
      GuarantyAsset = other.GuarantyAsset;
    }
    if (other.TotalDebit != 0D) {
      TotalDebit = other.TotalDebit;
    }
    if (other.NetAsset != 0D) {
      NetAsset = other.NetAsset;
    }
    if (other.MarketValue != 0D) {
      MarketValue = other.MarketValue;
    }
    if (other.CashAsset != 0D) {
      CashAsset = other.CashAsset;
    }
    if (other.MaintenanceRatio != 0D) {
      MaintenanceRatio = other.MaintenanceRatio;
    }
    if (other.AvailableMargin != 0D) {
      AvailableMargin = other.AvailableMargin;
    }
    if (other.UsedMargin != 0D) {
      UsedMargin = other.UsedMargin;
    }
    if (other.WithdrawQuota != 0D) {
      WithdrawQuota = other.WithdrawQuota;
    }
    if (other.AvailableBuyCollateral != 0D) {
      AvailableBuyCollateral = other.AvailableBuyCollateral;
    }
    if (other.AvailableBuyMarginBuy != 0D) {
      AvailableBuyMarginBuy = other.AvailableBuyMarginBuy;
    }
    if (other.AvailableBuyRepay != 0D) {
      AvailableBuyRepay = other.AvailableBuyRepay;
    }
    if (other.AvailableCashRepay != 0D) {
      AvailableCashRepay = other.AvailableCashRepay;
    }
    if (other.MarginBuyLimit != 0D) {
      MarginBuyLimit = other.MarginBuyLimit;
    }
    if (other.AvailableMarginBuy != 0D) {
      AvailableMarginBuy = other.AvailableMarginBuy;
    }
    if (other.UsedMarginBuyQuota != 0D) {
      UsedMarginBuyQuota = other.UsedMarginBuyQuota;
    }
    if (other.PurchaseUsedMargin != 0D) {
      PurchaseUsedMargin = other.PurchaseUsedMargin;
    }
    if (other.MarginBuyAmount != 0D) {
      MarginBuyAmount = other.MarginBuyAmount;
    }
    if (other.MarginBuyCommission != 0D) {
      MarginBuyCommission = other.MarginBuyCommission;
    }
    if (other.MarginBuyInterest != 0D) {
      MarginBuyInterest = other.MarginBuyInterest;
    }
    if (other.MarginBuyMarketValue != 0D) {
      MarginBuyMarketValue = other.MarginBuyMarketValue;
    }
    if (other.MarginBuyProfit != 0D) {
      MarginBuyProfit = other.MarginBuyProfit;
    }
    if (other.ShortSellLimit != 0D) {
      ShortSellLimit = other.ShortSellLimit;
    }
    if (other.AvailableToShortSell != 0D) {
      AvailableToShortSell = other.AvailableToShortSell;
    }
    if (other.UsedShortSellQuota != 0D) {
      UsedShortSellQuota = other.UsedShortSellQuota;
    }
    if (other.ReverseUsedMargin != 0D) {
      ReverseUsedMargin = other.ReverseUsedMargin;
    }
    if (other.ShortSellAmount != 0D) {
      ShortSellAmount = other.ShortSellAmount;
    }
    if (other.ShortSellCommission != 0D) {
      ShortSellCommission = other.ShortSellCommission;
    }
    if (other.ShortSellInterest != 0D) {
      ShortSellInterest = other.ShortSellInterest;
    }
    if (other.ShortSellMarketValue != 0D) {
      ShortSellMarketValue = other.ShortSellMarketValue;
    }
    if (other.ShortSellProfit != 0D) {
      ShortSellProfit = other.ShortSellProfit;
    }
    if (other.OtherCommission != 0D) {
      OtherCommission = other.OtherCommission;
    }
    if (other.UnderlyingMarketValue != 0D) {
      UnderlyingMarketValue = other.UnderlyingMarketValue;
    }
    if (other.NoFillMarginBuyAmount != 0D) {
      NoFillMarginBuyAmount = other.NoFillMarginBuyAmount;
    }
    if (other.NoFillShortSellAmount != 0D) {
      NoFillShortSellAmount = other.NoFillShortSellAmount;
    }
    if (other.OtherAmount != 0D) {
      OtherAmount = other.OtherAmount;
    }
    if (other.OtherInterest != 0D) {
      OtherInterest = other.OtherInterest;
    }
    if (other.CollateralConversionAsset != 0D) {
      CollateralConversionAsset = other.CollateralConversionAsset;
    }
    if (other.ShortSellBalance != 0D) {
      ShortSellBalance = other.ShortSellBalance;
    }
    if (other.TotalInterest != 0D) {
      TotalInterest = other.TotalInterest;
    }
    if (other.MaxMarginAmount != 0D) {
      MaxMarginAmount = other.MaxMarginAmount;
    }
    if (other.AssetModify != 0D) {
      AssetModify = other.AssetModify;
    }
    if (other.SecuritiesFinancingCost != 0D) {
      SecuritiesFinancingCost = other.SecuritiesFinancingCost;
    }
    // TradingDay and UpdatingTime follow the same rule: zero in other means no change here.
    if (other.TradingDay != 0) {
      TradingDay = other.TradingDay;
    }
    if (other.UpdatingTime != 0L) {
      UpdatingTime = other.UpdatingTime;
    }
    // The assignment goes through the setter, but other.CreditLevel is non-null, so its null check
    // cannot throw here.
    if (other.CreditLevel.Length != 0) {
      CreditLevel = other.CreditLevel;
    }
    if (other.MarginBuyRatio != 0D) {
      MarginBuyRatio = other.MarginBuyRatio;
    }
    if (other.UsedShortSellAmount != 0D) {
      UsedShortSellAmount = other.UsedShortSellAmount;
    }
    if (other.LeftShortSellAmount != 0D) {
      LeftShortSellAmount = other.LeftShortSellAmount;
    }
    if (other.AvailableIpoAmount != 0D) {
      AvailableIpoAmount = other.AvailableIpoAmount;
    }
    if (other.CollateralFinProdAsset != 0D) {
      CollateralFinProdAsset = other.CollateralFinProdAsset;
    }
    if (other.CollateralConversionFinProdAsset != 0D) {
      CollateralConversionFinProdAsset = other.CollateralConversionFinProdAsset;
    }
    if (other.CollateralAsset != 0D) {
      CollateralAsset = other.CollateralAsset;
    }
    // Field 55 is the last known field merged. Unknown fields are handled separately below.
    if (other.UnfairNetAsset != 0D) {
      UnfairNetAsset = other.UnfairNetAsset;
    }
    // Combines both unknown sets instead of replacing one with the other, so unknown data from
    // both reports is kept. When both are null the result stays null.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Reads tags until ReadTag returns 0 at the end of the input and dispatches on the whole tag
  /// value, which packs field number and wire type. Each match overwrites the current value through
  /// the setter, so a field repeated in the stream keeps its last occurrence. Unlike
  /// MergeFrom(other), a zero that is actually present in the input is assigned and does reset the
  /// field.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // A tag of 0 is not a valid field tag, so it serves as the end marker returned by ReadTag.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        // Any tag not listed is stored in _unknownFields rather than rejected, and WriteTo writes
        // it back out. This includes a known field number sent with an unexpected wire type: field
        // 2 sent as a varint gives tag 16, not 17.
        default:
          // MergeFieldFrom reads the value belonging to the current tag, so the stream stays
          // positioned at the next tag.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        // Case labels are decoded tag numbers, not the byte pairs used in WriteTo. Here 8 is field
        // 1 with wire type 0.
        case 8: {
          Account = input.ReadInt32();
          break;
        }
        // 17 = (2 << 3) | 1, so the next eight bytes are read as a little-endian double.
        case 17: {
          GuarantyAsset = input.ReadDouble();
          break;
        }
        case 25: {
          TotalDebit = input.ReadDouble();
          break;
        }
        case 33: {
          NetAsset = input.ReadDouble();
          break;
        }
        case 41: {
          MarketValue = input.ReadDouble();
          break;
        }
        case 49: {
          CashAsset = input.ReadDouble();
          break;
        }
        case 57: {
          MaintenanceRatio = input.ReadDouble();
          break;
        }
        case 65: {
          AvailableMargin = input.ReadDouble();
          break;
        }
        case 73: {
          UsedMargin = input.ReadDouble();
          break;
        }
        case 81: {
          WithdrawQuota = input.ReadDouble();
          break;
        }
        case 89: {
          AvailableBuyCollateral = input.ReadDouble();
          break;
        }
        case 97: {
          AvailableBuyMarginBuy = input.ReadDouble();
          break;
        }
        case 105: {
          AvailableBuyRepay = input.ReadDouble();
          break;
        }
        case 113: {
          AvailableCashRepay = input.ReadDouble();
          break;
        }
        case 121: {
          MarginBuyLimit = input.ReadDouble();
          break;
        }
        // 129 is what ReadTag decodes from the bytes 129, 1 written for field 16: 1 + 1 * 128 =
        // 129.
        case 129: {
          AvailableMarginBuy = input.ReadDouble();
          break;
        }
        case 137: {
          UsedMarginBuyQuota = input.ReadDouble();
          break;
        }
        case 145: {
          PurchaseUsedMargin = input.ReadDouble();
          break;
        }
        case 153: {
          MarginBuyAmount = input.ReadDouble();
          break;
        }
        case 161: {
          MarginBuyCommission = input.ReadDouble();
          break;
        }
        case 169: {
          MarginBuyInterest = input.ReadDouble();
          break;
        }
        case 177: {
          MarginBuyMarketValue = input.ReadDouble();
          break;
        }
        case 185: {
          MarginBuyProfit = input.ReadDouble();
          break;
        }
        case 193: {
          ShortSellLimit = input.ReadDouble();
          break;
        }
        case 201: {
          AvailableToShortSell = input.ReadDouble();
          break;
        }
        case 209: {
          UsedShortSellQuota = input.ReadDouble();
          break;
        }
        case 217: {
          ReverseUsedMargin = input.ReadDouble();
          break;
        }
        case 225: {
          ShortSellAmount = input.ReadDouble();
          break;
        }
        case 233: {
          ShortSellCommission = input.ReadDouble();
          break;
        }
        case 241: {
          ShortSellInterest = input.ReadDouble();
          break;
        }
        case 249: {
          ShortSellMarketValue = input.ReadDouble();
          break;
        }
        // 257 = (32 << 3) | 1, decoded from the bytes 129, 2 that WriteTo emits for
        // ShortSellProfit.
        case 257: {
          ShortSellProfit = input.ReadDouble();
          break;
        }
        case 265: {
          OtherCommission = input.ReadDouble();
          break;
        }
        case 273: {
          UnderlyingMarketValue = input.ReadDouble();
          break;
        }
        case 281: {
          NoFillMarginBuyAmount = input.ReadDouble();
          break;
        }
        case 289: {
          NoFillShortSellAmount = input.ReadDouble();
          break;
        }
        case 297: {
          OtherAmount = input.ReadDouble();
          break;
        }
        case 305: {
          OtherInterest = input.ReadDouble();
          break;
        }
        case 313: {
          CollateralConversionAsset = input.ReadDouble();
          break;
        }
        case 321: {
          ShortSellBalance = input.ReadDouble();
          break;
        }
        case 329: {
          TotalInterest = input.ReadDouble();
          break;
        }
        case 337: {
          MaxMarginAmount = input.ReadDouble();
          break;
        }
        case 345: {
          AssetModify = input.ReadDouble();
          break;
        }
        case 353: {
          SecuritiesFinancingCost = input.ReadDouble();
          break;
        }
        // 360 = (45 << 3) | 0, so TradingDay is read as a varint. A value too large for int32 is
        // truncated by ReadInt32 rather than rejected.
        case 360: {
          TradingDay = input.ReadInt32();
          break;
        }
        // 368 = (46 << 3) | 0, read as a 64-bit varint.
        case 368: {
          UpdatingTime = input.ReadInt64();
          break;
        }
        // 378 = (47 << 3) | 2. ReadString reads the length prefix and then that many UTF-8 bytes.
        case 378: {
          CreditLevel = input.ReadString();
          break;
        }
        // 385 = (48 << 3) | 1, the first tag of the third range.
        case 385: {
          MarginBuyRatio = input.ReadDouble();
          break;
        }
        case 393: {
          UsedShortSellAmount = input.ReadDouble();
          break;
        }
        case 401: {
          LeftShortSellAmount = input.ReadDouble();
          break;
        }
        case 409: {
          AvailableIpoAmount = input.ReadDouble();
          break;
        }
        case 417: {
          CollateralFinProdAsset = input.ReadDouble();
          break;
        }
        case 425: {
          CollateralConversionFinProdAsset = input.ReadDouble();
          break;
        }
        case 433: {
          CollateralAsset = input.ReadDouble();
          break;
        }
        // 441 = (55 << 3) | 1 is the highest tag handled; any larger tag goes to the default
        // branch.
        case 441: {
          UnfairNetAsset = input.ReadDouble();
          break;
        }
      }
    }
  }

}

}
