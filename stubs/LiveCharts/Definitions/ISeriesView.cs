// Stands in for LiveCharts.Definitions.Series.ISeriesView (LiveCharts 0.9): one series of a chart.
namespace LiveCharts.Definitions.Series
{
    public interface ISeriesView
    {
        IChartValues Values { get; set; }

        string Title { get; set; }
    }
}
