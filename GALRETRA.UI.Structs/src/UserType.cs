using System;
using System.ComponentModel;
using GALRETRA.UI.Utility;
namespace GALRETRA.UI.Structs
{
    //　　用户类型
    [Flags]
    public enum UserType : int
    {
        /// <summary>
        /// 系统管理员
        /// </summary>
        [Description("超级管理员")]
        SysAdmin = 1,
        /// <summary>
        /// 系统用户
        /// </summary>
        [Description("系统用户")]
        Admin = 2,
        /// <summary>
        /// 交易员
        /// </summary>
        [Description("交易用户")]
        Trade = 4,
        /// <summary>
        /// 指令管理员
        /// </summary>
        [Description("指令管理员")]
        InstructionManager=8,
        /// <summary>
        /// 指令分派员
        /// </summary>
        [Description("指令分派员")]
        InstructionDispatcher =16,
        /// <summary>
        /// 指令交易员
        /// </summary>
        [Description("指令交易员")]
        InstructionTrader = 32
    }
}
