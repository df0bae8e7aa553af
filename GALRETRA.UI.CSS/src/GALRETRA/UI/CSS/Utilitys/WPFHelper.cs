/*
 * Walks the WPF visual tree depth-first and returns the first descendant of the requested type, or
 * null if none exists.
 */
using System.Windows.Media;

namespace GALRETRA.UI.CSS.Utilitys
{
    public static class WPFHelper
    {

        /// <summary> 查找子元素 
        /// </summary>
        /// <typeparam name="T">泛型</typeparam>
        /// <param name="parent">查找的父窗口</param> 
        public static T GetVisualChild<T>(Visual parent) where T : Visual
        {
            if (parent == null) throw new System.Exception("parent is null");
            T child = default(T);
            // 获取父元素中的子元素总数目
            int numVisuals = VisualTreeHelper.GetChildrenCount(parent);
            // Each child is tested itself, then searched recursively, before its next sibling is
            // looked at, so the deepest match under an earlier child wins over a direct match
            // among later children.
            for (int i = 0; i < numVisuals; ++i)
            {
                // 获取指定索引的子元素  
                Visual v = (Visual)VisualTreeHelper.GetChild(parent, i);
                child = v as T;
                if (child == null)
                {
                    child = GetVisualChild<T>(v);
                }
                if (child != null)
                {
                    break;
                }
            }
            return child;
        }
    }
}
