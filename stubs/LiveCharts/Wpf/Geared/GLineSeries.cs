// Stands in for LiveCharts.Geared.GLineSeries (LiveCharts.Geared, the fast-drawing add-on of LiveCharts
// 0.9): a line series; here drawn like any LineSeries.
using LiveCharts.Wpf;

namespace LiveCharts.Geared
{
    public class GLineSeries : LineSeries
    {
    }
}
