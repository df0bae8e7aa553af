/*
 * Modal dialog for adding or modifying a system user: the window is titled from the editor type's
 * description and bound to a WinAddSysUserVM, and Show blocks in ShowDialog and turns an unset
 * DialogResult into false, so only a save accepted by the view model returns true.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System.Collections.Generic;
using System.Windows;

namespace GALRETRA.UI.Controls
{
    public partial class WinAddSysUser : WindowBase
    {
        public readonly WinAddSysUserVM Vm;

        public WinAddSysUser(SysUser sysUser, List<SysRole> sysRoleList, EditorType editorType)
        {
            InitializeComponent();
            Title = editorType.GetDescription() + "系统用户";
            Vm = new WinAddSysUserVM(sysUser, sysRoleList, editorType);
            DataContext = Vm;
        }

        public static bool Show(SysUser sysUser, List<SysRole> sysRoleList, EditorType editorType)
        {
            WinAddSysUser win = new WinAddSysUser(sysUser, sysRoleList, editorType);
            win.ShowDialog();
            return win.DialogResult.GetValueOrDefault();
        }
    }
}
