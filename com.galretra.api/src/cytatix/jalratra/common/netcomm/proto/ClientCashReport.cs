/*
 * Carries one client's cash and asset figures as a protobuf message with 29 fields: ClientId,
 * Account and TradingDay are 32-bit integers and the other 26 are doubles. Reading goes through
 * Parser, which makes an empty instance and fills it with MergeFrom(CodedInputStream); writing
 * goes through WriteTo, and CalculateSize must give exactly the byte count WriteTo will produce.
 * Every field equal to zero is left off the wire, so a zero field and an absent field read back
 * the same. Tags this type does not know are kept in _unknownFields, so they are written out
 * again, copied, merged, compared and hashed along with the known fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace com.cytatix.jalratra.common.netcomm.proto {

  /// <summary>
  /// 客户端现金报表
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClientCashReport : pb::IMessage<ClientCashReport> {
    /// <summary>
    /// One parser is shared by all callers; its factory hands each parse a fresh, all-zero
    /// instance, so parsed messages never share state.
    /// </summary>
    private static readonly pb::MessageParser<ClientCashReport> _parser = new pb::MessageParser<ClientCashReport>(() => new ClientCashReport());
    /// <summary>
    /// Stays null until an unrecognized tag is read or merged in; when set, WriteTo appends it
    /// after the known fields, so data this type cannot interpret still survives a read-write round
    /// trip.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Entry point for decoding, for example ClientCashReport.Parser.ParseFrom(bytes), which fills
    /// a new instance through the stream overload of MergeFrom.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ClientCashReport> Parser { get { return _parser; } }

    /// <summary>
    /// Looks up entry 43 in the message list of QueryReflection.Descriptor; that index has to keep
    /// matching this type's position in that file descriptor, or reflection and JSON formatting
    /// would describe the wrong message.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      get { return QueryReflection.Descriptor.MessageTypes[43]; }
    }

    /// <summary>
    /// Explicit interface member so code holding only an IMessage reaches the same static
    /// descriptor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Leaves every numeric field at 0 and _unknownFields at null, which is also the state an empty
    /// input stream produces.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ClientCashReport() {
    }

    /// <summary>
    /// All known fields are int or double, so plain assignment gives the copy its own values; the
    /// unknown-field set is cloned so later merges into one object do not show up in the other.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ClientCashReport(ClientCashReport other) : this() {
      clientId_ = other.clientId_;
      account_ = other.account_;
      openAccountBalance_ = other.openAccountBalance_;
      initialBalance_ = other.initialBalance_;
      availableBalance_ = other.availableBalance_;
      frozenBalance_ = other.frozenBalance_;
      totalAsset_ = other.totalAsset_;
      marketValue_ = other.marketValue_;
      totalFundBalance_ = other.totalFundBalance_;
      stockMarketValue_ = other.stockMarketValue_;
      market_ = other.market_;
      hkAvailableBalance_ = other.hkAvailableBalance_;
      cashAvailableFund_ = other.cashAvailableFund_;
      tradingDay_ = other.tradingDay_;
      withdrawableBalance_ = other.withdrawableBalance_;
      availableMargin_ = other.availableMargin_;
      normalBorrowingCash_ = other.normalBorrowingCash_;
      specialBorrowingCash_ = other.specialBorrowingCash_;
      currentMargin_ = other.currentMargin_;
      commission_ = other.commission_;
      frozenMargin_ = other.frozenMargin_;
      frozenCash_ = other.frozenCash_;
      closeProfit_ = other.closeProfit_;
      positionProfit_ = other.positionProfit_;
      hkmarketValue_ = other.hkmarketValue_;
      netAsset_ = other.netAsset_;
      deposit_ = other.deposit_;
      withdraw_ = other.withdraw_;
      enableOutAsset_ = other.enableOutAsset_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    /// <summary>
    /// Returns an independent copy through the copy constructor; setting a property on either
    /// object afterwards leaves the other unchanged.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ClientCashReport Clone() {
      return new ClientCashReport(this);
    }

    /// <summary>
    /// Field numbers set the wire tags used below: tag equals field number times 8 plus the wire
    /// type, so field 1 as a varint (type 0) gives tag 8; changing a number breaks compatibility
    /// with existing encoded data.
    /// </summary>
    public const int ClientIdFieldNumber = 1;
    /// <summary>
    /// Default 0 means "not sent": WriteTo skips it and MergeFrom(ClientCashReport) will not copy
    /// it.
    /// </summary>
    private int clientId_;
    /// <summary>
    /// 客户端ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int ClientId {
      get { return clientId_; }
      // Setters take any value without checks; negative numbers and, for the double properties,
      // NaN or infinity are stored and serialized as given.
      set {
        clientId_ = value;
      }
    }

    /// <summary>
    /// Field 2 as a varint gives tag 2 times 8 plus 0, which is 16.
    /// </summary>
    public const int AccountFieldNumber = 2;
    private int account_;
    /// <summary>
    /// 账户
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Account {
      get { return account_; }
      set {
        account_ = value;
      }
    }

    /// <summary>
    /// Field 3 is a double sent as a fixed 64-bit value (wire type 1), so its tag is 3 times 8 plus
    /// 1, which is 25.
    /// </summary>
    public const int OpenAccountBalanceFieldNumber = 3;
    private double openAccountBalance_;
    /// <summary>
    /// 开户结余
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double OpenAccountBalance {
      get { return openAccountBalance_; }
      set {
        openAccountBalance_ = value;
      }
    }

    public const int InitialBalanceFieldNumber = 4;
    private double initialBalance_;
    /// <summary>
    /// 初始入金
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double InitialBalance {
      get { return initialBalance_; }
      set {
        initialBalance_ = value;
      }
    }

    public const int AvailableBalanceFieldNumber = 5;
    private double availableBalance_;
    /// <summary>
    /// 可用资金
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double AvailableBalance {
      get { return availableBalance_; }
      set {
        availableBalance_ = value;
      }
    }

    public const int FrozenBalanceFieldNumber = 6;
    private double frozenBalance_;
    /// <summary>
    /// 冻结资金
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double FrozenBalance {
      get { return frozenBalance_; }
      set {
        frozenBalance_ = value;
      }
    }

    /// <summary>
    /// Field 7 with wire type 1 gives tag 57; every double in this message follows the same rule.
    /// </summary>
    public const int TotalAssetFieldNumber = 7;
    private double totalAsset_;
    /// <summary>
    /// 总资产
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double TotalAsset {
      get { return totalAsset_; }
      set {
        totalAsset_ = value;
      }
    }

    public const int MarketValueFieldNumber = 8;
    private double marketValue_;
    /// <summary>
    /// 总市值
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double MarketValue {
      get { return marketValue_; }
      set {
        marketValue_ = value;
      }
    }

    public const int TotalFundBalanceFieldNumber = 9;
    private double totalFundBalance_;
    /// <summary>
    /// 总权益
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double TotalFundBalance {
      get { return totalFundBalance_; }
      set {
        totalFundBalance_ = value;
      }
    }

    public const int StockMarketValueFieldNumber = 10;
    private double stockMarketValue_;
    /// <summary>
    /// 股票市值
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double StockMarketValue {
      get { return stockMarketValue_; }
      set {
        stockMarketValue_ = value;
      }
    }

    /// <summary>
    /// Field 11, tag 89; it is handled the same way as the other doubles.
    /// </summary>
    public const int MarketFieldNumber = 11;
    private double market_;
    /// <summary>
    /// 持仓盈亏
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double Market {
      get { return market_; }
      set {
        market_ = value;
      }
    }

    /// <summary>
    /// Field 12, tag 97; its only treatment in the code below is the generic double handling.
    /// </summary>
    public const int HkAvailableBalanceFieldNumber = 12;
    private double hkAvailableBalance_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double HkAvailableBalance {
      get { return hkAvailableBalance_; }
      set {
        hkAvailableBalance_ = value;
      }
    }

    public const int CashAvailableFundFieldNumber = 13;
    private double cashAvailableFund_;
    /// <summary>
    /// 现金
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double CashAvailableFund {
      get { return cashAvailableFund_; }
      set {
        cashAvailableFund_ = value;
      }
    }

    /// <summary>
    /// Field 14 is an int32 varint, so its tag is 14 times 8 plus 0, which is 112; like ClientId
    /// and Account it is compared with != rather than the bitwise double comparer.
    /// </summary>
    public const int TradingDayFieldNumber = 14;
    private int tradingDay_;
    /// <summary>
    /// 交易日
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int TradingDay {
      get { return tradingDay_; }
      set {
        tradingDay_ = value;
      }
    }

    /// <summary>
    /// Field 15, tag 121, is the last field whose tag still fits in one byte, since 121 is below
    /// 128.
    /// </summary>
    public const int WithdrawableBalanceFieldNumber = 15;
    private double withdrawableBalance_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double WithdrawableBalance {
      get { return withdrawableBalance_; }
      set {
        withdrawableBalance_ = value;
      }
    }

    /// <summary>
    /// From field 16 on the tags pass 127: 16 times 8 plus 1 is 129, which takes two varint bytes,
    /// so these fields cost one extra byte each on the wire.
    /// </summary>
    public const int AvailableMarginFieldNumber = 16;
    private double availableMargin_;
    /// <summary>
    /// 可用保证金
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double AvailableMargin {
      get { return availableMargin_; }
      set {
        availableMargin_ = value;
      }
    }

    /// <summary>
    /// Field 17, tag 137, written as the two bytes 137 and 1.
    /// </summary>
    public const int NormalBorrowingCashFieldNumber = 17;
    private double normalBorrowingCash_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double NormalBorrowingCash {
      get { return normalBorrowingCash_; }
      set {
        normalBorrowingCash_ = value;
      }
    }

    /// <summary>
    /// Field 18, tag 145, written as the two bytes 145 and 1.
    /// </summary>
    public const int SpecialBorrowingCashFieldNumber = 18;
    private double specialBorrowingCash_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double SpecialBorrowingCash {
      get { return specialBorrowingCash_; }
      set {
        specialBorrowingCash_ = value;
      }
    }

    public const int CurrentMarginFieldNumber = 19;
    private double currentMargin_;
    /// <summary>
    /// 占用保证金
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double CurrentMargin {
      get { return currentMargin_; }
      set {
        currentMargin_ = value;
      }
    }

    public const int CommissionFieldNumber = 20;
    private double commission_;
    /// <summary>
    /// 总手续费
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double Commission {
      get { return commission_; }
      set {
        commission_ = value;
      }
    }

    public const int FrozenMarginFieldNumber = 21;
    private double frozenMargin_;
    /// <summary>
    /// 冻结保证金
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double FrozenMargin {
      get { return frozenMargin_; }
      set {
        frozenMargin_ = value;
      }
    }

    public const int FrozenCashFieldNumber = 22;
    private double frozenCash_;
    /// <summary>
    /// 冻结资金
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double FrozenCash {
      get { return frozenCash_; }
      set {
        frozenCash_ = value;
      }
    }

    public const int CloseProfitFieldNumber = 23;
    private double closeProfit_;
    /// <summary>
    /// 已实现盈亏
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double CloseProfit {
      get { return closeProfit_; }
      set {
        closeProfit_ = value;
      }
    }

    public const int PositionProfitFieldNumber = 24;
    private double positionProfit_;
    /// <summary>
    /// 未实现盈亏
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double PositionProfit {
      get { return positionProfit_; }
      set {
        positionProfit_ = value;
      }
    }

    public const int HkmarketValueFieldNumber = 25;
    private double hkmarketValue_;
    /// <summary>
    /// 港股市值
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double HkmarketValue {
      get { return hkmarketValue_; }
      set {
        hkmarketValue_ = value;
      }
    }

    public const int NetAssetFieldNumber = 26;
    private double netAsset_;
    /// <summary>
    /// 资产净值
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double NetAsset {
      get { return netAsset_; }
      set {
        netAsset_ = value;
      }
    }

    public const int DepositFieldNumber = 27;
    private double deposit_;
    /// <summary>
    /// 存入金额
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double Deposit {
      get { return deposit_; }
      set {
        deposit_ = value;
      }
    }

    public const int WithdrawFieldNumber = 28;
    private double withdraw_;
    /// <summary>
    /// 转出金额
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double Withdraw {
      get { return withdraw_; }
      set {
        withdraw_ = value;
      }
    }

    /// <summary>
    /// Field 29 is the highest number here: 29 times 8 plus 1 is 233, written as the bytes 233 and
    /// 1.
    /// </summary>
    public const int EnableOutAssetFieldNumber = 29;
    private double enableOutAsset_;
    /// <summary>
    /// 可转出金额
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double EnableOutAsset {
      get { return enableOutAsset_; }
      set {
        enableOutAsset_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as ClientCashReport);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(ClientCashReport other) {
      // A null argument is never equal; the reference check after it is only a shortcut for
      // comparing an object with itself.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The integer fields use ordinary value comparison.
      if (ClientId != other.ClientId) return false;
      if (Account != other.Account) return false;
      // Doubles are compared by bit pattern, not with ==, so a NaN equals a NaN with the same
      // bits, while 0.0 and -0.0 count as different; this matches the hashing below.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(OpenAccountBalance, other.OpenAccountBalance)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(InitialBalance, other.InitialBalance)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(AvailableBalance, other.AvailableBalance)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(FrozenBalance, other.FrozenBalance)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(TotalAsset, other.TotalAsset)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(MarketValue, other.MarketValue)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(TotalFundBalance, other.TotalFundBalance)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(StockMarketValue, other.StockMarketValue)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Market, other.Market)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(HkAvailableBalance, other.HkAvailableBalance)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(CashAvailableFund, other.CashAvailableFund)) return false;
      if (TradingDay != other.TradingDay) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(WithdrawableBalance, other.WithdrawableBalance)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(AvailableMargin, other.AvailableMargin)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(NormalBorrowingCash, other.NormalBorrowingCash)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(SpecialBorrowingCash, other.SpecialBorrowingCash)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(CurrentMargin, other.CurrentMargin)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Commission, other.Commission)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(FrozenMargin, other.FrozenMargin)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(FrozenCash, other.FrozenCash)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(CloseProfit, other.CloseProfit)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(PositionProfit, other.PositionProfit)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(HkmarketValue, other.HkmarketValue)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(NetAsset, other.NetAsset)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Deposit, other.Deposit)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Withdraw, other.Withdraw)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(EnableOutAsset, other.EnableOutAsset)) return false;
      // Uses the static object.Equals, so two null sets count as equal and otherwise the sets
      // compare their contents.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-zero field, so an all-zero message without
      // unknown fields hashes to 1; equal messages share bit patterns and therefore always get
      // equal hashes.
      int hash = 1;
      if (ClientId != 0) hash ^= ClientId.GetHashCode();
      if (Account != 0) hash ^= Account.GetHashCode();
      // A value of -0.0 compares equal to 0D here and is skipped; it is also not written by
      // WriteTo, so it reads back as 0.0.
      if (OpenAccountBalance != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(OpenAccountBalance);
      if (InitialBalance != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(InitialBalance);
      if (AvailableBalance != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(AvailableBalance);
      if (FrozenBalance != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(FrozenBalance);
      if (TotalAsset != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(TotalAsset);
      if (MarketValue != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(MarketValue);
      if (TotalFundBalance != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(TotalFundBalance);
      if (StockMarketValue != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(StockMarketValue);
      if (Market != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Market);
      if (HkAvailableBalance != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(HkAvailableBalance);
      if (CashAvailableFund != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(CashAvailableFund);
      if (TradingDay != 0) hash ^= TradingDay.GetHashCode();
      if (WithdrawableBalance != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(WithdrawableBalance);
      if (AvailableMargin != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(AvailableMargin);
      if (NormalBorrowingCash != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(NormalBorrowingCash);
      if (SpecialBorrowingCash != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(SpecialBorrowingCash);
      if (CurrentMargin != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(CurrentMargin);
      if (Commission != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Commission);
      if (FrozenMargin != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(FrozenMargin);
      if (FrozenCash != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(FrozenCash);
      if (CloseProfit != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(CloseProfit);
      if (PositionProfit != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(PositionProfit);
      if (HkmarketValue != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(HkmarketValue);
      if (NetAsset != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(NetAsset);
      if (Deposit != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Deposit);
      if (Withdraw != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Withdraw);
      if (EnableOutAsset != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(EnableOutAsset);
      // Unknown fields take part in the hash because Equals compares them too; leaving them out
      // here would still be consistent but would cause more collisions.
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      // Produces diagnostic JSON text through the library's JsonFormatter rather than a wire
      // encoding, so it is meant for logs and debugging only.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes the fields in ascending field-number order, each one only when it is non-zero: first
    /// its tag, then the value, with int32 as a varint and double as eight fixed little-endian
    /// bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ClientId != 0) {
        // Tag 8 marks field 1 as a varint; for example ClientId 5 is written as the two bytes 8
        // and 5.
        output.WriteRawTag(8);
        output.WriteInt32(ClientId);
      }
      if (Account != 0) {
        output.WriteRawTag(16);
        // A negative int32 is sign-extended to a ten-byte varint, which ComputeInt32Size in
        // CalculateSize also takes into account.
        output.WriteInt32(Account);
      }
      if (OpenAccountBalance != 0D) {
        // Tag 25 marks field 3 as fixed 64-bit, and exactly eight value bytes follow.
        output.WriteRawTag(25);
        output.WriteDouble(OpenAccountBalance);
      }
      if (InitialBalance != 0D) {
        output.WriteRawTag(33);
        output.WriteDouble(InitialBalance);
      }
      if (AvailableBalance != 0D) {
        output.WriteRawTag(41);
        output.WriteDouble(AvailableBalance);
      }
      if (FrozenBalance != 0D) {
        output.WriteRawTag(49);
        output.WriteDouble(FrozenBalance);
      }
      if (TotalAsset != 0D) {
        output.WriteRawTag(57);
        output.WriteDouble(TotalAsset);
      }
      if (MarketValue != 0D) {
        output.WriteRawTag(65);
        output.WriteDouble(MarketValue);
      }
      if (TotalFundBalance != 0D) {
        output.WriteRawTag(73);
        output.WriteDouble(TotalFundBalance);
      }
      if (StockMarketValue != 0D) {
        output.WriteRawTag(81);
        output.WriteDouble(StockMarketValue);
      }
      if (Market != 0D) {
        output.WriteRawTag(89);
        output.WriteDouble(Market);
      }
      if (HkAvailableBalance != 0D) {
        output.WriteRawTag(97);
        output.WriteDouble(HkAvailableBalance);
      }
      if (CashAvailableFund != 0D) {
        output.WriteRawTag(105);
        output.WriteDouble(CashAvailableFund);
      }
      if (TradingDay != 0) {
        // Tag 112 marks field 14 as a varint.
        output.WriteRawTag(112);
        output.WriteInt32(TradingDay);
      }
      if (WithdrawableBalance != 0D) {
        output.WriteRawTag(121);
        output.WriteDouble(WithdrawableBalance);
      }
      if (AvailableMargin != 0D) {
        // The two bytes encode tag 129 as a varint: the low seven bits (1) with the continuation
        // bit set make 129, and the remaining 129 shifted right by 7 gives 1.
        output.WriteRawTag(129, 1);
        output.WriteDouble(AvailableMargin);
      }
      if (NormalBorrowingCash != 0D) {
        output.WriteRawTag(137, 1);
        output.WriteDouble(NormalBorrowingCash);
      }
      if (SpecialBorrowingCash != 0D) {
        output.WriteRawTag(145, 1);
        output.WriteDouble(SpecialBorrowingCash);
      }
      if (CurrentMargin != 0D) {
        output.WriteRawTag(153, 1);
        output.WriteDouble(CurrentMargin);
      }
      if (Commission != 0D) {
        output.WriteRawTag(161, 1);
        output.WriteDouble(Commission);
      }
      if (FrozenMargin != 0D) {
        output.WriteRawTag(169, 1);
        output.WriteDouble(FrozenMargin);
      }
      if (FrozenCash != 0D) {
        output.WriteRawTag(177, 1);
        output.WriteDouble(FrozenCash);
      }
      if (CloseProfit != 0D) {
        output.WriteRawTag(185, 1);
        output.WriteDouble(CloseProfit);
      }
      if (PositionProfit != 0D) {
        output.WriteRawTag(193, 1);
        output.WriteDouble(PositionProfit);
      }
      if (HkmarketValue != 0D) {
        output.WriteRawTag(201, 1);
        output.WriteDouble(HkmarketValue);
      }
      if (NetAsset != 0D) {
        output.WriteRawTag(209, 1);
        output.WriteDouble(NetAsset);
      }
      if (Deposit != 0D) {
        output.WriteRawTag(217, 1);
        output.WriteDouble(Deposit);
      }
      if (Withdraw != 0D) {
        output.WriteRawTag(225, 1);
        output.WriteDouble(Withdraw);
      }
      if (EnableOutAsset != 0D) {
        // Tag 233 for field 29 splits the same way: low seven bits 105 plus the continuation bit
        // make 233, and 233 shifted right by 7 leaves 1.
        output.WriteRawTag(233, 1);
        output.WriteDouble(EnableOutAsset);
      }
      // Unknown fields go last, after all known fields, so bytes this type did not recognize are
      // sent on unchanged.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      // Each branch must use the same condition as the matching branch in WriteTo; if the two
      // disagree, callers that size a buffer from this value would get the wrong length.
      int size = 0;
      if (ClientId != 0) {
        // One tag byte plus the varint length of the value: ClientId 5 gives 1 plus 1, which is 2;
        // 300 gives 1 plus 2, which is 3; a negative id gives 1 plus 10, which is 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ClientId);
      }
      if (Account != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Account);
      }
      if (OpenAccountBalance != 0D) {
        // One tag byte plus the eight bytes of a fixed 64-bit double, so nine bytes whenever the
        // value is non-zero.
        size += 1 + 8;
      }
      if (InitialBalance != 0D) {
        size += 1 + 8;
      }
      if (AvailableBalance != 0D) {
        size += 1 + 8;
      }
      if (FrozenBalance != 0D) {
        size += 1 + 8;
      }
      if (TotalAsset != 0D) {
        size += 1 + 8;
      }
      if (MarketValue != 0D) {
        size += 1 + 8;
      }
      if (TotalFundBalance != 0D) {
        size += 1 + 8;
      }
      if (StockMarketValue != 0D) {
        size += 1 + 8;
      }
      if (Market != 0D) {
        size += 1 + 8;
      }
      if (HkAvailableBalance != 0D) {
        size += 1 + 8;
      }
      if (CashAvailableFund != 0D) {
        size += 1 + 8;
      }
      if (TradingDay != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TradingDay);
      }
      if (WithdrawableBalance != 0D) {
        size += 1 + 8;
      }
      if (AvailableMargin != 0D) {
        // Tags from 129 up take two bytes, so these doubles cost 2 plus 8, which is 10 bytes; a
        // message with all 29 fields set and small integers comes to 13 times 9 plus 14 times 10
        // plus 3 times 2, which is 263 bytes.
        size += 2 + 8;
      }
      if (NormalBorrowingCash != 0D) {
        size += 2 + 8;
      }
      if (SpecialBorrowingCash != 0D) {
        size += 2 + 8;
      }
      if (CurrentMargin != 0D) {
        size += 2 + 8;
      }
      if (Commission != 0D) {
        size += 2 + 8;
      }
      if (FrozenMargin != 0D) {
        size += 2 + 8;
      }
      if (FrozenCash != 0D) {
        size += 2 + 8;
      }
      if (CloseProfit != 0D) {
        size += 2 + 8;
      }
      if (PositionProfit != 0D) {
        size += 2 + 8;
      }
      if (HkmarketValue != 0D) {
        size += 2 + 8;
      }
      if (NetAsset != 0D) {
        size += 2 + 8;
      }
      if (Deposit != 0D) {
        size += 2 + 8;
      }
      if (Withdraw != 0D) {
        size += 2 + 8;
      }
      if (EnableOutAsset != 0D) {
        size += 2 + 8;
      }
      if (_unknownFields != null) {
        // The size of the retained unknown fields is added, because WriteTo emits them as well.
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Only non-zero fields of other overwrite this instance, so a merge can never reset a field to
    /// 0; for example if Deposit is 100, merging a report whose Deposit is 0 keeps 100, while one
    /// with 50 gives 50.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(ClientCashReport other) {
      // Merging null does nothing, so callers need no null check of their own.
      if (other == null) {
        return;
      }
      if (other.ClientId != 0) {
        ClientId = other.ClientId;
      }
      if (other.Account != 0) {
        Account = other.Account;
      }
      if (other.OpenAccountBalance != 0D) {
        OpenAccountBalance = other.OpenAccountBalance;
      }
      if (other.InitialBalance != 0D) {
        InitialBalance = other.InitialBalance;
      }
      if (other.AvailableBalance != 0D) {
        AvailableBalance = other.AvailableBalance;
      }
      if (other.FrozenBalance != 0D) {
        FrozenBalance = other.FrozenBalance;
      }
      if (other.TotalAsset != 0D) {
        TotalAsset = other.TotalAsset;
      }
      if (other.MarketValue != 0D) {
        MarketValue = other.MarketValue;
      }
      if (other.TotalFundBalance != 0D) {
        TotalFundBalance = other.TotalFundBalance;
      }
      if (other.StockMarketValue != 0D) {
        StockMarketValue = other.StockMarketValue;
      }
      if (other.Market != 0D) {
        Market = other.Market;
      }
      if (other.HkAvailableBalance != 0D) {
        HkAvailableBalance = other.HkAvailableBalance;
      }
      if (other.CashAvailableFund != 0D) {
        CashAvailableFund = other.CashAvailableFund;
      }
      if (other.TradingDay != 0) {
        TradingDay = other.TradingDay;
      }
      if (other.WithdrawableBalance != 0D) {
        WithdrawableBalance = other.WithdrawableBalance;
      }
      if (other.AvailableMargin != 0D) {
        AvailableMargin = other.AvailableMargin;
      }
      if (other.NormalBorrowingCash != 0D) {
        NormalBorrowingCash = other.NormalBorrowingCash;
      }
      if (other.SpecialBorrowingCash != 0D) {
        SpecialBorrowingCash = other.SpecialBorrowingCash;
      }
      if (other.CurrentMargin != 0D) {
        CurrentMargin = other.CurrentMargin;
      }
      if (other.Commission != 0D) {
        Commission = other.Commission;
      }
      if (other.FrozenMargin != 0D) {
        FrozenMargin = other.FrozenMargin;
      }
      if (other.FrozenCash != 0D) {
        FrozenCash = other.FrozenCash;
      }
      if (other.CloseProfit != 0D) {
        CloseProfit = other.CloseProfit;
      }
      if (other.PositionProfit != 0D) {
        PositionProfit = other.PositionProfit;
      }
      if (other.HkmarketValue != 0D) {
        HkmarketValue = other.HkmarketValue;
      }
      if (other.NetAsset != 0D) {
        NetAsset = other.NetAsset;
      }
      if (other.Deposit != 0D) {
        Deposit = other.Deposit;
      }
      if (other.Withdraw != 0D) {
        Withdraw = other.Withdraw;
      }
      if (other.EnableOutAsset != 0D) {
        EnableOutAsset = other.EnableOutAsset;
      }
      // The unknown fields of other are merged in after this instance's own, so neither set is
      // lost.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of the input; each known tag sets its
    /// property, so when a field number appears twice the later value wins, and a zero read from
    /// the stream does set the field to 0.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Any unmatched tag goes to _unknownFields instead of raising an error, including a
          // known field sent with another wire type, for example field 3 as a varint arrives as
          // tag 24 rather than 25 and is kept there.
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          // Tag 8 is field 1 as a varint; ReadInt32 also accepts the ten-byte form of a negative
          // value.
          case 8: {
            ClientId = input.ReadInt32();
            break;
          }
          case 16: {
            Account = input.ReadInt32();
            break;
          }
          // Tag 25 is field 3 as fixed 64-bit; ReadDouble consumes exactly eight bytes.
          case 25: {
            OpenAccountBalance = input.ReadDouble();
            break;
          }
          case 33: {
            InitialBalance = input.ReadDouble();
            break;
          }
          case 41: {
            AvailableBalance = input.ReadDouble();
            break;
          }
          case 49: {
            FrozenBalance = input.ReadDouble();
            break;
          }
          case 57: {
            TotalAsset = input.ReadDouble();
            break;
          }
          case 65: {
            MarketValue = input.ReadDouble();
            break;
          }
          case 73: {
            TotalFundBalance = input.ReadDouble();
            break;
          }
          case 81: {
            StockMarketValue = input.ReadDouble();
            break;
          }
          case 89: {
            Market = input.ReadDouble();
            break;
          }
          case 97: {
            HkAvailableBalance = input.ReadDouble();
            break;
          }
          case 105: {
            CashAvailableFund = input.ReadDouble();
            break;
          }
          // Tag 112 is field 14, the last integer field read here.
          case 112: {
            TradingDay = input.ReadInt32();
            break;
          }
          case 121: {
            WithdrawableBalance = input.ReadDouble();
            break;
          }
          // ReadTag returns the decoded tag value, so the two bytes 129 and 1 arrive here as the
          // single number 129.
          case 129: {
            AvailableMargin = input.ReadDouble();
            break;
          }
          case 137: {
            NormalBorrowingCash = input.ReadDouble();
            break;
          }
          case 145: {
            SpecialBorrowingCash = input.ReadDouble();
            break;
          }
          case 153: {
            CurrentMargin = input.ReadDouble();
            break;
          }
          case 161: {
            Commission = input.ReadDouble();
            break;
          }
          case 169: {
            FrozenMargin = input.ReadDouble();
            break;
          }
          case 177: {
            FrozenCash = input.ReadDouble();
            break;
          }
          case 185: {
            CloseProfit = input.ReadDouble();
            break;
          }
          case 193: {
            PositionProfit = input.ReadDouble();
            break;
          }
          case 201: {
            HkmarketValue = input.ReadDouble();
            break;
          }
          case 209: {
            NetAsset = input.ReadDouble();
            break;
          }
          case 217: {
            Deposit = input.ReadDouble();
            break;
          }
          case 225: {
            Withdraw = input.ReadDouble();
            break;
          }
          // Tag 233 is field 29; tags past it, like every other unmatched tag, fall to the default
          // branch.
          case 233: {
            EnableOutAsset = input.ReadDouble();
            break;
          }
        }
      }
    }

  }
}

#endregion Designer generated code
