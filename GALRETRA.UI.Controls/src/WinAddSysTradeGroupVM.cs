/*
 * The dialog's save logic checks a group's code and name before closing the window. Save sets
 * DialogResult to true only once every check passes, and cancel sets it to false. Setting
 * DialogResult on a modal WPF window closes it and ends the blocking ShowDialog call.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    public class WinAddSysTradeGroupVM : BaseViewModel
    {
        public List<string> GroupCodeList { get; set; } = new List<string>();

        public WinAddSysTradeGroupVM(SysTradeGroup sysTradeGroup, DispatcherObservableCollection<SysTradeGroup> sysTradeGroupCollection)
        {
            SysTradeGroup = sysTradeGroup;
            if (sysTradeGroupCollection != null)
                GroupCodeList = sysTradeGroupCollection.Where(i => i.GroupCode != sysTradeGroup.GroupCode).Select(i => i.GroupCode).ToList();
            SaveCommand = new RelayCommand<Window>(DoSaveCommand);
            CancelCommand = new RelayCommand<Window>(DoCancelCommand);
        }

        public RelayCommand<Window> CancelCommand { get; set; }
        public RelayCommand<Window> SaveCommand { get; set; }

        private SysTradeGroup sysTradeGroup;
        public SysTradeGroup SysTradeGroup
        {
            get { return sysTradeGroup; }
            set { Set(() => SysTradeGroup, ref sysTradeGroup, value); }
        }
        private void DoCancelCommand(Window obj)
        {
            obj.DialogResult = false;
        }

        /// <summary>
        /// The checks run in order: empty code, duplicate code, then empty name. The first failure
        /// shows a toast and returns, which leaves the dialog open for correction.
        /// </summary>
        private void DoSaveCommand(Window obj)
        {
            if (string.IsNullOrWhiteSpace(SysTradeGroup.GroupCode))
            {
                Toast.Show("[进程组代码]不能为空");
                return;
            }
            if (GroupCodeList.Any(i => i == SysTradeGroup.GroupCode))
            {
                Toast.Show("[进程组代码]不能重复");
                return;
            }

            if (string.IsNullOrWhiteSpace(SysTradeGroup.GroupName))
            {
                Toast.Show("[进程组名称]不能为空");
                return;
            }

            obj.DialogResult = true;
        }
    }
}
