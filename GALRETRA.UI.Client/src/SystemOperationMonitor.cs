using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Client
{
    /// <summary>
    /// 系统操作监控: checks once a second how long the user has not used mouse or keyboard, and
    /// whether the trading service's re-initialization time (SysConfig.ReinitializationTime) has
    /// come. It checks only after login has completed; both events are raised on the timer thread.
    /// </summary>
    public class SystemOperationMonitor
    {
        private static SystemOperationMonitor instance;
        private Timer timer;
        private bool isUnDoRaised;
        private DateTime lastCheck = DateTime.Now;

        private SystemOperationMonitor()
        {
        }

        public static SystemOperationMonitor Instance
        {
            get { return instance ?? (instance = new SystemOperationMonitor()); }
        }

        /// <summary>
        /// Raised once when the time without input passes the user's lock time (UserConfig.LockTime,
        /// minutes), with that time in milliseconds; raised again only after new input.
        /// </summary>
        public event OnUnDoMillisecondsBiggerEvent OnUnDoMillisecondsBigger;

        /// <summary>
        /// Raised when the clock passes the re-initialization time of the day.
        /// </summary>
        public event OnRestSystemEvent OnRestSystem;

        public void Start()
        {
            if (timer == null)
            {
                timer = new Timer(Check, null, 1000, 1000);
            }
        }

        private void Check(object state)
        {
            var now = DateTime.Now;
            var previous = lastCheck;
            lastCheck = now;
            if (!LoginInfo.IsLoginCompleted)
            {
                return;
            }
            try
            {
                var unDoMilliseconds = GetUnDoMilliseconds();
                var lockTime = DataCoach.Instance.GetUserConfig()?.LockTime ?? 0;
                if (lockTime > 0 && unDoMilliseconds >= lockTime * 60000)
                {
                    if (!isUnDoRaised)
                    {
                        isUnDoRaised = true;
                        OnUnDoMillisecondsBigger?.Invoke(unDoMilliseconds);
                    }
                }
                else
                {
                    isUnDoRaised = false;
                }

                var reinitializationTime = DataCoach.Instance.GetDataList<SysConfig>()?.FirstOrDefault()?.ReinitializationTime;
                if (TimeSpan.TryParse(reinitializationTime, out var time) && previous.TimeOfDay < time && now.TimeOfDay >= time)
                {
                    OnRestSystem?.Invoke();
                }
            }
            catch (Exception e)
            {
                AppLog.ShellLogger.Error(e);
            }
        }

        private static int GetUnDoMilliseconds()
        {
            var info = new LASTINPUTINFO { cbSize = (uint)Marshal.SizeOf(typeof(LASTINPUTINFO)) };
            if (!GetLastInputInfo(ref info))
            {
                return 0;
            }
            return (int)((uint)Environment.TickCount - info.dwTime);
        }

        [DllImport("user32.dll")]
        private static extern bool GetLastInputInfo(ref LASTINPUTINFO plii);

        [StructLayout(LayoutKind.Sequential)]
        private struct LASTINPUTINFO
        {
            public uint cbSize;
            public uint dwTime;
        }
    }
}
