/*
 * Console command names whose Description holds the usage text; checkpasswd and datasync also
 * carry a CommandPower attribute listing UserType.SysAdmin and UserType.Admin, while the other
 * four carry none.
 */
using System.ComponentModel;
using GALRETRA.UI.Structs;

namespace GALRETRA.UI.Controls.Models
{
    public enum ConsoleCommandType
    {
        [Description("[coach objectName(可空)]")]
        coach,
        [Description("[coachTypeList]")]
        coachTypeList,
        [Description("[view viewName propertyName(可空)]")]
        view,
        [Description("[opendic 打开文件夹]")]
        opendic,
        [Description("[checkpasswd 机构 密码 密码校验]")]
        [CommandPower(UserType.SysAdmin, UserType.Admin)]
        checkpasswd,
        [Description("[datasync 机构 数据同步]")]
        [CommandPower(UserType.SysAdmin, UserType.Admin)]
        datasync,
    }
}
