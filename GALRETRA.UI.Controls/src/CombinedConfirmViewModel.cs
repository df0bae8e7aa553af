/*
 * Keeps a UI list of option strategy combination split reports, one row per ClOrdId. Reports come
 * in through a DataCoach event subscription and through Refresh, which rebuilds the list from
 * DataCoach's cached list. Both paths go through AddReport, which filters each report and then
 * updates the existing row or inserts a new row at the top on the UI thread. The dictionary
 * doubles as the lock object, so a rebuild and incoming events do not interleave their edits of
 * the row map.
 */
using com.cytatix.jalratra.common.netcomm.proto;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using static GALRETRA.UI.Utility.AppLog;
using Prism.Commands;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace GALRETRA.UI.Controls
{
    public class CombinedConfirmViewModel : BaseViewModel
    {
        public CombinedConfirmViewModel()
        {
            // The refresh command only sends a query request with argument 0; the list itself is
            // filled when matching reports arrive through the subscription below.
            RefreshCommand = new DelegateCommand<object>(OnRefresh);
            // Subscribe before the first query is sent, so no report answering that query is
            // missed.
            Framework.DataCoach.Instance.SubSingleEvent<OptionStrategyCombinationSplitReport>(OnOptionStrategyCombinationSplitReport);
            RefreshCommand.Execute(null);
        }
        /// <summary>
        /// Created lazily by the getter, so DataSource is never null for bindings or for Refresh.
        /// </summary>
        private DispatcherObservableCollection<OptionCombinationReportEx> dataSource;

        public DispatcherObservableCollection<OptionCombinationReportEx> DataSource
        {
            get
            {
                if (dataSource == null)
                {
                    dataSource = new DispatcherObservableCollection<OptionCombinationReportEx>();
                }
                return dataSource;
            }
            set { Set(() => DataSource, ref dataSource, value); }
        }

        /// <summary>
        /// Defaults to accept-all when unset; it is read on every AddReport call, so a new filter
        /// only affects reports added afterwards and does not re-filter existing rows.
        /// </summary>
        Func<OptionStrategyCombinationSplitReport, bool> filter;
        public Func<OptionStrategyCombinationSplitReport, bool> Filter
        {
            get
            {
                if (filter == null)
                {
                    filter = x => true;
                }
                return filter;
            }
            set
            {
                filter = value;
            }
        }

        /// <summary>
        /// Maps ClOrdId to its row object so later reports for the same order update that row in
        /// place instead of adding a duplicate.
        /// </summary>
        readonly ConcurrentDictionary<long, OptionCombinationReportEx> dicts = new ConcurrentDictionary<long, OptionCombinationReportEx>();

        public System.Windows.Input.ICommand RefreshCommand { get; private set; }

        public void Refresh()
        {
            try
            {
                lock (dicts)
                {
                    // Both the map and the visible list are emptied together; if only one were
                    // cleared, reports would be treated as updates to rows no longer shown.
                    dicts.Clear();

                    DataSource.Clear();
                    var items = Framework.DataCoach.Instance.GetDataList<OptionStrategyCombinationSplitReport>();
                    // An empty or missing cache leaves the list empty after the clear above.
                    if (items.IsNullOrEmpty()) return;

                    // Sorted oldest first because each AddReport inserts at index 0: TransactTime
                    // 1, 2, 3 added in that order displays as 3, 2, 1, newest on top.
                    items = items.OrderBy(x => x.TransactTime).ToList();
                    foreach (var item in items)
                    {
                        AddReport(item);
                    }
                }
            }
            catch (Exception ex)
            {
                ShellLogger.Error(ex);
            }
        }

        void AddReport(OptionStrategyCombinationSplitReport next)
        {
            // Refresh already holds this lock when it calls here; C# lock is reentrant on the same
            // thread, so the nested acquire does not block.
            lock (dicts)
            {
                try
                {
                    //这里的逻辑，都是纯逻辑，并没有线程竞争问题，可以直接获取，尽量避免使用Dispatcher.Invoke,避免和ui线程耦合
                    if (!Filter(next))
                    {
                        return;
                    }

                    // A duplicate ClOrdId updates the existing row object through Set and keeps
                    // its position in the list.
                    if (dicts.ContainsKey(next.ClOrdId))
                    {
                        dicts[next.ClOrdId].Set(next);
                    }
                    else
                    {
                        var obj = new OptionCombinationReportEx(next);
                        // The row is added to DataSource only after it is in the map, and the
                        // insert is dispatched to the UI thread rather than done inline.
                        if (dicts.TryAdd(next.ClOrdId, obj))
                        {
                            DispatcherHelper.CheckBeginInvokeOnUI(() =>
                            {
                                DataSource.Insert(0, obj);
                            });
                        }
                    }
                }
                catch (Exception ex)
                {
                    ShellLogger.Error(ex);
                }
            }
        }

        /// <summary>
        /// The DataOp argument is ignored: every event is treated as add-or-update.
        /// </summary>
        void OnOptionStrategyCombinationSplitReport(OptionStrategyCombinationSplitReport arg1, DataOp? arg2)
        {
            AddReport(arg1);
        }

        void OnRefresh(object o)
        {
            HttpChannel.QueryOptionStrategyCombinationSplitOrderRequest(0);
        }
    }
}
