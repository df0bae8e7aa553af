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
            return this.Icon.GetHashCode();
        }
    }
}
