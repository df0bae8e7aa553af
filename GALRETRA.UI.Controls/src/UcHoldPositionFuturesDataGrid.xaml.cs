/*
 * Code-behind for a futures hold-position grid control; the constructor only loads its XAML layout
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
    /// UcHoldPositionFuturesDataGrid.xaml 的交互逻辑
    /// </summary>
    public partial class UcHoldPositionFuturesDataGrid : UserControl
    {
        public UcHoldPositionFuturesDataGrid()
        {
            InitializeComponent();
        }
    }
}
