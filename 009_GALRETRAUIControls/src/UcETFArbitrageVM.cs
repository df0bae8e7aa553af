using System.Windows.Controls;
using System.Windows.Input;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// View model of the ETF arbitrage screen: each ETF added from the fund list opens its own
    /// arbitrage tab.
    /// </summary>
    public class UcETFArbitrageVM : NotifyPropertyChanged
    {
        private readonly TabControl tabControl;

        public UcETFArbitrageVM(TabControl tabControl)
        {
            this.tabControl = tabControl;
            DobuleClickAddETFCommand = new RelayCommand<object>(OnDobuleClickAddETF);
        }

        public ICommand DobuleClickAddETFCommand { get; private set; }

        private void OnDobuleClickAddETF(object o)
        {
            var eTFBasket = o as ETFBasket;
            if (eTFBasket?.ETFSecurity == null)
            {
                return;
            }
            var item = new ETFTableItemData(new ArbBasket(eTFBasket));
            tabControl.Items.Add(item);
            tabControl.SelectedItem = item;
        }
    }
}
