/*
 * Keeps a list of timed auto-cancel rules and today's cancel log, both stored as JSON files in the
 * working directory. It runs a background loop that fires each enabled rule once at its time of
 * day. When a rule fires, Evaluate fills the rule's condition values from the account's open buy
 * orders, positions and balance. It then lets the rule decide, and sends a cancel request for each
 * order covered. Any rule property change, addition or removal rewrites the rules file, and every
 * change to the log rewrites the log file. One shared instance is reached through Instance; TryRun
 * starts the loop and Stop ends it.
 */
using com.galretra.api;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GALRETRA.UI.Controls
{
    public class UcAutoCancelViewModel : NotifyPropertyChanged
    {
        #region Private Field

        /// <summary>
        /// Relative paths resolve against the process's current directory, so both files live
        /// wherever the application was started from.
        /// </summary>
        private const string cancelLogPath = "CancelLog.log";
        private const string savePath = "CancelConditions.json";
        private static UcAutoCancelViewModel instance;

        private RelayCommand addCondition;
        /// <summary>
        /// Rules that have already fired in their current second. Only the background loop reads
        /// and changes this set.
        /// </summary>
        private HashSet<CancelCondition> cancels = new HashSet<CancelCondition>();
        private ObservableCollection<CancelCondition> cancelConditions;
        private RelayCommand clearLog;
        private RelayCommand deleteCondition;
        private RelayCommand enableAll;
        private RelayCommand export;
        private RelayCommand import;
        /// <summary>
        /// Starts true; Stop sets it false and nothing sets it back, so a TryRun after Stop starts
        /// a loop that exits at once.
        /// </summary>
        private bool isRunnding = true;
        private CancelCondition selectedItem;
        private RelayCommand unEnableAll;

        #endregion Private Field

        #region Public Properties

        public ConditionItem[] ConditionItems { get; } = new[]
        {
            ConditionItem.OrdA,
            ConditionItem.PosA,
            ConditionItem.TAS,
        };

        /// <summary>
        /// Newest entries come first, because AddLog inserts at index 0. The constructor may
        /// replace this collection with loaded entries before the change handler is attached.
        /// </summary>
        public ObservableCollection<CancelLog> Logs { get; } = new ObservableCollection<CancelLog>();

        #endregion Public Properties

        #region Public Constructors

        public UcAutoCancelViewModel()
        {
            // Must be assigned before SetCancelConditions runs below, because that method hands
            // this list to every loaded rule.
            ConditionMenuItems = new List<ConditionMenuItem>
            {
                new ConditionMenuItem(ConditionItem.OrdA, new RelayCommand<TextBox>(CommandOrdA)),
                new ConditionMenuItem(ConditionItem.PosA, new RelayCommand<TextBox>(CommandPosA)),
                new ConditionMenuItem(ConditionItem.TAS, new RelayCommand<TextBox>(CommandTAS)),
            };
            Accounts = DataCoach.Instance.GetDataList<CsrAccount>().ToList();
            if (File.Exists(savePath))
            {
                var json = File.ReadAllText(savePath);
                // A file that holds JSON null deserializes to null, which falls back to an empty
                // rule list.
                SetCancelConditions(JsonConvert.DeserializeObject<ObservableCollection<CancelCondition>>(json) ??
                                    new ObservableCollection<CancelCondition>());
            }
            else
            {
                SetCancelConditions(new ObservableCollection<CancelCondition>());
            }

            if (File.Exists(cancelLogPath))
            {
                var json = File.ReadAllText(cancelLogPath);
                // Keeps only entries stamped with today's date, so older lines are dropped at
                // start. The handler is attached afterwards, so the trimmed list is not written
                // back until the next log change.
                Logs = JsonConvert.DeserializeObject<ObservableCollection<CancelLog>>(json)
                           ?.Where(i => i.Time.Date == DateTime.Now.Date)
                           .ToObservableCollection() ??
                       new ObservableCollection<CancelLog>();
            }

            // This is a static event, so a property change on any CancelCondition rewrites the
            // whole rules file.
            CancelCondition.OnPropertyChanged += Save;
            // Each insert or clear rewrites the full log file.
            Logs.CollectionChanged +=
                (sender, e) =>
                {
                    LogSave();
                };
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// Created on first read; creating it loads both files from disk.
        /// </summary>
        public static UcAutoCancelViewModel Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new UcAutoCancelViewModel();
                }

                return instance;
            }
        }

        public List<CsrAccount> Accounts { get; set; }

        public ICommand AddCondition
        {
            get
            {
                if (addCondition == null)
                {
                    addCondition = new RelayCommand(PerformAddCondition);
                }

                return addCondition;
            }
        }

        public ObservableCollection<CancelCondition> CancelConditions
        {
            get => cancelConditions;
            set => Set(ref cancelConditions, value);
        }

        public ICommand ClearLog
        {
            get
            {
                if (clearLog == null)
                {
                    clearLog = new RelayCommand(PerformClearLog);
                }

                return clearLog;
            }
        }

        public List<ConditionMenuItem> ConditionMenuItems { get; }

        public ICommand DeleteCondition
        {
            get
            {
                if (deleteCondition == null)
                {
                    // Deleting is only possible while a rule is selected.
                    deleteCondition = new RelayCommand(PerformDeleteCondition, () => SelectedItem != null);
                }

                return deleteCondition;
            }
        }

        public ICommand EnableAll
        {
            get
            {
                if (enableAll == null)
                {
                    enableAll = new RelayCommand(PerformEnableAll);
                }

                return enableAll;
            }
        }

        public ICommand Export
        {
            get
            {
                if (export == null)
                {
                    export = new RelayCommand(PerformExport);
                }

                return export;
            }
        }

        public ICommand Import
        {
            get
            {
                if (import == null)
                {
                    import = new RelayCommand(PerformImport);
                }

                return import;
            }
        }

        public CancelCondition SelectedItem
        {
            get => selectedItem;
            set => Set(ref selectedItem, value);
        }

        public ICommand UnEnableAll
        {
            get
            {
                if (unEnableAll == null)
                {
                    unEnableAll = new RelayCommand(PerformUnEnableAll);
                }

                return unEnableAll;
            }
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Rules whose account id is zero or negative are skipped without writing a log entry.
        /// </summary>
        public void Evaluate(CancelCondition cancelCondition)
        {
            if (cancelCondition.AccountId <= 0)
            {
                return;
            }

            if (!cancelCondition.IsSingleSymbol)
            {
                // A failed order query is passed on to the caller; the background loop logs it and
                // retries the rule on its next tick.
                TRXOrderReport[] orderReports = DataCoach.Instance.GetOrderReports()
                    .Where(i =>
                            i.Side == TRXSide.BUY &&
                            i.TradeUnit == cancelCondition.AccountId
                            && i.OrderStatus != TRXOrderStatus.CANCELED
                            && i.OrderStatus != TRXOrderStatus.PENDING_CANCEL)
                    .ToArray();

                // Only keys already present in ConditionValues are refreshed. Looping over a copy
                // lets each pass overwrite values in the dictionary being read.
                foreach (var item in cancelCondition.ConditionValues.ToArray())
                {
                    switch (item.Key)
                    {
                        case ConditionItem.OrdA:
                            // Open order amount is the remaining quantity times price, summed over
                            // the account's open buy orders. For example, 100 left at 10 plus 50
                            // left at 20 gives 2000.
                            cancelCondition.ConditionValues[item.Key] =
                                orderReports.Sum(i => i.LeavesQty * i.Price);
                            break;

                        case ConditionItem.PosA:
                            // Sums the market value of all of the account's positions, not only
                            // those with open orders.
                            cancelCondition.ConditionValues[item.Key] = DataCoach.Instance
                                .GetDataList<TRXPosition>().Where(i =>
                                    i.TradeUnit == cancelCondition.AccountId).Sum(i => i.MarketValue);
                            break;

                        case ConditionItem.TAS:
                            cancelCondition.ConditionValues[item.Key] =
                                DataCoach.Instance.GetBalacne(cancelCondition.AccountId).TotalAsset;
                            break;
                    }
                }

                // With no open buy orders, the rule itself is never evaluated; the log just
                // records that there was nothing to cancel.
                if (orderReports.IsEmpty())
                {
                    AddLog(new CancelLog($"{cancelCondition},在途订单为空，未执行撤单条件"));
                }
                else if (cancelCondition.Evaluate())
                {
                    // A match cancels every open buy order of the account. The log count is the
                    // number of requests sent, not the number confirmed.
                    foreach (var orderReport in orderReports)
                    {
                        HttpChannel.CancelOrder(new TRXOrderCancelRequest
                        {
                            OrderID = orderReport.OrderID,
                            TradeUnit = orderReport.TradeUnit
                        });
                    }

                    AddLog(new CancelLog(
                        $"{cancelCondition},撤单:{orderReports.Count()}条"));
                }
                else
                {
                    AddLog(new CancelLog($"{cancelCondition},未达成撤单条件"));
                }
            }
            else
            {
                // Groups the open buy orders by symbol and market. If there are none, the loop
                // below never runs and nothing is logged.
                Dictionary<(string Symbol, TRXMarket Market), TRXOrderReport[]> orderReports = DataCoach.Instance.GetOrderReports()
                    .Where(i =>
                        i.Side == TRXSide.BUY && i.TradeUnit == cancelCondition.AccountId
                                                      && i.OrderStatus != TRXOrderStatus.CANCELED
                                                      && i.OrderStatus !=
                                                      TRXOrderStatus.PENDING_CANCEL)
                    .GroupBy(i => (i.Symbol, i.Market))
                    .ToDictionary(i => i.Key, i => i.ToArray());

                foreach (var orderReport in orderReports)
                {
                    // Every group overwrites the same ConditionValues, so the rule is judged on
                    // that group's order amount and position value; total assets stay
                    // account-wide.
                    foreach (var item in cancelCondition.ConditionValues.ToArray())
                    {
                        switch (item.Key)
                        {
                            case ConditionItem.OrdA:
                                cancelCondition.ConditionValues[item.Key] =
                                    orderReport.Value.Sum(i => i.LeavesQty * i.Price);
                                break;

                            case ConditionItem.PosA:
                                cancelCondition.ConditionValues[item.Key] = DataCoach
                                    .Instance.GetDataList<TRXPosition>().Where(i =>
                                        i.TradeUnit == cancelCondition.AccountId &&
                                        i.Symbol == orderReport.Key.Symbol &&
                                        i.Market ==
                                        orderReport.Key.Market).Sum(i => i.MarketValue);
                                break;

                            case ConditionItem.TAS:
                                cancelCondition.ConditionValues[item.Key] =
                                    DataCoach.Instance.GetBalacne(cancelCondition.AccountId).TotalAsset;
                                break;
                        }
                    }

                    if (cancelCondition.Evaluate())
                    {
                        // Only the orders of the symbol group that matched are cancelled.
                        foreach (var item in orderReport.Value)
                        {
                            HttpChannel.CancelOrder(new TRXOrderCancelRequest
                            {
                                OrderID = item.OrderID,
                                TradeUnit = item.TradeUnit
                            });
                        }

                        AddLog(new CancelLog(
                            $"{cancelCondition}代码:{orderReport.Key.Symbol},撤单:{orderReport.Value.Count()}条"));
                    }
                    else
                    {
                        AddLog(new CancelLog($"{cancelCondition},未达成撤单条件"));
                    }
                }
            }
        }

        /// <summary>
        /// The loop checks the flag once per pass, so it stops only after the current pass and its
        /// sleep are finished.
        /// </summary>
        public void Stop()
        {
            isRunnding = false;
        }

        /// <summary>
        /// Nothing starts unless the login's menu permissions include 120.
        /// </summary>
        public void TryRun()
        {
            //检查权限 有权限
            if (LoginInfo.MenuPermissions.Contains(120))
            {
                Task.Run(() =>
                {
                    // Starting from the current time means rule times earlier in the day are not
                    // caught up when the loop starts.
                    var last = DateTime.Now.TimeOfDay;
                    while (isRunnding)
                    {
                        var now = DateTime.Now.TimeOfDay;
                        // Enumerates a snapshot taken on the UI thread, where rules are added or
                        // removed.
                        foreach (var item in DispatcherHelper.UIDispatcher.Invoke(() => CancelConditions.Where(i => i.Enabled).ToArray()))
                        {
                            // A rule fires at most once within its matching second: it is recorded
                            // in cancels after evaluating and skipped while the clock still shows
                            // that second. A time passed since the previous pass also fires, so a
                            // long evaluation does not make a later rule's second go unseen.
                            if (!cancels.Contains(item) && (EqualsNow(item.TimeSpan) || (item.TimeSpan > last && item.TimeSpan <= now)))
                            {
                                try
                                {
                                    // A rule goes into cancels only after Evaluate returns. If
                                    // Evaluate throws, the rule stays out and can fire again on a
                                    // later pass while its time still matches.
                                    Evaluate(item);
                                    cancels.Add(item);
                                }
                                catch (Exception ex)
                                {
                                    AddLog(new CancelLog(item + ",错误:" + ex?.Message));
                                }
                            }
                        }

                        // Clears a fired rule once its second has passed and lies before this
                        // pass's now, so the next pass cannot fire it again, but it can fire at
                        // the same time the next day.
                        foreach (var item in cancels.Where(i =>
                                !EqualsNow(i.TimeSpan) && DateTime.Now.TimeOfDay > i.TimeSpan && i.TimeSpan <= now)
                            .ToArray())
                            cancels.Remove(item);
                        // 500 ms is under one second, so each matching whole second is normally
                        // seen; one missed meanwhile lies between last and the next pass's now.
                        last = now;
                        Thread.Sleep(500);
                    }
                });
            }
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Can be called from any thread. The entry is inserted at the top through the UI
        /// dispatcher, and that insert triggers LogSave.
        /// </summary>
        private void AddLog(CancelLog cancelLog)
        {
            DispatcherHelper.CheckBeginInvokeOnUI(() => { Logs.Insert(0, cancelLog); });
        }

        /// <summary>
        /// Attached by SetCancelConditions, so adding or removing a rule saves the file.
        /// </summary>
        private void CancelConditions_CollectionChanged(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            Save();
        }

        private void CommandOrdA(TextBox box)
        {
            ReplaceText(box, ConditionItem.OrdA);
        }

        private void CommandPosA(TextBox box)
        {
            ReplaceText(box, ConditionItem.PosA);
        }
        private void CommandTAS(TextBox box)
        {
            ReplaceText(box, ConditionItem.TAS);
        }

        /// <summary>
        /// Compares only hours, minutes and seconds, ignoring milliseconds and whole days. For
        /// example, 09:30:00 matches any clock time from 09:30:00.000 to 09:30:00.999.
        /// </summary>
        private bool EqualsNow(TimeSpan timeSpan)
        {
            var now = DateTime.Now.TimeOfDay;
            return timeSpan.Hours == now.Hours && timeSpan.Minutes == now.Minutes && timeSpan.Seconds == now.Seconds;
        }

        private void LogSave()
        {
            // Writes the whole log as compact JSON, replacing the file each time.
            File.WriteAllText(cancelLogPath, Logs.ToJson(Newtonsoft.Json.Formatting.None));
        }

        private void PerformAddCondition()
        {
            // The new rule shares the view model's menu items, and the add triggers
            // CancelConditions_CollectionChanged, which saves.
            CancelConditions.Add(new CancelCondition(ConditionMenuItems));
        }

        private void PerformClearLog()
        {
            // Clearing raises CollectionChanged, so the log file is rewritten as an empty list.
            Logs.Clear();
        }

        private void PerformDeleteCondition()
        {
            if (MessageBoxEx.Show($"是否删除{SelectedItem}?", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) ==
                MessageBoxResult.Yes)
            {
                // The removal raises CollectionChanged, which rewrites the rules file.
                CancelConditions.Remove(SelectedItem);
            }
        }

        private void PerformEnableAll()
        {
            foreach (var item in CancelConditions)
            {
                // The loop reads Enabled from a new snapshot on each pass, so the change applies
                // from the next pass.
                item.Enabled = true;
            }
        }

        private void PerformExport()
        {
            using (var dialog = new global::System.Windows.Forms.SaveFileDialog())
            {
                dialog.Filter = "Json Files|*.json";
                if (dialog.ShowDialog() == global::System.Windows.Forms.DialogResult.OK)
                {
                    // Exports in the same JSON shape as the rules file, so PerformImport can read
                    // it back.
                    File.WriteAllText(dialog.FileName, CancelConditions.ToJson(Formatting.Indented));
                }
            }
        }

        private void PerformImport()
        {
            using (var dialog = new global::System.Windows.Forms.OpenFileDialog())
            {
                dialog.Filter = "Json Files|*.json";
                if (dialog.ShowDialog() == global::System.Windows.Forms.DialogResult.OK)
                {
                    var conditions = JsonConvert.DeserializeObject<ObservableCollection<CancelCondition>>(File.ReadAllText(dialog.FileName));
                    // A file containing JSON null leaves the current rules untouched.
                    if (conditions != null)
                    {
                        SetCancelConditions(conditions);
                        // Swapping in a new collection raises no CollectionChanged on it, so the
                        // save has to happen here.
                        Save();
                    }
                }
            }
        }

        private void PerformUnEnableAll()
        {
            foreach (var item in CancelConditions)
            {
                item.Enabled = false;
            }
        }

        /// <summary>
        /// Replaces the selection, or inserts at the caret, with the item's description and puts
        /// the caret after it. For example, "A+B" with "B" selected (start 2, length 1) and an
        /// inserted "X" becomes "A+X" with the caret at 3.
        /// </summary>
        private void ReplaceText(TextBox box, ConditionItem conditionItem)
        {
            var text = box.Text;
            var selectionStart = box.SelectionStart;
            if (!box.SelectedText.IsEmpty())
            {
                text = text.Remove(selectionStart, box.SelectionLength);
            }

            var str = conditionItem.GetDescription(truncate: true);
            text = text.Insert(selectionStart, str);

            box.Text = text;
            box.SelectionStart = selectionStart + str.Length;
        }

        /// <summary>
        /// Overwrites the rules file with the current list in indented JSON.
        /// </summary>
        private void Save()
        {
            var json = JsonConvert.SerializeObject(CancelConditions,
                Formatting.Indented);
            File.WriteAllText(savePath, json);
        }

        /// <summary>
        /// Moves the change handler from the old list to the new one, so only the current list
        /// triggers saves. Each incoming rule gets ConditionValid called and receives the shared
        /// menu items.
        /// </summary>
        private void SetCancelConditions(ObservableCollection<CancelCondition> cancelConditions)
        {
            if (CancelConditions != null)
            {
                CancelConditions.CollectionChanged -= CancelConditions_CollectionChanged;
            }

            CancelConditions = cancelConditions;
            if (CancelConditions != null)
            {
                CancelConditions.CollectionChanged += CancelConditions_CollectionChanged;
                foreach (var item in CancelConditions)
                {
                    item.ConditionValid();
                    item.ConditionMenuItems = ConditionMenuItems;
                }
            }
        }

        #endregion Private Methods
    }
}
