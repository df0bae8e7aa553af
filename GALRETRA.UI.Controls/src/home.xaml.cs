/*
 * Draws a live net-value chart with one line and one right-hand percentage axis per selected
 * product, on an X axis fixed to the time of day from 9:00 to 15:00. The view model builds
 * everything from the values DataCoach holds. It keeps a time-sorted copy of each series so that
 * streamed updates can be appended in order, and it widens the shared Y range as new values
 * arrive. A query sends one request per selected product, waits behind a loading view and then
 * rebuilds the whole chart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Contexts;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using GALRETRA.UI.Controls.Models;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Structs.APIStructs;
using GALRETRA.UI.Utility;
using LiveCharts;
using LiveCharts.Defaults;
using LiveCharts.Geared;
using LiveCharts.Wpf;
using Axis = LiveCharts.Wpf.Axis;
using Size = System.Windows.Size;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// Home.xaml 的交互逻辑
    /// </summary>
    public partial class Home : UserControl
    {
        /// <summary>
        /// The chart control is handed to the view model because the view model adds and removes Y
        /// axes on it directly.
        /// </summary>
        public Home()
        {
            InitializeComponent();
            this.DataContext = new HomeViewModel(CartesianChart);
        }
    }

    public class HomeViewModel : NotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// One line series per product ID; CreateChart replaces the whole map, and OnRealNavInfo
        /// adds a series when a product is seen for the first time.
        /// </summary>
        private Dictionary<int, GLineSeries> LineSeriesMap;
        /// <summary>
        /// Mirrors each series' points keyed by time, so AddRealNavInfo can spot duplicates and
        /// find where a new point falls.
        /// </summary>
        private Dictionary<int, SortedList<DateTime, DateTimePoint>> SortListMap; //Key为产品ID，value为排过序的队列

        private RelayCommand query;

        private ChartModel realNavInfoChartModel;
        /// <summary>
        /// Axes this view model placed on the chart, kept so CreateChart can remove them before
        /// building new ones.
        /// </summary>
        private List<Axis> Axes = new List<Axis>();
        /// <summary>
        /// Suffixes picked by YFormate according to how many times a value was divided by 10000.
        /// </summary>
        private List<string> Units = new List<string>() {"", "万", "亿" };

        #endregion

        /// <summary>
        /// Products flagged EnableNavPrint are listed with all of them selected before the first
        /// build.
        /// </summary>
        public HomeViewModel(CartesianChart cartesianChart)
        {
            this.CartesianChart = cartesianChart;
            Products = DataCoach.Instance.GetDataList<CsrProduct>().Where(i => i.EnableNavPrint).Select(i => new SelectorItem<CsrProduct>(i) { IsSelected = true }).ToList();
            DataCoach.Instance.SubSingleEvent<TRXRealNavInfo>(OnRealNavInfo);

            CreateChart();
        }

        public List<SelectorItem<CsrProduct>> Products { get; set; }

        public ChartModel RealNavInfoChartModel
        {
            get
            {
                return realNavInfoChartModel;
            }

            set
            {
                Set(() => RealNavInfoChartModel, ref realNavInfoChartModel, value);
            }
        }

        public CartesianChart CartesianChart { get; }

        public System.Windows.Input.ICommand Query =>
            query ?? (query = new RelayCommand(PerformQuery));
        private DelayNotification<bool> DelayCreateChart { get; set; }

        /// <summary>
        /// Divides the value by ten until it is no more than 1000, multiplying the step by ten each
        /// time. For example, 12345 becomes 1234 and then 123, which gives a step of 100. Any value
        /// up to 1000, including a negative one, gives 1.
        /// </summary>
        private static long GetStep(double min)
        {
            long _min = (long)min;
            long step = 1;
            while (_min > 1000)
            {
                _min = _min / 10;
                step = step * 10;
            }
            _min = step;
            return _min;
        }

        #region MyRegion
        /// <summary>
        /// Unlisted or unselected products are left off the chart, and their updates are ignored.
        /// </summary>
        private bool CheckProduct(int productID)
        {
            return Products.Any(i => i.IsSelected && i.Content.ProductID == productID);
        }

        /// <summary>
        /// Old axes are removed first, then a series and an axis are made for each selected product
        /// that has data. The Y range is then rounded outward to the GetStep step. Values from
        /// 12345 to 12890 give a step of 100 and a range of 12300 to 12900; with no data the range
        /// is 0 to 1.
        /// </summary>
        private void CreateChart()
        {
            foreach (var item in Axes)
            {
                CartesianChart.AxisY.Remove(item);
            }

            Axes.Clear();
            var realNavInfos = DataCoach.Instance.GetDataList<TRXRealNavInfo>().Where(i => CheckProduct(i.ProductId)).ToList();
            this.LineSeriesMap = realNavInfos.GroupBy(i => i.ProductId).ToDictionary(i => i.Key, i => CreateLineSeries(i.Key, i.ToArray()));
            // Built from the series' own points, so both hold the same times in the same order.
            this.SortListMap = LineSeriesMap.ToDictionary(i => i.Key, i => new SortedList<DateTime, DateTimePoint>(i.Value.Values.Cast<DateTimePoint>().ToDictionary(j => j.DateTime)));
            double YMax = realNavInfos.Any() ? realNavInfos.Max(i => i.Nav) : 1;
            double YMin = realNavInfos.Any() ? realNavInfos.Min(i => i.Nav) : 0;

            long step = GetStep(YMin);
            YMin = Math.Floor(YMin / step) * step;
            YMax = Math.Ceiling(YMax / step) * step;
            // X values are tick counts of a time of day, so the formatter turns them back into
            // hours, minutes and seconds and leaves zero or negative values blank.
            RealNavInfoChartModel = new ChartModel("实时资产走势", value =>
            {
                if (value <= 0) return string.Empty;
                return string.Format("{0:HH:mm:ss}", new System.DateTime((long)value));
            })
            {
                YLabelFormatter = i => YFormate(i),
                XMaxValue = new System.TimeSpan(15, 0, 0).Ticks,
                XMinValue = new System.TimeSpan(9, 0, 0).Ticks,
                YMaxValue = YMax,
                YMinValue = YMin
            };
            RealNavInfoChartModel.Customers.AddRange(this.LineSeriesMap.Values);
        }

        /// <summary>
        /// 250000000 becomes 25000 and then 2.5, which is shown as 2.5 followed by the suffix at
        /// index 2.
        /// </summary>
        private string YFormate(double i)
        {
            int index = 0;
            while (i / 10000 > 1)
            {
                i = i / 10000;
                index++;
            }
            return string.Format("{0:0.###}{1}", i, Units[index]);
        }

        /// <summary>
        /// Points are sorted by time, so the first one is the earliest value and serves as the base
        /// for the axis percentages. The axis range is bound by path to YMaxValue and YMinValue
        /// from its inherited data context. Its colour follows the series' Stroke, and the series
        /// is stored in Tag.
        /// </summary>
        private GLineSeries CreateLineSeries(int productID, params TRXRealNavInfo[] realNavInfos)
        {
            realNavInfos = realNavInfos.OrderBy(i => i.NavTime).ToArray();

            var product = DataCoach.Instance.GetProduct(productID);
            string title = $"{DataCoach.Instance.GetCustomer(product.CustomerID).ShortName}-{product.ShortName}";
            GLineSeries lineSeries = new GLineSeries
            {
                StrokeThickness = 1.5,
                PointGeometrySize = 0,
                Title = title,
                Values = new GearedValues<DateTimePoint>(realNavInfos.Select(j => new DateTimePoint(new DateTime(j.NavTime.Ticks), j.Nav)).OrderBy(j => j.DateTime)),
                Fill = Brushes.Transparent,
                LineSmoothness = 0
            };
            var axis = new Axis
            {
                Title = $"{title}净值涨跌幅",
                IsMerged = false,
                LabelFormatter = i => GetPerFormatter(i, realNavInfos[0].Nav),
                Position = AxisPosition.RightTop,
                Separator = new LiveCharts.Wpf.Separator() { StrokeThickness = 0 },
                FontSize = 15,
                ShowLabels = true,
                Tag = lineSeries,
            };

            axis.SetBinding(Axis.MaxValueProperty, new Binding("YMaxValue"));
            axis.SetBinding(Axis.MinValueProperty, new Binding("YMinValue"));
            axis.SetBinding(Axis.ForegroundProperty, new Binding() { Source = lineSeries, Path = new PropertyPath("Stroke") });
            Axes.Add(axis);
            CartesianChart.AxisY.Add(axis);

            return lineSeries;
        }

        /// <summary>
        /// A value of 1.05 against a base of 1.0 shows as 5.00%.
        /// </summary>
        private string GetPerFormatter(double value, double baseValue)
        {
            return string.Format("{0:P2}", (value - baseValue) / baseValue);
        }
        #endregion

        #region 行情处理
        /// <summary>
        /// A point is kept only if its time is new for the product and later than every stored
        /// time; it is then appended to the series at the same index. An earlier or duplicate time
        /// leaves both the series and the sorted copy unchanged, which keeps the two in step.
        /// </summary>
        private void AddRealNavInfo(TRXRealNavInfo realNavInfo)
        {
            DateTimePoint dateTimePoint = new DateTimePoint(new DateTime(realNavInfo.NavTime.Ticks), realNavInfo.Nav);
            if (!SortListMap.ContainsKey(realNavInfo.ProductId))
                SortListMap.Add(realNavInfo.ProductId, new SortedList<DateTime, DateTimePoint>());
            if (!SortListMap[realNavInfo.ProductId].ContainsKey(dateTimePoint.DateTime))
            {
                SortListMap[realNavInfo.ProductId].Add(dateTimePoint.DateTime, dateTimePoint);
                int index = SortListMap[realNavInfo.ProductId].IndexOfKey(dateTimePoint.DateTime);

                if (index == SortListMap[realNavInfo.ProductId].Count - 1)
                {
                    LineSeriesMap[realNavInfo.ProductId].Values.Insert(index, dateTimePoint);
                    return;
                }
                else
                    SortListMap[realNavInfo.ProductId].Remove(dateTimePoint.DateTime);
            }
        }

        /// <summary>
        /// While a query is waiting, an update only flips DelayCreateChart's value and is otherwise
        /// dropped, because the chart is rebuilt from DataCoach afterwards. Other updates for
        /// selected products up to 15:00 are applied on the UI thread.
        /// </summary>
        private void OnRealNavInfo(TRXRealNavInfo realNavInfo, DataOp? dataOp)
        {
            if (this.DelayCreateChart != null)
            {
                DelayCreateChart.Value = !DelayCreateChart.Value;
                return;
            }

            if (CheckProduct(realNavInfo.ProductId) && realNavInfo.NavTime <= new System.TimeSpan(15, 0, 0))
                DispatcherHelper.CheckBeginInvokeOnUI(()
                =>
                {

                    if (LineSeriesMap.ContainsKey(realNavInfo.ProductId))
                        AddRealNavInfo(realNavInfo);
                    else
                    {
                        // A product's first update creates its series and axis from that one
                        // point.
                        LineSeriesMap.Add(realNavInfo.ProductId, CreateLineSeries(realNavInfo.ProductId, realNavInfo));
                        RealNavInfoChartModel.Customers.Add(LineSeriesMap[realNavInfo.ProductId]);
                        SortListMap[realNavInfo.ProductId] = new SortedList<DateTime, DateTimePoint>(LineSeriesMap[realNavInfo.ProductId].Values.Cast<DateTimePoint>().ToDictionary(j => j.DateTime));
                    }

                    // The range is widened to include the value plus or minus 0.1, rounded
                    // outward, and it is never narrowed here. For 1.05, the min of 0.95 gives a
                    // step of 1, so the range reaches at least 0 to 2.
                    double max = realNavInfo.Nav + 0.1;
                    double min = realNavInfo.Nav - 0.1;
                    long step = GetStep(min);
                    min = Math.Floor(min / step) * step;
                    max = Math.Ceiling(max / step) * step;

                    if (max > RealNavInfoChartModel.YMaxValue)
                        RealNavInfoChartModel.YMaxValue = max;

                    if (min < RealNavInfoChartModel.YMinValue)
                        RealNavInfoChartModel.YMinValue = min;
                }
                );

        }
        #endregion

        private void PerformQuery()
        {
            foreach (var r in Products.Where(i => i.IsSelected))
            {
                Net.HttpChannel.QueryRealNavRequestOrBuilder(r.Content.ProductID, r.Content.CustomerID);
            }

            // With no product selected, the rebuild happens at once and clears the chart.
            if (Products.Where(i => i.IsSelected).IsEmpty())
                CreateChart();
            else
            {
                // Once DelayCreateChart is set, OnRealNavInfo stops drawing. Its callback, created
                // with a 2000 ms timeout, releases the semaphore named after it and clears it. The
                // loading view waits on that semaphore for at most 5000 ms and then rebuilds the
                // chart.
                DelayCreateChart = new DelayNotification<bool>(value =>
                {
                    SemaphoreHelper.Release(nameof(DelayCreateChart));
                    DelayCreateChart = null;
                }, false, millisecondsTimeout: 2000, invoking: true);
                LoadingView.Show(changTitle =>
                {
                    SemaphoreHelper.Wait(nameof(DelayCreateChart), millisecondsTimeout: 5000);
                },
                () =>
                {
                    CreateChart();
                });
            }
        }
    }
}
