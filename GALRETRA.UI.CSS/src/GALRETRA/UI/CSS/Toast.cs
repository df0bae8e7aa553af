/*
 * Shows a message through ToastControl on the UI thread via DispatcherHelper, then raises the
 * static OnToast with the same text so other code can follow toasts.
 */
using System;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.CSS
{
    public class Toast
    {
        public static event Action<string> OnToast;

        public static void Show(string message)
        {
	        DispatcherHelper.CheckBeginInvokeOnUI(() =>
	        {
				ToastControl.Show(message);
		        OnToast?.Invoke(message);
	        });
        }

        public static void Show(string format, params object[] args)
        {
	        DispatcherHelper.CheckBeginInvokeOnUI(() =>
	        {
		        ToastControl.Show(string.Format(format,args));
		        OnToast?.Invoke(string.Format(format,args));
	        });
        }
    }
}
