using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using com.galretra.api;
using GALRETRA.UI.Controls.Models;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.DataStructs;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// One arbitrage tab: the chosen ETF, its basket components, the product it trades for and
    /// the order panel.
    /// </summary>
    public class ArbBasket : NotifyPropertyChanged, IDisposable
    {
        private ProductListItem product;
        private EX_ETFSecurity selectedETF;

        public ArbBasket(ETFBasket eTFBasket)
        {
            ETFBasket = eTFBasket;
            SimpleOrderViewModel = new ArbStockOrderViewModel(this);
            DoubleCancelOrderCommand = new RelayCommand<object>(OnDoubleCancelOrder);
            SelectedETF = eTFBasket.ETFSecurity;
            // The tab's orders carry this key, so its order list picks them out of all reports.
            StrategyID = HttpChannel.CreateKey().ToString();
            DataCoach.Instance.SubSingleEvent<OrderInfo>(OnOrderInfo);
        }

        public event EventHandler<ProductListItem> OnProductChanged;

        /// <summary>
        /// The account of the chosen product.
        /// </summary>
        public int? AccountId => product?.Account?.AccountID;

        public ICommand DoubleCancelOrderCommand { get; private set; }

        public ETFBasket ETFBasket { get; }

        public bool IsOrderConfirm { get; set; }

        public ObservableCollection<ArbBasketItem> Items { get; } = new ObservableCollection<ArbBasketItem>();

        /// <summary>
        /// The orders sent from this tab, newest first; a double-click cancels one.
        /// </summary>
        public DispatcherObservableCollection<OrderInfo> Orders { get; } = new DispatcherObservableCollection<OrderInfo>();

        public ProductListItem Product
        {
            get => product;
            set
            {
                Set(() => Product, ref product, value);
                // The fund list row takes the premium/discount pushes of this product only.
                ETFBasket.ProductID = value?.Product?.ProductID ?? 0;
                RaisePropertyChanged(() => ProductCharges);
                RaisePropertyChanged(() => ProductCharge);
                OnProductChanged?.Invoke(this, value);
            }
        }

        /// <summary>
        /// The charge of the product in the ETF's own market.
        /// </summary>
        public CsrProductCharge ProductCharge => ProductCharges?.FirstOrDefault(x => x.Destination == SelectedETF?.Stock?.Destination);

        public List<CsrProductCharge> ProductCharges => product?.Product == null ? null : DataCoach.Instance.GetProductCharge(product.Product.ProductID);

        public EX_ETFSecurity SelectedETF
        {
            get => selectedETF;
            set
            {
                Set(() => SelectedETF, ref selectedETF, value);
                // The rows follow the ETF's basket components.
                Items.Clear();
                if (value?.Legs != null)
                {
                    foreach (var leg in value.Legs)
                    {
                        Items.Add(new ArbBasketItem(leg));
                    }
                }
            }
        }

        public ArbStockOrderViewModel SimpleOrderViewModel { get; private set; }

        public string StrategyID { get; set; }

        public void Dispose()
        {
            SimpleOrderViewModel?.Dispose();
            product?.Dispose();
            DataCoach.Instance.UnSubSingleEvent<OrderInfo>(OnOrderInfo);
        }

        private void OnDoubleCancelOrder(object o)
        {
            var order = o as OrderInfo;
            if (order?.TRXOrderReport == null)
            {
                return;
            }
            HttpChannel.CancelOrder(new TRXOrderCancelRequest() { TradeUnit = order.TRXOrderReport.TradeUnit, OrderID = order.TRXOrderReport.OrderID });
        }

        /// <summary>
        /// An order report joins the list the first time one of this tab's orders is reported;
        /// later reports update the same OrderInfo.
        /// </summary>
        private void OnOrderInfo(OrderInfo obj, DataOp? op)
        {
            if (obj?.TRXOrderReport?.StrategyID == StrategyID && !Orders.Contains(obj))
            {
                Orders.Insert(0, obj);
            }
        }
    }
}
