// Stands in for LiveCharts.Wpf.CartesianChart (LiveCharts 0.9): a chart with X and Y axes.
using LiveCharts.Wpf.Charts.Base;

namespace LiveCharts.Wpf
{
    public class CartesianChart : Chart
    {
    }
}
