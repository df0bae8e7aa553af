/*
 * Window whose data context is an OrderListViewModel; when the window closes, it disposes that
 * model's order and trade report view models.
 */
using System;
using System.Windows;
using GALRETRA.UI.CSS;

namespace GALRETRA.UI.Controls
{
    public partial class OrderListView : WindowBase
    {
        public OrderListView()
        {
            // The data context is assigned before InitializeComponent, so bindings created while
            // the XAML loads already find the view model.
            DataContext = new OrderListViewModel();
            InitializeComponent();
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
        }

        /// <summary>
        /// Returns early when the data context is not an OrderListViewModel, and disposes each
        /// child only if it is present.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            var vm = this.DataContext as OrderListViewModel;

            if (vm == null)
            {
                return;
            }

            if (vm.OrderInfoViewModel != null)
            {
                vm.OrderInfoViewModel.Dispose();
            }

            if (vm.TradeReportViewModel != null)
            {
                vm.TradeReportViewModel.Dispose();
            }
        }
    }
}
