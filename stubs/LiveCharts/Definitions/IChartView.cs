// Stands in for LiveCharts.Definitions.Charts.IChartView (LiveCharts 0.9): a chart as seen from its points.
namespace LiveCharts.Definitions.Charts
{
    public interface IChartView
    {
        SeriesCollection Series { get; set; }
    }
}
