/*
 * Hosts the exchange-rate list view and gives it a new UCExchangeRateVM as its data context each
 * time it is constructed.
 */
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UCExchangeRate.xaml 的交互逻辑
    /// </summary>
    public partial class UCExchangeRate : UserControl
    {
        public UCExchangeRate()
        {
            InitializeComponent();
            DataContext = new UCExchangeRateVM();
        }
    }
}
