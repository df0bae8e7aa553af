/*
 * Modal order window for a set of basket legs. It subscribes to market data for each leg's
 * MdSymbol while it is open and unsubscribes those symbols when it closes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcDirectOrder.xaml 的交互逻辑
    /// </summary>
    public partial class UcDirectOrder : WindowBase
    {
        public UcDirectOrder(IEnumerable<BasketLegTemplate> legs)
        {
            InitializeComponent();
            this.DataContext = new UcDirectOrderVM(legs);
            HttpChannel.SubStock(legs.Select(i => i.MdSymbol).ToList());


            // The legs sequence is enumerated again at close, so it must yield the same symbols as
            // when they were subscribed, or some subscriptions stay open.
            this.Closed += (sender, e) => HttpChannel.UnSubStock(legs.Select(i => i.MdSymbol).ToList());
        }


        public static bool? Show(IEnumerable<BasketLegTemplate> legs)
        {
            UcDirectOrder win = new UcDirectOrder(legs);
            win.ShowDialog();
            return win.DialogResult;
        }
    }
}
