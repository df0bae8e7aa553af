/*
 * Code-behind for the futures order view; it only loads the XAML-defined content in its
 * constructor.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// FutureOrderView.xaml 的交互逻辑
    /// </summary>
    public partial class FutureOrderView : UserControl
    {
        public FutureOrderView()
        {
            InitializeComponent();
        }
    }
}
