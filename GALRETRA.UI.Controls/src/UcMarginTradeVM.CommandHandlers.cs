/*
 * Command handlers of the margin trading view model turn user actions into requests sent through
 * HttpChannel, into toast messages and into tab switches. Batch repay filters the margin debit
 * summary and sizes each sell line, either by a percent with lot rounding or by its share of total
 * day quantity. It then splits the basket into groups of up to 1000 items and publishes each group
 * to the basket trade menu. Cancel handlers drop filled, rejected and canceled collateral orders
 * and may ask for confirmation first. Transfer handlers let TransformView choose quantities before
 * placing collateral orders, and the paging callbacks filter, sort and slice the debit
 * collections.
 */
using com.cytatix.jalratra.common.netcomm.proto;
using GALRETRA.UI.Controls.ETF.Structs;
using GALRETRA.UI.Controls.Models;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.DataStructs;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using GALRETRA.UI.CSS;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MarginSecurity = GALRETRA.UI.Framework.DataStructs.MarginSecurity;

namespace GALRETRA.UI.Controls
{
    public partial class UcMarginTradeVM : BaseTradeVM
    {
        /// <summary>
        /// Builds a sell basket from the margin debit summary and hands it to the basket trade
        /// screen. In weight mode BatchProportion is a percent of each contract's day quantity. In
        /// any other template type, each item carries its fraction of the summed day quantity
        /// instead of a share count.
        /// </summary>
        private void DoBatchRepayCommand()
        {
            // A zero proportion in weight mode would size every line to zero shares, so it is
            // refused before any work is done.
            if (BatchProportion == 0 && BasketTemplateType == BasketTemplateType.Weight)
            {
                Toast.Show("[交易比例]不能为[0]");
                return;
            }

            //筛选条件去掉这只股票在当天开的合约
            var debit = SummaryTraMarginDebitCollection.Where(i => i.TRXUISecurityLiability.OpenDate.Date < DateTime.Now.Date).ToList();

            // Every line in the batch is a sell, and the side also names the working basket.
            var side = com.galretra.api.TRXSide.SELL;
            var sendBasket = new SendBasket()
            {
                BasketName = $"批量持仓{side.GetDescription()}",
                Product = Product,
                TraSecFund = SelectedTraSecFund,
                BasketTemplateType = BasketTemplateType
            };

            // The total day quantity is the divisor for items that are not in weight mode. For
            // example, day quantities of 300 and 100 give items of 0.75 and 0.25.
            double dayQtySum = debit.Sum(i => i.TRXUISecurityLiability.ContractDayQty);
            foreach (var data in debit)
            {
                // Lines without a resolved stock are skipped, because both the symbol and the
                // market come from it.
                if (data.Stock == null) continue;
                if (BasketTemplateType == BasketTemplateType.Weight)
                {
                    // For example, a day quantity of 1000 at proportion 35 gives 350, and the cast
                    // to long drops any fraction.
                    var count = (long)(data.TRXUISecurityLiability.ContractDayQty * BatchProportion / 100);

                    // The lot size comes from the stock's trading rule, and a missing rule falls
                    // back to 1, which leaves the count unchanged by the rounding below.
                    var lotSize = DataCoach.Instance.GetTradingRule(data.Stock.TradingRuleCode)?.LotSize ?? 1;
                    // The rule's lot size may be zero or less, so the check on the next line sets
                    // it to 1 so the division and modulo do not fail.
                    if (lotSize <= 0) lotSize = 1;

                    //按股数规则修改
                    if (lotSize > 0)
                    {
                        //取出整手的股票数
                        var countPass = count / lotSize * lotSize;

                        //按照向上取整 还是 四舍五入
                        switch (DataCoach.Instance.GetUserConfig().RoundingType)
                        {
                            // Up mode adds one whole lot for any remainder, so with lot 100 both
                            // 350 and 301 become 400.
                            case RoundingType.Up://向上取整
                                countPass += count % lotSize > 0 ? lotSize : 0;
                                break;
                            case RoundingType.Rounding:
                                // Rounding mode adds a lot when the remainder is at least half a lot.
                                // With lot 100, a count of 350 becomes 400 and a count of 349
                                // becomes 300. The double cast keeps the ratio from being cut to
                                // zero by integer division.
                                var isplus = (double)(count % lotSize) / lotSize >= 0.5 ? 1 : 0;
                                countPass += isplus * lotSize;
                                break;
                            // Any other rounding type keeps the count rounded down to whole lots,
                            // so 350 with lot 100 stays at 300.
                            default:
                                break;
                        }

                        count = countPass;
                        // Lines that round to zero shares are dropped rather than sent; for
                        // example, 40 with lot 100 becomes 0 when rounded down or by the rounding
                        // mode.
                        if (count > 0)
                        {
                            // An unset destination falls back to its default, and the liability's
                            // position type travels with each item.
                            sendBasket.SendBasketItems.Add(new SendBasketItem(data.Stock.Symbol, data.Stock.Destination.GetValueOrDefault(), count, side, data.TRXUISecurityLiability.PositionType));
                        }
                    }
                }
                else
                {
                    // Here the quantity argument is a fraction of the total day quantity, not a
                    // share count.
                    sendBasket.SendBasketItems.Add(new SendBasketItem(data.Stock.Symbol, data.Stock.Destination.GetValueOrDefault(), data.TRXUISecurityLiability.ContractDayQty / dayQtySum, side, data.TRXUISecurityLiability.PositionType));
                }
            }


            if (sendBasket.SendBasketItems.Count > 0)
            {
                // Items are split into baskets of at most 1000. For example, 2500 items give
                // Ceiling(2.5) = 3 baskets holding 1000, 1000 and 500 items.
                var cnt = (int)Math.Ceiling(sendBasket.SendBasketItems.Count / 1000.0);
                for (int i = 0; i < cnt; i++)
                {
                    var newInfo = new SendBasket()
                    {
                        BasketName = $"{DateTime.Now:HHmmss}批量{SelectedBasketSide.GetDescription()}{(cnt == 1 ? "" : (i + 1).ToString())}",
                        Product = Product,
                        TraSecFund = SelectedTraSecFund,
                        SendBasketItems = sendBasket.SendBasketItems.Skip(1000 * i).Take(1000).ToDispatcherObservableCollection(),
                        BasketTemplateType = BasketTemplateType
                    };
                    // Each part is published through the message hub as the basket trade menu
                    // content is set. newInfo is declared inside the loop, so each closure
                    // captures its own basket.
                    MenuManager.Instance.SetContent(MenuItemType.BasketTrade, () => { MessageHub.PubAppMsg(newInfo); });
                }

                if (cnt > 1)
                {
                    // The split notice appears only when the selection needed more than one
                    // basket.
                    Toast.Show($"选中数量大于[1000],批量卖出拆分为[{cnt}]组篮子");
                }
            }
            else
            {
                Toast.Show("所有卖出数量为[0],停止篮子转换");
            }
        }

        /// <summary>
        /// Cancels every child order of the group that is still open, whether or not it is
        /// selected. Orders whose status is filled, rejected or canceled are left out.
        /// </summary>
        private void DoCancelAllCollateralOrder(Selectable<CollateralOrderInfo> selectable)
        {
            List<CollateralOrderInfo> orders = selectable?.Children.Where(i => i.TRXOrderReport.OrderStatus != com.galretra.api.TRXOrderStatus.FILLED
           && i.TRXOrderReport.OrderStatus != com.galretra.api.TRXOrderStatus.REJECTED
           && i.TRXOrderReport.OrderStatus != com.galretra.api.TRXOrderStatus.CANCELED).ToList();

            if (orders.IsEmpty())
            {
                Toast.Show("无可撤销订单");
                return;
            }

            // The confirmation appears only when the user config asks for it, and the callback
            // passed to the dialog sets IsTipOnCancelOrder to false. Any answer other than Yes
            // stops the method before any request is sent.
            if ((DataCoach.Instance.GetUserConfig()?.IsTipOnCancelOrder ?? false) &&
               MessageBoxEx.Show("是否撤销全部订单?", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Asterisk, System.Windows.MessageBoxResult.None, System.Windows.MessageBoxOptions.None, () => { DataCoach.Instance.GetUserConfig().IsTipOnCancelOrder = false; }) != System.Windows.MessageBoxResult.Yes)
            {
                return;
            }

            foreach (var data in orders)
            {
                // One cancel request is sent per order, addressed to that order's credit trade
                // unit, and no toast follows.
                HttpChannel.CancelOrder(new com.galretra.api.TRXOrderCancelRequest()
                {
                    TradeUnit = data.TRXOrderReport.CreditTradeUnit,
                    OrderID = data.OrderID
                });
            }
        }

        /// <summary>
        /// Works like cancel-all but covers only the children whose IsSelected is true; a null
        /// IsSelected counts as not selected.
        /// </summary>
        private void DoCancelCollateralOrderCommand(Selectable<CollateralOrderInfo> selectable)
        {
            List<CollateralOrderInfo> orders = selectable?.Children.Where(i => i.TRXOrderReport.OrderStatus != com.galretra.api.TRXOrderStatus.FILLED
        && i.TRXOrderReport.OrderStatus != com.galretra.api.TRXOrderStatus.REJECTED
        && i.TRXOrderReport.OrderStatus != com.galretra.api.TRXOrderStatus.CANCELED && i.IsSelected.GetValueOrDefault()).ToList();

            if (orders.IsEmpty())
            {
                Toast.Show("无可撤销订单");
                return;
            }

            if ((DataCoach.Instance.GetUserConfig()?.IsTipOnCancelOrder ?? false) &&
                  MessageBoxEx.Show("是否撤销全部选中订单?", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Asterisk, System.Windows.MessageBoxResult.None, System.Windows.MessageBoxOptions.None, () => { DataCoach.Instance.GetUserConfig().IsTipOnCancelOrder = false; }) != System.Windows.MessageBoxResult.Yes)
            {
                return;
            }

            foreach (var data in orders)
            {
                HttpChannel.CancelOrder(new com.galretra.api.TRXOrderCancelRequest()
                {
                    TradeUnit = data.TRXOrderReport.CreditTradeUnit,
                    OrderID = data.OrderID
                });
            }
        }

        /// <summary>
        /// Repays financing debt in cash. Contract mode requires a chosen contract, and in any
        /// other repay type ContractID is sent as null.
        /// </summary>
        private void DoCashRepayCommand()
        {
            if (SelectedRepayType == RepayType.Contract && OrderTraFinDebit == null)
            {
                Toast.Show("请选择[还款合约]");
                return;
            }

            // A zero amount is refused, and any other value is passed to the request as it stands.
            if (CashRepayAmount == 0)
            {
                Toast.Show("请输入[还款金额]");
                return;
            }

            // The trade unit is the account ID held in the second item of Product.
            HttpChannel.CreditCashRepay(new com.galretra.api.impl.TRXCreditCashRepayRequest()
            {
                Amount = CashRepayAmount,
                ContractID = SelectedRepayType == RepayType.Contract ? OrderTraFinDebit?.TRXUIFinancingLiability.ContractCode : null,
                CreditPositionType = CreditPositionType.GetValueOrDefault(),
                TradeUnit = Product.Item2.AccountID
            });
            Toast.Show("[还款]已执行");
            // Switches to tab index 2 after the request is sent.
            SelectedTabIndex = 2;
        }

        /// <summary>
        /// This paging callback keeps rows whose contract code contains the filter (an empty filter
        /// matches all) and that belong to the selected fund's account. It orders them by
        /// descending contract code and then returns page pageNum, counted from zero, of pageSize
        /// rows. For example, pageNum 2 with pageSize 20 returns rows 40 to 59.
        /// </summary>
        private IList DoCreditSecurityCallBack(string filter, int pageNum, int pageSize)
        {
            return TraMarginDebitCollection.Where(i => (filter.IsEmpty() || i.Content.TRXUISecurityLiability.ContractCode.Contains(filter)) && i.Content.TRXUISecurityLiability.TradeUnit == SelectedTraSecFund.Account.AccountID).OrderByDescending(i => i.Content.TRXUISecurityLiability.ContractCode).Skip(pageNum * pageSize).Take(pageSize).ToList();
        }

        /// <summary>
        /// Cancels one order after checking that it is still open. Unlike the group handlers, it
        /// reports both a sent cancel and a refusal with the order ID.
        /// </summary>
        private void DoDoubleCancelCollateralOrderCommand(CollateralOrderInfo obj)
        {
            if (obj == null)
                return;
            if (obj.TRXOrderReport.OrderStatus != com.galretra.api.TRXOrderStatus.FILLED && obj.TRXOrderReport.OrderStatus != com.galretra.api.TRXOrderStatus.REJECTED && obj.TRXOrderReport.OrderStatus != com.galretra.api.TRXOrderStatus.CANCELED && obj.TRXOrderReport.OrderStatus != com.galretra.api.TRXOrderStatus.CANCELED)
            {
                if ((DataCoach.Instance.GetUserConfig()?.IsTipOnCancelOrder ?? false)
              && MessageBoxEx.Show($"是否撤销订单:[{obj.OrderID}]?", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Asterisk, System.Windows.MessageBoxResult.None, System.Windows.MessageBoxOptions.None, () => { DataCoach.Instance.GetUserConfig().IsTipOnCancelOrder = false; }
              ) != System.Windows.MessageBoxResult.Yes)
                {
                    return;
                }

                HttpChannel.CancelOrder(new com.galretra.api.TRXOrderCancelRequest()
                {
                    TradeUnit = obj.TRXOrderReport.CreditTradeUnit,
                    OrderID = obj.OrderID
                }
                );
                Toast.Show($"撤销订单:[{obj.OrderID}]已发出");
            }
            else
            {
                Toast.Show($"订单:[{obj.OrderID}]不可撤销");
            }
        }

        /// <summary>
        /// Rebuilds both lists from the exchange margin security data. The margin list drops
        /// securities whose Slo_Status is Suspend, and the financing list drops those whose
        /// Fin_Status is Suspend. Each list applies its own symbol filter, where an empty filter
        /// keeps all securities.
        /// </summary>
        private void DoEX_MarginSecurity(List<EX_MarginSecurity> obj)
        {
            MarginSecurityList = obj.Where(i => i.Slo_Status != SecurityStatus.Suspend && (FilterMarginSecurity.IsEmpty() || i.Symbol.Contains(FilterMarginSecurity))).Select(i => new MarginSecurity() { EX_MarginSecurity = i });
            FinancingSecurityList = obj.Where(i => i.Fin_Status != SecurityStatus.Suspend && (FilterFinancingSecurity.IsEmpty() || i.Symbol.Contains(FilterFinancingSecurity))).Select(i => new MarginSecurity() { EX_MarginSecurity = i });
        }

        /// <summary>
        /// The refresh handlers issue a query and show the success toast as soon as the query call
        /// returns.
        /// </summary>
        private void DoRefrushCollateralSecurity()
        {
            HttpChannel.QueryCollateralSecurity();
            Toast.Show("刷新成功");
        }

        private void DoRefrushMarginSecurity()
        {
            HttpChannel.GetExMarginSecurity(nameof(DataCoach));
            Toast.Show("刷新成功");
        }

        private void DoRefrushTraCreditAssets()
        {
            HttpChannel.QueryCreditAsset(0);
            Toast.Show("刷新成功");
        }

        private void DoRefrushTraFinDebit()
        {
            HttpChannel.QueryFinDebit(0);
            Toast.Show("刷新成功");
        }

        private void DoRefrushTraMarginDebit()
        {
            HttpChannel.QueryMarginDebit(0);
            Toast.Show("刷新成功");
        }

        private void DoRefrushTRXBorrowingSecurity()
        {
            // The cached borrowing security table is cleared first, so rows from earlier queries
            // are gone before the new query is made.
            DataCoach.Instance.ClearTable<com.galretra.api.TRXBorrowingSecurity>();
            HttpChannel.QueryAvailableLoaningSecurity();
            Toast.Show("刷新成功");
        }

        /// <summary>
        /// Repays borrowed securities. ContractID comes from OrderTraMarginDebit only in contract
        /// mode and is null otherwise, and StockRepayCount is cast to long, which drops any
        /// fraction.
        /// </summary>
        private void DoStockRepayCommand()
        {
            if (Stock == null)
            {
                Toast.Show("请选择[代码]");
                return;
            }

            if (StockRepayCount == 0)
            {
                Toast.Show("请输入[还券数量]");
                return;
            }

            HttpChannel.CreditSecurityRepay(new com.galretra.api.impl.TRXCreditSecurityRepayRequest()
            {
                ContractID = SelectedRepayType == RepayType.Contract ? OrderTraMarginDebit?.Content.TRXUISecurityLiability.ContractCode : null,
                CreditPositionType = CreditPositionType.GetValueOrDefault(),
                Market = Stock.Destination.GetValueOrDefault(),
                Quantity = (long)StockRepayCount,
                StockAccount = StockAccount,
                Symbol = Stock.Symbol,
                TradeUnit = AccountID
            });
            // Switches to tab index 3 after the request is sent.
            SelectedTabIndex = 3;
        }

        /// <summary>
        /// Pages financing debit the same way the credit security callback pages margin debit,
        /// filtering on contract code and the selected fund's account, sorting by descending
        /// contract code and skipping pageNum times pageSize rows.
        /// </summary>
        private IList DoTraFinDebitCallBack(string filter, int pageNum, int pageSize)
        {
            return TraFinDebitCollection.Where(i => (filter.IsEmpty() || i.TRXUIFinancingLiability.ContractCode.Contains(filter)) && i.TRXUIFinancingLiability.TradeUnit == SelectedTraSecFund?.Account.AccountID).OrderByDescending(i => i.TRXUIFinancingLiability.ContractCode).Skip(pageNum * pageSize).Take(pageSize).ToList();
        }

        /// <summary>
        /// Moves the selected normal-account positions into the credit account as collateral.
        /// TransformView.Show returns the rows to send with the quantities the user chose, and an
        /// empty result sends nothing.
        /// </summary>
        private void DoTransferInCommand()
        {
            var selection = TransferModelIn.Source.Where(i => i.IsSelected).Select(i => i.Content);
            if (!selection.IsEmpty())
            {
                var source = TransformView.Show(selection, com.galretra.api.impl.TRXCollateralActionType.FromNormalAccountToCredit, SelectedTraSecFund.TRXBalance.TradeUnit);

                if (!source.IsEmpty())
                {
                    // Tab index 4 is shown before the orders go out, and rows with a quantity of
                    // zero or less are skipped.
                    SelectedTabIndex = 4;
                    foreach (var data in source)
                    {
                        if (data.Quantity > 0)
                            HttpChannel.PlaceColleteralOrder(new com.galretra.api.impl.TRXCollateralInOrOutOrder()
                            {
                                Action = com.galretra.api.impl.TRXCollateralActionType.FromNormalAccountToCredit,
                                CreditTradeUnit = SelectedTraSecFund.TRXBalance.TradeUnit,
                                Market = data.TRXPosition.Market,
                                NormalTradeUnit = data.TRXPosition.TradeUnit,
                                Quantity = data.Quantity,
                                Symbol = data.TRXPosition.Symbol,
                                CostPrice = data.TRXPosition.CostPrice
                            });
                    }
                }
            }
            else
            {
                Toast.Show("未选择任何[持仓记录]");
            }
        }

        /// <summary>
        /// Moves collateral back out. The target normal account is the first Stock-type account of
        /// the same product, and without one nothing can be sent.
        /// </summary>
        private void DoTransferOutCommand()
        {
            //找当前账户产品下的普通账户
            var related = DataCoach.Instance.GetDataList<CsrAccount>().FirstOrDefault(i => i?.AccountType == GALRETRA.UI.Structs.AccountType.Stock && i.ProductID == SelectedTraSecFund.CsrProduct.ProductID);
            if (related == null)
            {
                Toast.Show("无法找到目标交易单元，无法执行划出操作");
                return;
            }

            var selection = TransferModelOut.Source.Where(i => i.IsSelected).Select(i => i.Content);
            if (!selection.IsEmpty())
            {
                // The dialog is given the related normal account ID as its target, and the orders
                // below use that same ID as NormalTradeUnit.
                var source = TransformView.Show(selection, com.galretra.api.impl.TRXCollateralActionType.FromCreditToNormalAccount, related.AccountID);
                if (!source.IsEmpty())
                {
                    SelectedTabIndex = 4;
                    foreach (var data in source)
                    {
                        if (data.Quantity > 0)
                            HttpChannel.PlaceColleteralOrder(new com.galretra.api.impl.TRXCollateralInOrOutOrder()
                            {
                                Action = com.galretra.api.impl.TRXCollateralActionType.FromCreditToNormalAccount,
                                NormalTradeUnit = related.AccountID,
                                Market = data.TRXPosition.Market,
                                CreditTradeUnit = SelectedTraSecFund.TRXBalance.TradeUnit,
                                Quantity = data.Quantity,
                                Symbol = data.TRXPosition.Symbol,
                                CostPrice = data.TRXPosition.CostPrice
                            });
                    }
                }
            }
            else
            {
                Toast.Show("未选择任何[持仓记录]");
            }
        }

        /// <summary>
        /// Enables the order commands only when a group is given and at least one of its children
        /// is selected.
        /// </summary>
        private bool EnableDoOrder(Selectable<CollateralOrderInfo> arg)
        {
            if (arg != null)
            {
                return arg.Children.Contains(i => i.IsSelected.GetValueOrDefault());
            }

            return false;
        }
    }
}
