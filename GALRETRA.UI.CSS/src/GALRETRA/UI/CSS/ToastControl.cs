/*
 * Shows short text notices through one shared ToastControl instance that fades in over the current
 * window and fades out once no further message is waiting on it. Show puts a message into
 * messageQueue. TryShow dequeues one only while no toast is showing. When the fade-out completes
 * it clears IsShowing and calls TryShow again, so queued messages appear one after another. All of
 * this state is static and shared by every caller.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using GALRETRA.UI.CSS.Utilitys;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.CSS
{
    /// <summary>
    /// Chrome is looked up in OnApplyTemplate; a template without it leaves the field null, and
    /// Show then skips its placement adjustment.
    /// </summary>
    [TemplatePart(Name = "Chrome", Type = typeof (Border))]
    internal class ToastControl : UserControlWithOwner
    {
        public static readonly DependencyProperty MessageProperty;
        /// <summary>
        /// Messages that TryShow has put on the toast; TryShow will not show a message again while
        /// it is listed here, and GetMessage and Timer_Tick take from its front.
        /// </summary>
        private static readonly List<string> messageCoach;
        private static readonly Queue<string> messageQueue;
        private static readonly object syncObject;
        private static readonly ToastControl toast;
        private readonly DispatcherTimer timer;
        private Border Chrome;
        /// <summary>
        /// The margin the template gave Chrome, kept so Show can restore it after a small owner has
        /// set the margin to zero.
        /// </summary>
        private Thickness chromeMargin;

        static ToastControl()
        {
            MessageProperty = DependencyProperty.Register("Message", typeof (string), typeof (ToastControl),
                new PropertyMetadata(null, OnMessagePropertyChanged));
            messageCoach = new List<string>();
            messageQueue = new Queue<string>();
            syncObject = new object();
            DefaultStyleKeyProperty.OverrideMetadata(typeof (ToastControl),
                new FrameworkPropertyMetadata(typeof (ToastControl)));
            // Created last, after MessageProperty is registered and the style key is overridden,
            // because the instance depends on both.
            toast = new ToastControl();
        }

        public ToastControl()
        {
            // Ticks every 4000 ms while a toast is up; each tick either advances to the next
            // recorded message or starts the fade-out.
            timer = new DispatcherTimer {Interval = new System.TimeSpan(0, 0, 0, 0, 4000)};
            timer.Tick += Timer_Tick;
        }

        /// <summary>
        /// Set when a message is dispatched and cleared only when the fade-out completes; while it
        /// is true, TryShow leaves queued messages waiting.
        /// </summary>
        public static bool IsShowing { get; private set; }

        public string Message
        {
            get { return (string) GetValue(MessageProperty); }
            set { SetValue(MessageProperty, value); }
        }

        public static void Show(string message)
        {
            // Matching is by string content, so "Saved" sent twice while the first copy is queued
            // or displayed gives one toast.
            if (messageQueue.Contains(message) || toast.Message == message) return;
            messageQueue.Enqueue(message);
            TryShow();
        }

        public static void Show(string format, params object[] args)
        {
            Show(string.Format(format, args));
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            Chrome = GetChildControl<Border>("Chrome");
            if (Chrome != null) chromeMargin = Chrome.Margin;
        }

        protected T GetChildControl<T>(string controlName) where T : DependencyObject
        {
            return GetTemplateChild(controlName) as T;
        }

        protected override void OnOwnerClosed()
        {
            base.OnOwnerClosed();
            messageCoach.Clear();
            ReShow();
        }

        /// <summary>
        /// Both arguments are ignored: the owner is read again from WindowsManager, and base.Show
        /// always receives isShowDialog true.
        /// </summary>
        protected override void Show(bool isSetOwner = true, bool isShowDialog = false)
        {
            timer.Stop();
            Owner = WindowsManager.Instance.CurrentWindow;
            if (Chrome != null)
            {
                var toastOwner = Owner;
                // A null Owner makes the lifted comparison false, so the bottom placement is used;
                // an owner with an ActualHeight of 250 gets the centred placement with no margin.
                if (toastOwner?.ActualHeight < 300)
                {
                    Chrome.Margin = new Thickness(0, 0, 0, 0);
                    Chrome.VerticalAlignment = VerticalAlignment.Center;
                }
                else
                {
                    Chrome.Margin = chromeMargin;
                    Chrome.VerticalAlignment = VerticalAlignment.Bottom;
                }
            }
            // For an owner that is not yet loaded, the second-to-last window is used when there
            // are at least two. base.Show is passed false so it keeps that choice.
            if (Owner != null && Owner.IsLoaded == false)
            {
                if (WindowsManager.Instance.WindowList.Count > 1)
                {
                    Owner = WindowsManager.Instance.WindowList[WindowsManager.Instance.WindowList.Count - 2];
                }
                base.Show(false, true);
                timer.Start();
                ShowToast();
            }
            else
            {
                base.Show(true, true);
                timer.Start();
                ShowToast();
            }
        }

        private static string GetMessage()
        {
            if (messageCoach.IsEmpty())
            {
                return null;
            }
            var message = messageCoach[0];
            messageCoach.RemoveAt(0);
            return message;
        }

        private static void OnMessagePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ToastControl) d).SetContent();
        }

        private static void ReShow()
        {
            if (IsShowing) TryShow(GetMessage());
        }

        private static void TryShow()
        {
            lock (syncObject)
            {
                while (messageQueue.Count > 0 && messageQueue.Peek().IsEmpty()) messageQueue.Dequeue();
                // The check and the setting of IsShowing both happen inside the lock, so two
                // callers cannot both start a toast.
                if (IsShowing || messageQueue.Count <= 0) return;
                IsShowing = true;
                TryShow(messageQueue.Dequeue());
            }
        }

        private static void TryShow(string message)
        {
            if (message.IsEmpty()) return;
            IsShowing = true;
            // Newlines are removed before the comparison, so "a\nb" is shown and recorded as "ab".
            message = message.Replace("\n", "");
            if (!messageCoach.Contains(message) && message != toast.Message)
            {
                toast.Message = message;
                toast.Show(true, false);
                messageCoach.Add(message);
            }
            // The displayed text then becomes the oldest recorded message, which is removed from
            // the list. With an empty list, showing "A" records ["A"] and then takes "A" back out,
            // leaving "A" on screen.
            if (!toast.Message.IsEmpty()) toast.Message = GetMessage();
        }

        private void HideToast()
        {
            var doubleAnimation = new DoubleAnimation(1, 0, new Duration(new System.TimeSpan(0, 0, 0, 0, 500)),
                FillBehavior.HoldEnd);
            doubleAnimation.Completed += (sender, e) =>
            {
                // SetContent ignores empty text, so the faded-out content stays as it was.
                Message = string.Empty;
                IsShowing = false;
                TryShow();
            };
            BeginAnimation(OpacityProperty, doubleAnimation);
        }

        private void SetContent()
        {
            if (!Message.IsEmpty())
                Content = TextBlockHelper.CreateHighLightTextBlock(Message);
        }

        private void ShowToast()
        {
            var doubleAnimation = new DoubleAnimation(0, 1, new Duration(new System.TimeSpan(0, 0, 0, 0, 500)),
                FillBehavior.HoldEnd);
            BeginAnimation(OpacityProperty, doubleAnimation);
        }

        private void Timer_Tick(object sender, System.EventArgs e)
        {
            if (messageCoach.IsEmpty() == false)
            {
                // A recorded message is moved onto the toast and faded in; returning early keeps
                // the timer running for another interval.
                toast.Message = GetMessage();
                ShowToast();
                IsShowing = true;
                return;
            }
            // Only a visible toast is hidden; stopping the timer makes the fade-out start once.
            if (!(Opacity > 0)) return;
            timer.Stop();
            HideToast();
        }
    }
}
