/*
 * Shows financing liability records for one trade unit, sorted by symbol, each wrapped in a
 * TraFinDebit row that is replaced in place when a record with the same DataCoach key arrives.
 * Besides the per-record rows, it can build a summary list that folds rows sharing unit, position
 * type, symbol, market and stock account into one. Its constructor passes true to the base, where
 * the other views here pass false.
 */
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.Framework;
using System.Collections.Generic;
using System.Linq;

namespace GALRETRA.UI.Controls.Component.DataViews
{
    public class FinancingLiabilityDataView : BaseDataView<TRXUIFinancingLiability, TraFinDebit>
    {
        public FinancingLiabilityDataView() : base(true) { }

        #region --- Override Properties ---

        protected override System.Func<TRXUIFinancingLiability, object> OrderBy
        {
            get { return (data) => data.Symbol; }
        }

        protected override System.Func<TRXUIFinancingLiability, bool> Where
        {
            // Unlike the borrowing view, rows with TradeUnit 0 are not let through here.
            get { return data => data.TradeUnit == TradeUnit; }
        }

        #endregion


        #region --- Override Methods ---

        protected override void AddOrUpdate(TRXUIFinancingLiability data)
        {
            // Both sides take the key from a TRXUIFinancingLiability, the listed one from inside
            // its wrapper; with no match the record is wrapped and appended.
            var source = ItemsSource.FirstOrDefault(i => DataCoach.Instance.GetPK(i.TRXUIFinancingLiability).Equals(DataCoach.Instance.GetPK(data)));
            if (source == null)
            {
                ItemsSource.Add(Converter(data));
                return;
            }
            source.TRXUIFinancingLiability = data;
        }

        protected override TraFinDebit Converter(TRXUIFinancingLiability data)
        {
            return new TraFinDebit { TRXUIFinancingLiability = data };
        }

        /// <summary>
        /// Grouping on an anonymous type compares the five fields by value, and every group has at
        /// least one row, so dividing by Count never divides by zero. Rates are unweighted: 0.04 on
        /// 10 units and 0.06 on 1000 units average to 0.05. TradePrice is summed turnover over
        /// summed quantity, so turnover 320 on 40 gives 8, while OrderPrice reweights each row's
        /// price. The result is sorted by symbol and copied into a list at once, so later changes
        /// to ItemsSource leave it unchanged.
        /// </summary>
        protected override IEnumerable<TraFinDebit> Summary()
        {
            // One summary row is produced per TradeUnit, PositionType, Symbol, Market and
            // StockAccount. Rates are plain averages. Prices are weighted by quantity, for example
            // 10 at 5 and 30 at 9 gives (50+270)/40 = 8. All other amounts are summed. If the
            // quantities in a group sum to zero, the price is 0.
            return ItemsSource.GroupBy(i => new { i.TRXUIFinancingLiability.TradeUnit, i.TRXUIFinancingLiability.PositionType, i.TRXUIFinancingLiability.Symbol, i.TRXUIFinancingLiability.Market, i.TRXUIFinancingLiability.StockAccount })
                .Select(i => new TraFinDebit
                {
                    TRXUIFinancingLiability = new TRXUIFinancingLiability
                    {
                        AnnualRate = i.Sum(j => j.TRXUIFinancingLiability.AnnualRate) / i.Count(),
                        BondUsed = i.Sum(j => j.TRXUIFinancingLiability.BondUsed),
                        ContractDayCharges = i.Sum(j => j.TRXUIFinancingLiability.ContractDayCharges),
                        ContractDayFund = i.Sum(j => j.TRXUIFinancingLiability.ContractDayFund),
                        ContractDayInterest = i.Sum(j => j.TRXUIFinancingLiability.ContractDayInterest),
                        ContractIncome = i.Sum(j => j.TRXUIFinancingLiability.ContractIncome),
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

        #endregion
    }
}
