/*
 * Adds scrolling behaviours to an ItemsControl through bindable properties: mouse-wheel to
 * horizontal line scrolling, suppressed touch boundary feedback, RollBottomCommand at the bottom
 * of the list, and an animated scroll to ScrollToItemIndex. OnAttached stores the control and
 * calls three Set methods, and the matching property callbacks call them again. Those methods hook
 * handlers, partly on Loaded, because the inner ScrollViewer exists only after the template is
 * applied. The ScrollViewer found then is shared by the bottom check and index scrolling, which
 * does nothing until it is found.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Media;
namespace GALRETRA.UI.CSS
{
    using System.Windows.Interactivity;
    using GALRETRA.UI.Utility;

    /// <summary>
    /// ItemsControlExtend
    /// </summary>
    public class ItemsControlExtend : Behavior<ItemsControl>
    {
        private ItemsControl itemsControl;
        /// <summary>
        /// Found on Loaded, or on the first wheel event if it was missing then.
        /// </summary>
        private ScrollViewer scrollViewer;

        // 使用 DependencyProperty 作为 IsEnableManipulationBoundaryFeedback 的后备存储。  This enables animation, styling, binding, etc...
        /// <summary>
        /// IsEnableManipulationBoundaryFeedback 依赖属性
        /// </summary>
        public static readonly DependencyProperty IsEnableManipulationBoundaryFeedbackProperty =
            DependencyProperty.Register("IsEnableManipulationBoundaryFeedback", typeof(bool), typeof(ItemsControlExtend), new PropertyMetadata(false, OnIsEnableManipulationBoundaryFeedbackPropertyChanged));

        /// <summary>
        /// 是否启用触摸边界反馈
        /// </summary>
        public bool IsEnableManipulationBoundaryFeedback
        {
            get { return (bool)GetValue(IsEnableManipulationBoundaryFeedbackProperty); }
            set { SetValue(IsEnableManipulationBoundaryFeedbackProperty, value); }
        }

        // Using a DependencyProperty as the backing store for IsHorizontalRoll.  This enables animation, styling, binding, etc...
        /// <summary>
        /// IsHorizontalRoll 依赖属性
        /// </summary>
        public static readonly DependencyProperty IsHorizontalRollProperty =
            DependencyProperty.Register("IsHorizontalRoll", typeof(bool), typeof(ItemsControlExtend), new PropertyMetadata(false, OnIsHorizontalRollPropertyChanged));

        /// <summary>
        /// 滚轮是否水平方向滚动
        /// </summary>
        public bool IsHorizontalRoll
        {
            get { return (bool)GetValue(IsHorizontalRollProperty); }
            set { SetValue(IsHorizontalRollProperty, value); }
        }

        // Using a DependencyProperty as the backing store for RollBottomCommand.  This enables animation, styling, binding, etc...
        /// <summary>
        /// RollBottomCommand 依赖属性
        /// </summary>
        public static readonly DependencyProperty RollBottomCommandProperty =
            DependencyProperty.Register("RollBottomCommand", typeof(ICommand), typeof(ItemsControlExtend), new PropertyMetadata(null, OnRollBottomCommandPropertyChanged));

        /// <summary>
        /// 滚动到底部命令
        /// </summary>
        public ICommand RollBottomCommand
        {
            get { return (ICommand)GetValue(RollBottomCommandProperty); }
            set { SetValue(RollBottomCommandProperty, value); }
        }

        // Using a DependencyProperty as the backing store for ScrollToItemIndex.  This enables animation, styling, binding, etc...
        /// <summary>
        /// ScrollToItemIndex 依赖属性
        /// </summary>
        public static readonly DependencyProperty ScrollToItemIndexProperty =
            DependencyProperty.Register("ScrollToItemIndex", typeof(int), typeof(ItemsControlExtend), new PropertyMetadata(-1, OnScrollToItemIndexPropertyChanged));

        /// <summary>
        /// 滚动到指定索引位置的Item
        /// </summary>
        public int ScrollToItemIndex
        {
            get { return (int)GetValue(ScrollToItemIndexProperty); }
            set { SetValue(ScrollToItemIndexProperty, value); }
        }

        // Using a DependencyProperty as the backing store for VerticalOffset.  This enables animation, styling, binding, etc...
        /// <summary>
        /// VerticalOffset 依赖属性
        /// </summary>
        public static readonly DependencyProperty VerticalOffsetExProperty =
            DependencyProperty.Register("VerticalOffsetEx", typeof(double), typeof(ItemsControlExtend), new PropertyMetadata(0.0, OnVerticalOffsetExChanged));

        /// <summary>
        /// 垂直滚动的偏移量
        /// </summary>
        public double VerticalOffsetEx
        {
            get { return (double)GetValue(VerticalOffsetExProperty); }
            set { SetValue(VerticalOffsetExProperty, value); }
        }

        /// <summary>
        /// 关联到UI元素时调用
        /// </summary>
        protected override void OnAttached()
        {
            base.OnAttached();

            itemsControl = this.AssociatedObject;

            // These calls apply values set before attaching, because their change callbacks ran
            // while itemsControl was still null and returned early.
            this.SetIsEnableManipulationBoundaryFeedbackProperty();
            this.SetIsHorizontalRollProperty();
            this.SetRollBottomCommand();
        }

        #region Private Methods
        private static void OnIsEnableManipulationBoundaryFeedbackPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Callbacks act only when d is this behaviour.
            var itemsControl = d as ItemsControlExtend;
            if (itemsControl != null)
            {
                itemsControl.SetIsEnableManipulationBoundaryFeedbackProperty();
            }
        }

        private static void OnIsHorizontalRollPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var itemsControl = d as ItemsControlExtend;
            if (itemsControl != null)
            {
                itemsControl.SetIsHorizontalRollProperty();
            }
        }

        private static void OnRollBottomCommandPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var itemsControl = d as ItemsControlExtend;
            if (itemsControl != null)
            {
                itemsControl.SetRollBottomCommand();
            }
        }

        /// <summary>
        /// A dependency property callback fires only on a change, so scrolling to the same index
        /// twice requires another value, such as -1, in between.
        /// </summary>
        private static void OnScrollToItemIndexPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ItemsControlExtend)d).ScrollToSelection((int)e.NewValue);
        }

        /// <summary>
        /// ScrollViewer.VerticalOffset is read-only and cannot be animated, so this property is
        /// animated instead and each new value is pushed into the viewer.
        /// </summary>
        private static void OnVerticalOffsetExChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as ItemsControlExtend)?.scrollViewer.ScrollToVerticalOffset((double)e.NewValue);
        }
        #endregion

        /// <summary>
        /// 鼠标滚动事件
        /// </summary>
        /// <param name="sender">事件的发送者</param>
        /// <param name="e">事件参数</param>
        private static void Scr_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            ScrollViewer viewer = sender as ScrollViewer;
            if (viewer != null)
            {
                // Each wheel event moves one line whatever its Delta size: a positive Delta (wheel
                // turned away from the user) scrolls left, anything else right.
                if (e.Delta > 0)
                {
                    viewer.LineLeft();
                }
                else
                {
                    viewer.LineRight();
                }
            }

            // Always marked handled, so the viewer's own vertical wheel scrolling never runs while
            // this handler is attached.
            e.Handled = true;
        }

        /// <summary>
        /// 加载完毕后，找到ScrollViewer，注册鼠标滚动事件
        /// </summary>
        /// <param name="sender">事件的发送者</param>
        /// <param name="e">事件参数</param>
        private void ItemsControl_Loaded(object sender, RoutedEventArgs e)
        {
            var scr = this.itemsControl.FindVisualChild<ScrollViewer>();
            if (scr == null)
            {
                return;
            }

            // IsHorizontalRoll is read at load time. Changing it later only re-hooks Loaded, so
            // the new value applies the next time the control loads.
            if (this.IsHorizontalRoll)
            {
                scr.PreviewMouseWheel += Scr_PreviewMouseWheel;
            }
            else
            {
                scr.PreviewMouseWheel -= Scr_PreviewMouseWheel;
            }
        }

        /// <summary>
        /// 加载完毕后，找到ScrollViewer，注册鼠标滚动事件
        /// </summary>
        /// <param name="sender">事件的发送者</param>
        /// <param name="e">事件参数</param>
        private void ItemsControl_Loaded1(object sender, RoutedEventArgs e)
        {
            this.scrollViewer = this.itemsControl.FindVisualChild<ScrollViewer>();
            if (this.scrollViewer != null)
            {
                // Removing before adding keeps one ScrollChanged subscription when Loaded fires
                // more than once.
                this.scrollViewer.ScrollChanged -= this.ScrollViewer_ScrollChanged;

                this.scrollViewer.ScrollChanged += this.ScrollViewer_ScrollChanged;
            }

            // If no ScrollViewer existed yet at load, the first wheel event over the control
            // searches again. Once it is found, later wheel events return at once.
            this.itemsControl.PreviewMouseWheel += (sender1, e1) =>
            {
                if (this.scrollViewer != null)
                    return;

                this.scrollViewer = this.itemsControl.FindVisualChild<ScrollViewer>();
                if (this.scrollViewer == null)
                    return;

                this.scrollViewer.ScrollChanged -= this.ScrollViewer_ScrollChanged;

                this.scrollViewer.ScrollChanged += this.ScrollViewer_ScrollChanged;
            };
        }

        private void ScrollToSelection(int index)
        {
            if (this.itemsControl == null || this.scrollViewer == null)
            {
                return;
            }

            // Indexes outside the item list, including the default -1, are ignored.
            if (index < 0 || index >= this.itemsControl.Items.Count)
            {
                return;
            }

            // The item's container is measured, so bound data items scroll as well as items that
            // are their own containers; an item whose container is not generated is skipped.
            var container = this.itemsControl.ItemContainerGenerator.ContainerFromIndex(index) as Visual;
            if (container == null)
            {
                return;
            }

            // GetOffset gives the container's position within its visual parent. For example, a
            // container 240 pixels down animates from the current offset to 240 over 500 ms.
            var offset = VisualTreeHelper.GetOffset(container);
            DoubleAnimation animation = new DoubleAnimation(this.scrollViewer.VerticalOffset, offset.Y, new Duration(TimeSpan.FromMilliseconds(500)));
            // The animation drives VerticalOffsetEx, whose callback moves the ScrollViewer on each
            // frame.
            this.BeginAnimation(VerticalOffsetExProperty, animation);
        }

        /// <summary>
        /// Time of the last RollBottomCommand run. Because it starts at construction time, no
        /// command runs in the behaviour's first 300 ms.
        /// </summary>
        public DateTime DateTime = DateTime.Now;

        private void ScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            var scrollViewer = sender as ScrollViewer;

            // Keeps at least 300 ms between runs: after a run at t=0, a bottom-reached event at
            // 100 ms is ignored and one at 350 ms runs the command.
            if (ScrollViewerExtend.IsVerticalScrollBarAtButtom(scrollViewer) && (DateTime.Now - (this.DateTime)).TotalMilliseconds > 300)
            {
                // The ScrollViewer itself is the command parameter.
                this.RollBottomCommand?.Execute(scrollViewer);
                DateTime = DateTime.Now;
            }
        }

        private void SetIsEnableManipulationBoundaryFeedbackProperty()
        {
            if (this.itemsControl == null)
            {
                return;
            }

            // Added when true and removed when false. Handling the event stops WPF from moving the
            // window when a touch pan reaches the end of the content.
            if (this.IsEnableManipulationBoundaryFeedback)
            {
                this.itemsControl.ManipulationBoundaryFeedback += this.UIElement_ManipulationBoundaryFeedback;
            }
            else
            {
                this.itemsControl.ManipulationBoundaryFeedback -= this.UIElement_ManipulationBoundaryFeedback;
            }
        }

        private void SetIsHorizontalRollProperty()
        {
            if (this.itemsControl == null)
            {
                return;
            }

            // Unsubscribing first stops repeated property changes from stacking copies of the
            // Loaded handler.
            this.itemsControl.Loaded -= this.ItemsControl_Loaded;

            this.itemsControl.Loaded += this.ItemsControl_Loaded;
        }

        private void SetRollBottomCommand()
        {
            if (this.itemsControl == null)
            {
                return;
            }

            // Same single-subscription pattern for repeated command changes.
            this.itemsControl.Loaded -= this.ItemsControl_Loaded1;
            this.itemsControl.Loaded += this.ItemsControl_Loaded1;
        }

        private void UIElement_ManipulationBoundaryFeedback(object sender, ManipulationBoundaryFeedbackEventArgs e)
        {
            e.Handled = true;
        }
    }
}
