/*
 * Hosts the funds-through form and gives it a fresh FundsThroughViewModel as its data context once
 * the XAML has loaded.
 */
using GALRETRA.UI.Controls;
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// FundsThroughView.xaml 的交互逻辑
    /// </summary>
    public partial class FundsThroughView : UserControl
    {
        public FundsThroughView()
        {
            InitializeComponent();
            this.DataContext = new FundsThroughViewModel();
            
        }
    }
}
