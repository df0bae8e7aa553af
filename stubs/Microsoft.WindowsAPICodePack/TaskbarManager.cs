// Stands in for Microsoft.WindowsAPICodePack.Taskbar.TaskbarManager of the Windows API Code Pack: the
// progress shown on the application's taskbar button. Here it hands on to WPF's TaskbarItemInfo of the
// main window.
using System.Windows;
using System.Windows.Shell;

namespace Microsoft.WindowsAPICodePack.Taskbar
{
    public class TaskbarManager
    {
        private static readonly TaskbarManager instance = new TaskbarManager();

        private TaskbarManager()
        {
        }

        public static TaskbarManager Instance => instance;

        /// <summary>
        /// Shows currentValue of maximumValue on the main window's taskbar button.
        /// </summary>
        public void SetProgressValue(int currentValue, int maximumValue)
        {
            var window = Application.Current?.MainWindow;
            if (window == null)
            {
                return;
            }
            if (window.TaskbarItemInfo == null)
            {
                window.TaskbarItemInfo = new TaskbarItemInfo();
            }
            window.TaskbarItemInfo.ProgressState = TaskbarItemProgressState.Normal;
            window.TaskbarItemInfo.ProgressValue = maximumValue > 0 ? (double)currentValue / maximumValue : 0;
        }
    }
}
