/*
 * Marks a menu item enum field with the drag mode it uses in the menu; the value is fixed at
 * construction.
 */
using System;

namespace GALRETRA.UI.Controls.Models
{
    /// <summary>
    /// 菜单项拖拽方式
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class MenuItemDrapAttribute : Attribute
    {
        public MenuItemDrapAttribute(DrapType drapType)
        {
            DrapType = drapType;
        }

        public DrapType DrapType { get; }
    }
}
