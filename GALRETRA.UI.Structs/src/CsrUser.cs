/*
 * Holds the user record that the UI edits and sends as JSON, plus login state shared across the
 * process. CsrUser raises change notifications for its role, operation role and customer. Choosing
 * a customer or role object copies its key into CustomerID or RoleID, so the objects stay out of
 * JSON while their ids are serialized. LoginInfo keeps the current session in static properties
 * that any code reads and writes directly.
 */
using Chloe.Annotations;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.Windows;

namespace GALRETRA.UI.Structs
{
    public class CsrUser : BaseViewModel
    {
        public string CertificatesCode { get; set; }
        /// <summary>
        /// Enums marked with StringEnumConverter are written as their names rather than as numbers.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public CertificatesType CertificatesType { get; set; }
        [JsonIgnore]
        CsrCustomer csrCustomer;
        [JsonIgnore]
        public CsrCustomer CsrCustomer
        {
            get { return csrCustomer; }
            set
            {
                this.csrCustomer = value;
                RaisePropertyChanged(nameof(this.CsrCustomer));
                // A null customer leaves CustomerID at its previous value, and only a non-null one
                // overwrites it.
                if (value != null) this.CustomerID = value.CustomerID;
            }
        }

        public int CustomerID { get; set; }
        public string Email { get; set; }
        public string EncryCode { get; set; }
        public int MaxConnection { get; set; }
        OperationRole operationRole;
        public OperationRole OperationRole
        {
            get { return operationRole; }
            set { Set(() => OperationRole, ref operationRole, value); }
        }

        [Check("用户密码")]
        public string Password { get; set; }

        /// <summary>
        /// Left out of JSON, so the confirmation entry is never written with the record.
        /// </summary>
        [JsonIgnore]
        public string PasswordAgain { get; set; }
        public DispatcherObservableCollection<LoginTimeRange> LoginTimeRange { get; set; } = new DispatcherObservableCollection<LoginTimeRange>();
        public PermissionType PermissionType { get; set; }
        public string PhoneNumber { get; set; }
        /// <summary>
        /// Maps an int id to that id's list of permissions, and starts empty rather than null.
        /// </summary>
        public Dictionary<int, List<Permission>> ProductPermissions { get; set; } = new Dictionary<int, List<Permission>>();
        public int RoleID { get; set; }
        public DispatcherObservableCollection<SiteInfo> SiteInfos { get; set; } = new DispatcherObservableCollection<SiteInfo>();
        [JsonConverter(typeof(StringEnumConverter))]
        public UserStatus Status { get; set; }

        [JsonIgnore]
        SysRole sysRole;
        [JsonIgnore]
        [Check("用户角色")]
        public SysRole SysRole
        {
            get { return sysRole; }
            set
            {
                // Set notifies first, then RoleID follows a non-null role; clearing the role keeps
                // the old RoleID.
                Set(() => SysRole, ref sysRole, value);
                if (value != null)
                {
                    this.RoleID = value.RoleID;
                }
            }
        }
        public bool UseCSAPI { get; set; }
        public bool UseFutAPI { get; set; }
        public bool UseOptAPI { get; set; }

        /// <summary>
        /// Primary key column for the Chloe mapping.
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public int UserID { get; set; }
        [Check("用户名称")]
        public string UserName { get; set; }

        [Check("用户类型")]
        [JsonConverter(typeof(StringEnumConverter))]
        public UserType UserType { get; set; }
    }

    public class LoginInfo
    {
        /// <summary>
        /// Every member is static, so there is one login state per process, kept until something
        /// overwrites it.
        /// </summary>
        public static Dictionary<int, List<Permission>> AccountPermission { get; set; }
        public static string ClientReqUID { get; set; }
        public static CsrCustomer CsrCustomer { get; set; }
        public static CsrUser CsrUser { get; set; }
        public static string ErrorMessage { get; set; }
        public static bool IsLoginCompleted { get; set; }
        public static bool IsLoginSuccess { get; set; }
        public static ResultFlag MenuPermissionFlag { get; set; }
        public static List<int> MenuPermissions { get; set; }
        static string name;
        public static string Name
        {
            get
            {
                // Returns a fixed label instead of the stored name whenever IsEmpty is true for
                // it.
                if (!name.IsEmpty())
                {
                    return name;
                }
                return "管理员";
            }
            set { name = value; }
        }
        public static string PassWord { get; set; }

        /// <summary>
        /// Read-only, and set once from the clock when the type's statics are initialized, not on
        /// each login.
        /// </summary>
        public static DateTime LoginTime { get; } = DateTime.Now;
        public static UserType TrueUserType { get; set; }
        public static int UserName { get; set; }
        public static UserType UserType { get; set; }
        public static bool IsApprovalUser { get; set; }

        public const long HighAmount = 1000000;
    }
}
