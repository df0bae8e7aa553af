/*
 * Hosts an order-info view whose dependency properties forward their values into an
 * OrderInfoViewModel held as DataContext. Each change callback checks the DataContext and, when it
 * is such a view model, copies the new value onto the matching view-model property; otherwise the
 * change stays on the control only. TradeType also switches which of the Normal and Aglo elements
 * is shown. When the DataContext is replaced, only TradeType is copied into the new view model, so
 * the other values reach it only through a later change.
 */
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using System;
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
	public partial class OrderInfoView : UserControl
	{
        /// <summary>
        /// 账号类型
        /// </summary>
        public AccountType AccountType
        {
            get { return (AccountType)GetValue(AccountTypeProperty); }
            set { SetValue(AccountTypeProperty, value); }
        }
        /// <summary>
        /// Defaults to Stock. No change callback is registered, so a new value stays on the control
        /// and is never copied to the view model.
        /// </summary>
        public static readonly DependencyProperty AccountTypeProperty = DependencyProperty.Register("AccountType", typeof(AccountType), typeof(OrderInfoView),
            new FrameworkPropertyMetadata(AccountType.Stock, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault | FrameworkPropertyMetadataOptions.Journal));

        /// <summary>
        /// 过滤函数
        /// </summary>
        public Func<OrderInfo, bool> Filter
        {
            get { return (Func<OrderInfo, bool>)GetValue(FilterProperty); }
            set { SetValue(FilterProperty, value); }
        }
        /// <summary>
        /// Defaults to null. A view model attached after Filter was set does not receive it,
        /// because the DataContext handler copies only TradeType.
        /// </summary>
        public static readonly DependencyProperty FilterProperty = DependencyProperty.Register("Filter", typeof(Func<OrderInfo, bool>), typeof(OrderInfoView),
            new FrameworkPropertyMetadata(default(Func<OrderInfo, bool>), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault | FrameworkPropertyMetadataOptions.Journal, (x, y) =>
            {
                if (!((x as OrderInfoView).DataContext is OrderInfoViewModel vm))
                {
                    return;
                }
                vm.Filter = (x as OrderInfoView).Filter;
            }));

        public Visibility OperationVisibility
        {
            get { return (Visibility)GetValue(OperationVisibilityProperty); }
            set { SetValue(OperationVisibilityProperty, value); }
        }
        public static readonly DependencyProperty OperationVisibilityProperty = DependencyProperty.Register("OperationVisibility", typeof(Visibility), typeof(OrderInfoView),
            new FrameworkPropertyMetadata(Visibility.Visible, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault | FrameworkPropertyMetadataOptions.Journal, (x, y) =>
            {
                // The view model gets the new visibility only if it is already the DataContext at
                // the moment the value changes.
                var view = (x as OrderInfoView);
                if (view.DataContext is OrderInfoViewModel vm)
                {
                    vm.OperationVisibility = view.OperationVisibility;
                }
            }));

        /// <summary>
        /// 交易类型
        /// </summary>
        public TradeType TradeType
        {
            get { return (TradeType)GetValue(TradeTypeProperty); }
            set { SetValue(TradeTypeProperty, value); }
        }
        public static readonly DependencyProperty TradeTypeProperty = DependencyProperty.Register("TradeType", typeof(TradeType), typeof(OrderInfoView),
            new FrameworkPropertyMetadata(TradeType.Normal, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault | FrameworkPropertyMetadataOptions.Journal, (x, y) =>
            {
                var view = (x as OrderInfoView);
                if (view != null)
                {
                    // Normal and Aglo are mutually exclusive: TradeType.Normal shows Normal and
                    // collapses Aglo, and any other value does the reverse. The callback runs only
                    // on a change, so while TradeType keeps its default of Normal, their
                    // visibility is whatever the markup sets.
                    view.Normal.Visibility = view.TradeType == TradeType.Normal ? Visibility.Visible : Visibility.Collapsed;
                    view.Aglo.Visibility = view.TradeType != TradeType.Normal ? Visibility.Visible : Visibility.Collapsed;
                    if (view.DataContext is OrderInfoViewModel vm)
                    {
                        vm.TradeType = view.TradeType;
                    }
                }
            }));

        /// <summary>
        /// 控制报单栏标题显隐
        /// </summary>
        public Visibility OrderPanelVisibility
        {
            get { return (Visibility)GetValue(OrderPanelVisibilityProperty); }
            set { SetValue(OrderPanelVisibilityProperty, value); }
        }
        /// <summary>
        /// Defaults to Visible and is forwarded only while an OrderInfoViewModel is the
        /// DataContext.
        /// </summary>
        public static readonly DependencyProperty OrderPanelVisibilityProperty = DependencyProperty.Register("OrderPanelVisibility", typeof(Visibility), typeof(UserControl),
            new FrameworkPropertyMetadata(Visibility.Visible, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault | FrameworkPropertyMetadataOptions.Journal, (x, y) =>
            {
                var vm = (x as OrderInfoView).DataContext as OrderInfoViewModel;
                if (vm == null)
                {
                    return;
                }
                vm.OrderPanelVisibility = (x as OrderInfoView).OrderPanelVisibility;
                // Every change of title visibility also resets the view model's account type to
                // Stock, regardless of this view's AccountType.
                vm.AccountType = AccountType.Stock;
            }));

        public OrderInfoView()
		{
			InitializeComponent();
            // The handler is subscribed after InitializeComponent, so any DataContext set later,
            // including one inherited from a parent, receives this view's TradeType.
            DataContextChanged += OrderInfoView_DataContextChanged;
		}
        public override void OnApplyTemplate()
        {
            // Adds nothing beyond the base template handling.
            base.OnApplyTemplate();
        }
        private void OrderInfoView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            OrderInfoViewModel model = e.NewValue as OrderInfoViewModel;
            // A null value or one that is not an OrderInfoViewModel is ignored. The comparison
            // skips the write when the new view model already holds the same TradeType.
            if (model != null && model.TradeType != TradeType)
            {
                model.TradeType = TradeType;
            }
        }
    }
}
