/*
 * Shows a market quote panel for one symbol and exposes a selected price to the host. Dependency
 * properties HasLastPrice, MarketUnit, MdSymbol and Format are forwarded to a private
 * MarketDataViewModel that serves as DataContext of the inner Root element. The host can therefore
 * set or bind the control's own DataContext without disturbing the inner bindings. The view model
 * raises OnPriceChanged and OnMarketDataChanged. The control then copies IOPV and the limit prices
 * into its properties and updates Price according to IsLock and IsAutoMarket.
 */
using GALRETRA.UI.Structs;
using GALRETRA.UI.Framework;
using com.dalbevan.galretra.mdapi;
using com.galretra.api;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// MarketDataView.xaml 的互動邏輯
    /// </summary>
    public partial class MarketDataView : UserControl
    {
        /// <summary>
        /// Defaults to true; each change is pushed straight into the view model.
        /// </summary>
        public static readonly DependencyProperty HasLastPriceProperty =
         DependencyProperty.Register(
             "HasLastPrice",
             typeof(bool),
             typeof(MarketDataView),
             new PropertyMetadata(true, new PropertyChangedCallback(OnHasLastPricePropertyChanged)));

        /// <summary>
        /// Defaults to MarketUnit.Thigh; changes are forwarded to the view model, and the
        /// constructor pushes the initial value.
        /// </summary>
        public static readonly DependencyProperty MarketUnitProperty =
            DependencyProperty.Register(
                "MarketUnit",
                typeof(MarketUnit),
                typeof(MarketDataView),
                new PropertyMetadata(MarketUnit.Thigh, new PropertyChangedCallback(OnMarketUnitPropertyChanged)));

        public static readonly DependencyProperty MdSymbolProperty =
         DependencyProperty.Register(
             "MdSymbol",
             typeof(string),
             typeof(MarketDataView),
             new PropertyMetadata(null, new PropertyChangedCallback(OnMdSymbolPropertyChanged)));

        /// <summary>
        /// "N3" is the standard .NET numeric format with three decimals and group separators. Every
        /// change calls SetFormat to copy the string to the view model.
        /// </summary>
        public static readonly DependencyProperty FormatProperty =
            DependencyProperty.Register(
                "Format",     // Name of Dependency Property
                typeof(string),    // Data type of Property
                typeof(MarketDataView),  // Owner of the Property
                new FrameworkPropertyMetadata("N3",
                    FrameworkPropertyMetadataOptions.BindsTwoWayByDefault | FrameworkPropertyMetadataOptions.Journal,
                    (x, y) => { (x as MarketDataView).SetFormat(); }));

        public static readonly DependencyProperty HighlightBrushProperty =
            DependencyProperty.Register("HighlightBrush", typeof(Brush), typeof(MarketDataView), new PropertyMetadata(Brushes.Gray));

        public static readonly DependencyProperty IOPVProperty =
            DependencyProperty.Register("IOPV", typeof(double), typeof(MarketDataView), new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly DependencyProperty IsAutoMarketProperty =
            DependencyProperty.Register("IsAutoMarket", typeof(bool), typeof(MarketDataView), new PropertyMetadata(false));

        public static readonly DependencyProperty IsLockProperty =
            DependencyProperty.Register("IsLock", typeof(bool), typeof(MarketDataView), new PropertyMetadata(false));

        public static readonly DependencyProperty LowerLimitPriceProperty =
            DependencyProperty.Register("LowerLimitPrice", typeof(double), typeof(MarketDataView), new PropertyMetadata(0.0));

        /// <summary>
        /// Called with the new price after Price has been updated from a view-model price change.
        /// </summary>
        public static readonly DependencyProperty PriceChangdActionProperty =
            DependencyProperty.Register("PriceChangdAction", typeof(Action<double>), typeof(MarketDataView), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault | FrameworkPropertyMetadataOptions.Journal));

        /// <summary>
        /// It binds two-way by default, so a bound host property receives prices chosen inside the
        /// control.
        /// </summary>
        public static readonly DependencyProperty PriceProperty =
            DependencyProperty.Register("Price", typeof(double), typeof(MarketDataView), new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault | FrameworkPropertyMetadataOptions.Journal));

        public static readonly DependencyProperty UpperLimitPriceProperty =
            DependencyProperty.Register("UpperLimitPrice", typeof(double), typeof(MarketDataView), new PropertyMetadata(0.0));

        private readonly MarketDataViewModel ViewModel;

        /// <summary>
        /// In design mode the constructor stops right after InitializeComponent, so no view model
        /// or event handlers exist.
        /// </summary>
        public MarketDataView()
        {
            this.InitializeComponent();
            if (DesignerHelper.IsInDesignModeStatic)
                return;

            this.ViewModel = new MarketDataViewModel();
            this.ViewModel.OnPriceChanged += this.ViewModel_OnPriceChanged;
            this.ViewModel.OnMarketDataChanged += this.ViewModel_OnMarketDataChanged;
            this.Root.DataContext = this.ViewModel;
            this.DataContextChanged += this.MarketDataView_DataContextChanged;
            // A property-changed callback fires only on a change, so the default MarketUnit would
            // never reach the view model without this explicit copy.
            this.ViewModel.MarketUnit = this.MarketUnit;
            // This must come after Root.DataContext is assigned, because SetFormat reads the view
            // model from Root.
            this.SetFormat();
        }

        public string Format
        {
            get { return (string)this.GetValue(FormatProperty); }
            // SetCurrentValue, used by every setter here, changes the value without replacing an
            // existing binding on the property.
            set { this.SetCurrentValue(FormatProperty, value); }
        }

        public bool HasLastPrice
        {
            get { return (bool)this.GetValue(HasLastPriceProperty); }
            set { this.SetCurrentValue(HasLastPriceProperty, value); }
        }

        public Brush HighlightBrush
        {
            get { return (Brush)this.GetValue(HighlightBrushProperty); }
            set { this.SetCurrentValue(HighlightBrushProperty, value); }
        }

        public double IOPV
        {
            get { return (double)this.GetValue(IOPVProperty); }
            set { this.SetCurrentValue(IOPVProperty, value); }
        }

        public bool IsAutoMarket
        {
            get { return (bool)this.GetValue(IsAutoMarketProperty); }
            set { this.SetCurrentValue(IsAutoMarketProperty, value); }
        }

        public bool IsLock
        {
            get { return (bool)this.GetValue(IsLockProperty); }
            set { this.SetCurrentValue(IsLockProperty, value); }
        }

        public double LowerLimitPrice
        {
            get { return (double)this.GetValue(LowerLimitPriceProperty); }
            set { this.SetCurrentValue(LowerLimitPriceProperty, value); }
        }

        public MarketUnit MarketUnit
        {
            get { return (MarketUnit)this.GetValue(MarketUnitProperty); }
            set { this.SetCurrentValue(MarketUnitProperty, value); }
        }

        public string MdSymbol
        {
            get { return (string)this.GetValue(MdSymbolProperty); }
            set { this.SetCurrentValue(MdSymbolProperty, value); }
        }

        public double Price
        {
            get { return (double)this.GetValue(PriceProperty); }
            set { this.SetCurrentValue(PriceProperty, value); }
        }

        public Action<double> PriceChangdAction
        {
            get { return (Action<double>)this.GetValue(PriceChangdActionProperty); }
            set { this.SetCurrentValue(PriceChangdActionProperty, value); }
        }

        public double UpperLimitPrice
        {
            get { return (double)this.GetValue(UpperLimitPriceProperty); }
            set { this.SetCurrentValue(UpperLimitPriceProperty, value); }
        }

        private static void OnHasLastPricePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as MarketDataView).ViewModel.HasLastPrice = (bool)e.NewValue;
        }

        private static void OnMarketUnitPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as MarketDataView).ViewModel.MarketUnit = (MarketUnit)e.NewValue;
        }

        private static void OnMdSymbolPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as MarketDataView).ViewModel.MdSymbol = (string)e.NewValue;
        }

        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Each depth row's DataContext is an AskBidBindStruct; clicking the row makes it the
            // selected entry in the view model.
            var item = ((Border)sender).DataContext;
            AskBidBindStruct abs = (AskBidBindStruct)item;
            this.ViewModel.SelectedAskBidBindStruct = abs;
        }

        private void ListBox_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            System.Windows.Controls.ListBox lbx = (System.Windows.Controls.ListBox)sender;
            // Raises a copy of the wheel event as a bubbling MouseWheel event from the ListBox
            // itself; the original preview event is not marked handled.
            var eventArg = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta);
            eventArg.RoutedEvent = UIElement.MouseWheelEvent;
            eventArg.Source = sender;
            lbx.RaiseEvent(eventArg);
        }
        private void MarketDataView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // This reassigns Root's context whenever the control's DataContext changes, so Root's
            // bindings keep pointing at the private view model.
            this.Root.DataContext = this.ViewModel;
        }

        private void SetFormat()
        {
            var vm = this.Root.DataContext as MarketDataViewModel;
            // This returns early when Root has no view model yet, for example when the Format
            // callback fires before the constructor assigns it.
            if (vm == null)
                return;

            vm.Format = this.Format;
        }

        private void ViewModel_OnMarketDataChanged(MarketData obj)
        {
            // IOPV falls back to 0 for a null update.
            this.IOPV = obj?.Iopv ?? 0;
            this.LowerLimitPrice = obj.LowerLimitPrice;
            this.UpperLimitPrice = obj.UpperLimitPrice;

            // The price follows the market only when unlocked. For example, Price 0 with selected
            // row price 10.2 gives 10.2, while Price 10.0 with IsAutoMarket false stays 10.0. With
            // IsLock true, Price is never changed here.
            if (!this.IsLock)
            {
                if (this.Price == 0 || this.IsAutoMarket)
                    this.Price = this.ViewModel.SelectedAskBidBindStruct.Price;
            }
        }

        private void ViewModel_OnPriceChanged(double price)
        {
            // Price is updated before PriceChangdAction runs, so the action sees the new value
            // already stored in the property.
            this.Price = price;
            if (this.PriceChangdAction != null)
                this.PriceChangdAction(price);
        }
    }
}
