/*
 * Creates the two child view models behind the order list window: an order view for stock accounts
 * and a trade report view, both given a filter that accepts every item. The window disposes both
 * when it closes.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;

namespace GALRETRA.UI.Controls
{
    public class OrderListViewModel : BaseViewModel
    {
        private OrderInfoViewModel orderInfoViewModel;
        private TradeReportViewModel tradeReportViewModel;

        public OrderListViewModel()
        {
            // x => true lets every record through. AccountType is assigned by the initializer
            // after the constructor has run.
            OrderInfoViewModel = new OrderInfoViewModel(x => true)
            {
                AccountType = AccountType.Stock
            };

            TradeReportViewModel = new TradeReportViewModel(x => true);
        }

        public OrderInfoViewModel OrderInfoViewModel
        {
            get { return orderInfoViewModel; }
            set { Set(() => OrderInfoViewModel, ref orderInfoViewModel, value); }
        }

        public TradeReportViewModel TradeReportViewModel
        {
            get
            {
                return tradeReportViewModel;
            }

            set
            {
                Set(() => TradeReportViewModel, ref tradeReportViewModel, value);
            }
        }
    }
}
