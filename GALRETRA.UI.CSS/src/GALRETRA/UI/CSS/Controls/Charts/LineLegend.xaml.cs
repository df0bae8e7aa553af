/*
 * A legend control for line charts. It works like a data-bound legend: the chart hands in Series
 * through IChartLegend, and the setter raises PropertyChanged for the XAML, which uses the control
 * as its own DataContext. Orientation is a dependency property defaulting to Vertical, so a style
 * or parent element can set it.
 */
using LiveCharts.Wpf;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace GALRETRA.UI.CSS.Controls.Charts
{
    /// <summary>
    /// Interaction logic for LineLegend.xaml
    /// </summary>
    public partial class LineLegend : UserControl, IChartLegend, INotifyPropertyChanged
    {
        /// <summary>
        /// Registered with the owner type LineLegend so its metadata stays separate from other
        /// legends' Orientation properties.
        /// </summary>
        public static readonly DependencyProperty OrientationProperty =
            DependencyProperty.Register(nameof(Orientation), typeof(Orientation), typeof(LineLegend),
                new PropertyMetadata(Orientation.Vertical));

        private List<SeriesViewModel> _series;

        public LineLegend()
        {
            InitializeComponent();
            // Set after InitializeComponent so the markup's bindings find Series and Orientation
            // on this instance.
            DataContext = this;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public List<SeriesViewModel> Series
        {
            get => _series;
            set
            {
                // The raised name must match the property's name, or bindings to Series will not
                // refresh. In-place edits to the list go unseen.
                _series = value;
                OnPropertyChanged(nameof(Series));
            }
        }

        public Orientation Orientation
        {
            get => (Orientation) GetValue(OrientationProperty);
            set => SetValue(OrientationProperty, value);
        }

        /// <summary>
        /// Notifies listeners of a property change.
        /// </summary>
        /// <param name="propertyName">Name (optional) of property.</param>
        protected virtual void OnPropertyChanged(string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
