/*
 * Code-behind for a securities trade panel. It builds the view model as DataContext and reads the
 * user config once. It then steers keyboard focus: on picking buy, on Enter (which may place the
 * order), by selecting part of the price on focus, and after an order is sent.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Prism.Mvvm;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;
using APIStructs = GALRETRA.UI.Structs.APIStructs;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// 证券交易界面
    /// </summary>
    public partial class UcComSecurityTrade
    {
        /// <summary>
        /// This is fetched once when the control is built and is read by every handler below.
        /// </summary>
        readonly APIStructs.UserConfig userConfig = DataCoach.Instance.GetUserConfig();

        public UcComSecurityTrade()
        {
            // The view model is set before InitializeComponent, so the XAML bindings resolve
            // against it.
            DataContext = VM = new UcComSecurityTradeVM();
            VM.OrderSended += VM_OrderSended;
            InitializeComponent();
        }

        public UcComSecurityTradeVM VM { get; }

        /// <summary>
        /// This does nothing until the control has loaded. If the price box already has focus,
        /// focus is first moved on, so the following Focus call takes it back and its GotFocus
        /// selection runs again.
        /// </summary>
        private void Buy_RadioButton_Checked(object sender, RoutedEventArgs e)
        {
            if (IsLoaded)
            {
                if (Symbol.SelectedItem != null)
                {
                    (sender as UIElement)?.Focus();
                    Symbol.Focus(false);
                }
                else
                {
                    if (ucEntrustPriceBuy.IsFocused)
                    {
                        var request = new TraversalRequest(FocusNavigationDirection.Next);
                        ucEntrustPriceBuy.MoveFocus(request);
                    }
                    ucEntrustPriceBuy.Focus();
                }
            }
        }

        private void TabItem_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Enter places the order only if the config enables it and CheckOrder(false, false)
            // passes.
            if (e.Key == Key.Enter && userConfig.EnterOrder && VM.CheckOrder(false, false))
            {
                VM.DoOrderCommand.Execute(null);
            }
        }

        /// <summary>
        /// An empty price gets no selection, and a price without a point is fully selected. For
        /// example, with "12.34" the point is at index 2, so PointFront selects the "2" at index 1.
        /// </summary>
        private void UcEntrustPriceBuy_GotFocus(object sender, RoutedEventArgs e)
        {
            if (!ucEntrustPriceBuy.Text.IsEmpty())
            {
                if (ucEntrustPriceBuy.Text.Contains("."))
                {
                    var index = ucEntrustPriceBuy.Text.IndexOf(".");
                    switch (userConfig.PriceFocusing)
                    {
                        case PriceFocusing.PointBehind:
                            ucEntrustPriceBuy.Select(index + 1, ucEntrustPriceBuy.Text.Length - index);
                            break;
                        case PriceFocusing.PointFront:
                            // With PointFront, the digit just before the decimal point is selected;
                            // PointBehind selects every digit after it.
                            ucEntrustPriceBuy.Select(index - 1, 1);
                            break;
                    }
                }
                else
                {
                    ucEntrustPriceBuy.SelectAll();
                }
            }
        }

        /// <summary>
        /// The wait of 500 ms runs off the UI thread, and the focus change is marshalled back onto
        /// it. Focus goes to Symbol when the config clears order fields, otherwise to the price
        /// box. Errors are logged, not rethrown.
        /// </summary>
        private void VM_OrderSended()
        {
            System.Threading.Tasks.Task.Run(() =>
              {
                try
                {
                    System.Threading.Thread.Sleep(500);
                    DispatcherHelper.CheckBeginInvokeOnUI(() =>
                    {
                        if (userConfig.IsClearOrderParams)
                        {
                            Symbol.Focus();
                        }
                        else
                        {
                            ucEntrustPriceBuy.Focus();
                        }
                    });
                }
                catch (Exception e)
                {
                    AppLog.ShellLogger.Error(e);
                }
              });
        }
    }
}
