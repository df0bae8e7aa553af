/*
 * Code-behind for a user control that loads its XAML layout and sets a new UcEodArchiveResultVM as
 * its data context.
 */
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcEodArchiveResult.xaml 的交互逻辑
    /// </summary>
    public partial class UcEodArchiveResult : UserControl
    {
        public UcEodArchiveResult()
        {
            InitializeComponent();
            this.DataContext = new UcEodArchiveResultVM();
        }
    }
}
