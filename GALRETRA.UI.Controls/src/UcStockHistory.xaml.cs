/*
 * View model for a grid of past positions. A search sends a history-position query for the
 * selected account, date and customer, and keeps the returned request ID. Incoming TRXPositionList
 * messages that carry that ID are cached in Coach and filtered by symbol into ItemsSource. A
 * summary list is then rebuilt from every row. When a message is flagged IsLast, the list is
 * republished and the loading indicator is released. Changing the filter replays the cache.
 */
namespace GALRETRA.UI.Controls
{
    using GALRETRA.UI.CSS;
    using GALRETRA.UI.Net;
    using GALRETRA.UI.Utility;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Controls;
    using com.galretra.api;
    using GALRETRA.UI.Framework;
    using System.Linq.Expressions;

    public class UcStockTodayPostionViewModel : BaseHistoryViewModel<TraSecPosition>
    {

        public UcStockTodayPostionViewModel(DataGrid dataGrid) : base(dataGrid)
        {
            // Only the first event argument is passed to the handler. Replies are matched to a
            // search later, by request ID.
            DataCoach.Instance.SubSingleEvent<TRXPositionList>((a1, a2) => OnTRXPositionList(a1), true);
        }

        public override string ExportName { get { return "持仓"; } }

        /// <summary>
        /// Messages with any other ID are ignored, so replies to an earlier search stop counting
        /// once a new search has run.
        /// </summary>
        public long RequestID { get; private set; }

        List<TraSecPosition> summartyItemsSource;

        public List<TraSecPosition> SummartyItemsSource
        {
            get { return summartyItemsSource; }
            set { Set(() => SummartyItemsSource, ref summartyItemsSource, value); }
        }

        public override object KeySelector(TraSecPosition arg)
        {
            return arg.TRXPosition.TradeUnit;
        }

        /// <summary>
        /// Every account is accepted.
        /// </summary>
        protected override bool CheckAccount(Structs.CsrAccount account)
        {
            return true;
        }

        /// <summary>
        /// The cache and rows are cleared before querying, so a later filter change can only replay
        /// this search. A missing account or customer is sent as 0. The search succeeds only for a
        /// positive request ID.
        /// </summary>
        protected override bool DoSearchCommand()
        {
            Coach.Clear();
            ItemsSource = new List<TraSecPosition>();
            RequestID = HttpChannel.QueryHistoryPosition(SelectedCsrAccount?.Key?.AccountID ?? 0, SelectedDate.Date, SelectedDate.Date, SelectedCustomer?.CustomerID ?? 0);
            return RequestID > 0;
        }

        /// <summary>
        /// The rows are rebuilt from the cached messages with isRefrush set, so that the replay
        /// does not add them to Coach again.
        /// </summary>
        protected override void FilterChange(string filter)
        {
            ItemsSource.Clear();
            foreach (TRXPositionList trx in Coach)
            {
                OnTRXPositionList(trx, true);
            }
        }
        void OnTRXPositionList(TRXPositionList obj, bool isRefrush = false)
        {
            if (obj.RequestID == RequestID)
            {
                if (!isRefrush) Coach.Add(obj);
                if (obj.Positions != null)
                {
                    // Only symbols containing Filter are kept, and each row is stamped with
                    // SelectedDate.
                    ItemsSource.AddRange(obj.Positions.Where(i => i.Symbol.Contains(Filter)).Select(i => new TraSecPosition { TRXPosition = i, Date = SelectedDate }));

                    // The summary is regrouped over all of ItemsSource after each message.
                    // Quantities, margin, value and P&L are summed. CostPrice and LastPrice are
                    // averages weighted by LatestQty, and are 0 when that total is 0. For example,
                    // rows of 100 at cost 10 and 300 at cost 12 give (1000+3600)/400 = 11.5.
                    SummartyItemsSource = ItemsSource.GroupBy(i => new Tuple<string, TRXMarket, TRXHedgeFlag, TRXSide, com.galretra.api.impl.TRXOptionPositionType>(
                        i.TRXPosition.Symbol, i.TRXPosition.Market, i.TRXPosition.HedgeFlag, i.TRXPosition.Side, i.TRXPosition.As<com.galretra.api.impl.TRXPositionEx>().OptionPositionType))
                        .Select(i => new TraSecPosition
                        {
                            TRXPosition = new com.galretra.api.impl.TRXPositionEx
                            {
                                AvailableQty = i.Sum<TraSecPosition>(j => j.TRXPosition.AvailableQty),
                                FrozenQty = i.Sum<TraSecPosition>(j => j.TRXPosition.FrozenQty),
                                LatestQty = i.Sum<TraSecPosition>(j => j.TRXPosition.LatestQty),
                                Margin = i.Sum<TraSecPosition>(j => j.TRXPosition.Margin),
                                MarketValue = i.Sum<TraSecPosition>(j => j.TRXPosition.MarketValue),
                                ProfitAndLoss = i.Sum<TraSecPosition>(j => j.TRXPosition.ProfitAndLoss),
                                YesterdayQty = i.Sum<TraSecPosition>(j => j.TRXPosition.YesterdayQty),
                                HedgeFlag = i.Key.Item3,
                                Market = i.Key.Item2,
                                Side = i.Key.Item4,
                                Symbol = i.Key.Item1,
                                CostPrice = i.Sum<TraSecPosition>(j => j.TRXPosition.LatestQty) == 0 ? 0 : i.Sum<TraSecPosition>(j => j.TRXPosition.CostPrice * j.TRXPosition.LatestQty) / i.Sum<TraSecPosition>(j => j.TRXPosition.LatestQty),
                                LastPrice = i.Sum<TraSecPosition>(j => j.TRXPosition.LatestQty) == 0 ? 0 : i.Sum<TraSecPosition>(j => j.TRXPosition.LastPrice * j.TRXPosition.LatestQty) / i.Sum<TraSecPosition>(j => j.TRXPosition.LatestQty),
                                OptionPositionType = i.Key.Item5
                            }
                        }).ToList();
                }
                if (obj.IsLast)
                {
                    // A new list is what raises the change notice so the grid shows rows added in
                    // place.
                    ItemsSource = ItemsSource.ToList();
                    LoadingView.Release("SearchCommand");
                }
            }
        }
    }
}
