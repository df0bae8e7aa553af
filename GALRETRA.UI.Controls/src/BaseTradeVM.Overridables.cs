/*
 * Supplies the default, overridable trading behaviour of the view model: it rebuilds the position
 * table for the selected fund, validates order volume, sends normal, split and algorithmic orders,
 * and sorts incoming order reports into normal and algo order lists. Single orders are handled
 * when MultTabIndex is 0, and product-group orders otherwise. Once an order has been sent,
 * OnOrderSended optionally clears the entry fields and raises OrderSended. Positions are shared
 * through PositionMap under positionLocker. Orders are shared through OrderMap, which is keyed by
 * order ID and also indexes child orders so that later reports can find them.
 */
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Prism.Commands;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using GALRETRA.UI.Framework.Units;
using static GALRETRA.UI.Net.HttpChannel;

namespace GALRETRA.UI.Controls
{
    public abstract partial class BaseTradeVM : BaseViewModel
    {
        #region Method

        #region Public Method

        /// <summary>
        /// Rebuilds the position table for the selected fund, and does nothing when no fund is
        /// selected.
        /// </summary>
        public virtual void RefreshPosition()
        {
            if (SelectedTraSecFund != null)
            {
                // The query is deferred, so FilterPostion, the selected fund and MarketTypeArray
                // are read when the background task enumerates it, not here. A position is kept
                // when its symbol contains the filter text (or the filter is empty), its trade
                // unit matches the fund balance's trade unit and its market is in MarketTypeArray.
                IEnumerable<TraSecPosition> positions = DataCoach.Instance.GetDataList<TRXPosition>()
                    .Where(i =>
                    {
                        if (FilterPostion.IsEmpty() || i.Symbol.Contains(FilterPostion))
                        {
                            return i.TradeUnit == SelectedTraSecFund.TRXBalance.TradeUnit ? MarketTypeArray.Contains(i.Market) : false;
                        }
                        else
                        {
                            return false;
                        }
                    }).OrderBy(i => i.TradeUnit).ThenBy(i => i.Symbol).Select(i => new TraSecPosition { TRXPosition = i });

                // Enumeration, dictionary building and the collection swap run on a pool thread,
                // so the method returns before they finish.
                Task.Run(() =>
                {
                    try
                    {
                        lock (positionLocker)
                        {
                            // Keys combine symbol, market, trade unit, side and hedge flag. Two
                            // positions with the same key make ToDictionary throw; the exception
                            // is logged below and the previous PositionMap stays in place.
                            PositionMap = positions.ToDictionary(i => new Tuple<string, TRXMarket, int, TRXSide, TRXHedgeFlag>(i.TRXPosition.Symbol, i.TRXPosition.Market, i.TRXPosition.TradeUnit, i.TRXPosition.Side, i.TRXPosition.HedgeFlag), i => i);
                            // The new collection is assigned on the UI thread by a synchronous
                            // Invoke while positionLocker is still held.
                            DispatcherHelper.UIDispatcher.Invoke(new Action(() => { TraSecPositionCollection = PositionMap.Values.ToDispatcherObservableCollection(); }));
                        }
                    }
                    catch (Exception ex)
                    {
                        AppLog.ShellLogger.Error(ex);
                    }
                });
            }
        }

        #endregion Public Method

        #region Protected Method
        /// <summary>
        /// Asks every position row to re-raise its Stock property change when stock data arrives;
        /// the list argument itself is not read.
        /// </summary>
        protected virtual void OnExStock(List<EX_Stock> obj)
        {
            try
            {
                if (PositionMap.IsNullOrEmpty())
                {
                    return;
                }
                // Values are copied to a list before the change events are raised.
                PositionMap.Values?.ToList().ForEach(x => x.RaisePropertyChanged(() => x.Stock, false));
            }
            catch (Exception ex)
            {
                AppLog.ManageLogger.Error(ex);
            }
        }

        /// <summary>
        /// Volume checks apply only to buys with a positive step size, so sells and a zero step
        /// always pass.
        /// </summary>
        protected virtual bool CheckEntrustVolume()
        {
            if (VolumeStepSize > 0 && IsBuy)
            {
                // With a step of 100 and a volume of 50, the order is rejected with a toast.
                if (EntrustVolume < VolumeStepSize)
                {
                    Toast.Show($"委托数量小于最小委托单位[{VolumeStepSize}]");
                    return false;
                }
                //后端校验是交易所的最小步长 要保证委托数量是步长的整数倍

                if (EntrustVolume % VolumeStepSize > 0)
                {
                    if (MessageBoxEx.Show("[委托数量]包含[零股],是否继续下单?\r\n是:自动舍弃零股", MessageBoxButton.YesNo, MessageBoxImage.Information, MessageBoxResult.None, MessageBoxOptions.None, null) == MessageBoxResult.Yes) 
                        EntrustVolume = (long)((long)(EntrustVolume / VolumeStepSize) * VolumeStepSize); 
                    else return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Sends an algorithmic order from the single-order tab, or a product-group algo order
        /// otherwise; each successful path switches the view to tab 1.
        /// </summary>
        protected virtual void DoAlgoOrder(object obj)
        {
            if (MultTabIndex == 0)
            {
                if (CheckOrder(true, true))
                {
                    // The same parameter instance is handed to the algorithm dialog and later
                    // attached to the order.
                    TRXAlgoParameters trxAlgoParameters = new TRXAlgoParameters();

                    TRXSingleOrderEx _insertInfo = CreateInsertInfo();
                    // The basket leg uses the selected stock's symbol if one is set, otherwise the
                    // typed Symbol, and converts the price type by enum name. The order is sent
                    // only when the dialog returns true.
                    if (_insertInfo != null && UcAlgorithmOrder.Show(trxAlgoParameters, selectedTraSecFund.Account, new BasketLegTemplate[] 
                    { new BasketLegTemplate { Price = EntrustPrice, Quantity = EntrustVolume, Symbol = Stock != null ? Stock.Symbol : Symbol, PriceTypeName = PriceType.GetDescription(), PriceType = PriceType.ToString().ToEnum<PriceType>(), TRXSide = _insertInfo.Side }}, false) == true)
                    {
                        if (_insertInfo != null)
                        {
                            // Unlike DoOrder, this zeroes the price for every non-limit type
                            // regardless of market.
                            switch (PriceType)
                            {
                                case TRXPriceType.LIMIT:
                                    break;
                                default:
                                    _insertInfo.Price = 0;
                                    break;
                            }
                           
                            _insertInfo.AlgoParameters = trxAlgoParameters;
                            // Algo orders always go through NormalOrders rather than
                            // PlaceExtraOrder, and they are neither split nor registered for
                            // auto-cancel.
                            NormalOrders(_insertInfo);

                            OnOrderSended();
                        }
                    }
                    // This is reached whenever CheckOrder passes, including when the dialog was
                    // cancelled or CreateInsertInfo returned null.
                    SelectedTabIndex = 1;
                }
            }
            else
            {
                if (ProductGroupTrade.Order(true))
                {
                    OnOrderSended();
                    SelectedTabIndex = 1;
                }
            }
        }

        /// <summary>
        /// Sends the single-tab order (possibly split into slices) or the product-group order, then
        /// shows tab 0.
        /// </summary>
        protected virtual void DoOrder()
        {
            if (MultTabIndex == 0)
            {
                if (CheckOrder(false, true))
                {
                    // The confirmation appears only when the user setting asks for it. The
                    // callback given to the dialog turns that setting off.
                    if (DataCoach.Instance.GetUserConfig()?.IsTipOrderSure == true)
                    {
                        // The limit price appears in the text only for LIMIT orders, and the
                        // dialog title follows IsBuy.
                        if (MessageBoxEx.Show($"是否确认下单?\r\n代码[{(Stock != null ? Stock.Symbol : Symbol)}],价格类型[{PriceType.GetDescription()}]{(PriceType == TRXPriceType.LIMIT ? $",委托价[{EntrustPrice}]" : "")}," +
                                         $"委托数量[{EntrustVolume:N0}]", IsBuy ? "买入" : "卖出", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.None, MessageBoxOptions.None, new Action(() => { DataCoach.Instance.GetUserConfig().IsTipOrderSure = false; })) != MessageBoxResult.Yes)
                        {
                            SelectedTabIndex = 0;
                            return;
                        }
                    }

                    TRXSingleOrderEx _insertInfo = CreateInsertInfo();

                    if (_insertInfo != null)
                    {
                        // The price is cleared only on these exchanges, for non-limit types.
                        switch (Market)
                        {
                            case TRXMarket.SH_A:
                            case TRXMarket.SZ_A:
                            case TRXMarket.SH_OPTION:
                            case TRXMarket.SZ_OPTION:
                                {
                                    switch (PriceType)
                                    {
                                        case TRXPriceType.LIMIT:
                                            break;
                                        default:
                                            _insertInfo.Price = 0;
                                            break;
                                    }
                                }
                                break;
                        }
                        // Splitting requires that no algo parameters are set, auto-split is on and
                        // the quantity is larger than the split size.
                        if (_insertInfo.AlgoParameters == null && IsAutoSplitOrder && SplitOrderCount < _insertInfo.Quantity)
                        {
                            // A non-positive split size returns without calling OnOrderSended or
                            // changing the tab.
                            if (SplitOrderCount <= 0)
                            {
                                Toast.Show("拆单数量不能小于等于0");
                                return;
                            }
                            // The same order object is resent with its Quantity rewritten each
                            // time. A quantity of 2500 with a split size of 1000 sends 1000, then
                            // 1000, then the remaining 500.
                            long lastqty = _insertInfo.Quantity;
                            while (lastqty > 0 && lastqty >= SplitOrderCount)
                            {
                                _insertInfo.Quantity = SplitOrderCount;
                                SendOrder(_insertInfo);
                                lastqty -= SplitOrderCount;
                            }
                            if (lastqty > 0)
                            {
                                _insertInfo.Quantity = lastqty;
                                SendOrder(_insertInfo);
                            }
                        }
                        else
                        {
                            SendOrder(_insertInfo);
                        }
                     

                        OnOrderSended();
                    }
                    SelectedTabIndex = 0;
                }
            }
            else
            {
                // When the setting is off, the dialog is skipped by short-circuit. The quantity
                // shown is the sum of EntrustQty over all group rows, and the title is always the
                // buy caption.
                if (DataCoach.Instance.GetUserConfig()?.IsTipOrderSure != true || MessageBoxEx.Show($"是否确认下单?\r\n代码[{(Stock != null ? Stock.Symbol : Symbol)}],价格类型[{PriceType.GetDescription()}],委托价[{EntrustPrice}],委托数量[{ProductGroupTrade.ProductGroupDataList.Sum(i => i.EntrustQty):N0}]", "买入", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.None, MessageBoxOptions.None, new Action(() => { DataCoach.Instance.GetUserConfig().IsTipOrderSure = false; })) == MessageBoxResult.Yes)
                {
                    if (ProductGroupTrade.Order(false))
                    {
                        OnOrderSended();
                        SelectedTabIndex = 0;
                    }
                }
            }
            // Sends one order or slice. ClientOrderID is reset to 0 on every call, including for
            // each slice of a split order.
            void SendOrder(TRXSingleOrderEx _insertInfo)
            {
                _insertInfo.ClientOrderID = 0;
                // IsOrderEX chooses PlaceExtraOrder; otherwise the order goes through
                // NormalOrders.
                if (IsOrderEX) PlaceExtraOrder(_insertInfo);
                else NormalOrders(_insertInfo);

                if (AutoCancelManager.Instance.AutoCancelConfig.IsAutoCancel)
                {
                    // The sent order is registered with the auto-cancel manager only while
                    // auto-cancel is enabled.
                    AutoCancelManager.Instance.AddOrder(_insertInfo, taskCount: 0);
                }
            }
        }

        /// <summary>
        /// Recomputes CanBuyQty from the stock, the entrust price and the fund's available balance.
        /// A missing fund or balance, or any exception, yields 0.
        /// </summary>
        protected virtual void OnCanBuyQty()
        {
            try
            {
                if (SelectedTraSecFund == null || SelectedTraSecFund.TRXBalance == null)
                {
                    CanBuyQty = 0;
                }
                else
                {
                    CanBuyQty = BusinessHelper.CalPurchasableQuantity(Stock, EntrustPrice, SelectedTraSecFund.TRXBalance.AvailableBalance);
                }
            }
            catch (Exception ex)
            {
                AppLog.TradeLogger.ErrorFormat("计算可买数量异常:{0}", ex.Message);
                CanBuyQty = 0;
            }
        }

        /// <summary>
        /// Empty by default; derived classes override this and the other empty change hooks below.
        /// </summary>
        protected virtual void OnIsBuyChanged()
        {
        }

        protected virtual void OnIsSellChanged()
        {
        }

        protected virtual void OnMarketDateChanged(com.dalbevan.galretra.mdapi.MarketData md)
        {
        }

        /// <summary>
        /// Clears the stock, symbol and product group only when the IsClearOrderParams setting is
        /// on; OrderSended is raised either way.
        /// </summary>
        protected virtual void OnOrderSended()
        {
            if (DataCoach.Instance.GetUserConfig()?.IsClearOrderParams == true)
            {
                Stock = null;
                Symbol = string.Empty;
                ProductGroupTrade.Clear();
            }
            OrderSended?.Invoke();
        }

        protected virtual void OnProductChanged()
        {
        }

        /// <summary>
        /// Reloads shareholder accounts matching the selected fund's trade unit and the stock's
        /// destination, sorted ascending by MainFlag. ToList evaluates the query immediately.
        /// </summary>
        protected virtual void OnStockChanged()
        {
            ShareHolderList = DataCoach.Instance.GetDataList<CsrShareHolder>().Where(i => i.AccountID == SelectedTraSecFund?.TRXBalance.TradeUnit &&
                                                                                       i.Destination == Stock?.Destination).OrderBy(i => i.MainFlag).ToList();
        }

        /// <summary>
        /// Routes an order report into OrderMap and into the normal or algo order list, and removes
        /// rows that no longer pass the list filter.
        /// </summary>
        protected virtual void OnTRXOrderReport(OrderInfo obj, DataOp? dataOp = null)
        {
            // A cancelled order listed in CanceledAlgoOrderIds is removed from that set, and the
            // semaphore keyed by its order ID string is released.
            if (obj != null && CanceledAlgoOrderIds.Contains(obj.OrderID) && obj.TRXOrderReport.OrderStatus == TRXOrderStatus.CANCELED)
            {
                CanceledAlgoOrderIds.Remove(obj.OrderID);
                SemaphoreHelper.Release(obj.OrderID.ToString(), 0);
            }
            // Accepts only non-basket orders (BasketID 0) whose market and side are allowed.
            // Inside the fund predicate, MultTabIndex 1 makes every fund match.
            if (obj != null && CheckOrderEx(obj) && obj.BasketID == 0 && MarketTypeArray.Contains(obj.TRXOrderReport.Market) && TraSecFundCollection.Contains(j => j.TRXBalance.TradeUnit == obj.TRXOrderReport.TradeUnit|| MultTabIndex==1)
                && SideFilterList.Contains(obj.TRXOrderReport.Side))
            {
                // Insertion happens only the first time an OrderID is seen. Later reports for the
                // same order skip straight to child indexing and the removal steps.
                if (!OrderMap.ContainsKey(obj.TRXOrderReport.OrderID))
                {
                    OrderInfos.Add(obj);
                    OrderMap.TryAdd(obj.TRXOrderReport.OrderID, obj);
                    #region 普通委托

                    // Non-parent orders whose side is not an ETF side go to the normal list, with
                    // the newest at index 0.
                    if (!obj.TRXOrderReport.IsParentOrder && !ETFSideFilter.Contains(obj.TRXOrderReport.Side))
                    {
                        if (obj.TRXOrderReport.TradeUnit == selectedTraSecFund?.TRXBalance.TradeUnit || MultTabIndex == 1)
                        {
                            if (CheckOrderFilter(obj.TRXOrderReport, TradeType.Normal))
                            {
                                TraClientOrderComCollection.Children.Insert(0, obj);
                            }
                        }
                    }

                    #endregion 普通委托

                    #region 算法母单

                    // Parent orders and ETF-side orders go to the algo list instead.
                    if (obj.TRXOrderReport.IsParentOrder || ETFSideFilter.Contains(obj.TRXOrderReport.Side))
                    {
                        if (obj.TRXOrderReport.TradeUnit == selectedTraSecFund?.TRXBalance.TradeUnit || MultTabIndex == 1 )
                        {
                            if (CheckOrderFilter(obj.TRXOrderReport, TradeType.Algo))
                            {
                                TraClientAlgoOrderComCollection.Children.Insert(0, obj);
                            }
                        }
                    }

                    #endregion 算法母单
                }
                // Child orders with a nonzero ID are added only to OrderMap, so later reports can
                // look them up without them appearing in OrderInfos.
                if (!obj?.Children.IsEmpty() == true)
                {
                    foreach (var item in obj.Children)
                    {
                        if (item.TRXOrderReport.OrderID != 0 && !OrderMap.ContainsKey(item.TRXOrderReport.OrderID))
                        {
                            OrderMap.TryAdd(item.TRXOrderReport.OrderID, item);
                        }
                    }
                }

            }

            #region 算法母单-回退

            // This removal runs for every report, accepted above or not, so an order whose updated
            // state fails the current filter leaves the list. The branch is chosen by
            // IsParentOrder alone.
            if (obj.TRXOrderReport.IsParentOrder)
            {
                if (obj.TRXOrderReport.TradeUnit == SelectedTraSecFund?.TRXBalance.TradeUnit || MultTabIndex == 1 )
                {
                    if (!CheckOrderFilter(obj.TRXOrderReport, TradeType.Algo))
                    {
                        TraClientAlgoOrderComCollection.Children.Remove(obj);
                    }
                }
            }

            #endregion 算法母单-回退

            #region 普通委托-回退

            // A non-parent order whose report fails the normal filter is removed from the normal
            // list, under the same trade-unit or tab condition as insertion.
            if (!obj.TRXOrderReport.IsParentOrder)
            {
                if (obj.TRXOrderReport.TradeUnit == SelectedTraSecFund?.TRXBalance.TradeUnit || MultTabIndex == 1 )
                {
                    if (!CheckOrderFilter(obj.TRXOrderReport, TradeType.Normal))
                    {
                        TraClientOrderComCollection.Children.Remove(obj);
                    }
                }
            }

            #endregion 普通委托-回退
        }

        #endregion Protected Method

        #endregion Method
    }
}
