/*
 * Lists securities available for borrowing under a margin account. A search clears the DataCoach
 * table and Coach, then sends an HTTP query. Each batch pushed through the subscription is
 * filtered to the selected account and merged into Coach. ItemsSource is then rebuilt from Coach
 * using the symbol filter. A filter change rebuilds the list without merging, and every batch
 * releases the loading indicator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using com.galretra.api;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    public class UcSystemQueryBorrowingSecurityVM : BaseSysQueryViewModel<BorrowingSecurity>
    {
        public UcSystemQueryBorrowingSecurityVM()
        {
            DataCoach.Instance.SubEvent<TRXBorrowingSecurity>((n) =>
            {
                OnTRXBorrowingSecurity(n);
            });
        }

        public override string ExportName
        {
            get { return "可融证券"; }
        }
        public override object KeySelector(BorrowingSecurity arg)
        {
            return arg.TRXBorrowingSecurity.TradeUnit;
        }
        protected override bool DoSearchCommand()
        {
            DataCoach.Instance.ClearTable<com.galretra.api.TRXBorrowingSecurity>();
            Coach.Clear();
            ItemsSource = new List<BorrowingSecurity>();
            // No request ID is kept here, so any pushed batch is merged whichever search it
            // answers.
            return HttpChannel.QueryAvailableLoaningSecurity(SelectedCsrAccount?.Key?.AccountID ?? 0,
                SelectedCustomer?.CustomerID ?? 0);
        }

        protected override void FilterChange(string filter)
        {
            // Passing isRefrush only re-filters the cached entries; nothing is merged again.
            OnTRXBorrowingSecurity(Coach.Cast<TRXBorrowingSecurity>().ToList(), true);
        }

        public override void OnCsrAccount(List<CsrAccount> obj)
        {
            CsrAccount[] cs = obj
                .Where(i =>
                {
                    if (i.AccountType == AccountType.Margin && (SelectedCustomer?.CustomerID ?? 0) != 0)
                    {
                        return SelectedCustomer?.CustomerID == i?.CustomerID;
                    }
                    return true;
                })
                .Where(i => i.AccountType == AccountType.Margin).ToArray();

            CsrAccountList = cs.ToList().ConvertAll(i => new KeyValuePair<CsrAccount, Visibility>(i, Visibility.Visible));
            // The cast to a nullable pair makes an empty account list give null, so the search
            // sends account ID 0.
            SelectedCsrAccount = CsrAccountList.Select(i => (KeyValuePair<CsrAccount, Visibility>?)i).FirstOrDefault();
        }

        private void OnTRXBorrowingSecurity(List<TRXBorrowingSecurity> obj, bool isRefrush = false)
        {
            if (obj != null)
            {
                if (!isRefrush)
                {
                    // A row with TradeUnit 0 is always kept. Otherwise, it is kept when TradeUnit
                    // equals the selected account ID, or when that ID is 0. With account 12
                    // selected, TradeUnit 12 stays and TradeUnit 15 is dropped. With no account
                    // selected, only TradeUnit 0 rows remain.
                    IEnumerable<TRXBorrowingSecurity> trxBorrowingSecurities = obj.Where(i =>
                    {
                        if (i.TradeUnit != 0)
                        {
                            int accountID = i.TradeUnit;
                            if (accountID != SelectedCsrAccount?.Key.AccountID)
                                return SelectedCsrAccount?.Key.AccountID == 0;
                        }
                        return true;
                    });
                    foreach (var newItem in trxBorrowingSecurities)
                    {
                        // An entry with the same symbol, market and position type is replaced at
                        // its index, so order is kept. If a batch holds two such rows, the later
                        // one wins.
                        TRXBorrowingSecurity oldItem = Coach.Cast<TRXBorrowingSecurity>().ToList().FirstOrDefault(i => i.Symbol == newItem.Symbol
                               && i.Market == newItem.Market && i.PositionType == newItem.PositionType);
                        if (oldItem != null)
                        {
                            int index = Coach.Cast<TRXBorrowingSecurity>().ToList().IndexOf(oldItem);
                            Coach.Remove(oldItem);
                            Coach.Insert(index, newItem);
                        }
                        else
                        {
                            Coach.Add(newItem);
                        }
                    }
                }
                // Items are cleared and refilled in place, and the property is then given a new
                // list of them.
                if (ItemsSource != null)
                {
                    ItemsSource?.Clear();
                    // An empty filter keeps every entry; otherwise the symbol's text must contain
                    // the filter.
                    ItemsSource.AddRange(Coach.Cast<TRXBorrowingSecurity>().Where(i => Filter.IsEmpty() || i.Symbol.ToString().Contains(Filter)).Select(i => new BorrowingSecurity { TRXBorrowingSecurity = i }));
                    ItemsSource = ItemsSource.ToList();
                }
            }
            // This sits outside the null check, so the indicator is released even for a null
            // batch.
            LoadingView.Release("SearchCommand");
        }
    }
}
