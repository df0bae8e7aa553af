/*
 * Backs one editable order row built from an InstructOrderModel instruction. The constructor
 * copies side, instrument, price type and quantity/amount mode from the model, listens for the
 * model's quantity changes, and subscribes to market data. Each quote goes to OnMarketData, which
 * stores it, refreshes the colour and limit flags, recomputes EntrustPrice through CreatePrice,
 * and sets StockStatus. CreatePrice starts from an ask or bid price chosen by AskBidType and side,
 * then moves it by HeelPlate tick steps and clamps it to the day's price limits. AskBidType,
 * HeelPlate and IsLock recompute the price or its description when set. Clear must be called to
 * drop the model subscription.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Media;
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Structs.Units;
using GALRETRA.UI.Utility;
using com.dalbevan.galretra.mdapi;
using com.cytatix.jalratra.common.netcomm.proto;

namespace GALRETRA.UI.Controls
{
  public class BaseTradeInstruct : BaseTrade
  {
    private Range amountRange;
    private AskBidPriceType askBidType;
    private double availableAmount;
    private Visibility availableAmountVisibility;
    private long availableQty;
    private Visibility availableQtyVisibility;
    /// <summary>
    /// The number of tick steps CreatePrice adds to the base quote; a negative value moves the
    /// price down.
    /// </summary>
    private int heelPlate;
    /// <summary>
    /// When true, CreatePrice leaves EntrustPrice as it is and HeelDescription shows the fixed
    /// label.
    /// </summary>
    private bool isLock;
    private bool isLowerLimitPrice;
    private bool isSelected;
    private bool isUpperLimitPrice;
    private double lastPrice;
    private double preClose;
    private Range qtyRange;
    private StockStatus stockStatus;

    public BaseTradeInstruct(InstructOrderModel instructOrderModel)
    {
      this.TradeUnit = instructOrderModel.Content.Account;
      // Buy and Sell set only the IsBuy/IsSell pair; any other side is copied into both MarginSide
      // and SelectedSide.
      switch (instructOrderModel.Content.Side)
      {
        default:
          this.MarginSide = instructOrderModel.Content.Side;
          this.SelectedSide = instructOrderModel.Content.Side;
          break;
        case Side.Buy:
          this.IsSell = false;
          this.IsBuy = true;
          break;
        case Side.Sell:
          this.IsBuy = false;
          this.IsSell = true;
          break;
      }
      // The backing fields are written directly, so no change notification fires for them here.
      this.symbol = instructOrderModel.Symbol;
      this.market = instructOrderModel.Market;
      if (instructOrderModel.Stock != null)
        this.Stock = instructOrderModel.Stock;
      else if (instructOrderModel.Option != null)
        this.Option = instructOrderModel.Option;
      else if (instructOrderModel.Future != null)
        this.Future = instructOrderModel.Future;
      else
      {
        // With no instrument object to set, Symbol and Market are announced by hand so bound views
        // see the values copied from the model.
        this.RaisePropertyChanged<string>((System.Linq.Expressions.Expression<Func<string>>) (() => this.Symbol), false);
        this.RaisePropertyChanged<TRXMarket?>((System.Linq.Expressions.Expression<Func<TRXMarket?>>) (() => this.Market), false);
      }
      this.OpenClose = instructOrderModel.OpenClose;
      this.HedgeFlag = instructOrderModel.HedgeFlag;
      this.EntrustPrice = instructOrderModel.Content.InstructionPrice;
      this.InstructOrderModel = instructOrderModel;
      this.QtyType = instructOrderModel.Content.QtyType;
      // A limited instruction allows only no_specific_price. A market instruction allows every
      // TRXPriceType except limit_price and no_specific_price whose PriceTypeLimitAttribute lists
      // the target market.
      switch (instructOrderModel.Content.PriceType)
      {
        case InstructionPriceType.Limited:
          this.PriceTypeList = (IEnumerable<TRXPriceType>)new TRXPriceType[1] { TRXPriceType.no_specific_price };
          this.PriceType = this.PriceTypeList.FirstOrDefault<TRXPriceType>();
          break;
        case InstructionPriceType.Market:
          Tuple<Exchange, TRXMarket?> symbolEm = this.GetSymbolEM();
          this.PriceTypeList = ((IEnumerable<TRXPriceType>) this.Enums<TRXPriceType>()).Where<TRXPriceType>((Func<TRXPriceType, bool>) (i =>
          {
            // The target market is szhk_market when the exchange is SZ or no market is known, and
            // otherwise the resolved market; for example, an SH symbol with sh_market keeps only
            // the price types tagged for sh_market.
            return i != TRXPriceType.limit_price && i != TRXPriceType.no_specific_price && ((IEnumerable<TRXMarket>) ((PriceTypeLimitAttribute) i.GetAttribute<PriceTypeLimitAttribute>(true)).Types).Contains<TRXMarket>(symbolEm.Item1 == Exchange.SZ ? TRXMarket.szhk_market : (!symbolEm.Item2.HasValue ? TRXMarket.szhk_market : symbolEm.Item2.Value));
          }));
          this.PriceType = this.PriceTypeList.FirstOrDefault<TRXPriceType>();
          break;
      }
      // Exactly one of quantity or amount is editable and shown, matching the instruction's mode,
      // and it is prefilled with the full enabled value from the model.
      switch (instructOrderModel.QtyType)
      {
        case TRXInstructionQtyType.trx_qty_type:
          this.EnableQty = true;
          this.EnableAmount = false;
          this.AvailableQty = instructOrderModel.EnableQty;
          this.AvailableQtyVisibility = Visibility.Visible;
          this.AvailableAmountVisibility = Visibility.Collapsed;
          this.EntrustQty = instructOrderModel.EnableQty;
          break;
        case TRXInstructionQtyType.trx_amount_type:
          this.EnableQty = false;
          this.EnableAmount = true;
          this.AvailableAmount = instructOrderModel.EnableAmount;
          this.AvailableQtyVisibility = Visibility.Collapsed;
          this.AvailableAmountVisibility = Visibility.Visible;
          this.EntrustAmount = instructOrderModel.EnableAmount;
          break;
      }
      this.PositionType = instructOrderModel.PositionType;
      // This handler keeps AvailableQty/AvailableAmount in step with the model; Clear removes it.
      this.InstructOrderModel.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.BaseTradeInstruct_PropertyChanged);
      this.AllEntrustAmount = new RelayCommand(new Action(this.DoAllEntrustAmount));
      this.AllEntrustQty = new RelayCommand(new Action(this.DoAllEntrustQty));
      this.RaisePropertyChanged<long>((System.Linq.Expressions.Expression<Func<long>>) (() => this.EntrustQty), false);
      // The symbol is supplied as a function so the current Stock's MdSymbol is read when needed;
      // it yields null while no Stock is set.
      DataCoach.Instance.SubMarketData((Func<string>)(() =>
      {
        return this.Stock?.MdSymbol;
      }), (Action<MarketData>)(md => this.OnMarketData(md)));
    }

    public override AccountType[] AccountTypes => new AccountType[1] { AccountType.Margin };

    public RelayCommand AllEntrustAmount { get; }

    public RelayCommand AllEntrustQty { get; }

    public Range AmountRange
    {
      get => this.amountRange;
      set
      {
        this.Set<Range>((System.Linq.Expressions.Expression<Func<Range>>) (() => this.AmountRange), ref this.amountRange, value, false);
      }
    }

    public AskBidPriceType AskBidType
    {
      get => this.askBidType;
      set
      {
        this.Set<AskBidPriceType>((System.Linq.Expressions.Expression<Func<AskBidPriceType>>) (() => this.AskBidType), ref this.askBidType, value, false);
        // Changing the quote side resets the price type to no_specific_price when the list
        // allows it, so CreatePrice recomputes from quotes instead of zeroing the price.
        if (this.PriceTypeList == null || this.PriceTypeList.Contains<TRXPriceType>(TRXPriceType.no_specific_price))
          this.PriceType = TRXPriceType.no_specific_price;
        this.RaisePropertyChanged<string>((System.Linq.Expressions.Expression<Func<string>>) (() => this.HeelDescription), false);
        this.CreatePrice();
      }
    }

    public double AvailableAmount
    {
      get => this.availableAmount;
      set
      {
        this.Set<double>((System.Linq.Expressions.Expression<Func<double>>) (() => this.AvailableAmount), ref this.availableAmount, value, false);
        // The amount range is capped at the available amount only in amount mode; otherwise it
        // uses a large fixed ceiling.
        this.AmountRange = new Range(0M, (Decimal) (this.InstructOrderModel.QtyType == TRXInstructionQtyType.trx_amount_type ? value : 99999999999999.98), false);
        // A zero or negative available amount updates the range but leaves the current
        // EntrustAmount in place.
        if (value <= 0.0)
          return;
        this.EntrustAmount = value;
      }
    }

    public Visibility AvailableAmountVisibility
    {
      get => this.availableAmountVisibility;
      set
      {
        this.Set<Visibility>((System.Linq.Expressions.Expression<Func<Visibility>>) (() => this.AvailableAmountVisibility), ref this.availableAmountVisibility, value, false);
      }
    }

    public long AvailableQty
    {
      get => this.availableQty;
      set
      {
        this.Set<long>((System.Linq.Expressions.Expression<Func<long>>) (() => this.AvailableQty), ref this.availableQty, value, false);
        // This mirrors AvailableAmount: the cap applies only in quantity mode, and only a positive
        // value overwrites EntrustQty.
        this.QtyRange = new Range(0M, (Decimal) (this.InstructOrderModel.QtyType == TRXInstructionQtyType.trx_qty_type ? value : 99999999999999.98), false);
        if (value <= 0L)
          return;
        this.EntrustQty = value;
      }
    }

    public Visibility AvailableQtyVisibility
    {
      get => this.availableQtyVisibility;
      set
      {
        this.Set<Visibility>((System.Linq.Expressions.Expression<Func<Visibility>>) (() => this.AvailableQtyVisibility), ref this.availableQtyVisibility, value, false);
      }
    }

    /// <summary>
    /// The colour compares the last price with the previous close: higher gives the hex-coded
    /// brush, equal gives white, lower gives lime green. Because LastPrice raises no change for
    /// Brush, the refresh depends on PreClose being set afterwards.
    /// </summary>
    public Brush Brush
    {
      get
      {
        BrushConverter brushConverter = new BrushConverter();
        if (this.LastPrice > this.PreClose)
          return (Brush) brushConverter.ConvertFromString("#FC2721");
        return this.LastPrice == this.PreClose ? (Brush) Brushes.White : (Brush) Brushes.LimeGreen;
      }
    }

    public override TRXExtraTradingRequestType ExtraTradingRequestType => TRXExtraTradingRequestType.trx_etrt_none;

    public string HeelDescription
    {
      get
      {
        // Only no_specific_price, any_price and best_price follow the quote; every other price
        // type shows "-".
        if (this.PriceType != TRXPriceType.no_specific_price && this.PriceType != TRXPriceType.any_price)
        {
          if (this.PriceType != TRXPriceType.best_price)
            return "-";
        }
        return this.IsLock ? "固定" : string.Format("{0}(跟盘{1}档)", (object) this.AskBidType.GetDescription((string) null, true), (object) this.HeelPlate);
      }
    }

    public int HeelPlate
    {
      get => this.heelPlate;
      set
      {
        this.Set<int>((System.Linq.Expressions.Expression<Func<int>>) (() => this.HeelPlate), ref this.heelPlate, value, false);
        this.CreatePrice();
        this.RaisePropertyChanged<string>((System.Linq.Expressions.Expression<Func<string>>) (() => this.HeelDescription), false);
      }
    }

    public InstructOrderModel InstructOrderModel { get; }

    public bool IsLock
    {
      get => this.isLock;
      set
      {
        this.Set<bool>((System.Linq.Expressions.Expression<Func<bool>>) (() => this.IsLock), ref this.isLock, value, false);
        this.RaisePropertyChanged<string>((System.Linq.Expressions.Expression<Func<string>>) (() => this.HeelDescription), false);
      }
    }

    public bool IsLowerLimitPrice
    {
      get => this.isLowerLimitPrice;
      set
      {
        this.Set<bool>((System.Linq.Expressions.Expression<Func<bool>>) (() => this.IsLowerLimitPrice), ref this.isLowerLimitPrice, value, false);
      }
    }

    public bool IsSelected
    {
      get => this.isSelected;
      set
      {
        this.Set<bool>((System.Linq.Expressions.Expression<Func<bool>>) (() => this.IsSelected), ref this.isSelected, value, false);
      }
    }

    public bool IsUpperLimitPrice
    {
      get => this.isUpperLimitPrice;
      set
      {
        this.Set<bool>((System.Linq.Expressions.Expression<Func<bool>>) (() => this.IsUpperLimitPrice), ref this.isUpperLimitPrice, value, false);
      }
    }

    public double LastPrice
    {
      get => this.lastPrice;
      set
      {
        this.Set<double>((System.Linq.Expressions.Expression<Func<double>>) (() => this.LastPrice), ref this.lastPrice, value, false);
      }
    }

    public MarketData MarketData { get; set; }

    public override List<TRXMarket> Markets => new List<TRXMarket>()
    {
      TRXMarket.hk_market,
      TRXMarket.sh_market,
      TRXMarket.sz_market,
      TRXMarket.us_market
    };

    public double PreClose
    {
      get => this.preClose;
      set
      {
        // The field is written without its own change notification; only Brush is raised, which
        // repaints the colour after OnMarketData has set both LastPrice and PreClose.
        this.preClose = value;
        this.RaisePropertyChanged<Brush>((System.Linq.Expressions.Expression<Func<Brush>>) (() => this.Brush), false);
      }
    }

    /// <summary>
    /// This uses the same colour rule as Brush but compares EntrustPrice with PreClose; it is
    /// refreshed from OnCanBuyQty.
    /// </summary>
    public Brush PriceBrush
    {
      get
      {
        BrushConverter brushConverter = new BrushConverter();
        if (this.EntrustPrice > this.PreClose)
          return (Brush) brushConverter.ConvertFromString("#FC2721");
        return this.EntrustPrice == this.PreClose ? (Brush) Brushes.White : (Brush) Brushes.LimeGreen;
      }
    }

    public Range QtyRange
    {
      get => this.qtyRange;
      set
      {
        this.Set<Range>((System.Linq.Expressions.Expression<Func<Range>>) (() => this.QtyRange), ref this.qtyRange, value, false);
      }
    }

    public InstructionQtyType QtyType { get; }

    public override List<TRXSide> Sides => new List<TRXSide>()
    {
      TRXSide.side_buy,
      TRXSide.side_sell
    };

    public StockStatus StockStatus
    {
      get => this.stockStatus;
      set
      {
        this.Set<StockStatus>((System.Linq.Expressions.Expression<Func<StockStatus>>) (() => this.StockStatus), ref this.stockStatus, value, false);
      }
    }

    public override string TradeName => "买入/卖出";

    /// <summary>
    /// This detaches from InstructOrderModel; the market-data subscription made in the constructor
    /// is not touched here.
    /// </summary>
    public void Clear()
    {
      this.InstructOrderModel.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(this.BaseTradeInstruct_PropertyChanged);
    }

    /// <summary>
    /// This derives EntrustPrice from the latest quote. Price types that do not follow the quote
    /// get a zero price. Otherwise nothing changes until a quote, a Stock and an unlocked state are
    /// all present.
    /// </summary>
    public void CreatePrice()
    {
      if (this.PriceType != TRXPriceType.no_specific_price && this.PriceType != TRXPriceType.any_price && this.PriceType != TRXPriceType.best_price)
      {
        this.EntrustPrice = 0.0;
      }
      else
      {
        if (this.MarketData == null || this.IsLock || this.Stock == null)
          return;
        EX_TradingRule tradingRule = DataCoach.Instance.GetTradingRule(this.Stock.TradingRuleCode);
        // The AskBidType attribute maps the chosen quote level and the buy/sell side to a
        // MarketData property name, which is then read by reflection.
        string name = this.AskBidType.GetAttribute<AskBidDirectAttribute>(true).GetAskBid(this.SelectedSide == TRXSide.side_buy).ToString();
        PropertyInfo property = this.MarketData.GetType().GetProperty(name);
        if (property == (PropertyInfo) null)
          return;
        double num1 = (double) property.FastGetValue(this.MarketData);
        // An empty quote at the chosen level falls back to the first positive price in a fixed
        // list. A buy scans AskPrice10 down to AskPrice1 and then BidPrice1; a sell scans
        // BidPrice10 down to BidPrice1 and then AskPrice1.
        if (num1 == 0.0)
        {
          List<string> list = new List<string>();
          if (this.SelectedSide == TRXSide.side_buy)
          {
            for (int index = 10; index > 0; --index)
            {
              list.Add(string.Format("AskPrice{0}", (object) index));
            }
            list.Add("BidPrice1");
          }
          else if (this.SelectedSide == TRXSide.side_sell)
          {
            for (int index = 10; index > 0; --index)
            {
              list.Add(string.Format("BidPrice{0}", (object) index));
            }
            list.Add("AskPrice1");
          }
          foreach (string name1 in list)
          {
            PropertyInfo property1 = this.MarketData.GetType().GetProperty(name1);
            if (property1 != (PropertyInfo) null)
            {
              double num3 = (double) property1.FastGetValue(this.MarketData);
              if (num3 > 0.0)
              {
                num1 = num3;
                break;
              }
            }
          }
          // If no level has a positive price, the entrust price is set to zero and no tick offset
          // is applied.
          if (num1 == 0.0)
          {
            this.EntrustPrice = num1;
            return;
          }
        }
        double num2 = 0.0;
        if (tradingRule != null)
        {
          double? nullable;
          // Rule codes containing "HK" in any case use the tick band that contains the base price,
          // and no matching band means a tick of 0. All other rules use one flat TickSize, and a
          // missing rule also gives a tick of 0.
          if (!tradingRule.TradingRuleCode.ToString().ToUpper().Contains("HK"))
          {
            nullable = new double?(tradingRule.TickSize);
          }
          else
          {
            TickRule tickRule = tradingRule.TickRules.FirstOrDefault<TickRule>((Func<TickRule, bool>) (i => i.From <= num1 && num1 <= i.To));
            nullable = tickRule != null ? new double?(tickRule.TickSize) : new double?();
          }
          num2 = nullable.GetValueOrDefault();
        }
        // For example, a base of 10.00, a tick of 0.01 and HeelPlate 3 give 10.03. If the upper
        // limit is 10.02, the result is clamped to 10.02. A limit of zero or less is treated as
        // absent and does not clamp.
        double num4 = num1 + num2 * (double) this.HeelPlate;
        if (num4 > this.MarketData.UpperLimitPrice && this.MarketData.UpperLimitPrice > 0.0)
          this.EntrustPrice = this.MarketData.UpperLimitPrice;
        else if (num4 < this.MarketData.LowerLimitPrice && this.MarketData.LowerLimitPrice > 0.0)
          this.EntrustPrice = this.MarketData.LowerLimitPrice;
        else
          this.EntrustPrice = num4;
      }
    }

    public override void DoAlgoOrder() => this.RaiseOrderSuccess(TradeType.Algo);

    /// <summary>
    /// Both subscription methods read Stock.MdSymbol, so a Stock must be set before calling them.
    /// </summary>
    public void SubMarketData() => HttpChannel.SubStock(this.Stock.MdSymbol);

    public void UnSubMarketData() => HttpChannel.UnSubStock(this.Stock.MdSymbol);

    protected override void OnCanBuyQty()
    {
      base.OnCanBuyQty();
      this.RaisePropertyChanged<Brush>((System.Linq.Expressions.Expression<Func<Brush>>) (() => this.PriceBrush), false);
    }

    private void BaseTradeInstruct_PropertyChanged(
      object sender,
      System.ComponentModel.PropertyChangedEventArgs e)
    {
      // Only the model's EnableQty and EnableAmount changes are forwarded; going through the
      // Available setters also updates the range and the entrust value.
      if (e.PropertyName == "EnableQty")
        this.AvailableQty = this.InstructOrderModel.EnableQty;
      else if (e.PropertyName == "EnableAmount")
        this.AvailableAmount = this.InstructOrderModel.EnableAmount;
    }

    private void DoAllEntrustAmount()
    {
      this.EntrustAmount = this.InstructOrderModel.EnableAmount;
      this.RaisePropertyChanged<double>((System.Linq.Expressions.Expression<Func<double>>) (() => this.EntrustAmount), false);
    }

    /// <summary>
    /// Both EntrustQty and EntrustAmount are raised, so a view showing the amount derived from
    /// quantity also refreshes.
    /// </summary>
    private void DoAllEntrustQty()
    {
      this.EntrustQty = this.InstructOrderModel.EnableQty;
      this.RaisePropertyChanged<long>((System.Linq.Expressions.Expression<Func<long>>) (() => this.EntrustQty), false);
      this.RaisePropertyChanged<double>((System.Linq.Expressions.Expression<Func<double>>) (() => this.EntrustAmount), false);
    }

    /// <summary>
    /// The order of steps matters here. PreClose comes after LastPrice so the Brush refresh sees
    /// both new values. MarketData is stored before CreatePrice, which reads it.
    /// </summary>
    private void OnMarketData(MarketData md)
    {
      this.LastPrice = md.LastPrice;
      this.PreClose = md.PreClose;
      this.MarketData = md;
      this.IsUpperLimitPrice = md.IsUpperLimitPrice();
      this.IsLowerLimitPrice = md.IsLowerLimitPrice();
      this.CreatePrice();
      // The status is chosen by priority: lower limit first, then upper limit, then Stop whenever
      // the quote reports stopped, otherwise Normal.
      if (this.IsLowerLimitPrice)
        this.StockStatus = StockStatus.LowerLimit;
      else if (this.IsUpperLimitPrice)
        this.StockStatus = StockStatus.UpperLimit;
      else if (this.Stock != null && this.Stock.IsSuspended && md.IsStop())
        this.StockStatus = StockStatus.Stop;
      else if (md.IsStop())
        this.StockStatus = StockStatus.Stop;
      else
        this.StockStatus = StockStatus.Normal;
    }
  }
}
