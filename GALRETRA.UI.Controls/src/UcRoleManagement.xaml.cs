/*
 * Lists the system roles in a user control and drives the add, delete, edit and menu-permission
 * actions for them. The view model subscribes to SysRole lists through DataCoach, and each
 * received list replaces the collection's contents, sorted by RoleID. Each command opens a dialog
 * or confirmation for a role and, once the user accepts, sends the change through HttpChannel. The
 * view model itself changes the collection only when a new list arrives through that subscription.
 */
using System.Linq;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    public partial class UcRoleManagement : System.Windows.Controls.UserControl
    {
        private readonly UcRoleManagementVM vm;

        public UcRoleManagement()
        {
            InitializeComponent();
            vm = new UcRoleManagementVM();
            this.DataContext = vm;
        }
    }

    public class UcRoleManagementVM : BaseViewModel
    {
        private SysRole selectedSysRole;
        private DispatcherObservableCollection<SysRole> sysRoleCollection = new DispatcherObservableCollection<SysRole>();


        public UcRoleManagementVM()
        {
            InitProperty();
            InitCommand();
        }

        public RelayCommand AddRoleCommand { get; set; }

        public RelayCommand DelRoleCommand { get; set; }

        public DispatcherObservableCollection<SysRole> SysRoleCollection
        {
            get => sysRoleCollection;
            set
            {
                sysRoleCollection = value;
                RaisePropertyChanged(() => SysRoleCollection);
                // Replacing the whole collection also selects its first role.
                SelectedSysRole = SysRoleCollection[0];
            }
        }

        public SysRole SelectedSysRole
        {
            get => selectedSysRole;
            set
            {
                selectedSysRole = value;
                RaisePropertyChanged(() => SelectedSysRole);
            }
        }

        public RelayCommand UpDateRoleCommand { get; set; }

        public RelayCommand UserPermissionCommand { get; set; }

        private void InitCommand()
        {
            AddRoleCommand = new RelayCommand(() => OnAddRole(new SysRole()));

            // Delete, edit and permission commands can run only while a role is selected.
            DelRoleCommand = new RelayCommand(() => OnDelRole(SelectedSysRole), () => SelectedSysRole != null);

            // The dialog edits the object returned by DeepCloneJson rather than the selected
            // instance, and only that object is uploaded when the dialog is accepted.
            UpDateRoleCommand = new RelayCommand(() => OnUpDateRole(SelectedSysRole.DeepCloneJson()), () => SelectedSysRole != null);

            UserPermissionCommand = new RelayCommand(() => OnUserPermission(SelectedSysRole), () => SelectedSysRole != null);
        }

        private void InitProperty()
        {
            // Registers OnSysRoleList for SysRole lists. It runs from the constructor before
            // InitCommand creates the commands.
            DataCoach.Instance.SubEvent<SysRole>(OnSysRoleList);
        }

        private void OnSysRoleList(System.Collections.Generic.List<SysRole> obj)
        {
            // The clear-and-refill is run through the UI dispatcher. Clearing first makes each
            // received list replace the previous contents rather than merge with them, so roles
            // arriving as 3, 1, 2 are shown as 1, 2, 3.
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                SysRoleCollection.Clear();

                SysRoleCollection.AddRange(obj.OrderBy(i => i.RoleID));
            });
        }

        private void OnAddRole(SysRole sysRole)
        {
            // Show returns true only when the dialog was accepted, so a cancelled new role is
            // never sent.
            if (WinAddSysRole.Show(sysRole, EditorType.Add))
            {
                HttpChannel.AddSysRole(sysRole);
            }
        }

        private void OnDelRole(SysRole sysRole)
        {
            if (sysRole == null)
            {
                return;
            }

            // The prompt names the role, and only a Yes answer sends the delete request.
            if (MessageBoxEx.Show(string.Format("是否删除[{0}]?", sysRole.RoleName), System.Windows.MessageBoxButton.YesNo,
                System.Windows.MessageBoxImage.Asterisk) == System.Windows.MessageBoxResult.Yes)
            {
                HttpChannel.DeleteSysRole(sysRole);
            }
        }

        private void OnUpDateRole(SysRole sysRole)
        {
            if (sysRole == null)
            {
                return;
            }

            if (WinAddSysRole.Show(sysRole, EditorType.Modify))
            {
                HttpChannel.UploadSysRole(sysRole);
            }
        }

        private void OnUserPermission(SysRole sysRole)
        {
            if (sysRole == null)
            {
                return;
            }

            // Stored permissions are ints, cast to MenuItemType for the tree dialog. The same list
            // is read back after the dialog closes, so whatever it then holds is converted back
            // and uploaded. Unlike editing, this path changes the selected role's MenuPermissions
            // in place before the upload.
            var userPermissions = sysRole.MenuPermissions.ConvertAll(i => (Controls.Models.MenuItemType)i);
            var win = new WinUserPermissionTreeView(userPermissions);
            win.ShowDialog();

            if (win.DialogResult == true)
            {
                sysRole.MenuPermissions = userPermissions.ConvertAll(i => (int)i);
                HttpChannel.UploadSysRole(sysRole);
            }
        }
    }
}
