/*
 * Code-behind for the alert view; each instance creates its own UcAlertMsgViewModel and so starts
 * its own polling loop.
 */
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcAlertMsg.xaml 的交互逻辑
    /// </summary>
    public partial class UcAlertMsg : UserControl
    {
        public UcAlertMsg()
        {
            InitializeComponent();
            DataContext = new UcAlertMsgViewModel();
        }
    }
}
