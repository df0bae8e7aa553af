/*
 * Drives the main window's status bar. A half-second DispatcherTimer refreshes the clock,
 * SysConfig supplies the version, and AppBootInfo messages set the boot progress and status. Two
 * commands toggle the console and log panels held by MenuManager. A network-state message from any
 * server other than Market that reports UnConnect is passed to a DelayNotification, whose callback
 * retries the login on a worker thread and resets Progress when it succeeds. A failed login
 * response that mentions the password (密码) asks the user for a new one and stores it in LoginInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Controls.Models;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Structs.APIStructs;
using GALRETRA.UI.Utility;
using Prism.Events;

// ReSharper disable once CheckNamespace
namespace GALRETRA.UI.Client
{
    public class BottomBarViewModel : BaseViewModel
    {
        private readonly DelayNotification<NetState> ReConnect;

        private double progress;
        private string status;

        private Visibility statusVisibility = Visibility.Collapsed;

        private string version;

        public BottomBarViewModel()
        {
            // Takes the version from the first cached SysConfig, if there is one; OnSysConfig
            // replaces it whenever a new SysConfig arrives.
            Version = DataCoach.Instance.GetDataList<SysConfig>().FirstOrDefault()?.Version;
            DispatcherTimer timer = new DispatcherTimer { Interval = new TimeSpan(0, 0, 0, 0, 500) };
            // ReLogin runs through Task.Run so that whoever sets ReConnect.Value is not blocked;
            // its exceptions are logged and not rethrown, because nothing awaits the task.
            ReConnect = new DelayNotification<NetState>(value =>
            {
                Task.Run(() =>
                {
                    try
                    {
                        if (AppController.ReLogin())
                        {
                            this.Progress = 0;
                        }
                    }
                    catch (Exception e)
                    {
                        AppLog.ShellLogger.Error(e);
                    }
                });
            }, false, 10000, true);
            timer.Tick += Timer_Tick;
            timer.Start();
            MessageHub.SubAppMsg<KeyValuePair<ServerType, NetState>>(OnOfflineNotice, ThreadOption.UIThread);
            MessageHub.SubAppMsg<AppBootInfo>(OnAppBootInfo, ThreadOption.UIThread);

            DataCoach.Instance.SubSingleEvent<TRXUILoginResponse>(OnTRXUILoginResponse);
            DataCoach.Instance.SubSingleEvent<SysConfig>(OnSysConfig);
            ShowLog = new RelayCommand(DoShowLog);
            ShowConsole = new RelayCommand(DoShowConsole);
        }

        /// <summary>
        /// Read fresh on every get; Timer_Tick raises the change so that bindings reread it every
        /// 500 ms.
        /// </summary>
        public DateTime DateTime { get { return DateTimeNet.Now; } }

        public double Progress
        {
            get { return progress; }
            set
            {
                base.Set(() => Progress, ref progress, value);
                // The status shows only while the value has a fractional part: 0.5 shows it, while
                // 0 and 1 hide it.
                StatusVisibility = value % 1 != 0 ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        public RelayCommand ShowConsole { get; set; }

        public RelayCommand ShowLog { get; set; }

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

        public string Version
        {
            get { return version; }
            set { base.Set(() => Version, ref version, value); }
        }

        private void DoShowConsole()
        {
            MenuManager.Instance.ConsoleVisibility = MenuManager.Instance.ConsoleVisibility == Visibility.Visible ? Visibility.Collapsed : Visibility.Visible;
        }

        private void DoShowLog()
        {
            MenuManager.Instance.LogVisibility = MenuManager.Instance.LogVisibility == Visibility.Visible ? Visibility.Collapsed : Visibility.Visible;
        }

        private void OnAppBootInfo(AppBootInfo msg)
        {
            Status = msg.StepDescription;
            // A failed step replaces the description with the error and sets Progress to 0, which
            // also hides the status.
            Progress = msg.CurrentStep / msg.StepCount;
            if (!msg.Success)
            {
                Status = msg.Error;
                Progress = 0;
            }
        }

        private void OnOfflineNotice(KeyValuePair<ServerType, NetState> obj)
        {
            // Only a lost connection to a server other than Market starts a relogin.
            if (obj.Value == NetState.UnConnect && obj.Key != ServerType.Market)
            {
                ReConnect.Value = obj.Value;
            }
        }

        private void OnSysConfig(SysConfig sysConfig, DataOp? dataOp)
        {
            Version = sysConfig.Version;
        }

        private void OnTRXUILoginResponse(TRXUILoginResponse response, DataOp? dataOp)
        {
            if (!response.IsSuccess && response.ErrorMessage.Contains("密码"))
            {
                var pw = Views.ReloginPassword.Show(LoginInfo.UserName);
                // A null result leaves the stored password unchanged.
                if (pw != null)
                {
                    LoginInfo.PassWord = pw;
                }
            }
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            base.RaisePropertyChanged(() => DateTime);
        }
    }
}
