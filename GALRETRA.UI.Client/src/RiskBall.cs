/*
 * Shows a draggable risk ball for non-admin users, bound to the shared RiskBallViewModel, and
 * collapses it for admins. Dragging moves the ball inside the canvas, and the final position is
 * clamped and saved to the user config, from which it is restored on load. A click without a drag
 * toggles the auto-order popup, and a double-click outside any grid opens the single risk window.
 */
using System;
using GALRETRA.UI.Client.ViewModels;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Controls;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Structs.APIStructs;
using GALRETRA.UI.Utility;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GALRETRA.UI.Client
{
    /// <summary>
    /// RiskBall.xaml 的交互逻辑
    /// </summary>
    public partial class RiskBall : UserControl
    {
        /// <summary>
        /// Set by each drag step and cleared on mouse-up, so the mouse-up that ends a drag is not
        /// taken as a click.
        /// </summary>
        private bool isDraged = false;

        public RiskBall()
        {
            InitializeComponent();
            // Admins get no size or load handlers, so for them no position is restored or clamped.
            if (LoginInfo.UserType != UserType.Admin)
            {
                DataContext = RiskBallViewModel.Instance;
                SizeChanged += MainWindow_SizeChanged;
                Loaded += RiskBall_Loaded;
                Visibility = Visibility.Visible;
            }
            else
            {
                Visibility = Visibility.Collapsed;
            }
        }
        private void AutoOrder_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The popup change is attempted once; an exception is swallowed and the change is
            // abandoned so the UI thread is never held in a loop.
            bool repert = false;
            while (!repert)
            {
                try
                {
                    if (AutoOrder.Visibility == Visibility.Visible)
                    {
                        if (popup.IsOpen)
                        {
                            popup.IsOpen = false;
                        }
                        popup.IsOpen = true;
                    }
                    else if (AutoOrder.Visibility == Visibility.Hidden || AutoOrder.Visibility == Visibility.Collapsed)
                    {
                        popup.IsOpen = false;
                    }
                    repert = true;
                }
                catch
                {
                    repert = true;
                }
            }
        }
        private void Border_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (AutoCancelManager.Instance.OrderVisibility == Visibility.Visible)
            {
                // A release whose source is a DataGrid leaves the popup alone, though the drag
                // flag is still cleared.
                if (!(e.Source is DataGrid))
                {
                    if (!isDraged)
                    {
                        popup.IsOpen = !popup.IsOpen;
                    }
                    else if (popup.IsOpen)
                    {
                        popup.IsOpen = false;
                        popup.IsOpen = true;
                    }
                }
                isDraged = false;
            }
        }
        private void MainWindow_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            SetRange();
        }
        private void RiskBall_Loaded(object sender, RoutedEventArgs e)
        {
            if (DesignerHelper.IsInDesignModeStatic)
            {
                return;
            }

            UserConfig userConfig = DataCoach.Instance.GetUserConfig();
            // A sum of zero or less counts as no saved position, so a ball saved at exactly 0 and
            // 0 keeps its layout position.
            if (userConfig.RiskBallLeft + userConfig.RiskBallTop > 0)
            {
                Canvas.SetLeft(FKE, userConfig.RiskBallLeft);
                Canvas.SetTop(FKE, userConfig.RiskBallTop);
            }
            AutoOrder.IsVisibleChanged += AutoOrder_IsVisibleChanged;
        }
        /// <summary>
        /// Clamps negatives to 0 and then caps each side at canvas size minus ball size; with a
        /// canvas 300 high and a ball 50 high, a top of 280 becomes 250.
        /// </summary>
        private void SetRange()
        {
            if (Canvas.GetTop(FKE) < 0)
            {
                Canvas.SetTop(FKE, 0);
            }
            if (Canvas.GetLeft(FKE) < 0)
            {
                Canvas.SetLeft(FKE, 0);
            }
            if (Canvas.GetTop(FKE) > Canvas.ActualHeight - FKE.ActualHeight)
            {
                Canvas.SetTop(FKE, Canvas.ActualHeight - FKE.ActualHeight);
            }
            if (Canvas.GetLeft(FKE) > Canvas.ActualWidth - FKE.ActualWidth)
            {
                Canvas.SetLeft(FKE, Canvas.ActualWidth - FKE.ActualWidth);
            }
        }
        private void Thumb_DragCompleted(object sender, System.Windows.Controls.Primitives.DragCompletedEventArgs e)
        {
            SetRange();
            // Clamping first means the stored position fits the current canvas.
            var userConfig = DataCoach.Instance.GetUserConfig();
            userConfig.RiskBallLeft = Canvas.GetLeft(FKE);
            userConfig.RiskBallTop = Canvas.GetTop(FKE);
            SqliteHelper.Instance().Update(userConfig);
        }
        private void Thumb_DragDelta(object sender, System.Windows.Controls.Primitives.DragDeltaEventArgs e)
        {
            // Each axis moves only if the whole step keeps the ball inside; otherwise that step is
            // dropped, not clamped: left 10 with a change of -15 would give -5, so left stays 10.
            if (Canvas.GetLeft(FKE) + e.HorizontalChange <= Canvas.ActualWidth - FKE.ActualWidth && Canvas.GetLeft(FKE) + e.HorizontalChange >= 0)
            {
                Canvas.SetLeft(FKE, Canvas.GetLeft(FKE) + e.HorizontalChange);
            }
            if (Canvas.GetTop(FKE) + e.VerticalChange <= Canvas.ActualHeight - FKE.ActualHeight && Canvas.GetTop(FKE) + e.VerticalChange >= 0)
            {
                Canvas.SetTop(FKE, Canvas.GetTop(FKE) + e.VerticalChange);
            }
            isDraged = true;
        }
        private void UserControl_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Double-clicks that start inside a DataGrid do not open the risk window.
            if (e.OriginalSource.As<DependencyObject>().FindParent<DataGrid>() == null)
            {
                RiskView.SingleShow();
            }
        }
    }
}
