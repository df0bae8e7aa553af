/*
 * ListBox and ScrollViewer helpers that find the ScrollViewer inside a ListBox's template as the
 * child of the Decorator returned by FindVisualChild, then scroll it or test its position. When
 * that Decorator is missing or its child is not a ScrollViewer, the helpers return null or do
 * nothing.
 */
using System;
using System.Windows.Controls;

using GALRETRA.UI.Utility;

namespace GALRETRA.UI.CSS
{
    public static class ScrollViewerExtend
    {
        public static ScrollViewer GetScrollViewer(this ListBox listbox)
        {
            // get border
            var border = listbox.FindVisualChild<Decorator>();

            if (!(border?.Child is ScrollViewer))
                return null;

            return border.Child as ScrollViewer;
        }


        public static bool IsVerticalScrollBarAtButtom(this ScrollViewer s)
        {
            var vOffset = s.VerticalOffset;
            var height = s.ViewportHeight;
            var eHeight = s.ExtentHeight;
            // An offset of 0 always reports false, even when the content fits the viewport.
            // Otherwise the bottom is reached when offset plus viewport height equals extent
            // height within 0.0001, allowing for rounding: offset 300, viewport 200 and extent 500
            // give true.
            return vOffset == 0 ? false : Math.Abs(vOffset + height - eHeight) < 0.0001;
        }

        /// <summary>
        /// listbox一定要在可视范围内 才能生效,否则要等会才可以生效
        /// </summary>
        public static void ScrollToEnd(this ListBox listbox)
        {
            // get border
            var border = listbox.FindVisualChild<Decorator>();

            if (!(border?.Child is ScrollViewer))
                return;

            var scrollViewer = border.Child as ScrollViewer;
            scrollViewer?.ScrollToEnd();
        }

        public static void ScrollToHome(this ListBox listbox)
        {
            // get border
            var border = listbox.FindVisualChild<Decorator>();

            if (!(border?.Child is ScrollViewer))
                return;

            var scrollViewer = border.Child as ScrollViewer;
            scrollViewer?.ScrollToHome();
        }
    }
}
