/*
 * View model behind the add or modify user dialog. It edits the CsrUser it receives in place and
 * holds the per-product permission rows. The IsTrade and IsApproval mode flags clear the row flags
 * that do not fit the chosen mode. Commands add and remove terminals and login time ranges on the
 * user. Save runs a chain of checks, stops at the first failure with a toast, then writes the
 * permission type and a product-to-permissions dictionary onto the user. Only after that does it
 * set DialogResult to true, which is what lets the caller send the user.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;

namespace GALRETRA.UI.Controls
{
    public class WinAddCsrUserVM : BaseViewModel
    {
        /// <summary>
        /// 是否 新增窗口控制
        /// </summary>
        bool isAdd = true;

        public bool IsAdd
        {
            get { return isAdd; }
            set { Set(() => IsAdd, ref isAdd, value); }
        }

        /// <summary>
        /// 机构账号
        /// </summary>
        private CsrUser csrUser;

        public CsrUser CsrUser
        {
            get { return csrUser; }
            set { Set(() => CsrUser, ref csrUser, value); }
        }

        /// <summary>
        /// 用户类型集合
        /// </summary>
        public List<UserType> UserTypeList { get; set; }

        /// <summary>
        /// 证件集合
        /// </summary>
        public List<CertificatesType> CertificatesTypeList { get; set; } = new List<CertificatesType>();

        /// <summary>
        /// 角色集合
        /// </summary>
        public List<SysRole> SysRoleList { get; set; } = new List<SysRole>();
        /// <summary>
        /// 是否为委托人
        /// </summary>
        public List<bool> BoolList { get; set; } = new List<bool>();
        /// <summary>
        /// Backing field for IsTrade; together with IsApproval it decides which product flags
        /// survive into the saved permissions.
        /// </summary>
        private bool isTrade;

        /// <summary>
        /// 记录登录时间范围
        /// </summary>
        TimeSpan startTime = new TimeSpan(0, 0, 0);
        /// <summary>
        /// The defaults cover a whole day, 00:00:00 to 23:59:59; OnSaveTime copies the current
        /// StartTime and EndTime into a new range.
        /// </summary>
        TimeSpan endTime = new TimeSpan(23, 59, 59);

        /// <summary>
        /// The currently selected login range, which OnDelTime removes from the user.
        /// </summary>
        LoginTimeRange loginTimeRange;
        public LoginTimeRange LoginTimeRange
        {
            get { return loginTimeRange; }
            set
            {
                loginTimeRange = value;
                RaisePropertyChanged(() => LoginTimeRange);
            }
        }
        //修改窗口时密码不显示
        Visibility passwordVisibility = Visibility.Visible;
        //修改窗口时密码不显示
        public Visibility PasswordVisibility
        {
            get { return passwordVisibility; }
            set { Set(() => PasswordVisibility, ref passwordVisibility, value); }
        }

        /// <summary>
        /// Filled from every OperationRole enum value at the end of the constructor.
        /// </summary>
        public List<OperationRole> OperationRoles { get; set; }
        /// <summary>
        /// 是否为交易员
        /// </summary>
        public bool IsTrade
        {
            get { return isTrade; }
            set
            {
                Set(() => IsTrade, ref isTrade, value);
                // Only turning the flag on clears approval flags on every row; turning it off
                // leaves the rows as they are.
                if (value)
                {
                    ProductPermissionCollection.ForEach(i => i.IsApprovalPer = false);
                }
            }
        }
        private bool isApproval;
        public bool IsApproval
        {
            get { return isApproval; }
            set
            {
                Set(() => IsApproval, ref isApproval, value);
                if (value)
                {
                    // Turning approval mode on clears both the query and trade flags on every row.
                    ProductPermissionCollection.ForEach(i => i.IsQueryPer = false);
                    ProductPermissionCollection.ForEach(i => i.IsTradePer = false);
                }
            }
        }
        /// <summary>
        /// 交易品种权限
        /// </summary>
        private DispatcherObservableCollection<ProductPermission> productPermissionCollection = new DispatcherObservableCollection<ProductPermission>();

        public DispatcherObservableCollection<ProductPermission> ProductPermissionCollection
        {
            get { return productPermissionCollection; }
            set
            {
                productPermissionCollection = value;
                RaisePropertyChanged(() => ProductPermissionCollection);
            }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="csrUser">账户</param>
        /// <param name="productPermissionList">权限集合</param>
        /// <param name="editorType">窗体类型,增加,修改</param>
        /// <param name="sysRoleList">角色集合</param>
        public WinAddCsrUserVM(CsrUser csrUser, List<ProductPermission> productPermissionList, EditorType editorType, List<SysRole> sysRoleList)
        {
            // The two choices, false and true, offered for the yes/no field.
            BoolList = new List<bool> { false, true };
            // Modify hides the password and marks the window as not-add; Add shows it. Any other
            // editor type hits neither branch and keeps the defaults.
            if (editorType == EditorType.Modify)
            {
                PasswordVisibility = Visibility.Collapsed;
                IsAdd = false;
            }
            if (editorType == EditorType.Add)
            {
                PasswordVisibility = Visibility.Visible;
                // A new user always starts with this fixed default password, whatever the passed
                // object held.
                csrUser.Password = "123456";
            }
            // Copying the password into PasswordAgain makes the match check in DoSaveWindow pass
            // unless the user edits only one of them.
            csrUser.PasswordAgain = csrUser.Password;
            CsrUser = csrUser;
            // The rows must be loaded before IsTrade and IsApproval are set below. Their setters
            // clear flags on these rows, so a Trade user loses any loaded approval flags right
            // here.
            ProductPermissionCollection = productPermissionList.ToDispatcherObservableCollection();
            SysRoleList = sysRoleList.ToList();
            InitCommmand();
            InitProperty();
            // CsrUser holds a single PermissionType, so at most one of the two modes starts true.
            IsTrade = CsrUser.PermissionType == PermissionType.Trade;
            IsApproval = CsrUser.PermissionType == PermissionType.Approval;
            OperationRoles = this.Enums<OperationRole>().ToList();
        }



        #region 增加 删除终端信息

        /// <summary>
        /// 增加终端
        /// </summary>
        public RelayCommand AddSiteCommand { get; set; }
        /// <summary>
        /// 删除终端
        /// </summary>
        public RelayCommand<SiteInfo> DeleteSiteCommand { get; set; }
        /// <summary>
        /// 保存登录时间
        /// </summary>
        public RelayCommand SaveTimeCommand { get; set; }
        /// <summary>
        /// 删除登录时间
        /// </summary>
        public RelayCommand DelTimeCommand { get; set; }

        /// <summary>
        /// 保存
        /// </summary>
        public RelayCommand<Window> SaveCommand { get; set; }
        public RelayCommand<Window> CancelCommand { get; set; }
        /// <summary>
        /// Setting false closes the dialog, and Show then sends nothing.
        /// </summary>
        private void DoCancelWindow(Window obj)
        {
            obj.DialogResult = false;
        }
        public TimeSpan StartTime
        {
            get { return startTime; }
            set
            {
                startTime = value;
                RaisePropertyChanged("StartTime");
            }
        }
        public TimeSpan EndTime
        {
            get { return endTime; }
            set
            {
                endTime = value;
                RaisePropertyChanged("EndTime");
            }
        }
        /// <summary>
        /// Checks run in a fixed order, and the first failure shows a toast and returns with the
        /// dialog still open.
        /// </summary>
        private void DoSaveWindow(Window obj)
        {
            //属性检查判断
            foreach (var prop in CsrUser.GetType().GetProperties())
            {
                var attr = (CheckAttribute)Attribute.GetCustomAttribute(prop, typeof(CheckAttribute));
                if (attr == null)
                {
                    continue;
                }
                var type = prop.PropertyType;
                var value = prop.FastGetValue(CsrUser);
                // A [Check] property fails when it is null, when its enum value is 0, or when its
                // string value equals string.Empty. The string test compares as objects, so it is
                // a reference comparison.
                if ((type == typeof(string) && value == (object)string.Empty) || (typeof(Enum).IsAssignableFrom(type) && (int)value == 0) || (value == null))
                {
                    Toast.Show("请正确填写[" + attr.Name + "]");
                    return;
                }
            }
            //密码检查
            if (CsrUser.Password != CsrUser.PasswordAgain)
            {
                Toast.Show("两次[密码]输入不一致");
                return;
            }
            //权限类型检查
            if (!IsTrade && !IsApproval)
            {
                Toast.Show("请选择[权限类型]");
                return;
            }
            //用户类型,角色检查
            if ((CsrUser.UserType != CsrUser.SysRole.RoleType) && CsrUser.UserType < UserType.InstructionManager)
            {
                Toast.Show("[用户类型]与[角色类型]不匹配");
                return;
            }
            //终端信息为空检查
            if (CsrUser.SiteInfos.Select(i=>i.Ip).Contains(string.IsNullOrWhiteSpace))
            {
                Toast.Show("请修改[终端信息],因为有未填写的[终端IP]");
                return;
            }
            if (CsrUser.SiteInfos.Select(i => i.Mac).Contains(string.IsNullOrWhiteSpace))
            {
                Toast.Show("请修改[终端信息],因为有未填写的[终端Mac]");
                return;
            }
            if (CsrUser.SiteInfos.Select(i => i.Disk).Contains(string.IsNullOrWhiteSpace))
            {
                Toast.Show("请修改[终端信息],因为有未填写的[终端序列号]");
                return;
            }
            //终端重复Mac
            var macs = CsrUser.SiteInfos.Select(i=>i.Mac).ToList();
            if (macs.Distinct().Count() != macs.Count)
            {
                Toast.Show("请修改[终端信息],因为有重复的[终端MAC]");
                return;
            }
            // If both modes are on, Trade wins.
            CsrUser.PermissionType = IsTrade ? PermissionType.Trade : PermissionType.Approval;
            CsrUser.ProductPermissions = ReAssignProductPermission(ProductPermissionCollection);
            // The password stays as typed: HttpChannel.AddCsrUser encrypts it (a modify hides it
            // and sends the stored one).
            obj.DialogResult = true;
        }

        /// <summary>
        /// SaveTime为保存登陆时间
        /// </summary>
        /// <param name="obj"></param>
        private void OnSaveTime(object obj)
        {
            // No check is made that the start comes before the end, or that the range is not
            // already in the list.
            LoginTimeRange ltr = new LoginTimeRange { StartTime = StartTime, EndTime = EndTime };
            CsrUser.LoginTimeRange.Add(ltr);
        }

        /// <summary>
        /// DeLTime为删除登陆时间
        /// </summary>
        /// <param name="obj"></param>
        private void OnDelTime(object obj)
        {
            // Nothing happens when no range is selected.
            if (this.LoginTimeRange != null)
            {
                CsrUser.LoginTimeRange.Remove(LoginTimeRange);
            }
        }

        /// <summary>
        /// 删除终端
        /// </summary>
        /// <param name="siteInfo"></param>
        private void DoDeleteSite(SiteInfo siteInfo)
        {
            //确认是否允许删除
            if (MessageBoxEx.Show("是否要删除[" + siteInfo.SiteName + "]  IP:[" + siteInfo.Ip + "]  Mac:[" + siteInfo.Mac + "]?", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
            {
                CsrUser.SiteInfos.Remove(siteInfo);
            }
        }

        /// <summary>
        /// 初始化命令
        /// </summary>
        private void InitCommmand()
        {
            //增加终端
            AddSiteCommand = new RelayCommand(() =>
            {
                // The new terminal starts blank, so DoSaveWindow rejects the save until its IP,
                // Mac and Disk are filled.
                CsrUser.SiteInfos.Add(new SiteInfo());
            });
            DeleteSiteCommand = new RelayCommand<SiteInfo>(DoDeleteSite);
            SaveTimeCommand = new RelayCommand(OnSaveTime);
            DelTimeCommand = new RelayCommand(OnDelTime);
            SaveCommand = new RelayCommand<Window>(DoSaveWindow);
            CancelCommand = new RelayCommand<Window>(DoCancelWindow);

        }
        private void InitProperty()
        {
            // The lists come from every value of each enum through Enums<T>.
            this.UserTypeList = this.Enums<UserType>().ToList();
            this.CertificatesTypeList = this.Enums<CertificatesType>().ToList();
        }
        #endregion

        /// <summary>
        /// 根据界面的品种权限集合,获取品种id为key,权限值为值的字典
        /// </summary>
        /// <param name="productPermissionCollection"></param>
        /// <returns></returns>
        private Dictionary<int, List<Permission>> ReAssignProductPermission(DispatcherObservableCollection<ProductPermission> productPermissionCollection)
        {
            Dictionary<int, List<Permission>> Result = new Dictionary<int, List<Permission>>();
            //遍历获取有权限的项
            foreach (var item in productPermissionCollection)
            {
                // Rows with no flag set get no entry. A flagged row whose flags don't fit the
                // current mode still gets an entry, with an empty list. Example: in trade mode,
                // row 7 with query and trade set gives {7: [Query, Trade]}. In approval mode, a
                // trade flag ticked after the mode was set gives {7: []}.
                if (item.IsApprovalPer || item.IsQueryPer || item.IsTradePer)
                {

                    List<Permission> permission = new List<Permission>();
                    if (item.IsQueryPer && IsTrade)
                    {
                        permission.Add(Permission.Query);
                    }
                    if (item.IsTradePer && IsTrade)
                    {
                        permission.Add(Permission.Trade);
                    }
                    if (item.IsApprovalPer && IsApproval)
                    {
                        permission.Add(Permission.Approval);
                    }
                    // Dictionary.Add throws if two rows share an ID.
                    Result.Add(item.ID, permission);
                }
            }
            return Result;
        }

    }
}
