/*
 * Hosts the system history risk view and gives it a new UcSystemHistoryRiskVM as its data context.
 */
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcSystemHistoryRisk.xaml 的交互逻辑
    /// </summary>
    public partial class UcSystemHistoryRisk : UserControl
    {
        public UcSystemHistoryRisk()
        {
            InitializeComponent();
            this.DataContext = new UcSystemHistoryRiskVM();
        }
    }
}
