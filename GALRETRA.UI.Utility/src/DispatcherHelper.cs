using System;
using System.Windows.Threading;

namespace GALRETRA.UI.Utility
{
    /// <summary>
    /// Runs work on the UI thread. Initialize must be called once on that thread (App start);
    /// before that, and on a thread with no UI, the work runs on the calling thread.
    /// </summary>
    public static class DispatcherHelper
    {
        /// <summary>
        /// The dispatcher of the UI thread, set by Initialize.
        /// </summary>
        public static Dispatcher UIDispatcher { get; private set; }

        /// <summary>
        /// Runs the action at once when called on the UI thread, else queues it there and returns.
        /// </summary>
        public static void CheckBeginInvokeOnUI(Action action)
        {
            if (action == null)
            {
                return;
            }
            if (UIDispatcher == null || UIDispatcher.CheckAccess())
            {
                action();
            }
            else
            {
                UIDispatcher.BeginInvoke(action);
            }
        }

        /// <summary>
        /// Always queues the action on the UI thread, even when called from it, so it runs after
        /// the current work.
        /// </summary>
        public static void ASyncUI(Action action)
        {
            if (action == null)
            {
                return;
            }
            if (UIDispatcher == null)
            {
                action();
            }
            else
            {
                UIDispatcher.BeginInvoke(action);
            }
        }

        /// <summary>
        /// Runs the action on the UI thread and waits for it.
        /// </summary>
        internal static void InvokeOnUI(Action action)
        {
            if (UIDispatcher == null || UIDispatcher.CheckAccess())
            {
                action();
            }
            else
            {
                UIDispatcher.Invoke(action);
            }
        }

        /// <summary>
        /// Takes the dispatcher of the calling thread. A second call keeps the first dispatcher
        /// while its thread is alive.
        /// </summary>
        public static void Initialize()
        {
            if (UIDispatcher != null && UIDispatcher.Thread.IsAlive)
            {
                return;
            }
            UIDispatcher = Dispatcher.CurrentDispatcher;
        }
    }
}
