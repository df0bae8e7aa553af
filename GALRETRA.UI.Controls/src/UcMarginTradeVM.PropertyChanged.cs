/*
 * Margin trading view model logic that builds a per-security summary of margin debit contracts,
 * starts batch repayment, sends plain orders and reacts to property changes on itself and on the
 * user config. SummaryMarginDebit reads TraMarginDebitCollection and the symbol filter, and writes
 * SummaryTraMarginDebitCollection. OnMarginTradePropertyChanged checks the changed property name
 * against several independent blocks. Stock, product, market and symbol changes refresh the credit
 * position type, shareholder data and borrowable quantities. A fund account change empties the
 * debit collections and rebuilds them by passing DataCoach's cached lists back through the OnTRX
 * handlers.
 */
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Net;
using com.galretra.api;
using com.galretra.api.impl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using GALRETRA.UI.Controls.Models;

namespace GALRETRA.UI.Controls
{
  public partial class UcMarginTradeVM : BaseTradeVM
  {

    #region SummaryMarginDebit

    /// <summary>
    /// Groups contracts by trade unit, position type, symbol, stock account and market, then sorts
    /// by symbol. Most fields are summed. OrderPrice and TradePrice are weighted by quantity:
    /// OrderPrice 10 with qty 100 and 12 with qty 300 gives (1000 + 3600) / 400 = 11.5.
    /// </summary>
    void SummaryMarginDebit()
    {

      // With no source collection the summary is set to default instead of keeping stale rows.
      if (this.TraMarginDebitCollection == null)
      {
        this.SummaryTraMarginDebitCollection = default;
        return;
      }

      // An empty filter keeps every contract; otherwise only contracts whose symbol contains the
      // filter text as an ordinal, case-sensitive substring are kept.
      this.SummaryTraMarginDebitCollection = (from i in this.TraMarginDebitCollection.Where(i => FilterSummarySecurityLiability.IsEmpty() || i.Content.TRXUISecurityLiability.Symbol.Contains(FilterSummarySecurityLiability))
                                              group i by new { i.Content.TRXUISecurityLiability.TradeUnit, i.Content.TRXUISecurityLiability.PositionType, i.Content.TRXUISecurityLiability.Symbol, i.Content.TRXUISecurityLiability.StockAccount, i.Content.TRXUISecurityLiability.Market } into g
                                              select new TraMarginDebit()
                                              {
                                                // AnnualRate and MarginRatio are unweighted means;
                                                // each group has at least one item, so g.Count() is
                                                // never zero. The weighted prices return 0 when
                                                // their total quantity is 0. SummaryReturnable sums
                                                // ContractDayQty only for contracts whose OpenDate
                                                // is not today's local date.
                                                TRXUISecurityLiability = new TRXUISecurityLiability()
                                                {
                                                  AnnualRate = g.Sum(j => j.Content.TRXUISecurityLiability.AnnualRate) / g.Count(),
                                                  BondUsed = g.Sum(j => j.Content.TRXUISecurityLiability.BondUsed),
                                                  ContractDayCharges = g.Sum(j => j.Content.TRXUISecurityLiability.ContractDayCharges),
                                                  ContractDayInterest = g.Sum(j => j.Content.TRXUISecurityLiability.ContractDayInterest),
                                                  ContractDayQty = g.Sum(j => j.Content.TRXUISecurityLiability.ContractDayQty),
                                                  ContractIncome = g.Sum(j => j.Content.TRXUISecurityLiability.ContractIncome),
                                                  ContractInitCharges = g.Sum(j => j.Content.TRXUISecurityLiability.ContractInitCharges),
                                                  ContractInitQty = g.Sum(j => j.Content.TRXUISecurityLiability.ContractInitQty),
                                                  ContractInterest = g.Sum(j => j.Content.TRXUISecurityLiability.ContractInterest),
                                                  InterestPaid = g.Sum(j => j.Content.TRXUISecurityLiability.InterestPaid),
                                                  MarginRatio = g.Sum(j => j.Content.TRXUISecurityLiability.MarginRatio) / g.Count(),
                                                  Market = g.Key.Market,
                                                  OrderPrice = g.Sum(j => j.Content.TRXUISecurityLiability.OrderQty) == 0 ? 0 : g.Sum(j => j.Content.TRXUISecurityLiability.OrderPrice * j.Content.TRXUISecurityLiability.OrderQty) / g.Sum(j => j.Content.TRXUISecurityLiability.OrderQty),
                                                  OrderQty = g.Sum(j => j.Content.TRXUISecurityLiability.OrderQty),
                                                  PositionType = g.Key.PositionType,
                                                  QtyPaid = g.Sum(j => j.Content.TRXUISecurityLiability.QtyPaid),

                                                  StockAccount = g.Key.StockAccount,
                                                  Symbol = g.Key.Symbol,
                                                  TotalDebit = g.Sum(j => j.Content.TRXUISecurityLiability.TotalDebit),
                                                  TradeCharges = g.Sum(j => j.Content.TRXUISecurityLiability.TradeCharges),
                                                  TradePrice = g.Sum(j => j.Content.TRXUISecurityLiability.TradeQty) == 0 ? 0 : g.Sum(j => j.Content.TRXUISecurityLiability.TradeTurnover) / g.Sum(j => j.Content.TRXUISecurityLiability.TradeQty),
                                                  TradeQty = g.Sum(j => j.Content.TRXUISecurityLiability.TradeQty),
                                                  TradeTurnover = g.Sum(j => j.Content.TRXUISecurityLiability.TradeTurnover),
                                                  TradeUnit = g.Key.TradeUnit
                                                },
                                                SummaryReturnable = g.Where(j => j.Content.TRXUISecurityLiability.OpenDate.Date != DateTime.Now.Date).Sum(j => j.Content.TRXUISecurityLiability.ContractDayQty),
                                              }
).OrderBy(i => i.TRXUISecurityLiability.Symbol).ToList();
    }
    #endregion

    /// <summary>
    /// Rebuilds RefApplyCompactRepayModels by delegating to CalcRefApplyCompactRepayModel.
    /// </summary>
    void PerformRefrushRefApplyCompact()
    {
      this.CalcRefApplyCompactRepayModel();
    }

    /// <summary>
    /// Only selected models with a positive RepayQuantity are passed to the batch dialog; if none
    /// qualify, a toast is shown and nothing opens.
    /// </summary>
    void PerformBantchRepay()
    {

      var _tradeModels = this.RefApplyCompactRepayModels.Where(i => i.IsSelected && i.RepayQuantity > 0).ToList();
      if (_tradeModels.IsEmpty())
      {
        Toast.Show("未找到可归还的合约(即待归还数量 > 0)");
        return;
      }
      var _result = BatchRepayView.Show(_tradeModels);
      // A null result, or any side other than SELL or StockRepay, leaves the tab unchanged. SELL
      // selects tab index 0 and StockRepay selects index 3.
      if (_result.HasValue)
      {
        switch (_result.Value)
        {
          case TRXSide.SELL: { this.SelectedTabIndex = 0; } break;
          case TRXSide.StockRepay:
            {
              this.SelectedTabIndex = 3;
            }
            break;
        }
      }
    }

    /// <summary>
    /// Predicate that matches a financing debit to OrderTraFinDebit by contract code alone.
    /// </summary>
    bool IsOrderTraFinDebit(TraFinDebit i)
    {
      return i.TRXUIFinancingLiability.ContractCode == this.OrderTraFinDebit.TRXUIFinancingLiability.ContractCode;
    }

    /// <summary>
    /// ClientOrderID is set to 0 on the order before it is sent. The full extended info is handed
    /// to AutoCancelManager after sending, and only when auto-cancel is switched on.
    /// </summary>
    internal static void SendNormalOrder(TRXSingleOrderEx _insertInfo)
    {
      TRXSingleOrder _order = _insertInfo;
      _order.ClientOrderID = 0;
      GALRETRA.UI.Net.HttpChannel.NormalOrders(_order);
      if (AutoCancelManager.Instance.AutoCancelConfig.IsAutoCancel)
        AutoCancelManager.Instance.AddOrder(_insertInfo);

    }

    void OnMarginTradePropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      if (e.PropertyName == "Stock" || e.PropertyName == "Product")
      {
        // CreditPositionType is filled only while it is unset. The five listed credit sides take
        // it from the user config, and it stays null if there is no config. SellRepay forces
        // NormalPosition, and any other side leaves it unset.
        if (!CreditPositionType.HasValue)
        {
          if (this.SelectedMarginTradeType == Side.MarginBuy || this.SelectedMarginTradeType == Side.CashRepay || this.SelectedMarginTradeType == Side.ShortSell || this.SelectedMarginTradeType == Side.StockRepay || this.SelectedMarginTradeType == Side.BuyRepay)
          {
            CreditPositionType = DataCoach.Instance.GetUserConfig()?.CreditPositionType;
          }
          else if (this.SelectedMarginTradeType == Side.SellRepay)
          {
            CreditPositionType = TRXCreditPositionType.NormalPosition;
          }
        }
        this.SetAvailableToLoadQty();
        if (Stock == null)
        {
          this.SelectedTRXBorrowingSecurity = default;
        }
        if (Stock != null && Product != null)
        {
          // A null stock destination falls back to its default value in the shareholder lookup.
          // StockAccount becomes null when no shareholder matches.
          this.StockAccount = DataCoach.Instance.GetShareHolder(Product.Item2.AccountID, Stock.Destination.GetValueOrDefault())?.StockAccount;
          // Uses the same criteria as IsCurrentShareHolder: the product's account, the stock's
          // destination and a holder kind other than Normal. The list is ordered by MainFlag.
          this.ShareHolderList = DataCoach.Instance.GetDataList<CsrShareHolder>().Where(i => i.AccountID == Product.Item2.AccountID && i.Destination == Stock.Destination && i.HoldeKind != HoldeKind.Normal).OrderBy(i => i.MainFlag).ToList();
        }

        // The selected debit is cleared when it belongs to a different stock. When Stock is null,
        // the selection is kept.
        if (Stock != null && (Stock != SelectedTraMarginDebit?.Content.Stock))
        {
          SelectedTraMarginDebit = null;
        }
        // DebitCount is raised on every stock or product change so the view recounts.
        this.RaisePropertyChanged(() => this.DebitCount);
      }


      if (e.PropertyName == "Market" || e.PropertyName == "Symbol")
      {
        SetAvailableToLoadQty();

        //检查委托窗口表达式
        var expressionSecurity = DataCoach.Instance.GetStock(this.Symbol + "." + this.Market.GetValueOrDefault().GetMarketName());
        if (expressionSecurity != null)
        {
          this.AvailableToLoadQty = DataCoach.Instance.GetDataList<TRXBorrowingSecurity>().FirstOrDefault(i => (i.TradeUnit == SelectedTraSecFund?.TRXBalance.TradeUnit && i.Symbol == Symbol && i.Market == Market && i.PositionType == CreditPositionType))?.AvailableToBorrowQty ?? 0;
        }
        this.AvailableToLoadQtyBuy = 0;
      }



      // Selecting a position switches the side to MarginBuy unless the side is already BuyRepay or
      // MarginBuy.
      if (e.PropertyName == nameof(SelectedTraSecPosition) && SelectedMarginTradeType != Side.BuyRepay && SelectedMarginTradeType != Side.MarginBuy)
      {
        this.SelectedMarginTradeType = Side.MarginBuy;
      }


      if (e.PropertyName == nameof(this.SelectedTraSecFund))
      {
        // Both debit collections are emptied first, so the replay below rebuilds them from the
        // cached positions, order reports, repay reports and borrowing data.
        this.TraMarginDebitCollection.Clear();
        this.TraFinDebitCollection.Clear();

        //处理持仓信息
        this.OnTRXPosition(DataCoach.Instance.GetDataList<TRXPosition>());
        //订单信息
        this.OnTRXCollateralOrderReport(null, null);
        this.OnTRXCreditSecurityRepayReport(DataCoach.Instance.GetDataList<TRXCreditSecurityRepayReport>());
        this.OnTRXCreditCashRepayReport(DataCoach.Instance.GetDataList<TRXCreditCashRepayReport>());

        this.OnTRXBorrowingSecurity(DataCoach.Instance.GetDataList<TRXBorrowingSecurity>());

        // Pending order references from the previous fund account are dropped.
        this.OrderTraFinDebit = null;
        this.OrderTraMarginDebit = null;
      }


      // The availableQty field supplies the value restored here, and the buy-side quantity goes
      // back to 0.
      if (e.PropertyName == "EntrustPrice")
      {
        //如果修改委托金额，该数量会重置,资金成本
        this.AvailableToLoadQty = this.availableQty;
        this.AvailableToLoadQtyBuy = 0;
      }
    }

    bool IsCurrentShareHolder(CsrShareHolder i)
    {
      return i.AccountID == Product.Item2.AccountID && i.Destination == Stock.Destination && i.HoldeKind != HoldeKind.Normal;
    }

    /// <summary>
    /// Same matching criteria as the borrowing lookup in the market and symbol branch.
    /// </summary>
    bool IsCurrentBorrowingSecurity(TRXBorrowingSecurity i)
    {
      return (i.TradeUnit == SelectedTraSecFund.TRXBalance.TradeUnit && i.Symbol == this.Symbol && i.Market == this.Market && i.PositionType == this.CreditPositionType);
    }

    /// <summary>
    /// Only ShowBSColor is copied from the user config; other config property changes are ignored.
    /// </summary>
    void OnUserConfigPropertyChanged(object x, PropertyChangedEventArgs y)
    {
      if (y.PropertyName == "ShowBSColor")
      {
        this.ShowBSColor = this.userConfig.ShowBSColor;
      }
    }
  }


}
