using System;
using System.Collections.Generic;
using System.Threading;

namespace GALRETRA.UI.Utility
{
    /// <summary>
    /// Runs an action once a value has stopped changing: each Value set restarts the timer, and
    /// when it runs out the action gets the last value, on the UI thread when invoking is true.
    /// </summary>
    public class DelayNotification<T>
    {
        private readonly Action<T> action;
        private readonly Func<bool> canNotify;
        private readonly int millisecondsTimeout;
        private readonly bool invoking;
        private readonly Timer timer;
        private T value;

        /// <param name="needDefault">true: the action also runs once for the default value, one
        /// delay after the notifier is made.</param>
        public DelayNotification(Action<T> action, bool needDefault = false, int millisecondsTimeout = 300, bool invoking = true)
        {
            this.action = action ?? throw new ArgumentNullException(nameof(action));
            this.millisecondsTimeout = millisecondsTimeout;
            this.invoking = invoking;
            timer = new Timer(OnTimeout, null, Timeout.Infinite, Timeout.Infinite);
            if (needDefault)
            {
                Restart();
            }
        }

        public DelayNotification(Action action, bool needDefault = false, int millisecondsTimeout = 300, bool invoking = true)
            : this(value => action(), needDefault, millisecondsTimeout, invoking)
        {
        }

        /// <summary>
        /// Runs the action on the timer thread, and only while canNotify returns true when the
        /// delay runs out.
        /// </summary>
        public DelayNotification(TimeSpan delay, Func<bool> canNotify, Action<T> action)
            : this(action, false, (int)delay.TotalMilliseconds, false)
        {
            this.canNotify = canNotify;
        }

        /// <summary>
        /// true (the default): every set restarts the delay; false: only a set that changes the
        /// value does.
        /// </summary>
        public bool IsForceRefrush { get; set; } = true;

        public T Value
        {
            get => value;
            set
            {
                if (!IsForceRefrush && EqualityComparer<T>.Default.Equals(this.value, value))
                {
                    return;
                }
                this.value = value;
                Restart();
            }
        }

        private void Restart()
        {
            timer.Change(millisecondsTimeout, Timeout.Infinite);
        }

        private void OnTimeout(object state)
        {
            if (canNotify != null && !canNotify())
            {
                return;
            }
            var current = value;
            if (invoking)
            {
                DispatcherHelper.CheckBeginInvokeOnUI(() => action(current));
            }
            else
            {
                // An exception here would end the program from the timer thread; it is logged.
                try
                {
                    action(current);
                }
                catch (Exception ex)
                {
                    AppLog.ShellLogger.Error(ex);
                }
            }
        }
    }
}
