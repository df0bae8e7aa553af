/*
 * Lays out children in a grid of equal-width columns that fills the available width.
 * MeasureOverride derives the column count from MinItemWidth plus ItemMargin, sizes the items to
 * share the width, and stores a rectangle for each visible child in _realizedChildLayout.
 * ArrangeOverride only replays those stored rectangles, so measure must run before arrange for
 * positions to be current. Removed children are dropped from the dictionary, and changing any
 * layout property forces a new measure pass.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.CSS
{
	public class FillWrapPanel : WrapPanel
	{
		public static readonly DependencyProperty BottomCountProperty =
			DependencyProperty.Register("BottomCount", typeof(int), typeof(FillWrapPanel),
				new PropertyMetadata(default(int)));

		public static readonly DependencyProperty FloorItemWidthProperty =
			DependencyProperty.Register("FloorItemWidth", typeof(bool), typeof(FillWrapPanel),
				new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.AffectsArrange, OnPropertyChanged));

		public static readonly DependencyProperty ItemMarginProperty =
			DependencyProperty.Register("ItemMargin", typeof(double), typeof(FillWrapPanel),
				new FrameworkPropertyMetadata(0D, FrameworkPropertyMetadataOptions.AffectsArrange, OnPropertyChanged));

		public static readonly DependencyProperty MaxItemWidthProperty =
			DependencyProperty.Register("MaxItemWidth", typeof(double), typeof(FillWrapPanel),
				new FrameworkPropertyMetadata(double.PositiveInfinity, FrameworkPropertyMetadataOptions.AffectsArrange, OnPropertyChanged));

		public static readonly DependencyProperty MinItemWidthProperty =
			DependencyProperty.Register("MinItemWidth", typeof(double), typeof(FillWrapPanel),
				new FrameworkPropertyMetadata(0D, FrameworkPropertyMetadataOptions.AffectsArrange, OnPropertyChanged));

		public static readonly DependencyProperty RowMarginProperty =
			DependencyProperty.Register("RowMargin", typeof(double), typeof(FillWrapPanel),
				new FrameworkPropertyMetadata(0D, FrameworkPropertyMetadataOptions.AffectsArrange, OnPropertyChanged));

		/// <summary>
		/// Maps each measured child to the rectangle it was given in the last MeasureOverride;
		/// ArrangeOverride reads it and OnVisualChildrenChanged removes entries for children that
		/// leave the panel.
		/// </summary>
		private readonly Dictionary<UIElement, Rect> _realizedChildLayout =
			new Dictionary<UIElement, Rect>();

		/// <summary>
		///     底部数量
		/// </summary>
		[Bindable(true)]
		[Description("底部数量")]
		[Category("布局")]
		public int BottomCount
		{
			get { return (int) GetValue(BottomCountProperty); }
			set { SetValue(BottomCountProperty, value); }
		}

		/// <summary>
		///     是否流布局
		/// </summary>
		[Bindable(true)]
		[Description("是否流布局")]
		[Category("布局")]
		public bool FloorItemWidth
		{
			get { return (bool) GetValue(FloorItemWidthProperty); }
			set { SetValue(FloorItemWidthProperty, value); }
		}

		/// <summary>
		///     间距
		/// </summary>
		[Bindable(true)]
		[Description("间距")]
		[Category("布局")]
		[TypeConverter(typeof(LengthConverter))]
		[Localizability(LocalizationCategory.None, Readability = Readability.Unreadable)]
		public double ItemMargin
		{
			get { return (double) GetValue(ItemMarginProperty); }
			set { SetValue(ItemMarginProperty, value); }
		}

		/// <summary>
		///     Item最大宽度
		/// </summary>
		[Bindable(true)]
		[Description("Item最大宽度")]
		[Category("布局")]
		[TypeConverter(typeof(LengthConverter))]
		[Localizability(LocalizationCategory.None, Readability = Readability.Unreadable)]
		public double MaxItemWidth
		{
			get { return (double) GetValue(MaxItemWidthProperty); }
			set { SetValue(MaxItemWidthProperty, value); }
		}

		/// <summary>
		///     Item最小宽度
		/// </summary>
		[Bindable(true)]
		[Description("Item最小宽度")]
		[Category("布局")]
		[TypeConverter(typeof(LengthConverter))]
		[Localizability(LocalizationCategory.None, Readability = Readability.Unreadable)]
		public double MinItemWidth
		{
			get { return (double) GetValue(MinItemWidthProperty); }
			set { SetValue(MinItemWidthProperty, value); }
		}

		/// <summary>
		///     行间距
		/// </summary>
		[Bindable(true)]
		[Description("行间距")]
		[Category("布局")]
		[TypeConverter(typeof(LengthConverter))]
		[Localizability(LocalizationCategory.None, Readability = Readability.Unreadable)]
		public double RowMargin
		{
			get { return (double) GetValue(RowMarginProperty); }
			set { SetValue(RowMarginProperty, value); }
		}

		/// <summary>
		/// Arranges only children that have a stored rectangle and are not collapsed, and reports
		/// finalSize unchanged whatever the stored rectangles cover.
		/// </summary>
		protected override Size ArrangeOverride(Size finalSize)
		{
			foreach (UIElement child in Children)
				if (_realizedChildLayout.ContainsKey(child) && child.Visibility != Visibility.Collapsed)
				{
					Rect layoutInfo = _realizedChildLayout[child];
					child.Arrange(layoutInfo);
				}

			return finalSize;
		}

		protected override Size MeasureOverride(Size availableSize)
		{
			if (Children.Count <= 0)
				return base.MeasureOverride(availableSize);

			base.MeasureOverride(availableSize);
			// Example: Width 330, MinItemWidth 100, ItemMargin 10 gives floor(340 / 110) = 3
			// columns, and 10 children give ceil(10 / 3) = 4 rows; rows counts collapsed children
			// too.
			int itemCountInOneRow = CalculateItemsCountInOneRow(availableSize);
			int rows = (int)Math.Ceiling(Children.Count / (double)itemCountInOneRow);
			double itemWidth = CalculateItemWidth(availableSize.Width, itemCountInOneRow);

			if (itemCountInOneRow > 0)
			{
				int itemIndex = 0;
				foreach (FrameworkElement child in Children)
				{
					if (child.Visibility != Visibility.Collapsed)
					{
						// The first measure at the full available size yields the child's natural
						// height, which is used for its row position and rectangle height.
						child.Measure(availableSize);
						// itemIndex counts only visible children, so collapsed ones leave no gap;
						// with 103-wide items and a margin of 10, index 4 in 3 columns lands at
						// column 1, x = 113, row 1.
						double x = (itemWidth + ItemMargin) * (itemIndex % itemCountInOneRow);
						double y = (child.DesiredSize.Height + RowMargin) * (itemIndex / itemCountInOneRow);
						var newLayoutInfo = new Rect(x, y, itemWidth, child.DesiredSize.Height);
						//共享数据源时（未设置宽度），高度变化无法实时更新高度。
						child.Measure(new Size(itemWidth, child.DesiredSize.Height));
						_realizedChildLayout[child] = newLayoutInfo;
						// Setting Width replaces any width the child had, so every visible item
						// ends up exactly itemWidth wide.
						child.Width = itemWidth;
						itemIndex++;
					}
				}
			}

			double height = 0.0;
			// The tallest desired height over all children, collapsed ones included, sizes every
			// row; Max cannot see an empty list here because of the early return above.
			double actualHeight = Children.Cast<FrameworkElement>().Max(i => i.DesiredSize.Height);
			if (!double.IsNaN(actualHeight))
				height = (rows + BottomCount) * actualHeight + (rows + BottomCount - 1) * RowMargin;

			double width = availableSize.Width;
			var elements = Children.Cast<FrameworkElement>().Where(i => i.Visibility != Visibility.Collapsed);
			// When there are too few visible items to fill a row, the reported width shrinks to
			// their total width, which does not include the margins between them.
			if (width > elements.Count() * itemWidth)
				width = elements.Count() * itemWidth;

			// Height is never reported as less than 1.
			return new Size(width > 0 ? width : 0, height > 0 ? height : 1);
		}

		protected override void OnVisualChildrenChanged(DependencyObject visualAdded, DependencyObject visualRemoved)
		{
			base.OnVisualChildrenChanged(visualAdded, visualRemoved);
			//Cleanup layout dictionary.
			var child = visualRemoved as UIElement;

			if (child != null && _realizedChildLayout.ContainsKey(child))
				_realizedChildLayout.Remove(child);
		}

		/// <summary>
		/// Item rectangles are computed only in MeasureOverride, so an arrange pass alone would
		/// replay stale rectangles; invalidating measure recomputes them.
		/// </summary>
		private static void OnPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var fillInkCanvas = d as Panel;
			if (fillInkCanvas != null)
				fillInkCanvas.InvalidateMeasure();
		}

		/// <summary>
		/// Adding one ItemMargin to the width accounts for n items needing only n - 1 gaps; the
		/// result is at least 1, and a non-positive span also gives 1.
		/// </summary>
		private int CalculateItemsCountInOneRow(Size finalSize)
		{
			double itemSpan = MinItemWidth + ItemMargin;
			if (itemSpan <= 0)
				return 1;
			return Math.Max(1, (int) Math.Floor((finalSize.Width + ItemMargin)/itemSpan));
		}

		private double CalculateItemWidth(double totalWidth, int itemCountInRow)
		{
			// Example: (330 - 2*10) / 3 = 103.33. MaxItemWidth defaults to no limit, so the width
			// is clamped only when it is set.
			double width = ((totalWidth - (itemCountInRow - 1)*ItemMargin)/itemCountInRow);
			if (width > MaxItemWidth)
				width = MaxItemWidth;

			// With fewer children than columns the width falls back to MinItemWidth, overriding
			// the MaxItemWidth clamp above.
			if (Children.Count < itemCountInRow)
				width = MinItemWidth;

			if (!FloorItemWidth)
				return width;
			return Math.Floor(width);
		}
	}

}
