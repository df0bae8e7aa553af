using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;

using Forms = System.Windows.Forms;

namespace NotifyIcon
{
    /// <summary>
    /// 托盘图标：the program's icon in the notification area. A left click opens the view given to
    /// Start beside the mouse; balloons pop up at the bottom right of the work area, one at a time.
    /// </summary>
    public static class NotifyIconUnitl
    {
        private static Forms.NotifyIcon notifyIcon;
        private static Popup trayPopup;
        private static Popup balloonPopup;
        private static DispatcherTimer balloonTimer;

        /// <summary>
        /// Shows the tray icon, with the icon of the program's exe. Later calls do nothing.
        /// </summary>
        public static void Start(FrameworkElement view)
        {
            if (notifyIcon != null)
                return;
            trayPopup = new Popup
            {
                Child = view,
                Placement = PlacementMode.Mouse,
                StaysOpen = false,
                AllowsTransparency = true
            };
            notifyIcon = new Forms.NotifyIcon
            {
                Icon = System.Drawing.Icon.ExtractAssociatedIcon((Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).Location),
                Visible = true
            };
            notifyIcon.MouseClick += (sender, e) =>
            {
                if (e.Button == Forms.MouseButtons.Left)
                    trayPopup.IsOpen = true;
            };
        }

        /// <summary>
        /// Shows the balloon in place of any balloon still open. It closes after timeout
        /// milliseconds, or when clicked if no timeout is given.
        /// </summary>
        public static void ShowBalloonTip(CustomBalloon balloon, PopupAnimation animation, int? timeout = null)
        {
            CloseBalloon();
            var workArea = SystemParameters.WorkArea;
            balloon.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            balloonPopup = new Popup
            {
                Child = balloon,
                Placement = PlacementMode.AbsolutePoint,
                HorizontalOffset = workArea.Right - balloon.DesiredSize.Width,
                VerticalOffset = workArea.Bottom - balloon.DesiredSize.Height,
                PopupAnimation = animation,
                AllowsTransparency = true,
                StaysOpen = true,
                IsOpen = true
            };
            if (timeout.HasValue)
            {
                balloonTimer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(timeout.Value) };
                balloonTimer.Tick += (sender, e) => CloseBalloon();
                balloonTimer.Start();
            }
        }

        /// <summary>
        /// Closes the open balloon, if any.
        /// </summary>
        public static void CloseBalloon()
        {
            balloonTimer?.Stop();
            balloonTimer = null;
            if (balloonPopup != null)
            {
                balloonPopup.IsOpen = false;
                balloonPopup.Child = null;
                balloonPopup = null;
            }
        }

        /// <summary>
        /// Removes the tray icon and closes its popups.
        /// </summary>
        public static void Close()
        {
            CloseBalloon();
            if (trayPopup != null)
            {
                trayPopup.IsOpen = false;
                trayPopup = null;
            }
            notifyIcon?.Dispose();
            notifyIcon = null;
        }
    }
}
