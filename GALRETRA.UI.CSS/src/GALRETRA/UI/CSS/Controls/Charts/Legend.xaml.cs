/*
 * A chart legend control whose XAML binds to the control itself. The chart assigns Series through
 * IChartLegend, and that assignment raises PropertyChanged so the bound entries redraw.
 * Orientation is a dependency property that starts as Vertical and can be set from markup.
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
    /// Interaction logic for Legend.xaml
    /// </summary>
    public partial class Legend : UserControl, IChartLegend, INotifyPropertyChanged
    {
        public static readonly DependencyProperty OrientationProperty =
            DependencyProperty.Register(nameof(Orientation), typeof(Orientation), typeof(Legend),
                new PropertyMetadata(Orientation.Vertical));

        private List<SeriesViewModel> _series;

        public Legend()
        {
            InitializeComponent();
            // Bindings in Legend.xaml resolve against this control's Series and Orientation, so no
            // outside data context is needed.
            DataContext = this;
        }

        #region -- 接口实现 --

        public event PropertyChangedEventHandler PropertyChanged;

        public Orientation Orientation
        {
            get => (Orientation) GetValue(OrientationProperty);
            set => SetValue(OrientationProperty, value);
        }

        public List<SeriesViewModel> Series
        {
            get => _series;
            set
            {
                // Only replacing the whole list notifies the view. Adding to or removing from the
                // existing List raises no change.
                _series = value;
                OnPropertyChanged(nameof(Series));
            }
        }

        protected virtual void OnPropertyChanged(string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
