/*
 * Code-behind for a user control that builds its XAML and sets a new UcGroupManagementVM as
 * DataContext for its bindings.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using GALRETRA.UI.Net;
using System.Windows;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcGroupManagement.xaml 的交互逻辑
    /// </summary>
    public partial class UcGroupManagement
    {
        private readonly UcGroupManagementVM vm;

        public UcGroupManagement()
        {
            InitializeComponent();

            vm = new UcGroupManagementVM();

            this.DataContext = vm;
        }
    }
}
