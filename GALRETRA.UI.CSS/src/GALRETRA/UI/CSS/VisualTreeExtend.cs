using System.Collections.Generic;
using GALRETRA.UI.CSS.Utilitys;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace GALRETRA.UI.CSS
{
    /// <summary>
    /// 可视树查找扩展
    /// </summary>
    public static class VisualTreeExtend
    {
        /// <summary>
        /// The nearest ancestor of type T. Walks the visual tree, and the logical tree where an
        /// element has no visual parent (content elements, popup roots). Null when none is found.
        /// </summary>
        public static T FindParent<T>(this DependencyObject child) where T : DependencyObject
        {
            var parent = GetParent(child);
            while (parent != null)
            {
                if (parent is T result)
                {
                    return result;
                }
                parent = GetParent(parent);
            }
            return null;
        }

        /// <summary>
        /// The first descendant of type T, depth first. Null when none is found.
        /// </summary>
        public static T FindVisualChild<T>(this Visual parent) where T : Visual
        {
            return parent == null ? null : WPFHelper.GetVisualChild<T>(parent);
        }

        /// <summary>
        /// Every descendant of type T, depth first.
        /// </summary>
        public static IEnumerable<T> FindVisualChilds<T>(this DependencyObject parent) where T : DependencyObject
        {
            if (parent == null)
            {
                yield break;
            }
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                if (child is T result)
                {
                    yield return result;
                }
                foreach (var descendant in FindVisualChilds<T>(child))
                {
                    yield return descendant;
                }
            }
        }

        private static DependencyObject GetParent(DependencyObject child)
        {
            if (child is Visual || child is Visual3D)
            {
                return VisualTreeHelper.GetParent(child) ?? LogicalTreeHelper.GetParent(child);
            }
            return LogicalTreeHelper.GetParent(child);
        }
    }
}
