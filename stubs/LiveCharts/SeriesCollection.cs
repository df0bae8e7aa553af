// Stands in for LiveCharts.SeriesCollection (LiveCharts 0.9): the series a chart draws.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using LiveCharts.Definitions.Series;

namespace LiveCharts
{
    public class SeriesCollection : ObservableCollection<ISeriesView>
    {
        public void AddRange(IEnumerable<ISeriesView> items)
        {
            foreach (var item in items)
            {
                Add(item);
            }
        }
    }
}
