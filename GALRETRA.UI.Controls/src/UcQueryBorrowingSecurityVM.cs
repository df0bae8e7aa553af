/*
 * Lists securities available for borrowing for the selected margin account. A search clears the
 * DataCoach table, Coach and the grid, then requests the list over HTTP. Pushed
 * TRXBorrowingSecurity lists are merged into Coach, and an entry with the same symbol, market and
 * position type is replaced in place. The grid is rebuilt from the whole of Coach on every push
 * and on every filter change, so it always mirrors the merged cache.
 */
using com.galretra.api;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    public class UcQueryBorrowingSecurityVM : BaseHistoryViewModel<BorrowingSecurity>
    {
        public UcQueryBorrowingSecurityVM(DataGrid dataGrid) : base(dataGrid)
        {
            DataCoach.Instance.SubEvent<TRXBorrowingSecurity>(a1 =>
            {
                OnTRXBorrowingSecurity(a1);
            });
        }

        public override string ExportName
        {
            get
            {
                return "可融证券";
            }
        }

        public override object KeySelector(BorrowingSecurity arg)
        {
            // Rows are keyed by TradeUnit, the same field that is matched against the account ID
            // when data arrives.
            return arg.TRXBorrowingSecurity.TradeUnit;
        }

        public override void OnCsrAccount(List<CsrAccount> obj)
        {
            var cashaccountList = obj.Where(i => (i.AccountType == AccountType.Margin && (SelectedCustomer?.CustomerID ?? 0) == 0) || SelectedCustomer?.CustomerID == i?.CustomerID).ToList();
            cashaccountList = cashaccountList.Where(i => i.AccountType == AccountType.Margin).ToList();
            CsrAccountList = cashaccountList.ConvertAll(i => new KeyValuePair<CsrAccount, Visibility>(i, Visibility.Visible));
            // The nullable cast makes an empty list yield null instead of a pair with a null Key;
            // the query sends account 0 in either case.
            SelectedCsrAccount = CsrAccountList.Select(i => (KeyValuePair<CsrAccount, Visibility>?)i).FirstOrDefault();
        }

        protected override bool DoSearchCommand()
        {
            DataCoach.Instance.ClearTable<TRXBorrowingSecurity>();
            Coach.Clear();
            ItemsSource = new List<BorrowingSecurity>();
            return HttpChannel.QueryAvailableLoaningSecurity(SelectedCsrAccount?.Key?.AccountID ?? 0, SelectedCustomer?.CustomerID ?? 0);
        }

        protected override void FilterChange(string filter)
        {
            // Passing true skips the merge, so only the grid is rebuilt from Coach. No Clear is
            // needed because ItemsSource is reassigned.
            OnTRXBorrowingSecurity(Coach.Cast<TRXBorrowingSecurity>().ToList(), true);
        }

        private void OnTRXBorrowingSecurity(List<TRXBorrowingSecurity> obj, bool isRefrush = false)
        {
            if (obj != null)
            {
                if (isRefrush == false)
                {
                    // Keeps items whose TradeUnit is 0 or equals the selected account ID, or every
                    // item when that ID is 0. Example: with account 12, TradeUnit 12 and 0 pass
                    // and 15 is dropped.
                    foreach (var newItem in obj.Where(i => i.TradeUnit == 0 || i.TradeUnit == SelectedCsrAccount?.Key.AccountID || SelectedCsrAccount?.Key.AccountID == 0))
                    {
                        // An update for the same symbol, market and position type overwrites the
                        // old entry at its index, so rows keep their position instead of moving to
                        // the end.
                        var itemOld = Coach.Cast<TRXBorrowingSecurity>().ToList().FirstOrDefault(i => i.Symbol == newItem.Symbol && i.Market == newItem.Market && i.PositionType == newItem.PositionType);
                        if (itemOld != null)
                        {
                            int index = Coach.Cast<TRXBorrowingSecurity>().ToList().IndexOf(itemOld);
                            Coach.Remove(itemOld);
                            Coach.Insert(index, newItem);
                        }
                        else
                        {
                            Coach.Add(newItem);
                        }
                    }
                }
                // Builds a new list from the whole cache rather than appending, so repeated pushes
                // never duplicate rows.
                ItemsSource = Coach.Cast<TRXBorrowingSecurity>().Where(i => (Filter.IsEmpty() || i.Symbol.ToString().Contains(Filter))).Select(i => new BorrowingSecurity()
                {
                    TRXBorrowingSecurity = i
                }).ToList();

            }
            // Runs even when obj is null, so the loading state always ends.
            LoadingView.Release(nameof(SearchCommand));
        }
    }
}
