/*
 * Loads security positions for one chosen day, as returned by the history position query, into a
 * list filtered by symbol. A search stores the query's request ID, and pages from the
 * constructor's subscription are used only when their ID matches it. Matching pages are cached in
 * Coach and their filtered rows appended. The last page releases the loading view without sorting.
 * A filter change replays the cached pages.
 */
namespace GALRETRA.UI.Controls {
    using com.galretra.api;
    using GALRETRA.UI.CSS;
    using GALRETRA.UI.Framework;
    using GALRETRA.UI.Net;
    using GALRETRA.UI.Structs;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;

    public class UcSystemStockTodayPostionVM : BaseSysQueryViewModel<TraSecPosition> {
        public UcSystemStockTodayPostionVM() {
            DataCoach.Instance.SubSingleEvent<TRXPositionList>(
                (a1, a2) => OnTRXPositionList(a1),
                true);
        }

        public override string ExportName => "持仓";

        /// <summary>
        /// Set by each search, even when the ID is 0 or less; in that case DoSearchCommand returns
        /// false.
        /// </summary>
        public long RequestID { get; private set; }

        public override object KeySelector(TraSecPosition arg) {
            return arg.TRXPosition.TradeUnit;
        }

        public override void OnCsrAccount(List<CsrAccount> obj) {
            // With no customer selected every account is kept; a collapsed placeholder named 全部 is
            // put first and selected by default.
            var accounts = obj.Where(i => (SelectedCustomer?.CustomerID ?? 0) == 0 || SelectedCustomer?.CustomerID == i?.CustomerID).ToList();
            accounts.Insert(0, new CsrAccount() {
                AccountName = "全部",
            });
            CsrAccountList = accounts.ConvertAll(i => new KeyValuePair<CsrAccount, Visibility>(i, accounts.IndexOf(i) == 0 ? Visibility.Collapsed : Visibility.Visible));
            SelectedCsrAccount = CsrAccountList.FirstOrDefault();
        }
        protected override bool DoSearchCommand() {
            Coach.Clear();
            ItemsSource = new List<TraSecPosition>();
            return (RequestID = HttpChannel.QueryHistoryPosition(SelectedCsrAccount?.Key?.AccountID ?? 0, SelectedDate.Date, SelectedDate.Date, SelectedCustomer?.CustomerID ?? 0)) > 0;
        }
        protected override void FilterChange(string filter) {
            ItemsSource.Clear();
            // Passing true keeps replayed pages from being added to the cache again.
            foreach (var item in Coach.Cast<TRXPositionList>()) {
                OnTRXPositionList(item, true);
            }
        }

        private void OnTRXPositionList(TRXPositionList obj, bool isRefrush = false) {
            if (obj.RequestID == RequestID) {
                if (!isRefrush) {
                    Coach.Add(obj);
                }
                if (obj.Positions != null) {
                    ItemsSource.AddRange(obj.Positions.Where(i => i.Symbol.Contains(Filter)).Select(i => new TraSecPosition() { TRXPosition = i, }));
                }
                if (obj.IsLast) {
                    // Assigns a new list, raising the change notice once all pages are in.
                    ItemsSource = ItemsSource.ToList();
                    LoadingView.Release("SearchCommand");
                }
            }
        }
    }
}
