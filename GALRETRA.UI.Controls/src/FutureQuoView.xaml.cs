/*
 * Shows a live quote for one futures contract and feeds a suggested price back to its host.
 * Setting the Future dependency property hands the contract to FutureQuoViewModel. The view model
 * moves its market-data and HTTP subscriptions to the new symbol, picks a number format from the
 * tick size, and recomputes change, change ratio and turnover on each snapshot. It raises
 * OnPriceChanged once with the first last price after each contract change, and again whenever
 * SetPriceCommand fires. The view writes that price into its two-way Price property on the UI
 * thread.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Prism.Commands;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// FutureQuoView.xaml 的交互逻辑
    /// </summary>
    public partial class FutureQuoView : UserControl
    {
        /// <summary>
        /// Each change of Future pushes the new contract into the view model.
        /// </summary>
        public static readonly DependencyProperty FutureProperty = DependencyProperty.Register("Future", typeof(EX_Future), typeof(FutureQuoView), 
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Journal | FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
             (x, y) => (x as FutureQuoView).SetFuture(), null));
        public static readonly DependencyProperty PriceProperty = DependencyProperty.Register("Price", typeof(double), typeof(FutureQuoView),
            new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.Journal | FrameworkPropertyMetadataOptions.BindsTwoWayByDefault)
            );

        FutureQuoViewModel ViewModel;
        public FutureQuoView()
        {
            InitializeComponent();
            // In design mode no view model is created and nothing is subscribed.
            if (!DesignerHelper.IsInDesignModeStatic)
            {
                ViewModel = new FutureQuoViewModel();
                // Price events may come from a non-UI thread, hence Dispatcher.Invoke. An
                // automatic price only fills a Price still at 0, while a forced one from
                // SetPriceCommand always overwrites, so a non-zero Price survives a contract
                // change.
                ViewModel.OnPriceChanged += (price, isFouse) => Dispatcher.Invoke(delegate { if (Price ==0 || isFouse) Price = price; });
                Root.DataContext = ViewModel;
            }
        }

        public EX_Future Future
        {
            get
            {
                return GetValue(FutureProperty) as EX_Future;
            }
            set
            {
                SetValue(FutureProperty, value);
            }
        }
        public double Price
        {
            get
            {
                return (double)GetValue(PriceProperty);
            }
            set
            {
                SetValue(PriceProperty, value);
            }
        }

        private void SetFuture()
        {
            ViewModel.Future = Future;
        }
    }

    public class FutureQuoViewModel : BaseViewModel
    {
        private double change;
        private double chg;
        private string format = "N3";
        private EX_Future future;
        private bool initPrice = false;
        private EX_Future lastFuture;
        private com.dalbevan.galretra.mdapi.MarketData marketData;
        private double turnOver;

        public FutureQuoViewModel()
        {
            // The symbol is read through a lambda, so the subscription follows whatever Future
            // currently is.
            DataCoach.Instance.SubMarketData(() => Future?.MdSymbol, OnMarketData);
            // A null command parameter is ignored; otherwise its value is sent as a forced price.
            SetPriceCommand = new DelegateCommand<double?>((value) => OnSetPrice(value, true));
        }

        public event Action<double, bool> OnPriceChanged;
        public double Change
        {
            get
            {
                return change;
            }
            set
            {
                Set(() => Change, ref change, value);
            }
        }
        public double Chg
        {
            get
            {
                return chg;
            }
            set
            {
                Set(() => Chg, ref chg, value);
            }
        }
        public string Format
        {
            get
            {
                return format;
            }
            set
            {
                Set(() => Format, ref format, value);
            }
        }
        public EX_Future Future
        {
            get
            {
                return future;
            }
            set
            {
                // Reassigning the same contract does nothing, so the subscriptions and the
                // one-time price seed are not reset.
                if (future != value)
                {
                    Set(() => Future, ref future, value);
                    if (value == null)
                        MarketData = null;
                    ValidFuture();
                }
            }
        }
        public com.dalbevan.galretra.mdapi.MarketData MarketData
        {
            get
            {
                return marketData;
            }
            set
            {
                if (marketData != value)
                {
                    Set(() => MarketData, ref marketData, value);
                    OnMarketDataChanged();
                }
            }
        }
        public double TurnOver
        {
            get
            {
                return turnOver;
            }
            set
            {
                Set(() => TurnOver, ref turnOver, value);
            }
        }

        public ICommand SetPriceCommand { get; private set; }

        private void OnMarketData(com.dalbevan.galretra.mdapi.MarketData md)
        {
            // Null snapshots are dropped, so the last quote stays shown until Future itself is
            // cleared.
            if (md==null) return;
            MarketData = md;
        }

        private void OnMarketDataChanged()
        {
            try
            {
                // Derived figures are zeroed first, so a null snapshot leaves zeros rather than
                // stale values.
                Change = 0;
                Chg = 0;
                TurnOver = 0;
                if (MarketData == null)
                    return;
                // Example: LastPrice 3550 and PreSettlePrice 3500 give Change 50 and Chg about
                // 0.0143; a zero PreSettlePrice keeps Chg at 0 instead of dividing by zero.
                Change = MarketData.LastPrice - MarketData.PreSettlePrice;
                if (MarketData.PreSettlePrice == 0)
                    Chg = 0;
                else Chg = Change / MarketData.PreSettlePrice;
                // Turnover is scaled down by 10000 * 10000, that is 100,000,000.
                TurnOver = MarketData.Turnover / (10000 * 10000);
                // Only the first snapshot after a contract change seeds the price, and it is sent
                // as not forced.
                if (!initPrice)
                {
                    OnSetPrice(marketData.LastPrice, false);
                    initPrice = true;
                }
            }
            catch (Exception ex)
            {
                AppLog.ShellLogger.Error(ex);
            }
        }
        private void OnSetPrice(double? o, bool isFouse)
        {
            if (!o.HasValue)
                return;
            OnPriceChanged?.Invoke(o.Value,isFouse);
        }
        private void ValidFuture()
        {
            // The previous contract's HTTP subscription is released before the new one is taken.
            if (lastFuture != null)
            {
                HttpChannel.UnSubStock(lastFuture.MdSymbol);
            }
            if (future != null)
            {
                // Unsubscribing and then subscribing again registers the callback afresh for the
                // new contract.
                DataCoach.Instance.UnSubMarketData(OnMarketData);
                DataCoach.Instance.SubMarketData(() => Future?.MdSymbol, OnMarketData);
                HttpChannel.SubStock(future.MdSymbol);
                lastFuture = future;
                var tickText = future.TickSize.ToString();
                // Counts the digits after the decimal point in TickSize's text. For example, 0.2
                // gives 1 and "N1", 1 gives 0 and falls back to "N2", and 0.0005 gives 4 and is
                // capped at "N3".
                var decimalNum = tickText.IndexOf('.') < 0 ? 0 : tickText.Length - tickText.IndexOf('.') - 1;
                if (decimalNum <= 0)
                    Format = "N2";
                else if (decimalNum > 3)
                    Format = "N3";
                else
                    Format = "N" + decimalNum;
            }
            else MarketData = null;
            // Rearms the one-time price seed for the next snapshot.
            initPrice = false;
        }
    } 
}
