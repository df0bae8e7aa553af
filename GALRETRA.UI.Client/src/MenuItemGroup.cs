/*
 * Menu group with an icon and a name, ordered by culture-aware comparison of names.
 */
using System;
using GALRETRA.UI.Controls.Models;

// ReSharper disable once CheckNamespace
namespace GALRETRA.UI.Client
{
    public class MenuItemGroup : IComparable
    {
        public object Icon { get; set; }
        public string Name { get; set; }

        public int CompareTo(object obj)
        {
            var other = obj as MenuItemGroup;
            // This group sorts after null or any object that is not a group.
            if (other == null) return 1;
            return string.Compare(this.Name, other.Name, StringComparison.CurrentCulture);
        }
    }
}
