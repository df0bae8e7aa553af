// Stands in for LiveCharts.Wpf.Axis (LiveCharts 0.9): range, labels and look of one chart axis. NaN limits
// mean "fit the data".
using System;
using System.Windows;
using System.Windows.Media;
using LiveCharts.Wpf.Charts.Base;

namespace LiveCharts.Wpf
{
    /// <summary>
    /// Holds the limits, label format and look of one axis as dependency properties; changing any
    /// of them redraws the chart that holds the axis, and the chart reads them again when it
    /// renders.
    /// </summary>
    public class Axis : FrameworkElement
    {
        public static readonly DependencyProperty MinValueProperty = Register(nameof(MinValue), typeof(double), double.NaN);
        public static readonly DependencyProperty MaxValueProperty = Register(nameof(MaxValue), typeof(double), double.NaN);
        public static readonly DependencyProperty LabelFormatterProperty = Register(nameof(LabelFormatter), typeof(Func<double, string>), null);
        public static readonly DependencyProperty ForegroundProperty = Register(nameof(Foreground), typeof(Brush), Brushes.Gray);
        public static readonly DependencyProperty FontSizeProperty = Register(nameof(FontSize), typeof(double), 11d);
        public static readonly DependencyProperty TitleProperty = Register(nameof(Title), typeof(string), null);
        public static readonly DependencyProperty PositionProperty = Register(nameof(Position), typeof(AxisPosition), AxisPosition.LeftBottom);
        public static readonly DependencyProperty SeparatorProperty = Register(nameof(Separator), typeof(Separator), null);
        public static readonly DependencyProperty IsMergedProperty = Register(nameof(IsMerged), typeof(bool), false);
        public static readonly DependencyProperty ShowLabelsProperty = Register(nameof(ShowLabels), typeof(bool), true);

        public double MinValue
        {
            get => (double)GetValue(MinValueProperty);
            set => SetValue(MinValueProperty, value);
        }

        public double MaxValue
        {
            get => (double)GetValue(MaxValueProperty);
            set => SetValue(MaxValueProperty, value);
        }

        public Func<double, string> LabelFormatter
        {
            get => (Func<double, string>)GetValue(LabelFormatterProperty);
            set => SetValue(LabelFormatterProperty, value);
        }

        public Brush Foreground
        {
            get => (Brush)GetValue(ForegroundProperty);
            set => SetValue(ForegroundProperty, value);
        }

        public double FontSize
        {
            get => (double)GetValue(FontSizeProperty);
            set => SetValue(FontSizeProperty, value);
        }

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public AxisPosition Position
        {
            get => (AxisPosition)GetValue(PositionProperty);
            set => SetValue(PositionProperty, value);
        }

        public Separator Separator
        {
            get => (Separator)GetValue(SeparatorProperty);
            set => SetValue(SeparatorProperty, value);
        }

        /// <summary>
        /// Labels drawn inside the plot area instead of beside it.
        /// </summary>
        public bool IsMerged
        {
            get => (bool)GetValue(IsMergedProperty);
            set => SetValue(IsMergedProperty, value);
        }

        public bool ShowLabels
        {
            get => (bool)GetValue(ShowLabelsProperty);
            set => SetValue(ShowLabelsProperty, value);
        }

        /// <summary>
        /// The chart that holds this axis; it is redrawn when a property of the axis changes.
        /// </summary>
        internal Chart Chart { get; set; }

        internal string Format(double value)
        {
            return LabelFormatter != null ? LabelFormatter(value) : value.ToString("0.##");
        }

        private static DependencyProperty Register(string name, Type type, object defaultValue)
        {
            return DependencyProperty.Register(name, type, typeof(Axis),
                new PropertyMetadata(defaultValue, (d, e) => ((Axis)d).Chart?.InvalidateVisual()));
        }
    }
}
