// Stands in for LiveCharts.Wpf.AxesCollection (LiveCharts 0.9): the X or Y axes of a chart.
using System.Collections.ObjectModel;

namespace LiveCharts.Wpf
{
    public class AxesCollection : ObservableCollection<Axis>
    {
    }
}
