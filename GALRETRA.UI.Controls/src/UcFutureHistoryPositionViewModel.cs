/*
 * Queries historic positions for one account and customer on a single day, using SelectedDate as
 * both start and end. It builds a per-account detail list and a summary list grouped by contract.
 * Pages arrive through DataCoach, and only those with the current RequestID are used. Those pages
 * are cached in Coach, and their positions on future accounts whose symbol contains Filter are
 * appended. The summary is then recomputed from the whole detail list. FilterChange replays the
 * cached pages to rebuild both lists for a new filter.
 */
using com.cytatix.jalratra.common.netcomm.proto;
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using AccountType = GALRETRA.UI.Structs.AccountType;

namespace GALRETRA.UI.Controls
{
    public class UcFutureHistoryPositionViewModel : BaseHistoryViewModel<TRXPositionExt>
    {
        public override string ExportName { get { return "期货持仓"; } }

        public UcFutureHistoryPositionViewModel(DataGrid dataGrid) :base(dataGrid)
        {
            // Every pushed position list reaches OnTRXPositionList, which drops lists from other
            // requests.
            DataCoach.Instance.SubSingleEvent<TRXPositionList>((a1,a2) =>
            {
                OnTRXPositionList(a1);
            }, true);

        }
        public long RequestID { get; private set; }

        /// <summary>
        /// Holds the grouped rows. They are rebuilt from the full ItemsSource after every page, so
        /// before the last page they cover only the pages received so far.
        /// </summary>
        List<TRXPositionExt> summartyItemsSource;
        public List<TRXPositionExt> SummartyItemsSource
        {
            get
            {
                return summartyItemsSource;
            }
            set
            {
                Set(() => SummartyItemsSource, ref summartyItemsSource, value);
            }
        }

        /// <summary>
        /// Uses the same customer filter as the other history views, but adds no "all" placeholder
        /// and keeps only Future accounts. The first one is selected, or none when no future
        /// account exists.
        /// </summary>
        public override void OnCsrAccount(List<CsrAccount> obj)
        {
            var res = obj.Where(i =>
            {
                if ((SelectedCustomer?.CustomerID ?? 0) != 0)
                {
                    return SelectedCustomer?.CustomerID == i?.CustomerID;
                }
                else
                {
                    return true;
                }
            }).ToList();
            CsrAccountList = res.Where(x => x.AccountType == AccountType.Future).ToList().ConvertAll(i => new KeyValuePair<CsrAccount, Visibility>(i, Visibility.Visible));
            SelectedCsrAccount = CsrAccountList.FirstOrDefault();
        }

        public override object KeySelector(TRXPositionExt arg)
        {
            return arg.TradeUnit;
        }

        protected override bool DoSearchCommand()
        {
            Coach.Clear();
            ItemsSource = new List<TRXPositionExt>();
            // Passing SelectedDate.Date as both start and end limits the query to that one day.
            RequestID = HttpChannel.QueryHistoryPosition(SelectedCsrAccount?.Key?.AccountID ?? 0, SelectedDate.Date, SelectedDate.Date, SelectedCustomer?.CustomerID ?? 0);
            return RequestID > 0;
        }

        protected override void FilterChange(string filter)
        {
            ItemsSource.Clear();
            foreach (var x in Coach.Cast<TRXPositionList>())
            {
                OnTRXPositionList(x , true);
            }
        }

        void OnTRXPositionList(TRXPositionList obj,bool isRefrush = false)
        {
            // Every step, including the IsLast handling, runs only for the current request.
            if (obj.RequestID == RequestID)
            {
                if (!isRefrush)
                    Coach.Add(obj);
                if (obj.Positions != null)
                {
                    var csrPosition = new List<GALRETRA.UI.Framework.TRXPositionExt>();
                    foreach (var x in obj.Positions)
                    {
                        // Each position's TradeUnit is resolved through TradeProxy. Positions
                        // whose account is unknown or not a future account are dropped, as are
                        // those whose Symbol does not contain Filter.
                        var account = TradeProxy.Instance.GetCsrAccount(x.TradeUnit);
                        if (account != null && account.AccountType == AccountType.Future && x.Symbol.Contains(Filter))
                        {
                            csrPosition.Add(new GALRETRA.UI.Framework.TRXPositionExt(x));
                        }
                    }
                    ItemsSource.AddRange(csrPosition);
                    // Groups by Symbol, Market, HedgeFlag, TRXSide and OptionPositionType, so the
                    // same contract held in several trade units becomes one row. TradeUnit and
                    // Security come from the group's first member.
                    this.SummartyItemsSource = ItemsSource
                        .GroupBy(i => new Tuple<string, TRXMarket, TRXHedgeFlag, TRXSide, TRXOptionPositionType>(i.Symbol, i.Market, i.HedgeFlag, i.TRXSide, i.OptionPositionType))
                        .Select(i =>
                        {
                            // Quantities, margins, profits and costs are summed. OpenCostPrice and
                            // PositionCostPrice are plain means. CostPrice and LastPrice are
                            // weighted by CurrentQty: for rows with qty 2 at 100 and qty 3 at 110,
                            // the result is (200+330)/5 = 106. When the total qty is 0, they fall
                            // back to a plain mean to avoid dividing by zero.
                            var item = new TRXPositionExt()
                            {
                                TradeUnit = i.FirstOrDefault().TradeUnit,
                                Security = i.FirstOrDefault().Security,
                                AvailableQty = i.Sum(j => j.AvailableQty),
                                FrozenQty = i.Sum(j => j.FrozenQty),
                                CurrentQty = i.Sum(j => j.CurrentQty),
                                Margin = i.Sum(j => j.Margin),
                                MarketValue = i.Sum(j => j.MarketValue),
                                ProfitAndLoss = i.Sum(j => j.ProfitAndLoss),
                                YesterdayQty = i.Sum(j => j.YesterdayQty),
                                HedgeFlag = i.Key.Item3,
                                Market = i.Key.Item2,
                                TRXSide = i.Key.Item4,
                                Symbol = i.Key.Item1,
                                PositionProfit = i.Sum(j => j.PositionProfit),
                                CloseProfit = i.Sum(j => j.CloseProfit),
                                Commission=i.Sum(j=>j.Commission),
                                FrozenMargin = i.Sum(j => j.FrozenMargin),
                                LongFrozen = i.Sum(j => j.LongFrozen),
                                ShortFrozen = i.Sum(j => j.ShortFrozen),
                                OpenCostPrice = i.Sum(j => j.OpenCostPrice)/i.Count(),
                                PositionCostPrice = i.Sum(j => j.PositionCostPrice) / i.Count(),
                                CostPrice = i.Sum(j => j.CurrentQty) == 0 ? i.Sum(j => j.CostPrice) / i.Count() : i.Sum(j => j.CostPrice*j.CurrentQty)/ i.Sum(j => j.CurrentQty),
                                LastPrice= i.Sum(j => j.CurrentQty) == 0 ? i.Sum(j => j.LastPrice) / i.Count() : i.Sum(j => j.LastPrice * j.CurrentQty) / i.Sum(j => j.CurrentQty),
                                OptionPositionType=i.Key.Item5,
                                PositionCost=i.Sum(j=>j.PositionCost),
                                OpenCost=i.Sum(j=>j.OpenCost),
                            };
                            // Called only once every summed field is filled in, so it works on the
                            // grouped values.
                            item.CalCostPirce();
                            return item;
                        }).ToList();
                }
                if (obj.IsLast)
                {
                    // Assigning a new list raises the change notice so the grid redraws once on
                    // the last page rather than on every page.
                    ItemsSource = ItemsSource.ToList();
                    // The loading view is released only after the last page of the current
                    // request.
                    LoadingView.Release("SearchCommand");
                }
            }
        }
    }

}
