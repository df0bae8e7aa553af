/*
 * Validates and submits additional-issue / rights-issue orders. The user picks one of two extra
 * trading request types. CheckOrder runs a fixed sequence of checks and stops at the first
 * failure, showing a toast. DoOrder builds a TRXSingleOrderEx carrying the chosen request type,
 * sends it through HttpChannel.PlaceExtraOrder, and then raises the normal order-success event.
 */
using System;
using System.Collections.Generic;
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System.Text.RegularExpressions;

namespace GALRETRA.UI.Controls
{
  public class AdditionalRightsIssue : BaseTrade
  {
    private TRXExtraTradingRequestType selectedExtraTradingRequestType;

    /// <summary>
    /// These are the request types the user can choose from; the chosen one is held in
    /// SelectedExtraTradingRequestType.
    /// </summary>
    public List<TRXExtraTradingRequestType> ExtraTradingRequestTypeList { get; set; } = new List<TRXExtraTradingRequestType>()
    {
      TRXExtraTradingRequestType.buy_open_right_issue,
      TRXExtraTradingRequestType.trx_etrt_selling_offline
    };

    public AdditionalRightsIssue()
    {
      // The constructor preselects the buy request type, so an untouched form submits a
      // buy_open_right_issue order.
      this.SelectedExtraTradingRequestType = TRXExtraTradingRequestType.buy_open_right_issue;
    }

    public override AccountType[] AccountTypes
    {
      get => new AccountType[2] { AccountType.Option, AccountType.Margin };
    }

    /// <summary>
    /// This override reports no extra request type; the type actually sent comes from
    /// SelectedExtraTradingRequestType in DoOrder.
    /// </summary>
    public override TRXExtraTradingRequestType ExtraTradingRequestType => TRXExtraTradingRequestType.trx_etrt_none;

    public override List<TRXMarket> Markets => new List<TRXMarket>()
    {
      TRXMarket.hk_market,
      TRXMarket.sh_market,
      TRXMarket.sz_market,
      TRXMarket.us_market
    };

    public TRXExtraTradingRequestType SelectedExtraTradingRequestType { get => this.selectedExtraTradingRequestType; set => this.Set<TRXExtraTradingRequestType>((System.Linq.Expressions.Expression<Func<TRXExtraTradingRequestType>>) (() => this.SelectedExtraTradingRequestType), ref this.selectedExtraTradingRequestType, value, false); }

    public override List<TRXSide> Sides { get; }

    public override string TradeName => "增发/配股";

    /// <summary>
    /// Each check that fails shows one toast and returns false, and later checks are skipped. If
    /// every check passes, the result is whatever CheckEntrustVolume returns.
    /// </summary>
    public override bool CheckOrder()
    {
      if (this.TradeUnit == 0)
      {
        Toast.Show("[产品名称]不能为空");
        return false;
      }
      // The symbol checks apply only when no Stock is selected, because DoOrder then sends the
      // typed Symbol instead of Stock.Symbol.
      if (this.Stock == null && ((IEnumerable<char>) this.Symbol).IsEmpty<char>())
      {
        Toast.Show("[代码]不能为空");
        return false;
      }
      // An empty symbol was already rejected above, so this only sees non-empty text; for example
      // "600000" passes, while "60-00" or a symbol with a space fails.
      if (this.Stock == null && !new Regex("^[a-zA-Z0-9]+$").Match(this.Symbol).Success)
      {
        Toast.Show("[代码]只能由数字或字母组成");
        return false;
      }
      if (!this.Market.HasValue)
      {
        Toast.Show("[市场]不能为空");
        return false;
      }
      // The zero-price and zero-quantity checks apply only when PriceType is no_specific_price.
      // The toast names the stock if one is selected and otherwise only the typed code.
      if (this.EntrustPrice == 0.0 && this.PriceType == TRXPriceType.no_specific_price)
      {
        if (this.Stock != null)
          Toast.Show("名称:[" + this.Stock.ShortName + "],代码:[" + this.Stock.Symbol + "],方向:[" + this.SelectedExtraTradingRequestType.GetDescription((string) null, true) + "],委托价:[0],不能下单!");
        else
          Toast.Show("代码:[" + this.Symbol + "],方向:[" + this.SelectedExtraTradingRequestType.GetDescription((string) null, true) + "],委托价:[0],不能下单!");
        return false;
      }
      if (this.EntrustQty == 0L && this.PriceType == TRXPriceType.no_specific_price)
      {
        if (this.Stock != null)
          Toast.Show("名称:[" + this.Stock.ShortName + "],代码:[" + this.Stock.Symbol + "],方向:[" + this.SelectedExtraTradingRequestType.GetDescription((string) null, true) + "],委托数量:[0],不能下单!");
        else
          Toast.Show("代码:[" + this.Symbol + "],方向:[" + this.SelectedExtraTradingRequestType.GetDescription((string) null, true) + "],委托数量:[0],不能下单!");
        return false;
      }
      if (this.CheckEntrustVolume())
        return true;
      return false;
    }

    /// <summary>
    /// An algo order sends nothing from here; it only raises the success event with TradeType.Algo.
    /// </summary>
    public override void DoAlgoOrder() => this.RaiseOrderSuccess(TradeType.Algo);

    public override void DoOrder()
    {
      // Side and price type are fixed for every extra order; only the request type differs.
      // Market.GetValueOrDefault depends on CheckOrder having already rejected a missing market.
      HttpChannel.PlaceExtraOrder(new TRXSingleOrderEx()
      {
        TradeUnit = this.TradeUnit,
        Side = TRXSide.side_buy,
        Market = this.Market.GetValueOrDefault(),
        Symbol = this.Stock != null ? this.Stock.Symbol : this.Symbol,
        Quantity = this.EntrustQty,
        PriceType = TRXPriceType.no_specific_price,
        Price = this.EntrustPrice,
        ExtraTradingType = this.SelectedExtraTradingRequestType
      });
      this.RaiseOrderSuccess(TradeType.Normal);
    }
  }
}
