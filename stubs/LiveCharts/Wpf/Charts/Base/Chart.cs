// Stands in for LiveCharts.Wpf.Charts.Base.Chart (LiveCharts 0.9): holds the axes and series and draws
// them. Every series is scaled on the first Y axis; the other Y axes only show their own labels.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using LiveCharts.Defaults;
using LiveCharts.Definitions.Charts;

namespace LiveCharts.Wpf.Charts.Base
{
    /// <summary>
    /// Draws the series straight onto its own surface in OnRender, placing points by the first X
    /// axis and the first Y axis. Adding or removing an axis or a series, or a series raising
    /// Changed, redraws it. Unlike a LiveCharts chart, it shows no legend, tooltip or animation.
    /// </summary>
    public abstract class Chart : Control, IChartView
    {
        public static readonly DependencyProperty SeriesProperty =
            DependencyProperty.Register(nameof(Series), typeof(SeriesCollection), typeof(Chart),
                new PropertyMetadata(null, (d, e) => ((Chart)d).OnSeriesChanged((SeriesCollection)e.OldValue, (SeriesCollection)e.NewValue)));

        private const int Steps = 5;
        private const double LabelWidth = 60;
        private const double LabelHeight = 20;

        private static readonly Brush[] Palette =
        {
            Brushes.DodgerBlue, Brushes.OrangeRed, Brushes.SeaGreen, Brushes.Goldenrod, Brushes.MediumPurple,
            Brushes.DeepPink, Brushes.Teal, Brushes.SaddleBrown, Brushes.SlateGray, Brushes.OliveDrab
        };

        private int paletteIndex;

        protected Chart()
        {
            AxisX = new AxesCollection();
            AxisY = new AxesCollection();
            AxisX.CollectionChanged += OnAxesChanged;
            AxisY.CollectionChanged += OnAxesChanged;
            ClipToBounds = true;
        }

        public AxesCollection AxisX { get; }

        public AxesCollection AxisY { get; }

        public SeriesCollection Series
        {
            get => (SeriesCollection)GetValue(SeriesProperty);
            set => SetValue(SeriesProperty, value);
        }

        /// <summary>
        /// The axes are logical children, so their bindings see the chart's DataContext.
        /// </summary>
        protected override IEnumerator LogicalChildren => AxisX.Concat(AxisY).GetEnumerator();

        protected override void OnRender(DrawingContext dc)
        {
            var area = new Rect(0, 0, ActualWidth, ActualHeight);
            dc.DrawRectangle(Background ?? Brushes.Transparent, null, area);
            var series = (Series ?? new SeriesCollection()).OfType<Series>().ToList();
            var points = series.ToDictionary(s => s, GetPoints);
            var all = points.Values.SelectMany(p => p).ToList();
            // Only this first X axis is used; any further axes in AxisX are neither scaled nor
            // drawn. LiveCharts draws every X axis and lets each series pick one through
            // ScalesXAt.
            var xAxis = AxisX.FirstOrDefault();
            var xRange = GetRange(xAxis, all.Select(p => p.X));

            var left = AxisY.Count(a => a.Position == AxisPosition.LeftBottom && a.ShowLabels && !a.IsMerged) * LabelWidth;
            var right = AxisY.Count(a => a.Position == AxisPosition.RightTop && a.ShowLabels && !a.IsMerged) * LabelWidth;
            var plot = new Rect(left, LabelHeight, Math.Max(0, ActualWidth - left - right), Math.Max(0, ActualHeight - 2 * LabelHeight));

            double leftX = left, rightX = plot.Right;
            for (int i = 0; i < AxisY.Count; i++)
            {
                var axis = AxisY[i];
                // Axes after the first get no data here, so one whose limits stay NaN is labelled
                // 0 to 1 by GetRange's defaults. LiveCharts instead scales each Y axis on the
                // series whose ScalesYAt points at it.
                var range = GetRange(axis, i == 0 ? all.Select(p => p.Y) : Enumerable.Empty<double>());
                if (i == 0)
                {
                    DrawSeparators(dc, axis, plot);
                }
                if (!axis.ShowLabels)
                    continue;
                double x;
                if (axis.IsMerged)
                    x = axis.Position == AxisPosition.LeftBottom ? plot.Left : plot.Right - LabelWidth;
                else if (axis.Position == AxisPosition.LeftBottom)
                    x = leftX -= LabelWidth;
                else
                    (x, rightX) = (rightX, rightX + LabelWidth);
                for (int s = 0; s <= Steps; s++)
                {
                    var value = range.Min + (range.Max - range.Min) * s / Steps;
                    DrawText(dc, axis, axis.Format(value), new Point(x + 2, Scale(value, range, plot.Bottom, plot.Top) - axis.FontSize / 2));
                }
                if (!string.IsNullOrEmpty(axis.Title))
                    DrawText(dc, axis, axis.Title, new Point(x + 2, 0));
            }

            if (xAxis?.ShowLabels != false)
            {
                for (int s = 0; s <= Steps; s++)
                {
                    var value = xRange.Min + (xRange.Max - xRange.Min) * s / Steps;
                    DrawText(dc, xAxis, xAxis?.Format(value) ?? value.ToString("0.##"), new Point(Scale(value, xRange, plot.Left, plot.Right) - LabelWidth / 2, plot.Bottom + 2));
                }
            }

            var yRange = GetRange(AxisY.FirstOrDefault(), all.Select(p => p.Y));
            dc.PushClip(new RectangleGeometry(plot));
            foreach (var item in points)
            {
                var screen = item.Value.Select(p => new Point(Scale(p.X, xRange, plot.Left, plot.Right), Scale(p.Y, yRange, plot.Bottom, plot.Top))).ToList();
                DrawSeries(dc, item.Key, screen, plot.Bottom);
            }
            dc.Pop();
        }

        private static double Scale(double value, (double Min, double Max) range, double from, double to)
        {
            return from + (value - range.Min) / (range.Max - range.Min) * (to - from);
        }

        /// <summary>
        /// The axis' own limits; a limit left at NaN is taken from the data, and an empty range is widened by 1.
        /// </summary>
        private static (double Min, double Max) GetRange(Axis axis, IEnumerable<double> data)
        {
            var list = data.ToList();
            double min = axis == null || double.IsNaN(axis.MinValue) ? (list.Any() ? list.Min() : 0) : axis.MinValue;
            double max = axis == null || double.IsNaN(axis.MaxValue) ? (list.Any() ? list.Max() : 1) : axis.MaxValue;
            if (max <= min)
                max = min + 1;
            return (min, max);
        }

        /// <summary>
        /// DateTimePoint is plotted at (DateTime.Ticks, Value); a number at (its index, the number).
        /// </summary>
        private static List<Point> GetPoints(Series series)
        {
            var result = new List<Point>();
            if (series.Values == null)
                return result;
            int index = 0;
            foreach (var value in series.Values)
            {
                if (value is DateTimePoint dateTimePoint)
                    result.Add(new Point(dateTimePoint.DateTime.Ticks, dateTimePoint.Value));
                else if (value is IConvertible convertible)
                    result.Add(new Point(index, convertible.ToDouble(CultureInfo.InvariantCulture)));
                index++;
            }
            return result;
        }

        private static void DrawSeries(DrawingContext dc, Series series, List<Point> points, double bottom)
        {
            if (points.Count == 0)
                return;
            var smoothness = (series as LineSeries)?.LineSmoothness ?? 0;
            var line = new StreamGeometry();
            using (var context = line.Open())
            {
                context.BeginFigure(points[0], false, false);
                AddSegments(context, points, smoothness);
            }
            line.Freeze();
            if (series.Fill != null && points.Count > 1)
            {
                var area = new StreamGeometry();
                using (var context = area.Open())
                {
                    context.BeginFigure(new Point(points[0].X, bottom), true, true);
                    context.LineTo(points[0], false, false);
                    AddSegments(context, points, smoothness);
                    context.LineTo(new Point(points[points.Count - 1].X, bottom), false, false);
                }
                area.Freeze();
                dc.DrawGeometry(series.Fill, null, area);
            }
            dc.DrawGeometry(null, new Pen(series.Stroke, series.StrokeThickness), line);
            var size = (series as LineSeries)?.PointGeometrySize ?? 0;
            if (size > 0)
            {
                foreach (var point in points)
                    dc.DrawEllipse(Brushes.White, new Pen(series.Stroke, series.StrokeThickness), point, size / 2, size / 2);
            }
        }

        /// <summary>
        /// Straight segments, or with smoothness above 0 Bezier segments whose handles follow the
        /// neighbouring points.
        /// </summary>
        private static void AddSegments(StreamGeometryContext context, List<Point> points, double smoothness)
        {
            for (int i = 1; i < points.Count; i++)
            {
                if (smoothness <= 0)
                {
                    context.LineTo(points[i], true, false);
                    continue;
                }
                var p0 = points[Math.Max(i - 2, 0)];
                var p1 = points[i - 1];
                var p2 = points[i];
                var p3 = points[Math.Min(i + 1, points.Count - 1)];
                var c1 = p1 + (p2 - p0) * (smoothness / 6);
                var c2 = p2 - (p3 - p1) * (smoothness / 6);
                context.BezierTo(c1, c2, p2, true, false);
            }
        }

        private static void DrawSeparators(DrawingContext dc, Axis axis, Rect plot)
        {
            var separator = axis.Separator;
            var thickness = separator?.StrokeThickness ?? 1;
            if (thickness <= 0)
                return;
            var pen = new Pen(separator?.Stroke ?? Brushes.LightGray, thickness);
            for (int s = 0; s <= Steps; s++)
            {
                var y = plot.Bottom - plot.Height * s / Steps;
                dc.DrawLine(pen, new Point(plot.Left, y), new Point(plot.Right, y));
            }
        }

        private void DrawText(DrawingContext dc, Axis axis, string text, Point origin)
        {
            var formatted = new FormattedText(text ?? string.Empty, CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
                new Typeface(FontFamily, FontStyle, FontWeight, FontStretch), axis?.FontSize ?? FontSize,
                axis?.Foreground ?? Foreground, VisualTreeHelper.GetDpi(this).PixelsPerDip);
            dc.DrawText(formatted, origin);
        }

        private void OnAxesChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (Axis axis in e.OldItems ?? new Axis[0])
            {
                axis.Chart = null;
                RemoveLogicalChild(axis);
            }
            foreach (Axis axis in e.NewItems ?? new Axis[0])
            {
                axis.Chart = this;
                AddLogicalChild(axis);
            }
            InvalidateVisual();
        }

        private void OnSeriesChanged(SeriesCollection oldValue, SeriesCollection newValue)
        {
            if (oldValue != null)
            {
                oldValue.CollectionChanged -= OnSeriesCollectionChanged;
                foreach (var series in oldValue.OfType<Series>())
                    series.Changed -= InvalidateVisual;
            }
            if (newValue != null)
            {
                newValue.CollectionChanged += OnSeriesCollectionChanged;
                foreach (var series in newValue.OfType<Series>())
                    AttachSeries(series);
            }
            InvalidateVisual();
        }

        private void OnSeriesCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (var series in (e.OldItems ?? new object[0]).OfType<Series>())
                series.Changed -= InvalidateVisual;
            foreach (var series in (e.NewItems ?? new object[0]).OfType<Series>())
                AttachSeries(series);
            // Clear (Reset) gives no old items; handlers left on removed series only redraw this chart.
            InvalidateVisual();
        }

        /// <summary>
        /// A series without a stroke takes the next colour of the palette.
        /// </summary>
        private void AttachSeries(Series series)
        {
            if (series.Stroke == null)
                series.Stroke = Palette[paletteIndex++ % Palette.Length];
            series.Changed -= InvalidateVisual;
            series.Changed += InvalidateVisual;
        }
    }
}
