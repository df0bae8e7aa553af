/*
 * Starts and stops the WPF client. The constructor sets up log4net and the zh-CN culture.
 * OnStartup then prepares the SQLite day and durable stores, menus, hot keys and a process-id
 * file, checks the launch arguments, sets global JSON defaults, wires exception handlers and
 * inactivity/reset monitors, builds a jump list and opens the login window through StartApp. Close
 * is shared by OnExit and the domain-level exception handler; it saves state, deletes the
 * process-id file, and kills the process as its final step. StartApp runs the single-instance
 * check before showing the login window.
 */
using GALRETRA.UI.Client.Models;
using GALRETRA.UI.Client.Views;
using GALRETRA.UI.Controls;
using GALRETRA.UI.Controls.ConUtils;
using GALRETRA.UI.Controls.Models;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.HotKey;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Structs.APIStructs;
using GALRETRA.UI.Utility;
using static GALRETRA.UI.Utility.AppLog;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Prism.Events;
using System;
using System.Collections.Concurrent;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Shell;

namespace GALRETRA.UI.Client
{
    /// <summary>
    /// App.xaml 的交互逻辑
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Name of the file beside the executable that holds the running process id; OnStartup
        /// writes it and Close deletes it.
        /// </summary>
        const string PROCESS = "Process";
        public App()
        {
            log4net.Config.XmlConfigurator.Configure();
            // Default thread cultures apply to any thread that has not set its own, so date and
            // number formatting across the app follows zh-CN.
            var currentCulture = new System.Globalization.CultureInfo("zh-CN");
            System.Globalization.CultureInfo.DefaultThreadCurrentCulture = currentCulture;
            System.Globalization.CultureInfo.DefaultThreadCurrentUICulture = currentCulture;
        }

        #region 应用程序退出函数OnExit

        /// <summary>
        /// 应用程序退出函数
        /// </summary>
        /// <param name="e">应用程序退出事件参数</param>
        protected override void OnExit(ExitEventArgs e)
        {
            // Close kills the process as its last call, so any exit work must be placed inside
            // Close before that call.
            Close();
        }

        #endregion

        #region 应用程序起始事件参数OnStartup

        /// <summary>
        /// 应用程序起始事件参数 
        /// </summary>
        /// <param name="e">应用程序起始事件参数</param>
        protected override void OnStartup(StartupEventArgs e)
        {
            // These run first because the monitor callbacks registered later marshal to the UI
            // thread through DispatcherHelper.
            DispatcherHelper.Initialize();
            LockerManager.Initialize(false);
            SqliteHelper.Instance(DBFileType.Day).Initialize();
            SqliteHelper.Instance(DBFileType.Durable).CreateTable<SqlConfig>();
            SqliteHelper.Instance(DBFileType.Durable).CreateTable<UserConfig>();
            // An "update" marker file causes EX_Stock to be dropped; deleting the marker means the
            // drop happens only on the first start after the file appears.
            if (File.Exists("./update"))
            {
                SqliteHelper.Instance(DBFileType.Durable).DropTable<EX_Stock>();
                File.Delete("./update");
            }
            MenuManager.Init();
            HotKeyManager.Instance.Init();
            // Overwrites any earlier value with the current process id; Close deletes the file
            // again.
            var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, PROCESS);
            Process proc = Process.GetCurrentProcess();
            File.WriteAllText(file, proc.Id.ToString());
            // A null result means no SqlConfig row exists yet, so the else branch inserts a fresh
            // default row.
            var sqlConfig = SqliteHelper.Instance(DBFileType.Durable).Query<SqlConfig>();
            if (sqlConfig != null)
            {
                // A positive DBUnCompleted triggers a reset: UpdateTime is cleared to
                // default(DateTime), EX_Stock and EX_CollateralSecurity rows get a fixed early
                // UpdateTime, and the day database is dropped and re-created. For example, with
                // DBUnCompleted = 0 all of this is skipped.
                var dbUncompleted = sqlConfig.DBUnCompleted;
                if ((dbUncompleted > 0) && dbUncompleted is int)
                {
                    sqlConfig.UpdateTime = default(DateTime);
                    SqliteHelper.Instance(DBFileType.Durable).Update(sqlConfig);
                    SqliteHelper.Instance(DBFileType.Durable).Begin(i => i.Session.ExecuteNonQuery("update EX_Stock set UpdateTime='1970-01-01 00:00:01'"));
                    SqliteHelper.Instance(DBFileType.Durable).Begin(i => i.Session.ExecuteNonQuery("update EX_CollateralSecurity set UpdateTime='1970-01-01 00:00:01'"));
                    SqliteHelper.Instance(DBFileType.Day).DropDB();
                    SqliteHelper.Instance(DBFileType.Day).Initialize();
                }
            }
            else
            {
                sqlConfig = new SqlConfig();
                SqliteHelper.Instance(DBFileType.Durable).Add(sqlConfig);
            }

            // Null Args makes the ?. chain yield null, and ?? true turns that into a failed check,
            // the same as an argument list where no entry contains "Lancher".
            if (!e.Args?.Any(i => i.Contains("Lancher")) ?? true)
            {
                MessageBoxEx.Show("请使用Launcher启动");
                Shutdown();
            }

            #region json配置

            // Global JsonConvert defaults: null members are omitted, reference loops are skipped,
            // and enums are written as names via StringEnumConverter. The lambda returns the same
            // settings instance on every call, so changing it affects all later serialization.
            var setting = new JsonSerializerSettings()
            {
                DateFormatHandling = DateFormatHandling.MicrosoftDateFormat,
                DateFormatString = "yyyyMMdd HH:mm:ss.fff",
                NullValueHandling = NullValueHandling.Ignore,
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
            };
            setting.Converters.Add(new StringEnumConverter());
            JsonConvert.DefaultSettings = (() =>
            {
                return setting;
            });
            #endregion
            ShellLogger.Info("用户启动了程序");
            //托盘图标资源
            NotifyIcon.NotifyIconUnitl.Start(new TaskbarIconView());
            //注册全局异常捕获事件
            Current.DispatcherUnhandledException += new System.Windows.Threading.DispatcherUnhandledExceptionEventHandler(UnHandlerException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(DomainUnhandledException);
            // When the monitor reports inactivity beyond its threshold, the lock window is shown
            // on the UI thread. This happens only after login has completed, and only when the
            // current window is neither the lock nor the login window, so lock windows are not
            // stacked.
            SystemOperationMonitor.Instance.OnUnDoMillisecondsBigger += unDoMilliseconds =>
            {
                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    var window = WindowsManager.Instance.CurrentWindow;
                    if (LoginInfo.IsLoginCompleted && !(window is LockWindow) && !(window is LoginWindow)) LockWindow.Show();
                });
            };
            // On reset, the user is logged out and a ShutDown dialog is shown. A true result just
            // exits. A false or null result exits and then restarts Launcher.exe, passing the user
            // name and password serialized as Lancher JSON.
            SystemOperationMonitor.Instance.OnRestSystem += () =>
            {
                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    HttpChannel.Client.Logout();
                    var view = new ShutDown();
                    if (view.ShowDialog() ?? false)
                        Shutdown();
                    else
                    {
                        Application.Current.Shutdown();
                        System.Diagnostics.Process.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Launcher.exe"), new Lancher(LoginInfo.UserName.ToString(), LoginInfo.PassWord).ToJson());
                    }
                });
            };
            SystemOperationMonitor.Instance.Start();
            CreateJumpList();
            // The first argument, if present, is parsed as Lancher JSON; with no arguments lancher
            // is null and is handed to LoginWindow unchanged.
            var lancher = e.Args?.FirstOrDefault()?.ToObject<Lancher>();
            StartApp(lancher);
            NotifyIcon.NotifyIconUnitl.ShowBalloonTip(new NotifyIcon.CustomBalloon("欢迎使用[开源KMAX极速交易]"), PopupAnimation.Scroll, 8000);
        }

        /// <summary>
        /// Stops auto-cancel, saves the cache and docking layout, removes the process-id file,
        /// turns off the sleep control set in StartApp, and unsubscribes all channels before the
        /// optional logout and plugin stop.
        /// </summary>
        private static void Close()
        {
            UcAutoCancelViewModel.Instance.Stop();
            DataCoach.Instance.SaveCache();
            DataCoach.Instance.SaveDocking();
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, PROCESS));
            SystemHelper.SleepControl(false);
            HttpChannel.UnSubscribeAll();
            var userConfig = DataCoach.Instance.GetUserConfig();
            // A null userConfig makes the left side null, so the comparison is false and no logout
            // happens; otherwise the user is logged out only when the stored login date is today.
            if (userConfig?.LoginTime.Date == DateTime.Now.Date) HttpChannel.Client.Logout();
            NotifyIcon.NotifyIconUnitl.Close();
            PluginManager.Instance.Stop();
            Process.GetCurrentProcess().Kill();
        }

        private static void DomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject.ToString includes the type, message and stack trace; a null object
            // gives an empty string. After the message box, Close ends the process.
            var eMessage = e.ExceptionObject?.ToString() ?? string.Empty;
            ShellLogger.Fatal(() => "程序出现未处理异常!   " + eMessage);
            MessageBox.Show("很抱歉,程序出现未知错误,请重新启动程序,如果频繁出现,请和客服人员联系.\r\n" + eMessage,
                "Error",
                MessageBoxButton.OK);
            Close();
        }

        private static void UnHandlerException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            // Marking the exception handled keeps the WPF dispatcher running; messages mentioning
            // DependencyProperty.UnsetValue are dropped without logging.
            e.Handled = true;
            if (e.Exception.Message.Contains("DependencyProperty.UnsetValue")) return;
            var eMessage = "";
            // Walks the InnerException chain outermost first, appending each level's message,
            // stack trace, source and serialized TargetSite into one log entry.
            for (var ex = e.Exception; ex != null; ex = ex.InnerException)
            {
                eMessage += "Message:[" + ex.Message +
                    "]\r\nStackTrace:[" + ex.StackTrace +
                    "]\r\nSource:[" + ex.Source +
                    "]\r\nTargetSite:[" + ex.TargetSite?.SwifterToJson() + "]";
            }
            ShellLogger.Error(eMessage);
        }
        #endregion
        /// <summary>
        /// 创建已安装程序的跳转列表
        /// </summary>
        private void CreateJumpList()
        {
            try
            {
                // Reads the 32-bit uninstall view under HKLM; if the key is absent, the method
                // returns without a jump list.
                RegistryKey reg = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall\");
                if (reg == null) return;
                // Keeps the uninstall subkeys whose names contain the product marker, sorted by
                // name. Each subkey with a string InstallLocation becomes a task pointing at
                // Launcher.exe in that folder, with quotes stripped from the path.
                var list = (from string i in reg.GetSubKeyNames() where i.Contains("开源KMAX") select i).OrderBy(i => i).ToList();
                if (list.IsEmpty()) return;
                JumpList jumpList = new JumpList();
                foreach (var name in list)
                {
                    if (reg.OpenSubKey(name)?.GetValue("InstallLocation") is string path)
                    {
                        JumpTask task = new JumpTask
                        {
                            ApplicationPath = Path.Combine(path.Replace("\"", ""), "Launcher.exe"),
                            IconResourcePath = "Launcher.exe",
                            Title = name,
                            CustomCategory = "KMAX安装列表",
                            Description = "打开" + name
                        };
                        jumpList.JumpItems.Add(task);
                    }
                }
                jumpList.Apply();
                JumpList.SetJumpList(this, jumpList);
            }
            catch (Exception e)
            {
                // Any registry or jump-list failure is only logged, so startup continues without
                // the list.
                ShellLogger.Error(e);
            }
        }
        [DllImport("user32.dll", EntryPoint = "SwitchToThisWindow")]
        static extern void SwitchToThisWindow(IntPtr hWnd, bool fAltTab);
        /// <summary>
        /// 单例窗口
        /// </summary>
        void SingleWindowSetup()
        {
            try
            {
                var currentId = Process.GetCurrentProcess().Id;
                // Finds other processes with the same process name, excluding the current one.
                var list = Process.GetProcesses().Where(p => p.ProcessName == "GALRETRA.UI.Client" && (!p.ProcessName.Contains("vshost")) && p.Id != currentId).ToList();
                if (list.Count > 0)
                {
                    foreach (var process in list)
                    {
                        try
                        {
                            // Only a copy started from the same executable path triggers the
                            // message, the window switch and the shutdown; copies in other folders
                            // are allowed. Reading MainModule can throw for processes that cannot
                            // be inspected, and the empty catch skips those.
                            if (process.MainModule.FileName == Process.GetCurrentProcess().MainModule.FileName)
                            {
                                MessageBoxEx.Show("当前路径程序已启动...");
                                SwitchToThisWindow(process.MainWindowHandle, true);
                                Current.Shutdown();
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ShellLogger.Error(e);
            }
        }

        /// <summary>
        /// 显示登陆窗口
        /// </summary>
        private void StartApp(Lancher lancher)
        {
            // SleepControl(true) here is paired with SleepControl(false) in Close.
            SingleWindowSetup();
            SystemHelper.SleepControl(true);
            var login = new LoginWindow(lancher);
            login.Show();
        }
    }
}
