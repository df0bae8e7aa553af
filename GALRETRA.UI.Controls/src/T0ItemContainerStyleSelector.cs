/*
 * Picks the buy or sell container style for T0 list items.
 */
namespace GALRETRA.UI.Controls {
    using Structs;
    using System;
    using System.Windows;
    using System.Windows.Controls;

    public class T0ItemContainerStyleSelector : StyleSelector {
        private int index;

        public Style BuyStyle { get; set; }
        public Style SellStyle { get; set; }

        public override Style SelectStyle(object item, DependencyObject container) {
            // In design mode the first call returns BuyStyle and every later call returns
            // SellStyle, since index only ever rises once.
            if (DesignerHelper.IsInDesignModeStatic) {
                if (this.index == 0) {
                    this.index++;
                    return this.BuyStyle;
                }
                else {
                    return this.SellStyle;
                }
            }

            // Only ListBoxItems showing a T0TradeItem whose side is not BUY get SellStyle; every
            // other case falls through to BuyStyle.
            if (container is ListBoxItem listBoxItem) {
                if (listBoxItem.DataContext is T0TradeItem order) {
                    if (order.Side != com.galretra.api.TRXSide.BUY) {
                        return this.SellStyle;
                    }
                } 
            }

            return this.BuyStyle;
        }
    }
}
