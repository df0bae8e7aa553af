/*
 * View model for a query of non-trade fund transfer flows between two dates. A search clears the
 * rows and sends one request. Each TraFundTransferFlow event then arrives on its own, gets its
 * CsrAccount looked up, and is added. The list is swapped for a copy so the bound view refreshes.
 * No request ID is kept, so every event this handler receives is added, whatever search it
 * answers.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace GALRETRA.UI.Controls
{
    public class UcSystemNoneTradeCapitalFlowVM : BaseSysQueryViewModel<TraFundTransferFlow>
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
        public UcSystemNoneTradeCapitalFlowVM()
        {
            // The query's reply comes back as history, one record per event.
            DataCoach.Instance.SubSingleEvent<TraFundTransferFlow>(this.OnTransferCashRecordReport, true);
        }


        private DateTime endDate = DateTime.Now;

        public override string ExportName
        {
            get { return "非交易资金流水"; }
        }

        public override object KeySelector(TraFundTransferFlow arg)
        {
            // Each flow record is its own key.
            return arg;
        }

        protected override bool DoSearchCommand()
        {
            Coach.Clear();
            ItemsSource = new List<TraFundTransferFlow>();
            // Dates lose their time of day. The value returned by the request is not kept, and the
            // method returns true either way.
            HttpChannel.QueryHistoryNonTradeableCashRecord(SelectedCsrAccount?.Key?.AccountID ?? 0, new DateTime(this.beginDate.Year, this.beginDate.Month, this.beginDate.Day), new DateTime(this.endDate.Year, this.endDate.Month, this.endDate.Day), SelectedCustomer?.CustomerID??0);
            return true;
        }

        protected override void FilterChange(string filter)
        {
        }

        private void OnTransferCashRecordReport(TraFundTransferFlow obj, DataOp? arg2)
        {
            // Covers an event that arrives before any search has set ItemsSource.
            if (ItemsSource == null)
            {
                ItemsSource = new List<TraFundTransferFlow>();
            }
            obj.CsrAccount = DataCoach.Instance.GetAccount(obj.Account);
            ItemsSource.Add(obj);
            // A new list instance on every record lets the view see the change, and the loading
            // view is released after each one.
            ItemsSource = new List<TraFundTransferFlow>(ItemsSource);
            LoadingView.Release("SearchCommand");
        }
    }
}
