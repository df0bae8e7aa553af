/*
 * Groups the records for desks, roles, trade groups, trade processes, accounts and permissions.
 * SysTradeProcess links to a desk and a trade group. Picking one copies its id into DeskID or
 * GroupID, while the objects themselves stay out of JSON. SysTradeProcess also offers display
 * strings built from its dependency and bind lists.
 */
using Chloe.Annotations;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GALRETRA.UI.Structs
{
    public class SysDesk : BaseViewModel
    {
        public string DeskCode { get; set; }
        public string DeskDesc { get; set; }
        /// <summary>
        /// Key copied into SysTradeProcess.DeskID when this desk is assigned.
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public int DeskID { get; set; }
        public string DeskIP { get; set; }
        public string DeskName { get; set; }
        public DeskType DeskType { get; set; }
        public string Remark { get; set; }

        public string TradeAddress { get; set; }
        public string MdAddress { get; set; }

    }
    public class SysRole
    {
        [Column(IsPrimaryKey = true)]
        public int RoleID { get; set; }
        public string RoleName { get; set; }
        public UserType RoleType { get; set; }
        /// <summary>
        /// Starts empty, so a new role has no menu permissions rather than a null list.
        /// </summary>
        public List<int> MenuPermissions { get; set; } = new List<int>();
    }
    public class SysTradeGroup
    {
        /// <summary>
        /// Key copied into SysTradeProcess.GroupID when this group is assigned.
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public int GroupID { get; set; }
        public string GroupCode { get; set; }
        public string GroupName { get; set; }
        public string GroupDesc { get; set; }
        public bool SwitchSlave { get; set; }
        public DateTime SwitchTime { get; set; }
        public string Remark { get; set; }
    }
    public class SysTradeProcess : BaseViewModel
    {
        public string AdminIP { get; set; }
        public int AdminPort { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public string DependModulesString
        {
            get
            {
                // Null and empty lists both give an empty string, and {3, 5} gives [3,5].
                if ((DependModules == null) || (DependModules.Count == 0))
                {
                    return "";
                }
                return $"[{string.Join(",", DependModules.ToArray())}]";
            }
            // The assigned value is ignored; setting this only raises PropertyChanged so bound
            // views re-read the text after DependModules changes.
            set
            {
                RaisePropertyChanged("DependModulesString");
            }
        }

        public List<int> DependModules { get; set; } = new List<int>();
        public int DeskID { get; set; }
        public int GroupID { get; set; }
        /// <summary>
        /// The bind lists start empty rather than null.
        /// </summary>
        public DispatcherObservableCollection<OuterBindInfo> OuterBind { get; set; } = new DispatcherObservableCollection<OuterBindInfo>();
        public string InnerBind { get; set; }

        [Newtonsoft.Json.JsonIgnore]
        public string OuterBindString
        {
            get
            {
                // Joins each OuterBindInfo's ToString with commas, so two binds give
                // type:url,type:url and an empty list gives an empty string.
                return string.Join(",", this.OuterBind);
            }
        }

        public string ProcessCode { get; set; }
        public string ProcessDesc { get; set; }
        [Column(IsPrimaryKey = true)]
        public int ProcessID { get; set; }
        public string ProcessName { get; set; }
        public ProcessType ProcessType { get; set; }
        public DispatcherObservableCollection<OuterBindInfo> SubOuterBind { get; set; } = new DispatcherObservableCollection<OuterBindInfo>();
        public string SubInnerBind { get; set; }

        SysDesk sysDesk;
        [Newtonsoft.Json.JsonIgnore]
        public SysDesk SysDesk
        {
            get { return sysDesk; }
            set
            {
                Set(() => SysDesk, ref sysDesk, value);
                // Clearing the desk resets DeskID to 0, whereas clearing the trade group below
                // leaves GroupID unchanged.
                if (value != null)
                {
                    this.DeskID = value.DeskID;
                }
                else
                {
                    this.DeskID = 0;
                }
            }
        }

        SysTradeGroup sysTradeGroup;
        [Newtonsoft.Json.JsonIgnore]
        public SysTradeGroup SysTradeGroup
        {
            get { return sysTradeGroup; }
            set
            {
                Set(() => SysTradeGroup, ref sysTradeGroup, value);
                if (value != null)
                {
                    this.GroupID = value.GroupID;
                }
            }
        }
    }
    public class UserAccount
    {
        public long AccountID { get; set; }
        public string AccountDeskCode { get; set; }
        public string AccountPwd { get; set; }
        public AccountType AccountType { get; set; }
    }
    public class UserPermission
    {
        /// <summary>
        /// Same shapes as LoginInfo.AccountPermission and LoginInfo.MenuPermissions.
        /// </summary>
        public Dictionary<int, List<Permission>> AccountPermission { get; set; }
        public List<int> MenuPermissions { get; set; }
    }
    /// <summary>
    /// Wraps a single credit asset object from the API, which the empty constructor leaves null.
    /// </summary>
    public class TraCreditAssets
    {
        public TraCreditAssets()
        {
        }

        public com.galretra.api.TRXUICreditAsset TRXUICreditAsset { get; set; }
    }
}
