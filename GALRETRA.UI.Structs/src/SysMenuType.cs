/*
 * Two small enums, one for menu scope and one for role scope.
 */
namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// Menu scope: admin 0, trade 1, or both 2.
    /// </summary>
    public enum SysMenuTypeEnum:int
    {
        Admin =0,
        Trade =1,
        All =2,
    }

    /// <summary>
    /// Role scope: -1 for self-created roles, 0 for all institutions.
    /// </summary>
    public enum SysRoleEnum:int
    {
        /// <summary>
        /// 自己创建的角色
        /// </summary>
        OwnBroker =-1,
        /// <summary>
        /// 所有机构的角色
        /// </summary>
        AllCompany =0,
    }
}
