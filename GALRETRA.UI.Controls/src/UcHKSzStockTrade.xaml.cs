/*
 * Code-behind for the Shenzhen–Hong Kong stock order panel. It creates the UcHKSzStockTradeVM view
 * model and manages keyboard focus around it. Checking Buy moves focus to the symbol box or the
 * price box. Enter places an order when the user config allows it and the view model's check
 * passes. Focusing the price box selects part of its text. After the view model reports a sent
 * order, focus returns to the symbol or price box after a short delay.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using APIStructs = GALRETRA.UI.Structs.APIStructs;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcHKSzStockTrade.xaml 的交互逻辑
    /// </summary>
    public partial class UcHKSzStockTrade : UserControl
    {
        /// <summary>
        /// Fetched once when the control is created. It supplies the EnterOrder, PriceFocusing and
        /// IsClearOrderParams settings read below.
        /// </summary>
        private readonly APIStructs.UserConfig userConfig = GALRETRA.UI.Framework.DataCoach.Instance.GetUserConfig();
        public UcHKSzStockTrade()
        {
            // The view model is assigned, and OrderSended subscribed, before InitializeComponent,
            // so bindings created from XAML resolve against it from the start.
            this.DataContext = VM = new Controls.UcHKSzStockTradeVM();
            VM.OrderSended += VM_OrderSended;
            this.InitializeComponent();
        }
        public UcHKSzStockTradeVM VM { get; }

        /// <summary>
        /// 买入选中,触发光标切换
        /// </summary>
        private void Buy_RadioButton_Checked(object sender, RoutedEventArgs e)
        {
            // Checked can fire while the XAML is still being applied; the IsLoaded guard skips
            // focus changes until the control is shown.
            if (this.IsLoaded)
            {
                // With no symbol chosen, focus goes to the symbol box so one is picked first.
                if(Symbol.SelectedItem==null)
                {
                    (sender as UIElement)?.Focus();
                    Symbol.Focus();
                    return;
                }
                // Focus() on an already focused element does nothing, so focus is moved away
                // first; the next Focus() then raises GotFocus again and reapplies the selection.
                if (ucEntrustPriceBuy.IsFocused)
                {
                    TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
                    ucEntrustPriceBuy.MoveFocus(tRequest);
                }
                ucEntrustPriceBuy.Focus();
            }
        }

        private void TabItem_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // The && chain stops early, so CheckOrder runs only for Enter with EnterOrder enabled,
            // and the order command runs only if it returns true.
            if (e.Key == Key.Return&& userConfig.EnterOrder && VM.CheckOrder(false, false))
            {
                VM.DoOrderCommand.Execute(null);
            }
        }

        private void UcEntrustPriceBuy_GotFocus(object sender, RoutedEventArgs e)
        {
            if (!this.ucEntrustPriceBuy.Text.IsEmpty())
            {
                if (ucEntrustPriceBuy.Text.Contains("."))
                {
                    int i = ucEntrustPriceBuy.Text.IndexOf(".");
                    // For "12.345", i = 2. PointBehind starts the selection at index 3, the first
                    // decimal digit. PointFront selects the single digit at index 1, just before
                    // the point. Other settings leave the selection unchanged.
                    switch (userConfig.PriceFocusing)
                    {
                        case PriceFocusing.PointBehind:
                            ucEntrustPriceBuy.Select(i + 1, ucEntrustPriceBuy.Text.Length - (i));
                            break;
                        case PriceFocusing.PointFront:
                            ucEntrustPriceBuy.Select(i - 1, 1);
                            break;
                    }
                }
                else
                {
                    // A price without a decimal point is selected whole, so typing replaces it.
                    this.ucEntrustPriceBuy.SelectAll();
                }
            }
        }

        private void VM_OrderSended()
        {
            // The 500 ms wait runs on a pool thread, so the UI is not blocked. The focus change is
            // then marshalled back to the UI thread.
            Task.Run(new Action(() =>
            {
                try
                {
                    System.Threading.Thread.Sleep(500);
                    DispatcherHelper.CheckBeginInvokeOnUI(() =>
                    {
                        // When order parameters are cleared after sending, the next entry starts
                        // from the symbol; otherwise it starts from the price.
                        if (userConfig.IsClearOrderParams)
                        {
                            Symbol.Focus();
                        }
                        else
                            ucEntrustPriceBuy.Focus();
                    });
                }
                catch (Exception ex)
                {
                    AppLog.ShellLogger.Error(ex);
                }
            }));

        }
    }
}
