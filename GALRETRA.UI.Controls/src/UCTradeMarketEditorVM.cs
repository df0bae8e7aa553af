/*
 * View model behind the market dialog. It edits the caller's EX_Destination in place and offers
 * currencies other than Currency.Unknown. It checks the full and short names before Save sets
 * DialogResult to true and closes the window; a failed check shows a toast and keeps the dialog
 * open.
 */
using com.galretra.api;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// Unlike the other editor view models it has no base class, so its properties raise no
    /// property-change events.
    /// </summary>
    public class UCTradeMarketEditorVM
    {
        public UCTradeMarketEditorVM(EX_Destination item, EditorType editorType)
        {
            Ex_Destination = item;
            CurrencyList = this.Enums<Currency>().Where(i => i != Currency.Unknown).ToList();
            // TRXMarket.Unknown_Destination is left out of the market choices.
            ExDestinationList = this.Enums<TRXMarket>().Where(i => i != TRXMarket.Unknown_Destination).ToList();
            IsAdd = editorType == EditorType.Add;

            SaveCommand = new RelayCommand<Window>(DoSaveCommand);
            CancelCommand = new RelayCommand<Window>(DoCancelCommand);
        }

        public RelayCommand<Window> CancelCommand { get; }
        /// <summary>
        /// 货币列表
        /// </summary>
        public List<Currency> CurrencyList { get; set; }
        /// <summary>
        /// 目的地
        /// </summary>
        public EX_Destination Ex_Destination { get; set; }
        public List<TRXMarket> ExDestinationList { get; set; }
        /// <summary>
        /// True：是添加，False：是修改
        /// </summary>
        public bool IsAdd { get; set; }
        public RelayCommand<Window> SaveCommand { get; }

        /// <summary>
        /// Returns the first missing name's message, checking the full name before the short name,
        /// or null when both are present.
        /// </summary>
        private string CheckData()
        {
            if (Ex_Destination.FullName.IsEmpty())
            {
                return "市场全称不能为空";
            }

            if (Ex_Destination.ShortName.IsEmpty())
            {
                return "市场简称不能为空";
            }

            return null;
        }

        private void DoCancelCommand(Window obj)
        {
            obj.DialogResult = false;
        }

        private void DoSaveCommand(Window obj)
        {
            string msg = CheckData();

            if (!msg.IsEmpty())
            {
                Toast.Show(msg);

                return;
            }

            // Reached only when CheckData found nothing.
            obj.DialogResult = true;
        }
    }
}
