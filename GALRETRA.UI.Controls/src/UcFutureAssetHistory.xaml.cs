/*
 * Builds a view model around the history_balance grid that asks for future-asset reports for the
 * chosen account and customer, and fills the grid from report pages that DataCoach pushes back.
 * DoSearchCommand clears the page cache (Coach) and the row list, sends the query and keeps the
 * returned request id. Each incoming ClientFutureAssetReportList whose RequestId matches is
 * cached, and its reports whose account text contains Filter are appended as rows. A page flagged
 * IsLast reassigns the list and releases the "SearchCommand" loading view. FilterChange rebuilds
 * the rows from the cached pages without sending a new query.
 */
using com.cytatix.jalratra.common.netcomm.proto;
using com.galretra.api;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Structs.APIStructs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using UserType = GALRETRA.UI.Structs.UserType;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcFutureAssetHistory.xaml 的交互逻辑
    /// </summary>
    public partial class UcFutureAssetHistory : UserControl
    {
        public UcFutureAssetHistory()
        {
            InitializeComponent();
            // The grid passed in is the history_balance element created by InitializeComponent, so
            // this line has to run after that call.
            this.DataContext = new UcFutureAssetHistoryVM(history_balance);
        }
    }

    public class ClientFutureAssetReportModel
    {
        public ClientFutureAssetReportModel(ClientFutureAssetReport clientFutureAssetReport)
        {
            ClientFutureAssetReport = clientFutureAssetReport;
        }

        public ClientFutureAssetReport ClientFutureAssetReport { get; set; }

        public CsrAccount Account
        {
            get
            {
                // Looked up in DataCoach on every read, so it follows whatever account data
                // DataCoach holds at that moment.
                return DataCoach.Instance.GetAccount(ClientFutureAssetReport.Account);
            }
        }
    }

    public class UcFutureAssetHistoryVM : BaseHistoryViewModel<ClientFutureAssetReportModel>
    {
        private long balanceRequestID;

        public override string ExportName { get { return "资金"; } }

        public UcFutureAssetHistoryVM(DataGrid dataGrid) : base(dataGrid)
        {
            // Every pushed list is forwarded; lists from other requests are sorted out in
            // OnClientFutureAssetReportList.
            DataCoach.Instance.SubSingleEvent<ClientFutureAssetReportList>((a1, a2) =>
            {
                OnClientFutureAssetReportList(a1);
            }, true);
        }
        public long RequestID { get; private set; }

        public override object KeySelector(ClientFutureAssetReportModel arg)
        {
            return arg.ClientFutureAssetReport.Account;
        }

        /// <summary>
        /// With a customer whose id is nonzero, only that customer's accounts are kept; otherwise
        /// all accounts are kept. A placeholder named "全部" with no AccountID set goes in at index 0
        /// and is collapsed, and it becomes the default selection.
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
            res.Insert(0, new CsrAccount() { AccountName = "全部" });
            CsrAccountList = res.ConvertAll(i => new KeyValuePair<CsrAccount, Visibility>(i, res.IndexOf(i) == 0? Visibility.Collapsed : Visibility.Visible));
            SelectedCsrAccount = CsrAccountList.FirstOrDefault();
        }

        protected override bool DoSearchCommand()
        {
            Coach.Clear();
            ItemsSource = new List<ClientFutureAssetReportModel>();
            var customer = SelectedCustomer;
            // A Trade user with no customer chosen falls back to the first CsrCustomer in
            // DataCoach; if there is none, customer id 0 is sent.
            if (customer == null && LoginInfo.UserType == UserType.Trade)
            {
                customer = DataCoach.Instance.GetData<CsrCustomer>().FirstOrDefault();
            }
            this.balanceRequestID = HttpChannel.QueryFutureAsset(SelectedCsrAccount?.Key?.AccountID ?? 0,customer?.CustomerID??0);
            // A request id above zero is taken to mean the query went out.
            return balanceRequestID > 0;
        }

        protected override void FilterChange(string filter)
        {
            ItemsSource.Clear();
            // Cached pages are replayed with isRefrush set, so they are not added to Coach a
            // second time.
            foreach (var x in Coach.Cast<ClientFutureAssetReportList>())
            {
                OnClientFutureAssetReportList(x , true);
            }
        }

        void OnClientFutureAssetReportList(ClientFutureAssetReportList obj,bool isRefrush =false)
        {
            if (!isRefrush && obj.RequestId == this.balanceRequestID)
                Coach.Add(obj);
            if (obj.Reports != null && obj.RequestId == this.balanceRequestID)
            {
                ItemsSource.AddRange(obj.Reports.Where(i =>
                {
                    // A plain substring test on the account number: Filter "12" keeps account
                    // 3120, and an empty Filter keeps every report.
                    return i.Account.ToString().Contains(Filter);
                }).Select(i => new ClientFutureAssetReportModel(i)));
            }
            // This test does not look at the request id, so any last page ends the loading state.
            if (obj.IsLast)
            {
                // The list is replaced with a copy so the bound grid sees the finished result as a
                // new value.
                ItemsSource = ItemsSource.ToList();
                LoadingView.Release("SearchCommand");
            }
        }
    }
}
