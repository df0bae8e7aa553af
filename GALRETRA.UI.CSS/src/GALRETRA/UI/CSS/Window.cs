/*
 * Provides a WPF window base class that registers every instance with the WindowsManager singleton
 * while it is being constructed, so ShowDialog can make the window registered just before it the
 * owner. When a loaded window has a WindowBase owner with EnableOwnerMask set, a Border filled
 * with the LoadingBackground resource is placed over the owner's content. That Border is taken off
 * again when the window closes, and the Loaded and Closed handlers share the mask container
 * through a captured local. Window-wide key handlers move focus on Enter, clear editable text
 * boxes on Escape, and route Escape and F5 to overridable methods, while a window-procedure hook
 * can block Alt+F4. A small extension sets a plain Window's owner from the manager.
 */
using GALRETRA.UI.CSS.Utilitys;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Security;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Input;

namespace GALRETRA.UI.CSS
{
    /// <summary>
    /// 窗口基类
    /// </summary>
    [TemplatePart(Name = "HeaderBar", Type = typeof(Grid))]
    public class WindowBase : Window
    {
        static WindowBase()
        {
            // Points the default style key at WindowBase so the theme's WindowBase style and
            // template, the one expected to contain the HeaderBar part, apply to this class.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(WindowBase), new FrameworkPropertyMetadata(typeof(WindowBase)));
        }

        public WindowBase()
        {
            try
            {
                // Registered with handledEventsToo set to true, so both handlers still run when a
                // child control has already marked the routed event handled.
                this.AddHandler(WindowBase.PreviewKeyUpEvent, new KeyEventHandler(this._OnKeyUp), true);
                this.AddHandler(WindowBase.GotFocusEvent, new RoutedEventHandler(this._OnGotFocus), true);
                this.WindowStartupLocation = WindowStartupLocation.CenterScreen;

                // Filled in by the Loaded handler and read again by the Closed handler; it stays
                // null when no mask was placed, which makes the Closed handler skip removal.
                Grid ownerMask = null;
                //背景遮罩
                Border ownerMasker = new Border();
                ownerMasker.MouseUp += (sender1, e1) =>
                {
                };
                ownerMasker.Background = (SolidColorBrush)Application.Current.Resources["LoadingBackground"];


                // Appends this window to the manager's list during construction, before ShowDialog
                // runs, which is what makes PreWinow, the second-last entry, the window that was
                // current before this one. Example: with the list [Main, A], constructing B gives
                // [Main, A, B] and PreWinow returns A.
                WindowsManager.Instance.CurrentWindow = this;
                ///加载完成
                this.Loaded += (sender, e) =>
                {
                    //拥有者不为空控制遮罩层状态
                    if (Owner != null && Owner is WindowBase)
                    {
                        // The owner decides whether masking happens: its EnableOwnerMask must be
                        // true and it must have content.
                        var wb = (WindowBase)Owner;
                        //有效的遮罩
                        if (wb.EnableOwnerMask && wb.Content != null)
                        {
                            //先做预判断
                            var grid = Owner.Content as Grid;
                            //需要遮罩的是新容器
                            if (grid != null && grid.RowDefinitions.Count == 0 && grid.ColumnDefinitions.Count == 0)
                            {
                                // A Grid with no row or column definitions has a single cell, so a
                                // child added to it covers the whole area over the existing
                                // content, and the Grid can be reused as it is.
                                ownerMask = grid;
                            }
                            else
                            {
                                //创建新容器
                                ownerMask = new Grid();
                                // The cast requires the owner's content to be a UIElement.
                                UIElement oldContent = (UIElement)Owner.Content;
                                // Replacing Owner.Content first detaches the old element, which
                                // must happen before it can become a child of the new Grid,
                                // because an element can have only one logical parent.
                                Owner.Content = ownerMask;
                                //移动原有的控件
                                ownerMask.Children.Add(oldContent);
                            }


                            //新建或发现容器存在Toast，调整排序
                            var toast = ownerMask.Children.ToList().FirstOrDefault(i => i.GetType() == typeof(ToastControl)) as ToastControl;

                            //不存在
                            if (toast == null)
                            {
                                //插入遮罩
                                ownerMask.Children.Add(ownerMasker);
                            }
                            else
                            {
                                // Later children in a Grid draw above earlier ones, so the mask
                                // goes in just before the toast to keep the toast visible above
                                // it. Example: children [content, toast] give index 1 and then
                                // [content, mask, toast].
                                int index = ownerMask.Children.IndexOf(toast);
                                ownerMask.Children.Insert(index, ownerMasker);
                            }
                        }
                    }

                    // The hook needs the window handle, which is available by the time Loaded
                    // fires; the returned remover is kept for the Closed handler.
                    if (!this.EnableAltF4)
                    {
                        this.removeAltF4Hook = DisableAltF4(this);
                    }
                };

                //关闭
                this.Closed += (sender, e) =>
                {
                    //带了拥有者
                    if (Owner != null)
                    {
                        //如果有遮罩就移除
                        if (Owner is WindowBase)
                        {
                            if (Owner != null)
                            {
                                // ownerMask is still null when the Loaded handler found no masking
                                // owner, and nothing is removed in that case.
                                if (ownerMask != null)
                                {
                                    //处理是否有子窗体
                                    if (ownerMask.Children.Contains(ownerMasker))
                                    {
                                        ownerMask.Children.Remove(ownerMasker);
                                    }
                                }
                            }
                        }
                        //激活
                        Owner.Activate();
	                }
	                // Removes the window-procedure hook if one was installed; the null-conditional
	                // covers windows that never disabled Alt+F4.
	                removeAltF4Hook?.Invoke();
	            };

                //窗体快捷键响应
                KeyUp += (sender, e) =>
                {
                    // Escape only acts while this window is active. The PreviewKeyUp handler runs
                    // first, in the tunneling phase, so an editable TextBox with a null Tag is
                    // already cleared before OnKeyEscape runs.
                    if (e.Key == Key.Escape && IsActive)
                    {
                        e.Handled = true;
                        OnKeyEscape();
                    }

                    // F5 is forwarded whether or not the window is active; OnF5 does nothing
                    // unless a subclass overrides it.
                    if (e.Key == Key.F5)
                    {
                        OnF5();
                    }
                };
            }
            catch (Exception ex)
            {
                // Any exception during setup is only written to the trace, so the constructor
                // still returns a window carrying whichever handlers were attached before the
                // failure.
                Trace.TraceError(ex.Message);
            }
        }


        #region 依赖属性定义
        public static readonly DependencyProperty ActiveBorderVisibilityProperty =
            DependencyProperty.Register("ActiveBorderVisibility", typeof(Visibility), typeof(WindowBase), new PropertyMetadata(Visibility.Visible));


        public static readonly DependencyProperty ClostBottonVisibilityProperty =
            DependencyProperty.Register("ClostBottonVisibility", typeof(Visibility), typeof(WindowBase), new PropertyMetadata(Visibility.Visible));


        /// <summary>
        /// Defaults to true; the change callback installs the Alt+F4 hook when the property is
        /// switched off on a window that is already loaded.
        /// </summary>
        public static readonly DependencyProperty EnableAltF4Property =
            DependencyProperty.Register("EnableAltF4", typeof(bool), typeof(WindowBase), new PropertyMetadata(true, OnEnableAltF4PropertyChanged));

        /// <summary>
        /// Read from the owner, not from the window being shown: a child window masks its owner
        /// only if the owner has this set.
        /// </summary>
        public static readonly DependencyProperty EnableOwnerMaskProperty =
             DependencyProperty.Register("EnableOwnerMask", typeof(bool), typeof(WindowBase), new PropertyMetadata(true));



        public static readonly DependencyProperty HasTitleProperty =
            DependencyProperty.Register("HasTitle", typeof(bool), typeof(WindowBase), new PropertyMetadata(true));



        public static readonly DependencyProperty IconProperty =
           DependencyProperty.Register("Icon", typeof(Brush), typeof(WindowBase));




        public static readonly DependencyProperty SettingMenuProperty =
            DependencyProperty.Register("SettingMenu", typeof(MenuItem), typeof(WindowBase));


        public static readonly DependencyProperty TitleBarProperty =
           DependencyProperty.Register("TitleBar", typeof(object), typeof(WindowBase));
        #endregion

        #region 属性
        /// <summary>
        /// 设置和获取Activate Border Visibility
        /// </summary>
        [Bindable(true)]
        [Description("激活边框显示状态")]
        [Category("外观")]
        public Visibility ActiveBorderVisibility
        {
            get { return (Visibility)GetValue(ActiveBorderVisibilityProperty); }
            set { SetValue(ActiveBorderVisibilityProperty, value); }
        }

        /// <summary>
        /// 设置和获取关闭按钮的显示状态
        /// </summary>
        [Bindable(false)]
        [Description("关闭按钮显示状态")]
        [Category("其他")]
        public Visibility ClostBottonVisibility
        {
            get { return (Visibility)GetValue(ClostBottonVisibilityProperty); }
            set { SetValue(ClostBottonVisibilityProperty, value); }
        }

        /// <summary>
        /// 设置或获取 Alt+F4关闭有效性
        /// </summary>
        [Bindable(true)]
        [Description("Alt+F4关闭有效性")]
        [Category("外观")]
        public bool EnableAltF4
        {
            get { return (bool)GetValue(EnableAltF4Property); }
            set { SetValue(EnableAltF4Property, value); }
        }

        /// <summary>
        /// 设置和获取Enableownermask 值
        /// </summary>
        public bool EnableOwnerMask
        {
            get { return (bool)GetValue(EnableOwnerMaskProperty); }
            set { SetValue(EnableOwnerMaskProperty, value); }
        }

        /// <summary>
        /// 设置和获取Hastitle 值
        /// </summary>
        public bool HasTitle
        {
            get { return (bool)GetValue(HasTitleProperty); }
            set { SetValue(HasTitleProperty, value); }
        }

        /// <summary>
        /// 设置和获取窗口的图标
        /// </summary>
        [Bindable(true)]
        [Description("窗口的图标")]
        [Category("外观")]
        public Brush Icon
        {
            get { return (Brush)GetValue(IconProperty); }
            set { SetValue(IconProperty, value); }
        }

        /// <summary>
        /// 是否被自动设置为Owner
        /// </summary>
        public virtual bool IsAutoOwner => true;

        /// <summary>
        /// 调用者：the element that had keyboard focus when this window was created, that is the
        /// control that opened it.
        /// </summary>
        public FrameworkElement Caller { get; } = Keyboard.FocusedElement as FrameworkElement;


        /// <summary>
        /// 设置和获取SettingMenu 值
        /// </summary>
        public MenuItem SettingMenu
        {
            get { return (MenuItem)GetValue(SettingMenuProperty); }
            set { SetValue(SettingMenuProperty, value); }
        }

        /// <summary>
        /// 设置和获取title值
        /// </summary>
        [Bindable(true)]
        [Description("标题栏")]
        [Category("外观")]
        public object TitleBar
        {
            get { return GetValue(TitleBarProperty); }
            set { SetValue(TitleBarProperty, value); }
        }

        /// <summary>
        /// 实例是否可以作为owner
        /// </summary>
        [Bindable(false)]
        [Description("实例是否可以作为owner")]
        [Category("其他")]
        public bool CanBeOwner
        {
            // Checked by ShowDialog on the candidate owner: a WindowBase with false here is never
            // made owner automatically, while windows of other types qualify.
            get;
            set;
        } = true;

        /// <summary>
        /// 拥有者
        /// </summary>
        private new Window Owner
        {
            // Hides the inherited Owner inside this class and forwards to it; the event lambdas
            // read it when they run, so they see the owner that ShowDialog assigned.
            get { return base.Owner; }
            set { base.Owner = value; }
        }

        /// <summary>
        /// Remover returned by DisableAltF4 and invoked when the window closes; installing the hook
        /// again overwrites the previous remover.
        /// </summary>
        private Action removeAltF4Hook;
        #endregion

        #region 组件
        /// <summary>
        /// 设置和获取HeaderBar 值
        /// </summary>
        protected Grid HeaderBar;
        #endregion


        #region 方法


        /// <summary>
        /// 主题改变之后的方法
        /// </summary>
        public override void OnApplyTemplate()
        {
            // HeaderBar is null when the applied template has no Grid named HeaderBar, so
            // subclasses must check it before use.
            HeaderBar = GetTemplateChild("HeaderBar") as Grid;

            base.OnApplyTemplate();
        }

        /// <summary>
        /// 显示窗口
        /// </summary>
        [SecurityCritical]
        public new bool? ShowDialog()
        {
            ShowInTaskbar = false;

            //处理状态
            if (IsAutoOwner)
            {
                //拥有者不为空并且为窗体并且拥有者是正常显示状态并且不是自己
                if (WindowsManager.Instance.PreWinow != null && WindowsManager.Instance.PreWinow.IsLoaded && this != WindowsManager.Instance.PreWinow)
                {
                    // A candidate that is not a WindowBase gives null here and is accepted as
                    // owner; a WindowBase candidate is accepted only when its CanBeOwner is true.
                    // The candidate must also be loaded and must not be this window.
                    WindowBase wb = WindowsManager.Instance.PreWinow as WindowBase;
                    
                    if (wb == null || wb.CanBeOwner)
                    {
                        //设置拥有者
                        Owner = WindowsManager.Instance.PreWinow;
                    }
                }

                //拥有者为空显示到屏幕中心
                if (Owner == null)
                {
                    WindowStartupLocation = WindowStartupLocation.CenterScreen;
                }
                else
                {
                    // Centering on the owner is chosen only when an owner was set; the handler
                    // below resets the location to CenterScreen when that owner closes.
                    WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    //拥有者关闭恢复状态
                    Owner.Closed += (sender, e) =>
                    {
                        WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    };
                }
            }
            //显示
            return base.ShowDialog();
        }

        /// <summary>
        /// 发生Actived事件
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            // Activation moves this window to the end of the manager's list, so CurrentWindow
            // follows focus from window to window.
            base.OnActivated(e);
            //线程自身类型学管理
            WindowsManager.Instance.CurrentWindow = this;
        }

        /// <summary>
        /// 按下F5
        /// </summary>
        protected virtual void OnF5()
        {
        }

        /// <summary>
        /// ESCAPE被按下
        /// </summary>
        protected virtual void OnKeyEscape()
        {
            //isDialog关闭
            FieldInfo fieldInfo = typeof(Window).GetField("_showingAsDialog",
                   BindingFlags.NonPublic | BindingFlags.Instance);
            // Whether the window is showing as a dialog is read from Window's non-public
            // _showingAsDialog field; if reflection finds no such field, or its value is false,
            // Escape leaves the window open.
            if (fieldInfo != null)
            {
                object result = fieldInfo.GetValue(this);
                if (result is bool && (bool)result)
                {
                    Close();
                }
            }
        }


        private static Action DisableAltF4(System.Windows.Window window)
        {
            // Takes the Win32 handle of the window and hooks its HwndSource; the returned action
            // removes the same static hook procedure from that source.
            IntPtr hwnd = new WindowInteropHelper(window).Handle;
            var hs = HwndSource.FromHwnd(hwnd);
            hs.AddHook(DisableAltF4WndHookProc);
            return () =>
            {
                hs.RemoveHook(DisableAltF4WndHookProc);
            };
        }

        private static IntPtr DisableAltF4WndHookProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // WM_SYSKEYDOWN is sent for keys pressed while Alt is held, and its wParam is the
            // virtual-key code, which is compared with the F4 code from Windows Forms.
            const int WM_SYSKEYDOWN = 0x0104;

            if (msg == WM_SYSKEYDOWN && wParam.ToInt32() == (int)System.Windows.Forms.Keys.F4)
            {
                // Marking the message handled keeps it from the default window procedure, so the
                // system does not turn Alt+F4 into a close request; all other messages pass
                // through.
                handled = true;
            }
            return IntPtr.Zero;
        }

        private static void OnEnableAltF4PropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            WindowBase window = (WindowBase)d;
            // Acts only on a switch to false after load; before load, the Loaded handler installs
            // the hook instead.
            if (window.IsLoaded && !((bool)e.NewValue))
            {
                window.removeAltF4Hook = DisableAltF4(window);
            }
        }



        /// <summary>
        /// TextBox获得焦点的时候全选内容
        /// </summary>
        private void _OnGotFocus(object sender, RoutedEventArgs e)
        {
            // Only TextBoxes are affected; when TextBoxExtend.GetHasFoucsing returns true, the
            // existing selection is left as it is.
            var textbox = e.OriginalSource as TextBox;
            if (textbox != null)
            {
                //是否已获得焦点
                bool alreadyFocused = TextBoxExtend.GetHasFoucsing(textbox);
                if (!alreadyFocused)
                {
                    textbox.SelectAll();
                }
            }
        }



        /// <summary>
        /// 键盘操作
        /// </summary>
        private void _OnKeyUp(object sender, KeyEventArgs e)
        {
            //当前窗体
            if (IsActive)
            {
                //aatribute
                if (this.GetAttribute<NotEnterMoveFocusAttribute>(true) == null)
                {
                    //enter移动焦点
                    if (e.Key == Key.Return)
                    {
                        //排除消息框
                        if (!(sender is MessageBoxExWindow))
                        {
                            // sender is this window, since the handler is attached to it, so the
                            // MessageBoxExWindow check excludes message box windows as a whole. A
                            // TextBox with a non-null Tag also keeps Enter to itself, and no focus
                            // move occurs.
                            TextBox textBox = e.OriginalSource as TextBox;
                            if (textBox != null && textBox.Tag != null)
                            {
                                return;
                            }

                            // Requests a move to the next element in tab order, starting from the
                            // element that has keyboard focus.
                            TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Next);
                            FrameworkElement focusedElement = Keyboard.FocusedElement as FrameworkElement;
                            if (focusedElement != null)
                            {
                                //启用焦点顺序
                                if (focusedElement != Intelligent.UnEnableNextFocusOjbec)
                                {
                                    try
                                    {
                                        // Exceptions from MoveFocus are swallowed, so a failed
                                        // move does not break key handling.
                                        focusedElement.MoveFocus(request);
                                    }
                                    catch
                                    {
                                    }
                                }
                                else
                                {
                                    // Intelligent.UnEnableNextFocusOjbec suppresses one Enter
                                    // move: when it matches the focused element, focus stays put
                                    // and the field is reset to null, so the next Enter moves
                                    // focus normally.
                                    Intelligent.UnEnableNextFocusOjbec = null;
                                }
                            }
                        }

                        
                    }

                    //TextBox的esc清空保留高德地图
                    var textbox = e.OriginalSource as TextBox;
                    // Escape clears the text of an enabled, editable TextBox whose Tag is null; a
                    // non-null Tag opts the box out, as it does for Enter.
                    if (textbox != null && textbox.Tag == null && e.Key == Key.Escape)
                    {
                        if (textbox.IsEnabled && textbox.IsReadOnly == false)
                        {
                            textbox.Text = string.Empty;
                        }
                    }
                }
            }
        }
        #endregion

    }



    public static class WindowsManagerExtend
    {
        public static void RegisterWindowOwner(this Window window)
        {
            // CurrentWindow is the last entry in the manager's list, that is the most recently
            // registered or activated window, or null when the list is empty; a null owner leads
            // to CenterScreen.
            window.Owner = WindowsManager.Instance.CurrentWindow;
            window.WindowStartupLocation = window.Owner == null ? WindowStartupLocation.CenterScreen : WindowStartupLocation.CenterOwner;
        }
    }
}
