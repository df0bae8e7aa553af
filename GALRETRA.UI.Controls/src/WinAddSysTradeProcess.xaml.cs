/*
 * A modal dialog for adding or editing a trade process passes its view model the desk list, the
 * full process list and the editor type. The return value says whether the user saved.
 */
using System.Collections.Generic;
using System.Windows;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// WinAddSysTradeProcess.xaml 的交互逻辑
    /// </summary>
    public partial class WinAddSysTradeProcess
    {
        public WinAddSysTradeProcess(SysTradeProcess sysTradeProcess, List<SysDesk> sysDesks, List<SysTradeProcess> sysTradeProcessBindList, EditorType editorType)
        {
            InitializeComponent();
            this.Title = $"{editorType.GetDescription()}进程";
            DataContext = new WinAddSysTradeProcessVM(sysTradeProcess, sysDesks, sysTradeProcessBindList, editorType);
        }

        /// <summary>
        /// The value is true only when the dialog set DialogResult to true; in that case the caller
        /// then sends the edited process to the server.
        /// </summary>
        public static bool Show(SysTradeProcess sysTradeProcess, List<SysDesk> sysDeskList, List<SysTradeProcess> allSysProcessList, EditorType editorType)
        {
            var win = new WinAddSysTradeProcess(sysTradeProcess, sysDeskList, allSysProcessList, editorType);
            win.ShowDialog();
            return win.DialogResult == true;

        }
    }
}
