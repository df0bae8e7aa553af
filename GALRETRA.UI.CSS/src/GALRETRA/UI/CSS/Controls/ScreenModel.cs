/*
 * Wraps a Windows Forms Screen for a list. ImageSource asks ScreenHelper for a new picture on each
 * read, and Name turns \\.\DISPLAY1 into 屏幕1.
 */
using GALRETRA.UI.CSS.Utilitys;
using System.Windows.Forms;
using System.Windows.Media;

namespace GALRETRA.UI.CSS.Controls
{
    public class ScreenModel : NotifyPropertyChanged
    {
        public ScreenModel(Screen screen)
        {
            Screen = screen;
        }

        public ImageSource ImageSource => ScreenHelper.GetScreenImage(Screen);
        public string Name => Screen.DeviceName.Replace("\\\\.\\DISPLAY", "屏幕");

        public Screen Screen { get; }
    }
}
