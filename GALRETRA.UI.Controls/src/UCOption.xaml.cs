/*
 * Hosts the option list view and gives it a new UCOptionVM as its data context, which supplies the
 * items, filter and the add, edit and delete actions.
 */
using GALRETRA.UI.Structs;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UCOption.xaml 的交互逻辑
    /// </summary>
    public partial class UCOption : UserControl
    {
        public UCOption()
        {
            InitializeComponent();
            this.DataContext = new UCOptionVM();
        }
    }
}
