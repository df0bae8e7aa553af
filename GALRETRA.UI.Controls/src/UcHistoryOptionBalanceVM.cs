/*
 * Queries option asset balances for one day, one account and one customer, turns each paged
 * OptionAssetList into grid rows, and rebuilds the rows from cached pages when the filter changes.
 * The constructor subscribes OnOptionAssetList. DoSearchCommand clears the cache and rows and
 * stores a single RequestID. Only pages carrying that id are cached and turned into rows, and a
 * last page releases the loading view.
 */
using com.cytatix.jalratra.common.netcomm.proto;
using com.galretra.api;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using APIStructs = GALRETRA.UI.Structs.APIStructs;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcHistoryOptionBalanceVM(期权资金)
    /// </summary>
    public class UcHistoryOptionBalanceVM : BaseHistoryViewModel<TraSecFund>
    {
        public UcHistoryOptionBalanceVM(System.Windows.Controls.DataGrid dataGrid)
            : base(dataGrid)
        {
            DataCoach.Instance.SubSingleEvent<OptionAssetList>((a1, a2) =>
            {
                OnOptionAssetList(a1);
            }, true);
        }

        public override string ExportName => "期权资金";

        public long RequestID { get; private set; }

        public override object KeySelector(TraSecFund arg)
        {
            // The handler copies the message's account into TradeUnit, so rows are grouped by
            // account.
            return arg.TRXBalance.TradeUnit;
        }

        public override void OnCsrAccount(List<CsrAccount> obj)
        {
            // When no customer is selected (id 0), every account is kept; otherwise only that
            // customer's accounts are kept.
            var mobj = obj.Where(i => (SelectedCustomer?.CustomerID ?? 0) == 0 || SelectedCustomer?.CustomerID == i?.CustomerID).ToList();
            mobj.Insert(0, new CsrAccount() { AccountName = "全部" });
            // The inserted "全部" entry sits at index 0 and is collapsed; every real account is
            // visible.
            this.CsrAccountList = mobj.ConvertAll(i=> new KeyValuePair<CsrAccount, Visibility>(i, 
                mobj.IndexOf(i)==0? Visibility.Collapsed: Visibility.Visible));
            // The selection defaults to the "全部" entry.
            this.SelectedCsrAccount = this.CsrAccountList.FirstOrDefault();
        }

        protected override bool DoSearchCommand()
        {
            Coach.Clear();
            ItemsSource = new List<TraSecFund>();
            RequestID = HttpChannel.QueryOptionAssetRequest(
                SelectedCsrAccount?.Key?.AccountID ?? 0, 
                SelectedDate.Date, SelectedDate.Date, SelectedCustomer?.CustomerID ?? 0, true);
            return RequestID > 0;
        }

        protected override void FilterChange(string filter)
        {
            ItemsSource.Clear();
            foreach (OptionAssetList obj in Coach)
            {
                OnOptionAssetList(obj, true);
            }
        }

        private void OnOptionAssetList(OptionAssetList obj,bool isRefrush=false)
        {
            // Pages for another request add nothing and are not cached; pages with no messages
            // are cached but add nothing.
            if (!isRefrush && obj.RequestId == RequestID) Coach.Add(obj);
            if (obj.Messages!=null && obj.RequestId == RequestID)
            {
                // The filter text is matched against the account number as a string.
                ItemsSource.AddRange(obj.Messages.Where(i => i.Account.ToString().Contains(Filter)).Select(i =>
                {
                    return new TraSecFund()
                    {
                        TRXBalance=new TRXBalance() { TradeUnit=i.Account }, 
                        OptionAsset = new APIStructs.OptionAssetEx(i)
                    };
                }));
            }
            if(obj.IsLast)
            {
                // Copying into a new list replaces ItemsSource, so the grid sees the finished set.
                ItemsSource = ItemsSource.ToList();
                LoadingView.Release("SearchCommand");
            }
        }

    }
}
