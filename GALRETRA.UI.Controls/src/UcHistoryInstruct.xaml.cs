/*
 * Wires the history-instruction control to a UcHistoryInstructVM built around this control's
 * dataGrid.
 */
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using System.Windows.Controls;


namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcHistoryInstruct.xaml 的交互逻辑
    /// </summary>
    public partial class UcHistoryInstruct : UserControl
    {
        public UcHistoryInstruct()
        {
            InitializeComponent();
            this.DataContext = new UcHistoryInstructVM(dataGrid);
        }
    }
}
