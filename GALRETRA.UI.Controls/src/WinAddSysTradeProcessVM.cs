/*
 * Backs a dialog for adding or modifying a trade process. It covers the process's code and name,
 * two lists of outer bindings keyed by BindType, and the other processes it depends on. The
 * constructor derives the codes used for the duplicate check and wraps every given process in a
 * selectable item. InitProperty then filters those items by group, leaves out the process itself
 * when modifying, and ticks the ones already in DependModules. The binding commands edit the
 * process's lists directly, while OK copies the ticks back into DependModules, validates, and
 * closes the dialog with a true result.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System.Collections.Generic;
using System.Linq;

namespace GALRETRA.UI.Controls
{
    public class WinAddSysTradeProcessVM : BaseViewModel
    {
        private string _selectedText = string.Empty;
        private OuterBindInfo selectedOuterBind;
        private OuterBindInfo selectedSubOuterBind;
        private SysDesk selectedSysDesk;
        private SysTradeProcess selfProcess;
        private string subUrl;
        private string url;

        public WinAddSysTradeProcessVM(SysTradeProcess sysTradeProcess, List<SysDesk> sysDesks, List<SysTradeProcess> sysTradeProcessList, EditorType editorType)
        {
            SysTradeProcess = sysTradeProcess;
            EditorType = editorType;
            SysDeskList = sysDesks;

            // With a null list, ProcessCodeList and AllSysTradeProcessList stay empty, so OK skips
            // the duplicate check and no dependencies are offered. For codes A, B and C while
            // editing B, ProcessCodeList holds A and C: keeping B passes the check in DoOK, but
            // changing to A fails.
            if (sysTradeProcessList != null)
            {
                // 禁止添加自己为依赖
                ProcessCodeList = sysTradeProcessList.Where(i => i.ProcessCode != sysTradeProcess.ProcessCode).Select(i => i.ProcessCode).ToList();

                // 所有可用于被过程管理代理器依赖的代理器列表
                AllSysTradeProcessList = sysTradeProcessList.ConvertAll(i => new SelectorItem<SysTradeProcess>
                {
                    Content = i,
                    IsSelected = false
                });
            }

            // InitProperty reads AllSysTradeProcessList, EditorType and SysTradeProcess, so it
            // must run after the assignments above.
            InitCommand();
            InitProperty();
        }

        public List<SelectorItem<SysTradeProcess>> AllSysTradeProcessList { get; set; } = new List<SelectorItem<SysTradeProcess>>();

        public List<BindType> BindTypeList { get; set; } = new List<BindType>();

        public RelayCommand<System.Windows.Window> CancelCommand { get; set; }

        public RelayCommand DeleteCommand { get; set; }

        public EditorType EditorType { get; set; }

        /// <summary>
        /// Starts true through _isEnableCode, and InitProperty sets it false in Modify mode.
        /// </summary>
        public bool IsEnableCode
        {
            get { return _isEnableCode; }
            set { this.Set(() => IsEnableCode, ref _isEnableCode, value); }
        }

        public RelayCommand<System.Windows.Window> OKCommand { get; set; }

        public List<string> ProcessCodeList { get; set; } = new List<string>();

        public List<ProcessType> ProcessTypeList { get; set; } = new List<ProcessType>();

        public RelayCommand SaveCommand { get; set; }

        public BindType SelectedBindType { get; set; }

        public OuterBindInfo SelectedOuterBind
        {
            get { return selectedOuterBind; }
            set
            {
                selectedOuterBind = value;
                RaisePropertyChanged(() => SelectedOuterBind);
            }
        }

        public ProcessType SelectedProcessType { get; set; }

        public BindType SelectedSubBindType { get; set; }

        public OuterBindInfo SelectedSubOuterBind
        {
            get { return selectedSubOuterBind; }
            set { Set(() => SelectedSubOuterBind, ref selectedSubOuterBind, value); }
        }

        public SysDesk SelectedSysDesk
        {
            get { return selectedSysDesk; }
            set
            {
                selectedSysDesk = value;
                RaisePropertyChanged(() => SelectedSysDesk);
            }
        }

        public string SelectedText
        {
            get => _selectedText;
            set
            {
                if (_selectedText == value)
                    return;
                _selectedText = value;
                RaisePropertyChanged(() => SelectedText);
            }
        }

        public List<BindType> SubBindTypeList { get; set; } = new List<BindType>();

        public RelayCommand SubDeleteCommand { get; set; }

        public RelayCommand SubSaveCommand { get; set; }

        public string SubUrl
        {
            get { return subUrl; }
            set { Set(() => SubUrl, ref subUrl, value); }
        }

        /// <summary>
        /// Holds only the processes offered as dependencies. Its items are the same SelectorItem
        /// objects as in AllSysTradeProcessList, so ticking one shows in both.
        /// </summary>
        public List<SelectorItem<SysTradeProcess>> SysTradeProcessList { get; set; } = new List<SelectorItem<SysTradeProcess>>();

        public List<SysDesk> SysDeskList { get; set; } = new List<SysDesk>();

        public SysTradeProcess SysTradeProcess
        {
            get { return selfProcess; }
            set
            {
                selfProcess = value;
                RaisePropertyChanged(() => SysTradeProcess);
            }
        }

        public string Url
        {
            get { return url; }
            set
            {
                url = value;
                RaisePropertyChanged(() => Url);
            }
        }

        private void DoCancel(System.Windows.Window win)
        {
            win.DialogResult = false;
        }

        private void DoDelete()
        {
            // Removes the selected binding object itself. The command is disabled while nothing is
            // selected.
            SysTradeProcess.OuterBind.Remove(SelectedOuterBind);
        }

        private void DoSubDelete()
        {
            SysTradeProcess.SubOuterBind.Remove(SelectedSubOuterBind);
        }

        private void DoOK(System.Windows.Window win)
        {
            // ViewToModel runs before the checks, so DependModules is rewritten even when a check
            // fails and the dialog stays open.
            ViewToModel();

            if (string.IsNullOrWhiteSpace(SysTradeProcess.ProcessCode))
            {
                Toast.Show("[进程代码]不能为空");
                return;
            }

            // ProcessCodeList leaves out the code the process had when the dialog opened, so only
            // a clash with another process is rejected.
            if (ProcessCodeList.Any(i => i == SysTradeProcess.ProcessCode))
            {
                Toast.Show("[进程代码]不能重复");
                return;
            }

            if (string.IsNullOrWhiteSpace(SysTradeProcess.ProcessName))
            {
                Toast.Show("[进程名称]不能为空");
                return;
            }

            win.DialogResult = true;
        }

        private void DoSave()
        {
            var info = new OuterBindInfo
            {
                Type = SelectedBindType,
                Url = Url
            };

            // This is an upsert by BindType. If OuterBind holds {X, "a"} and X is chosen with Url
            // "b", that entry's Url becomes "b", while choosing Y appends a new entry. This method
            // never adds a second entry for a type already present.
            if (SysTradeProcess.OuterBind.Any(a => a.Type == info.Type))
            {
                var item = SysTradeProcess.OuterBind.FirstOrDefault(a => a.Type == info.Type);
                item.Type = SelectedBindType;
                item.Url = Url;
            }
            else
            {
                SysTradeProcess.OuterBind.Add(info);
            }
        }

        private void DoSubSave()
        {
            var info = new OuterBindInfo
            {
                Type = SelectedSubBindType,
                Url = SubUrl
            };

            // Applies the same upsert as DoSave to SubOuterBind, using the sub selections.
            if (SysTradeProcess.SubOuterBind.Any(a => a.Type == info.Type))
            {
                var item = SysTradeProcess.SubOuterBind.FirstOrDefault(a => a.Type == info.Type);
                item.Type = SelectedSubBindType;
                item.Url = SubUrl;
            }
            else
            {
                SysTradeProcess.SubOuterBind.Add(info);
            }
        }

        private void InitCommand()
        {
            SaveCommand = new RelayCommand(DoSave);
            DeleteCommand = new RelayCommand(DoDelete, () => SelectedOuterBind != null);
            OKCommand = new RelayCommand<System.Windows.Window>(DoOK);
            CancelCommand = new RelayCommand<System.Windows.Window>(DoCancel);
            SubSaveCommand = new RelayCommand(DoSubSave);
            SubDeleteCommand = new RelayCommand(DoSubDelete, () => SelectedSubOuterBind != null);
        }

        private bool _isEnableCode = true;

        private void InitProperty()
        {
            // Both properties refer to one list holding every BindType value, and each selection
            // defaults to the first value.
            BindTypeList = SubBindTypeList = this.Enums<BindType>().ToList();

            if (BindTypeList.Count > 0)
            {
                SelectedBindType = BindTypeList[0];
            }

            if (SubBindTypeList.Count > 0)
            {
                SelectedSubBindType = SubBindTypeList[0];
            }

            if (EditorType == EditorType.Add)
            {
                foreach (var i in AllSysTradeProcessList)
                {
                    // Offers processes whose GroupID is -1 or matches this process's group. For
                    // example, with this process in group 2, processes in groups -1 and 2 are
                    // listed and those in group 3 are not.
                    if (i.Content.GroupID == -1 || i.Content.GroupID == SysTradeProcess.SysTradeGroup.GroupID)
                    {
                        SysTradeProcessList.Add(i);
                    }
                }
                // OrderBy builds a new list of the same items, ordered by ProcessID.
                SysTradeProcessList = SysTradeProcessList.OrderBy(i => i.Content.ProcessID).ToList();
            }
            else if (EditorType == EditorType.Modify)
            {
                // Turns IsEnableCode off when modifying.
                IsEnableCode = false;
                foreach (var i in AllSysTradeProcessList)
                {
                    if (i.Content.GroupID == -1 || i.Content.GroupID == SysTradeProcess.SysTradeGroup.GroupID)
                    {
                        // 如果是自己则不添加
                        if (SysTradeProcess != null && i.Content.ProcessID != SysTradeProcess.ProcessID)
                        {
                            SysTradeProcessList.Add(i);
                        }
                    }
                }
                SysTradeProcessList = SysTradeProcessList.OrderBy(i => i.Content.ProcessID).ToList();
            }

            //通讯模块判断是否已经被依赖过

            foreach (var item in SysTradeProcess.DependModules)
            {
                // Ticks each offered process whose ID is in DependModules, and skips IDs with no
                // offered process. With DependModules 4 and 9 but only 4 offered, just 4 is
                // ticked.
                if (SysTradeProcessList.Any(i => i.Content.ProcessID == item))
                {
                    SysTradeProcessList.FirstOrDefault(i => i.Content.ProcessID == item).IsSelected = true;
                }
            }

            // Defaults to the first ProcessType value whatever SysTradeProcess holds.
            ProcessTypeList = this.Enums<ProcessType>().ToList();

            if (ProcessTypeList.Count > 0)
            {
                SelectedProcessType = ProcessTypeList[0];
            }
        }

        /// <summary>
        /// Rebuilds DependModules from the ticks alone, so a dependency on a process not in
        /// SysTradeProcessList is dropped. For example, DependModules 4 and 9 with only 4 offered
        /// and ticked becomes just 4.
        /// </summary>
        private void ViewToModel()
        {
            //依赖的模块列表
            SysTradeProcess.DependModules.Clear();
            SysTradeProcessList.ForEach(i =>
            {
                if (i.IsSelected)
                {
                    SysTradeProcess.DependModules.Add(i.Content.ProcessID);
                }
            });
        }
    }
}
