/*
 * Builds the label text for a LiveCharts chart point by formatting its Y value with the first Y
 * axis and with every Y axis tagged with the point's own series, separating the pieces with two
 * spaces. Non-point values give null, and conversion back is not supported.
 */
using LiveCharts;
using LiveCharts.Wpf;
using LiveCharts.Wpf.Charts.Base;
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace GALRETRA.UI.CSS.Converters
{
    /// <summary>
    /// 图表点标签转换器
    /// </summary>
    public class ChartPointLabelConverter : AutoMarkupExtension, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is ChartPoint point))
            {
                return null;
            }

            var x = ((Chart)point.ChartView).AxisY;
            // An axis is used when it is the first Y axis or its Tag is the point's series view.
            // For example, a point whose series owns the second of three axes gets two labels, one
            // from axis 0 and one from axis 1.
            return string.Join("  ", x.Where(i => x.IndexOf(i) == 0 || i.Tag == point.SeriesView).Select(i => i.LabelFormatter(point.Y)));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
