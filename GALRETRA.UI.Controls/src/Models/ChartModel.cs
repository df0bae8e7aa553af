/*
 * Holds the data and axis settings of one chart: a LiveCharts series collection, its category
 * labels, a running total, and formatters for the labels and the Y values. Assigning Labels is the
 * reset point. It raises the change notification, empties the series and sets Total to zero, so
 * new series must be added after the labels they belong to. Only Labels, Total, YMaxValue and
 * YMinValue notify bindings when they change. The other properties are read as they stand whenever
 * a binding or caller reads them.
 */
using System;
using System.Collections.Generic;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using LiveCharts;

namespace GALRETRA.UI.Controls.Models
{
    public class ChartModel : NotifyPropertyChanged
    {
        #region Field
        private IList<string> labels;
        private double total;
        #endregion

        #region Construct
        /// <summary>
        /// Customers is created before Labels is assigned, so the Labels setter clears the new
        /// empty collection and Total starts at zero.
        /// </summary>
        public ChartModel(string title, Func<double, string> labelFormatter)
        {
            Customers = new SeriesCollection();
            Labels =new string[0];

            Title = title;
            LabelFormatter = labelFormatter;
        }
        #endregion

        #region Property
        public SeriesCollection Customers { get; set; }

        /// <summary>
        /// 标签
        /// </summary>
        public IList<string> Labels
        {
            get
            {
                return labels;
            }
            set
            {
                // The notification is raised before the series are cleared and Total is reset, so
                // a listener reacting to Labels still sees the old series.
                Set(() => Labels, ref labels, value);
                Customers?.Clear();
                Total = 0d;
            }
        }

        /// <summary>
        /// 总计
        /// </summary>
        public double Total
        {
            get { return total; }
            set
            {
                Set(() => Total, ref total, value);
            }
        }

        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get;  }
        public Func<double, string> LabelFormatter { get; set; }

        /// <summary>
        /// Y坐标的值格式
        /// 默认无格式
        /// </summary>
        public Func<double, string> YLabelFormatter { get; set; }
        /// <summary>
        /// X轴最大刻度
        /// </summary>
        public double XMaxValue { get; set; }
        /// <summary>
        /// X轴最小刻度
        /// </summary>
        public long XMinValue { get; set; }
        private double yMaxValue;
        public double YMaxValue
        {
            get { return yMaxValue; }
            set { Set(() => YMaxValue, ref yMaxValue, value); }
        }

        private double yMinValue;
        public double YMinValue
        {
            get { return yMinValue; }
            set { Set(() => YMinValue, ref yMinValue, value); }
        }

        #endregion
    }
}
