/*
 * Keeps a UI list of option combination exercise reports, one row per ClOrdId, and lets the user
 * cancel the selected ones. Reports arrive through a DataCoach event subscription and through
 * Refresh, which rebuilds the list from DataCoach's cached list. Both paths go through AddReport,
 * which filters each report, updates an existing row or inserts a new one at the top on the UI
 * thread. OnCancel works on the rows the user has marked IsSelected: it asks for confirmation when
 * the user config wants a prompt, sends one cancel request per row, then clears every selection.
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
using System.Windows;
using System.Windows.Input;

namespace GALRETRA.UI.Controls
{
    public class CombinedExerciseReportViewModel : BaseViewModel
    {

        public CombinedExerciseReportViewModel()
        {
            // Subscribe before the initial query below so reports answering it are not missed.
            Framework.DataCoach.Instance.SubSingleEvent<OptionCombinationExerciseReport>(OnOptionStrategyCombinationSplitReport);

            RefreshCommand = new DelegateCommand<object>(OnRefresh);
            CancelCommand = new DelegateCommand<object>(OnCancel);
            // The initial query only sends a request with argument 0; rows appear when reports
            // come back through the subscription.
            OnRefresh(null);
        }

        public ICommand CancelCommand { get; private set; }

        /// <summary>
        /// Created lazily by the getter, so DataSource is never null for bindings, Refresh or
        /// OnCancel.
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
        /// Accepts every report when unset; the setter raises a change notification, but existing
        /// rows are not re-filtered.
        /// </summary>
        Func<OptionCombinationExerciseReport, bool> filter;

        public Func<OptionCombinationExerciseReport, bool> Filter
        {
            get
            {
                if (filter == null)
                {
                    filter = x => true;
                }
                return filter;
            }
            set { Set(() => Filter, ref filter, value); }
        }

        /// <summary>
        /// Maps ClOrdId to its row so repeated reports for one order update a single row; the map
        /// is also the lock object used by Refresh.
        /// </summary>
        readonly ConcurrentDictionary<long, OptionCombinationReportEx> dicts = new ConcurrentDictionary<long, OptionCombinationReportEx>();

        public System.Windows.Input.ICommand RefreshCommand { get; private set; }

        public void Refresh()
        {
            try
            {
                lock (dicts)
                {
                    // Map and list are cleared together so a rebuilt list and its lookup table
                    // agree.
                    dicts.Clear();

                    DataSource.Clear();
                    var items = Framework.DataCoach.Instance.GetDataList<OptionCombinationExerciseReport>();
                    if (items.IsNullOrEmpty()) return;

                    // Sorted oldest first because AddReport inserts at index 0: times 1, 2, 3 end
                    // up displayed as 3, 2, 1.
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

        /// <summary>
        /// Takes no lock of its own; only calls coming from Refresh run under the dicts lock, and
        /// event calls go straight through the concurrent dictionary.
        /// </summary>
        void AddReport(OptionCombinationExerciseReport next)
        {
            try
            {
                if (!Filter(next))
                {
                    return;
                }

                // A repeated ClOrdId updates the existing row through Set and keeps its place in
                // the list.
                if (dicts.ContainsKey(next.ClOrdId))
                {
                    dicts[next.ClOrdId].Set(next);
                }
                else
                {
                    var obj = new OptionCombinationReportEx(next);
                    if (dicts.TryAdd(next.ClOrdId, obj))
                    {
                        // The row is registered in the map first, then inserted into DataSource on
                        // the UI thread.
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

        void OnCancel(object o)
        {
            // Nothing to cancel when there are no rows.
            if (DataSource.IsNullOrEmpty()) return;

            string title = "撤销订单?";
            // Prompt only when the user config asks for it; a missing config skips the prompt. The
            // supplied action turns the prompt setting off when MessageBoxEx invokes it, and any
            // answer other than Yes aborts the cancel.
            if (Framework.DataCoach.Instance.GetUserConfig()?.IsTipOnCancelOrder == true)
            {
                if (MessageBoxEx.Show(title, MessageBoxButton.YesNo, MessageBoxImage.Asterisk, MessageBoxResult.None,
                    MessageBoxOptions.None,
                    () => Framework.DataCoach.Instance.GetUserConfig().IsTipOnCancelOrder = false) != MessageBoxResult.Yes)
                    return;
            }

            // Iterates a snapshot of the selected rows, so changes to DataSource during the loop
            // do not break enumeration; a null entry ends the whole method, skipping the deselect
            // below.
            foreach (var item in DataSource.Where(x => x.IsSelected).ToList())
            {
                if (item == null) return;

                try
                {
                    // One cancel request per selected row, identified by its account as TradeUnit
                    // and its OrderId; an exception for one row is shown as a toast and the loop
                    // goes on to the next.
                    HttpChannel.CancelOrder(new com.galretra.api.TRXOrderCancelRequest
                    {
                        TradeUnit = item.Account,
                        OrderID = item.OrderId,
                    });
                }
                catch (Exception ex)
                {
                    Toast.Show(ex.Message);
                }
            }
            // After requests are sent, every row is deselected, whatever each request's outcome.
            DataSource.ToList().ForEach(x => x.IsSelected = false);
        }

        /// <summary>
        /// The DataOp argument is ignored: each event is treated as add-or-update.
        /// </summary>
        void OnOptionStrategyCombinationSplitReport(OptionCombinationExerciseReport arg1, DataOp? arg2)
        {
            AddReport(arg1);
        }

        void OnRefresh(object o)
        {
            HttpChannel.QueryOptionCombinationExerciseOrderRequest(0);
        }
    }
}
