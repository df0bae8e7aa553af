using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.CSS
{
    public static class RootElementFinder
    {
        /// <summary>
        /// The content of the element's window, which lies under the window's adorner layer;
        /// else the main window's content, else the outermost UserControl or Page above it.
        /// </summary>
        public static UIElement FindRoot(DependencyObject visual)
        {
            var root = Window.GetWindow(visual)?.Content as UIElement;
            if (root == null)
            {
                root = Application.Current?.MainWindow?.Content as UIElement;
            }
            if (root == null)
            {
                root = (UIElement)visual.FindParent<Page>() ?? visual.FindParent<UserControl>();
            }
            return root;
        }
    }
}
