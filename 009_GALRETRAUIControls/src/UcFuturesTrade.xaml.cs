using System.Windows;
using System.Windows.Controls;
using com.galretra.api;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;

namespace GALRETRA.UI.Controls
{
    public partial class UcFuturesTrade : UserControl
    {
        /// <summary>
        /// All trading behaviour lives in the view model.
        /// </summary>
        public UcFuturesTrade()
        {
            InitializeComponent();
            this.DataContext = new UcFuturesTradeViewModel();
        }
    }
}
