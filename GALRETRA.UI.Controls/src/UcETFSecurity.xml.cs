/*
 * Hosts the ETF security list and gives it a new UcETFSecurityVM as its data context after loading
 * the XAML.
 */
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using System.Windows.Controls;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Utility;
using GALRETRA.UI.CSS;
using System.Windows;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcETFSecurity.xaml 的交互逻辑
    /// </summary>
    public partial class UcETFSecurity : System.Windows.Controls.UserControl
    {
        public UcETFSecurity() {
            InitializeComponent();
            DataContext = new UcETFSecurityVM();
        }
    }
}
