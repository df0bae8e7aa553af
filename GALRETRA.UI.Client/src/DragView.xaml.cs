using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using GALRETRA.UI.CSS;

namespace GALRETRA.UI.Client
{
    /// <summary>
    /// DragView.xaml 的交互逻辑: while Ctrl+Alt is held, one of these covers each screen and shows
    /// its number. A click on it moves the current window to that screen.
    /// </summary>
    public partial class DragView : Window
    {
        private readonly Rect rect;
        private readonly List<Rect> rects;

        public DragView(int index, Rect rect, List<Rect> rects)
        {
            InitializeComponent();
            this.rect = rect;
            this.rects = rects;
            Number.Text = index.ToString();
        }

        /// <summary>
        /// The window keeps its place relative to the screen it was on; one that would reach past
        /// this screen is put at its top left corner. A maximized window is maximized again there.
        /// </summary>
        private void DragView_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            var window = WindowsManager.Instance.CurrentWindow;
            if (window == null)
            {
                return;
            }
            var isMaximized = window.WindowState == WindowState.Maximized;
            if (isMaximized)
            {
                window.WindowState = WindowState.Normal;
            }
            var center = new Point(window.Left + window.Width / 2, window.Top + window.Height / 2);
            var index = rects.FindIndex(i => i.Contains(center));
            var from = index < 0 ? rect : rects[index];
            var left = rect.Left + window.Left - from.Left;
            var top = rect.Top + window.Top - from.Top;
            if (left < rect.Left || left + window.Width > rect.Right)
            {
                left = rect.Left;
            }
            if (top < rect.Top || top + window.Height > rect.Bottom)
            {
                top = rect.Top;
            }
            window.Left = left;
            window.Top = top;
            if (isMaximized)
            {
                window.WindowState = WindowState.Maximized;
            }
        }
    }
}
