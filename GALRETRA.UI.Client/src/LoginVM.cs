/*
 * Runs the login window. The constructor creates the durable database. Once the window loads, it
 * reads the stored UserConfig, fills in the user name and password, and can log in at once on
 * behalf of a launcher. DoLogin checks the input, then boots the application on a worker thread
 * through AppController.Booting; MsgIn handles the resulting AppBootInfo progress and error
 * messages on the UI thread. On success the config is saved with the login time, and with the
 * password only if remembering is on; then the main window opens and this one closes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Structs.APIStructs;
using GALRETRA.UI.Utility;
using Microsoft.WindowsAPICodePack.Taskbar;
using Prism.Events;

// ReSharper disable once CheckNamespace
namespace GALRETRA.UI.Client
{
    public class LoginVM : BaseViewModel
    {
        /// <summary>
        /// 登录消息订阅
        /// </summary>
        private readonly SubscriptionToken token;

        private bool isEnableLoginButton = true;
        /// <summary>
        /// When true, DoLogin deletes the datas directory under the application base folder before
        /// booting.
        /// </summary>
        private bool isReInitData = false;
        private string password = string.Empty;
        private double progress;
        private string status = "准备登录";
        private Visibility statusVisibility = Visibility.Collapsed;
        private string userName = string.Empty;

        private Visibility viewVisibility = Visibility.Collapsed;

        public bool IsLogin { get; private set; } = false;

        private UserConfig UserConfig;

        public LoginVM(LoginWindow winLogin, Models.Lancher lancher)
        {
            this.Win = winLogin;
            SqliteHelper.Instance(DBFileType.Durable).CreateDB();
            winLogin.Loaded += (sender, e) =>
            {
                // The stored settings are read inside LoadingView's work. RaisePropertyChanged for
                // IsRemeberPassword follows because that property reads UserConfig, which is null
                // until this point.
                LoadingView.Show(changTile =>
                {
                    UserConfig = DataCoach.Instance.GetUserConfig();
                    // A stored user name of 0 means none was saved, so the box stays empty; a
                    // stored 12345 shows as "12345".
                    UserName = UserConfig.UserName != 0 ? UserConfig.UserName.ToString() : string.Empty;
                    Password = UserConfig.RememberPassword ? UserConfig.Password : string.Empty;
                    RaisePropertyChanged(() => IsRemeberPassword);
                    ViewVisibility = Visibility.Visible;
                    GALRETRA.UI.Framework.WebSettingManager.Instance.Init();
                    // The launcher's login starts once the stored settings are read (DoLogin and
                    // MsgIn use UserConfig); its user name and password replace the stored ones.
                    if (lancher != null && lancher.EnableLogin())
                    {
                        UserName = lancher.UserName;
                        Password = lancher.Password;
                        DoLogin();
                    }
                }, "初始化本地数据", null, 1, 5000);
            };
            Login = new RelayCommand(DoLogin);
            CloseCommand = new RelayCommand(DoCloseCommand);
            token = MessageHub.SubAppMsg<AppBootInfo>(MsgIn, ThreadOption.UIThread);
            InternetSettingCommand = new RelayCommand(DoInternetSettingCommand);
        }


        public RelayCommand CloseCommand { get; set; }

        public RelayCommand ForgetPasswordCommand { get; set; }

        public RelayCommand InternetSettingCommand { get; set; }

        public bool IsEnableLoginButton
        {
            get { return isEnableLoginButton; }
            set { base.Set(() => IsEnableLoginButton, ref isEnableLoginButton, value); }
        }

        public bool IsReInitData
        {
            get { return isReInitData; }
            set { base.Set(() => IsReInitData, ref isReInitData, value); }
        }

        /// <summary>
        /// Proxies UserConfig.RememberPassword. Turning it on copies the current Password into the
        /// config and turning it off clears the stored password; nothing reaches the database until
        /// DoLogin or MsgIn saves the config.
        /// </summary>
        public bool IsRemeberPassword
        {
            get { return this.UserConfig.RememberPassword; }
            set
            {
                this.UserConfig.RememberPassword = value;
                base.RaisePropertyChanged(() => IsRemeberPassword);
                this.UserConfig.Password = value ? Password : string.Empty;
            }
        }

        /// <summary>
        /// 登录
        /// </summary>
        public RelayCommand Login { get; set; }

        public string Password
        {
            get { return password; }
            set { base.Set(() => Password, ref password, value); }
        }

        public double Progress
        {
            get { return progress; }
            set
            {
                base.Set(() => Progress, ref progress, value);
                // Any non-zero value shows the status. The taskbar gets the value scaled to a
                // 0–100 range, so 0.4 becomes 40.
                this.StatusVisibility = value != 0 ? Visibility.Visible : Visibility.Collapsed;
                TaskbarManager.Instance.SetProgressValue((int)(value * 100), 100);
            }
        }

        public RelayCommand RegistCommand { get; set; }

        public string Status
        {
            get { return status; }
            set { base.Set(() => Status, ref status, value); }
        }

        public Visibility StatusVisibility
        {
            get { return statusVisibility; }
            set { base.Set(() => StatusVisibility, ref statusVisibility, value); }
        }

        [StringLength(10, ErrorMessage = "内容最大长度10")]
        public string UserName
        {
            get { return userName; }
            set { base.Set(() => UserName, ref userName, value); }
        }

        public Visibility ViewVisibility
        {
            get { return viewVisibility; }
            set { base.Set(() => ViewVisibility, ref viewVisibility, value); }
        }

        public LoginWindow Win { get; }

        public void MsgIn(AppBootInfo msg)
        {
            this.Status = msg.StepDescription;
            // The button stays disabled while steps succeed and is enabled again on a failure,
            // which also replaces the status with the error and ends handling of that message.
            this.Progress = msg.CurrentStep / msg.StepCount;
            this.IsEnableLoginButton = !msg.Success;
            if (!msg.Success)
            {
                this.Status = msg.Error;
                this.Progress = 0;
                return;
            }
            // A positive LoginInfo.UserName is written back so that the next start fills it in.
            if (LoginInfo.UserName > 0)
            {
                this.UserConfig.UserName = LoginInfo.UserName;
                SqliteHelper.Instance(DBFileType.Durable).Update(this.UserConfig);
            }

            if (msg.IsOver)
            {
                // The final message removes the subscription, so later boot messages no longer
                // reach this window.
                MessageHub.UnSubAppMsg<AppBootInfo>(token);
            }
        }

        private void DoCloseCommand()
        {
            Application.Current.Shutdown();
        }

        private void DoInternetSettingCommand()
        {
            new Views.InternetSetting().ShowDialog();
        }

        private void DoLogin()
        {
            if (UserName.IsEmpty())
            {
                Toast.Show("请输入[用户名]");
                return;
            }

            if (Password.IsEmpty())
            {
                Toast.Show("请输入[密码]");
                return;
            }

            // Disabled before the worker starts so a second click cannot start another boot; every
            // failure path enables it again on the UI thread.
            IsEnableLoginButton = false;
            if (IsReInitData)
            {
                var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "datas");
                FileHelper.RemoveDirectory(path);
            }
            
            Task.Run(() =>
            {
                try
                {
                    // UserName goes through ToInt32 because Booting takes the user name as a
                    // number.
                    var result = AppController.Booting(UserName.ToInt32(), Password);
                    if (!result)
                    {
                        DispatcherHelper.CheckBeginInvokeOnUI(() =>
                        {
                            IsEnableLoginButton = true;
                            this.Status = "准备登录";
                            this.Progress = 0;
                        });
                        return;
                    }
                    // Saving happens on the worker thread before the switch to the UI, so the
                    // config and cache are already stored when the main window opens.
                    this.UserConfig.LoginTime = DateTime.Now;
                    this.UserConfig.Password = this.UserConfig.RememberPassword ? Password : string.Empty;
                    SqliteHelper.Instance(DBFileType.Durable).Update(this.UserConfig);
                    DataCoach.Instance.SaveCache();
                    DispatcherHelper.CheckBeginInvokeOnUI(() =>
                    {
                        // The main window is shown before the login window closes, so a window
                        // stays open throughout; IsLogin is set first so that it already reads
                        // true when Close runs.
                        var win = new MainWindow();
                        win.Show();
                        IsLogin = true;
                        Win.Close();
                    });
                }
                catch (Exception e)
                {
                    // Any exception from booting or saving is logged and resets the form to its
                    // ready state, the same as a false result.
                    AppLog.ShellLogger.Error(e);
                    DispatcherHelper.CheckBeginInvokeOnUI(() =>
                    {
                        IsEnableLoginButton = true;
                        this.Status = "准备登录";
                        this.Progress = 0;
                    });
                }
            });
        }
    }
}
