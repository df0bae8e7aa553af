/*
 * Hosts the security-type list by binding a new UCTradeVarietyVM, which drives loading, filtering
 * and the add, edit and delete dialogs.
 */
using System.Windows;
using System.Windows.Controls;
using GALRETRA.UI.Controls;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UCTradeVariety.xaml 的交互逻辑
    /// </summary>
    public partial class UCTradeVariety : UserControl
    {
        public UCTradeVariety()
        {
            InitializeComponent();
            this.DataContext = new UCTradeVarietyVM();
        }
    }
}
