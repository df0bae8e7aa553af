/*
 * Builds a bindable list of display rows from the items of type T cached by DataCoach and can also
 * fill a second summary list. Outside the designer, the constructor subscribes to pushed single
 * items and does an initial fill. Each pushed item is sent to the UI thread and goes to the
 * subclass's AddOrUpdate only when it passes Where. A change of TradeUnit clears both lists and
 * rebuilds them from the cache. Subclasses supply the filter, the sort key, the row converter and
 * the per-item merge, and may override Summary.
 */
using com.galretra.api;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls.Component.DataViews
{
    public abstract class BaseDataView<T, TSource> : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Bound two-way by default, so a binding on it writes the user's selection back without
        /// needing Mode=TwoWay.
        /// </summary>
        public static readonly DependencyProperty SelectedItemProperty =
              DependencyProperty.Register(nameof(SelectedItem), typeof(TSource), typeof(BaseDataView<T, TSource>), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly DependencyProperty SummarySelectedItemProperty =
            DependencyProperty.Register(nameof(SummarySelectedItem), typeof(TSource), typeof(BaseDataView<T, TSource>), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Defaults to 0, and every change rebuilds the lists through OnTradeUnitPropertyChanged.
        /// </summary>
        public static readonly DependencyProperty TradeUnitProperty =
            DependencyProperty.Register(nameof(TradeUnit), typeof(int), typeof(BaseDataView<T, TSource>), new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnTradeUnitPropertyChanged));

        /// <summary>
        /// SetItemsSource runs from this base constructor, so the subclass's Where, OrderBy and
        /// Converter are called before the subclass's own constructor body has run.
        /// </summary>
        public BaseDataView(bool enableSummary = false)
        {
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                this.EnableSummary = enableSummary;

                DataCoach.Instance.SubSingleEvent<T>(OnSingleData);

                this.SetItemsSource();
            }
        }

        /// <summary>
        /// Created once and never replaced; rebuilds clear and refill it, so bindings to the
        /// instance stay valid.
        /// </summary>
        public DispatcherObservableCollection<TSource> ItemsSource { get; } = new DispatcherObservableCollection<TSource>();

        public TSource SelectedItem
        {
            get => (TSource)base.GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        public DispatcherObservableCollection<TSource> SummaryItemsSource { get; } = new DispatcherObservableCollection<TSource>();

        public TSource SummarySelectedItem
        {
            get => (TSource)base.GetValue(SummarySelectedItemProperty);

            set => SetValue(SummarySelectedItemProperty, value);
        }

        public int TradeUnit
        {
            get => (int)base.GetValue(TradeUnitProperty);

            set => SetValue(TradeUnitProperty, value);
        }

        protected bool EnableSummary { get; }

        public event PropertyChangedEventHandler PropertyChanged;

        protected abstract void AddOrUpdate(T data);

        /// <summary>
        /// The sort key is applied to raw T items, before Converter turns them into rows.
        /// </summary>
        protected abstract Func<T, object> OrderBy { get; }

        protected abstract Func<T, bool> Where { get; }

        protected abstract TSource Converter(T data);

        protected void RaisePropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        /// <summary>
        /// Read only when EnableSummary is set and after ItemsSource has been refilled, so an
        /// override can derive its rows from the current main list.
        /// </summary>
        protected virtual IEnumerable<TSource> Summary() => default;

        private static void OnTradeUnitPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var self = d as BaseDataView<T, TSource>;

            if (self != null)
            {
                self.SetItemsSource();
            }
        }

        /// <summary>
        /// The operation argument is ignored, so the subclass receives the same AddOrUpdate call
        /// for every pushed item that passes Where.
        /// </summary>
        private void OnSingleData(T data, DataOp? arg2)
        {
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                if (Where.Invoke(data))
                    AddOrUpdate(data);
            });
        }

        private void SetItemsSource()
        {
            ItemsSource.Clear();

            if (EnableSummary)
                SummaryItemsSource.Clear();

            // The steps run in order: filter, then sort on T, then convert. For example, if three
            // cached items exist and two pass Where, those two are sorted by their OrderBy key and
            // become two rows.
            var list = DataCoach.Instance.GetData<T>()?.Where(Where).OrderBy(OrderBy).Select(Converter).ToList();

            // When nothing matches, both the main list and the summary list stay empty.
            if (!list.IsEmpty())
            {
                ItemsSource.AddRange(list);

                if (EnableSummary)
                {
                    SummaryItemsSource.AddRange(Summary());
                }
            }
        }
    }
}
