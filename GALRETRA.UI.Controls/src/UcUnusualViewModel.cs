/*
 * Loads unusual-trade reports for the chosen account and customer between SelectedDate and
 * EndDate. Pages are cached in Coach and wrapped as TrxUnusualTradeReport rows, but only for the
 * current request. When the last page arrives, the rows are sorted newest trading day first.
 * Filter is not applied to these rows, so FilterChange rebuilds the same rows from the cache.
 */
using com.cytatix.jalratra.common.netcomm.proto;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs.APIStructs;
using GALRETRA.UI.Utility;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    public class UcUnusualViewModel : BaseHistoryViewModel<TrxUnusualTradeReport>
    {
        private long requestID;

        public override string ExportName { get { return "异常交易记录"; } }

        public UcUnusualViewModel(DataGrid dataGrid) :base(dataGrid)
        {
            DataCoach.Instance.SubSingleEvent<ClientUnusualTradeReportList>((a1, a2) =>
            {
                OnClientUnusualTradeReportList(a1);
            }, true);
        }

        /// <summary>
        /// Rows are keyed by the account of each report.
        /// </summary>
        public override object KeySelector(TrxUnusualTradeReport arg)
        {
            return arg.Account;
        }

        protected override bool DoSearchCommand()
        {
            Coach.Clear();
            ItemsSource = new List<TrxUnusualTradeReport>();
            // The argument order differs from the position query: account, customer, then start
            // and end dates.
            this.requestID = HttpChannel.QueryUnusualTrade(SelectedCsrAccount?.Key?.AccountID ?? 0, SelectedCustomer?.CustomerID ?? 0, SelectedDate.Date, EndDate.Date);
            return requestID > 0;
        }

        protected override void FilterChange(string filter)
        {
            ItemsSource.Clear();
            foreach (var i in Coach.Cast<ClientUnusualTradeReportList>())
            {
                OnClientUnusualTradeReportList(i,true);
            }
        }

        void OnClientUnusualTradeReportList(ClientUnusualTradeReportList list,bool isRefrush = false)
        {
            if (list.RequestId == this.requestID)
            {
                // Replays from FilterChange pass isRefrush, which keeps them from being cached
                // twice.
                if (!isRefrush)
                    Coach.Add(list);
                if(list.Reports!=null)
                {
                    ItemsSource.AddRange(list.Reports.Select(i=>new TrxUnusualTradeReport(i)));
                }
                
                if (list.IsLast)
                {
                    // Sorting happens only once, on the last page. A null row or a null TradingDay
                    // gets the smallest key, so those rows end up at the bottom.
                    ItemsSource= ItemsSource.OrderByDescending(i=>i?.TradingDay).ToList();
                    LoadingView.Release("SearchCommand");
                }
            }
        }
    }
}
