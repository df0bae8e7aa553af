/*
 * View model for the exchange-rate editor window. It exposes the caller's item directly as
 * ExchangeRate, so bound fields edit that same object. The market and currency lists leave out
 * their unknown entries. Save and Cancel only set the window's DialogResult, which closes a window
 * opened with ShowDialog and tells the caller which button was used.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using com.galretra.api;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    public class UCExchangeRateEditorVM : BaseViewModel
    {
        public UCExchangeRateEditorVM(EX_ExchangeRate item, EditorType editorType)
        {
            ExchangeRate = item;
            // Modify collapses whatever is bound to DateVisibility. Add, and any other editor
            // type, leaves it visible.
            DateVisibility = editorType == EditorType.Modify ? Visibility.Collapsed : Visibility.Visible;
            // MarketList stays a deferred Where query that runs again each time a binding
            // enumerates it, while CurrencyList is built into a list once here.
            MarketList = LinqExtend.Enums<TRXMarket>(this).Where(i => i != TRXMarket.Unknown_Destination);
            CurrencyList = LinqExtend.Enums<Currency>(this).Where(i => i != Currency.Unknown).ToList();

            SaveCommand = new RelayCommand<Window>(DoSaveCommand);
            CancelCommand = new RelayCommand<Window>(DoCancelCommand);
        }


        public RelayCommand<Window> SaveCommand { get; }
        public RelayCommand<Window> CancelCommand { get; }
        public EX_ExchangeRate ExchangeRate { get; set; }

        #region Data Command

        public IEnumerable<TRXMarket> MarketList { get; set; } = null;
        public IEnumerable<Currency> CurrencyList { get; set; } = null;
        public Visibility DateVisibility { get => dateVisibility; set => Set(ref dateVisibility, value); }

        Visibility dateVisibility;

        #endregion Data Command

        private void DoCancelCommand(Window obj)
        {
            obj.DialogResult = false;
        }

        /// <summary>
        /// No validation is done here, so true is returned for whatever state the bound item is in.
        /// </summary>
        private void DoSaveCommand(Window obj)
        {
            obj.DialogResult = true;
        }
    }
}
