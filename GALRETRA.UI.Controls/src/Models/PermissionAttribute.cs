/*
 * Marks an enum field with the user types allowed to use it; when no type is given, the array is
 * empty.
 */
using System;
using GALRETRA.UI.Structs;

namespace GALRETRA.UI.Controls.Models
{
    /// <summary>
    /// 可使用的用户类型
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class PermissionAttribute : Attribute
    {
        public PermissionAttribute(params UserType[] userType)
        {
            UserType = userType;
        }

        public UserType[] UserType { get; }
    }
}
