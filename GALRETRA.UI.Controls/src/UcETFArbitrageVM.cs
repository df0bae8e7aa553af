using System.Windows.Controls;
using System.Windows.Input;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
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
            // 全部ETF: one row for each ETF security DataCoach holds.
            foreach (var etf in DataCoach.Instance.GetDataList<EX_ETFSecurity>())
            {
                ETFBaskets.Add(new ETFBasket { ETFSecurity = etf });
            }
        }

        public ICommand DobuleClickAddETFCommand { get; private set; }

        /// <summary>
        /// The fund list the ETFs are added from.
        /// </summary>
        public ETFBasketList ETFBaskets { get; } = new ETFBasketList { OptionalType = OptionalType.All };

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
