/*
 * A quick-order window that binds to a fresh TradeViewModel and places itself so it does not land
 * exactly on an existing trade view. Its two search boxes are painted orange on white while the
 * window is active and get their stored brushes back when it loses focus. Pressing Return anywhere
 * in the window runs the command of the 直接下单 button. Once loaded, the window sizes itself to its
 * content.
 */
using GALRETRA.UI.Controls.Component.ViewUtils;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// TradeView.xaml 的交互逻辑
    /// </summary>
    [View("快捷下单", "Level2")]
    public partial class TradeView
    {
        /// <summary>
        /// Filled by the constructor loop, which overwrites it once per box, so it ends up holding
        /// the last box's brush; OnDeactivated applies that brush to every box.
        /// </summary>
        private Brush background;
        private Brush foreground;
        private List<SearchBox> searchBoxes;

        public TradeView()
        {
            InitializeComponent();
            DataContext = new TradeViewModel();
            // Cascades the window by 30 in each direction while the manager reports a trade view
            // at the current position, e.g. (100,100) becomes (130,130) and keeps moving until the
            // spot is free.
            while (ViewManager.Instance.ContainsTradeView(Left, Top))
            {
                Left += 30;
                Top += 30;
            }
            // The list must be built before OnActivated or OnDeactivated run, because both loop
            // over it.
            searchBoxes = new List<SearchBox> { SearchBox, SearchBox1 };
            Loaded += TradeView_Loaded;
            foreach (var item in searchBoxes)
            {
                background = item.Background;
                foreground = item.Foreground;
            }
            KeyUp += TradeView_KeyUp;
        }

        public TradeViewModel ViewModel
            => (DataContext as TradeViewModel);

        /// <summary>
        /// When Stock is null the name is just the prefix followed by the dash.
        /// </summary>
        public override string ViewName
            => "快捷下单-" + ViewModel.Stock?.Symbol;

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            foreach (var item in searchBoxes)
            {
                item.Background = Brushes.Orange;
                item.Foreground = Brushes.White;
            }
        }

        protected override void OnDeactivated(EventArgs e)
        {
            base.OnDeactivated(e);
            foreach (var item in searchBoxes)
            {
                item.Background = background;
                item.Foreground = foreground;
            }
        }

        private void TradeView_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Searches the visual tree for the first button whose string content is exactly
                // 直接下单; if none is found nothing runs, but the key is still marked handled.
                this.FindVisualChilds<Button>().FirstOrDefault(i => i.Content is string ct && ct == "直接下单")?.Command.Execute(null);
                e.Handled = true;
            }
        }

        private void TradeView_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs after layout has loaded, so the window grows or shrinks to fit its content in
            // both directions.
            SizeToContent = SizeToContent.WidthAndHeight;
        }
    }
}
