/*
 * Code-behind for a futures history position control. Its view model receives the
 * future_history_position element, so InitializeComponent must run first to create that element.
 */
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Newtonsoft.Json.Linq;
using System.Dynamic;
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcFutureHistoryPosition.xaml 的交互逻辑
    /// </summary>
    public partial class UcFutureHistoryPosition : UserControl
    {
        public UcFutureHistoryPosition()
        {
            InitializeComponent();
            this.DataContext = new UcFutureHistoryPositionViewModel(future_history_position);
        }
    }
}
