/*
 * Shows one shared loading overlay over the current window while caller work runs on the thread
 * pool, and hides it when the last counted request finishes. LoadingView is the public entry, and
 * most of its methods marshal to the UI thread and forward to the matching LoadingViewControl
 * method. A counted Show raises ShowCount, attaches the overlay to a window and runs the work in
 * Task.Run. It may then wait on a per-key semaphore that Release signals, and on the UI thread it
 * lowers the count. At zero it collapses the overlay and closes any fallback window.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using GALRETRA.UI.CSS.Utilitys;
using GALRETRA.UI.Utility;
using static GALRETRA.UI.Utility.AppLog;

namespace GALRETRA.UI.CSS
{
    public class LoadingView
    {
        /// <summary>
        /// Runs on the caller's thread because it sets WPF properties directly, so call it from the
        /// UI thread. It leaves ShowCount alone, so a worker that is still running decrements the
        /// count later.
        /// </summary>
        public static void Close()
        {
            LoadingViewControl.Close();
        }

        /// <summary>
        /// The key defaults to the calling member's name, so a call with no arguments matches a
        /// Show whose key was that same name. A key with no pending semaphore is ignored.
        /// </summary>
        public static void Release([CallerMemberName]string key = null)
        {
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                LoadingViewControl.Release(key);
            });
        }

        /// <summary>
        /// No timeout is passed, so the wait on a keyed semaphore always uses the inner 5000 ms
        /// default.
        /// </summary>
        public static void Show<T>(Func<Action<string>, T> func, Action<T> syncAction, string title = "正在加载", string key = null)
        {
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                LoadingViewControl.Show<T>(func, syncAction, title, key);
            });

        }

        /// <summary>
        /// Like the generic wrapper, this one passes no timeout, so the keyed wait is 5000 ms.
        /// </summary>
        public static void Show(Action<Action<string>> action, Action syncAction, string title = "正在加载", string key = null)
        {
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                LoadingViewControl.Show(action, syncAction, title, key);
            });
        }

        /// <summary>
        /// Not marshalled and not counted, so the overlay stays up until Close or until a counted
        /// Show brings ShowCount to zero.
        /// </summary>
        public static void Show(string title = "正在加载")
        {
            LoadingViewControl.Show(title);
        }

        /// <summary>
        /// maximumCount becomes the semaphore's maximum count, and timeout is in milliseconds as
        /// Semaphore.WaitOne takes it.
        /// </summary>
        public static void Show(Action<Action<string>> action, string title = "正在加载", string key = null, int maximumCount = 1, int timeout = 5000)
        {
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                LoadingViewControl.Show(action, title, key, maximumCount, timeout);
            });
        }

        /// <summary>
        /// The keyed wait happens only when the work returns true.
        /// </summary>
        public static void Show(Func<Action<string>, bool> action, string title = "正在加载", string key = null, int maximumCount = 1, int timeout = 5000)
        {
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                LoadingViewControl.Show(action, title, key, maximumCount, timeout);
            });
        }
    }

    /// <summary>
    /// LoadingView.xaml 的交互逻辑
    /// </summary>
    public partial class LoadingViewControl
    {
        /// <summary>
        /// The single overlay instance is built before any member runs. Owner moves it between
        /// windows rather than recreating it.
        /// </summary>
        static LoadingViewControl()
        {
            loadingView = new LoadingViewControl();
        }
        internal LoadingViewControl()
        {
            InitializeComponent();
        }

        public static Window Owner
        {
            get
            {
                return owner;
            }

            // An element can sit in only one panel, so the overlay is removed from its current
            // Grid first; adding it to a second panel while still attached would throw.
            private set
            {
                Grid g = loadingView.FindParent<Grid>();
                if (g != null)
                {
                    if (g.Children.Contains(loadingView))
                    {
                        g.Children.Remove(loadingView);
                    }
                }
                owner = value;
                // Only Grid content can host the overlay. For other content, or none, owner is
                // stored but the overlay stays detached.
                var content = owner.Content as Grid;
                if (content != null)
                {
                    // A Grid with several rows or columns would place the overlay in its first
                    // cell only. For example, content with 2 rows is moved into a new Grid with no
                    // definitions, and the overlay, added after it, is drawn over both rows.
                    // Because the wrapper has no definitions, setting Owner again for the same
                    // window adds no further nesting.
                    if (content.RowDefinitions.Count > 1 || content.ColumnDefinitions.Count > 1)
                    {
                        var grid = new Grid();
                        owner.Content = grid;
                        grid.Children.Add(content);
                    }
                    (owner.Content as Grid).Children.Add(loadingView);
                }
            }
        }

        private static readonly LoadingViewControl loadingView;
        /// <summary>
        /// TryAdd keeps an existing entry, so a second Show whose key is still pending shares the
        /// first semaphore. Release removes the entry as it signals.
        /// </summary>
        private static readonly ConcurrentDictionary<string, Semaphore> SemaphoreDic = new ConcurrentDictionary<string, Semaphore>();

        private static Window owner;
        /// <summary>
        /// Counts shows whose worker has not yet reached its finally block. It is raised on the
        /// calling thread and lowered inside Dispatcher.Invoke.
        /// </summary>
        private static int ShowCount = 0;
        /// <summary>
        /// Fallback host window used when there is no current window; it is closed and set to null
        /// when ShowCount reaches zero.
        /// </summary>
        private static Window window;

        private string title;
        public string Title
        {
            set
            {
                title = value;

                // When IsEmpty reports true, the current text is removed at once.
                if (value.IsEmpty())
                {
                    content.Content = null;
                }

                // Each set starts a new animation loop that runs until the overlay is collapsed,
                // so repeated sets while it is visible leave several loops writing to the text.
                // The Visibility read is marshalled to the UI thread; any exception is only
                // logged.
                Task.Run(() =>
                {
                    try
                    {
                        // count cycles 0,1,2,3,0 every 500 ms, so the title shows with zero to
                        // three dots. The title field is read on each tick, so a running loop
                        // picks up a later title.
                        int count = 0;
                        while (Dispatcher.Invoke(() => Visibility) == Visibility.Visible)
                        {
                            string dots = string.Empty;
                            for (int i = 0; i < count; i++)
                            {
                                dots += ".";
                            }

                            DispatcherHelper.CheckBeginInvokeOnUI(() =>
                             {
                                 var res = TextBlockHelper.CreateHighLightTextBlock(title + dots);
                                 res.HorizontalAlignment = HorizontalAlignment.Center;
                                 content.Content = res;
                             });
                            count = count == 3 ? 0 : count + 1;
                            Thread.Sleep(500);
                        }
                    }
                    catch (Exception err)
                    {
                        ShellLogger.Error(err);
                    }
                });
            }
        }

        /// <summary>
        /// Collapsing first means the Title set that follows starts a loop that sees Collapsed and
        /// ends at once. ShowCount and SemaphoreDic are not reset.
        /// </summary>
        internal static void Close()
        {
            loadingView.Visibility = Visibility.Collapsed;
            loadingView.Title = string.Empty;
            window?.Close();
        }

        /// <summary>
        /// The entry is removed before signalling. A worker that has not yet looked up the key
        /// skips the wait, and one already waiting wakes. Exceptions from Semaphore.Release are
        /// only logged.
        /// </summary>
        internal static void Release(string key)
        {
            Semaphore semaphore;
            if (SemaphoreDic.TryRemove(key, out semaphore))
            {
                try
                {
                    semaphore.Release();
                }
                catch (Exception err)
                {
                    ShellLogger.Error(err);
                }
            }
        }

        /// <summary>
        /// Runs func on the thread pool, then hands its result to syncAction on the UI thread. With
        /// a key, the worker waits up to timeout ms after func returns for Release(key), and
        /// continues anyway after the timeout. If func throws, syncAction is skipped, the error is
        /// logged and the finally block still decrements.
        /// </summary>
        internal static void Show<T>(Func<Action<string>, T> func, Action<T> syncAction, string title = "正在加载", string key = null, int timeout = 5000)
        {
            if (key != null)
            {
                SemaphoreDic.TryAdd(key, new Semaphore(0, 1));
            }
            ShowCount++;
            loadingView.Visibility = Visibility.Visible;
            loadingView.Title = title;
            // Without a current window, a borderless, transparent 500 by 500 window centred on
            // screen is created with an empty Grid, so that Owner has a Grid to attach the overlay
            // to.
            if (WindowsManager.Instance.CurrentWindow != null)
            {
                Owner = WindowsManager.Instance.CurrentWindow;
            }
            else
            {
                window = new Window()
                {
                    AllowsTransparency = true,
                    Background = Brushes.Transparent,
                    WindowStyle = WindowStyle.None,
                    WindowStartupLocation = WindowStartupLocation.CenterScreen,
                    Height = 500,
                    Width = 500,
                    Content = new Grid()
                };
                window.Show();
                Owner = window;
            }

            Task.Run(() =>
            {
                try
                {
                    // The progress callback handed to func posts each new text to the UI thread as
                    // a Title set.
                    T res = func.Invoke((_title) =>
                    {
                        DispatcherHelper.CheckBeginInvokeOnUI(() =>
                        {
                            loadingView.Title = _title;
                        });
                    });
                    Semaphore semaphore;
                    if (key != null && SemaphoreDic.TryGetValue(key, out semaphore))
                    {
                        semaphore.WaitOne(timeout);
                    }
                    loadingView.Dispatcher.Invoke(() =>
                                                   {
                                                       // The overlay is hidden before syncAction only if
                                                       // this is the sole outstanding show. With two
                                                       // running, ShowCount is 2 here and the overlay
                                                       // stays.
                                                       if (ShowCount == 1)
                                                       {
                                                           loadingView.Visibility = Visibility.Collapsed;
                                                       }
                                                       syncAction?.Invoke(res);
                                                   });
                }
                catch (Exception err)
                {
                    ShellLogger.Error(err);
                }
                finally
                {
                    // Runs on success and on failure, always on the UI thread. At zero it
                    // collapses the overlay and closes and clears the fallback window.
                    loadingView.Dispatcher.Invoke(() =>
                                                {
                                                    ShowCount--;
                                                    if (ShowCount == 0)
                                                    {
                                                        loadingView.Visibility = Visibility.Collapsed;
                                                        if (window != null)
                                                        {
                                                            window.Close();
                                                            window = null;
                                                        }
                                                    }
                                                });
                }
            });
            loadingView.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Same flow as the generic overload, for work that returns no result.
        /// </summary>
        internal static void Show(Action<Action<string>> func, Action syncAction, string title = "正在加载", string key = null, int timeout = 5000)
        {
            if (key != null)
            {
                SemaphoreDic.TryAdd(key, new Semaphore(0, 1));
            }
            ShowCount++;
            loadingView.Visibility = Visibility.Visible;
            loadingView.Title = title;
            if (WindowsManager.Instance.CurrentWindow != null)
            {
                Owner = WindowsManager.Instance.CurrentWindow;
            }
            else
            {
                window = new Window()
                {
                    AllowsTransparency = true,
                    Background = Brushes.Transparent,
                    WindowStyle = WindowStyle.None,
                    WindowStartupLocation = WindowStartupLocation.CenterScreen,
                    Height = 500,
                    Width = 500,
                    Content = new Grid()
                };
                window.Show();
                Owner = window;
            }
            Task.Run(() =>
            {
                try
                {
                    func.Invoke((_title) =>
                    {
                        DispatcherHelper.CheckBeginInvokeOnUI(() =>
                        {
                            loadingView.Title = _title;
                        });
                    });
                    Semaphore semaphore;
                    if (key != null && SemaphoreDic.TryGetValue(key, out semaphore))
                    {
                        semaphore.WaitOne(timeout);
                    }
                    loadingView.Dispatcher.Invoke(() =>
                                                {
                                                    if (ShowCount == 1)
                                                    {
                                                        loadingView.Visibility = Visibility.Collapsed;
                                                    }
                                                    syncAction?.Invoke();
                                                });
                }
                catch (Exception err)
                {
                    ShellLogger.Error(err);
                }
                finally
                {
                    loadingView.Dispatcher.Invoke(() =>
                                                {
                                                    ShowCount--;
                                                    if (ShowCount == 0)
                                                    {
                                                        loadingView.Visibility = Visibility.Collapsed;
                                                        if (window != null)
                                                        {
                                                            window.Close();
                                                            window = null;
                                                        }
                                                    }
                                                });
                }
            });
            loadingView.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Takes Owner from the current window with no fallback window and no syncAction. The
        /// semaphore allows up to maximumCount pending releases, and a null action leads straight
        /// to the keyed wait.
        /// </summary>
        internal static void Show(Action<Action<string>> action, string title = "正在加载", string key = null, int maximumCount = 1, int timeout = 5000)
        {
            if (key != null)
            {
                SemaphoreDic.TryAdd(key, new Semaphore(0, maximumCount));
            }
            Owner = WindowsManager.Instance.CurrentWindow;
            ShowCount++;
            loadingView.Visibility = Visibility.Visible;
            loadingView.Title = title;

            Task.Run(() =>
            {
                try
                {
                    action?.Invoke((_title) =>
                    {
                        DispatcherHelper.CheckBeginInvokeOnUI(() =>
                        {
                            loadingView.Title = _title;
                        });
                    });
                    Semaphore semaphore;
                    if (key != null && SemaphoreDic.TryGetValue(key, out semaphore))
                    {
                        semaphore.WaitOne(timeout);
                    }
                }
                catch (Exception err)
                {
                    ShellLogger.Error(err);
                }
                finally
                {
                    loadingView.Dispatcher.Invoke(() =>
                                                  {
                                                      ShowCount--;
                                                      if (ShowCount == 0)
                                                      {
                                                          loadingView.Visibility = Visibility.Collapsed;
                                                          if (window != null)
                                                          {
                                                              window.Close();
                                                              window = null;
                                                          }
                                                      }
                                                  });
                }
            });
            loadingView.Visibility = Visibility.Visible;
        }

        internal static void Show(Func<Action<string>, bool> action, string title = "正在加载", string key = null, int maximumCount = 1, int timeout = 5000)
        {
            if (key != null)
            {
                SemaphoreDic.TryAdd(key, new Semaphore(0, maximumCount));
            }
            Owner = WindowsManager.Instance.CurrentWindow;
            ShowCount++;
            loadingView.Visibility = Visibility.Visible;
            loadingView.Title = title;
            Task.Run(() =>
            {
                try
                {
                    var res = action?.Invoke((_title) =>
                    {
                        DispatcherHelper.CheckBeginInvokeOnUI(() =>
                        {
                            loadingView.Title = _title;
                        });
                    });
                    Semaphore semaphore;
                    // res is a nullable bool, so false, or null when action is null, skips the
                    // keyed wait.
                    if (res == true && key != null && SemaphoreDic.TryGetValue(key, out semaphore))
                    {
                        semaphore.WaitOne(timeout);
                    }
                }
                catch (Exception err)
                {
                    ShellLogger.Error(err);
                }
                finally
                {
                    loadingView.Dispatcher.Invoke(() =>
                                                  {
                                                      ShowCount--;
                                                      if (ShowCount == 0)
                                                      {
                                                          loadingView.Visibility = Visibility.Collapsed;
                                                          if (window != null)
                                                          {
                                                              window.Close();
                                                              window = null;
                                                          }
                                                      }
                                                  });
                }
            });
            loadingView.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Changes neither Owner nor ShowCount, so the overlay shows only if an earlier Owner set
        /// already attached it to a window.
        /// </summary>
        internal static void Show(string title = "正在加载")
        {
            loadingView.Visibility = Visibility.Visible;
            loadingView.Title = title;
            loadingView.Visibility = Visibility.Visible;
        }
    }
}
