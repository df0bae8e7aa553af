/*
 * Runs a dialog that cancels an existing order and records a replacement price for it. The view
 * model subscribes to market data for the order's symbol when it is built. It seeds the entrust
 * price from the first quote that arrives, and it unsubscribes when the window closes. On
 * confirmation it stores a CancelAndOrderItem, keyed by order ID, in the parent
 * OrderInfoViewModel's CancelAndOrderDicts, then sends the cancel request and closes the window.
 * If any step throws, that entry is removed again.
 */
using GALRETRA.UI.Framework;
using GALRETRA.UI.Utility;
using GALRETRA.UI.Net;
using com.dalbevan.galretra.mdapi;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Prism.Commands;
using GALRETRA.UI.CSS;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// CancelAndOrderView.xaml 的互動邏輯
    /// </summary>
    public partial class CancelAndOrderView : WindowBase
    {
        /// <summary>
        /// The view model receives this window so that it can close the window itself after a
        /// successful submit.
        /// </summary>
        public CancelAndOrderView(OrderInfo orderInfo, OrderInfoViewModel oivm)
        {
            InitializeComponent();
            this.Title = string.Format("撤补[{0}] {1}", orderInfo.OrderID, orderInfo.Future.Symbol);
            this.DataContext = new CancelAndOrderViewModel(orderInfo, oivm, this);
        }

        protected override void OnClosed(EventArgs e)
        {
            // Clear runs after the base close logic and releases the two subscriptions taken in
            // the view model constructor; without it they would stay registered after the window
            // is gone.
            base.OnClosed(e);
            (DataContext as CancelAndOrderViewModel).Clear();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Closing here also goes through OnClosed, so this button gets the same subscription
            // cleanup as the window's close box.
            this.Close();
        }
    }

    public class CancelAndOrderViewModel : BaseViewModel
    {
        /// <summary>
        /// The OrderInfo assignment goes through its setter, so TickSize is also set here before
        /// any market data arrives.
        /// </summary>
        public CancelAndOrderViewModel(OrderInfo orderInfo, OrderInfoViewModel oivm, CancelAndOrderView view)
        {
            this.OrderInfo = orderInfo;
            this.OrderInfoViewModel = oivm;
            this.View = view;

            this.SetPriceCommand = new DelegateCommand<double?>(this.OnSetPrice);
            this.OrderCommand = new DelegateCommand<object>(this.OnOrder);

            // The symbol is passed as a function, so it is read from the current OrderInfo rather
            // than captured once; this subscription and SubStock must both be undone in Clear.
            DataCoach.Instance.SubMarketData(() => { return this.OrderInfo.Future.MdSymbol; }, this.OnMarketData);
            HttpChannel.SubStock(this.OrderInfo.Future.MdSymbol);
        }

        private OrderInfoViewModel OrderInfoViewModel { get; set; }

        private double entrustPrice;
        public double EntrustPrice
        {
            get { return this.entrustPrice; }
            set { Set(() => EntrustPrice, ref entrustPrice, value); }
        }

        /// <summary>
        /// Only the first non-null MarketData copies its LastPrice into EntrustPrice; later quotes
        /// leave a price the user has edited untouched.
        /// </summary>
        bool initPrice = false;
        private MarketData marketData;
        public MarketData MarketData
        {
            get { return this.marketData; }
            set
            {
                Set(() => MarketData, ref marketData, value);
                // For example, if the first quote has LastPrice 12.5, EntrustPrice becomes 12.5,
                // and a later quote of 12.6 changes only MarketData.
                if (this.marketData != null && !initPrice)
                {
                    OnSetPrice(this.marketData.LastPrice);
                    initPrice = true;
                }
            }
        }

        private OrderInfo orderInfo;
        private CancelAndOrderView View;

        public ICommand OrderCommand
        {
            get;
            private set;
        }

        public OrderInfo OrderInfo
        {
            get { return this.orderInfo; }
            set
            {
                Set(() => OrderInfo, ref orderInfo, value);
                // A missing Future or a non-positive tick size falls back to 0.01; for example,
                // TickSize 0 gives 0.01, while TickSize 0.2 is kept.
                if (this.OrderInfo != null && this.OrderInfo.Future != null && this.OrderInfo.Future.TickSize > 0)
                    this.TickSize = this.OrderInfo.Future.TickSize;
                else
                    this.TickSize = 0.01d;
            }
        }

        private double tickSize = 0;
        public double TickSize
        {
            get { return this.tickSize; }
            set { Set(() => TickSize, ref tickSize, value); }
        }
        public ICommand SetPriceCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// Errors are logged and shown as a toast instead of thrown, because this is called from
        /// OnClosed while the window is closing.
        /// </summary>
        public void Clear()
        {
            try
            {
                DataCoach.Instance.UnSubMarketData(this.OnMarketData);
                HttpChannel.UnSubStock(this.OrderInfo.Future.MdSymbol);
            }
            catch (Exception ex)
            {
                AppLog.ShellLogger.Error(ex);
                Toast.Show(ex.Message);
            }
        }

        /// <summary>
        /// The checks run in order and only the first failure is shown: cancellability first, then
        /// a zero price via DoubleEquals, then no remaining quantity. The method returns true only
        /// when all three pass.
        /// </summary>
        private bool Check()
        {
            string message = string.Empty;
            if (!OrderHelper.CheckCancelOrderInfo(OrderInfo))
            {
                message = "当前状态无法撤单";
            }
            else if (EntrustPrice.DoubleEquals(0d))
            {
                message = "请输入委托价格";
            }
            else if (OrderInfo.TRXOrderReport.LeavesQty == 0)
            {
                message = "无可补单的数据";
            }

            if (!string.IsNullOrEmpty(message))
            {
                Toast.Show(message);
                return false;
            }

            return true;
        }

        private void OnMarketData(MarketData obj)
        {
            this.MarketData = obj;
        }

        private void OnOrder(object o)
        {
            try
            {
                // Nothing is recorded or sent if validation fails or the user does not answer Yes.
                if (!Check())
                    return;

                var result = MessageBoxEx.Show(string.Format("确定要撤补订单[{0}]", OrderInfo.OrderID), "提示", MessageBoxButton.YesNo, MessageBoxImage.Asterisk, MessageBoxResult.None);
                if (result != MessageBoxResult.Yes)
                    return;

                // The entry is added before the cancel request is sent. If the same order ID is
                // already present, TryAdd returns false and keeps the existing entry.
                this.OrderInfoViewModel.CancelAndOrderDicts.TryAdd(OrderInfo.OrderID, new CancelAndOrderItem(OrderInfo, EntrustPrice));

                HttpChannel.CancelOrder(new com.galretra.api.TRXOrderCancelRequest()
                {
                    TradeUnit = OrderInfo.TRXOrderReport.TradeUnit,
                    OrderID = OrderInfo.OrderID
                });
                this.View.Close();
            }
            catch (Exception ex)
            {
                // Rolls back the entry added above so that a failed cancel leaves no pending item
                // behind.
                CancelAndOrderItem item;
                this.OrderInfoViewModel.CancelAndOrderDicts.TryRemove(OrderInfo.OrderID, out item);
                AppLog.ShellLogger.Error(ex);
                Toast.Show(ex.Message);
            }
        }

        private void OnSetPrice(double? o)
        {
            // A null command parameter is ignored and leaves EntrustPrice unchanged.
            if (!o.HasValue)
                return;

            this.EntrustPrice = o.Value;
        }
    }
}
