// Stands in for LiveCharts.Geared.GearedValues<T> (LiveCharts.Geared for LiveCharts 0.9): the values of a
// geared series.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace LiveCharts.Geared
{
    public class GearedValues<T> : ObservableCollection<T>, IChartValues
    {
        public GearedValues()
        {
        }

        public GearedValues(IEnumerable<T> collection) : base(collection)
        {
        }
    }
}
