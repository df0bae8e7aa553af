/*
 * Builds the balloon's look in code: a 300-wide white border around wrapping message text, with a
 * thick left edge coloured by GetBrush from the beep type. A click always closes the open balloon
 * through NotifyIconUnitl, then calls onClick if one was given. The beep waits for Loaded, so it
 * sounds when the balloon is shown, not when it is made.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using GALRETRA.UI.Utility;

namespace NotifyIcon
{
    /// <summary>
    /// 托盘气泡：a message box for NotifyIconUnitl.ShowBalloonTip, edged in the colour of its kind.
    /// A click closes it and runs onClick; with isBeep it beeps once when shown.
    /// </summary>
    public class CustomBalloon : UserControl
    {
        public CustomBalloon(string message, Action onClick = null, BeepType beepType = BeepType.Default, bool isBeep = false)
        {
            Width = 300;
            Content = new Border
            {
                Background = Brushes.White,
                BorderBrush = GetBrush(beepType),
                BorderThickness = new Thickness(4, 1, 1, 1),
                Padding = new Thickness(10),
                Child = new TextBlock { Text = message, TextWrapping = TextWrapping.Wrap }
            };
            // The hand cursor appears only when there is an action; a click still closes the
            // balloon without one.
            if (onClick != null)
                Cursor = Cursors.Hand;
            MouseLeftButtonUp += (sender, e) =>
            {
                NotifyIconUnitl.CloseBalloon();
                onClick?.Invoke();
            };
            if (isBeep)
                Loaded += (sender, e) => BeepUtility.Beep(beepType);
        }

        private static Brush GetBrush(BeepType beepType)
        {
            switch (beepType)
            {
                case BeepType.Success:
                    return Brushes.SeaGreen;
                case BeepType.Error:
                    return Brushes.Red;
                case BeepType.Information:
                    return Brushes.DodgerBlue;
                default:
                    return Brushes.Gray;
            }
        }
    }
}
