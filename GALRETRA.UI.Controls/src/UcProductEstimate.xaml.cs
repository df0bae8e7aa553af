    /*
     * A product-estimate control that hands its datagrid element to the view model, so
     * InitializeComponent must run first to set datagrid.
     */
    using System.Windows;
    using System.Windows.Controls;

    namespace GALRETRA.UI.Controls
    {
        /// <summary>
        /// UcProductEstimate.xaml 的交互逻辑
        /// </summary>
        public partial class UcProductEstimate : UserControl
        {
            public  UcProductEstimate()
            {
                InitializeComponent();
                this.DataContext = new UcProductEstimateVM(datagrid);
            }
        }
    }
