/*
 * Snaps WPF windows to nearby screen edges and to the edges of other registered windows on the
 * same monitor. The static constructor seeds the four border dictionaries with one placeholder
 * window per screen, so monitor bounds act as snap targets from the start. AutoDock registers a
 * window, moves or resizes it onto any edge within MagneticDistance, then calls Update so its new
 * edges become targets for other windows. Closing a registered window removes its edges and its
 * registration. All edges are kept in device-independent units, and IsInSameScreen converts them
 * back to physical pixels to find the monitor.
 */
using GALRETRA.UI.Utility;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Forms = System.Windows.Forms;

// 记住界面位置
// 当界面贴边时，对齐边缘

namespace GALRETRA.UI.CSS.Utilitys.Dock
{
    /// <summary>
    /// 磁性屏幕实现类
    /// </summary>
    public class DockingManager
    {
        /// <summary>
        /// 磁性距离
        /// </summary>
        public static double MagneticDistance { get; private set; } = 10;

        /// <summary>
        /// 底部边界
        /// </summary>
        public static Dictionary<Window, double> BottomBorder { get; }

        /// <summary>
        /// 左边界
        /// </summary>
        public static Dictionary<Window, double> LeftBorder { get; }

        /// <summary>
        /// 右边界
        /// </summary>
        public static Dictionary<Window, double> RightBorder { get; }

        /// <summary>
        /// 顶部边界
        /// </summary>
        public static Dictionary<Window, double> TopBorder { get; }

        /// <summary>
        /// Windows registered through AutoDock, re-docked by SetMagneticDistance and removed when
        /// they close.
        /// </summary>
        public static List<Window> Windows { get; }

        /// <summary>
        /// Monitor list captured once when the class is first used, so monitors attached later are
        /// not seen.
        /// </summary>
        private static Forms.Screen[] screens;

        /// <summary>
        /// Device-independent units per physical pixel: a primary screen 1920 pixels wide reported
        /// as 1280 units gives 1280 / 1920 ≈ 0.667.
        /// </summary>
        private static double scale;

        static DockingManager()
        {
            LeftBorder = new Dictionary<Window, double>();
            TopBorder = new Dictionary<Window, double>();
            RightBorder = new Dictionary<Window, double>();
            BottomBorder = new Dictionary<Window, double>();
            screens = Forms.Screen.AllScreens;
            // Screen bounds are in physical pixels; window positions are in device-independent
            // units.
            scale = SystemParameters.PrimaryScreenWidth / Forms.Screen.PrimaryScreen.Bounds.Width;
            foreach (Forms.Screen screen in screens)
            {
                // A placeholder window is sized to the monitor, and its position lets
                // IsInSameScreen match it to the monitor it stands for.
                Window w = new Window()
                {
                    Left = screen.Bounds.Left * scale,
                    Top = screen.Bounds.Top * scale,
                    Width = screen.Bounds.Width * scale,
                    Height = screen.Bounds.Height * scale
                };
                // The placeholder is never shown; only its bounds and its use as a dictionary key
                // matter.
                w.Close();
                LeftBorder.Add(w, screen.Bounds.Left * scale);
                TopBorder.Add(w, screen.Bounds.Top * scale);
                RightBorder.Add(w, screen.Bounds.Right * scale);
                BottomBorder.Add(w, screen.Bounds.Bottom * scale);
            }

            Windows = new List<Window>();
        }

        /// <summary>
        /// 停靠指定窗体
        /// </summary>
        /// <param name="window"></param>
        public static void AutoDock(Window window)
        {
            // Registering and hooking Closed only on the first call keeps the handler from being
            // attached twice.
            if (!Windows.Contains(window))
            {
                Windows.Add(window);
                window.Closed += Window_Closed;
            }
            bool isHorizontalDock = false;
            bool isVerticalDock = false;
            // Edges are read before any change, so the bottom and right tests use the original
            // position even when top or left has just snapped.
            double windowTop = window.Top;
            double windowBottom = window.Top + window.ActualHeight;
            double windowLeft = window.Left;
            double windowRight = window.Left + window.ActualWidth;
            var horizontalSet = HorizontalSet(window);
            foreach (var border in horizontalSet)
            {
                // A match needs the edge within MagneticDistance on either side: with distance 10
                // and a border at 500, a top of 495 snaps to 500, while 489 does not.
                if (windowTop >= border - MagneticDistance && windowTop <= border + MagneticDistance)
                {
                    window.Top = border;
                    isHorizontalDock = true;
                    break;
                }
            }
            foreach (var border in horizontalSet)
            {
                if (windowBottom >= border - MagneticDistance && windowBottom <= border + MagneticDistance)
                {
                    // When the top has already snapped, the height changes so both edges line up;
                    // otherwise the whole window moves up or down so its bottom meets the border.
                    if (isHorizontalDock)
                        window.Height = border - window.Top;
                    else
                        window.Top = border - window.ActualHeight;
                    break;
                }
            }
            // 垂直停靠
            var verticalSet = VerticalSet(window);
            foreach (var border in verticalSet)
            {
                if (windowLeft >= border - MagneticDistance && windowLeft <= border + MagneticDistance)
                {
                    window.Left = border;
                    isVerticalDock = true;
                    break;
                }
            }
            foreach (var border in verticalSet)
            {
                if (windowRight >= border - MagneticDistance && windowRight <= border + MagneticDistance)
                {
                    if (isVerticalDock)
                        window.Width = border - window.Left;
                    else
                        window.Left = border - window.ActualWidth;
                    break;
                }
            }
            // Records the docked edges so other windows can snap to this one.
            Update(window);
        }

        /// <summary>
        /// 停靠所有窗体
        /// </summary>
        /// <param name="distance"></param>
        public static void SetMagneticDistance(double distance)
        {
            MagneticDistance = distance;
            // Each registered window is docked again with the new distance; none is added during
            // the loop, because each is already in Windows.
            foreach (var window in Windows)
            {
                AutoDock(window);
            }
        }

        /// <summary>
        /// 保存窗体界面信息
        /// </summary>
        /// <param name="window"></param>
        public static void Update(Window window)
        {
            // Indexer assignment adds the window on its first call and overwrites its edges after
            // that.
            LeftBorder[window] = window.Left;
            TopBorder[window] = window.Top;
            RightBorder[window] = window.Left + window.ActualWidth;
            BottomBorder[window] = window.Top + window.ActualHeight;
        }

        private static void Delete(Window window)
        {
            LeftBorder.Remove(window);
            TopBorder.Remove(window);
            RightBorder.Remove(window);
            BottomBorder.Remove(window);
            Windows.Remove(window);
            window.Closed -= Window_Closed;
        }

        /// <summary>
        /// Tops and bottoms of the other windows and placeholders on the same monitor go into one
        /// set, so a shared edge value is tested only once. The window's own edges are left out
        /// because IsInSameScreen returns false for the same window.
        /// </summary>
        private static HashSet<double> HorizontalSet(Window window)
        {
            var resoult = new HashSet<double>();
            resoult.AddRange(TopBorder.Where(i => IsInSameScreen(i.Key, window)).Select(i => i.Value));
            resoult.AddRange(BottomBorder.Where(i => IsInSameScreen(i.Key, window)).Select(i => i.Value));
            return resoult;
        }

        private static HashSet<double> VerticalSet(Window window)
        {
            var resoult = new HashSet<double>();
            resoult.AddRange(LeftBorder.Where(i => IsInSameScreen(i.Key, window)).Select(i => i.Value));
            resoult.AddRange(RightBorder.Where(i => IsInSameScreen(i.Key, window)).Select(i => i.Value));
            return resoult;
        }

        private static bool IsInSameScreen(Window window, Window window1)
        {
            if (window == window1)
                // 相同窗体
                return false;
            // Dividing by scale turns the top-left corners back into physical pixels, the units
            // Screen.Bounds uses.
            var p = new System.Drawing.Point((int)(window.Left / scale), (int)(window.Top / scale));
            var p1 = new System.Drawing.Point((int)(window1.Left / scale), (int)(window1.Top / scale));
            // The monitor is chosen by the first window's top-left corner alone. If that corner
            // lies on no monitor, the result is false.
            var screen = screens.FirstOrDefault(i => i.Bounds.Contains(p));
            return screen?.Bounds.Contains(p1) == true;
        }

        private static void Window_Closed(object sender, System.EventArgs e)
        {
            // The handler is also removed by Delete; both run on close.
            sender.As<Window>().Closed -= Window_Closed;
            Delete(sender.As<Window>());
        }
    }
}
