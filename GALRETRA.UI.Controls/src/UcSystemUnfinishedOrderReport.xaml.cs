/*
 * Loads the unfinished order report control's XAML and binds it to a new
 * UcSystemUnfinishedOrderReportVM.
 */
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcSystemUnfinishedOrderReport.xaml 的交互逻辑
    /// </summary>
    public partial class UcSystemUnfinishedOrderReport : UserControl
    {
        public UcSystemUnfinishedOrderReport()
        {
            InitializeComponent();
            DataContext = new UcSystemUnfinishedOrderReportVM();
        }
    }
}
