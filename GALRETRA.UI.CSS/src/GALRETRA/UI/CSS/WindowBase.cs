/*
 * Keeps a process-wide, recency-ordered list of open windows and offers message-box helpers that
 * run on the UI thread. The single WindowsManager instance is created lazily. Setting
 * CurrentWindow appends a new window or moves a known one to the end, so the last entry is the
 * current window and the one before it is the previous window. A Closed handler takes each window
 * out again, and OnWindowListChanged reports the additions and removals. MessageBoxEx marshals
 * each call to the UI dispatcher and returns the result of MessageBoxExWindow.Show.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Windows;

namespace GALRETRA.UI.CSS
{
    public class WindowsManager
    {
        /// <summary>
        /// 窗体列表
        /// </summary>
        public List<Window> WindowList;


       

        #region 构造函数
        private WindowsManager()
        {
            // Runs once, when the first access to Instance creates the manager.
            GALRETRA.UI.CSS.Controls.GridSplitterHelper.Init();
            WindowList = new List<Window>();



        }
        #endregion

        #region 属性
        /// <summary>
        /// 获取App管理器实例
        /// </summary>
        public static WindowsManager Instance
        {
            get
            {
                // Double-checked locking: the outer check skips the lock once the instance exists,
                // and the inner check stops two threads that both saw null from creating two
                // managers.
                if(instance == null)
                {
                    lock (syncObject)
                    {
                        if(instance == null)
                        {
                            instance = new WindowsManager();
                        }
                    }
                }
                return instance;
            }
        }

		/// <summary>
		/// 获取或设置当前窗体
		/// </summary>
		public Window CurrentWindow
		{
			get
			{
				// Null when no window is registered; otherwise the most recent entry.
				if (WindowList.Count == 0)
					return null;
				else
					return WindowList.Last();
			}
			set
			{
				// A window seen for the first time is appended, announced as Add and given a
				// single Closed handler; a known window is only moved to the end, with no event.
				// Example: setting A on [A, B] gives [B, A].
				if (!WindowList.Contains(value))
				{
					WindowList.Add(value);

					this.OnWindowListChanged?.Invoke(value, WindowListChangedType.Add);

					//移除指定窗体
					value.Closed += (sender, e) =>
					{
						ReMoveWindow(value);
					};
				}
				else
				{
					//处理应用启动第一窗口与正常显示窗口的类型恒等问题
					WindowList.Remove(value);
					WindowList.Add(value);
				}
			}
		}

		/// <summary>
		/// 获取前一个窗体
		/// </summary>
		public Window PreviousWindow
		{
			get
			{
				// Second-last entry, or null when fewer than two windows are registered; PreWinow
				// returns the same entry.
				if (WindowList.Count >= 2)
					return WindowList[WindowList.Count - 2];
				else
					return null;
			}
		}

		public Window PreWinow
		{
			get
			{
				if (WindowList.Count >= 2)
					return WindowList[WindowList.Count - 2];
				else
					return null;
			}
		}
        #endregion

        /// <summary>
        /// 移除指定窗体
        /// </summary>
        /// <param name="window"></param>
        public  void ReMoveWindow(Window window)
        {
            // Windows not in the list are ignored, so a window that is removed twice raises the
            // Remove event only once.
            if (WindowList.Contains(window))
            {
                WindowList.Remove(window);
                this.OnWindowListChanged?.Invoke(window, WindowListChangedType.Remove);
            }
        }

        #region 事件
        /// <summary>
        /// 窗体列表发生变化
        /// </summary>
        public event WindowListChangedHandler OnWindowListChanged;
        #endregion

        #region 字段
        private static WindowsManager instance;

        /// <summary>
        /// 锁定区域
		/// </summary>
        private static readonly object syncObject = new object();

        #endregion
    }

    /// <summary>
    /// 消息框
    /// </summary>
    public class MessageBoxEx
	{
        [SecurityCritical]
        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button = MessageBoxButton.OK, MessageBoxImage icon = MessageBoxImage.Asterisk,
			MessageBoxResult defaultResult = MessageBoxResult.None, MessageBoxOptions options = MessageBoxOptions.None,Action noTipAction=null, SizeToContent sizeToContent=SizeToContent.Manual)
		{
			// Invoke waits for the dialog on the UI thread, so the clicked result is returned
			// from any thread.
			MessageBoxResult  res = defaultResult;
			GALRETRA.UI.Utility.DispatcherHelper.UIDispatcher.Invoke(new Action(() =>
			{
				res = MessageBoxExWindow.Show(messageBoxText, caption, button, icon, defaultResult, options, noTipAction, sizeToContent);
			}));

			return res;
		}

        [SecurityCritical]
        public static MessageBoxResult Show(string messageBoxText, MessageBoxButton button = MessageBoxButton.OK, MessageBoxImage icon = MessageBoxImage.Asterisk,
              MessageBoxResult defaultResult = MessageBoxResult.None, MessageBoxOptions options = MessageBoxOptions.None,Action noTipAction=null, SizeToContent sizeToContent = SizeToContent.Manual)
        {
			// res starts as defaultResult and holds the dialog's result once Invoke returns.
			MessageBoxResult res = defaultResult;
			GALRETRA.UI.Utility.DispatcherHelper.UIDispatcher.Invoke(new Action(() =>
			{
				// Same as the first overload, but with the fixed caption 提示.
				res = MessageBoxExWindow.Show(messageBoxText, "提示", button, icon, defaultResult, options, noTipAction, sizeToContent);
			}));
			return res;
		}


        [SecurityCritical]
        public static MessageBoxResult Show(FrameworkElement content, string caption=null, MessageBoxButton button = MessageBoxButton.OK, MessageBoxImage icon = MessageBoxImage.Asterisk,
           MessageBoxResult defaultResult = MessageBoxResult.None, MessageBoxOptions options = MessageBoxOptions.None,SizeToContent sizeToContent=SizeToContent.Manual)
        {
			MessageBoxResult res = defaultResult;
			GALRETRA.UI.Utility.DispatcherHelper.UIDispatcher.Invoke(new Action(() =>
			{
				// Shows arbitrary content instead of text; this overload takes no noTipAction.
				res = MessageBoxExWindow.Show(content, caption, button, icon, defaultResult, options, sizeToContent);
			}));
			return res;
		}
    }
}
