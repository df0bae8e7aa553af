/*
 * Helpers for finding and measuring a TreeViewItem's header as its control template draws it.
 */
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.CSS.Utilities
{
    public static class TreeViewItemExtensions
    {
        public static FrameworkElement GetHeaderControl(this TreeViewItem item)
        {
            // Looks up the template part named PART_Header. A null item, a missing template, or a
            // part that is not a FrameworkElement gives null.
            return item?.Template?.FindName("PART_Header", item) as FrameworkElement;
        }

        public static Size GetHeaderSize(this TreeViewItem item)
        {
            if (item == null)
            {
                return Size.Empty;
            }

            var header = item.GetHeaderControl();
            // Falls back to the whole item's RenderSize when no header part is found.
            return header == null ? item.RenderSize : new Size(header.ActualWidth, header.ActualHeight);
        }
    }
}
