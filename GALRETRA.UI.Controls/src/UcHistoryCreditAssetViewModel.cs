/*
 * Loads one day's credit-asset records into a grid for the chosen margin account and customer. A
 * search clears the Coach cache and the rows, then sends the HTTP query. TRXUICreditAssetList
 * batches then come through the DataCoach subscription made in the constructor. Each batch the
 * handler receives is cached, and its assets whose TradeUnit text contains the filter are
 * appended. The IsLast batch finishes the load, and a filter change replays the cache without
 * caching it again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.DataStructs;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;

namespace GALRETRA.UI.Controls
{
    public class UcHistoryCreditAssetViewModel : BaseHistoryViewModel<CreditAsset>
    {
        public UcHistoryCreditAssetViewModel(DataGrid dataGrid)
            : base(dataGrid)
        {
            DataCoach.Instance.SubSingleEvent<com.galretra.api.TRXUICreditAssetList>((a1, a2) =>
                {
                    OnTRXOrderReportList(a1);
                }, true);
        }

        public override string ExportName { get { return "信用资产"; } }

        protected override bool DoSearchCommand()
        {
            Coach.Clear();
            ItemsSource = new List<CreditAsset>();
            // Returns the query call's own success flag. Account and customer default to 0, and
            // from and to are both the selected day.
            return HttpChannel.QueryHistoryCreditAsset(SelectedCsrAccount?.Key?.AccountID ?? 0, SelectedDate.Date, SelectedDate.Date, SelectedCustomer?.CustomerID ?? 0);
        }

        protected override void FilterChange(string filter)
        {
            ItemsSource.Clear();
            foreach (com.galretra.api.TRXUICreditAssetList kv in Coach)
                OnTRXOrderReportList(kv, true);
        }

        public override void OnCsrAccount(List<CsrAccount> obj)
        {
            // Together with the next line, this keeps margin accounts only, limited to the
            // selected customer's when one with a nonzero ID is chosen. With no match, the
            // selected entry holds no account, so a search sends account 0.
            var tmp = obj.Where(i => (i.AccountType == AccountType.Margin && (SelectedCustomer?.CustomerID ?? 0) == 0) || SelectedCustomer?.CustomerID == i?.CustomerID).ToList();
            tmp = tmp.Where(i => i.AccountType == AccountType.Margin).ToList();
            CsrAccountList = tmp.ConvertAll(i => new KeyValuePair<CsrAccount,System.Windows.Visibility>(i, System.Windows.Visibility.Visible));
            SelectedCsrAccount = CsrAccountList.FirstOrDefault();
        }

        private void OnTRXOrderReportList(com.galretra.api.TRXUICreditAssetList obj, bool isRefrush = false)
        {
            if (!isRefrush)
                Coach.Add(obj);
            if (obj.CreditAssets != null)
            {
                ItemsSource.AddRange(obj.CreditAssets.Where(i => i.TradeUnit.ToString().Contains(Filter)).Select(i=>new CreditAsset(){TRXUICreditAsset=i}));
            }
            if (obj.IsLast)
            {
                // A new list raises the change notice so the grid shows rows added in place.
                ItemsSource = ItemsSource.ToList();
                LoadingView.Release("SearchCommand");
            }
        }

        public override object KeySelector(CreditAsset arg)
        {
            return arg.TRXUICreditAsset.TradeUnit;
        }
    }

}
