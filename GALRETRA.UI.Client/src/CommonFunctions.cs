using Chloe.Annotations;
using GALRETRA.UI.Controls.Models;

namespace GALRETRA.UI.Client
{
    /// <summary>
    /// 常用功能: how often a menu item was opened from the title-bar search.
    /// </summary>
    [Table]
    public class CommonFunctions
    {
        [Column(IsPrimaryKey = true)]
        public MenuItemType MenuItemType { get; set; }

        public long UseCount { get; set; }
    }
}
