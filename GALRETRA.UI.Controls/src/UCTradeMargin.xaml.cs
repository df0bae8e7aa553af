/*
 * Hosts the margin-security list by binding a new UCTradeMarginVM, which loads, filters, adds,
 * edits and deletes the rows.
 */
using System.Windows;
using System.Windows.Controls;
using GALRETRA.UI.Controls;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Net;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UCTradeMargin.xaml 的交互逻辑
    /// </summary>
    public partial class UCTradeMargin : UserControl
    {
        public UCTradeMargin()
        {
            InitializeComponent();
            this.DataContext = new UCTradeMarginVM();
        }
    }
}
