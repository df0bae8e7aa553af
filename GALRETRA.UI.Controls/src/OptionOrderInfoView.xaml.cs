/*
 * Code-behind for an option order info control; it only loads its XAML and has no logic of its own
 * in code.
 */
using GALRETRA.UI.Controls.Component.Trade;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// OptionOrderInfoView.xaml 的交互逻辑
    /// </summary>
    public partial class OptionOrderInfoView : UserControl
    {
        public OptionOrderInfoView()
        {
            InitializeComponent();
        }
    }
}
