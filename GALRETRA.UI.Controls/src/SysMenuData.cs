/*
 * One node of the function-menu tree: a menu entry and its child nodes, which start as an empty
 * list.
 */
using System.Collections.Generic;
using GALRETRA.UI.Structs;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// 功能菜单树节点
    /// </summary>
    public class SysMenuData
    {
        public SysMenu SysMenu { get; set; }

        public List<SysMenuData> Children { get; set; } = new List<SysMenuData>();
    }
}
