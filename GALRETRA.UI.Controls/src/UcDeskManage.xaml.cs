/*
 * Hosts the desk management view and gives it a new UcDeskManageVM as its data context once the
 * XAML loads.
 */
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcDeskManage.xaml 的交互逻辑
    /// </summary>
    public partial class UcDeskManage : UserControl
    {
        public UcDeskManage()
        {
            InitializeComponent();
            DataContext=new UcDeskManageVM();
        }
    }
}
