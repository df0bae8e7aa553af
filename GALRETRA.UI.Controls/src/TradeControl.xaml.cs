/*
 * User control that carries a BaseTrade in its Trade dependency property and binds its inner
 * content element to the control itself. Whenever Trade changes, the dependency-property callback
 * also raises PropertyChanged, so bindings inside the content that read Trade through the CLR
 * property refresh.
 */
using GALRETRA.UI.Controls.Component.Trade;
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// TradeControl.xaml 的交互逻辑
    /// </summary>
    public partial class TradeControl : UserControl, System.ComponentModel.INotifyPropertyChanged
    {
        public TradeControl()
        {
            InitializeComponent();

            // Only the named inner element is pointed at the control. The control's own
            // DataContext stays whatever its host gives it.
            content.DataContext = this;
        }

        #region 依赖属性
        public static readonly DependencyProperty TradeProperty = DependencyProperty.Register("Trade", typeof(BaseTrade), typeof(TradeControl), new PropertyMetadata(null, new PropertyChangedCallback(OnTradePropertyChanged)));
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        public BaseTrade Trade
        {
            get { return (BaseTrade)GetValue(TradeProperty); }
            set { SetValue(TradeProperty, value); }
        }

        static void OnTradePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var view = d as TradeControl;
            if (view != null)
            {
                // The dependency property change alone does not raise INotifyPropertyChanged, so
                // it is forwarded here under the same name, "Trade".
                view.RaisePropertyChanged("Trade");
            }
        }

        private void RaisePropertyChanged(string propertyName)
        {
            // With no subscribers the event is null, and the call is skipped.
            if (PropertyChanged != null)
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
