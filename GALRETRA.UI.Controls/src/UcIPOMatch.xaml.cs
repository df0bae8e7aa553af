/*
 * Hosts the IPO match-number grid and binds it to a view model created for that grid.
 */
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcIPOMatch.xaml 的交互逻辑
    /// </summary>
    public partial class UcIPOMatch : UserControl
    {
        public UcIPOMatch()
        {
            InitializeComponent();
            this.DataContext = new UcIPOMatchViewModel(datagrid);
        }
    }
}
