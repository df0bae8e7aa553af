/*
 * Keyboard-driven order entry for a list of buy and sell orders. Once loaded, it hooks handlers
 * onto the TextBoxes inside its ListBox and keeps the list's selected row in step with the focused
 * box. Key presses go to the selected order and to per-scheme handlers chosen by the trading
 * settings. Enter sends an order or moves to the next box, arrow, plus/minus and page keys either
 * step price or quantity through the order item or move caret and focus, and Space becomes
 * Backspace. When the window loses activation, the focused box and selected order are saved and
 * the selection is cleared; the next activation restores them once.
 */
using com.galretra.api;
using GALRETRA.UI.Framework;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// T0Trade.xaml 的交互逻辑
    /// </summary>
    public partial class T0Trade : UserControl
    {
        #region 私有成员变量

        /// <summary>
        /// 当前页面的交互信息
        /// </summary>
        ///
        private T0InteractiveInfo info;

        /// <summary>
        /// 交易设置缓存
        /// </summary>
        private T0TradeSetting setting;
        #endregion

        #region 构造函数

        /// <summary>
        /// 委托
        /// </summary>
        public T0Trade()
        {
            InitializeComponent();

            // One instance serves as both the public ViewModel and the DataContext, so bindings
            // and the handlers below work on the same Orders and SelectedOrder.
            DataContext = ViewModel = new T0TradeViewModel(this);
            this.setting = T0TradeSetting.Get();

            // The hookup waits for Loaded because the item TextBoxes and the parent Window are
            // only reachable in the visual tree then. Loaded can run more than once, so each box
            // handler is removed before it is added, keeping one subscription per box.
            Loaded += (sender, e) =>
            {
                // 控件中所有的文本输入框
                var textBoxes = this.FindVisualChild<ListBox>().FindVisualChilds<TextBox>();

                // Window activation events drive the save and restore of focus in
                // WindowDeactivated and WindowActivated.
                var window = this.FindParent<Window>();
                window.Deactivated += WindowDeactivated;
                window.Activated += WindowActivated;

                foreach (TextBox textBox in textBoxes)
                {
                    // 在 Prism 中由于 TextBox 的创建有延迟，因此这里使用绑定事件
                    textBox.GotFocus -= TextBoxGotFocus;
                    textBox.GotFocus += TextBoxGotFocus;

                    // 过滤非会话窗口上的文本框
                    if (textBox.Tag is TextBoxType)
                    {
                        TextBoxType boxType = (TextBoxType)textBox.Tag;

                        // 在 Prism 中由于 TextBox 的创建有延迟，因此这里使用绑定事件
                        textBox.KeyDown -= TextBoxKeyDown;
                        textBox.KeyDown += TextBoxKeyDown;

                        // PreviewKeyDown runs before the TextBox's own key handling, so arrow keys
                        // can be consumed here before they move the caret.
                        textBox.PreviewKeyDown -= TextBoxPreviewKeyDown;
                        textBox.PreviewKeyDown += TextBoxPreviewKeyDown;

                        textBox.MouseDown -= TextBoxMouseDown;
                        textBox.MouseDown += TextBoxMouseDown;
                    }

                    // 此句要最后调用
                    textBox.LostFocus -= TextBoxLostFocus;
                    textBox.LostFocus += TextBoxLostFocus;
                }

                // The initial focus state is built from the current selection and the first text
                // box and applied directly, without going through the info field.
                new T0InteractiveInfo(this.ViewModel.SelectedOrder, textBoxes.FirstOrDefault()).Activate(this);
            };

            // KeyUp is attached to the whole control, so it sees keys released anywhere inside it,
            // after the TextBox KeyDown handlers have run.
            this.KeyUp += OnKeyUp;
        }
        #endregion

        #region 公有属性
        /// <summary>
        /// 视图模型
        /// </summary>
        public T0TradeViewModel ViewModel { get; }

        #endregion

        /// <summary>
        /// Selects the first order of the given side and focuses its Symbol box when that box is
        /// empty, otherwise its Price box with the fraction selected. When the ListBox has no
        /// generated container for the order, only the selection changes.
        /// </summary>
        internal void ActiveOther(TRXSide side)
        {
            ViewModel.SelectedOrder = ViewModel.Orders.FirstOrDefault(i => i.Side == side);
            var container = ListBox.ItemContainerGenerator.ContainerFromItem(ViewModel.SelectedOrder);
            var boxItem = container as ListBoxItem;

            if (boxItem != null)
            {
                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    var textBoxes = boxItem.FindVisualChilds<TextBox>();
                    var textBox = textBoxes.FirstOrDefault(i => i.Tag is TextBoxType && (TextBoxType)i.Tag == TextBoxType.Symbol);
                    if (textBox.Text.IsEmpty())
                    {
                        textBox.Focus();
                    }
                    else
                    {
                        textBox = textBoxes.FirstOrDefault(i => i.Tag is TextBoxType && (TextBoxType)i.Tag == TextBoxType.Price);
                        MoveCaretToPoint(textBox);
                    }
                });
            }
        }
        /// <summary>
        /// Reapplies the decimal-point selection to the focused box only when it is a Price box and
        /// CoverDecimalPoint is on; any other focus leaves the selection untouched.
        /// </summary>
        internal void SelectPriceText()
        {
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                var textBox = Keyboard.FocusedElement as TextBox;
                if (textBox != null)
                {
                    if (textBox.Tag is TextBoxType && (TextBoxType)textBox.Tag == TextBoxType.Price && setting.CoverDecimalPoint)
                    {
                        MoveCaretToPoint(textBox);
                    }
                }
            });
        }

        #region 私有方法

        /// <summary>
        /// 定位到小数点后的文本（设置光标插入点，以确保正常显示业务数据）
        /// </summary>
        /// <param name="textBox">文本框</param>
        private void MoveCaretToPoint(TextBox textBox)
        {
            // Example: for "12.345" pointIndex is 2, so the selection starts at 3 with length 6 -
            // 2 - 1 = 3 and covers "345". Text with no point (-1) or starting with one (0) takes
            // the SelectAll branch.
            var pointIndex = textBox.Text.IndexOf('.');
            textBox.Focus();

            if (pointIndex > 0)
            {
                // The selection is applied 50 ms later on the UI thread, using the point index
                // measured before the delay.
                Task.Delay(50).ContinueWith(t =>
                {
                    Dispatcher.Invoke(() =>
                    {
                        textBox.SelectionStart = pointIndex + 1;
                        textBox.SelectionLength = textBox.Text.Length - pointIndex - 1;
                    });
                },
                TaskScheduler.FromCurrentSynchronizationContext()); // 用于切换线程
            }
            else
            {
                textBox.SelectAll();
            }
        }

        /// <summary>
        /// 移动焦点
        /// </summary>
        /// <param name="key"></param>
        private void MoveFocus(Key key)
        {
            // Up moves to the previous focusable element; every other key, Down included, moves to
            // the next.
            var d = new TraversalRequest(key == Key.Up ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next);
            (Keyboard.FocusedElement as UIElement)?.MoveFocus(d);
        }

        /// <summary>
        /// 键盘按键弹起事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnKeyUp(object sender, KeyEventArgs e)
        {
            // The selected order sees every released key first, Escape included, before any
            // selection switch below.
            if (ViewModel.SelectedOrder != null)
            {
                ViewModel.SelectedOrder.OnKeyUp(e);
            }

            if (e.Key == Key.Escape)
            {
                // With nothing selected, for example after the window was deactivated, Escape
                // picks the first order instead of a counterpart.
                if (ViewModel.SelectedOrder == null)
                {
                    ViewModel.SelectedOrder = ViewModel.Orders.FirstOrDefault();
                }
                else
                {
                    // Esc切换列表中的买单和卖单
                    ViewModel.SelectedOrder = ViewModel.SelectedOrder.Other;
                }
                var container = ListBox.ItemContainerGenerator.ContainerFromItem(ViewModel.SelectedOrder);
                var boxItem = container as ListBoxItem;

                if (boxItem != null)
                {
                    DispatcherHelper.CheckBeginInvokeOnUI(() =>
                    {
                        // Escape lands on the Symbol box of the newly selected order, with its
                        // whole text selected.
                        var textBox = boxItem.FindVisualChilds<TextBox>().FirstOrDefault(i => i.Tag is TextBoxType && (TextBoxType)i.Tag == TextBoxType.Symbol);

                        if (textBox != null)
                        {
                            textBox.Focus();
                            textBox.SelectAll();
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Shared by KeyDown and by arrow-key PreviewKeyDown. The scheme from setting.KeyModifyType
        /// acts first; then plus/minus and page keys step Price and Quantity boxes by one whatever
        /// the scheme.
        /// </summary>
        private void ProcessKeyModifiers(TextBox textBox, KeyEventArgs e, T0TradeItem item, TextBoxType boxType)
        {
            switch (setting.KeyModifyType)
            {
                case KeyModifyType.LRPQUDF:
                    ProcessLRPQUDF(textBox, e, item, boxType);
                    break;

                case KeyModifyType.UDFLRI:
                    // This scheme only moves caret and focus, so it receives the box but not the
                    // order item.
                    ProcessUDFLRI(textBox, e, textBox);
                    break;

                case KeyModifyType.UDPQEnterF:
                    ProcessUDPQEnterF(textBox, e, item, boxType);
                    break;

                case KeyModifyType.UDDPQLRPUEnterF:
                    ProcessUDDPQLRPUEnterF(textBox, e, item, boxType);
                    break;

                case KeyModifyType.UDLRPUEnterF:
                    ProcessUDLRPUEnterF(textBox, e, item, boxType);
                    break;

                default:
                    break;
            }
            if (e.Key == Key.Return && boxType != TextBoxType.Quantity && !textBox.Text.IsEmpty())
            {
                MoveCaretToPoint(textBox);
            }


            // Add and Prior (numeric-pad plus and Page Up) step the value up, Subtract and Next
            // (minus and Page Down) step it down; Symbol boxes ignore these keys.
            if (e.Key == Key.Add || e.Key == Key.Prior)
            {
                if (boxType == TextBoxType.Price || boxType == TextBoxType.Quantity)
                {
                    UpdateValue(textBox, item, boxType, 1);
                }
            }

            if (e.Key == Key.Subtract || e.Key == Key.Next)
            {
                if (boxType == TextBoxType.Price || boxType == TextBoxType.Quantity)
                {
                    UpdateValue(textBox, item, boxType, -1);
                }
            }
        }

        /// <summary>
        /// The item applies the step to the field named by boxType; the text is then reselected so
        /// the next digits typed replace the new fraction.
        /// </summary>
        private void UpdateValue(TextBox textBox, T0TradeItem item, TextBoxType boxType, int value)
        {
            item.UpdateValue(boxType, value);
            MoveCaretToPoint(textBox);
        }

        /// <summary>
        /// Left and Right step the value and are marked handled so the caret stays put; Up and Down
        /// move focus between boxes and stay unhandled.
        /// </summary>
        private void ProcessLRPQUDF(TextBox textBox, KeyEventArgs e, T0TradeItem item, TextBoxType boxType)
        {
            switch (e.Key)
            {
                case Key.Left:
                    UpdateValue(textBox, item, boxType, -1);
                    e.Handled = true;
                    break;

                case Key.Right:
                    UpdateValue(textBox, item, boxType, 1);
                    e.Handled = true;
                    break;

                case Key.Up: case Key.Down:
                    MoveFocus(e.Key);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Left and Right change the value only in a Price box; in other boxes they fall through to
        /// normal caret movement.
        /// </summary>
        private void ProcessUDDPQLRPUEnterF(TextBox textBox, KeyEventArgs e, T0TradeItem item, TextBoxType boxType)
        {
            switch (e.Key)
            {
                case Key.Up: case Key.Down:
                    UpdateValue(textBox, item, boxType, -1);
                    e.Handled = true;
                    break;

                case Key.Left: case Key.Right:
                    if (boxType == TextBoxType.Price)
                    {
                        UpdateValue(textBox, item, boxType, 1);
                        e.Handled = true;
                    }
                    break;

                default: break;
            }
        }

        private void ProcessUDFLRI(TextBox textBox1, KeyEventArgs e, TextBox textBox)
        {
            switch (e.Key)
            {
                case Key.Left:
                    // Left and Right are marked handled, so the TextBox does not move the caret
                    // again.
                    if (textBox.CaretIndex > 0)
                    {
                        textBox.CaretIndex--;
                    }
                    e.Handled = true;
                    break;

                case Key.Right:
                    textBox.CaretIndex++;
                    e.Handled = true;
                    break;

                case Key.Up: case Key.Down:
                    // On Up and Down, focus only leaves a box that holds text; an empty box keeps
                    // focus.
                    if (!textBox.Text.IsEmpty())
                    {
                        MoveFocus(e.Key);
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Up and Down step any box type; Left and Right step only Price boxes and otherwise move
        /// the caret as usual.
        /// </summary>
        private void ProcessUDLRPUEnterF(TextBox textBox, KeyEventArgs e, T0TradeItem item, TextBoxType boxType)
        {
            switch (e.Key)
            {
                case Key.Up: case Key.Down:
                    UpdateValue(textBox, item, boxType, 1);
                    e.Handled = true;
                    break;

                case Key.Left: case Key.Right:
                    if (boxType == TextBoxType.Price)
                    {
                        UpdateValue(textBox, item, boxType, -1);
                        e.Handled = true;
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Only Up and Down are consumed, stepping the value up and down by one; Left and Right
        /// keep their normal caret behaviour.
        /// </summary>
        private void ProcessUDPQEnterF(TextBox textBox, KeyEventArgs e, T0TradeItem item, TextBoxType boxType)
        {
            switch (e.Key)
            {
                case Key.Up:
                    UpdateValue(textBox, item, boxType, 1);
                    e.Handled = true;
                    break;

                case Key.Down:
                    UpdateValue(textBox, item, boxType, -1);
                    e.Handled = true;
                    break;

                default:
                    break;
            }
        }

        private void TextBoxGotFocus(object sender, RoutedEventArgs e)
        {
            var textBox = sender as TextBox;
            if (textBox == null)
            {
                return;
            }

            // Focusing a box selects its list row, so SelectedIndex follows the keyboard;
            // TextBoxLostFocus clears it again when focus leaves.
            var container = textBox.FindParent<ListBoxItem>();
            var itemsControl = textBox.FindParent<ListBox>();

            var index = itemsControl.ItemContainerGenerator.IndexFromContainer(container);
            itemsControl.SelectedIndex = index;

            if (textBox.Tag is TextBoxType)
            {
                var boxType = (TextBoxType)textBox.Tag;

                // Price boxes select only the fraction when CoverDecimalPoint is on; every other
                // case selects all text after a 50 ms delay on the UI thread.
                if (boxType == TextBoxType.Price)
                {
                    // 切换列表项时，将输入框内容全选
                    if (setting.CoverDecimalPoint)
                    {
                        MoveCaretToPoint(textBox);
                    }
                    else
                    {
                        Task.Delay(50).ContinueWith(t =>
                        {
                            Dispatcher.Invoke(() =>
                            {
                                textBox.SelectAll();
                            });
                        },
                            TaskScheduler.FromCurrentSynchronizationContext()); // 用于切换线程
                    }
                }
                else
                {
                    Task.Delay(50).ContinueWith(t =>
                    {
                        Dispatcher.Invoke(() =>
                        {
                            textBox.SelectAll();
                        });
                    },
                        TaskScheduler.FromCurrentSynchronizationContext()); // 用于切换线程
                }

                if (boxType == TextBoxType.Price && setting.CoverDecimalPoint)
                {
                    MoveCaretToPoint(textBox);
                }
            }
        }

        private void TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            var textBox = sender as TextBox;
            if (textBox == null || !(textBox.Tag is TextBoxType)) return;

            var boxType = (TextBoxType)textBox.Tag;
            var item = textBox.DataContext as T0TradeItem;

            // 下单
            if (e.Key == Key.Return && (setting.EnterToOrder && boxType == TextBoxType.Price || boxType == TextBoxType.Quantity))
            {
                ViewModel?.SelectedOrder.SendOrder();
                e.Handled = true;
                return;
            }

            // Any other Enter moves focus to the next element and, if that is a TextBox, selects
            // its fraction; Enter therefore never reaches ProcessKeyModifiers from this handler.
            if (e.Key == Key.Return)
            {
                TraversalRequest req = new TraversalRequest(FocusNavigationDirection.Next);
                (Keyboard.FocusedElement as UIElement)?.MoveFocus(req);
                var box = Keyboard.FocusedElement as TextBox;
                if (box != null)
                {
                    MoveCaretToPoint(box);
                }
                return;
            }
            // All remaining keys go through the scheme handler and the plus/minus and page
            // stepping.
            ProcessKeyModifiers(textBox, e, item, boxType);
        }

        private void TextBoxLostFocus(object sender, RoutedEventArgs e)
        {
            // Clearing the row selection here is undone by TextBoxGotFocus when focus moves on to
            // another box in the list.
            ListBox.SelectedIndex = -1;
        }

        private void TextBoxMouseDown(object sender, MouseButtonEventArgs e)
        {
            // 鼠标点击时，设置当前项
            if (ViewModel.SelectedOrder == null)
            {
                // A click only fills an empty selection, such as the one left by
                // WindowDeactivated; it never replaces an existing one.
                ViewModel.SelectedOrder = ((TextBox)sender).DataContext as T0TradeItem;
            }
        }

        /// <summary>
        /// 预览按键：空格转为退格，方向键按设置处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Space never inserts a space: it is marked handled, and a Backspace KeyDown is raised
            // on the same box in its place.
            if (e.Key == Key.Space)
            {
                TextBox mess = (TextBox)sender;
                e.Handled = true;
                mess.RaiseEvent(new KeyEventArgs(Keyboard.PrimaryDevice, PresentationSource.FromVisual(mess), 0, Key.Back)
                {
                    RoutedEvent = Keyboard.KeyDownEvent,
                    Source = mess
                });
            }
            // Arrow keys are handled at preview time, before the TextBox moves the caret, so a
            // scheme that marks them handled replaces the default caret movement.
            if (e.Key == Key.Up || e.Key == Key.Down || e.Key == Key.Left || e.Key == Key.Right)
            {
                var textBox = sender as TextBox;
                if (textBox == null || !(textBox.Tag is TextBoxType)) return;

                var boxType = (TextBoxType)textBox.Tag;
                var item = textBox.DataContext as T0TradeItem;

                ProcessKeyModifiers(textBox, e, item, boxType);
            }
        }

        // 窗口激活
        private void WindowActivated(object sender, EventArgs e)
        {
            // Restores the state saved on deactivation once, then drops it, so an activation with
            // no deactivation before it does nothing.
            info?.Activate(this);
            info = null;
        }

        // 窗口失去焦点
        private void WindowDeactivated(object sender, EventArgs e)
        {
            var textBox = Keyboard.FocusedElement as TextBox;
            // The focused box and selection are captured before SelectedOrder is cleared; the
            // empty selection lets Escape and mouse clicks pick a row afresh.
            info = new T0InteractiveInfo(this.ViewModel.SelectedOrder, textBox);

            this.ViewModel.SelectedOrder = null;
        }
        #endregion
    }
}
