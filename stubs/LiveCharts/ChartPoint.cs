// Stands in for LiveCharts.ChartPoint (LiveCharts 0.9): one plotted point with the chart and series it belongs to.
using LiveCharts.Definitions.Charts;
using LiveCharts.Definitions.Series;

namespace LiveCharts
{
    public class ChartPoint
    {
        public double X { get; set; }

        public double Y { get; set; }

        /// <summary>
        /// The value the point was made from.
        /// </summary>
        public object Instance { get; set; }

        public IChartView ChartView { get; set; }

        public ISeriesView SeriesView { get; set; }
    }
}
