/*
 * Keeps the order manager's account rows and its two order views in step with data pushed through
 * DataCoach. Balance and connection notices update the per-account TraSecFund rows. Single reports
 * and report lists add orders to the shared OrderInfos list, deduplicated by order ID through
 * OrderInfoMap. After such changes, both views are rebuilt from OrderInfos, sorted newest first:
 * plain orders go to TraClientOrderComCollection and parent orders to
 * TraClientAlgoOrderComCollection, limited to the selected account while grouping is on. Setting
 * the selected account, the grouping flag or an order filter triggers the same rebuild.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls {
    public partial class OrderManagerViewModel : BaseViewModel {
        public OrderManagerViewModel() {
            InitProperty();

            InitCommand();

            InitSubEvent();
        }
        /// <summary>
        /// Keyed by OrderID, and TryAdd returns false for an ID already present, so each order ID
        /// enters OrderInfos once and later reports with the same ID are not added again.
        /// </summary>
        readonly ConcurrentDictionary<long, OrderInfo> OrderInfoMap = new ConcurrentDictionary<long, OrderInfo>();

        /// <summary>
        /// Holds every accepted order, plain and parent, in arrival order; both views are rebuilt
        /// from this list rather than from the map.
        /// </summary>
        readonly List<OrderInfo> OrderInfos = new List<OrderInfo>();

        private void InitSubEvent() {

            DataCoach.Instance.SubEvent<TRXBalance>(OnTRXBalance);

            DataCoach.Instance.SubEvent<TRXOrderReportList>(OnTRXOrderReportList);

            DataCoach.Instance.SubEvent<TRXTradeUnitConnStatusNotice>(OnTRXTradeUnitConnStatusNotice);

            // Single OrderInfo events land in OnTRXOrderReport, whose parameters are optional so
            // that setters can call it with none just to rebuild the views.
            DataCoach.Instance.SubSingleEvent<OrderInfo>(OnTRXOrderReport);
        }

        /// <summary>
        /// Ignores the pushed balances and re-reads the cached account list, so each row takes its
        /// balance from DataCoach's cache.
        /// </summary>
        private void OnTRXBalance(List<TRXBalance> obj) {
            OnCsrAccount(DataCoach.Instance.GetDataList<CsrAccount>());
        }

        private void OnCsrAccount(List<CsrAccount> obj) {
            // Accounts are walked in AccountID order: rows already present are updated in place
            // and new ones are appended, so an account added later ends up at the end even if its
            // ID is lower.
            foreach (var item in obj.OrderBy(i => i.AccountID)) {
                var connStatusNotice = DataCoach.Instance.GetDataList<TRXTradeUnitConnStatusNotice>().FirstOrDefault(j => j.TradeUnit == item.AccountID);
                var traSecFund = TraSecFundCollection.FirstOrDefault(i => i.TRXBalance?.TradeUnit == item.AccountID);
                if (traSecFund != null) {
                    traSecFund.ConnectStatus = connStatusNotice?.ConnStatus ?? default;
                    traSecFund.Status = connStatusNotice?.Status ?? default;
                    // When no balance is cached yet, a TRXBalanceEx carrying only the TradeUnit
                    // keeps TRXBalance non-null for the trade-unit lookups used elsewhere.
                    traSecFund.TRXBalance = DataCoach.Instance.GetDataList<TRXBalance>().FirstOrDefault(j => j.TradeUnit == item.AccountID) ?? new TRXBalanceEx { TradeUnit = item.AccountID };
                } else {
                    TraSecFundCollection.Add(new TraSecFund {
                        ConnectStatus = connStatusNotice?.ConnStatus ?? default,
                        Status = connStatusNotice?.Status ?? default,
                        TRXBalance = DataCoach.Instance.GetDataList<TRXBalance>().FirstOrDefault(j => j.TradeUnit == item.AccountID) ?? new TRXBalanceEx { TradeUnit = item.AccountID }
                    });
                }
            }

            // Picking the first row when none is selected goes through the SelectedTraSecFund
            // setter, which rebuilds both views for that account.
            if (SelectedTraSecFund == null) {
                SelectedTraSecFund = TraSecFundCollection.FirstOrDefault();
            }
        }
        private void OnTRXOrderReport(OrderInfo obj = null, DataOp? arg2 = default) {
            if (obj != null) {
                // Only orders whose BasketID is 0 are taken in; with a null obj, the method skips
                // straight to rebuilding the views.
                if (obj.TRXOrderReport.BasketID == 0) {
                    // When grouping, an order is taken only if its account is already listed,
                    // and that account's pending-approval count is refreshed.
                    if (this.IsGroupByTradeUnit) {
                        var balance = TraSecFundCollection.FirstOrDefault(j => j.TRXBalance.TradeUnit == obj.TRXOrderReport.TradeUnit);
                        if (balance != null) {
                            // The window flash and order sound run only when the order ID is new.
                            if (OrderInfoMap.TryAdd(obj.TRXOrderReport.OrderID, obj)) {
                                DispatcherHelper.CheckBeginInvokeOnUI(() => {
                                    Application.Current.MainWindow.FlashWindow(FalshType.Order);
                                });
                                WavHelper.Play(WavType.Order);
                                OrderInfos.Add(obj);
                            }
                            // Recomputed even when TryAdd rejected a duplicate; for example, three
                            // orders on this unit with two in PENDING_APPROVAL give an
                            // ApprovalCount of 2.
                            balance.ApprovalCount = OrderInfos.Where(i => i.TRXOrderReport.TradeUnit == balance.TRXBalance.TradeUnit).Sum(i => i.TRXOrderReport.ApprovalStatus == TRXApprovalStatus.PENDING_APPROVAL ? 1 : 0);
                        }
                    } else {
                        if (OrderInfoMap.TryAdd(obj.TRXOrderReport.OrderID, obj)) {
                            DispatcherHelper.CheckBeginInvokeOnUI(() => {
                                Application.Current.MainWindow.FlashWindow(FalshType.Order);
                            });
                            WavHelper.Play(WavType.Order);
                            OrderInfos.Add(obj);
                        }
                    }
                }
            }
            // Plain (non-parent) orders pass when they match the selected account while grouping
            // is on, and then the current tab's status filter.
            TraClientOrderComCollection.Children = OrderInfos.Where(i => {
                if (!i.TRXOrderReport.IsParentOrder) {
                    return this.IsGroupByTradeUnit
                        ? i.TRXOrderReport.TradeUnit == selectedTraSecFund?.TRXBalance.TradeUnit
                            ? CheckOrderFilter(i.TRXOrderReport)
                            : false
                        : CheckOrderFilter(i.TRXOrderReport);
                } else
                    return false;
            }).OrderByDescending(i => i.TRXOrderReport.OrderTime).ToDispatcherObservableCollection();
            // The selected algo order ID and the ticked order IDs are captured before Children is
            // replaced, so they can be restored on the new collection.
            var sel = SelectedTraClientOrderAlgo?.TRXOrderReport.OrderID;
            var selLsit = GetSels(TraClientAlgoOrderComCollection);
            TraClientAlgoOrderComCollection.Children = OrderInfos.Where(i => {
                if (i.TRXOrderReport.IsParentOrder) {
                    if (!this.IsGroupByTradeUnit || i.TRXOrderReport.TradeUnit == selectedTraSecFund?.TRXBalance.TradeUnit) {
                        return CheckOrderFilter(i.TRXOrderReport);
                    }
                }
                return false;
            }).OrderByDescending(i => i.TRXOrderReport.OrderTime).ToDispatcherObservableCollection();
            // A selection that is null after the rebuild is looked up again by its old order ID in
            // the new parent-order list.
            if (sel != null && SelectedTraClientOrderAlgo == null) {
                SelectedTraClientOrderAlgo = TraClientAlgoOrderComCollection.Children.FirstOrDefault(i => i.TRXOrderReport.OrderID == sel);
            } else {
                // Assigning the property to itself runs the setter, so FilterChildOrder refreshes
                // the child list against the rebuilt data.
                SelectedTraClientOrderAlgo = SelectedTraClientOrderAlgo;
            }
            // Re-ticks items whose IDs were ticked before the rebuild.
            if (!selLsit.IsEmpty()) {
                SetSels(selLsit, TraClientAlgoOrderComCollection);
            }
        }

        /// <summary>
        /// Batch path with no flash or sound. Each Orders list is copied with ToList before
        /// filtering, and null entries are skipped.
        /// </summary>
        private void OnTRXOrderReportList(List<TRXOrderReportList> obj) {
            foreach (var reportList in obj) {
                foreach (var item in reportList.Orders.ToList().Where(i => i != null && i.BasketID == 0)) {
                    // Here the account check applies when grouping, as in the
                    // single-report path.
                    if (this.IsGroupByTradeUnit) {
                        var balance = TraSecFundCollection.FirstOrDefault(j => j.TRXBalance.TradeUnit == item.TradeUnit);
                        if (balance != null) {
                            var orInfo = OrderInfo.UpdateOrder(item);
                            if (OrderInfoMap.TryAdd(orInfo.TRXOrderReport.OrderID, orInfo)) {
                                OrderInfos.Add(orInfo);
                            }
                            balance.ApprovalCount = OrderInfos.Where(i => i.TRXOrderReport.TradeUnit == balance.TRXBalance.TradeUnit).Sum(i => i.TRXOrderReport.ApprovalStatus == TRXApprovalStatus.PENDING_APPROVAL ? 1 : 0);
                        }
                    } else {
                        var orInfo = OrderInfo.UpdateOrder(item);
                        if (OrderInfoMap.TryAdd(orInfo.TRXOrderReport.OrderID, orInfo)) {
                            OrderInfos.Add(orInfo);
                        }
                    }
                }
            }

            // Views here are narrowed only by parent flag and, while grouping, by the selected
            // account's trade unit; CheckOrderFilter is not applied.
            TraClientOrderComCollection.Children = OrderInfos.Where(i => {
                return i.TRXOrderReport.IsParentOrder
                    ? false
                    : this.IsGroupByTradeUnit
                    ? i.TRXOrderReport.TradeUnit == selectedTraSecFund?.TRXBalance.TradeUnit
                    : true;
            }).OrderByDescending(i => i.TRXOrderReport.OrderTime).ToDispatcherObservableCollection();

            var sel = SelectedTraClientOrderAlgo?.TRXOrderReport.OrderID;

            var selLsit = GetSels(TraClientAlgoOrderComCollection);
            TraClientAlgoOrderComCollection.Children = OrderInfos.Where(i => {
                return i.TRXOrderReport.IsParentOrder
                    ? this.IsGroupByTradeUnit
                    ? i.TRXOrderReport.TradeUnit == selectedTraSecFund?.TRXBalance.TradeUnit
                    : true : false;
            }).OrderByDescending(i => i.TRXOrderReport.OrderTime).ToDispatcherObservableCollection();
            // Restores the algo selection by order ID only when it came back null.
            if (sel != null && SelectedTraClientOrderAlgo == null) {
                SelectedTraClientOrderAlgo = TraClientAlgoOrderComCollection.Children.FirstOrDefault(i => i.TRXOrderReport.OrderID == sel);
            }
            if (!selLsit.IsEmpty()) {
                SetSels(selLsit, TraClientAlgoOrderComCollection);
            }
        }
        /// <summary>
        /// Updates Status and ConnectStatus on every row for the notice's trade unit; notices for
        /// units without a row change nothing.
        /// </summary>
        private void OnTRXTradeUnitConnStatusNotice(List<TRXTradeUnitConnStatusNotice> obj) {
            foreach (var item in obj) {
                TraSecFundCollection.Where(i => i.TRXBalance.TradeUnit == item.TradeUnit).ForEach(i => {
                    i.Status = item.Status;
                    i.ConnectStatus = item.ConnStatus;
                });
            }
        }
        DispatcherObservableCollection<TraSecFund> traSecFundCollection = new DispatcherObservableCollection<TraSecFund>();
        public DispatcherObservableCollection<TraSecFund> TraSecFundCollection {
            get { return traSecFundCollection; }
            set {
                Set(() => TraSecFundCollection, ref traSecFundCollection, value, false);
            }
        }
        /// <summary>
        /// Grouping by trade unit is on from the start, so orders for accounts without a row are
        /// not taken in until such a row exists.
        /// </summary>
        bool isGroupByTradeUnit = true;

        /// <summary>
        /// Toggling the flag reruns the batch path on the cached report lists: orders already held
        /// stay, new ones are added, and the views are rebuilt under the new grouping rule.
        /// </summary>
        public bool IsGroupByTradeUnit {
            get { return isGroupByTradeUnit; }
            set {
                Set(() => IsGroupByTradeUnit, ref isGroupByTradeUnit, value, false);
                // Before any order query there is no cached report list (null).
                OnTRXOrderReportList(DataCoach.Instance.GetDataList<TRXOrderReportList>() ?? new List<TRXOrderReportList>());
            }
        }
        Selectable<OrderInfo> traClientAlgoOrderComCollection = new Selectable<OrderInfo>();

        public Selectable<OrderInfo> TraClientAlgoOrderComCollection {
            get { return traClientAlgoOrderComCollection; }
            set {
                Set(() => TraClientAlgoOrderComCollection, ref traClientAlgoOrderComCollection, value, false);
            }
        }

        Selectable<OrderInfo> traClientOrderComCollection = new Selectable<OrderInfo>();

        public Selectable<OrderInfo> TraClientOrderComCollection {
            get { return traClientOrderComCollection; }
            set {
                Set(() => TraClientOrderComCollection, ref traClientOrderComCollection, value, false);
            }
        }
        TraSecFund selectedTraSecFund;

        /// <summary>
        /// Changing the selected account rebuilds both views, so while grouping they show only that
        /// account's orders.
        /// </summary>
        public TraSecFund SelectedTraSecFund {
            get { return selectedTraSecFund; }
            set {
                Set(() => SelectedTraSecFund, ref selectedTraSecFund, value, false);
                OnTRXOrderReport();
            }
        }
        OrderInfo selectedTraClientOrderAlgo;

        /// <summary>
        /// Every assignment, including one of the same value, reruns FilterChildOrder.
        /// </summary>
        public OrderInfo SelectedTraClientOrderAlgo {
            get { return selectedTraClientOrderAlgo; }
            set {
                Set(() => SelectedTraClientOrderAlgo, ref selectedTraClientOrderAlgo, value, false);
                this.FilterChildOrder();
            }
        }

        #region impl
        void InitProperty() {
            // Lists every OrderFilter value for the filter choices.
            this.OrderFilters = this.Enums<OrderFilter>();
        }
        /// <summary>
        /// Walks the tree depth-first and only sets IsSelected to true, never clearing it, so items
        /// not in ids keep whatever state they had.
        /// </summary>
        private void SetSels(List<long> ids, Selectable<OrderInfo> selectable) {
            foreach (var item in selectable.Children) {
                if (ids.Contains(item.TRXOrderReport.OrderID)) {
                    item.IsSelected = true;
                }
                if (!item.Children.IsEmpty()) {
                    SetSels(ids, item);
                }
            }
        }
        /// <summary>
        /// Collects ticked order IDs depth-first through nested Children; a null IsSelected counts
        /// as not ticked.
        /// </summary>
        private List<long> GetSels(Selectable<OrderInfo> selectable) {
            var res = new List<long>();
            foreach (var item in selectable.Children) {
                if (item.IsSelected.GetValueOrDefault()) {
                    res.Add(item.TRXOrderReport.OrderID);
                }
                if (!item.Children.IsEmpty()) {
                    res.AddRange(this.GetSels(item));
                }
            }
            return res;
        }
        #endregion
    }
}
