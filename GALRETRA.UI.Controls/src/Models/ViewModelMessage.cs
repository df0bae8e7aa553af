/*
 * Carries a request to set a named property on the view model of a menu item's screen. MenuManager
 * applies it through reflection, but only when that screen is open.
 */
namespace GALRETRA.UI.Controls.Models
{
    /// <summary>
    /// 界面消息：给菜单项界面的视图模型设置属性值
    /// </summary>
    public class ViewModelMessage
    {
        public ViewModelMessage(MenuItemType menuItemType, string propertyName, object value)
        {
            MenuItemType = menuItemType;
            PropertyName = propertyName;
            Value = value;
        }

        public MenuItemType MenuItemType { get; }

        public string PropertyName { get; }

        public object Value { get; }
    }
}
