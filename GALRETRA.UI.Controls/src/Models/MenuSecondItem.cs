/*
 * A menu item as it is shown in the navigation: its enum value and the Description of its
 * MenuItemAttribute.
 */
namespace GALRETRA.UI.Controls.Models
{
    /// <summary>
    /// 二级菜单项
    /// </summary>
    public class MenuSecondItem
    {
        public MenuSecondItem(MenuItemType menuItemType, MenuItemAttribute attribute)
        {
            MenuItemType = menuItemType;
            Name = attribute.Description;
        }

        public MenuItemType MenuItemType { get; }

        public string Name { get; }
    }
}
