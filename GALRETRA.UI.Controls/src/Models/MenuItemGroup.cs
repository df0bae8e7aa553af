/*
 * A top-level menu entry: one MenuType with its name, icon and display area taken from its
 * MenuAttribute. The constructor leaves Items empty; MenuManager fills it afterwards.
 */
using System.Collections.Generic;

namespace GALRETRA.UI.Controls.Models
{
    /// <summary>
    /// 一级菜单：一个菜单类型及其菜单项
    /// </summary>
    public class MenuItem
    {
        public MenuItem(MenuType menuType, MenuAttribute attribute)
        {
            MenuType = menuType;
            Name = attribute.Description;
            Icon = attribute.Icon;
            NavType = attribute.NavType;
        }

        public MenuType MenuType { get; }

        public string Name { get; }

        public string Icon { get; }

        public NavType NavType { get; }

        public List<MenuSecondItem> Items { get; } = new List<MenuSecondItem>();
    }
}
