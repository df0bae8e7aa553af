/*
 * Class-level metadata for a view: its title, menu icon, sort key, whether it appears in the main
 * menu, and whether only one instance may be open.
 */
using System;
using System.Windows;
using System.Windows.Media;

namespace GALRETRA.UI.Controls.Component.ViewUtils
{
    public class ViewAttribute : System.Attribute
    {
        public ViewAttribute(string title, string icon, object sort = null, bool isInMainMenu = true)
        {
            this.Title = title;
            // Resolved by resource key when the attribute is constructed. A resource that isn't a
            // PathGeometry gives null, and a missing key throws.
            this.Icon = Application.Current.FindResource(icon) as PathGeometry;
            this.Sort = sort;
            this.IsInMainMenu = isInMainMenu;
        }

        public PathGeometry Icon { get; }

        public bool IsInMainMenu { get; }

        public bool IsSingle { get; set; }

        public object Sort { get; }

        public string Title { get; }
    }
}
