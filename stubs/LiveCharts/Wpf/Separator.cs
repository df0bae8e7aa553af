// Stands in for LiveCharts.Wpf.Separator (LiveCharts 0.9): the grid lines drawn across the chart at an
// axis' steps.
using System.Windows;
using System.Windows.Media;

namespace LiveCharts.Wpf
{
    /// <summary>
    /// LiveCharts' Separator also has Step and StrokeDashArray; this one holds only the stroke.
    /// </summary>
    public class Separator : FrameworkElement
    {
        public static readonly DependencyProperty StrokeThicknessProperty =
            DependencyProperty.Register(nameof(StrokeThickness), typeof(double), typeof(Separator), new PropertyMetadata(1d));

        public static readonly DependencyProperty StrokeProperty =
            DependencyProperty.Register(nameof(Stroke), typeof(Brush), typeof(Separator), new PropertyMetadata(Brushes.LightGray));

        public double StrokeThickness
        {
            get => (double)GetValue(StrokeThicknessProperty);
            set => SetValue(StrokeThicknessProperty, value);
        }

        public Brush Stroke
        {
            get => (Brush)GetValue(StrokeProperty);
            set => SetValue(StrokeProperty, value);
        }
    }
}
