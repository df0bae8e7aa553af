/*
 * Keeps three live tables of order statistics: progress per trade unit, progress per basket and
 * cancel ratios per trade unit. The constructor builds each table from a snapshot of DataCoach's
 * order reports and indexes the rows by key in a dictionary. It then starts a background loop
 * that, once a second, rebuilds fresh rows and copies them into the existing rows found through
 * those dictionaries. Unseen keys are added to the bound collections on the UI thread. The same
 * loop keeps market-data subscriptions for symbols whose prices may have to come from live quotes.
 */
namespace GALRETRA.UI.Controls
{
    using com.dalbevan.galretra.mdapi;
    using com.galretra.api;
    using com.galretra.api.impl;
    using GALRETRA.UI.CSS;
    using GALRETRA.UI.Framework;
    using GALRETRA.UI.Net;
    using GALRETRA.UI.Utility;
    using Prism.Commands;
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Input;

    /// <summary>
    /// 订单统计
    /// </summary>
    public class OrderMonitorViewModel : NotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// Row lookups by key for the three tables. After construction only the background loop
        /// touches them, and entries are never removed, so a row whose orders disappear keeps its
        /// last values.
        /// </summary>
        private readonly Dictionary<object, OrderMonitorItem> accountMap = new Dictionary<object, OrderMonitorItem>();
        private readonly Dictionary<object, OrderMonitorItem> basketMap = new Dictionary<object, OrderMonitorItem>();
        private readonly Dictionary<object, DiscardOrder> discardMap = new Dictionary<object, DiscardOrder>();
        private ObservableCollection<OrderMonitorItem> basKetOrderMonitors;
        private ObservableCollection<DiscardOrder> discardOrders;
        private ObservableCollection<OrderMonitorItem> productOrderMonitors;
        /// <summary>
        /// Symbols currently subscribed through HttpChannel, so each is subscribed once and
        /// unsubscribed when no report needs it.
        /// </summary>
        private readonly HashSet<string> subMdSymbols = new HashSet<string>();
        #endregion Fields

        #region Constructors

        public OrderMonitorViewModel()
        {
            ProductOrderMonitors = DataCoach.Instance
                .GetOrderReports()
                .GroupBy(i => i.TradeUnit)
                .Select(i => new OrderMonitorItem(i.Key,
                                               new MonitorTask(i.Where(j => j.Side == TRXSide.BUY)),
                                               new MonitorTask(i.Where(j => j.Side == TRXSide.SELL))))
                .ToObservableCollection();
            foreach (var item in ProductOrderMonitors)
            {
                // GroupBy yields each key once, so these Add calls meet no duplicate keys.
                accountMap.Add(item.Key, item);
            }
            BasKetOrderMonitors = DataCoach.Instance
                .GetOrderReports()
                .Where(i => i.BasketID > 0)
                .GroupBy(i =>
                {
                    // An extended report whose StrategyID names another known report is grouped
                    // under that report's basket; for example, "AutoCancel:42" joins the basket of
                    // report 42. UpdateBasKetOrderMonitors repeats this key rule, and the two must
                    // stay identical or refreshed rows won't match basketMap.
                    if (i is TRXOrderReportEx optRep)
                    {
                        var parentOrderReport = ParseOrderReport(optRep.StrategyID);
                        if (parentOrderReport != null)
                        {
                            return parentOrderReport.BasketID;
                        }
                    }
                    return i.BasketID;
                })
                .Select(i => new OrderMonitorItem(i.Key,
                                               new MonitorTask(i.Where(j => j.Side == TRXSide.BUY)),
                                               new MonitorTask(i.Where(j => j.Side == TRXSide.SELL))))
                .ToObservableCollection();

            foreach (var item in BasKetOrderMonitors)
            {
                basketMap.Add(item.Key, item);
            }

            // Only parent or child reports feed the cancel ratios; standalone orders are left out.
            DiscardOrders = DataCoach.Instance.GetOrderReports().
                Where(i => i.IsParentOrder || i.ParentOrderID > 0)
                .GroupBy(i => i.TradeUnit)
                .Select(i => new DiscardOrder(i.Key, i))
                .ToObservableCollection();

            foreach (var discardOrder in DiscardOrders)
            {
                discardMap.Add(discardOrder.Key, discardOrder);
            }
            Task.Run(() =>
            {
                while (true)
                {
                    try
                    {
                        UpdateProductOrderMonitors();
                        UpdateBasKetOrderMonitors();
                        UpdateDiscardOrders();
                        CheckSubMarket();
                        // An exception is logged and the loop carries on; because the sleep is
                        // inside the try, a failing pass skips its one-second wait.
                        System.Threading.Thread.Sleep(1000);
                    }
                    catch (Exception ex)
                    {
                        AppLog.ShellLogger.Error(ex);
                    }
                }
            });
        }

        #endregion Constructors

        #region Properties

        public ObservableCollection<OrderMonitorItem> BasKetOrderMonitors
        {
            get { return basKetOrderMonitors; }
            set { Set(ref basKetOrderMonitors, value); }
        }

        public ObservableCollection<DiscardOrder> DiscardOrders
        {
            get { return discardOrders; }
            set { Set(ref discardOrders, value); }
        }

        public ObservableCollection<OrderMonitorItem> ProductOrderMonitors
        {
            get { return productOrderMonitors; }
            set { Set(ref productOrderMonitors, value); }
        }

        #endregion Properties

        #region Methods

        private void CheckSubMarket()
        {
            // Reports lacking a positive Price or a positive AvgPrice are the ones for which
            // MonitorTask.GetPrice may need market data, keyed the same "Symbol.MarketName" way.
            // The query is deferred, so each Contains check below re-reads the current reports.
            var symbols = DataCoach.Instance
                .GetOrderReports()
                .Where(i => i.Price <= 0 || i.AvgPrice <= 0)
                .Select(i => i.Symbol + "." + i.Market.GetMarketName()).Distinct();
            foreach (var symbol in symbols)
            {
                if (!subMdSymbols.Contains(symbol))
                {
                    subMdSymbols.Add(symbol);
                    HttpChannel.SubStock(symbol);
                }
            }

            // ToArray copies the set first because removing from a HashSet while enumerating it
            // throws.
            foreach (var subMdSymbol in subMdSymbols.ToArray())
            {
                if (!symbols.Contains(subMdSymbol))
                {
                    subMdSymbols.Remove(subMdSymbol);
                    HttpChannel.UnSubStock(subMdSymbol);
                }
            }
        }

        /// <summary>
        /// Returns the report whose ID follows the "AutoCancel:" prefix, or null for any other
        /// StrategyID.
        /// </summary>
        private TRXOrderReport ParseOrderReport(string StrategyId)
        {
            if (StrategyId?.StartsWith("AutoCancel:") == true)
            {
                // A malformed suffix is treated as having no parent report.
                if (long.TryParse(StrategyId.Substring("AutoCancel:".Length), out long parentId))
                {
                    return DataCoach.Instance.GetOrderReport(parentId);
                }
            }

            return null;
        }

        /// <summary>
        /// Rebuilds basket rows with the constructor's grouping and merges them into basketMap.
        /// </summary>
        private void UpdateBasKetOrderMonitors()
        {
            var data = DataCoach.Instance
                .GetOrderReports()
                .Where(i => i.BasketID > 0)
                .GroupBy(i =>
                {
                    if (i is TRXOrderReportEx optRep)
                    {
                        var parentOrderReport = ParseOrderReport(optRep.StrategyID);
                        if (parentOrderReport != null)
                        {
                            return parentOrderReport.BasketID;
                        }
                    }
                    return i.BasketID;
                })
                .Select(i => new OrderMonitorItem(i.Key,
                                               new MonitorTask(i.Where(j => j.Side == TRXSide.BUY)),
                                               new MonitorTask(i.Where(j => j.Side == TRXSide.SELL))));
            foreach (var item in data)
            {
                OrderMonitorItem orderMonitorItem;
                if (basketMap.TryGetValue(item.Key, out orderMonitorItem))
                {
                    orderMonitorItem.Update(item);
                }
                else
                {
                    // A new row goes into the map at once but reaches the bound collection only
                    // when the dispatcher runs the add, so the next pass already updates it in
                    // place.
                    DispatcherHelper.CheckBeginInvokeOnUI(() => BasKetOrderMonitors.Add(item));
                    basketMap.Add(item.Key, item);
                }
            }
        }

        /// <summary>
        /// 更新废单
        /// </summary>
        private void UpdateDiscardOrders()
        {
            foreach (var reports in DataCoach.Instance
                .GetOrderReports()
                .Where(i => i.IsParentOrder || i.ParentOrderID > 0)
                .GroupBy(i => i.TradeUnit))
            {
                DiscardOrder orderMonitorItem;
                // Existing rows are recomputed from the new group; DiscardOrder.Update
                // materializes the grouping itself.
                if (discardMap.TryGetValue(reports.Key, out orderMonitorItem))
                {
                    orderMonitorItem.Update(reports);
                }
                else
                {
                    var newItem = new DiscardOrder(reports.Key, reports);
                    DispatcherHelper.CheckBeginInvokeOnUI(() => DiscardOrders.Add(newItem));
                    discardMap.Add(reports.Key, newItem);
                }
            }
        }

        /// <summary>
        /// Unlike the basket table, every report counts here, whatever its BasketID or parent link.
        /// </summary>
        private void UpdateProductOrderMonitors()
        {
            var data = DataCoach.Instance
                .GetOrderReports()
                .GroupBy(i => i.TradeUnit)
                .Select(i => new OrderMonitorItem(i.Key,
                                               new MonitorTask(i.Where(j => j.Side == TRXSide.BUY)),
                                               new MonitorTask(i.Where(j => j.Side == TRXSide.SELL))));
            foreach (var item in data)
            {
                OrderMonitorItem orderMonitorItem;
                // Rows are keyed by trade unit, matching the grouping the constructor used to fill
                // accountMap.
                if (accountMap.TryGetValue(item.Key, out orderMonitorItem))
                {
                    orderMonitorItem.Update(item);
                }
                else
                {
                    DispatcherHelper.CheckBeginInvokeOnUI(() => ProductOrderMonitors.Add(item));
                    accountMap.Add(item.Key, item);
                }
            }
        }

        #endregion Methods      
    }
}
