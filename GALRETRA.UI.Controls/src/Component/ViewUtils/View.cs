/*
 * Base window for the tool views that ViewManager opens, tying a WPF window to layout save and
 * restore. Outside the designer, the constructor hooks load, move, resize and close events. Loaded
 * records the header brush and the data context type, and moves and resizes re-dock the window
 * while the manager's layout mode is on. Closing removes the window from ViewManager, disposes it
 * and its data context, and unhooks the move, resize and close handlers. ViewRect, ViewState,
 * ViewStyle, ViewType and ViewDataContext are the values a saved layout carries, and
 * ViewDataContext requires a JsonObject-marked model.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.CSS.Utilitys.Dock;
using GALRETRA.UI.Utility;
using Newtonsoft.Json;
using System;
using System.Windows;
using System.Windows.Media;

namespace GALRETRA.UI.Controls.Component.ViewUtils
{
    public abstract class View : WindowBase, IView
    {
        private ViewAttribute viewAttribute;

        /// <summary>
        /// Event hooks are skipped in design mode, so the designer runs no manager or docking code.
        /// The border and minimum size apply in both modes.
        /// </summary>
        public View()
        {
            this.BorderThickness = new Thickness(1);

            if (!System.DesignerHelper.IsInDesignModeStatic)
            {
                this.ViewType = this.GetType();
                this.ShowInTaskbar = false;
                this.Closed += this.View_Closed;
                this.Loaded += this.View_Loaded;
                this.LocationChanged += this.View_LocationChanged;
                this.SizeChanged += this.View_SizeChanged;
            }

            MinHeight = 280;
            MinWidth = 280;
        }

        public System.Type DataContextType { get; set; }

        [JsonIgnore]
        public ViewAttribute ViewAttribute
        {
            get
            {
                return this.viewAttribute;
            }
            // A null attribute throws on Title. The icon geometry is cloned rather than shared
            // with the resource, then painted white inside a uniformly stretched brush. A missing
            // geometry leaves an empty drawing.
            set
            {
                this.viewAttribute = value;
                this.Title = value.Title;
                DrawingGroup drawingGroup = new DrawingGroup();
                var clone = value.Icon?.Clone();
                drawingGroup.Children.Add(new GeometryDrawing()
                {
                    Brush = System.Windows.Media.Brushes.White,
                    Geometry = clone
                });
                DrawingBrush drawingBrush = new DrawingBrush()
                {
                    Drawing = drawingGroup,
                    Stretch = Stretch.Uniform
                };
                this.Icon = drawingBrush;
            }
        }

        public object ViewDataContext
        {
            get
            {
                return DataContext;
            }
            // A null value is ignored and keeps the current DataContext. Any other model must
            // carry JsonObjectAttribute, because layout saving serializes it; without it the
            // setter throws before assigning.
            set
            {
                if (value != null)
                {
                    if (value.GetAttribute<JsonObjectAttribute>(true) == null)
                    {
                        throw new Exception("Unfind JsonObjectAttribute On Class " + value.GetType().FullName);
                    }
                    DataContext = value;
                }
            }
        }

        public Rect ViewRect
        {
            get { return new Rect(Left, Top, Width, Height); }
            // A maximized window is dropped to Normal before the bounds are written and then
            // maximized again, so the bounds apply to the normal-state window and the maximized
            // state is kept.
            set
            {
                bool isMax = ViewState == WindowState.Maximized;
                if (isMax)
                {
                    ViewState = WindowState.Normal;
                }

                Height = value.Height;
                Left = value.Left;
                Top = value.Top;
                Width = value.Width;

                if (isMax)
                {
                    ViewState = WindowState.Maximized;
                }
            }
        }

        public System.Windows.WindowState ViewState
        {
            get
            {
                return this.WindowState;
            }
            set
            {
                this.WindowState = value;
            }
        }

        public System.Windows.WindowStyle ViewStyle
        {
            get
            {
                return this.WindowStyle;
            }
            set
            {
                this.WindowStyle = value;
            }
        }

        public System.Type ViewType { get; set; }

        public static View Create<T>() where T : View, new()
        {
            return new T();
        }

        /// <summary>
        /// A request to minimize hides the window instead of minimizing it. Any other state shows
        /// the window if it is hidden and pins it topmost. Afterwards, a window whose real state is
        /// Minimized is restored to Normal in every case.
        /// </summary>
        public void ChangeWindowState(System.Windows.WindowState windowState)
        {
            if (windowState == System.Windows.WindowState.Minimized)
            {
                this.Hide();
            }
            else
            {
                if (this.Visibility != System.Windows.Visibility.Visible)
                {
                    this.Show();
                }

                this.Topmost = true;
            }

            if (this.WindowState == System.Windows.WindowState.Minimized)
            {
                this.WindowState = System.Windows.WindowState.Normal;
            }
        }

        /// <summary>
        /// Header brush captured at Loaded, which Flash puts back when it finishes.
        /// </summary>
        Brush background;

        /// <summary>
        /// Runs on a worker task so the sleeps don't block the UI thread. It queues six header
        /// updates 100 ms apart that alternate orange with the saved brush, then queues the saved
        /// brush once more.
        /// </summary>
        public void Flash()
        {
            System.Threading.Tasks.Task.Run(() =>
            {
                for (int i = 0; i < 6; i++)
                {
                    DispatcherHelper.CheckBeginInvokeOnUI(() =>
                    {
                        this.HeaderBar.Background = i % 2 == 1 ? System.Windows.Media.Brushes.Orange : background;
                    });

                    System.Threading.Thread.Sleep(100);
                }

                DispatcherHelper.CheckBeginInvokeOnUI(() => this.HeaderBar.Background = background);
            });
        }

        /// <summary>
        /// Shows the window and then activates it, so it also takes focus.
        /// </summary>
        public void Show()
        {
            base.Show();
            this.Activate();
        }

        public void TopMost(bool isTopMost)
        {
            this.Topmost = isTopMost;
        }

        /// <summary>
        /// Docking runs only while the manager's layout mode is enabled, so moves and resizes do
        /// nothing extra otherwise.
        /// </summary>
        private void AutoDock()
        {
            if (ViewManager.Instance.EnableLayout)
            {
                DockingManager.AutoDock(this);
            }
        }

        /// <summary>
        /// Unregistering comes first, so the manager no longer holds a closed window.
        /// ViewManager.Clear relies on this to shrink its list while it closes views.
        /// </summary>
        private void View_Closed(object sender, System.EventArgs e)
        {
            ViewManager.Instance.Remove(this);

            (this as IDisposable)?.Dispose();
            (this.DataContext as IDisposable)?.Dispose();

            LocationChanged -= this.View_LocationChanged;
            SizeChanged -= this.View_SizeChanged;
            Closed -= this.View_Closed;
        }

        /// <summary>
        /// The background is captured here for Flash, and DataContextType is recorded so a saved
        /// layout can rebuild the model as that type. Models implementing IWindow get a back
        /// reference to this window.
        /// </summary>
        private void View_Loaded(object sender, RoutedEventArgs e)
        {
            background = this.HeaderBar.Background;
            DataContextType = DataContext?.GetType();
            if (DataContext is GALRETRA.UI.Controls.Models.IWindow)
                ((GALRETRA.UI.Controls.Models.IWindow)DataContext).Window = this;
            this.AutoDock();
        }

        private void View_LocationChanged(object sender, System.EventArgs e)
        {
            this.AutoDock();
        }

        private void View_SizeChanged(object sender, System.Windows.SizeChangedEventArgs e)
        {
            this.AutoDock();
        }

        /// <summary>
        /// Explicit IView member, so the manager can close a view through the interface.
        /// </summary>
        void IView.Close()
        {
            this.Close();
        }
    }
}
