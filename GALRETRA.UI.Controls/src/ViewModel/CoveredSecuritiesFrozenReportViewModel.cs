/*
 * Shows covered-securities transfer reports, newest first, with one row per ClOrdId. The
 * constructor sends a query for all reports at once and then subscribes to single report events.
 * Every report goes through AddReport, whether it comes from an event or from a Refresh rebuild of
 * DataCoach's cached list. AddReport applies Filter, merges repeats into the existing row and
 * inserts new rows at the top. dicts and DataSource are kept in step under a lock on dicts.
 */
using com.cytatix.jalratra.common.netcomm.proto;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.DataStructs.Orders;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Prism.Commands;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Windows.Input;

namespace GALRETRA.UI.Controls.ViewModel
{
    /// <summary>
    ///【备兑】标的划转报告ViewModel
    /// </summary>
    public class CoveredSecuritiesFrozenReportViewModel : BaseViewModel
    {
        #region  Filed

        DispatcherObservableCollection<OptionCoveredSecuritiesReportEx> dataSource;
        /// <summary>
        /// Keyed by ClOrdId, it holds the same wrapper objects that are inserted into DataSource,
        /// so Set on an entry updates its row.
        /// </summary>
        readonly ConcurrentDictionary<long, OptionCoveredSecuritiesReportEx> dicts = new ConcurrentDictionary<long, OptionCoveredSecuritiesReportEx>();

        Func<CoveredSecuritiesFrozenReport, bool> filter;

        #endregion

        #region Ctor
        public CoveredSecuritiesFrozenReportViewModel()
        {
            RefreshCommand = new DelegateCommand<object>(OnRefresh);
            // Runs the refresh at once, so constructing the view model sends a query for all
            // reports.
            RefreshCommand.Execute(null);
            var d = new Action<CoveredSecuritiesFrozenReport, DataOp?>(OnCoveredSecuritiesFrozenReport);
            DataCoach.Instance.SubSingleEvent(d, false);
        }
        #endregion

        #region 属性

        /// <summary>
        /// 标的划转报告
        /// </summary>
        public DispatcherObservableCollection<OptionCoveredSecuritiesReportEx> DataSource
        {
            get
            {
                if (dataSource == null)
                {
                    dataSource = new DispatcherObservableCollection<OptionCoveredSecuritiesReportEx>();
                }
                return dataSource;
            }
            set { Set(() => DataSource, ref dataSource, value); }
        }

        /// <summary>
        /// 查找表达式
        /// </summary>
        public Func<CoveredSecuritiesFrozenReport, bool> Filter
        {
            get
            {
                if (filter == null)
                {
                    filter = x => true;
                }

                return filter;
            }

            // Setting the filter raises no change notification and does not re-filter existing
            // rows; call Refresh to rebuild the list with it.
            set
            {
                filter = value;
            }
        }

        #endregion

        #region ICommand

        public ICommand RefreshCommand { get; private set; } //刷新 
        #endregion

        #region Public
        /// <summary>
        /// 手动刷新所有数据（全部重新解析后再通知UI层绑定）
        /// </summary>
        public void Refresh()
        {
            try
            {
                // The lock is held for the whole rebuild; AddReport takes the same lock again,
                // which C# allows because a lock is re-entrant on the same thread.
                lock (dicts)
                {
                    dicts.Clear();
                    DataSource.Clear();
                    var list = DataCoach.Instance.GetDataList<CoveredSecuritiesFrozenReport>();
                    if (list.IsNullOrEmpty())
                    {
                        return;
                    }
                    // Sorted by TransactTime ascending because AddReport inserts at index 0, so
                    // reports at times 1, 2 and 3 end up shown as 3, 2, 1.
                    list = list.OrderBy(x => x.TransactTime).ToList();
                    foreach (var item in list)
                    {
                        AddReport(item);
                    }
                }
            }
            catch (Exception ex)
            {
                AppLog.ShellLogger.Error(ex);
            }
        }
        #endregion

        #region Private
        void AddReport(CoveredSecuritiesFrozenReport next)
        {
            // Filtered-out reports are neither stored nor updated, so a later matching report with
            // the same ClOrdId is added as a new row.
            if (!Filter(next))
            {
                return;
            }
            lock (this.dicts)
            {
                try
                {
                    // A repeated ClOrdId only copies the new content into the existing wrapper; no
                    // row is added or moved.
                    if (this.dicts.ContainsKey(next.ClOrdId))
                    {
                        this.dicts[next.ClOrdId].Set(next);
                    }
                    else
                    {
                        var newReport = new OptionCoveredSecuritiesReportEx(next);
                        if (this.dicts.TryAdd(next.ClOrdId, newReport))
                        {
                            // The insert goes through DispatcherHelper, so the bound collection is
                            // changed on the UI thread.
                            DispatcherHelper.CheckBeginInvokeOnUI(() =>
                            {
                                this.DataSource.Insert(0, newReport);
                            });
                        }
                    }
                }
                catch (Exception ex)
                {
                    AppLog.ShellLogger.Error(ex);
                }
            }
        }
        #endregion

        #region CallBack
        private void OnCoveredSecuritiesFrozenReport(CoveredSecuritiesFrozenReport arg1, DataOp? arg2)
        {
            // The DataOp argument is ignored; every event is treated as an add or an update.
            AddReport(arg1);
        }
        #endregion Callback

        #region Commands处理
        private void OnRefresh(object o)
        {
            try
            {
                // Errors while sending are logged, not shown to the user.
                HttpChannel.QueryOptionCoveredSecuritiesTransferRequest("", 0);  //查全部
            }
            catch (Exception ex)
            {
                AppLog.ShellLogger.Error(ex);
            }
        }
        #endregion Command
    }
}
