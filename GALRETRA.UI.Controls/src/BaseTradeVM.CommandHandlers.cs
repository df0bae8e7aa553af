/*
 * Command handlers for the trade view model. They build the product/account list, turn selected
 * positions into basket orders, and cancel, auto-cancel or resume orders. They also ask
 * HttpChannel to re-query balances, orders, positions and trades. The cancel handlers share one
 * sequence: filter out orders whose status is in UnCancelStates, ask for confirmation when the
 * user config's IsTipOnCancelOrder is true, send one TRXOrderCancelRequest per order, then report
 * the result with a Toast. Order data comes from Selectable<OrderInfo> children and their
 * TRXOrderReport, and requests go out through HttpChannel.
 */
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.Controls.ETF.Structs;
using GALRETRA.UI.Controls.Component.UserOrder;
using GALRETRA.UI.Controls.Models;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.DataStructs;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    public abstract partial class BaseTradeVM : BaseViewModel
    {
        /// <summary>
        /// Pairs each account with the first product whose ProductID matches, so the product half
        /// of a tuple is null when no product matches. Only accounts whose AccountType appears in
        /// AccountType are kept, sorted by AccountID. If there are no products, or the account list
        /// is null or empty, ProductListSource is left as it was.
        /// </summary>
        private void CreateProductList()
        {
            List<CsrProduct> products = DataCoach.Instance.GetDataList<CsrProduct>();
            List<CsrAccount> accounts = DataCoach.Instance.GetDataList<CsrAccount>();
            if (!products.IsEmpty() && accounts != null && accounts.Any())
            {
                ProductListSource = accounts
                    .Select(i => new Tuple<CsrProduct, CsrAccount>(
                        products.FirstOrDefault(j => i != null && j != null && i.ProductID == j.ProductID),
                        i))
                    .Where(i => i.Item2 != null && AccountType.Contains(i.Item2.AccountType))
                    .OrderBy(i => i.Item2.AccountID);
            }
        }

        /// <summary>
        /// Picks the selected orders that are not fully progressed (Progress &lt; 1) and are NEW or
        /// PARTIALLY_FILLED. Orders whose side is margin, short, repay, creation or redemption are
        /// excluded. Matching orders go to AutoCancelManager; if none match, the user only sees a
        /// toast.
        /// </summary>
        private void DoAutoCancelCommand()
        {
            List<OrderInfo>  selectCollection= TraClientOrderComCollection.Children.Where(i => i.IsSelected == true && i.Progress < 1 &&
            i.TRXOrderReport.Side != TRXSide.SellRepay &&
            i.TRXOrderReport.Side != TRXSide.MarginBuy &&
            i.TRXOrderReport.Side != TRXSide.ShortSell &&
            i.TRXOrderReport.Side != TRXSide.BuyRepay &&
            i.TRXOrderReport.Side != TRXSide.Redemption &&
            i.TRXOrderReport.Side != TRXSide.Creation &&
            i.TRXOrderReport.Side != TRXSide.SellRepay &&
            i.TRXOrderReport.OrderStatus != TRXOrderStatus.FILLED &&
            (i.TRXOrderReport.OrderStatus == TRXOrderStatus.NEW ||                                                                                                    
            i.TRXOrderReport.OrderStatus == TRXOrderStatus.PARTIALLY_FILLED)).ToList();

            if (!selectCollection.IsEmpty())
            {
                AutoCancelManager.Instance.AddOrders(selectCollection);
                return;
            }
            Toast.Show("未选中任何可进行自动撤补订单");
        }

        /// <summary>
        /// Weight templates need a non-zero BatchProportion, read as a percentage. Items are first
        /// collected into one SendBasket, then split into baskets of at most 1000 and published.
        /// </summary>
        private void DoBatchSellCommand()
        {
            #region 验证
            if (BatchProportion == 0 && BasketTemplateType == BasketTemplateType.Weight)
            {
                Toast.Show("[交易比例]不能为[0]");
                return;
            }
            #endregion

            #region 构造对象
            List<TraSecPosition> items = TraSecPositionCollection.Where(i => i.IsSelected).ToList();
            SendBasket sendBasket = new SendBasket
            {
                BasketName = $"批量持仓{SelectedBasketSide.GetDescription()}",
                Product = Product,
                TraSecFund = SelectedTraSecFund,
                BasketTemplateType = BasketTemplateType
            };
            // Total market value of the selected positions; non-weight templates use it as the
            // denominator for each item's share.
            double sum = items.Sum(i => i.TRXPosition.MarketValue);

            foreach (TraSecPosition item in items)
            {
                if (item.Stock != null)
                {
                    if (BasketTemplateType == BasketTemplateType.Weight)
                    {
                        // Sell baskets size from AvailableQty; any other side uses LatestQty.
                        // Example: AvailableQty 1234 at proportion 50 gives 1234 * 50 / 100 = 617.
                        long volume = (SelectedBasketSide == Side.SELL
                            ? (item.TRXPosition.AvailableQty * BatchProportion / 100)
                            : (item.TRXPosition.LatestQty * BatchProportion / 100)).ToLong();

                        // Lot size comes from the stock's trading rule, or 0 when no rule is
                        // found. SZ stocks use the stock's own LotSize instead. Any value of 0 or
                        // below becomes 1, so the check that follows always passes.
                        int lotSize = DataCoach.Instance.GetTradingRule(item.Stock.TradingRuleCode)?.LotSize ?? 0;
                        if (item.Stock.Exchange == Exchange.SZ)
                        {
                            lotSize = item.Stock.LotSize;
                        }
                        if (lotSize <= 0) lotSize = 1;
                        if (lotSize > 0)
                        {
                            // Rounds down to a whole number of lots first, then applies the user's
                            // RoundingType. Up adds a lot for any remainder; Rounding adds one
                            // when the remainder is at least half a lot; any other setting keeps
                            // the floor. Example with lot 100: 617 floors to 600, Up gives 700,
                            // Rounding stays 600 (0.17 < 0.5); 650 rounds to 700.
                            long rounded = (volume / lotSize) * lotSize;
                            switch (DataCoach.Instance.GetUserConfig().RoundingType)
                            {
                                case RoundingType.Up:
                                    rounded += volume % lotSize > 0 ? lotSize : 0;
                                    break;
                                case RoundingType.Rounding:
                                    rounded += ((double)(volume % lotSize) / lotSize >= 0.5 ? 1 : 0) * lotSize;
                                    break;
                            }
                            volume = rounded;

                            // Positions whose rounded volume is 0 are left out of the basket.
                            if (volume > 0)
                            {
                                sendBasket.SendBasketItems.Add(new SendBasketItem(
                                    symbol: item.TRXPosition.Symbol,
                                    market: item.TRXPosition.Market,
                                    quantity: volume,
                                    side: (TRXSide)SelectedBasketSide,
                                    creditPositionType: TRXCreditPositionType.Unknown));
                            }
                        }
                    }
                    else
                    {
                        // Quantity here is the position's fraction of the total market value, e.g.
                        // 30000 of 120000 gives 0.25.
                        sendBasket.SendBasketItems.Add(new SendBasketItem(
                            symbol: item.TRXPosition.Symbol,
                            market: item.TRXPosition.Market,
                            quantity: item.TRXPosition.MarketValue / sum,
                            side: (TRXSide)SelectedBasketSide,
                            creditPositionType: TRXCreditPositionType.Unknown));
                    }
                }
            }
            #endregion

            #region 发送对象
            // If no item made it into the basket, nothing is published and a toast explains why.
            if (sendBasket.SendBasketItems.Count > 0)
            {
                // Basket count is the ceiling of the selected position count over 1000, e.g. 2500
                // selected positions give 3 baskets. Each basket takes the next 1000 built items
                // via Skip/Take.
                int basketCount = (int)Math.Ceiling(items.Count / 1000.0);
                for (int i = 0; i < basketCount; i++)
                {
                    // Names start with the current time as HHmmss; a 1-based index is appended
                    // only when there is more than one basket.
                    SendBasket newInfo = new SendBasket
                    {
                        BasketName = $"{DateTime.Now:HHmmss}批量{SelectedBasketSide.GetDescription()}{(basketCount == 1 ? "" : (i + 1).ToString())}",
                        Product = Product,
                        TraSecFund = SelectedTraSecFund,
                        SendBasketItems = sendBasket.SendBasketItems.Skip(1000 * i).Take(1000).ToDispatcherObservableCollection(),
                        BasketTemplateType = BasketTemplateType
                    };
                    // Each basket is handed to the BasketTrade menu content with a callback that
                    // publishes it through MessageHub.
                    MenuManager.Instance.SetContent(MenuItemType.BasketTrade, () => MessageHub.PubAppMsg(newInfo));

                }
                if (basketCount > 1)
                {
                    Toast.Show($"选中数量大于[1000],批量卖出拆分为[{basketCount}]组篮子");
                }
            }
            else
            {
                Toast.Show("所有卖出数量为[0],停止篮子转换");
            }
            #endregion
        }

        /// <summary>
        /// Targets every cancellable child, selected or not. Confirmation is asked only when
        /// IsTipOnCancelOrder is true; a null config skips the prompt. The callback passed to the
        /// dialog sets IsTipOnCancelOrder to false. Each cancelled order is deselected.
        /// </summary>
        private void DoCancelAllChildOrderCommand(Selectable<OrderInfo> selectable)
        {
            IEnumerable<OrderInfo> items = selectable.Children.Where(i => !UnCancelStates.Contains(i.TRXOrderReport.OrderStatus));
            if (items.IsEmpty())
            {
                Toast.Show("无可撤单订单");
                return;
            }
            bool? isTips = DataCoach.Instance.GetUserConfig()?.IsTipOnCancelOrder;
            if (isTips == true && MessageBoxEx.Show("是否撤单选中的订单?",
                MessageBoxButton.YesNo,
                MessageBoxImage.Asterisk,
                MessageBoxResult.None,
                MessageBoxOptions.None,
                () => DataCoach.Instance.GetUserConfig().IsTipOnCancelOrder = false,
                SizeToContent.Manual) != MessageBoxResult.Yes)
            {
                return;
            }
            foreach (OrderInfo obj in items)
            {
                HttpChannel.CancelOrder(new TRXOrderCancelRequest { TradeUnit = obj.TRXOrderReport.TradeUnit, OrderID = obj.OrderID });
                obj.IsSelected = false;
            }
            Toast.Show($"撤销指令发送完成,共发出[{items.Count()}]条撤单请求");
        }

        /// <summary>
        /// Same filter and confirmation as the cancel-all-child handler. An order with a non-empty
        /// BatchOrderMap is not cancelled itself; instead each of its child reports not in
        /// UnCancelStates is cancelled. The toast count is the number of top-level orders, not the
        /// number of requests sent.
        /// </summary>
        private void DoCancelAllOrder(Selectable<OrderInfo> selectable)
        {
            IEnumerable<OrderInfo> items = selectable.Children.Where(i => !UnCancelStates.Contains(i.TRXOrderReport.OrderStatus));
            if (items.IsEmpty())
            {
                Toast.Show("无可撤单订单");
                return;
            }

            bool? isTips = DataCoach.Instance.GetUserConfig()?.IsTipOnCancelOrder;
            if (isTips == true && MessageBoxEx.Show("是否撤销全部订单?",
                MessageBoxButton.YesNo,
                MessageBoxImage.Asterisk,
                MessageBoxResult.None,
                MessageBoxOptions.None,
                () => DataCoach.Instance.GetUserConfig().IsTipOnCancelOrder = false,
                SizeToContent.Manual) != MessageBoxResult.Yes)
            {
                return;
            }

            foreach (OrderInfo obj in items)
            {
                if (obj.BatchOrderMap.IsEmpty())
                {
                    HttpChannel.CancelOrder(new TRXOrderCancelRequest { TradeUnit = obj.TRXOrderReport.TradeUnit, OrderID = obj.OrderID });
                }
                else
                {
                    foreach (KeyValuePair<long, TRXOrderReport> child in obj.BatchOrderMap)
                    {
                        if (!UnCancelStates.Contains(child.Value.OrderStatus))
                        {
                            HttpChannel.CancelOrder(new TRXOrderCancelRequest { TradeUnit = child.Value.TradeUnit, OrderID = child.Value.OrderID });
                        }
                    }
                }
            }
            Toast.Show($"撤销指令发送完成,共发出[{items.Count()}]条撤单请求");
        }

        /// <summary>
        /// Cancels only selected, cancellable orders, one request each. BatchOrderMap is not
        /// expanded and selection is left unchanged.
        /// </summary>
        private void DoCancelChildOrderCommand(Selectable<OrderInfo> selectable)
        {
            List<OrderInfo> items = selectable.Children.Where(i => !UnCancelStates.Contains(i.TRXOrderReport.OrderStatus)).Where(i => i.IsSelected == true).ToList();
            if (items.IsEmpty())
            {
                Toast.Show("未选中可撤单订单");
                return;
            }
            bool? isTip = DataCoach.Instance.GetUserConfig()?.IsTipOnCancelOrder;
            if (isTip == true && MessageBoxEx.Show("是否撤单选中的订单?",
                MessageBoxButton.YesNo,
                MessageBoxImage.Asterisk,
                MessageBoxResult.None,
                MessageBoxOptions.None,
                () => DataCoach.Instance.GetUserConfig().IsTipOnCancelOrder = false,
                SizeToContent.Manual) != MessageBoxResult.Yes)
            {
                return;
            }
            foreach (OrderInfo obj in items)
            {
                HttpChannel.CancelOrder(new TRXOrderCancelRequest { TradeUnit = obj.TRXOrderReport.TradeUnit, OrderID = obj.OrderID });
            }
            Toast.Show($"撤销指令发送完成,共发出[{items.Count()}]条撤单请求");
        }

        /// <summary>
        /// Cancels selected, cancellable orders, expanding BatchOrderMap children like
        /// DoCancelAllOrder. Selection on every child is cleared both when nothing qualifies and
        /// after sending, but not when the user declines the prompt.
        /// </summary>
        private void DoCancelOrder(Selectable<OrderInfo> selectable)
        {
            List<OrderInfo> items = selectable.Children.Where(i => !UnCancelStates.Contains(i.TRXOrderReport.OrderStatus)).Where(i => i.IsSelected == true).ToList();

            if (items.IsEmpty())
            {
                // Clears stale checks even though no cancel is sent.
                selectable.Children.ForEach(i => i.IsSelected = false);
                Toast.Show("未选中可撤单订单");
                return;
            }
            bool? isAllow = DataCoach.Instance.GetUserConfig()?.IsTipOnCancelOrder;
            if (isAllow == true && MessageBoxEx.Show("是否撤单选中的订单?",
                MessageBoxButton.YesNo,
                MessageBoxImage.Asterisk,
                MessageBoxResult.None,
                MessageBoxOptions.None,
                () => DataCoach.Instance.GetUserConfig().IsTipOnCancelOrder = false,
                SizeToContent.Manual) != MessageBoxResult.Yes)
            {
                return;
            }
            foreach (OrderInfo obj in items)
            {
                if (obj.BatchOrderMap.IsEmpty())
                {
                    HttpChannel.CancelOrder(new TRXOrderCancelRequest { TradeUnit = obj.TRXOrderReport.TradeUnit, OrderID = obj.OrderID });
                }
                else
                {
                    foreach (KeyValuePair<long, TRXOrderReport> child in obj.BatchOrderMap)
                    {
                        if (!UnCancelStates.Contains(child.Value.OrderStatus))
                        {
                            HttpChannel.CancelOrder(new TRXOrderCancelRequest { TradeUnit = child.Value.TradeUnit, OrderID = child.Value.OrderID });
                        }
                    }
                }
            }
            selectable.Children.ForEach(i => i.IsSelected = false);
            Toast.Show($"撤销指令发送完成,共发出[{items.Count()}]条撤单请求");
        }

        /// <summary>
        /// Uses the check state of the grid's current SelectedItem to decide the new state and
        /// applies its negation to all selected rows, so they end up uniform. Example: current row
        /// checked means every selected row becomes unchecked. A null state stays null.
        /// </summary>
        private void DoChangeCheckCommand(DataGrid obj)
        {
            bool? isSelected = ((OrderInfo)obj.SelectedItem).IsSelected;
            IEnumerable<OrderInfo> values = obj.SelectedItems.Cast<OrderInfo>();
            foreach (OrderInfo value in values)
            {
                value.IsSelected = !isSelected;
            }
        }

        /// <summary>
        /// Re-assigning SelectedTraSecPosition to itself runs its setter again. EntrustPrice is
        /// saved first and written back afterwards, so the price the user entered survives any
        /// change the setter makes.
        /// </summary>
        private void DoClickTraSecPositionCommand()
        {
            double value = EntrustPrice;
            SelectedTraSecPosition = SelectedTraSecPosition;
            EntrustPrice = value;
        }

        /// <summary>
        /// Single-order cancel from a double-click always asks for confirmation, regardless of
        /// IsTipOnCancelOrder. A null order is ignored, and a non-cancellable status only produces
        /// a toast.
        /// </summary>
        private void DoDoubleCancelOrderCommand(OrderInfo obj)
        {
            if (obj != null)
            {
                if (!UnCancelStates.Contains(obj.TRXOrderReport.OrderStatus))
                {
                    if (MessageBoxEx.Show($"是否撤销订单:[{obj.OrderID}]?",
                        MessageBoxButton.YesNo,
                        MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
                    {
                        HttpChannel.CancelOrder(new TRXOrderCancelRequest { TradeUnit = obj.TRXOrderReport.TradeUnit, OrderID = obj.OrderID });
                        Toast.Show($"撤销订单:[{obj.OrderID}]已发出");
                    }
                }
                else
                {
                    Toast.Show($"订单:[{obj.OrderID}]不可撤销");
                }
            }
        }

        private void DoDoubleClickTraSecPositionCommand()
        {
        }

        private void DoPopupOutUserOrdersCommand()
        {
            UserOrderView.SingleShow();
        }

        /// <summary>
        /// Reconnects the trade unit taken from the fund's balance record.
        /// </summary>
        private void DoReConnectCommand(TraSecFund obj)
        {
            HttpChannel.ReconnectTradeUnit(obj.TRXBalance.TradeUnit);
        }

        /// <summary>
        /// The toast is shown as soon as both queries are issued.
        /// </summary>
        private void DoRefrushBlanceCommand()
        {
            HttpChannel.QueryBalance();
            HttpChannel.QueryTradeUnitStatus();
            Toast.Show("刷新成功");
        }

        private void DoRefrushOrderCommand()
        {
            // Queries orders for every key in the login's AccountPermission.
            HttpChannel.QueryOrders(LoginInfo.AccountPermission.Select(i => i.Key));
            Toast.Show("刷新成功");
        }

        private void DoRefrushPositionCommand()
        {
            HttpChannel.QueryPosition();
            Toast.Show("刷新成功");
        }

        private void DoRefrushTradeCommand()
        {
            HttpChannel.QueryTrades();
            Toast.Show("刷新成功");
        }

        /// <summary>
        /// Resumes only selected orders in SUSPENDED status, one request each. A null or empty
        /// selectable returns silently; otherwise a toast reports when nothing qualified.
        /// </summary>
        private void DoResumeAlgoOrderCommand(Selectable<OrderInfo> selectable)
        {
            if (selectable == null || selectable.Children.IsEmpty())
            {
                return;
            }

            IEnumerable<OrderInfo> orders = selectable.Children.Where(i => i.IsSelected == true && i.TRXOrderReport.OrderStatus == TRXOrderStatus.SUSPENDED);
            if (!orders.IsEmpty())
            {
                foreach (OrderInfo obj in orders)
                {
                    HttpChannel.ResumeAlgoOrder(new TRXAlgoOrderResumeRequest { TradeUnit = obj.TRXOrderReport.TradeUnit, OrderID = obj.OrderID });
                }
            }
            else
            {
                Toast.Show("未选中任何[可恢复委托]");
            }
        }
    }
}
