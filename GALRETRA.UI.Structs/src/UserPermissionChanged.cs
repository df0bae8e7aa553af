using com.cytatix.jalratra.common.netcomm.proto;
using GALRETRA.UI.CSS;
using System.Collections.Generic;

namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// 用户权限配置信息 实体类
    /// </summary>
    public class UserPermissionChanged
    {
        /// <summary> 账户映射 </summary>
        public Dictionary<int, CsrAccount> AccountMap { get; set; }

        /// <summary> 系统账户权限配置映射 </summary>
        public Dictionary<int, List<Permission>> AccountPermission { get; set; }

        /// <summary> 菜单权限 </summary>
        public List<int> MenuPermissions { get; set; }
    }
}
