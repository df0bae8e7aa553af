// Stands in for LiveCharts.IChartValues (LiveCharts 0.9): the values of one series.
using System.Collections;
using System.Collections.Specialized;

namespace LiveCharts
{
    public interface IChartValues : IList, INotifyCollectionChanged
    {
    }
}
