/*
 * Builds a UcUnusualViewModel around UnusualTradeReport after InitializeComponent has run and uses
 * it as the control's DataContext.
 */
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcUnusualView.xaml 的交互逻辑
    /// </summary>
    public partial class UcUnusualView : UserControl
    {
        public UcUnusualView()
        {
            InitializeComponent();
            DataContext = new UcUnusualViewModel(UnusualTradeReport);
        }
    }
}
