/*
 * Shows a basket order's legs in a confirmation window and reports the user's choice through
 * DialogResult. A caller passes the order to Set, which hands it to the view model. The view
 * model's BasketOrder setter turns every leg into a BasketItem. Each item carries the account from
 * the order's TradeUnit and the stock looked up through DataCoach. The setter then publishes the
 * rows sorted by symbol, and the two buttons close the window with true or false.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using GALRETRA.UI.Controls;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Framework;
using com.galretra.api;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// BasketConfirmView.xaml 的交互逻辑
    /// </summary>
    public partial class BasketConfirmView : WindowBase
    {
        public BasketConfirmView()
        {
            InitializeComponent();
            // The view model is created before Set can be called, and Set casts DataContext back
            // to BasketConfirmViewModel, so putting another type here breaks Set.
            DataContext = new BasketConfirmViewModel();
        }


        public void Set(TRXBasketOrder basketOrder)
        {
            ((BasketConfirmViewModel)this.DataContext).BasketOrder = basketOrder;

            
        }

        /// <summary>
        /// In WPF, assigning DialogResult works only on a window opened with ShowDialog, and the
        /// value becomes that call's return; Cancel_Click does the same with false.
        /// </summary>
        private void Sure_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            this.Close();
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            this.Close();
        }
    }

    public class BasketConfirmViewModel : BaseViewModel
    {
        private TRXBasketOrder _BasketOrder;

        private List<BasketItem> dataSource;

        public BasketConfirmViewModel()
        {

        }

        public TRXBasketOrder BasketOrder
        {
            get { return _BasketOrder; }
            set
            {
                // The rows are rebuilt after the field is stored, because OnSetTRXBasketOrder
                // reads _BasketOrder rather than the incoming value.
                Set(() => BasketOrder, ref _BasketOrder, value);

                OnSetTRXBasketOrder();
            }
        }

        public List<BasketItem> DataSource
        {
            get { return dataSource; }
            set
            {
                Set(() => DataSource, ref dataSource, value);
            }
        }

        /// <summary>
        /// Builds a fresh list on every assignment, so a new order fully replaces the previous
        /// rows. For example, legs with symbols 600519 and 000001 come out with 000001 first after
        /// OrderBy.
        /// </summary>
        private void OnSetTRXBasketOrder()
        {
            var temp = new List<BasketConfirmViewModel.BasketItem>();
            foreach (var obj in _BasketOrder.Legs)
            {
                var item = new BasketItem
                {
                    AccountId = _BasketOrder.TradeUnit,
                    Content = obj,
                    Stock = DataCoach.Instance.GetStock(obj.Symbol, obj.Market),
                };

                temp.Add(item);
            }

            DataSource = temp.OrderBy(x => x.Content.Symbol).ToList();
        }

        public class BasketItem : NotifyPropertyChanged
        {
            private long _accountId;

            private EX_Stock _stock;

            private TRXBasketLeg _TRXBasketLeg;

            public TRXBasketLeg Content
            {
                get { return _TRXBasketLeg; }
                set
                {
                    Set(() => Content, ref _TRXBasketLeg, value);
                }
            }

            public EX_Stock Stock
            {
                get { return _stock; }
                set
                {
                    Set(() => Stock, ref _stock, value);

                }
            }

            public long AccountId
            {
                get { return _accountId; }
                set
                {
                    Set(() => AccountId, ref _accountId, value);

                }
            }
        }
    }
}
