/*
 * Shows in-flight orders for the selected customer and account. A search empties the cache, the
 * grid and the DataCoach table, then asks the server over HTTP. Each pushed list of
 * ClientUnfinishedOrderReport replaces the whole Coach and grid contents and ends the loading
 * state. No filtering is applied, because FilterChange does nothing.
 */
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Utility;
using com.galretra.api;
using com.galretra.api.impl;
using com.cytatix.jalratra.common.netcomm.proto;
using System.Linq;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Net;

namespace GALRETRA.UI.Controls
{
    public partial class UcUnfinishedOrderReport : UserControl
    {
        public UcUnfinishedOrderReport()
        {
            InitializeComponent();
            DataContext = new UcUnfinishedOrderReportVM(datagrid);
        }
    }

    public class UcUnfinishedOrderReportVM : BaseHistoryViewModel<UnfinishedOrderModel>
    {
        public DispatcherObservableCollection<UnfinishedOrderModel> UnfinishedOrderList
        {
            get => unfinishedOrderList;
            set => Set(() => UnfinishedOrderList, ref unfinishedOrderList, value);
        }

        DispatcherObservableCollection<UnfinishedOrderModel> unfinishedOrderList = new DispatcherObservableCollection<UnfinishedOrderModel>();

        public UcUnfinishedOrderReportVM(DataGrid dataGrid) : base(dataGrid)
        {
            DataCoach.Instance.SubEvent<ClientUnfinishedOrderReport>(OnClientUnfinishedOrderReport);
        }

        /// <summary>
        /// Each push is treated as the complete set, so Coach is cleared rather than merged. An
        /// empty list therefore empties the grid.
        /// </summary>
        private void OnClientUnfinishedOrderReport(List<ClientUnfinishedOrderReport> obj)
        {
            LoadingView.Release(nameof(SearchCommand));
            Coach.Clear();
            Coach.AddRange(obj.Select(i => new UnfinishedOrderModel()
            {
                ClientUnfinishedOrderReport = i
            }));
            ItemsSource.Clear();
            // ItemsSource is filled from Coach, so the grid always holds exactly the latest push.
            ItemsSource.AddRange(Coach.Cast<UnfinishedOrderModel>());
            // Assigning a new list raises the change notification, because the in-place Clear
            // and AddRange above do not.
            ItemsSource = ItemsSource.ToList();
        }

        public override string ExportName
        {
            get
            {
                return "在途交易";
            }
        }

        public override object KeySelector(UnfinishedOrderModel arg)
        {
            // Each row is keyed by the model object itself rather than by one of its fields.
            return arg;
        }

        protected override bool DoSearchCommand()
        {
            Coach.Clear();
            ItemsSource = new List<UnfinishedOrderModel>();
            DataCoach.Instance.ClearTable<ClientUnfinishedOrderReport>(); 
            // default(TRXBusinessType) passes the enum's zero value as the business type. Customer
            // and account fall back to 0 when nothing is selected.
            return HttpChannel.QueryUnfinishedOrder(SelectedCustomer?.CustomerID??0, SelectedCsrAccount?.Key?.AccountID??0, default(TRXBusinessType));
        }

        /// <summary>
        /// Left empty, so entering a filter leaves the grid unchanged.
        /// </summary>
        protected override void FilterChange(string filter)
        {
        }
    }
}
