/*
 * Keeps the selected tab of a TabControlEx in step with the vertical position of a ScrollViewer
 * that shows a bound ItemsControl, with tab index i matched to item i. Choosing a tab animates the
 * viewer to that item's offset through the animatable VerticalOffsetEx. Scrolling the viewer
 * selects the tab whose item lies at the current offset. The changeType field records whether the
 * last user action was a wheel scroll or a click, and each direction stands down while the other
 * is active, so the two updates do not feed back into each other. BindingItemsControl has to be
 * set before BindScrollViewer, because the scroll handler is attached only when both are present.
 */
using GALRETRA.UI.Utility;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace GALRETRA.UI.CSS.Controls
{
    /// <summary>
    /// TabPanelEx
    /// </summary>
    public class TabPanelEx : TabPanel
    {
        /// <summary>
        /// On change, every UIElement returned by FindVisualChilds for each current item gets a
        /// click handler that selects the tab with the same index. Items must be DependencyObjects
        /// for the cast, and items added later get no handler.
        /// </summary>
        public static readonly DependencyProperty BindingItemsControlProperty = DependencyProperty.Register("BindingItemsControl", typeof(ItemsControl), typeof(TabPanelEx), new PropertyMetadata(null, OnBindingItemsControlPropertyChanged));

        /// <summary>
        /// Setting this attaches the scroll handler only if BindingItemsControl is already set,
        /// since SetScrollViewerScrollEvent checks both.
        /// </summary>
        public static readonly DependencyProperty BindScrollViewerProperty = DependencyProperty.Register("BindScrollViewer", typeof(ScrollViewer), typeof(TabPanelEx), new PropertyMetadata(null, OnBindScrollViewerPropertyChanged));

        public static readonly DependencyProperty TabControlExProperty = DependencyProperty.Register("TabControlEx", typeof(TabControlEx), typeof(TabPanelEx), new PropertyMetadata(null, OnTabControlExPropertyChanged));

        /// <summary>
        /// ScrollViewer.VerticalOffset is read-only and cannot be animated, so ScrollToSelection
        /// animates this property and its change callback forwards each frame's value to
        /// ScrollToVerticalOffset.
        /// </summary>
        public static readonly DependencyProperty VerticalOffsetExProperty = DependencyProperty.Register("VerticalOffsetEx", typeof(double), typeof(TabPanelEx), new PropertyMetadata(0.0, OnVerticalOffsetExChanged));

        /// <summary>
        /// Set to Scroll after a mouse wheel over the panel or the TabControlEx, and to Select
        /// after a left click on a tab header or the TabControlEx. ScrollToSelection returns while
        /// it is Scroll, and ScrollViewer_ScrollChanged returns while it is Select.
        /// </summary>
        private ChangeType changeType;

        /// <summary>
        /// True between a click on bound or tab content and the next SelectionChanged, telling
        /// TabControlEx_SelectionChanged not to scroll the viewer for that selection.
        /// </summary>
        private bool isTabContentClick;

        static TabPanelEx()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(TabPanelEx), new FrameworkPropertyMetadata(typeof(TabPanelEx)));
        }

        public TabPanelEx()
        {
            if (!DesignerHelper.IsInDesignModeStatic)
            {
                // Preview events tunnel from the window downward, so this reset runs before any
                // content handler sets the flag again for the same click; a click anywhere else
                // therefore clears a stale flag.
                Application.Current.MainWindow.PreviewMouseLeftButtonDown += (sender, e) =>
                {
                    isTabContentClick = false;
                };
            }
        }

        /// <summary>
        /// Get Or Set BindingItemsControl
        /// </summary>
        public ItemsControl BindingItemsControl
        {
            get { return (ItemsControl)GetValue(BindingItemsControlProperty); }
            set { SetValue(BindingItemsControlProperty, value); }
        }

        /// <summary>
        /// Get Or Set BindScrollViewer
        /// </summary>
        public ScrollViewer BindScrollViewer
        {
            get { return (ScrollViewer)GetValue(BindScrollViewerProperty); }
            set { SetValue(BindScrollViewerProperty, value); }
        }

        /// <summary>
        /// Get Or Set TabControlEx
        /// </summary>
        public TabControlEx TabControlEx
        {
            get { return (TabControlEx)GetValue(TabControlExProperty); }
            set { SetValue(TabControlExProperty, value); }
        }

        /// <summary>
        /// Get Or Set VerticalOffsetEx
        /// </summary>
        public double VerticalOffsetEx
        {
            get { return (double)GetValue(VerticalOffsetExProperty); }
            set { SetValue(VerticalOffsetExProperty, value); }
        }

        /// <summary>
        /// 获取子控件
        /// </summary>
        protected T GetChildControl<T>(string controlName) where T : DependencyObject
        {
            return GetTemplateChild(controlName) as T;
        }

        /// <summary>
        /// 当被重写,用于当Panel是ItemsControl中的ItemPanel时产生负责内容的布置的效果
        /// </summary>
        protected override void OnIsItemsHostChanged(bool oldIsItemsHost, bool newIsItemsHost)
        {
            base.OnIsItemsHostChanged(oldIsItemsHost, newIsItemsHost);
            // Every child must be a TabItem or the cast throws. Each handler is removed before
            // being added, so repeated calls do not attach it twice.
            foreach (TabItem item in Children)
            {
                item.PreviewMouseLeftButtonDown -= TabPanelEx_PreviewMouseLeftButtonDown;
                item.PreviewMouseLeftButtonDown += TabPanelEx_PreviewMouseLeftButtonDown;

                // When present, the content must be a UIElement for the cast. Clicks on it count
                // as a content click rather than a header selection.
                if (item.Content != null)
                {
                    ((UIElement)item.Content).PreviewMouseLeftButtonDown -= TabPanelEx_PreviewMouseLeftButtonDown1;
                    ((UIElement)item.Content).PreviewMouseLeftButtonDown += TabPanelEx_PreviewMouseLeftButtonDown1;
                }
            }
        }

        /// <summary>
        /// 鼠标滚轮滚动时发生
        /// </summary>
        protected override void OnMouseWheel(MouseWheelEventArgs e)
        {
            base.OnMouseWheel(e);
            changeType = ChangeType.Scroll;
        }

        private static void OnBindingItemsControlPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is TabPanelEx tabPanel) || (tabPanel.BindingItemsControl == null))
            {
                return;
            }

            foreach (var item in tabPanel.BindingItemsControl.Items)
            {
                foreach (UIElement uiElement in ((DependencyObject)item).FindVisualChilds<UIElement>())
                {
                    uiElement.PreviewMouseLeftButtonDown += (sender, e1) =>
                    {
                        tabPanel.isTabContentClick = true;
                        // The index is looked up at click time, so the tab at the item's current
                        // position is chosen. The flag set just before keeps the resulting
                        // SelectionChanged from scrolling the viewer back.
                        tabPanel.TabControlEx.SelectedItem = tabPanel.TabControlEx.Items[tabPanel.BindingItemsControl.Items.IndexOf(item)];
                    };
                }
            }
        }

        private static void OnBindScrollViewerPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as TabPanelEx).SetScrollViewerScrollEvent();
        }

        private static void OnTabControlExPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var tabPanel = (TabPanelEx)d;
            if (tabPanel.TabControlEx == null)
            {
                return;
            }

            // Removing before adding keeps a repeated assignment of the same control from
            // subscribing twice.
            tabPanel.TabControlEx.SelectionChanged -= tabPanel.TabControlEx_SelectionChanged;
            tabPanel.TabControlEx.SelectionChanged += tabPanel.TabControlEx_SelectionChanged;
            tabPanel.TabControlEx.PreviewMouseLeftButtonDown -= tabPanel.Tp_MouseLeftButtonDown;
            tabPanel.TabControlEx.PreviewMouseLeftButtonDown += tabPanel.Tp_MouseLeftButtonDown;
            tabPanel.TabControlEx.PreviewMouseWheel -= tabPanel.TabControlEx_PreviewMouseWheel;
            tabPanel.TabControlEx.PreviewMouseWheel += tabPanel.TabControlEx_PreviewMouseWheel;
        }

        private static void OnVerticalOffsetExChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as TabPanelEx).BindScrollViewer?.ScrollToVerticalOffset((double)e.NewValue);
        }

        private bool Check()
        {
            if (BindScrollViewer == null)
            {
                return false;
            }
            return BindingItemsControl != null;
        }

        /// <summary>
        /// Finds the child that is the selected item and animates from the viewer's current offset
        /// to the Y offset of the bound item at the same index, over 500 ms. It does nothing after
        /// a wheel scroll, so a selection made by ScrollViewer_ScrollChanged does not move the
        /// viewer again.
        /// </summary>
        private void ScrollToSelection(object selection)
        {
            if (!Check() || changeType == ChangeType.Scroll)
            {
                return;
            }

            int index;
            for (index = 0; index < Children.Count; index++)
            {
                if (Children[index] == selection)
                {
                    // A tab with no bound item at its index is skipped.
                    if (index >= BindingItemsControl.Items.Count)
                    {
                        continue;
                    }
                    // GetOffset returns the item's offset relative to its visual parent, and that
                    // Y value is used as the scroll target.
                    var offset = VisualTreeHelper.GetOffset(BindingItemsControl.Items[index] as Visual);
                    var animation = new DoubleAnimation(BindScrollViewer.VerticalOffset, offset.Y, new Duration(System.TimeSpan.FromMilliseconds(500)));
                    BeginAnimation(VerticalOffsetExProperty, animation);
                }
            }
        }


        /// <summary>
        /// Sums the items' ActualHeight until the total passes the current offset, then selects
        /// that index. Example: heights 100, 200 and 150 with an offset of 250 give totals of 100
        /// and then 300, so tab 1 is selected. It returns after a click, so the animation started
        /// by ScrollToSelection does not change the selection midway.
        /// </summary>
        private void ScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            if (!Check() || changeType == ChangeType.Select)
            {
                return;
            }

            double sv = BindScrollViewer.VerticalOffset;
            // At offset 0 the selection is left as it is.
            if (sv <= 0)
            {
                //不滚动
                return;
            }

            double ah = 0;
            for (int index = 0; index < BindingItemsControl.Items.Count; index++)
            {
                // Items that are not FrameworkElements add no height.
                if (BindingItemsControl.Items[index] is FrameworkElement item)
                {
                    ah += item.ActualHeight;
                    // If any Popup inside the viewer is open, every matching index is passed over
                    // and the selection stays unchanged. Indexes at or beyond the tab count are
                    // never selected.
                    bool isPopupClose = BindScrollViewer.FindVisualChilds<Popup>().Aggregate(true, (current, popup) => current & !popup.IsOpen);
                    if (ah > sv && index < Children.Count)
                    {
                        //当前选中的显示成Tab
                        if (isPopupClose)
                        {
                            if (TabControlEx == null)
                            {
                                return;
                            }
                            // This raises SelectionChanged, which reaches ScrollToSelection but
                            // stops there because changeType is Scroll.
                            TabControlEx.SelectedIndex = index;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 添加ScrollChanged事件
        /// </summary>
        private void SetScrollViewerScrollEvent()
        {
            if (!Check())
            {
                return;
            }
            // The handler is added on every qualifying change of BindScrollViewer.
            BindScrollViewer.ScrollChanged += ScrollViewer_ScrollChanged;
        }

        #region Event

        private void TabControlEx_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            changeType = ChangeType.Scroll;
        }

        private void TabControlEx_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Selections from header clicks or from ScrollViewer_ScrollChanged go on to scroll,
            // and those from content clicks do not. The flag is cleared either way, so it covers
            // only one selection.
            if (!isTabContentClick)
            {
                ScrollToSelection(TabControlEx.SelectedItem);
            }
            isTabContentClick = false;
        }

        private void TabPanelEx_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            changeType = ChangeType.Select;
        }

        private void TabPanelEx_PreviewMouseLeftButtonDown1(object sender, MouseButtonEventArgs e)
        {
            isTabContentClick = true;
        }

        private void Tp_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            changeType = ChangeType.Select;
        }
        #endregion
    }
}
