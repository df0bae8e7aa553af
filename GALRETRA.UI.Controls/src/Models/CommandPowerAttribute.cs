/*
 * Marks a ConsoleCommandType member with the user types allowed to run it; TryCommand compares
 * LoginInfo.UserType against this list.
 */
using System;
using GALRETRA.UI.Structs;

namespace GALRETRA.UI.Controls.Models
{
    /// <summary>
    /// 可执行控制台命令的用户类型
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class CommandPowerAttribute : Attribute
    {
        /// <summary>
        /// With no types given, the list is empty and every user is refused.
        /// </summary>
        public CommandPowerAttribute(params UserType[] userTypes)
        {
            UserTypes = userTypes;
        }

        public UserType[] UserTypes { get; }
    }
}
