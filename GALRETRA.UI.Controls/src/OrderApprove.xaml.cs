/*
 * Shows a modal dialog that approves or rejects either a set of individual orders or one whole
 * basket. Show builds the window, which takes its title from the order type's description and
 * binds an OrderApproveViewModel over the given reports. It then blocks in ShowDialog until the
 * window closes. The approve and reject commands receive the window itself as their parameter,
 * send requests through HttpChannel and then close it, while cancel only closes it. Order mode
 * sends one request per order, Basket mode sends a single request built from the first report, and
 * the reject path also passes RejectMessage.
 */
namespace GALRETRA.UI.Controls
{
    using com.galretra.api;
    using com.galretra.api.impl;
    using GALRETRA.UI.CSS;
    using GALRETRA.UI.Framework;
    using GALRETRA.UI.Net;
    using GALRETRA.UI.Utility;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;

    public partial class OrderApprove : WindowBase
    {
        public OrderApprove(List<TRXOrderReportEx> orders, ApproveOrderType orderType)
        {
            InitializeComponent();

            base.Title = orderType.GetDescription();
            base.DataContext = new OrderApproveViewModel(orders, orderType);
        }

        public static void Show(List<TRXOrderReportEx> orders, ApproveOrderType orderType)
        {
            OrderApprove orderApprove = new OrderApprove(orders, orderType);
            // ShowDialog blocks the caller until one of the commands closes the window; its result
            // is not read.
            orderApprove.ShowDialog();
        }
    }

    public class OrderApproveViewModel : BaseViewModel
    {
        private int basketID;
        private Visibility basketVisibility;
        private string rejectMessage;
        private Visibility sureBtnVisibiblity;

        public OrderApproveViewModel(List<TRXOrderReportEx> orders, ApproveOrderType orderType)
        {
            Orders = orders;
            OrderType = orderType;
            // The basket-only elements and the extra button are Visible in Basket mode and
            // Collapsed in Order mode.
            BasketVisibility = orderType == ApproveOrderType.Basket ? Visibility.Visible : Visibility.Collapsed;
            SureBtnVisibiblity = orderType == ApproveOrderType.Basket ? Visibility.Visible : Visibility.Collapsed;

            // First throws on an empty list, so the dialog needs at least one report even in Order
            // mode.
            BasketID = orders.First().BasketID;
            InitCommand();
        }

        public RelayCommand<Window> ApprovedCommand { get; set; }
        public int BasketID
        {
            get { return basketID; }
            set { this.Set(() => this.BasketID, ref basketID, value); }
        }
        public Visibility BasketVisibility
        {
            get { return basketVisibility; }
            set { this.Set(() => this.BasketVisibility, ref basketVisibility, value); }
        }

        public RelayCommand<Window> CancelCommand { get; set; }

        /// <summary>
        /// Orders is set once in the constructor; the commands send requests over this same list.
        /// </summary>
        public List<TRXOrderReportEx> Orders { get; }

        public ApproveOrderType OrderType { get; }

        public string RejectMessage
        {
            get { return rejectMessage; }
            set { this.Set(() => this.RejectMessage, ref rejectMessage, value); }
        }
        public Visibility SureBtnVisibiblity
        {
            get { return sureBtnVisibiblity; }
            set { this.Set(() => this.SureBtnVisibiblity, ref sureBtnVisibiblity, value); }
        }

        public RelayCommand<Window> UnApprovaedCommand { get; set; }

        private void DoApprovedCommand(Window obj)
        {
            // An OrderType that is neither Order nor Basket sends no request but still closes the
            // window.
            if (OrderType == ApproveOrderType.Order)
            {
                foreach (TRXOrderReportEx order in Orders)
                {
                    HttpChannel.ApproveOrder(order.TradeUnit, order.OrderID, TRXApprovalStatus.APPROVED);
                }
            }
            else if (OrderType == ApproveOrderType.Basket)
            {
                // The basket is identified only by the first report's TradeUnit and BasketID. The
                // other reports in Orders add nothing to the request.
                HttpChannel.ApproveBasketOrder(Orders.First().TradeUnit, Orders.First().BasketID, TRXApprovalStatus.APPROVED);
            }
            obj.Close();
        }

        private void DoCancelCommand(Window obj)
        {
            obj.Close();
        }

        private void DoUnApprovaedCommand(Window obj)
        {
            if (OrderType == ApproveOrderType.Order)
            {
                foreach (TRXOrderReportEx order in Orders)
                {
                    // Every order gets the same RejectMessage, which stays null unless the bound
                    // input has set it.
                    HttpChannel.ApproveOrder(order.TradeUnit, order.OrderID, TRXApprovalStatus.UNAPPROVAED, RejectMessage);
                }
            }
            else if (OrderType == ApproveOrderType.Basket)
            {
                HttpChannel.ApproveBasketOrder(Orders.First().TradeUnit, Orders.First().BasketID, TRXApprovalStatus.UNAPPROVAED, RejectMessage);
            }

            obj.Close();
        }

        /// <summary>
        /// Runs at the end of the constructor, after Orders and OrderType are set, so the handlers
        /// can rely on both.
        /// </summary>
        private void InitCommand()
        {
            ApprovedCommand = new RelayCommand<Window>(DoApprovedCommand);
            CancelCommand = new RelayCommand<Window>(DoCancelCommand);
            UnApprovaedCommand = new RelayCommand<Window>(DoUnApprovaedCommand);
        }
    }
}
