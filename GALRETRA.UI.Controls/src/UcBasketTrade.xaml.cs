using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcBacketTrade.xaml 的交互逻辑
    /// </summary>
    public partial class UcBasketTrade : UserControl
    {
        private readonly UcBasketTradeVM vm;
        private static event MouseButtonEventHandler GlobalMouseKeyUp;
        /// <summary>
        /// Registers one class handler for every FrameworkElement in the application, so a left
        /// button release anywhere closes the market popup of each loaded control.
        /// </summary>
        static UcBasketTrade()
        {
            EventManager.RegisterClassHandler(typeof(FrameworkElement), MouseLeftButtonUpEvent,
                new MouseButtonEventHandler((s, e) => GlobalMouseKeyUp?.Invoke(s, e)));
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public UcBasketTrade()
        {
            vm = new UcBasketTradeVM();
            DataContext = vm;
            InitializeComponent();
            // Listens to the shared handler only while loaded, so an unloaded control is not kept
            // alive by it.
            Loaded += (s, e) => { GlobalMouseKeyUp -= MouseKeyUp; GlobalMouseKeyUp += MouseKeyUp; };
            Unloaded += (s, e) => GlobalMouseKeyUp -= MouseKeyUp;
        }
        private void MouseKeyUp(object sender, MouseButtonEventArgs e)
        {
            market.IsOpen = false;
        }
        private void Num_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Runs on the preview release inside num, so the popup is opened by this handler while
            // the class handler closes it.
            market.IsOpen = true;
        }

        private void TextBox_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            vm?.BasketTemplateVM?.TemplateNameFocus();
        }
    }
}
