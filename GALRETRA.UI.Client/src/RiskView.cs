/*
 * Keeps one lazily created risk window that shares the risk ball's view model; SingleShow creates
 * it on first use, then shows and activates it.
 */
using GALRETRA.UI.Client.ViewModels;
using GALRETRA.UI.CSS;
using System.ComponentModel;

namespace GALRETRA.UI.Client
{
    /// <summary>
    /// RiskView.xaml 的交互逻辑
    /// </summary>
    public partial class RiskView : WindowBase
    {
        private static RiskView riskView;
        public RiskView()
        {
            InitializeComponent();
            DataContext = RiskBallViewModel.Instance;
        }
        public static void SingleClose()
        {
            riskView?.Close();
        }
        public static void SingleShow()
        {
            if (riskView == null)
            {
                riskView = new RiskView();
            }
            riskView.Show();
            riskView.Activate();
        }
        /// <summary>
        /// Closing is cancelled and the window is hidden, so the instance survives for reuse and
        /// SingleClose only hides it.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            e.Cancel = true;
            Hide();
        }
    }
}
