/*
 * Keeps the prepaid strategy order list in step with DataCoach. Reports are pulled in bulk on
 * construction and on every filter change, and single reports arrive by subscription. Every report
 * goes through OnStrategyOrderReport, which applies the status filter and the caller's filter and
 * then adds, updates or removes a row. A dictionary keyed by order ID mirrors DataSource, so other
 * code can ask whether an order or trade report belongs to a listed prepaid order. The cancel
 * commands ask for a yes/no confirmation, then send one cancel request per chosen order still in
 * New status.
 */
namespace GALRETRA.UI.Controls
{
    using com.cytatix.jalratra.common.netcomm.proto;
    using com.galretra.api;
    using com.galretra.api.impl;
    using GALRETRA.UI.CSS;
    using GALRETRA.UI.Framework;
    using GALRETRA.UI.Net;
    using GALRETRA.UI.Utility;
    using DataOp = GALRETRA.UI.Structs.DataOp;
    using Prism.Commands;
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Input;

    /// <summary>
    /// 预埋单下单记录界面
    /// </summary>
    public class PrepaidOrderConfirmViewModel : BaseViewModel
    {
        private DispatcherObservableCollection<PrepaidOrderConfirmItem> dataSource;

        private bool isChecked;

        private PrepaidFilter selectedStatus;

        private IEnumerable<PrepaidFilter> statusSource;

        /// <summary>
        /// Maps order ID to its displayed row. Each add and remove in OnStrategyOrderReport updates
        /// this and DataSource together, and OnFilterChanged clears both.
        /// </summary>
        private readonly ConcurrentDictionary<long, PrepaidOrderConfirmItem> dict = new ConcurrentDictionary<long, PrepaidOrderConfirmItem>();

        /// <summary>
        /// Extra predicate from the caller. A null argument is replaced by one that accepts every
        /// report, so this is never null after construction.
        /// </summary>
        private Func<StrategyOrderReport, bool> Filter { get; set; }

        public PrepaidOrderConfirmViewModel(Func<StrategyOrderReport, bool> filter = null)
        {
            // Filter has to be set before SelectedStatus below, because that setter already runs
            // the reports through it.
            if (filter == null)
            {
                this.Filter = x => true;
            }
            else
            {
                this.Filter = filter;
            }

            this.StatusSource = this.Enums<PrepaidFilter>();
            // Setting SelectedStatus runs OnFilterChanged, which loads the list once. Refresh at
            // the end then feeds the same reports again, and these only update existing rows
            // because the dictionary already holds them.
            this.SelectedStatus = this.StatusSource.First();

            DataCoach.Instance.SubSingleEvent<StrategyOrderReport>(OnStrategyOrderReport);

            OrderCancelCommand = new DelegateCommand<object>(OnOrderCancel);
            OrderCancelAllCommand = new DelegateCommand<object>(OnOrderCancelAll);

            this.Refresh();
        }

        /// <summary>
        /// 刷新列表
        /// </summary>
        public void Refresh()
        {
            // Nothing is cleared here, so listed rows get updated reports, rows that no longer
            // pass are removed, and new ones are added.
            var list = DataCoach.Instance.GetDataList<StrategyOrderReport>();
            if (list == null)
            {
                return;
            }
            // Reports are sorted by ExecutionDate descending, then OrderTime ascending, but each
            // new row is inserted at index 0, so the display ends up reversed. Example: A (date 2,
            // time 1), B (date 2, time 2) and C (date 1) are fed as A, B, C and shown as C, B, A.
            foreach (var item in list.OrderByDescending(x => x.ExecutionDate).ThenBy(x => x.OrderTime).ToList())
            {
                this.OnStrategyOrderReport(item);
            }
        }

        /// <summary>
        /// 项目列表
        /// </summary>
        public DispatcherObservableCollection<PrepaidOrderConfirmItem> DataSource
        {
            get
            {
                // Created on first read, so this getter never returns null. If null is assigned
                // through the setter, the next read replaces it with an empty collection.
                if (dataSource == null)
                {
                    dataSource = new DispatcherObservableCollection<PrepaidOrderConfirmItem>();
                }
                return dataSource;
            }

            set
            {
                Set(() => DataSource, ref dataSource, value);
            }
        }

        public bool IsChecked
        {
            get { return isChecked; }

            set
            {
                Set(() => IsChecked, ref isChecked, value);
                // Copies the header flag to every row listed right now. Rows added later start
                // unchecked.
                this.DataSource.ForEach(x =>
                {
                    x.IsChecked = this.IsChecked;
                });
            }
        }

        /// <summary>
        /// 全部撤单命令
        /// </summary>
        public ICommand OrderCancelAllCommand { get; private set; }

        /// <summary>
        /// 单个撤单命令
        /// </summary>
        public ICommand OrderCancelCommand { get; private set; }

        public PrepaidFilter SelectedStatus
        {
            get { return selectedStatus; }

            set
            {
                Set(() => SelectedStatus, ref selectedStatus, value);
                this.OnFilterChanged();
            }
        }

        public IEnumerable<PrepaidFilter> StatusSource
        {
            get { return statusSource; }

            set { Set(() => StatusSource, ref statusSource, value); }
        }

        /// <summary>
        /// 检查订单信息
        /// </summary>
        /// <param name="orderInfo"></param>
        /// <returns></returns>
        public bool CheckOrderInfoByPrepaid(OrderInfo orderInfo)
        {
            // True only for orders currently listed, meaning they pass both the selected status
            // and the caller's filter. A prepaid order hidden by the filter gives false.
            return this.dict.ContainsKey(orderInfo.OrderID);
        }

        /// <summary>
        /// 检查回报
        /// </summary>
        /// <param name="tRXTradeReport"></param>
        /// <returns></returns>
        public bool CheckTradeReportByRepaid(TRXTradeReport tRXTradeReport)
        {
            // Same membership test, keyed by the trade report's order ID, and hidden orders
            // likewise give false.
            return this.dict.ContainsKey(tRXTradeReport.OrderID);
        }

        /// <summary>
        /// 按status过滤
        /// </summary>
        /// <param name="report"></param>
        /// <returns></returns>
        private bool FilterByStatus(StrategyOrderReport report)
        {
            // Example: with Canceled selected, a PendingCancel report passes and a New one
            // doesn't. A SelectedStatus value not tested below falls through to true.
            if (SelectedStatus == PrepaidFilter.All)
            {
                return true;
            }

            if (SelectedStatus == PrepaidFilter.New)
            {
                //订单状态
                if (report.OrderStatus == OrdStatus.New)
                {
                    return true;
                }
                return false;
            }

            if (SelectedStatus == PrepaidFilter.Canceled)
            {
                if (report.OrderStatus == OrdStatus.Canceled || report.OrderStatus == OrdStatus.PendingCancel)
                {
                    return true;
                }
                return false;
            }

            if (SelectedStatus == PrepaidFilter.Filled)
            {
                if (report.OrderStatus == OrdStatus.Filled)
                {
                    return true;
                }
                return false;
            }

            if (SelectedStatus == PrepaidFilter.Other)
            {
                if (report.OrderStatus == OrdStatus.Expired || report.OrderStatus == OrdStatus.Rejected || report.OrderStatus == OrdStatus.UnknownStatus)
                {
                    return true;
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// 按过滤条件刷新
        /// </summary>
        private void OnFilterChanged()
        {
            // Both collections are emptied before reloading, so rows hidden by the new filter
            // disappear and every remaining row is rebuilt unchecked. If DataCoach returns null,
            // the list stays empty.
            this.dict.Clear();
            this.DataSource.Clear();

            var list = DataCoach.Instance.GetDataList<StrategyOrderReport>();
            if (list == null)
            {
                return;
            }
            foreach (var item in list.OrderByDescending(x => x.ExecutionDate).ThenBy(x => x.OrderTime).ToList())
            {
                this.OnStrategyOrderReport(item);
            }
        }

        /// <summary>
        /// 取消命令
        /// </summary>
        /// <param name="o"></param>
        private void OnOrderCancel(object o)
        {
            this.OnOrderCancel(this.DataSource.Where(x => x.IsChecked).ToList(), "撤销选中预埋单?");
        }

        /// <summary>
        /// 撤销预埋单
        /// </summary>
        /// <param name="items"></param>
        /// <param name="msg"></param>
        private void OnOrderCancel(List<PrepaidOrderConfirmItem> items, string msg)
        {
            // Only rows still in New status can be cancelled. Others in the selection are dropped
            // without notice, and the toast appears only when none remain.
            var cancelItems = items.Where(x => this.OnOrderCancelCheck(x)).ToList();
            if (cancelItems.IsEmpty())
            {
                Toast.Show("无可撤单记录");
                return;
            }
            // No request is sent unless the user answers Yes.
            if (MessageBoxEx.Show(msg, System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Asterisk) != System.Windows.MessageBoxResult.Yes)
            {
                return;
            }

            foreach (var item in cancelItems)
            {
                // One request is sent per order, with the report's account as the trade unit. The
                // row stays listed, and this method doesn't change its status.
                HttpChannel.CancelPrepaidOrder(new TRXStrategyOrderActionRequest()
                {
                    TradeUnit = item.StrategyOrderReport.Account,
                    OrderID = item.StrategyOrderReport.OrderId,
                });
                item.IsChecked = false;
            }
            // Resetting the header flag also unchecks every row through the IsChecked setter,
            // including rows that were not cancelled.
            this.IsChecked = false;
        }

        /// <summary>
        /// 撤销全部预埋单
        /// </summary>
        /// <param name="o"></param>
        private void OnOrderCancelAll(object o)
        {
            // Passes every listed row. OnOrderCancel still keeps only the New ones.
            OnOrderCancel(this.DataSource.ToList(), "撤销全部预埋单?");
        }

        /// <summary>
        /// 撤单条件
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private bool OnOrderCancelCheck(PrepaidOrderConfirmItem item)
        {
            if (item == null || item.StrategyOrderReport == null)
            {
                return false;
            }

            if (item.StrategyOrderReport.OrderStatus == OrdStatus.New)
            {
                return true;
            }
            return false;
        }

        private void OnStrategyOrderReport(StrategyOrderReport arg1, DataOp? arg2)
        {
            // The DataOp argument is ignored, so every operation takes the same add, update or
            // remove path.
            this.OnStrategyOrderReport(arg1);
        }

        /// <summary>
        /// 预埋回报信息
        /// </summary>
        /// <param name="report"></param>
        private void OnStrategyOrderReport(StrategyOrderReport report)
        {
            //合格
            if (this.FilterByStatus(report) && this.Filter(report) == true)
            {
                //已经存在
                if (this.dict.ContainsKey(report.OrderId))
                {
                    // An existing row gets the new report in place and keeps its position and
                    // check state.
                    this.dict[report.OrderId].StrategyOrderReport = report;
                    return;
                }

                var item = new PrepaidOrderConfirmItem()
                {
                    StrategyOrderReport = report,
                };

                // TryAdd fails if the ID was added after the ContainsKey check. In that case no
                // second row is inserted. New rows go to the top.
                if (this.dict.TryAdd(report.OrderId, item))
                {
                    this.DataSource.Insert(0, item);
                }

                return;
            }

            // A report that no longer passes the filters removes its row. Example: with New
            // selected, an order that becomes Filled drops out.
            if (this.dict.ContainsKey(report.OrderId))
            {
                this.dict.TryRemove(report.OrderId, out var item);
                // The row to remove is found by order ID in DataSource, not taken from the value
                // removed from the dictionary.
                var preitem = this.DataSource.FirstOrDefault(x => x.StrategyOrderReport.OrderId == report.OrderId);
                if (this.DataSource != null)
                {
                    this.DataSource.Remove(preitem);
                }
            }
        }
    }
}
