/*
 * Loads one day's balances by account or customer and shows them as rows whose TotalAssetWithHK
 * adds HKMarketValue when a record carries it. Replies arrive as list messages through a
 * subscription. Only messages matching the latest request ID are cached in Coach and turned into
 * rows. A filter change clears the rows and replays the cache against the trade unit filter.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using com.galretra.api;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using com.galretra.api.impl;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    public class UcHistoryBalanceVM : BaseHistoryViewModel<TraSecFund>
    {
        /// <summary>
        /// ID returned by the latest query; list messages with any other ID add no rows.
        /// </summary>
        private long balanceRequestID;
        public long RequestID { get; private set; }


        public UcHistoryBalanceVM(DataGrid dataGrid) : base(dataGrid)
        {

            DataCoach.Instance.SubSingleEvent<com.galretra.api.TRXBalanceList>((triggerMessage, dataOp) =>
            {
                OnTRXBalanceList(triggerMessage);

            }, true);
        }
        public override string ExportName { get { return "资金"; } }
        public override object KeySelector(TraSecFund arg)
        {
            return arg.TRXBalance.TradeUnit;
        }

        

        public override void OnCsrAccount(List<CsrAccount> obj)
        {
            var l = obj.Where(i => (SelectedCustomer?.CustomerID ?? 0) == 0 || SelectedCustomer?.CustomerID == i?.CustomerID).ToList();//按客户过滤
            // A placeholder entry named 全部 goes first; it is collapsed in the list but still
            // preselected.
            l.Insert(0, new CsrAccount { AccountName = "全部" });
            CsrAccountList = l.ConvertAll(i => new KeyValuePair<CsrAccount, Visibility>(i, (l.IndexOf(i) == 0) ? Visibility.Collapsed : Visibility.Visible));
            SelectedCsrAccount = CsrAccountList?.FirstOrDefault();
        }

        protected override bool DoSearchCommand()
        {
            Coach.Clear();
            ItemsSource = new List<TraSecFund>();

            // Start and end are both SelectedDate, so one day is queried; the search counts as
            // started only when the returned ID is above 0.
            return (balanceRequestID = HttpChannel.QueryHistoryBalance(SelectedCsrAccount?.Key?.AccountID ?? 0, SelectedDate.Date, SelectedDate.Date, SelectedCustomer?.CustomerID ?? 0)) > 0;
        }

        protected override void FilterChange(string filter)
        {
            ItemsSource.Clear();
            foreach (TRXBalanceList i in Coach.Cast<TRXBalanceList>())
            {
                OnTRXBalanceList(i, true);
            }

        }

        private void OnTRXBalanceList(com.galretra.api.TRXBalanceList obj, bool isRefrush = false)
        {
            if (!isRefrush && obj.RequestID == balanceRequestID)
            {
                Coach.Add(obj);
            }
            if (obj.Balances != null && obj.RequestID == balanceRequestID)
            {
                // Rows keep balances whose trade unit text contains the filter. TotalAssetWithHK
                // is TotalAsset plus HKMarketValue for TRXBalanceEx records, else TotalAsset
                // alone; for example 1,000,000 + 200,000 gives 1,200,000.
                ItemsSource.AddRange(obj.Balances.Where(i => i.TradeUnit.ToString().Contains(Filter)).Select(i =>
                new TraSecFund { TRXBalance = i ,
                    TotalAssetWithHK= i.TotalAsset+((i as TRXBalanceEx)?.HKMarketValue ?? 0)

                }));
                SetHKBalance();
            }
            // This step does not check the request ID, so any final message republishes the list
            // and releases the loading state.
            if (obj.IsLast)
            {
                ItemsSource = ItemsSource.ToList();
               
                LoadingView.Release("SearchCommand");
            }
        }

        private void SetHKBalance()
        {
            foreach (var trx in ItemsSource)
            {
                if (trx.TRXBalance is TRXBalanceEx _trx)
                {
                    trx.TotalAssetWithHK = trx.TRXBalance.TotalAsset + _trx.HKMarketValue ;
                }
            }
        }
    }
}
