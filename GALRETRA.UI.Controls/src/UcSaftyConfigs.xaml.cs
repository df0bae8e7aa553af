/*
 * Hosts the safety-rule configuration view and binds it to a new UcSaftyConfigsVM on construction.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using System.Windows;
using System.Windows.Controls;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcSaftyConfigs.xaml 的交互逻辑
    /// </summary>
    public partial class UcSaftyConfigs : UserControl
    {
        public UcSaftyConfigs()
        {
            InitializeComponent();
            this.DataContext = new UcSaftyConfigsVM();
        }
    }
}
