// Stands in for LiveCharts.Wpf.IChartLegend and LiveCharts.Wpf.SeriesViewModel (LiveCharts 0.9): a legend
// control and the entries it lists.
using System.Collections.Generic;
using System.Windows.Media;

namespace LiveCharts.Wpf
{
    public interface IChartLegend
    {
        List<SeriesViewModel> Series { get; set; }
    }

    public class SeriesViewModel
    {
        public string Title { get; set; }

        public Brush Stroke { get; set; }

        public double StrokeThickness { get; set; }

        public Brush Fill { get; set; }
    }
}
