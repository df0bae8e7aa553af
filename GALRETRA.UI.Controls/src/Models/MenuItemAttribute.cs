using System;

namespace GALRETRA.UI.Controls.Models
{
    /// <summary>
    /// 菜单项：界面类型、名称、所属菜单、排序
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class MenuItemAttribute : Attribute
    {
        /// <summary>
        /// Items without a sort number come after the numbered ones.
        /// </summary>
        public MenuItemAttribute(Type viewType, string description, MenuType menuType, int sort = int.MaxValue, bool isUsed = true, bool isShow = true)
        {
            ViewType = viewType;
            Description = description;
            MenuType = menuType;
            Sort = sort;
            IsUsed = isUsed;
            IsShow = isShow;
        }

        /// <summary> 界面类型 </summary>
        public Type ViewType { get; }

        /// <summary> 名称 </summary>
        public string Description { get; }

        /// <summary> 所属菜单 </summary>
        public MenuType MenuType { get; }

        /// <summary> 排序 </summary>
        public int Sort { get; }

        /// <summary> 是否可分配权限 </summary>
        public bool IsUsed { get; }

        /// <summary> 是否显示在导航菜单 </summary>
        public bool IsShow { get; }
    }
}
