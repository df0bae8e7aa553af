/*
 * Keeps a trading view model's order and trade grids in step with report feeds.
 * OnTRXOrderReportList filters incoming orders and records new ones in OrderInfos and OrderMap,
 * while children go into OrderMap only. It then rebuilds the normal and algo order collections and
 * restores the algo selection. CheckTrade accepts a non-ETF trade only if its order ID is in
 * OrderMap or among some order's auto-cancel orders, so orders must be loaded before their trades.
 * OnTRXTradeReportList replaces both trade lists and their per-day summaries from a full snapshot.
 * OnTRXTradeReport inserts one trade at the top on the UI thread, and both handlers share
 * TradeHasMap to drop duplicate trade IDs.
 */
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.Controls.ETF;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;

namespace GALRETRA.UI.Controls
{
    public abstract partial class BaseTradeVM : BaseViewModel
    {
        /// <summary>
        /// Merges a batch of order reports into the shared order state, then rebuilds both order
        /// grids from all of OrderInfos, not just from this batch. Nothing happens when the batch
        /// is null, the normal collection is missing or no fund is loaded.
        /// </summary>
        protected virtual void OnTRXOrderReportList(List<OrderInfo> obj)
        {
            if (obj != null && TraClientOrderComCollection != null && !TraSecFundCollection.IsEmpty())
            {
                // An order is kept only if it passes CheckOrderEx, is outside any basket, has an
                // allowed market and side, and its trade unit belongs to some loaded fund in
                // TraSecFundCollection.
                foreach (OrderInfo item in (from i in obj
                                            where i != null && CheckOrderEx(i) && i.BasketID == 0 && MarketTypeArray.Contains(i.TRXOrderReport.Market) && TraSecFundCollection.Contains((TraSecFund j) => j.TRXBalance.TradeUnit == i.TRXOrderReport.TradeUnit) && SideFilterList.Contains(i.TRXOrderReport.Side)
                                            select i).ToList())
                {
					// An order ID already in OrderMap is not added again, so a repeated report
					// leaves the stored OrderInfo and its row as they were; its children are still
					// scanned below.
					if (!OrderMap.ContainsKey(item.TRXOrderReport.OrderID))
					{
						OrderInfos.Add(item);
						OrderMap.TryAdd(item.TRXOrderReport.OrderID, item);
					}
					// Child orders are registered in OrderMap only, not in OrderInfos, so they
					// never become rows themselves but still let CheckTrade accept their trades.
					if (!item?.Children.IsEmpty() == true)
					{
						foreach (OrderInfo child in item.Children)
						{
							// A child with OrderID 0 is skipped, so unnumbered children never take
							// key 0 in OrderMap.
							if (child.TRXOrderReport.OrderID != 0 && !OrderMap.ContainsKey(child.TRXOrderReport.OrderID))
							{
								OrderMap.TryAdd(child.TRXOrderReport.OrderID, child);
							}
						}
					}
				}
                // Normal grid: non-parent orders whose side is not in ETFSideFilter, from the
                // selected fund's trade unit unless MultTabIndex is 1, passing the normal status
                // filter, newest first.
                TraClientOrderComCollection.Children = (from i in OrderInfos
                                                        where !i.TRXOrderReport.IsParentOrder && !ETFSideFilter.Contains(i.TRXOrderReport.Side) && (i.TRXOrderReport.TradeUnit == SelectedTraSecFund?.TRXBalance.TradeUnit || MultTabIndex == 1)
                                                        where CheckOrderFilter(i.TRXOrderReport, TradeType.Normal)
                                                        select i).OrderByDescending((OrderInfo i) => i.TRXOrderReport.OrderTime).ToDispatcherObservableCollection();
                // The algo single selection and multi-selection are captured by order ID before
                // Children is replaced with a new collection, so they can be found again
                // afterwards.
                long? sel = SelectedTraClientOrderAlgo?.TRXOrderReport.OrderID;
                List<long> sels = GetSels(TraClientAlgoOrderComCollection);
                // Algo grid takes the other orders: parent orders or orders whose side is in
                // ETFSideFilter, under the same trade-unit rule and the algo status filter.
                TraClientAlgoOrderComCollection.Children = (from i in OrderInfos
                                                            where (i.TRXOrderReport.IsParentOrder || ETFSideFilter.Contains(i.TRXOrderReport.Side)) && (i.TRXOrderReport.TradeUnit == SelectedTraSecFund?.TRXBalance.TradeUnit || MultTabIndex == 1)
                                                            where CheckOrderFilter(i.TRXOrderReport, TradeType.Algo)
                                                            select i).OrderByDescending((OrderInfo i) => i.TRXOrderReport.OrderTime).ToDispatcherObservableCollection();
                // If an algo order was selected and the selection is null after the rebuild, the
                // order with the same ID is picked again; if that order was filtered out,
                // FirstOrDefault leaves the selection null.
                if (sel.HasValue && SelectedTraClientOrderAlgo == null)
                {
                    SelectedTraClientOrderAlgo = TraClientAlgoOrderComCollection.Children.FirstOrDefault((OrderInfo i) => i.TRXOrderReport.OrderID == sel);
                }
                if (!sels.IsEmpty())
                {
                    SetSels(sels, TraClientAlgoOrderComCollection);
                }
            }
        }

        /// <summary>
        /// Handles one live trade. It is ignored unless CheckTrade accepts it and its TradeID is
        /// new to TradeHasMap, so a trade already loaded by the list handler is not shown twice.
        /// </summary>
        protected virtual void OnTRXTradeReport(TRXTradeReport report, DataOp? dataOp)
        {
            if (CheckTrade(report))
            {
                TradeReport tradeReport = new TradeReport
                {
                    TRXTradeReport = report
                };
                if (!TradeHasMap.TryAdd(report.TradeID, report))
                {
                    return;
                }


                // The order lookup runs on the calling thread and only decides routing; a missing
                // order is logged as a warning with the trade serialized to JSON, and the trade is
                // still shown.
                TRXOrderReport order = DataCoach.Instance.GetOrderReport(tradeReport.TRXTradeReport.OrderID);
                if (order == null)
                {
                    AppLog.ShellLogger.Warn(delegate
                    {
                        return "异常成交:未找到对应的订单," + JsonHelper.SwifterToJson(report);
                    });
                }

                DispatcherHelper.CheckBeginInvokeOnUI((Action)delegate
                {
                    // Trades of unknown or non-child orders go to the normal list, except on the
                    // ETF view model, where every trade goes to the algo list; child-order trades
                    // always go to the algo list. Insert at index 0 keeps newest first.
                    if ((order == null || !order.IsChildOrder) && !(this is UcETFOrderViewModel))
                    {
                        TraTransactionComCollection.Insert(0, tradeReport);
                    }
                    else
                    {
                        TraTransactionAlgoCollection.Insert(0, tradeReport);
                    }
                });
                return;
            }
        }

        /// <summary>
        /// Replaces all trade data from a full snapshot. A null or empty snapshot, or a missing
        /// trade collection, leaves the current lists untouched.
        /// </summary>
        protected virtual void OnTRXTradeReportList(List<TRXTradeReportList> obj)
        {
            try
            {
                if (!obj.IsEmpty() && TraTransactionComCollection != null && TraTransactionAlgoCollection != null)
                {
                    ((ICollection<TradeReport>)TraTransactionComCollection).Clear();
                    ((ICollection<TradeReport>)TraTransactionAlgoCollection).Clear();
                    // Clearing TradeHasMap makes this snapshot the only set of known trade IDs
                    // that later live trades are checked against. If an exception occurs further
                    // on, the catch only logs, so the lists stay cleared and the map holds just
                    // the trades added so far.
                    TradeHasMap.Clear();
                    List<TradeReport> normalTrades = new List<TradeReport>();
                    List<TradeReport> algoTrades = new List<TradeReport>();
                    foreach (TRXTradeReportList item in obj)
                    {
                        if (item == null)
                        {
                            continue;
                        }
                        // Sorting ascending by TradeTime before deduplicating means that when a
                        // TradeID repeats within one list the earliest copy is kept; across lists,
                        // the earlier list wins.
                        List<TRXTradeReport> source = item.Trades?.Where(new Func<TRXTradeReport, bool>(CheckTrade)).OrderBy((TRXTradeReport i) => i.TradeTime).ToList();
                        if (!source.IsEmpty())
                        {
                            foreach (TRXTradeReport trade in source)
                            {
                                if (trade == null)
                                {
                                    continue;
                                }
                                TradeReport tradeReport = new TradeReport
                                {
                                    TRXTradeReport = trade
                                };
                                if (!TradeHasMap.TryAdd(trade.TradeID, trade))
                                {
                                    continue;
                                }
                                TRXOrderReport order = DataCoach.Instance.GetOrderReport(tradeReport.TRXTradeReport.OrderID);
                                if (order == null)
                                {
                                    AppLog.ShellLogger.Warn(() => "异常成交:未找到对应的订单," + JsonHelper.SwifterToJson(trade));
                                }
                                // Same routing rule as in OnTRXTradeReport, applied to the batch
                                // lists instead of inserting on the UI thread.
                                if ((order == null || !order.IsChildOrder) && !(this is UcETFOrderViewModel))
                                {
                                    normalTrades.Add(tradeReport);
                                }
                                else
                                {
                                    algoTrades.Add(tradeReport);
                                }
                            }
                        }
                    }
                    // The detail lists are assigned as new collections, newest first; the
                    // instances cleared above are replaced.
                    TraTransactionComCollection = (from i in normalTrades
                                                   orderby i.TRXTradeReport.TradeTime descending
                                                   select i).ToDispatcherObservableCollection();
                    // Per-day summary: normal trades are grouped by trade unit, calendar date,
                    // Product, Stock, ProductName, symbol, market and side, and each group becomes
                    // one row with summed amount and quantity. TradePrice is the volume-weighted
                    // average; for example, quantity 100 with amount 1000 plus quantity 300 with
                    // amount 3300 gives 4300 / 400 = 10.75. TradeTime is the date at midnight.
                    // Product, Stock and ProductName split groups but are not copied onto the row.
                    NormalSummaryTradeReport = (from i in normalTrades
                                                group i by new
                                                {
                                                    i.TRXTradeReport.TradeUnit,
                                                    Date = i.TRXTradeReport.TradeTime.Date,
                                                    i.Product,
                                                    i.Stock,
                                                    i.ProductName,
                                                    i.TRXTradeReport.Symbol,
                                                    i.TRXTradeReport.Market,
                                                    i.TRXTradeReport.Side
                                                } into i
                                                select new TradeReport
                                                {
                                                    TRXTradeReport = new TRXTradeReport
                                                    {
                                                        Market = i.Key.Market,
                                                        Side = i.Key.Side,
                                                        Symbol = i.Key.Symbol,
                                                        TradeAmount = i.Sum((TradeReport j) => j.TRXTradeReport.TradeAmount),
                                                        TradePrice = i.Sum((TradeReport j) => j.TRXTradeReport.TradeAmount) / i.Sum((TradeReport j) => j.TRXTradeReport.TradeQuantity),
                                                        TradeQuantity = i.Sum((TradeReport j) => j.TRXTradeReport.TradeQuantity),
                                                        TradeTime = i.Key.Date,
                                                        TradeUnit = i.Key.TradeUnit
                                                    }
                                                }).ToDispatcherObservableCollection();
                    TraTransactionAlgoCollection = (from i in algoTrades
                                                    orderby i.TRXTradeReport.TradeTime descending
                                                    select i).ToDispatcherObservableCollection();
                    // The algo summary applies the same grouping and averaging to the algo trades.
                    AlgoSummaryTradeReport = (from i in algoTrades
                                              group i by new
                                              {
                                                  i.TRXTradeReport.TradeUnit,
                                                  Date = i.TRXTradeReport.TradeTime.Date,
                                                  i.Product,
                                                  i.Stock,
                                                  i.ProductName,
                                                  i.TRXTradeReport.Symbol,
                                                  i.TRXTradeReport.Market,
                                                  i.TRXTradeReport.Side
                                              } into i
                                              select new TradeReport
                                              {
                                                  TRXTradeReport = new TRXTradeReport
                                                  {
                                                      Market = i.Key.Market,
                                                      Side = i.Key.Side,
                                                      Symbol = i.Key.Symbol,
                                                      TradeAmount = i.Sum((TradeReport j) => j.TRXTradeReport.TradeAmount),
                                                      TradePrice = i.Sum((TradeReport j) => j.TRXTradeReport.TradeAmount) / i.Sum((TradeReport j) => j.TRXTradeReport.TradeQuantity),
                                                      TradeQuantity = i.Sum((TradeReport j) => j.TRXTradeReport.TradeQuantity),
                                                      TradeTime = i.Key.Date,
                                                      TradeUnit = i.Key.TradeUnit
                                                  }
                                              }).ToDispatcherObservableCollection();
                }
            }
            catch (Exception e)
            {
                // Failures are logged together with the whole input snapshot serialized to JSON.
                AppLog.ShellLogger.Error(e);
                AppLog.ShellLogger.Error("List<TRXTradeReportList>:" + JsonHelper.SwifterToJson(obj));
            }
        }

        /// <summary>
        /// Non-ETF trades depend on OrderMap, so a trade whose order has not yet been reported is
        /// rejected. When the ID is not a direct key, every stored order's auto-cancel list is
        /// scanned.
        /// </summary>
        private bool CheckTrade(TRXTradeReport trade)
        {
            try
            {
                // A trade passes only if it belongs to the selected fund's trade unit (or tab 1 is
                // active, which shows every unit), is not part of a basket, and is in an allowed
                // market. On the ETF screen, only ETF trades pass and the side is not checked
                // further. Otherwise the trade must not be an ETF trade, its side must be allowed,
                // and its order must be known, either directly in OrderMap or as an auto-cancel
                // order under a known order. Any exception counts as a rejection.
                return (trade != null && (trade.TradeUnit == SelectedTraSecFund?.TRXBalance.TradeUnit || MultTabIndex == 1) && trade.BasketID == 0 && MarketTypeArray.Contains(trade.Market)) && (this is UcETFOrderViewModel ? DataCoach.Instance.IsETFTrade(trade.OrderID) : ((!DataCoach.Instance.IsETFTrade(trade.OrderID) && SideFilterList.Contains(trade.Side)) && (OrderMap.ContainsKey(trade.OrderID) || OrderMap.Any((j) => j.Value.AutoCancelOrders?.Select(k => k.TRXOrderReport.OrderID).Contains(trade.OrderID) == true))));
            }
            catch (Exception e)
            {
                AppLog.ShellLogger.Error(e);
                return false;
            }
        }

        /// <summary>
        /// Builds a new brush on each call from a hex string: #FC2721 for buy, #FF008000 otherwise.
        /// The second string carries an alpha byte, which BrushConverter also accepts.
        /// </summary>
        protected void SetOrderBtnBackground(bool isBuy)
        {
            BrushConverter brushConverter = new BrushConverter();
            OrderBtnBackground = (Brush)brushConverter.ConvertFromString(isBuy ? "#FC2721" : "#FF008000");
        }

        /// <summary>
        /// With IsOrderEX set, only TRXOrderReportEx reports whose ExtraTradingType equals
        /// TRXExtraTrading pass; otherwise only orders whose IsOrderEx is false pass, so one view
        /// never mixes the two kinds.
        /// </summary>
        private bool CheckOrderEx(OrderInfo orderInfo)
        {
            return IsOrderEX ? (orderInfo.TRXOrderReport is TRXOrderReportEx tRXOrderReportEx && tRXOrderReportEx.ExtraTradingType == TRXExtraTrading) : (!orderInfo.IsOrderEx);
        }

        /// <summary>
        /// Normal orders are tested against NormalOrderFilterIndex and every other TradeType
        /// against AlgoOrderFilterIndex, with the same status rules. OnTheWay admits only
        /// PENDING_CANCEL. All admits only NEW, PENDING_NEW, PARTIALLY_FILLED and PENDING_CANCEL,
        /// so CANCELED, FILLED, REJECTED and EXPIRED orders drop out. Any filter value outside the
        /// four cases admits every order.
        /// </summary>
        private bool CheckOrderFilter(TRXOrderReport orderInfo, TradeType orderType)
        {
            if (orderType == TradeType.Normal)
            {
                switch (NormalOrderFilterIndex)
                {
                    case OrderFilter.OnTheWay:
                        return orderInfo.OrderStatus == TRXOrderStatus.PENDING_CANCEL;

                    case OrderFilter.Cancel:
                        return orderInfo.OrderStatus == TRXOrderStatus.CANCELED;

                    case OrderFilter.Completed:
                        return orderInfo.OrderStatus == TRXOrderStatus.FILLED
                            || orderInfo.OrderStatus == TRXOrderStatus.REJECTED
                            || orderInfo.OrderStatus == TRXOrderStatus.EXPIRED;

                    case OrderFilter.All:
                        return orderInfo.OrderStatus == TRXOrderStatus.NEW
                            || orderInfo.OrderStatus == TRXOrderStatus.PENDING_NEW
                            || orderInfo.OrderStatus == TRXOrderStatus.PARTIALLY_FILLED
                            || orderInfo.OrderStatus == TRXOrderStatus.PENDING_CANCEL;

                    default:
                        return true;
                }
            }
            
            // Reached for any orderType other than Normal; these cases repeat the normal ones
            // above and must be changed together with them.
            switch (AlgoOrderFilterIndex)
            {
                case OrderFilter.OnTheWay:
                    return orderInfo.OrderStatus == TRXOrderStatus.PENDING_CANCEL;

                case OrderFilter.Cancel:
                    return orderInfo.OrderStatus == TRXOrderStatus.CANCELED;

                case OrderFilter.Completed:
                    return orderInfo.OrderStatus == TRXOrderStatus.FILLED
                        || orderInfo.OrderStatus == TRXOrderStatus.REJECTED
                        || orderInfo.OrderStatus == TRXOrderStatus.EXPIRED;

                case OrderFilter.All:
                    return orderInfo.OrderStatus == TRXOrderStatus.NEW
                        || orderInfo.OrderStatus == TRXOrderStatus.PENDING_NEW
                        || orderInfo.OrderStatus == TRXOrderStatus.PARTIALLY_FILLED
                        || orderInfo.OrderStatus == TRXOrderStatus.PENDING_CANCEL;

                default:
                    return true;
            }
        }
    }
}
