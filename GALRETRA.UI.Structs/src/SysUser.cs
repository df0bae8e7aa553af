/*
 * User account record with credentials, contact data, status and the user's sites. Setting SysRole
 * copies the role's RoleID into RoleID, but setting RoleID alone leaves SysRole untouched; only
 * RoleID is written to JSON.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using Newtonsoft.Json;
using System;

namespace GALRETRA.UI.Structs
{
    public class SysUser : BaseViewModel
    {
        public string CertificatesCode { get; set; }

        public CertificatesType CertificatesType { get; set; }

        public DateTime CreateDate { get; set; }

        public string Email { get; set; }

        public string EncryCode { get; set; }

        public int PassValidDays { get; set; }

        public string Password { get; set; }

        [JsonIgnore]
        public string PasswordAgain { get; set; }

        public string PhoneNumber { get; set; }

        public int QueryFront { get; set; }

        SysRole sysRole;
        public int RoleID { get; set; }

        [JsonIgnore]
        public SysRole SysRole
        {
            get { return sysRole; }
            set
            {
                Set(() => SysRole, ref sysRole, value);
                // Assigning null clears SysRole but keeps the previous RoleID.
                if (value != null)
                    RoleID = value.RoleID;
            }
        }

        public UserStatus Status { get; set; }

        [Chloe.Annotations.Column(IsPrimaryKey = true)]
        public int UserID { get; set; }

        public string UserName { get; set; }
        /// <summary>
        /// Each user starts with its own empty site collection.
        /// </summary>
        public DispatcherObservableCollection<SiteInfo> SiteInfos { get; set; } = new DispatcherObservableCollection<SiteInfo>();
    }
}
