/*
 * Refreshes the margin-trading view model's credit data whenever position, asset or liability
 * lists arrive. Each handler keeps only rows whose trade unit matches the currently selected
 * fund's balance, so SelectedTraSecFund must be set before updates are useful. Asset rows are
 * rebuilt from scratch, while financing and securities liability rows are merged by contract code
 * into long-lived collections. Financing rows are then regrouped into a per-symbol summary. When
 * the user picks a debt row, the Order…Changed methods derive Stock, CreditPositionType and the
 * repay amounts or quantities that the order form shows.
 */
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Prism.Mvvm;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace GALRETRA.UI.Controls
{
    public partial class UcMarginTradeVM : BaseTradeVM
    {
        #region Method

        /// <summary>
        /// Both transfer lists are rebuilt from the whole incoming list on every call, so any
        /// earlier ticking of rows is discarded rather than merged.
        /// </summary>
        private void OnTRXPosition(List<TRXPosition> obj)
        {
            // Transfer-in positions come from the cash securities account of the same product as
            // the selected fund; with no such account none is listed.
            CsrAccount account = DataCoach.Instance.GetDataList<CsrAccount>().FirstOrDefault(i => i?.AccountType == GALRETRA.UI.Structs.AccountType.Stock && i.ProductID == SelectedTraSecFund?.CsrProduct?.ProductID);
            //转入可转证券
            TransferModelIn.Source = obj.Where(i => i.AvailableQty > 0 && i.TradeUnit == account?.AccountID)
                .Select(i =>
                {
                    // Only positions with a positive available quantity reach this wrapper, so the
                    // transfer-in list never offers a zero-quantity row.
                    return new SelectorItem<TraSecPosition>()
                    {
                        Content = new TraSecPosition() { TRXPosition = i }
                    };
                })
                .ToList();
            // The select-all flag is cleared because the list it referred to has just been
            // replaced.
            TransferModelIn.IsSelectedAll = false;

            //转出可转证券
            TransferModelOut.Source = obj.Where(i => i.AvailableTransferOutQty > 0 && i.TradeUnit == SelectedTraSecFund?.TRXBalance.TradeUnit)
                .Select(i =>
                {
                    // Transfer-out rows use AvailableTransferOutQty rather than AvailableQty, and
                    // they come from the fund's own trade unit, not the cash account's.
                    return new SelectorItem<TraSecPosition>()
                    {
                        Content = new TraSecPosition() { TRXPosition = i }
                    };
                })
                .ToList();
            // Reset for the same reason as the transfer-in list, since its rows are new objects.
            TransferModelOut.IsSelectedAll = false;
        }

        /// <summary>
        /// 资金头寸改变
        /// </summary>
        /// <param name="obj"></param>
        private void OnTRXUICreditAsset(List<TRXUICreditAsset> obj)
        {
            // With no collection bound yet, the method returns early, and OnCanBuyQty is not
            // recalculated either.
            if (TraCreditAssetsCollection == null)
            {
                return;
            }
            // Clearing first means the lookup below only sees rows added in this same loop.
            TraCreditAssetsCollection?.Clear();
            // An empty update or no selected fund leaves the collection empty and the selection
            // untouched, but the buyable quantity is still recalculated.
            if (!obj.IsEmpty() && SelectedTraSecFund != null)
            {
                foreach (var item in obj.Where(i => i.TradeUnit == SelectedTraSecFund.TRXBalance.TradeUnit).ToList())
                {
                    // Every kept item already has the fund's trade unit, so this lookup finds the
                    // first one added. The collection ends with at most one row, holding the last
                    // matching asset. For example, three matching assets produce one row carrying
                    // the third.
                    var vm = TraCreditAssetsCollection.FirstOrDefault(i => i.TRXUICreditAsset.TradeUnit == item.TradeUnit);
                    if (vm == null)
                    {
                        TraCreditAssetsCollection.Add(new TraCreditAssets() { TRXUICreditAsset = item });
                    }
                    else
                    {
                        vm.TRXUICreditAsset = item;
                    }
                }
                if (!TraCreditAssetsCollection.IsEmpty())
                {
                    // The single row becomes the selected asset, and later calculations read from
                    // it.
                    SelectedTraCreditAssets = TraCreditAssetsCollection[0];
                }
            }
            // Runs after each rebuild so the buyable quantity reflects the new asset figures.
            OnCanBuyQty();
        }

        /// <summary>
        /// 资金负债改变
        /// </summary>
        /// <param name="obj"></param>
        private void OnTRXUIFinancingLiability(List<TRXUIFinancingLiability> obj)
        {
            // Unlike the asset handler, this one never clears. Rows missing from an update stay
            // listed, and an empty update changes nothing, not even the summary.
            if (TraFinDebitCollection == null || obj.IsEmpty() || SelectedTraSecFund == null)
            {
                return;
            }
            // Rows must match the optional symbol substring filter, the fund's trade unit and one
            // of the markets in MarketTypeArray.
            foreach (var item in obj.Where(i => (FilterFinancingLiability.IsEmpty() || i.Symbol.Contains(FilterFinancingLiability)) && i.TradeUnit == SelectedTraSecFund.TRXBalance.TradeUnit && MarketTypeArray.Contains(i.Market)).ToList())
            {
                if (!MarketTypeArray.Contains(item.Market))
                {
                    continue;
                }
                // Contracts are matched by ContractCode. Existing row objects are updated in place
                // so bindings and selections on them survive; unseen contracts are appended.
                var vm = TraFinDebitCollection.FirstOrDefault(i => i.TRXUIFinancingLiability.ContractCode == item.ContractCode);
                if (vm == null)
                {
                    TraFinDebitCollection.Add(new TraFinDebit() { TRXUIFinancingLiability = item });
                }
                else
                {
                    vm.TRXUIFinancingLiability = item;
                }
            }
            // Assigning the property its own value runs its setter again before the summary is
            // rebuilt, and the assignment is repeated after TotalDebit is refreshed.
            SelectedRepayType = SelectedRepayType;
            SummaryFinDebit();
            RaisePropertyChanged(() => this.TotalDebit);
            SelectedRepayType = SelectedRepayType;
        }

        /// <summary>
        /// 证券负债改变
        /// </summary>
        /// <param name="obj"></param>
        private void OnTRXUISecurityLiability(List<TRXUISecurityLiability> obj)
        {
            // Same merge rules as the financing handler: no clearing, early return on an empty
            // update or missing fund.
            if (TraMarginDebitCollection == null || obj.IsEmpty() || SelectedTraSecFund == null)
            {
                return;
            }
            foreach (var item in obj.Where(i => (FilterSecurityLiability.IsEmpty() || i.Symbol.Contains(FilterSecurityLiability)) && i.TradeUnit == SelectedTraSecFund.TRXBalance.TradeUnit && MarketTypeArray.Contains(i.Market)).ToList())
            {
                if (!MarketTypeArray.Contains(item.Market))
                {
                    continue;
                }
                // Each row is wrapped in a SelectorItem, so the contract code is read through
                // Content. Matched wrappers keep their selection state.
                var vm = TraMarginDebitCollection.FirstOrDefault(i => i.Content.TRXUISecurityLiability.ContractCode == item.ContractCode);
                if (vm == null)
                {
                    TraMarginDebitCollection.Add(new SelectorItem<TraMarginDebit>() { Content = new TraMarginDebit() { TRXUISecurityLiability = item } });
                }
                else
                {
                    vm.Content.TRXUISecurityLiability = item;
                }
            }
            // The aggregate figures are recomputed after the merge, then the debit count is
            // refreshed for the view.
            SummaryMarginDebit();
            RaisePropertyChanged(() => this.DebitCount);
        }

        /// <summary>
        /// Runs when the chosen financing debt changes. Clearing it resets position type and cash
        /// repay to defaults, but leaves RepayAmount as it was.
        /// </summary>
        private void OrderTraFinDebitChanged()
        {
            if (OrderTraFinDebit == null)
            {
                // The stock is cleared only for short sell and buy-repay orders; other order types
                // keep the current stock.
                if (SelectedMarginTradeType == Side.ShortSell || SelectedMarginTradeType == Side.BuyRepay)
                {
                    Stock = null;
                }
                CreditPositionType = TRXCreditPositionType.NormalPosition;
                CashRepayAmount = 0;
                return;
            }
            // Even with a debt chosen, short sell and buy-repay orders get no stock from it. Other
            // types look the stock up by a key made of the symbol, a dot and the market's name.
            if (SelectedMarginTradeType == Side.ShortSell || SelectedMarginTradeType == Side.BuyRepay)
            {
                Stock = null;
            }
            else
            {
                Stock = DataCoach.Instance.GetStock(OrderTraFinDebit.TRXUIFinancingLiability.Symbol + "." + OrderTraFinDebit.TRXUIFinancingLiability.Market.GetMarketName());
            }
            CreditPositionType = OrderTraFinDebit.TRXUIFinancingLiability.PositionType;
            // The cash repay amount always tracks the debt total. RepayAmount is only preset when
            // repaying by contract.
            CashRepayAmount = OrderTraFinDebit.TRXUIFinancingLiability.TotalDebit;
            if (SelectedRepayType == RepayType.Contract)
            {
                RepayAmount = OrderTraFinDebit.TRXUIFinancingLiability.TotalDebit;
            }
        }

        /// <summary>
        /// Runs when the chosen securities debt changes. Clearing it resets stock, position type
        /// and repay count unconditionally, whatever the order type.
        /// </summary>
        private void OrderTraMarginDebitChanged()
        {
            if (OrderTraMarginDebit == null)
            {
                Stock = null;
                CreditPositionType = TRXCreditPositionType.NormalPosition;
                StockRepayCount = 0;
                return;
            }
            // A stock already resolved on the row is reused; otherwise it is looked up by symbol
            // and market name.
            if (OrderTraMarginDebit.Content.Stock != null)
            {
                Stock = OrderTraMarginDebit.Content.Stock;
            }
            else
            {
                Stock = DataCoach.Instance.GetStock(OrderTraMarginDebit.Content.TRXUISecurityLiability.Symbol + "." + OrderTraMarginDebit.Content.TRXUISecurityLiability.Market.GetMarketName());
            }
            CreditPositionType = OrderTraMarginDebit.Content.TRXUISecurityLiability.PositionType;
            long qty = OrderTraMarginDebit.Content.TRXUISecurityLiability.ContractDayQty;
            // The match is on the market-data symbol of the stock set above, whether the row
            // carried it or it was looked up by symbol; with no stock there is no match.
            var qt = TraSecPositionCollection.FirstOrDefault(i => Stock != null && i.Stock?.MdSymbol == Stock.MdSymbol)?.TRXPosition.AvailableQty;
            // The repay count is capped by both the contract quantity and the stock held. For
            // example, a contract of 1000 with 600 available gives 600, and no matching position
            // gives 0.
            StockRepayCount = Math.Min(qty, qt ?? 0);
            // A contract opened today only triggers a warning toast. The repay count set above is
            // kept and the order is not blocked.
            if (OrderTraMarginDebit.Content.TRXUISecurityLiability.OpenDate.Date == DateTime.Now.Date)
            {
                Toast.Show("融券合约需要T+1才能归还");
            }
        }

        /// <summary>
        /// 我们可以借的
        /// </summary>
        private void SetAvailableToLoadQty()
        {
            // The current stock is preferred; otherwise it is looked up from Symbol and Market,
            // using the market type's default value when Market is null.
            EX_Stock stock = Stock ?? DataCoach.Instance.GetStock(Symbol, Market.GetValueOrDefault());
            if (stock != null)
            {
                // A borrowing record qualifies if it belongs to the fund's trade unit or has trade
                // unit 0, and matches symbol, destination market and position type. The first
                // qualifying record in the data list wins.
                TRXBorrowingSecurity data = DataCoach.Instance.GetDataList<TRXBorrowingSecurity>().FirstOrDefault(i => (i.TradeUnit == SelectedTraSecFund?.TRXBalance.TradeUnit || i.TradeUnit == 0) && i.Symbol == stock.Symbol && i.Market == stock.Destination && i.PositionType == CreditPositionType);
                // Only normal and special positions assign a value. Any other position type, or a
                // missing stock, leaves AvailableToLoadQty unchanged, while a missing record gives
                // 0.
                if (CreditPositionType == TRXCreditPositionType.NormalPosition)
                {
                    AvailableToLoadQty = data?.AvailableToBorrowQty ?? 0;
                }
                else if (CreditPositionType == TRXCreditPositionType.SpecialPosition)
                {
                    AvailableToLoadQty = data?.AvailableToBorrowQty ?? 0;
                }
            }
            // The buy-side figure is reset to 0 on every call, whether or not a stock was found.
            AvailableToLoadQtyBuy = 0;
        }

        /// <summary>
        /// 汇总资金负债
        /// </summary>
        private void SummaryFinDebit()
        {
            // With no source collection, the summary is set to null rather than to an empty list.
            if (TraFinDebitCollection == null)
            {
                SummaryTraFinDebitCollection = null;
                return;
            }
            // Rows pass the optional symbol filter and are grouped by trade unit, position type,
            // symbol, market and stock account. Amounts are summed, while AnnualRate and
            // MarginRatio are simple averages. OrderPrice is weighted by quantity: 100 at 10 plus
            // 300 at 12 gives 4600/400 = 11.5. TradePrice is turnover divided by quantity, and
            // both prices fall to 0 when the total quantity is 0. Each group yields a new object
            // sorted by symbol, so summary rows never share instances with the detail rows.
            SummaryTraFinDebitCollection = TraFinDebitCollection.Where(i => FilterSummaryFinDebit.IsEmpty() || i.TRXUIFinancingLiability.Symbol.Contains(FilterSummaryFinDebit)).GroupBy(i => new
            {
                i.TRXUIFinancingLiability.TradeUnit,
                i.TRXUIFinancingLiability.PositionType,
                i.TRXUIFinancingLiability.Symbol,
                i.TRXUIFinancingLiability.Market,
                i.TRXUIFinancingLiability.StockAccount
            }).Select(i => new TraFinDebit()
            {
                TRXUIFinancingLiability = new TRXUIFinancingLiability()
                {
                    AnnualRate = i.Sum(j => j.TRXUIFinancingLiability.AnnualRate) / i.Count(),
                    BondUsed = i.Sum(j => j.TRXUIFinancingLiability.BondUsed),
                    ContractDayCharges = i.Sum(j => j.TRXUIFinancingLiability.ContractDayCharges),
                    ContractDayFund = i.Sum(j => j.TRXUIFinancingLiability.ContractDayFund),
                    ContractDayInterest = i.Sum(j => j.TRXUIFinancingLiability.ContractDayInterest),
                    ContractIncome = i.Sum(j=> j.TRXUIFinancingLiability.ContractIncome),
                    ContractInitCharges = i.Sum(j => j.TRXUIFinancingLiability.ContractInitCharges),
                    ContractInitFund = i.Sum(j => j.TRXUIFinancingLiability.ContractInitFund),
                    ContractInterest = i.Sum(j => j.TRXUIFinancingLiability.ContractInterest),
                    FundPaid = i.Sum(j => j.TRXUIFinancingLiability.FundPaid),
                    InterestPaid = i.Sum(j => j.TRXUIFinancingLiability.InterestPaid),
                    MarginRatio = i.Sum(j => j.TRXUIFinancingLiability.MarginRatio) / i.Count(),
                    Market = i.Key.Market,
                    OrderPrice = i.Sum(j => j.TRXUIFinancingLiability.OrderQty) == 0 ? 0 : i.Sum(j => j.TRXUIFinancingLiability.OrderPrice * j.TRXUIFinancingLiability.OrderQty) / i.Sum(j => j.TRXUIFinancingLiability.OrderQty),
                    OrderQty = i.Sum(j => j.TRXUIFinancingLiability.OrderQty),
                    PositionType = i.Key.PositionType,
                    StockAccount = i.Key.StockAccount,
                    Symbol = i.Key.Symbol,
                    TotalDebit = i.Sum(j => j.TRXUIFinancingLiability.TotalDebit),
                    TradeCharges = i.Sum(j => j.TRXUIFinancingLiability.TradeCharges),
                    TradePrice = i.Sum(j => j.TRXUIFinancingLiability.TradeQty) == 0 ? 0 : i.Sum(j => j.TRXUIFinancingLiability.TradeTurnover) / i.Sum(j => j.TRXUIFinancingLiability.TradeQty),
                    TradeQty = i.Sum(j => j.TRXUIFinancingLiability.TradeQty),
                    TradeTurnover = i.Sum(j => j.TRXUIFinancingLiability.TradeTurnover),
                    TradeUnit = i.Key.TradeUnit
                }
            }).OrderBy(i => i.TRXUIFinancingLiability.Symbol).ToList();
        }

        #endregion Method
    }
}
