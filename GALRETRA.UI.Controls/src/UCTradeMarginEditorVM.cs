/*
 * View model behind the margin-security dialog. It exposes the item and the enum choices for its
 * combo boxes. Save and Cancel end the dialog by setting DialogResult on the window passed as the
 * command parameter. Save first validates the item and shows a toast on failure. On success it
 * rebuilds MdSymbol from Symbol and Exchange before closing.
 */
using System.Collections.Generic;
using System.Linq;
using com.galretra.api;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    internal class UCTradeMarginEditorVM
    {
        public UCTradeMarginEditorVM(EX_MarginSecurity item, EditorType editorType)
        {
            this.IsAdd = editorType == EditorType.Add;
            this.EX_MarginSecurity = item;
            this.ExchangeList = LinqExtend.Enums<Exchange>(this).ToList();
            // Unknown_Destination is filtered out so it can't be picked as a market.
            this.ExDestinationList = LinqExtend.Enums<TRXMarket>(this).Where(i => i != TRXMarket.Unknown_Destination).ToList();
            this.SecurityStatusList = LinqExtend.Enums<com.cytatix.jalratra.common.netcomm.proto.SecurityStatus>(this).ToList();
            this.SaveCommand = new RelayCommand<System.Windows.Window>(DoSaveCommand);
            this.CancelCommand = new RelayCommand<System.Windows.Window>(DoCancelCommand);
        }

        public RelayCommand<System.Windows.Window> CancelCommand { get; }
        public EX_MarginSecurity EX_MarginSecurity { get; set; }
        public List<Exchange> ExchangeList { get; set; }
        public List<TRXMarket> ExDestinationList { get; }
        public bool IsAdd { get; }
        public RelayCommand<System.Windows.Window> SaveCommand { get; }
        public List<com.cytatix.jalratra.common.netcomm.proto.SecurityStatus> SecurityStatusList { get; }

        /// <summary>
        /// Returns the first failing rule's message, or null when the item passes. MdSymbol is
        /// checked before Symbol, so the MdSymbol message wins when both are empty.
        /// </summary>
        private string CheckData()
        {
            if (EX_MarginSecurity.MdSymbol.IsEmpty()) return "期权代码不能为空";
            if (EX_MarginSecurity.Symbol.IsEmpty()) return "代码不能为空";
            return null;
        }

        private void DoCancelCommand(System.Windows.Window obj)
        {
            // Setting DialogResult on a window opened with ShowDialog closes it. Show then returns
            // false.
            obj.DialogResult = false;
        }

        private void DoSaveCommand(System.Windows.Window obj)
        {
            var checkResult = CheckData();
            // On a failed check the dialog stays open so the user can correct the fields.
            if (!checkResult.IsEmpty())
            {
                Toast.Show(checkResult);
                return;
            }
            // MdSymbol is built from the symbol and the exchange, so code "600000" with exchange X
            // becomes "600000.X" on every save.
            EX_MarginSecurity.MdSymbol = string.Format("{0}.{1}", EX_MarginSecurity.Symbol, EX_MarginSecurity.Exchange);
            // Closes the dialog with true, so the caller goes on to send the item.
            obj.DialogResult = true;
        }
    }
}
