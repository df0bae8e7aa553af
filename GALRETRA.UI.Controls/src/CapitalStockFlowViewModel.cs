/*
 * Runs the settled cash and security history search and a separate sync request. A search clears
 * the cache and the grid list, sends a query for the selected account, customer and date range,
 * and keeps the returned request ID. Result pages arrive through a subscription and are appended
 * only when their RequestId matches that ID. On the last page the list is sorted and the loading
 * indicator is released. The sync command sends a fund and security flow sync for the chosen
 * account and days, and the reply is shown as a toast, with the error text if there is one.
 */
using com.cytatix.jalratra.common.netcomm.proto;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using GALRETRA.UI.CSS;
using System;

namespace GALRETRA.UI.Controls
{
    public class CapitalStockFlowViewModel : BaseHistoryViewModel<SettledCashAndSecurityRecord>
    {
        private DateTime beginDate = DateTime.Now;
        private DateTime endDate = DateTime.Now;

        public CapitalStockFlowViewModel(DataGrid dataGrid):base(dataGrid)
        {
            SyncCommand = new RelayCommand<object>(OnSync);         
            DataCoach.Instance.SubSingleEvent<SettledCashAndSecurityRecordReportList>(OnDataChanged, true);
            MessageHub.SubNetMsg<NetData<List<AccountFundAndSecuritySync>>>(x =>
            {
                if (string.IsNullOrEmpty(x.ErrorMsg))
                {
                    Toast.Show("同步成功");
                }
                else
                {
                    Toast.Show(x.ErrorMsg);
                }
            });
        }
        /// <summary>
        /// ID of the latest search; pages carrying any other RequestId are ignored.
        /// </summary>
        private long requestID;
        /// <summary>
        /// A new search replaces requestID, so pages still arriving for an earlier search are
        /// dropped by OnDataChanged.
        /// </summary>
        protected override bool DoSearchCommand()
        {
            Coach.Clear();
            ItemsSource = new List<SettledCashAndSecurityRecord>();          
            // Each date is rebuilt from year, month and day, so the picker's time of day is
            // dropped and both bounds fall at midnight. A missing account or customer is sent as
            // 0.
            requestID = HttpChannel.QuerySettledCashAndSecurityRecordRequest(SelectedCsrAccount?.Key?.AccountID??0, new DateTime(BeginDate.Year,BeginDate.Month,BeginDate.Day), new DateTime(EndDate.Year,EndDate.Month,EndDate.Day), SelectedCustomer?.CustomerID??0);
            return true;
        }
        public DateTime BeginDate { get => beginDate; set => Set(() => BeginDate, ref beginDate, value); }
        public DateTime EndDate { get => endDate; set => Set(() => EndDate, ref endDate, value); }

        private void OnDataChanged(SettledCashAndSecurityRecordReportList obj,DataOp? arg2)
        {
            // Stale pages from a superseded search stop here.
            if (obj.RequestId != requestID) return;
            ItemsSource.AddRange(obj.Messages);
            if (obj.IsLast)
            {
                // Sorting waits for the last page and assigns a new list, so the grid shows the
                // newest OrderTime first only once all pages are in.
                ItemsSource = ItemsSource.OrderByDescending(i => i.OrderTime).ToList();
                LoadingView.Release("SearchCommand");
            }
        }

        protected override void FilterChange(string filter)
        {
        }
        public ICommand SyncCommand { get; private set; }

        private void OnSync(object o)
        {
            // With no account selected the sync does nothing and gives no message.
            if (SelectedCsrAccount?.Key == null)
            {
                return;
            }
            // An account entry whose AccountID is 0 cannot be synced, so the user is told to pick
            // a trading unit.
            if(SelectedCsrAccount?.Key?.AccountID == 0)
            {
                Toast.Show("请指定交易单元");
                return;
            }
            var req = new AccountFundAndSecuritySync();
            req.AccountID = SelectedCsrAccount?.Key?.AccountID ?? 0;
            // Days are sent as eight-digit yyyyMMdd strings, unlike the search, which sends
            // DateTime values.
            req.StartDay = BeginDate.ToString("yyyyMMdd");
            req.EndDay = EndDate.ToString("yyyyMMdd");
            HttpChannel.FundAndSecurityFlowSync(req);
        }
        public override string ExportName {get => "资金股份流水";}
        /// <summary>
        /// Every record gets a null key.
        /// </summary>
        public override object KeySelector(SettledCashAndSecurityRecord arg)
        {
            return null;
        }
    }
}
