/*
 * Code-behind for the futures today-deal grid control; its constructor only loads the XAML layout
 * through InitializeComponent and sets no data context.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

using com.dalbevan.galretra.mdapi;
using com.galretra.api;
using GALRETRA.UI.Framework;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcTodayDealFuturesDataGrid.xaml 的交互逻辑
    /// </summary>
    public partial class UcTodayDealFuturesDataGrid : UserControl
    {
        public UcTodayDealFuturesDataGrid()
        {
            InitializeComponent();
        }
    }
}
