using System;

namespace GALRETRA.UI.Controls.Models
{
    /// <summary>
    /// 菜单：图标、名称、展示区
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class MenuAttribute : Attribute
    {
        public MenuAttribute(string icon, string description, NavType navType, bool isConfig = false)
        {
            Icon = icon;
            Description = description;
            NavType = navType;
            IsConfig = isConfig;
        }

        /// <summary> 图标资源键 </summary>
        public string Icon { get; }

        /// <summary> 名称 </summary>
        public string Description { get; }

        /// <summary> 展示区 </summary>
        public NavType NavType { get; }

        /// <summary> 是否配置区 </summary>
        public bool IsConfig { get; }
    }
}
