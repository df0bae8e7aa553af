using System.Linq;
using System.Windows;
using System.Windows.Controls;
using com.galretra.api;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;

namespace GALRETRA.UI.Controls
{
    public partial class UcFuturesTrade : UserControl
    {
        /// <summary>
        /// All trading behaviour lives in the view model.
        /// </summary>
        public UcFuturesTrade()
        {
            InitializeComponent();
            var vm = new UcFuturesTradeViewModel();
            // As on the option screen, the first futures account is selected, which sets the order
            // ticket's product.
            vm.SelectedFund = TradeProxy.Instance.GetTraSecFunds(x => x.AccountType == AccountType.Future).FirstOrDefault();
            this.DataContext = vm;
        }
    }
}
