// Stands in for LiveCharts.Wpf.Series and LiveCharts.Wpf.LineSeries (LiveCharts 0.9): the values of one
// series and how its line is drawn.
using System;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Media;
using LiveCharts.Definitions.Series;

namespace LiveCharts.Wpf
{
    public abstract class Series : FrameworkElement, ISeriesView
    {
        public static readonly DependencyProperty StrokeProperty = Register(nameof(Stroke), typeof(Brush), null);
        public static readonly DependencyProperty StrokeThicknessProperty = Register(nameof(StrokeThickness), typeof(double), 2d);
        public static readonly DependencyProperty FillProperty = Register(nameof(Fill), typeof(Brush), null);
        public static readonly DependencyProperty TitleProperty = Register(nameof(Title), typeof(string), null);

        private IChartValues values;

        /// <summary>
        /// Values is a plain property here, so XAML cannot bind it. In LiveCharts it is a
        /// dependency property.
        /// </summary>
        public IChartValues Values
        {
            get => values;
            set
            {
                if (values != null)
                    values.CollectionChanged -= OnValuesChanged;
                values = value;
                if (values != null)
                    values.CollectionChanged += OnValuesChanged;
                Changed?.Invoke();
            }
        }

        public Brush Stroke
        {
            get => (Brush)GetValue(StrokeProperty);
            set => SetValue(StrokeProperty, value);
        }

        public double StrokeThickness
        {
            get => (double)GetValue(StrokeThicknessProperty);
            set => SetValue(StrokeThicknessProperty, value);
        }

        public Brush Fill
        {
            get => (Brush)GetValue(FillProperty);
            set => SetValue(FillProperty, value);
        }

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        /// <summary>
        /// Raised when the values or the look of the series change, so the chart redraws.
        /// </summary>
        internal event Action Changed;

        protected static DependencyProperty Register(string name, Type type, object defaultValue, Type ownerType = null)
        {
            return DependencyProperty.Register(name, type, ownerType ?? typeof(Series),
                new PropertyMetadata(defaultValue, (d, e) => ((Series)d).Changed?.Invoke()));
        }

        private void OnValuesChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Changed?.Invoke();
        }
    }

    /// <summary>
    /// Only point size and smoothness are kept. LiveCharts' LineSeries also has PointGeometry and
    /// AreaLimit.
    /// </summary>
    public class LineSeries : Series
    {
        public static readonly DependencyProperty PointGeometrySizeProperty = Register(nameof(PointGeometrySize), typeof(double), 8d, typeof(LineSeries));
        public static readonly DependencyProperty LineSmoothnessProperty = Register(nameof(LineSmoothness), typeof(double), 0.7d, typeof(LineSeries));

        /// <summary>
        /// Diameter of the dot drawn at each point; 0 draws none.
        /// </summary>
        public double PointGeometrySize
        {
            get => (double)GetValue(PointGeometrySizeProperty);
            set => SetValue(PointGeometrySizeProperty, value);
        }

        /// <summary>
        /// 0 draws straight segments; above 0 the segments are curved through the points.
        /// </summary>
        public double LineSmoothness
        {
            get => (double)GetValue(LineSmoothnessProperty);
            set => SetValue(LineSmoothnessProperty, value);
        }
    }
}
