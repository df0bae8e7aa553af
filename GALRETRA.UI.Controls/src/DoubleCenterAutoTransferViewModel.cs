/*
 * Manages cash-balancing tasks between two market systems per account, plus a report of each
 * account's amounts on both sides. The query commands clear a list and send one HTTP request per
 * CsrAccount taken from DataCoach. The lists are filled only by DataCoach single events, which are
 * merged on the UI dispatcher: tasks are keyed by account and currency, report rows by account
 * alone. Stop actions send an instruction built from a task's own fields. Create, single start and
 * the bulk-settings command open edit dialogs instead of sending directly.
 */
namespace GALRETRA.UI.Controls;

using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Structs.APIStructs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Threading;

public class DoubleCenterAutoTransferViewModel : BaseViewModel
{

    private ObservableCollection<TwoMarketAccountCashBalanceTaskEx> cashBalanceTasks;
    /// <summary>
    /// 管理中心账户资金平衡业务列表
    /// </summary>
    public ObservableCollection<TwoMarketAccountCashBalanceTaskEx> CashBalanceTasks
    {
        get => cashBalanceTasks;
        set => base.Set(() => CashBalanceTasks, ref cashBalanceTasks, value);
    }

    private TwoMarketAccountCashBalanceTaskEx selectedTask;
    /// <summary>
    /// 选中的任务
    /// </summary>
    public TwoMarketAccountCashBalanceTaskEx SelectedTask
    {
        get => selectedTask;
        set => base.Set(() => SelectedTask, ref selectedTask, value);
    }

    private ObservableCollection<TwoMarketAccountCashEx> twoMarketAccountCashList;
    /// <summary>
    /// 账户两边资金报告列表
    /// </summary>
    public ObservableCollection<TwoMarketAccountCashEx> TwoMarketAccountCashList
    {
        get => twoMarketAccountCashList;
        set => base.Set(() => TwoMarketAccountCashList, ref twoMarketAccountCashList, value);
    }

    public DoubleCenterAutoTransferViewModel()
    {
        CreateCommand = new Prism.Commands.DelegateCommand<object>(OnCreate);
        StopCommand = new Prism.Commands.DelegateCommand<object>(OnStop);
        StartCommand = new Prism.Commands.DelegateCommand<object>(OnStart);
        QueryCommand = new Prism.Commands.DelegateCommand<object>(OnQuery);
        CashQueryCommand = new Prism.Commands.DelegateCommand<object>(OnCashQuery);
        StartAllCommandCommand = new Prism.Commands.DelegateCommand<object>(OnStartAllCommand);
        StartAllCommand = new Prism.Commands.DelegateCommand<object>(OnStartAll);
        StopAllCommand = new Prism.Commands.DelegateCommand<object>(OnStopAll);
        // These two handlers are the only code that adds rows; the queries below only clear the
        // lists and send requests.
        DataCoach.Instance.SubSingleEvent<TwoMarketAccountCashBalanceTaskEx>(OnTwoMarketAccountCashBalanceTaskEx);
        DataCoach.Instance.SubSingleEvent<TwoMarketAccountCashEx>(OnQueryTwoMarketAccountCashReport);

        // Runs both queries once at construction, so the view opens with its lists cleared and the
        // requests already sent.
        QueryCommand.Execute(this);
        CashQueryCommand.Execute(this);

    }
    /// <summary>
    /// 全部启动
    /// </summary>
    public System.Windows.Input.ICommand StartAllCommand { get; private set; }
    /// <summary>
    /// 全部停止
    /// </summary>
    public System.Windows.Input.ICommand StopAllCommand { get; private set; }
    /// <summary>
    /// 全部启动时设置间隔与最小值
    /// </summary>
    public System.Windows.Input.ICommand StartAllCommandCommand { get; private set; }
    /// <summary>
    /// 刷新
    /// </summary>
    public System.Windows.Input.ICommand CashQueryCommand { get; private set; }
    /// <summary>
    /// 新建
    /// </summary>
    public System.Windows.Input.ICommand CreateCommand { get; private set; }
    /// <summary>
    /// 停止
    /// </summary>
    public System.Windows.Input.ICommand StopCommand { get; private set; }
    /// <summary>
    /// 启动
    /// </summary>
    public System.Windows.Input.ICommand StartCommand { get; private set; }
    /// <summary>
    /// 查询按钮
    /// </summary>
    public System.Windows.Input.ICommand QueryCommand { get; private set; }

    private void OnStartAll(object o)
    {
        // Nothing is sent unless the user answers Yes; the same holds for OnStopAll.
        if (MessageBoxEx.Show("全部启动?", MessageBoxButton.YesNo, MessageBoxImage.Information) != MessageBoxResult.Yes)
            return;
        SetAllStatus(com.cytatix.jalratra.common.netcomm.proto.CashBalanceTaskActionType.CashBalanceTaskActionStart);
    }
    private void OnStopAll(object o)
    {
        if (MessageBoxEx.Show("全部停止?", MessageBoxButton.YesNo, MessageBoxImage.Information) != MessageBoxResult.Yes)
            return;
        SetAllStatus(com.cytatix.jalratra.common.netcomm.proto.CashBalanceTaskActionType.CashBalanceTaskActionStop);
    }
    /// <summary>
    /// Sends one instruction per listed task, reusing each task's threshold, interval, side and
    /// minimum amount and changing only the action. A null or empty list sends nothing.
    /// </summary>
    private void SetAllStatus(com.cytatix.jalratra.common.netcomm.proto.CashBalanceTaskActionType actionType)
    {
        if (CashBalanceTasks == null || CashBalanceTasks.Count == 0)
            return;
        foreach (var task in CashBalanceTasks)
        {
            HttpChannel.TwoMarketAccountCashBalanceInstrument(task.Account, task.DiffThreshold, task.Interval, actionType,
                task.SelfPeerSystemType, task.MinAmount);
        }
    }
    private void OnStartAllCommand(object o)
    {
        // Opens the dialog modally; this view model reads nothing back from it.
        var edit = new AutoTransferAllEditView();
        edit.ShowDialog();
    }

    /// <summary>
    /// Upsert keyed by account plus currency. A matching row is updated field by field, so the
    /// existing object, including the one SelectedTask may point to, stays in place; otherwise a
    /// new row is added. For example, A/CNY and A/USD are two rows, and a second A/CNY event
    /// overwrites the first row.
    /// </summary>
    private void OnTwoMarketAccountCashBalanceTaskEx(TwoMarketAccountCashBalanceTaskEx ex, DataOp? arg2)
    {
        DispatcherHelper.UIDispatcher.BeginInvoke((Action)(() =>
        {
            if (CashBalanceTasks == null)
                CashBalanceTasks = new ObservableCollection<TwoMarketAccountCashBalanceTaskEx>();
            var item = CashBalanceTasks.FirstOrDefault(x => x.Account == ex.Account && ex.Currency == x.Currency);
            if (item != null)
            {
                // Account and Currency are reassigned with the same values they were matched on.
                item.Account = ex.Account;
                item.Interval = ex.Interval;
                item.Currency = ex.Currency;
                item.DiffThreshold = ex.DiffThreshold;
                item.Status = ex.Status;
                item.MinAmount = ex.MinAmount;
                item.SelfPeerSystemType = ex.SelfPeerSystemType;
            }
            else
            {
                // The list holds the object returned by Clone, not the event instance. Later
                // events for this key update that stored object.
                CashBalanceTasks.Add((TwoMarketAccountCashBalanceTaskEx)ex.Clone());
            }
        }));
    }
    private void OnQueryTwoMarketAccountCashReport(TwoMarketAccountCashEx ex, DataOp? arg2)
    {
        DispatcherHelper.UIDispatcher.BeginInvoke((Action)(() =>
        {
            if (TwoMarketAccountCashList == null)
                TwoMarketAccountCashList = new ObservableCollection<TwoMarketAccountCashEx>();
            // Keyed by account only, so there is one report row per account, and a later event
            // overwrites just its two amounts.
            var item = TwoMarketAccountCashList.FirstOrDefault(x => x.Account == ex.Account);
            if (item != null)
            {
                item.PeerSystemAmount = ex.PeerSystemAmount;
                item.SelfSystemAmount = ex.SelfSystemAmount;
            }
            else
            {
                TwoMarketAccountCashList.Add((TwoMarketAccountCashEx)ex.Clone());
            }
        }));
    }
    private void OnCashQuery(object o)
    {
        // If DataCoach holds no accounts, the old report list is kept untouched and no request is
        // sent.
        var csrAccountList = DataCoach.Instance.GetData<CsrAccount>();
        if (csrAccountList.IsNullOrEmpty<CsrAccount>()) return;
        // The list is cleared before the requests go out, so it is rebuilt from the events that
        // arrive afterwards.
        if (TwoMarketAccountCashList == null)
            TwoMarketAccountCashList = new ObservableCollection<TwoMarketAccountCashEx>();
        else
            TwoMarketAccountCashList.Clear();
        foreach (var account in csrAccountList)
        {
            HttpChannel.QueryTwoMarketAccountCashRequest(account.AccountID);
        }
    }
    private void OnCreate(object o)
    {
        var win = new AutoTransferEditView();
        // A new task opens the dialog with only the action preset to Start.
        win.ViewModel.ActionType = com.cytatix.jalratra.common.netcomm.proto.CashBalanceTaskActionType.CashBalanceTaskActionStart;
        win.ShowDialog();
    }

    private void OnStop(object o)
    {
        // Does nothing unless a task is selected; OnStart follows the same rule.
        if (SelectedTask == null)
            return;
        if (MessageBoxEx.Show("确认停止?", "", MessageBoxButton.YesNo, MessageBoxImage.Information) != MessageBoxResult.Yes)
            return;
        // Stop is sent directly with the task's current parameters, while start goes through a
        // dialog.
        HttpChannel.TwoMarketAccountCashBalanceInstrument(SelectedTask.Account, SelectedTask.DiffThreshold, SelectedTask.Interval, com.cytatix.jalratra.common.netcomm.proto.CashBalanceTaskActionType.CashBalanceTaskActionStop,
            SelectedTask.SelfPeerSystemType, SelectedTask.MinAmount);
    }

    private void OnStart(object o)
    {
        if (SelectedTask == null)
            return;
        // Starting a single task opens the edit dialog pre-filled from the selected task instead
        // of sending the instruction directly.
        var win = new AutoTransferEditView();
        win.ViewModel.Account = SelectedTask.Account;
        win.ViewModel.Interval = SelectedTask.Interval;
        win.ViewModel.DiffThreshold = SelectedTask.DiffThreshold;
        win.ViewModel.ActionType = com.cytatix.jalratra.common.netcomm.proto.CashBalanceTaskActionType.CashBalanceTaskActionStart;
        win.ViewModel.SelfPeerSystemType = SelectedTask.SelfPeerSystemType;
        win.ViewModel.MinAmount = SelectedTask.MinAmount;
        win.ShowDialog();
    }
    private void OnQuery(object o)
    {
        // Unlike OnCashQuery, this clears the task list before reading the account data, and tasks
        // reappear only as events arrive.
        if (CashBalanceTasks == null)
            CashBalanceTasks = new ObservableCollection<TwoMarketAccountCashBalanceTaskEx>();
        else
            CashBalanceTasks.Clear();
        var csrAccountList = DataCoach.Instance.GetData<CsrAccount>();
        foreach (var account in csrAccountList)
        {
            HttpChannel.QueryTwoMarketAccountCashBalanceTaskRequest(account.AccountID);
        }
    }
}
