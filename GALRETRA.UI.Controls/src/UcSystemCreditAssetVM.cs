/*
 * Queries credit assets for the selected margin account, customer and single day. Results arrive
 * as TRXUICreditAssetList batches through DataCoach. Each batch is stored in Coach, and the assets
 * whose TradeUnit contains Filter are appended to ItemsSource. A batch with IsLast set republishes
 * the list and releases the loading view. A filter change replays the stored batches instead of
 * sending a new request.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.DataStructs;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    public class UcSystemCreditAssetVM : BaseSysQueryViewModel<CreditAsset>
    {
        public UcSystemCreditAssetVM()
        {
            //信用资产动态
            DataCoach.Instance.SubSingleEvent<com.galretra.api.TRXUICreditAssetList>((a1, a2) =>
            {
                OnTRXOrderReportList(a1);
            }, true);
        }

        public override string ExportName => "信用资产";

        public override object KeySelector(CreditAsset arg) => arg.TRXUICreditAsset.TradeUnit;

        protected override bool DoSearchCommand()
        {
            // Clearing first stops batches from the previous query from being replayed by
            // FilterChange.
            Coach.Clear();
            ItemsSource = new List<CreditAsset>();
            var accountID = SelectedCsrAccount?.Key?.AccountID ?? 0;
            // An account or customer of 0 means none is selected.
            return HttpChannel.QueryHistoryCreditAsset(accountID, SelectedDate.Date, SelectedDate.Date, SelectedCustomer?.CustomerID ?? 0);
        }

        protected override void FilterChange(string filter)
        {
            ItemsSource.Clear();
            foreach (com.galretra.api.TRXUICreditAssetList item in Coach.Cast<com.galretra.api.TRXUICreditAssetList>())
            {
                OnTRXOrderReportList(item, true);
            }
        }

        public override void OnCsrAccount(List<CsrAccount> obj)
        {
            var customerID = obj.Where(i => 
            (i.AccountType == AccountType.Margin && (SelectedCustomer?.CustomerID ?? 0) == 0) || SelectedCustomer?.CustomerID == i?.CustomerID).ToList();
            // This second pass keeps only Margin accounts even when a specific customer is chosen.
            // For example, a customer with a cash account and a margin account lists only the
            // margin one.
            customerID = customerID.Where(i=>i.AccountType == AccountType.Margin).ToList();
            CsrAccountList = customerID.ConvertAll(i => new KeyValuePair<CsrAccount, Visibility>(i, Visibility.Visible));

            // Without a nullable cast, an empty list yields a non-null pair whose Key is null; the
            // ?.Key? chain in DoSearchCommand turns that into account 0.
            SelectedCsrAccount = CsrAccountList.FirstOrDefault();
        }


        private void OnTRXOrderReportList(com.galretra.api.TRXUICreditAssetList obj, bool isRefrush = false)
        {
            // Replays pass isRefrush as true so that a batch already in Coach is not stored twice.
            if (!isRefrush) Coach.Add(obj);
            if (obj.CreditAssets != null)
            {
                ItemsSource.AddRange(obj.CreditAssets.Where(i => i.TradeUnit.ToString().Contains(Filter)).Select(i => new CreditAsset { TRXUICreditAsset = i }));
            }
            if (obj.IsLast == true)
            {
                //主动刷新
                ItemsSource = ItemsSource.ToList();
                LoadingView.Release(nameof(SearchCommand));
            }
        }

    }
}
