/*
 * Shows the options of one underlying security as rows that pair the call and put at each strike,
 * with live quotes. Init loads every EX_Option from DataCoach, groups them by underlying in
 * optionCache and selects the first underlying. The SelectedStock callback then fills DateList
 * with expiry months and selects the first, and the SelectedDate callback rebuilds DataSource for
 * that underlying and month. Each TViewItem row holds the quote subscriptions of its legs and
 * turns incoming quotes into change figures. Double-clicking an option cell, or its order command,
 * hands the option to OnOrderOptionChanged.
 */
using com.dalbevan.galretra.mdapi;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// OptionTView.xaml 的交互逻辑
    /// </summary>
    public partial class OptionTView : UserControl
    {
        /// <summary>
        /// Rows of the board, one per strike; OnSelectedDateChanged replaces the whole list on each
        /// rebuild instead of editing it in place.
        /// </summary>
        public static readonly DependencyProperty DataSourceProperty = DependencyProperty.Register("DataSource", typeof(List<TViewItem>), typeof(OptionTView), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault | FrameworkPropertyMetadataOptions.Journal));
        /// <summary>
        /// Expiry months of the selected underlying as yyyyMM strings in ascending order; null
        /// while no underlying with options is selected.
        /// </summary>
        public static readonly DependencyProperty DateListProperty = DependencyProperty.Register("DateList", typeof(List<string>), typeof(OptionTView), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault | FrameworkPropertyMetadataOptions.Journal));
        /// <summary>
        /// A month key in yyyyMM form, or null or blank to show all months. WPF runs the callback
        /// only when the value actually changes, so assigning the same month again does not rebuild
        /// the rows.
        /// </summary>
        public static readonly DependencyProperty SelectedDateProperty = DependencyProperty.Register("SelectedDate", typeof(string), typeof(OptionTView), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault | FrameworkPropertyMetadataOptions.Journal, (x, y) => (x as OptionTView).OnSelectedDateChanged()));
        /// <summary>
        /// Changing the underlying resets the month and the month list. Clearing the month can
        /// itself run the date callback before the first month of the new underlying is chosen.
        /// </summary>
        public static readonly DependencyProperty SelectedStockProperty = DependencyProperty.Register("SelectedStock", typeof(string), typeof(OptionTView), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault | FrameworkPropertyMetadataOptions.Journal, (x, y) => (x as OptionTView).OnSelectedStockChanged()));
        public static readonly DependencyProperty StockListProperty = DependencyProperty.Register("StockList", typeof(List<string>), typeof(OptionTView), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault | FrameworkPropertyMetadataOptions.Journal, (x, y) =>
        {
        }));
        /// <summary>
        /// Maps each underlying security ID to all its options and is filled by Init. An empty
        /// cache makes OnSelectedDateChanged call Init again.
        /// </summary>
        private Dictionary<string, List<EX_Option>> optionCache = new Dictionary<string, List<EX_Option>>();
        /// <summary>
        /// The host sets this to receive the option to order. Both the double-click handler and
        /// OrderCommand invoke it, and nothing happens while it is null.
        /// </summary>
        public Action<EX_Option> OnOrderOptionChanged;
        public OptionTView()
        {
            InitializeComponent();
            // Bindings in the XAML resolve against this control's own dependency properties.
            DataContext = this;
            // The order button of an option cell starts an order the same way a double-click does.
            OrderCommand = new RelayCommand<EX_Option>(option => OnOrderOptionChanged?.Invoke(option));
            Loaded += OptionTView_Loaded;
            // Init runs inside the constructor, so the chain of property callbacks can fill the
            // board before Loaded fires.
            Init();
        }

        public List<TViewItem> DataSource
        {
            get { return (List<TViewItem>)GetValue(DataSourceProperty); }
            set { SetValue(DataSourceProperty, value); }
        }

        public List<string> DateList
        {
            get { return (List<string>)GetValue(DateListProperty); }
            set { SetValue(DateListProperty, value); }
        }

        public ICommand OrderCommand { get; private set; }

        public string SelectedDate
        {
            get { return (string)GetValue(SelectedDateProperty); }
            set { SetValue(SelectedDateProperty, value); }
        }

        public string SelectedStock
        {
            get { return (string)GetValue(SelectedStockProperty); }
            set { SetValue(SelectedStockProperty, value); }
        }

        public List<string> StockList
        {
            get { return (List<string>)GetValue(StockListProperty); }
            set { SetValue(StockListProperty, value); }
        }

        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Only a double-click places an order; single clicks have no effect.
            if (e.ClickCount != 2) return;

            Border bd = sender as Border;
            if (bd == null) return;

            // The cell's Tag carries its option, and a Border whose Tag is not an EX_Option is
            // ignored.
            EX_Option option = bd.Tag as EX_Option;
            if (option == null) return;

            if (OnOrderOptionChanged != null)
            {
                OnOrderOptionChanged(option);
            }
        }

        private void Init()
        {
            try
            {
                optionCache.Clear();

                List<EX_Option> optionList = DataCoach.Instance.GetDataList<EX_Option>();
                // Creates one empty list per distinct underlying ID. If there are no options at
                // all, the method stops here with an empty cache.
                optionCache = optionList.Select(x => x.UnderlyingSecurityID).Distinct().ToDictionary(x => x, y => new List<EX_Option>());

                if (optionCache.IsEmpty())
                {
                    return;
                }

                foreach (EX_Option option in optionList)
                {
                    string key = option.UnderlyingSecurityID;

                    if (!optionCache.ContainsKey(key))
                    {
                        optionCache.Add(key, new List<EX_Option>());
                    }

                    optionCache[key].Add(option);
                }

                //更新标的物列表
                StockList = optionCache.Keys.ToList();
                if (StockList != null && StockList.Count > 0)
                {
                    // When this differs from the current value, it runs OnSelectedStockChanged,
                    // which picks the earliest month and so builds the board.
                    SelectedStock = StockList.First();
                }
            }
            catch (Exception ex)
            {
                AppLog.ShellLogger.Error(ex);
                // A failed load leaves the cache empty, so the next date change retries Init.
                optionCache.Clear();
            }
        }

        /// <summary>
        /// Rebuilds rows for SelectedStock and SelectedDate. The symbols and quote handlers of the
        /// old rows are unsubscribed before the new rows are subscribed, so switching never leaves
        /// stale feeds open.
        /// </summary>
        private void OnSelectedDateChanged()
        {
            if (optionCache.IsEmpty())
            {
                // Init can reselect the underlying, which re-enters this method through the stock
                // and date callbacks before the code below continues.
                Init();
            }

            if (DataSource != null)
            {
                List<string> sources = DataSource.Where(x => x.CallOption != null).Select(x => x.CallOption.MdSymbol).ToList();
                sources.AddRange(DataSource.Where(x => x.PutOption != null).Select(x => x.PutOption.MdSymbol));
                HttpChannel.UnSubStock(sources);
                // Each set leg of a row added one DataCoach entry for the row's handler.
                DataSource.Where(x => x.CallOption != null).ForEach(x => DataCoach.Instance.UnSubMarketData(x.OnMarketData));
                DataSource.Where(x => x.PutOption != null).ForEach(x => DataCoach.Instance.UnSubMarketData(x.OnMarketData));
            }

            // With no usable underlying the method returns after unsubscribing and leaves
            // DataSource as it was.
            if (string.IsNullOrWhiteSpace(SelectedStock)) return;
            if (!optionCache.ContainsKey(SelectedStock)) return;

            List<EX_Option> list = null;

            // A blank month shows every expiry of the underlying. This happens briefly when
            // OnSelectedStockChanged clears SelectedDate.
            if (string.IsNullOrWhiteSpace(SelectedDate))
            {
                //所有数据
                list = optionCache[SelectedStock].OrderBy(x => x.ExercisePrice).ToList();
            }
            else
            {
                // Months are compared as yyyyMM text, the same format used to build DateList, so
                // every option expiring in the selected month matches.
                list = optionCache[SelectedStock].Where(x => x.ExerciseDate.ToString("yyyyMM") == SelectedDate).OrderBy(x => x.ExercisePrice).ToList();
            }

            // Groups options by strike. For a 2.5 call, a 2.5 put and a 2.6 call this gives two
            // rows: one with both legs and one with only a call. A second option of the same kind
            // and strike replaces the earlier leg, and a kind that is neither CALL nor PUT gives a
            // row with no legs.
            Dictionary<double, TViewItem> dic = new Dictionary<double, TViewItem>();
            foreach (var item in list)
            {
                if (!dic.ContainsKey(item.ExercisePrice))
                {
                    dic.Add(item.ExercisePrice, new TViewItem());
                }

                if (item.CallOrPut == CallOrPut.CALL)
                {
                    // Assigning a leg subscribes the row's OnMarketData with DataCoach through the
                    // TViewItem setter.
                    dic[item.ExercisePrice].CallOption = item;
                }
                else if (item.CallOrPut == CallOrPut.PUT)
                {
                    dic[item.ExercisePrice].PutOption = item;
                }
            }

            // Assigning a new list instance lets bindings see the change through the dependency
            // property.
            DataSource = dic.Values.ToList();

            if (DataSource != null)
            {
                List<string> sources = DataSource.Where(x => x.CallOption != null).Select(x => x.CallOption.MdSymbol).ToList();
                sources.AddRange(DataSource.Where(x => x.PutOption != null).Select(x => x.PutOption.MdSymbol));

                // Requests the quote symbols of every leg on the new rows through HttpChannel.
                HttpChannel.SubStock(sources);
            }
        }

        private void OnSelectedStockChanged()
        {
            // Clearing first makes the later assignment of the first month a real change. The date
            // callback therefore rebuilds the rows even when the new underlying has the same first
            // month as the old one.
            SelectedDate = null;
            DateList = null;

            if (SelectedStock == null) return;
            if (!optionCache.ContainsKey(SelectedStock)) return;

            List<EX_Option> list = optionCache[SelectedStock];

            if (list.IsEmpty()) return;

            // Distinct yyyyMM keys sorted as text are also in chronological order for four-digit
            // years.
            DateList = list.Select(x => x.ExerciseDate.ToString("yyyyMM")).Distinct().OrderBy(x => x).ToList();

            if (!DateList.IsEmpty())
            {
                SelectedDate = DateList.First();
            }
        }

        private void OptionTView_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }

    /// <summary>
    /// One board row: the call and the put at a single strike, each with its latest quote and its
    /// change against the previous settlement price.
    /// </summary>
    public class TViewItem : BaseViewModel
    {
        private MarketData callMarketData;
        private EX_Option callOption;
        private double callOptionRise;
        private double callRiseRate;
        private MarketData putMarketData;
        private EX_Option putOption;
        private double putOptionRise;
        private double putRiseRate;

        public MarketData CallMarketData
        {
            get { return callMarketData; }
            set { Set(() => CallMarketData, ref callMarketData, value); }
        }

        public EX_Option CallOption
        {
            get { return callOption; }
            set
            {
                Set(() => CallOption, ref callOption, value);

                if (callOption != null)
                {
                    // Each assignment of a non-null option adds another DataCoach subscription.
                    // OptionTView removes these per leg when it rebuilds its rows.
                    DataCoach.Instance.SubMarketData(() => callOption.MdSymbol, OnMarketData);
                }
            }
        }

        public double CallOptionRise
        {
            get { return callOptionRise; }
            set { Set(() => CallOptionRise, ref callOptionRise, value); }
        }

        public double CallRiseRate
        {
            get { return callRiseRate; }
            set { Set(() => CallRiseRate, ref callRiseRate, value); }
        }

        public MarketData PutMarketData
        {
            get { return putMarketData; }
            set { Set(() => PutMarketData, ref putMarketData, value); }
        }

        public EX_Option PutOption
        {
            get { return putOption; }
            set
            {
                Set(() => PutOption, ref putOption, value);

                if (putOption != null)
                {
                    DataCoach.Instance.SubMarketData(() => putOption.MdSymbol, OnMarketData);
                }
            }
        }

        public double PutOptionRise
        {
            get { return putOptionRise; }
            set { Set(() => PutOptionRise, ref putOptionRise, value); }
        }

        public double PutRiseRate
        {
            get { return putRiseRate; }
            set { Set(() => PutRiseRate, ref putRiseRate, value); }
        }

        /// <summary>
        /// Both legs share this handler, so a quote is matched to a leg by joining Symbol and
        /// Market with a dot (Symbol A and Market B give A.B) and comparing the result with
        /// MdSymbol. Quotes that match neither leg are ignored.
        /// </summary>
        internal void OnMarketData(MarketData marketData)
        {
            if (marketData == null) return;

            if (CallOption != null && marketData.Symbol + "." + marketData.Market == CallOption.MdSymbol)
            {
                CallMarketData = marketData;

                // A zero last price counts as no trade yet, so both change figures are reset to
                // zero.
                if (CallMarketData.LastPrice.DoubleEquals(0))
                {
                    CallOptionRise = 0;
                    CallRiseRate = 0;
                }
                else
                {
                    // Change is last price minus previous settlement, and the rate is a fraction
                    // of that settlement: a last price of 0.12 against 0.10 gives 0.02 and 0.2. A
                    // zero settlement price leaves the previous rate unchanged.
                    CallOptionRise = CallMarketData.LastPrice - CallMarketData.PreSettlePrice;

                    if (CallMarketData.PreSettlePrice != 0)
                    {
                        CallRiseRate = CallOptionRise / CallMarketData.PreSettlePrice;
                    }
                }
            }

            if (PutOption != null && marketData.Symbol + "." + marketData.Market == PutOption.MdSymbol)
            {
                PutMarketData = marketData;

                if (PutMarketData.LastPrice.DoubleEquals(0))
                {
                    PutOptionRise = 0;
                    PutRiseRate = 0;
                }
                else
                {
                    // Uses the same calculation as the call leg, applied to the put quote.
                    PutOptionRise = PutMarketData.LastPrice - putMarketData.PreSettlePrice;

                    if (PutMarketData.PreSettlePrice != 0)
                    {
                        PutRiseRate = PutOptionRise / putMarketData.PreSettlePrice;
                    }
                }
            }
        }
    }
}
