/*
 * Drives the login and boot sequence. Booting stores the credentials in static fields, then runs
 * Login, SyncUserPermission and SyncBaseData in that order as TaskInfo steps, advancing one shared
 * AppBootInfo before each and stopping at the first step that returns false or throws. Results
 * that arrive asynchronously (user permissions and data-type sync progress) come through events
 * whose handlers release named SemaphoreHelper semaphores, and the steps wait on those with
 * timeouts. Login replaces the static Client, which SyncUserPermission then polls and uses.
 * ReLogin runs only a data resync, and a generation counter keeps its older handlers quiet.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework.Models;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Structs.APIStructs;
using GALRETRA.UI.Utility;
using GALRETRA.UI.Utility.OtherApis;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;

namespace GALRETRA.UI.Framework {
    public class AppController {

        public static UIClient Client = UIClient.Instance;
        private static string Password;

        private static SqlConfig SqlConfig;
        /// <summary>
        /// Set by Booting and read by Login, together with Password.
        /// </summary>
        private static int UserName;
        /// <summary>
        /// Incremented on each ReSyncBastData call; a handler acts only while its captured value is
        /// still the latest.
        /// </summary>
        private static int ReSyncGeneration;

        /// <summary>
        /// Permission results arrive by event; the handler stores them, defaulting nulls to empty,
        /// and wakes the waiting SyncUserPermission. A refused request comes back only as a
        /// FailMessage, which marks the step failed and wakes it as well.
        /// </summary>
        static AppController() {
            DataCoach.Instance.SubSingleEvent<UserPermission>((up, op) => {
                LoginInfo.AccountPermission = up.AccountPermission ?? new Dictionary<int, List<Permission>>();
                LoginInfo.MenuPermissions = up.MenuPermissions ?? new List<int>();
                LoginInfo.MenuPermissionFlag = ResultFlag.OK;
                SemaphoreHelper.Release("UserPermission");
            });
            MessageHub.SubNetMsg<FailMessage>(fail => {
                if (fail.JsonMsgName != JsonMsgNames.UserPermission) return;
                LoginInfo.MenuPermissionFlag = ResultFlag.FAIL;
                SemaphoreHelper.Release("UserPermission");
            });
        }

        public static bool Booting(int userName, string pwd) {
            UserName = userName;
            Password = pwd;
            var sw = new Stopwatch();
            sw.Start();
            // A positive user id with an empty password is rejected before any step runs or any
            // progress is published.
            if (userName > 0 && pwd.IsEmpty()) {
                return false;
            }
            var taskList = new List<TaskInfo>() {
                new TaskInfo("登录", Login),
                new TaskInfo("同步权限", SyncUserPermission),
                new TaskInfo("数据同步", SyncBaseData)
            };
            // The count is one more than the number of tasks. Each StepDescription assignment adds
            // one, so three tasks reach 3, and SyncBaseData's progress handler carries the last
            // step up to 4, where IsOver becomes true.
            var bootInfo = new AppBootInfo(taskList.Count + 1);
            foreach (var taskInfo in taskList) {
                bootInfo.StepDescription = taskInfo.TaskName;
                try {
                    // Start on a stopped watch resumes without a reset, so each logged time is
                    // cumulative across steps rather than the step's own time; 2345 ms is logged
                    // as 2.345 seconds.
                    sw.Start();
                    var state = taskInfo.TaskAction(bootInfo);
                    sw.Stop();
                    AppLog.ShellLogger.Info($"登录步骤:{taskInfo.TaskName},耗时:{sw.ElapsedMilliseconds / 1000}.{sw.ElapsedMilliseconds % 1000}秒.");

                    if (!state) {
                        return false;
                    }
                }
                catch (Exception exc) {
                    AppLog.ShellLogger.Error(exc);
                    Toast.Show(exc.Message);
                    return false;
                }
            }
            sw.Stop();
            AppLog.ShellLogger.Info($"--程序框架和数据预加载完成,耗时:{sw.ElapsedMilliseconds / 1000}.{sw.ElapsedMilliseconds % 1000}秒.");
            return true;
        }

        public static bool ReLogin() {
            // Runs only the data resync. Unlike Booting, exceptions from the step are not caught
            // here and reach the caller.
            var taskList = new List<TaskInfo>() {
                new TaskInfo("数据同步", ReSyncBastData)
            };
            // Two steps in total: the StepDescription assignment reaches 1, and the resync's
            // progress handler moves the step toward 2.
            var bootInfo = new AppBootInfo(taskList.Count + 1);
            foreach (var taskInfo in taskList) {
                bootInfo.StepDescription = taskInfo.TaskName;
                if (!taskInfo.TaskAction(bootInfo)) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Asks DataCoach to resync, then waits up to 15 seconds for its OnTypesChanged events to
        /// report that no types remain, writing fractional progress into appBootInfo meanwhile.
        /// </summary>
        public static bool ReSyncBastData(AppBootInfo appBootInfo) {

            DataCoach.Instance.ReSyncData();

            // The count value and the step are captured before any event arrives. Progress is
            // currentStep + 1 - now/initial, so an initial 8 with 2 now at step 1 gives 1.75, and
            // the step reaches 2 when the value drops to 0.
            var taskCount = DataCoach.Instance.IsCompletedInit;
            var currentStep = appBootInfo.CurrentStep;
            var generation = Interlocked.Increment(ref ReSyncGeneration);
            // Each call adds another handler to OnTypesChanged; earlier handlers stay subscribed
            // but ignore events once a newer call has started.
            DataCoach.Instance.OnTypesChanged += (types, hasError) => {
                if (generation != Volatile.Read(ref ReSyncGeneration)) {
                    return;
                }
                // A reported error wakes the waiter at once; the caller learns of it through
                // DataCoach.HasError after the wait.
                if (hasError) {
                    SemaphoreHelper.Release(nameof(ReSyncBastData));
                    return;
                }
                var currentTaskCount = DataCoach.Instance.IsCompletedInit;
                appBootInfo.CurrentStep = currentStep + 1 - (double)currentTaskCount / taskCount;
                // A types value of 0 marks the end of the sync and releases the waiter.
                if (types == 0) {
                    SemaphoreHelper.Release(nameof(ReSyncBastData));
                }
            };

            // On timeout, only the names of the types still pending are logged, and the method
            // still returns true, so a slow resync does not fail ReLogin. A completed wait returns
            // false only when DataCoach reports an error.
            if (!SemaphoreHelper.Wait(nameof(ReSyncBastData), 15000)) {
                AppLog.ShellLogger.Info($"数据同步超时,未完成同步数据:{DataCoach.Instance.Types.Keys.Select(i => i.Name).SwifterToJson()}");
            }
            else {
                return !DataCoach.Instance.HasError;
            }
            return true;
        }

        /// <summary>
        /// Builds the terminal description sent with login. LIP, MAC and HD always appear, with NA
        /// for empty values, while PCN, CPU, PI and VOL appear only when present. The MAC loses its
        /// colons, the disk id keeps at most 32 characters and PI at most 20, so a 40-character
        /// disk id keeps its first 32.
        /// </summary>
        private static string GetPartialTerminalInfo(string selectedMac) {
            var ip = DataCoach.SiteInfo.Ip;
            // A MAC chosen in the local user config takes precedence over the detected one.
            var mac = selectedMac ?? DataCoach.SiteInfo.Mac;
            var disk = DataCoach.SiteInfo.Disk;
            var pcn = DataCoach.SiteInfo.Pcn;
            var cpu = DataCoach.SiteInfo.Cpu;
            var pi = DataCoach.SiteInfo.Pi;
            var vol = DataCoach.SiteInfo.Vol;
            if (ip.IsEmpty()) {
                ip = "NA";
            }
            mac = mac.IsEmpty() ? "NA" : mac.Replace(":", "");
            disk = disk.IsEmpty() ? "NA" : disk.Substring(0, disk.Length > 32 ? 32 : disk.Length);
            if (pi.IsNotEmpty()) {
                pi = pi.Substring(0, pi.Length > 20 ? 20 : pi.Length);
            }
            var sb = new StringBuilder("LIP=" + ip + ";MAC=" + mac + ";HD=" + disk);
            if (pcn.IsNotEmpty()) {
                sb.Append(";PCN=" + pcn);
            }
            if (cpu.IsNotEmpty()) {
                sb.Append(";CPU=" + cpu);
            }
            if (pi.IsNotEmpty()) {
                sb.Append(";PI=" + pi);
            }

            if (vol.IsNotEmpty()) {
                // The @GALRETRA suffix is appended only when VOL is present, directly after it.
                sb.Append(";VOL=" + vol).Append("@GALRETRA");
            }
            // When system info bytes are available, they follow a '|' as Base64, then another '|'
            // with their raw byte count (not the Base64 length). A non-empty version string comes
            // last, after its own '|'.
            var info = DataCollect.GetSystemInfo();
            if (info != null) {
                var base64 = Convert.ToBase64String(info);
                sb.Append("|" + base64);
                sb.Append("|" + (info.Length).ToString());
            }
            var tempVersion = DataCollect.GetVersion();
            if (tempVersion.IsNotEmpty()) {
                sb.Append("|" + tempVersion);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Logs in with the selected login and market web settings and the stored credentials,
        /// replacing the static Client. It returns false with a toast, without logging in, if
        /// either setting has no selected entry.
        /// </summary>
        private static bool Login(AppBootInfo appBootInfo) {
            LoginInfo.PassWord = Password;
            LoginInfo.UserName = UserName;

            var loginWebSetting = WebSettingManager.Instance.LoginWebSettings.FirstOrDefault(i => i.IsSelected);
            var marketWebSetting = WebSettingManager.Instance.MarketWebSettings.FirstOrDefault(i => i.IsSelected);
            if (loginWebSetting != null && marketWebSetting != null) {
                var watch = new Stopwatch();
                watch.Start();
                // The durable SQLite store may have no UserConfig row; in that case no selected
                // MAC is passed, and GetPartialTerminalInfo falls back to the detected one.
                var localSetting = SqliteHelper.Instance(DBFileType.Durable).Query<UserConfig>();
                Client = HttpChannel.Login(new ClientUserInfo() {
                    LoginWebSetting = loginWebSetting,
                    MarketWebSetting = marketWebSetting,
                    ProxyAddress = WebSettingManager.Instance.IsProxyAddress ? WebSettingManager.Instance.ProxyAddress : null,
                    Pwd = Password,
                    UserName = UserName,
                    Mac = localSetting?.SelectedMac,
                    Text = GetPartialTerminalInfo(localSetting?.SelectedMac)
                });
                // A null client fails the step without a toast, while a client that is not logged
                // in shows its own error message.
                if (Client == null) {
                    return false;
                }
                if (!Client.IsLogin) {
                    Toast.Show(Client.ErrorMessage);
                    return false;
                }
                // The market data connection starts only after a successful login.
                Client.ConnectMarkData();
                watch.Stop();
                AppLog.ShellLogger.Info(string.Format("登录用时:{0}ss", watch.ElapsedMilliseconds));
            }
            else {
                Toast.Show("[网络设置]错误");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Loads base data through DataCoach.Init and waits up to 120 seconds for OnTypesChanged to
        /// report no remaining types, updating progress and the persisted SqlConfig along the way.
        /// </summary>
        private static bool SyncBaseData(AppBootInfo appBootInfo) {

            // Before Init, a stored SqlConfig row gets DBUnCompleted set to 10 and is saved. When
            // no row exists, all the SqlConfig bookkeeping below is skipped.
            SqlConfig = SqliteHelper.Instance(DBFileType.Durable).Query<SqlConfig>();
            if (SqlConfig != null) {
                SqlConfig.DBUnCompleted = 10;
                SqliteHelper.Instance(DBFileType.Durable).Update(SqlConfig);
            }

            DataCoach.Instance.Init();
            var taskCount = DataCoach.Instance.IsCompletedInit;
            var currentStep = appBootInfo.CurrentStep;
            // Progress uses the same formula as ReSyncBastData. This handler has no generation
            // check and stays subscribed after the method returns.
            DataCoach.Instance.OnTypesChanged += (types, hasError) => {
                if (hasError) {
                    SemaphoreHelper.Release(nameof(SyncBaseData));
                    return;
                }
                var currentTaskCount = DataCoach.Instance.IsCompletedInit;
                appBootInfo.CurrentStep = currentStep + 1 - (double)currentTaskCount / taskCount;
                if (types == 0) {
                    SemaphoreHelper.Release(nameof(SyncBaseData));
                }
                if (SqlConfig == null) {
                    return;
                }

                // Only types whose store is not the durable database count as remaining.
                var leftTask = DataCoach.Instance.Types.Count(i => i.Value.DBFileType != DBFileType.Durable);
                // The stored count tracks the remaining count.
                if (SqlConfig.DBUnCompleted != leftTask) {
                    SqlConfig.DBUnCompleted = leftTask;
                    SqliteHelper.Instance(DBFileType.Durable).Update(SqlConfig);
                }
            };
            var result = true;
            // A timeout shows a toast and logs the pending type names but leaves result true; only
            // a completed wait with a DataCoach error makes the step fail.
            if (!SemaphoreHelper.Wait(nameof(SyncBaseData), 120000)) {
                Toast.Show("[数据同步]超时");
                AppLog.ShellLogger.Error($"数据同步超时,未完成同步数据:{DataCoach.Instance.Types.Keys.Select(i => i.Name).SwifterToJson()}");
            }
            else {
                if (DataCoach.Instance.HasError) {
                    result = false;
                    Toast.Show("数据同步失败");
                }
            }
            // Set on every path, timeout included, from DataCoach's error state alone.
            LoginInfo.IsLoginCompleted = !DataCoach.Instance.HasError;

            if (SqlConfig != null) {
                // The update time is saved whether or not the sync succeeded.
                SqlConfig.UpdateTime = DateTime.Now;
                SqliteHelper.Instance(DBFileType.Durable).Update(SqlConfig);
            }
            return result;
        }

        /// <summary>
        /// Fetches the user's info and permissions. It refuses the login and logs out when they
        /// time out or fail, when the user has no menus, or when the user has no account
        /// permissions and is not an administrator.
        /// </summary>
        private static bool SyncUserPermission(AppBootInfo appBootInfo) {

            if ((LoginInfo.UserType & (UserType.SysAdmin | UserType.Admin)) == 0) {
                // Non-administrators first wait, with no time limit, in 100 ms polls until the
                // client reports it is logged in.
                while (!Client.IsLogin) {
                    Thread.Sleep(100);
                }
                HttpChannel.GetCsrUser(LoginInfo.UserName, "HttpChannel");
                // Waits up to 20 seconds on the UserInfoKey semaphore after the user info request.
                if (SemaphoreHelper.Wait("UserInfoKey", 20000) == false) {
                    // Administrators may continue when user info times out; other user types are
                    // logged out.
                    if ((LoginInfo.UserType & (UserType.SysAdmin | UserType.Admin)) == 0) {
                        Toast.Show("获取[用户信息]超时");
                        AppLog.ShellLogger.Error("获取[用户信息]超时");
                        HttpChannel.Client.Logout();
                        return false;
                    }
                }
            }

            HttpChannel.GetUserPermission(Client);
            // The static constructor's handlers set MenuPermissionFlag and release UserPermission.
            // A FAIL flag counts as failure even when the wait succeeds, and the toast says
            // whether it failed or timed out.
            if (SemaphoreHelper.Wait("UserPermission", 20000) == false || LoginInfo.MenuPermissionFlag == ResultFlag.FAIL) {
                var reason = LoginInfo.MenuPermissionFlag == ResultFlag.FAIL ? "失败" : "超时";
                Toast.Show($"获取[用户权限列表]{reason}");
                AppLog.ShellLogger.Error($"获取[用户权限列表]{reason}");
                HttpChannel.Client.Logout();
                return false;
            }
            // An empty menu permission list aborts the login for every user type, administrators
            // included.
            if (LoginInfo.MenuPermissions.IsEmpty()) {
                Toast.Show($"登录用户[权限]为空,登录被取消");
                AppLog.ShellLogger.Info($"登录用户[权限]为空,登录被取消");
                HttpChannel.Client.Logout();
                return false;
            }
            // Administrators need no trade units; all others need at least one account permission.
            if (LoginInfo.AccountPermission.IsNotEmpty() || (LoginInfo.UserType & (UserType.SysAdmin | UserType.Admin)) != 0) {
                return true;
            }
            else {
                Toast.Show($"登录用户[交易单元]为空,登录被取消");
                AppLog.ShellLogger.Info($"登录用户[交易单元]为空,登录被取消");
                HttpChannel.Client.Logout();
                return false;
            }
        }
    }


    /// <summary>
    /// Pairs a step name, shown through AppBootInfo.StepDescription, with a step function that
    /// receives the shared progress object and returns whether booting may continue. Children
    /// starts empty and is not read by AppController.
    /// </summary>
    public class TaskInfo {
        public TaskInfo(string taskName, Func<AppBootInfo, bool> action) {
            TaskName = taskName;
            TaskAction = action;
            Children = new List<TaskInfo>();
        }

        public List<TaskInfo> Children { get; set; }
        public Func<AppBootInfo, bool> TaskAction { get; set; }
        public string TaskName { get; set; }
    }
}
