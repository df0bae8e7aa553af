/*
 * Shows a modal dialog for adding or modifying a system role and reports whether the user saved.
 * The title is built from the editor type's description. The view model exposes the passed role
 * object itself rather than a copy. Save checks the name and role type before closing with a true
 * result, and Cancel closes with false.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System.Collections.Generic;
using System.Linq;

namespace GALRETRA.UI.Controls
{
    public partial class WinAddSysRole : WindowBase
    {
        private readonly WinAddSysRoleVM vm;

        public WinAddSysRole(SysRole sysRole, EditorType editorType)
        {
            InitializeComponent();
            Title = editorType.GetDescription() + "系统角色";
            vm = new WinAddSysRoleVM(sysRole);
            DataContext = vm;
        }

        public static bool Show(SysRole sysRole, EditorType editorType)
        {
            var win = new WinAddSysRole(sysRole, editorType);
            win.ShowDialog();
            // Any result other than true, including null, counts as not saved.
            return win.DialogResult == true;
        }
    }

    public class WinAddSysRoleVM : BaseViewModel
    {
        private SysRole sysRole;

        public WinAddSysRoleVM(SysRole sysRole)
        {
            SysRole = sysRole;
            SaveCommand = new RelayCommand<System.Windows.Window>(DoSaveCommand);
            CancelCommand = new RelayCommand<System.Windows.Window>(DoCancelCommand);
            // Only UserType values whose underlying value is below InstructionManager are offered.
            RoleTypeList = this.Enums<UserType>().Where(i => i < UserType.InstructionManager).ToList();
        }

        public RelayCommand<System.Windows.Window> CancelCommand { get; set; }

        public RelayCommand<System.Windows.Window> SaveCommand { get; set; }

        public SysRole SysRole
        {
            get => sysRole;
            set => Set(() => SysRole, ref sysRole, value);
        }

        public List<UserType> RoleTypeList { get; set; } = new List<UserType>();

        private void DoCancelCommand(System.Windows.Window obj)
        {
            obj.DialogResult = false;
        }

        private void DoSaveCommand(System.Windows.Window obj)
        {
            if (string.IsNullOrWhiteSpace(SysRole.RoleName))
            {
                Toast.Show("[角色名称]不能为空");
                return;
            }

            // A negative underlying value is treated as no role type chosen.
            if ((int)(SysRole.RoleType) < 0)
            {
                Toast.Show("[角色类型]不能为空");
                return;
            }

            // Setting DialogResult on the modal window closes it, and Show then returns true.
            obj.DialogResult = true;
        }
    }
}
