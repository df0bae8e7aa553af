/*
 * Modal dialog that lists every connected screen and returns the one the user picks.
 */
using System.Linq;
using System.Windows.Forms;

namespace GALRETRA.UI.CSS.Controls
{
    /// <summary>
    /// SelectedScreen.xaml 的交互逻辑
    /// </summary>
    public partial class SelectedScreen
    {
        private readonly SelectedScreenViewModel vm;

        public SelectedScreen()
        {
            InitializeComponent();
            vm = new SelectedScreenViewModel(this);

            DataContext = vm;
        }

        /// <summary>
        /// Returns null when the dialog closes without a pick, because ShowDialog then does not
        /// return true.
        /// </summary>
        public static Screen Show()
        {
            var window = new SelectedScreen();
            return window.ShowDialog() == true ? window.vm.SelectedScreen.Screen : null;
        }

    }

    internal class SelectedScreenViewModel
    {
        private readonly SelectedScreen window;
        private ScreenModel selectedScreen;


        public SelectedScreenViewModel(SelectedScreen selectedScreen)
        {
            // Deferred Select, so each enumeration builds new ScreenModel objects for the screens
            // connected at that time.
            Screens = Screen.AllScreens.Select(i => new ScreenModel(i));
            window = selectedScreen;
        }

        public System.Collections.Generic.IEnumerable<ScreenModel> Screens { get; set; }

        public ScreenModel SelectedScreen
        {
            get => selectedScreen;
            // Setting a selection sets DialogResult, which closes the dialog at once. This works
            // only while the window is shown with ShowDialog, because WPF throws otherwise.
            set
            {
                selectedScreen = value;
                window.DialogResult = true;
            }
        }
    }
}
