/*
 * The group and process management screen keeps trade process groups and their processes in step
 * with data pushes and sends user edits to the server. DataCoach subscriptions refill the desk
 * list, the group collection and the full process list on the UI thread. SysTradeProcessCollection
 * is rebuilt from allSysProcessList whenever the selected group changes or new processes arrive.
 * Commands open modal dialogs or confirmation boxes. A change goes through HttpChannel only after
 * confirmation, and the local lists change only when the next push is handled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using GALRETRA.UI.Net;
using GALRETRA.UI.Framework;

namespace GALRETRA.UI.Controls
{
    public class UcGroupManagementVM : BaseViewModel
    {
        /// <summary>
        /// InitCommand runs first so that the commands and the two process type filters exist
        /// before any DataCoach subscription is registered.
        /// </summary>
        public UcGroupManagementVM()
        {
            InitCommand();
            InitProperty();
        }


        public RelayCommand SwitchMainCommand { get; set; }
        public RelayCommand SwitchSlaveCommand { get; set; }
        public RelayCommand AddGroupCommand { get; set; }
        public RelayCommand AddProcessCommand { get; set; }
        public RelayCommand DelGroupCommand { get; set; }
        public RelayCommand DelProcessCommand { get; set; }


        /// <summary>
        /// A plain list that is cleared and refilled in place without change notification; the same
        /// instance is handed to the process dialog.
        /// </summary>
        public List<SysDesk> SysDeskList { get; set; } = new List<SysDesk>();
        /// <summary>
        /// Holds every process of every group; SysTradeProcessCollection is always derived from it
        /// and never edited directly.
        /// </summary>
        private readonly List<SysTradeProcess> allSysProcessList = new List<SysTradeProcess>();
        /// <summary>
        /// 可输出的默认进程
        /// </summary>
        private IEnumerable<ProcessType> outBindProcessList;
        /// <summary>
        /// 可绑定柜台的进程类型集合
        /// </summary>
        private IEnumerable<ProcessType> deskProcessList;

        private SysTradeGroup selectedSysTradeGroup;
        public SysTradeGroup SelectedSysTradeGroup
        {
            get { return selectedSysTradeGroup; }
            set
            {
                selectedSysTradeGroup = value;
                RaisePropertyChanged(() => SelectedSysTradeGroup);
                // The process view is rebuilt after the change is raised, so choosing another
                // group immediately swaps the visible processes.
                SetProcessManagerCollection();
            }
        }


        private SysTradeProcess selectedSysTradeProcess;
        public SysTradeProcess SelectedSysTradeProcess
        {
            get { return selectedSysTradeProcess; }
            set
            {
                selectedSysTradeProcess = value;
                RaisePropertyChanged(() => SelectedSysTradeProcess);
            }
        }


        /// <summary>
        /// The instance is kept and refilled in place by OnSysTradeGroupList, so bindings to it
        /// survive each refresh.
        /// </summary>
        private DispatcherObservableCollection<SysTradeGroup> sysTradeGroupCollection = new DispatcherObservableCollection<SysTradeGroup>();
        public DispatcherObservableCollection<SysTradeGroup> SysTradeGroupCollection
        {
            get { return sysTradeGroupCollection; }
            set
            {
                sysTradeGroupCollection = value;
                RaisePropertyChanged(() => SysTradeGroupCollection);
            }
        }


        /// <summary>
        /// Replaced wholesale by SetProcessManagerCollection and null while no group is selected.
        /// </summary>
        private DispatcherObservableCollection<SysTradeProcess> sysTradeProcessCollection = new DispatcherObservableCollection<SysTradeProcess>();
        public DispatcherObservableCollection<SysTradeProcess> SysTradeProcessCollection
        {
            get { return sysTradeProcessCollection; }
            set
            {
                sysTradeProcessCollection = value;
                RaisePropertyChanged(() => SysTradeProcessCollection);
            }
        }



        public RelayCommand UpDateGroupCommand { get; set; }
        public RelayCommand UpDateProcessCommand { get; set; }


        /// <summary>
        /// 命令
        /// </summary>
        private void InitCommand()
        {

            // The two switch commands are mutually exclusive: with a group selected, exactly one
            // is enabled, depending on its current SwitchSlave flag.
            SwitchMainCommand = new RelayCommand(() => DoSwitchMainCommand(), () =>( SelectedSysTradeGroup != null && SelectedSysTradeGroup.SwitchSlave));
            SwitchSlaveCommand = new RelayCommand(() => DoSwitchSlaveCommand(), () => (SelectedSysTradeGroup != null && !SelectedSysTradeGroup.SwitchSlave));
            // Both filters are deferred LINQ queries, so each Any call in the add and update
            // handlers re-runs the Where over the enum values.
            outBindProcessList = this.Enums<ProcessType>().Where(i => i == ProcessType.RiskAdmin || i == ProcessType.StrategyTrade || i == ProcessType.TradeServer);//可外部绑定的进程类型集合
            deskProcessList = this.Enums<ProcessType>().Where(i => i == ProcessType.Connectivity);//可绑定柜台的进程类型集合
            // Has no CanExecute, so adding a group is always possible; the dialog edits a fresh,
            // empty SysTradeGroup.
            AddGroupCommand = new RelayCommand(() => OnAddGroup(new SysTradeGroup()));
            DelGroupCommand = new RelayCommand(() => OnDelGroup(SelectedSysTradeGroup), () => SelectedSysTradeGroup != null);
            // The dialog receives the DeepCloneJson result rather than the selected instance, and
            // the change reaches the list only through the server and OnSysTradeGroupList.
            UpDateGroupCommand = new RelayCommand(() => OnUpDateGroup(SelectedSysTradeGroup.DeepCloneJson()), () => SelectedSysTradeGroup != null);
            AddProcessCommand = new RelayCommand(() => OnAddProcess(new SysTradeProcess()), () => SelectedSysTradeGroup != null);
            DelProcessCommand = new RelayCommand(() => OnDelProcess(SelectedSysTradeProcess), () => SelectedSysTradeProcess != null);
            UpDateProcessCommand = new RelayCommand(() => OnUpDateProcess(SelectedSysTradeProcess.DeepCloneJson()), () => SelectedSysTradeProcess != null);
        }

        private void InitProperty()
        {
            // Each handler may be raised off the UI thread, so every one marshals its work through
            // DispatcherHelper.
            DataCoach.Instance.SubEvent<SysDesk>(OnSysDeskList);
            DataCoach.Instance.SubEvent<SysTradeGroup>(OnSysTradeGroupList);
            DataCoach.Instance.SubEvent<SysTradeProcess>(OnSysTradeProcessList);
        }

        /// <summary>
        /// 添加系统进程组
        /// </summary>
        /// <param name="sysTradeGroup"></param>
        private void OnAddGroup(SysTradeGroup sysTradeGroup)
        {
            // If the dialog is cancelled, the new group is dropped and nothing is sent.
            if (WinAddSysTradeGroup.Show(sysTradeGroup, SysTradeGroupCollection, EditorType.Add))
                HttpChannel.AddSysTradeGroup(sysTradeGroup);
        }

        /// <summary>
        /// 增加系统进程
        /// </summary>
        /// <param name="sysTradeProcess"></param>
        private void OnAddProcess(SysTradeProcess sysTradeProcess)
        {
            // The process is linked to the current group before the dialog opens; the command's
            // CanExecute guarantees that a group is selected.
            sysTradeProcess.SysTradeGroup = SelectedSysTradeGroup;
            if (WinAddSysTradeProcess.Show(sysTradeProcess, SysDeskList, allSysProcessList, EditorType.Add))
            {
                // After the dialog, settings that do not apply to this process type are stripped.
                // For example, a Connectivity process with one OuterBind entry raises a toast and
                // has OuterBind set to null, and it is still uploaded.
                if (!outBindProcessList.Any(i => i == sysTradeProcess.ProcessType))
                {
                    if (sysTradeProcess.OuterBind.Count > 0)
                    {
                        Toast.Show($"[{sysTradeProcess.ProcessType}]无需设置[外部绑定信息]");
                        sysTradeProcess.OuterBind = null;
                    }
                    if (sysTradeProcess.SubOuterBind.Count > 0)
                    {
                        Toast.Show($"[{sysTradeProcess.ProcessType}]无需设置[备份外部绑定]");
                        sysTradeProcess.SubOuterBind = null;
                    }
                }
                // Only process types in deskProcessList (Connectivity) keep a linked desk; for any
                // other type with a nonzero DeskID, a toast is shown and SysDesk is set to null.
                if (!deskProcessList.Any(i => i == sysTradeProcess.ProcessType) && sysTradeProcess.DeskID != 0)
                {
                    Toast.Show($"[{sysTradeProcess.ProcessType}]无需设置[关联柜台]");
                    sysTradeProcess.SysDesk = null;
                }
                HttpChannel.AddSysTradeProcess(sysTradeProcess);
            }
        }

        /// <summary>
        /// 删除进程组
        /// </summary>
        /// <param name="sysTradeGroup"></param>
        private void OnDelGroup(SysTradeGroup sysTradeGroup)
        {
            if (sysTradeGroup == null) return;
            // SysTradeProcessCollection holds only the selected group's processes, and the group
            // passed here is the selected one, so any process in it blocks deletion.
            if (!SysTradeProcessCollection.Any(i => i.GroupID == sysTradeGroup.GroupID))
            {
                if (MessageBoxEx.Show($"是否删除[{sysTradeGroup.GroupName}]?", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
                    HttpChannel.DeleteSysTradeGroup(sysTradeGroup);
            }
            else
                Toast.Show("此进程组中有子进程,不能删除");
        }

        /// <summary>
        /// 删除系统进程
        /// </summary>
        /// <param name="sysTradeProcess"></param>
        private void OnDelProcess(SysTradeProcess sysTradeProcess)
        {
            if (sysTradeProcess == null) return;
            if (MessageBoxEx.Show($"是否删除[{sysTradeProcess.ProcessName}]?", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
                HttpChannel.DeleteSysTradeProcess(sysTradeProcess);
        }

        /// <summary>
        ///     柜台列表
        /// </summary>
        /// <param name="obj"></param>
        private void OnSysDeskList(List<SysDesk> obj)
        {
            // The refill runs on the UI thread, and the list is ordered by DeskID for the dialog's
            // desk choices.
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                SysDeskList.Clear();
                SysDeskList.AddRange(obj.OrderBy(i => i.DeskID));
            });
        }

        /// <summary>
        /// 进程组列表更新
        /// </summary>
        /// <param name="obj"></param>
        private void OnSysTradeGroupList(List<SysTradeGroup> obj)
        {
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                // The collection is cleared and refilled sorted by GroupID; the instance itself is
                // not replaced.
                SysTradeGroupCollection.Clear();
                SysTradeGroupCollection.AddRange(obj.OrderBy(i => i.GroupID));
            });
        }


        /// <summary>
        /// 进程列表
        /// </summary>
        /// <param name="obj"></param>
        private void OnSysTradeProcessList(List<SysTradeProcess> obj)
        {
            // Each process is linked to its desk and group by matching IDs against the lists as
            // they stand at that moment; if nothing matches, the link is left at FirstOrDefault's
            // default. The links are therefore only complete if the desk and group pushes were
            // applied before this one. The selected group's view is rebuilt afterwards.
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                allSysProcessList.Clear();
                foreach (var item in obj)
                {
                    item.SysDesk = SysDeskList.FirstOrDefault(i => i.DeskID == item.DeskID);
                    item.SysTradeGroup = SysTradeGroupCollection.FirstOrDefault(i => i.GroupID == item.GroupID);
                    allSysProcessList.Add(item);
                }
                SetProcessManagerCollection();
            });
        }

        /// <summary>
        /// Modify mode makes the dialog leave this group's own code out of its duplicate check.
        /// </summary>
        private void OnUpDateGroup(SysTradeGroup sysTradeGroup)
        {
            if (sysTradeGroup == null) return;
            if (WinAddSysTradeGroup.Show(sysTradeGroup, SysTradeGroupCollection, EditorType.Modify))
                HttpChannel.UploadSysTradeGroup(sysTradeGroup);
        }

        private void OnUpDateProcess(SysTradeProcess sysTradeProcess)
        {
            if (sysTradeProcess == null) return;
            // The links on the DeepCloneJson result are re-resolved by ID, so the dialog works
            // with the very instances held in SysDeskList and SysTradeGroupCollection.
            sysTradeProcess.SysDesk = SysDeskList.FirstOrDefault(i => i.DeskID == sysTradeProcess.DeskID);
            sysTradeProcess.SysTradeGroup = SysTradeGroupCollection.FirstOrDefault(i => i.GroupID == sysTradeProcess.GroupID);
            if (WinAddSysTradeProcess.Show(sysTradeProcess, SysDeskList, allSysProcessList, EditorType.Modify))
            {
                // The same stripping of inapplicable bind and desk settings as in OnAddProcess
                // runs before the update is sent.
                if (!outBindProcessList.Any(i => i == sysTradeProcess.ProcessType))
                {
                    if (sysTradeProcess.OuterBind.Count > 0)
                    {
                        Toast.Show($"[{sysTradeProcess.ProcessType}]无需设置[外部绑定信息]");
                        sysTradeProcess.OuterBind = null;
                    }
                    if (sysTradeProcess.SubOuterBind.Count > 0)
                    {
                        Toast.Show($"[{sysTradeProcess.ProcessType}]无需设置[备份外部绑定]");
                        sysTradeProcess.SubOuterBind = null;
                    }
                }
                if (!deskProcessList.Any(i => i == sysTradeProcess.ProcessType) && sysTradeProcess.DeskID != 0)
                {
                    Toast.Show($"[{sysTradeProcess.ProcessType}]无需设置[关联柜台]");
                    sysTradeProcess.SysDesk = null;
                }
                HttpChannel.UploadSysTradeProcess(sysTradeProcess);
            }
        }

        /// <summary>
        /// Each call builds a new collection and assigns it through the property setter, so bound
        /// views get a PropertyChanged for the whole collection rather than item-level changes. For
        /// example, when group 3 is selected, only processes with GroupID 3 are shown, ordered by
        /// ProcessID.
        /// </summary>
        private void SetProcessManagerCollection()
        {
            // Filters the processes for the selected group, ordered by ProcessID. With no group
            // selected the list becomes null; with no processes loaded it becomes empty.
            if (SelectedSysTradeGroup != null) SysTradeProcessCollection = allSysProcessList.Where(i => i.GroupID == SelectedSysTradeGroup.GroupID).OrderBy(i => i.ProcessID).ToDispatcherObservableCollection();
            if (SelectedSysTradeGroup == null) SysTradeProcessCollection = null;
        }


        /// <summary>
        /// 切换为主机
        /// </summary>
        private void DoSwitchMainCommand()
        {
            // CanExecute allows this only while the group is a slave. After confirmation, the
            // selected group instance itself is marked as master, stamped with the local time and
            // uploaded.
            if (MessageBoxEx.Show($"是否切换为主机?", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
            {
                SelectedSysTradeGroup.SwitchSlave = false;
                SelectedSysTradeGroup.SwitchTime = DateTime.Now;
                HttpChannel.UploadSysTradeGroup(SelectedSysTradeGroup);
            }
        }
        /// <summary>
        /// This is the mirror of DoSwitchMainCommand: it is enabled only while the group is master,
        /// and after confirmation it sets SwitchSlave to true and stamps SwitchTime before
        /// uploading.
        /// </summary>
        private void DoSwitchSlaveCommand()
        {
            if (MessageBoxEx.Show($"是否切换为备机?", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
            {
                SelectedSysTradeGroup.SwitchSlave = true;
                SelectedSysTradeGroup.SwitchTime = DateTime.Now;
                HttpChannel.UploadSysTradeGroup(SelectedSysTradeGroup);
            }
        }
    }
}
