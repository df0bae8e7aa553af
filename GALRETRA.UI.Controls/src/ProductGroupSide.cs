/*
 * Side for a product group: None, labelled as a dash, Buy or Sell.
 */
using System.ComponentModel;

namespace GALRETRA.UI.Controls
{
    public enum ProductGroupSide
    {
        [Description("-")]
        None,
        [Description("买入")]
        Buy,
        [Description("卖出")]
        Sell
    }
}
