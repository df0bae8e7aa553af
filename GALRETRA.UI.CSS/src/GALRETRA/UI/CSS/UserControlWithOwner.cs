/*
 * Shows a UserControl above the window WindowsManager reports as current. Normally the control
 * becomes an overlay in the owner's root Grid. If there is no owner, the owner holds a
 * WindowsFormsHost, or GetShowWindow is true, it is hosted in a borderless transparent Window
 * instead, optionally with a dimming Border over the owner. The Owner setter moves the Closing
 * subscription from window to window. When the owner closes, OnOwnerClosed runs, and by default it
 * calls Close to undo either placement.
 */
using GALRETRA.UI.Utility;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace GALRETRA.UI.CSS
{
    public abstract class UserControlWithOwner : UserControl
    {
        /// <summary>
        /// Set by Close and never cleared. Only the separate-window path checks it, closing the new
        /// window at once instead of showing it.
        /// </summary>
        bool _IsClosed;
        /// <summary>
        /// A dimming layer added to the owner's grid when IsShowOnwerBorder is true; it is removed
        /// when the popup window closes.
        /// </summary>
        private Border border;
        private Grid grid;
        private Window owner;
        private Window window;

        public UserControlWithOwner()
        {
            // Binding to the current window at construction means that window's Closing event is
            // watched before Show runs.
            if (Owner != WindowsManager.Instance.CurrentWindow)
                Owner = WindowsManager.Instance.CurrentWindow;
            _IsClosed = false;
        }
        /// <summary>
        /// An override returning true forces the separate-window path.
        /// </summary>
        public virtual bool GetShowWindow { get => false; }

        public virtual bool IsShowOnwerBorder
        {
            get { return false; }
        }

        public Window Owner
        {
            get { return owner; }
            protected set
            {
                if (owner == value) return;
                // Leaving an owner removes this control from that owner's root grid, when the root
                // is a Grid.
                if (owner?.Content is Grid ownerGrid)
                {
                    grid = ownerGrid;
                    if (grid.Children.Contains(this))
                        grid.Children.Remove(this);
                }

                if (owner != null)
                    owner.Closing -= Value_Closing;
                owner = value;
                if (value == null) return;
                // Removing the handler before adding it keeps a single subscription, even if this
                // window was already subscribed.
                value.Closing -= Value_Closing;
                value.Closing += Value_Closing;
            }
        }

        public virtual void Close()
        {
            if ((grid != null) && grid.Children.Contains(this))
                grid.Children.Remove(this);
            // Only the separate-window path sets window; after an overlay there is no window to
            // close.
            window?.Close();
            _IsClosed = true;
        }

        protected virtual void OnOwnerClosed()
        {
            Close();
        }

        protected virtual void Show(bool isSetOwner = true, bool isShowDialog = true)
        {
            if (isSetOwner)
                Owner = WindowsManager.Instance.CurrentWindow;
            if (!System.DesignerHelper.IsInDesignModeStatic)
            {
                if ((Owner != null) && Owner.FindVisualChild<System.Windows.Forms.Integration.WindowsFormsHost>() == null && !GetShowWindow)
                {
                    // A Grid without row or column definitions has a single cell covering all of
                    // it, so the control added there lies over the existing content.
                    if (Owner.Content is Grid grid && (grid.RowDefinitions.Count == 0) &&
                        (grid.ColumnDefinitions.Count == 0))
                    {
                        this.grid = (Grid) owner.Content;
                    }
                    else
                    {
                        // Any other root content is moved into a new stretching Grid, which then
                        // becomes the owner's content.
                        this.grid = new Grid
                        {
                            VerticalAlignment = VerticalAlignment.Stretch,
                            HorizontalAlignment = HorizontalAlignment.Stretch,
                        };
                        // A new grid has zero ActualWidth and ActualHeight until it is laid out,
                        // so the size is copied again once it loads.
                        this.grid.Loaded += (sender, e) =>
                        {
                            Width = this.grid.ActualWidth;
                            Height = this.grid.ActualHeight;
                        };
                        var content = (UIElement) Owner.Content;
                        Owner.Content = this.grid;
                        this.grid.Children.Add(content);
                    }
                    Width = this.grid.ActualWidth;
                    Height = this.grid.ActualHeight;
                    var parent = this.FindParent<DependencyObject>();
                    // A WPF element can have only one parent, so it is removed from any other
                    // panel before it is added to the grid.
                    if ((parent != null) && (parent != this.grid))
                    {
                        var panel = parent as Panel;
                        panel?.Children.Remove(this);
                    }
                    if (!this.grid.Children.Contains(this))
                        this.grid.Children.Add(this);
                }
                else
                {
                    window = new Window
                    {
                        AllowsTransparency = true,
                        Background = null,
                        Content = this,
                        ShowInTaskbar = false,
                        WindowStartupLocation = WindowStartupLocation.CenterScreen,
                        WindowStyle = WindowStyle.None
                    };
                    // The window has no frame, so dragging with the left button held moves it.
                    window.MouseMove += (sender, e) =>
                    {
                        if (e.LeftButton == MouseButtonState.Pressed)
                        {
                            window.DragMove();
                        }
                    };
                    if (Owner != null)
                    {
                        window.Owner = Owner;
                        window.Height = Owner.ActualHeight;
                        window.Width = Owner.ActualWidth;
                        window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    }
                    window.Closed += (sender, e) =>
                    {
                        if (Owner != null)
                        {
                            if ((grid != null) && grid.Children.Contains(border))
                                grid.Children.Remove(border);
                            // Activating the owner after the popup closes gives the owner focus
                            // again.
                            Owner.Activate();
                        }
                    };
                    if (IsShowOnwerBorder)
                    {
                        border = new Border
                        {
                            Background = (SolidColorBrush)Application.Current.Resources["LoadingBackground"],
                        };
                        if (Owner != null)
                        {
                            if (Owner.Content is Grid grid && (grid.RowDefinitions.Count == 0) &&
                                (grid.ColumnDefinitions.Count == 0))
                            {
                                this.grid = grid;
                            }
                            else
                            {
                                this.grid = new Grid();
                                var content = (UIElement)Owner.Content;
                                Owner.Content = this.grid;
                                this.grid.Children.Add(content);
                            }
                            this.grid.Children.Add(border);
                        }
                    }
                    if (_IsClosed)
                    {
                        window.Close();
                        return;
                    }
                    // ShowDialog blocks until the window closes; Show returns at once.
                    if (isShowDialog)
                        window.ShowDialog();
                    else
                        window.Show();
                }
            }
        }

        private void Value_Closing(object sender, EventArgs e)
        {
            OnOwnerClosed();
        }
    }
}
