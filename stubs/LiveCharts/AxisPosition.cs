// Stands in for LiveCharts.AxisPosition (LiveCharts 0.9): the side of the chart an axis is drawn on.
namespace LiveCharts
{
    public enum AxisPosition
    {
        LeftBottom,
        RightTop
    }
}
