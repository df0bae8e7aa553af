/*
 * View model for a query of settled cash and security records between a begin date and an end
 * date. A search sends one request and keeps its ID. Pages with a matching RequestId are appended,
 * and the last page sorts the rows by OrderTime, newest first, then releases the loading view.
 * SyncCommand sends a fund and security flow sync for the selected account over the same dates.
 * The reply arrives through MessageHub and is shown as a toast.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace GALRETRA.UI.Controls
{
    public class UcSystemCapitalStockFlowVM : BaseSysQueryViewModel<com.cytatix.jalratra.common.netcomm.proto.SettledCashAndSecurityRecord>
    {
        private DateTime beginDate = DateTime.Now;
        public DateTime BeginDate
        {
            get { return beginDate; }
            set { Set(() => BeginDate, ref beginDate, value); }
        }
        /// <summary>
        /// 查询时间
        /// </summary>
        public DateTime EndDate
        {
            get { return endDate; }
            set { Set(() => EndDate, ref endDate, value); }
        }
        public UcSystemCapitalStockFlowVM()
        {
            SyncCommand = new RelayCommand<object>(OnSync);
            DataCoach.Instance.SubSingleEvent<com.cytatix.jalratra.common.netcomm.proto.SettledCashAndSecurityRecordReportList>(OnDataChanged);
            // An empty or null ErrorMsg counts as success. Otherwise the server's message is shown
            // as it is.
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

        private DateTime endDate = DateTime.Now;

        public override string ExportName
        {
            get { return "资金股份流水"; }
        }


        public ICommand SyncCommand
        {
            get;
            private set;
        }

        public override object KeySelector(com.cytatix.jalratra.common.netcomm.proto.SettledCashAndSecurityRecord arg)
        {
            // Each record is its own key.
            return arg;
        }

        /// <summary>
        /// ID of the latest search; pages carrying any other RequestId are ignored.
        /// </summary>
        private long requestID;

        protected override bool DoSearchCommand()
        {
            Coach.Clear();
            ItemsSource = new List<com.cytatix.jalratra.common.netcomm.proto.SettledCashAndSecurityRecord>();
            // Building each date from year, month and day drops the time of day, so the request
            // covers whole days.
            requestID = HttpChannel.QuerySettledCashAndSecurityRecordRequest(SelectedCsrAccount?.Key?.AccountID ?? 0, new DateTime(this.BeginDate.Year, this.BeginDate.Month, this.BeginDate.Day), new DateTime(this.EndDate.Year, this.EndDate.Month, this.EndDate.Day), SelectedCustomer?.CustomerID??0);
            // Returns true even when the request ID is not positive, unlike the balance query,
            // which checks its ID.
            return true;
        }

        protected override void FilterChange(string filter)
        {
        }

        private void OnDataChanged(com.cytatix.jalratra.common.netcomm.proto.SettledCashAndSecurityRecordReportList obj, DataOp? arg2)
        {
            if (obj.RequestId != requestID) return;
            ItemsSource.AddRange(obj.Messages);
            if (obj.IsLast)
            {
                // Rows are sorted only after the last page, so earlier pages stay in arrival order
                // until then.
                ItemsSource = ItemsSource.OrderByDescending(i => i.OrderTime).ToList();
                LoadingView.Release("SearchCommand");
            }
        }

        private void OnSync(object o)
        {
            // With no account selected, nothing is sent and no message is shown. Account ID 0 is
            // refused with a prompt to choose a trade unit.
            if (SelectedCsrAccount?.Key != null)
            {
                if (SelectedCsrAccount?.Key.AccountID == 0)
                {
                    Toast.Show("请指定交易单元");
                    return;
                }
                AccountFundAndSecuritySync obj = new AccountFundAndSecuritySync()
                {
                    AccountID = SelectedCsrAccount?.Key?.AccountID ?? 0,
                    StartDay = this.BeginDate.ToString("yyyyMMdd"),
                    EndDay = this.EndDate.ToString("yyyyMMdd")
                };
                HttpChannel.FundAndSecurityFlowSync(obj);
            }
        }
    }
}
