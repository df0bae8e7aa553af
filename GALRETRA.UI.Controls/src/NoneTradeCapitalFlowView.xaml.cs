/*
 * Hosts the non-tradeable fund transfer history grid and its view model. A search clears the cache
 * and list and queries the selected account, customer and date range. Results come back one
 * TraFundTransferFlow at a time through a subscription. Each record is linked to its account,
 * appended, and the list is replaced by a copy so the grid sees a new reference. No request ID is
 * checked, so every incoming record is added to the current list.
 */
using GALRETRA.UI.Utility;
using System.Windows.Controls;
using GALRETRA.UI.Framework;
using System;
using GALRETRA.UI.Net;
using System.Collections.Generic;
using GALRETRA.UI.Structs;
using GALRETRA.UI.CSS;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// NoneTradeCapitalFlowView.xaml 的交互逻辑
    /// </summary>
    public partial class NoneTradeCapitalFlowView : UserControl
    {
        public NoneTradeCapitalFlowView()
        {
            InitializeComponent();
            DataContext = new NoneTradeCapitalFlowViewModel(datagrid);
        }      
    }

    public class NoneTradeCapitalFlowViewModel : BaseHistoryViewModel<TraFundTransferFlow>
    {
        public NoneTradeCapitalFlowViewModel(System.Windows.Controls.DataGrid dataGrid) : base(dataGrid)
        {
            DataCoach.Instance.SubSingleEvent<TraFundTransferFlow>(OnTraFundTransferFlow, true);
        }

        private DateTime beginDate = DateTime.Now;
        public DateTime BeginDate { get => beginDate; set => Set(() => BeginDate, ref beginDate, value); }

        private DateTime endDate = DateTime.Now;
        public DateTime EndDate { get => endDate; set => Set(() => EndDate, ref endDate, value); }

        protected override bool DoSearchCommand()
        {
            Coach.Clear();
            ItemsSource = new List<TraFundTransferFlow>();
            // The backing fields are truncated to midnight, and a missing account or customer is
            // sent as 0.
            HttpChannel.QueryHistoryNonTradeableCashRecord(SelectedCsrAccount?.Key?.AccountID ?? 0, new DateTime(beginDate.Year, beginDate.Month, beginDate.Day), new DateTime(endDate.Year, endDate.Month, endDate.Day), SelectedCustomer?.CustomerID??0);
            return true;
        }

        protected override void FilterChange(string filter)
        {
        }

        private void OnTraFundTransferFlow(TraFundTransferFlow obj, DataOp? arg2)
        {
            // A record can arrive before any search has created the list.
            if (ItemsSource == null)
            {
                ItemsSource = new List<TraFundTransferFlow>();
            }
            obj.CsrAccount = DataCoach.Instance.GetAccount(obj.Account);
            ItemsSource.Add(obj);
            // Copying into a new list after Add gives the property a new reference, so the grid
            // sees the change.
            ItemsSource = new List<TraFundTransferFlow>(ItemsSource);
            // Records have no last-page marker, so the loading indicator is released on every
            // record.
            LoadingView.Release("SearchCommand");
        }
        public override string ExportName {get => "非交易资金流水";}
        public override object KeySelector(TraFundTransferFlow arg)
        {
            return null;
        }
    }
}
