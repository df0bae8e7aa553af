/*
 * A WPF user control that shows content with a delete button and opens or closes that button's
 * delete state on right-click. Open state is kept in IsOpen and announced both as bubbling
 * DeleteOpen/DeleteClose routed events and, when opening, through the static DeleteItemEvent hub.
 * Every loaded instance listens to that hub and closes itself when another item with the same
 * GroupName opens. GroupName comes from the nearest ItemsControl ancestor on Loaded, so at most
 * one item per list tends to stay open. Clicking the button selects the enclosing ListBoxItem and
 * then runs DeleteCommand.
 */
using GALRETRA.UI.Utility;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GALRETRA.UI.CSS
{
    /// <summary>
    /// DeleteItem.xaml 的交互逻辑
    /// </summary>
    [System.ComponentModel.DefaultProperty("Content")]
    [System.Windows.Markup.ContentProperty("Content")]
    public partial class DeleteItem : System.Windows.Controls.UserControl
    {
        public DeleteItem()
        {
            InitializeComponent();
            // Each handler is removed before it is added, so it is attached only once.
            MouseRightButtonDown -= DeleteItem_MouseRightButtonDown;
            MouseRightButtonDown += DeleteItem_MouseRightButtonDown;
            MouseRightButtonUp -= DeleteItem_MouseRightButtonUp;
            MouseRightButtonUp += DeleteItem_MouseRightButtonUp;
            MouseEnter -= DeleteItem_MouseEnter;
            MouseEnter += DeleteItem_MouseEnter;
            Loaded -= DeleteItem_Loaded;
            Loaded += DeleteItem_Loaded;

            Unloaded -= DeleteItem_Unloaded;
            Unloaded += DeleteItem_Unloaded;
            // The original wheel event is marked handled and a fresh MouseWheel event is raised
            // from this control. Inner elements therefore do not consume the wheel, and the new
            // event bubbles to ancestors such as a scrolling list.
            PreviewMouseWheel += (sender, e) =>
            {
                MouseWheelEventArgs eventArg = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta);
                eventArg.RoutedEvent = MouseWheelEvent;
                eventArg.Source = sender;
                e.Handled = true;
                RaiseEvent(eventArg);
            };
        }

        /// <summary>
        /// Both events carry RoutedPropertyChangedEventArgs&lt;bool&gt; whose OldValue is the
        /// negation of NewValue, as built in SetDeleteStatus.
        /// </summary>
        public static readonly RoutedEvent DeleteCloseEvent = EventManager.RegisterRoutedEvent("DeleteClose", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<bool>), typeof(DeleteItem));
        public static readonly DependencyProperty DeleteCommandParameterProperty = DependencyProperty.Register("DeleteCommandParameter", typeof(Object), typeof(DeleteItem), new PropertyMetadata(null));
        public static readonly DependencyProperty DeleteCommandProperty = DependencyProperty.Register("DeleteCommand", typeof(ICommand), typeof(DeleteItem), new PropertyMetadata(null, OnDeleteCommandPropertyChanged));
        public static readonly RoutedEvent DeleteOpenEvent = EventManager.RegisterRoutedEvent("DeleteOpen", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<bool>), typeof(DeleteItem));
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register("Header", typeof(string), typeof(DeleteItem), new PropertyMetadata(null, OnHeaderChanged));
        public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register("IsSelected", typeof(bool), typeof(DeleteItem), new PropertyMetadata(false, OnIsSelectedPropertyChanged));
        /// <summary>
        /// The change callback does not run for the default value. ContentControl keeps whatever
        /// the XAML gives it until ItemContent is assigned.
        /// </summary>
        public static readonly DependencyProperty ItemContentProperty = DependencyProperty.Register("ItemContent", typeof(object), typeof(DeleteItem), new PropertyMetadata("DeleteItem", OnItemContentPropertyChanged));

        /// <summary>
        /// Current delete state. Right-click handlers flip it, and deselection or another item
        /// opening forces it to false.
        /// </summary>
        private bool IsOpen;

        /// <summary>
        /// 触发选项卡关闭事件
        /// </summary>
        public event RoutedPropertyChangedEventHandler<bool> DeleteClose
        {
            add
            {
                AddHandler(DeleteCloseEvent, value);
            }
            remove
            {
                RemoveHandler(DeleteCloseEvent, value);
            }
        }

        /// <summary>
        /// 触发选项卡打开事件
        /// </summary>
        public event RoutedPropertyChangedEventHandler<bool> DeleteOpen
        {
            add
            {
                AddHandler(DeleteOpenEvent, value);
            }
            remove
            {
                RemoveHandler(DeleteOpenEvent, value);
            }
        }

        /// <summary>
        /// 命令
        /// </summary>
        public ICommand DeleteCommand
        {
            get
            {
                return (ICommand)GetValue(DeleteCommandProperty);
            }
            set
            {
                SetValue(DeleteCommandProperty, value);
            }
        }

        /// <summary>
        /// 命令参数
        /// </summary>
        public Object DeleteCommandParameter
        {
            get
            {
                return GetValue(DeleteCommandParameterProperty);
            }
            set
            {
                SetValue(DeleteCommandParameterProperty, value);
            }
        }

        /// <summary>
        /// 标题
        /// </summary>
        public string Header
        {
            get
            {
                return (string)GetValue(HeaderProperty);
            }
            set
            {
                SetValue(HeaderProperty, value);
            }
        }

        /// <summary>
        /// 控件内容
        /// </summary>
        public Object ItemContent
        {
            get
            {
                return GetValue(ItemContentProperty);
            }
            set
            {
                SetValue(ItemContentProperty, value);
            }
        }

        /// <summary>
        /// Hash code string of the nearest ItemsControl ancestor, or null when there is none. Two
        /// items with null groups compare equal, so they also close each other.
        /// </summary>
        private string GroupName { get; set; }

        /// <summary>
        /// 是否被选中
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return (bool)GetValue(IsSelectedProperty);
            }
            set
            {
                SetValue(IsSelectedProperty, value);
            }
        }

        /// <summary>
        /// 设置是否删除功能，ture为打开
        /// </summary>
        public void SetDeleteStatus(bool isOpen)
        {
            // The requested state is applied and announced even when it equals the current one.
            // For example, SetDeleteStatus(false) on a closed item still raises DeleteClose with
            // OldValue true and NewValue false.
            DeleteBtn.IsDefault = isOpen;
            RaiseEvent(new RoutedPropertyChangedEventArgs<bool>(!isOpen, isOpen, isOpen ? DeleteOpenEvent : DeleteCloseEvent));
            IsOpen = isOpen;
            // Only opening is broadcast. Peers respond by calling SetDeleteStatus(false), which
            // does not broadcast, so the exchange cannot loop.
            if (IsOpen)
            {
                DeleteItemEvent.RaiseOnDeleteOpened(this, GroupName);
            }
        }

        /// <summary>
        /// The button's IsEnabled is recomputed only when the command raises CanExecuteChanged,
        /// using the DeleteCommandParameter current at that moment. It is not evaluated when the
        /// command is first set.
        /// </summary>
        private static void OnDeleteCommandPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DeleteItem deleteCell = (DeleteItem)d;
            if (deleteCell.DeleteCommand != null)
            {
                deleteCell.DeleteCommand.CanExecuteChanged += (sender, e1) =>
                {
                    deleteCell.DeleteBtn.IsEnabled = deleteCell.DeleteCommand.CanExecute(deleteCell.DeleteCommandParameter);
                };
            }
        }

        private static void OnHeaderChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DeleteItem deleteCell = (DeleteItem)d;
            deleteCell.SetHeader();
        }

        /// <summary>
        /// Losing selection closes the delete state. Gaining selection does not open it.
        /// </summary>
        private static void OnIsSelectedPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DeleteItem deleteItem = (DeleteItem)d;
            if (!deleteItem.IsSelected)
            {
                deleteItem.SetDeleteStatus(false);
            }
        }

        private static void OnItemContentPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DeleteItem deleteCell = (DeleteItem)d;
            deleteCell.ContentControl.Content = e.NewValue;
        }

        /// <summary>
        /// The row is selected before the command runs, so selection-based logic sees this item
        /// when DeleteCommand executes. Nothing is executed when DeleteCommand is null.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            ListBoxItem listBoxItem = this.FindParent<ListBoxItem>();
            if (listBoxItem != null)
            {
                listBoxItem.IsSelected = true;
            }
            if (DeleteCommand != null)
            {
                DeleteCommand.Execute(DeleteCommandParameter);
            }
        }

        /// <summary>
        /// GroupName is recomputed on every load, so a control moved to another list joins that
        /// list's group. Subscribing here and unsubscribing in Unloaded matters because the static
        /// event holds a reference to each subscribed instance.
        /// </summary>
        private void DeleteItem_Loaded(object sender, RoutedEventArgs e)
        {
            ItemsControl itemsControl = this.FindParent<ItemsControl>();
            GroupName = itemsControl?.GetHashCode().ToString();
            DeleteItemEvent.OnDeleteOpened -= DeleteItemEvent_OnDeleteOpened;
            DeleteItemEvent.OnDeleteOpened += DeleteItemEvent_OnDeleteOpened;
        }

        private void DeleteItem_Unloaded(object sender, RoutedEventArgs e)
        {
            DeleteItemEvent.OnDeleteOpened -= DeleteItemEvent_OnDeleteOpened;
        }

        /// <summary>
        /// Entering while the right button is already held toggles the state. This lets a
        /// right-button drag across several items flip each one it passes over.
        /// </summary>
        private void DeleteItem_MouseEnter(object sender, MouseEventArgs e)
        {
            if (e.MouseDevice.RightButton == MouseButtonState.Pressed)
            {
                SetDeleteStatus(!IsOpen);
            }
        }

        private void DeleteItem_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            SetDeleteStatus(!IsOpen);
        }

        /// <summary>
        /// Release selects the enclosing row, and the press handler has already toggled the delete
        /// state.
        /// </summary>
        private void DeleteItem_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            ListBoxItem listBoxItem = this.FindParent<ListBoxItem>();
            if (listBoxItem != null)
            {
                listBoxItem.IsSelected = true;
            }
        }

        /// <summary>
        /// The sender check ignores this item's own broadcast, and the group check limits closing
        /// to items in the same ItemsControl.
        /// </summary>
        private void DeleteItemEvent_OnDeleteOpened(object arg1, string arg2)
        {
            if (!object.Equals(arg1, this) && arg2 == GroupName)
            {
                SetDeleteStatus(false);
            }
        }

        /// <summary>
        /// The button text is the header, and the tooltip is the fixed prefix followed by the
        /// header.
        /// </summary>
        private void SetHeader()
        {
            DeleteBtn.Content = Header;
            ToolTip = "右键" + Header;
        }
    }

    /// <summary>
    /// Static broadcast point shared by every DeleteItem in the process. Subscribers receive the
    /// opening item and its group name.
    /// </summary>
    internal class DeleteItemEvent
    {
        public static event Action<object, string> OnDeleteOpened;

        public static void RaiseOnDeleteOpened(object sender, string groupName)
        {
            OnDeleteOpened?.Invoke(sender, groupName);
        }
    }
}
