/*
 * List view model for ETF securities and the basket legs of the selected fund. User actions open
 * editor dialogs or confirmations and send changes through HttpChannel. Results come back as
 * DataCoach single-item events that the constructor subscribes to. OnValueChanged rebuilds the
 * sorted list and picks a selection. Basket pushes are applied to the selected fund's Legs in
 * place. The overload command shows a loading view under the key "ETFSyncInfo", and the sync-info
 * callback releases that same key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Windows;
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    public class UcETFSecurityVM : BaseDataViewModel<EX_ETFSecurity>
    {
        public UcETFSecurityVM()
        {
            InitCommand();
            // Subscribing in the constructor means pushes can arrive before any list has loaded.
            // The handlers guard against a null SelectedItem where they use it.
            DataCoach.Instance.SubSingleEvent<EX_ETFSecurity>(OnExETFSecuritySingle);
            DataCoach.Instance.SubSingleEvent<EX_ETFBasket>(OnExETFBasketSingle);
            DataCoach.Instance.SubSingleEvent<ETFSyncInfo>(OnETFSyncInfo);

        }
        public RelayCommand OverloadCommand { get; set; }
        public RelayCommand RefreshETFSecurityCommand { get; set; }
        public RelayCommand EnableETFSecurityCommand { get; set; }
        public RelayCommand AddETFBasketCommand { get; set; }
        public RelayCommand UpdateETFBasketCommand { get; set; }
        public RelayCommand DeleteETFBasketCommand { get; set; }

        public EX_ETFBasket ExETFBasket { get => exETFBasket; set => Set(ref exETFBasket, value); }
        EX_ETFBasket exETFBasket;

        public override bool IsUse => false;

        /// <summary>
        /// Matches when Filter is a case-sensitive substring of the ETF symbol, the fund ID or the
        /// symbol.
        /// </summary>
        public override Func<EX_ETFSecurity, bool> Predicate => i => i.MdETFSymbol.Contains(Filter) || i.MdFundID.Contains(Filter) || i.Symbol.Contains(Filter);

        public override void DoAdd(EX_ETFSecurity item)
        {

            if (Controls.UcETFSecurityEditor.Show(item, EditorType.Add).GetValueOrDefault())
            {
                // The duplicate check runs after the dialog has closed with true, so a duplicate
                // ETF symbol is reported only once editing is finished, and nothing is sent.
                if (ItemsSource.Contains(i => i.MdETFSymbol == item.MdETFSymbol))
                {
                    Toast.Show($"ETF基金[{item.MdETFSymbol}]已存在");
                    return;
                }
                HttpChannel.AddExETFSecurity(item);
            }
        }

        public override void DoDelete(EX_ETFSecurity item)
        {
            if (MessageBoxEx.Show($"是否删除[{item.MdETFSymbol}]?", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
            {
                HttpChannel.DeleteExETFSecurity(item);
            }
        }

        public override void DoUpdate(EX_ETFSecurity item)
        {
            if (UcETFSecurityEditor.Show(item, EditorType.Modify).GetValueOrDefault())
            {
                HttpChannel.UploadExETFSecurity(item);
            }
        }

        public override void InitProperty()
        {
        }

        public override void OnValueChanged(List<EX_ETFSecurity> value)
        {
            // Each new value replaces the whole collection, ordered by FundID. The first row that
            // passes the current filter is then selected, which is null when none match.
            ItemsSource = value.OrderBy(i => i.FundID).ToDispatcherObservableCollection();
            if (!ItemsSource.IsEmpty())
            {
                SelectedItem = FilterResult.FirstOrDefault();
            }

            EnabledRefrush = true;

        }


        void DoAddETFBasket(EX_ETFBasket exETFBasket)
        {
            if (SelectedItem == null) return;
            // The new leg is tied to the selected fund's ETF symbol before the editor opens.
            exETFBasket.MdETFSymbol = SelectedItem.MdETFSymbol;
            if (UcETFBasketEditor.Show(exETFBasket, EditorType.Add).GetValueOrDefault())
            {
                // A leg counts as a duplicate when its MdETFSymbol and Symbol equal the new
                // basket's MdETFSymbol and MdSymbol.
                if (SelectedItem.Legs.Contains(i => i.MdETFSymbol == exETFBasket.MdETFSymbol && i.Symbol == exETFBasket.MdSymbol))
                {
                    Toast.Show($"ETF篮子[{exETFBasket.MdSymbol}]已存在");
                    return;
                }
                HttpChannel.AddExETFBasket(exETFBasket);
            }
        }

        void DoDeleteETFBasket(EX_ETFBasket exETFBasket)
        {
            if (MessageBoxEx.Show($"是否删除[{exETFBasket.MdSymbol}]?", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
            {
                HttpChannel.DeleteExETFBasket(exETFBasket);
            }
        }

        void DoUpdateETFBasket(EX_ETFBasket exETFBasket)
        {
            if (UcETFBasketEditor.Show(exETFBasket, EditorType.Modify).GetValueOrDefault())
            {
                HttpChannel.UploadExETFBasket(exETFBasket);
            }
        }

        void InitCommand()
        {
            OverloadCommand = new RelayCommand(() =>
            {
                LoadingView.Show(title =>
                {
                    // The sync request carries only the selected fund's Symbol and Destination.
                    // OnETFSyncInfo releases the loading view registered under the same key.
                    HttpChannel.ETFSyncInfo(new ETFSyncInfo { Symbol = SelectedItem.Symbol, Destination = SelectedItem.Destination });
                }, "正在重载", "ETFSyncInfo");
            }, () => SelectedItem != null);
            RefreshETFSecurityCommand = new RelayCommand(() =>
            {
                // Asks for the full ETF list using a fixed early date and true, then shows a toast
                // straight away without waiting for the reply.
                HttpChannel.QuerySecuritiesInfo(TRXQuerySecuritiesType.QueryETF, new DateTime(1970, 1, 1), true);
                Toast.Show($"[ETF清单]已刷新");
            });
            EnableETFSecurityCommand = new RelayCommand(() =>
            {
                // The flag is set on the displayed item before it is uploaded, so the row shows
                // trading as enabled whatever the upload outcome. CanExecute allows this only
                // while trading is disabled.
                SelectedItem.EnableTrading = true;
                HttpChannel.UploadExETFSecurity(SelectedItem);
            }, () => SelectedItem != null && !SelectedItem.EnableTrading);
            AddETFBasketCommand = new RelayCommand(() =>
            {
                DoAddETFBasket(new EX_ETFBasket());
            }, () => SelectedItem != null);

            UpdateETFBasketCommand = new RelayCommand(() =>
            {
                // The editor receives a deep JSON clone, so dialog edits never touch the displayed
                // leg. The list changes only when an update push arrives.
                DoUpdateETFBasket(ExETFBasket.DeepCloneJson());
            }, () => ExETFBasket != null);

            DeleteETFBasketCommand = new RelayCommand(() =>
            {
                // Delete passes the displayed leg itself. OnExETFBasketSingle removes it when the
                // DEL push arrives.
                DoDeleteETFBasket(ExETFBasket);
            }, () => ExETFBasket != null);
        }

        private void OnETFSyncInfo(ETFSyncInfo arg1, DataOp? arg2)
        {

            // The loading view is released and success is toasted for every callback, including
            // one with a null payload. The single-security query runs only when a payload is
            // present.
            LoadingView.Release("ETFSyncInfo");
            Toast.Show("重载成功");
            if (arg1 != null)
            {
                // Refreshes just the synced fund, using the current time, its Symbol and its
                // Destination.
                HttpChannel.QuerySingleSecuritiesInfo(TRXQuerySecuritiesType.QueryETF, DateTime.Now, arg1.Symbol, arg1.Destination);

            }
        }

        /// <summary>
        /// Push updates are applied to the selected fund's legs when the basket belongs to that
        /// fund: its MdETFSymbol is the fund's ETF symbol or, for legs from the ETF list, its
        /// MdFundID.
        /// </summary>
        private void OnExETFBasketSingle(EX_ETFBasket arg1, DataOp? arg2)
        {
            if (arg1 == null || SelectedItem == null || (arg1.MdETFSymbol != SelectedItem.MdETFSymbol && arg1.MdETFSymbol != SelectedItem.MdFundID)) return;
            // A null op falls through as the DataOp default value.
            switch (arg2.GetValueOrDefault())
            {
                case DataOp.ADD:
                case DataOp.ADDALL:
                    // ADD and ADDALL append without a duplicate check.
                    SelectedItem.Legs.Add(arg1);
                    break;
                case DataOp.DEL:
                    // Remove uses the leg type's equality, so a pushed leg that isn't equal to a
                    // stored one is not removed.
                    SelectedItem.Legs.Remove(arg1);
                    break;
                case DataOp.UPDF:
                case DataOp.UPDP:
                    // Updates match by MdSymbol and replace the stored leg at the same index,
                    // which keeps list order. An update for a leg that isn't in the list is
                    // dropped, not added.
                    EX_ETFBasket leg = SelectedItem.Legs.FirstOrDefault(i => i.MdSymbol == arg1.MdSymbol);
                    if (leg != null)
                    {
                        int index = SelectedItem.Legs.IndexOf(leg);
                        SelectedItem.Legs.Remove(leg);
                        SelectedItem.Legs.Insert(index, arg1);
                    }
                    break;
            }
        }

        private void OnExETFSecuritySingle(EX_ETFSecurity arg1, DataOp? arg2)
        {
        }
    }
}
