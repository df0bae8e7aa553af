/*
 * View model behind the user editor dialog. It wraps the SysUser it was given, offers only roles
 * of type SysAdmin or Admin, and lets the user add or remove SiteInfo rows. Save closes the dialog
 * with a true result only after a chain of checks passes, and cancel closes it with false.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace GALRETRA.UI.Controls
{
    public class WinAddSysUserVM : BaseViewModel
    {
        private bool isAdd;

        private SysUser sysUser;

        public WinAddSysUserVM(SysUser sysUser, List<SysRole> sysRoleList, EditorType editorType)
        {
            // IsAdd is derived from the editor type; any type other than Add counts as editing.
            IsAdd = editorType == EditorType.Add;
            SysUser = sysUser;
            // Only the system users' roles (SysAdmin and Admin) are offered here.
            SysRoleList = sysRoleList.Where(i => i.RoleType == UserType.SysAdmin || i.RoleType == UserType.Admin).ToList();
            CertificatesTypeList = this.Enums<CertificatesType>();
            InitCommand();
        }

        public RelayCommand AddSiteCommand { get; set; }

        public RelayCommand<Window> CancelCommand { get; set; }

        public IEnumerable<CertificatesType> CertificatesTypeList { get; set; }

        public RelayCommand<SiteInfo> DeleteSiteCommand { get; set; }

        public bool IsAdd
        {
            get
            {
                return this.isAdd;
            }

            set
            {
                Set(() => IsAdd, ref this.isAdd, value);
            }
        }

        public RelayCommand<Window> SaveCommand { get; set; }

        public List<SysRole> SysRoleList { get; set; }

        public SysUser SysUser
        {
            get
            {
                return this.sysUser;
            }

            set
            {
                Set(() => SysUser, ref this.sysUser, value);
            }
        }

        private void DoCancel(Window obj)
        {
            obj.DialogResult = false;
        }

        private void DoDeleteSite(SiteInfo siteInfo)
        {
            // The site is removed only after a Yes in the confirmation box naming its site name,
            // IP and Mac.
            if (MessageBoxEx.Show("是否要删除[" + siteInfo.SiteName + "]  IP:[" + siteInfo.Ip + "]  Mac:[" + siteInfo.Mac + "]?", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
            {
                SysUser.SiteInfos.Remove(siteInfo);
            }
        }

        private void DoSave(Window obj)
        {
            // Checks run in order and stop at the first failure, which shows a toast and leaves
            // the dialog open with no result set.
            if (SysUser.SysRole == null)
            {
                Toast.Show("请填写[用户ID]");
                return;
            }

            if (SysUser.Password != SysUser.PasswordAgain)
            {
                Toast.Show("两次[密码]输入不一致");
                return;
            }

            // Each of Ip, Mac and Disk is checked across every site against
            // string.IsNullOrWhiteSpace; a site added but left blank fails here.
            if (SysUser.SiteInfos.Select(i => i.Ip).Contains(string.IsNullOrWhiteSpace))
            {
                Toast.Show("请修改[终端信息],因为有未填写的[终端IP]");
                return;
            }

            if (SysUser.SiteInfos.Select(i => i.Mac).Contains(string.IsNullOrWhiteSpace))
            {
                Toast.Show("请修改[终端信息],因为有未填写的[终端Mac]");
                return;
            }

            if (SysUser.SiteInfos.Select(i => i.Disk).Contains(string.IsNullOrWhiteSpace))
            {
                Toast.Show("请修改[终端信息],因为有未填写的[终端序列号]");
                return;
            }
            // Mac values must be unique under plain string equality: sites with Macs "AA" and "AA"
            // give a distinct count of 1 against 2 and are rejected, while "AA" and "aa" pass.
            var macList = SysUser.SiteInfos.Select(i => i.Mac).ToList();
            if (macList.Distinct().Count() != macList.Count())
            {
                Toast.Show("请修改[终端信息],因为有重复的[终端MAC]");
                return;
            }
            // Setting DialogResult closes the modal window and becomes the value that
            // WinAddSysUser.Show returns.
            obj.DialogResult = true;
        }

        private void InitCommand()
        {
            SaveCommand = new RelayCommand<Window>(DoSave);
            CancelCommand = new RelayCommand<Window>(DoCancel);
            AddSiteCommand = new RelayCommand(() =>
            {
                // New sites start empty, so DoSave rejects them until Ip, Mac and Disk are filled
                // in.
                SysUser.SiteInfos.Add(new SiteInfo());
            }
                 );
            DeleteSiteCommand = new RelayCommand<SiteInfo>(DoDeleteSite);
        }
    }
}
