/*
 * A modal dialog for adding or editing a trade process group reports, through its DialogResult,
 * whether the user saved; the title prefix comes from the editor type's description.
 */
using System.Windows;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// WinAddSysTradeGroup.xaml 的交互逻辑
    /// </summary>
    public partial class WinAddSysTradeGroup
    {
        public WinAddSysTradeGroup(SysTradeGroup sysTradeGroup, DispatcherObservableCollection<SysTradeGroup> sysTradeGroupCollection, EditorType editorType)
        {
            InitializeComponent();
            DataContext = new WinAddSysTradeGroupVM(sysTradeGroup, sysTradeGroupCollection);
            this.Title = $"{editorType.GetDescription()}进程组";
        }

        /// <summary>
        /// ShowDialog blocks until the window closes. Closing it any way other than a successful
        /// save leaves DialogResult false or null, so the method then returns false.
        /// </summary>
        public static bool Show(SysTradeGroup sysTradeGroup, DispatcherObservableCollection<SysTradeGroup> SysTradeGroupCollection, EditorType editorType)
        {
            var win = new WinAddSysTradeGroup(sysTradeGroup, SysTradeGroupCollection, editorType);
            win.ShowDialog();
            return win.DialogResult == true;

        }
    }
}
