/*
 * View model behind the exchange dialog. It edits the caller's EX_Exchange instance in place and
 * offers all currencies except Currency.Unknown, plus every Structs.Exchange value. On save it
 * runs CheckData before setting DialogResult to true, which closes the window. A failed check
 * shows a toast and leaves the dialog open for correction.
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
    public class UCTradeExchangeEditorVM : BaseViewModel
    {
        public UCTradeExchangeEditorVM(EX_Exchange eX_Exchange, EditorType editorType)
        {
            EX_Exchange = eX_Exchange;
            CurrencyList = this.Enums<Currency>().Where(i => i != Currency.Unknown).ToList();
            // The full namespace selects the GALRETRA.UI.Structs Exchange type.
            ExchangeList = this.Enums<GALRETRA.UI.Structs.Exchange>().ToList();
            IsAdd = editorType == EditorType.Add;

            SaveCommand = new RelayCommand<Window>(DoSaveCommand);
            CancelCommand = new RelayCommand<Window>(DoCancelCommand);
        }

        public RelayCommand<Window> CancelCommand { get; }

        /// <summary>
        /// 货币列表
        /// </summary>
        public List<Currency> CurrencyList { get; set; }
        private EX_Exchange eX_Exchange;

        /// <summary>
        /// 交易所
        /// </summary>
        public EX_Exchange EX_Exchange
        {
            get { return eX_Exchange; }
            set { Set(() => EX_Exchange, ref eX_Exchange, value); }
        }
        /// <summary>
        /// 英文名称
        /// </summary>
        public List<GALRETRA.UI.Structs.Exchange> ExchangeList { get; set; }

        /// <summary>
        /// True：是添加，False：是修改
        /// </summary>
        public bool IsAdd { get; set; }
        public RelayCommand<Window> SaveCommand { get; }

        /// <summary>
        /// Returns the first failing rule's message, checking the full name before the short name,
        /// or null when both are filled. For example, a full name with an empty short name yields
        /// the short-name message.
        /// </summary>
        private string CheckData()
        {
            if (EX_Exchange.FullName.IsEmpty())
            {
                return "交易所全称不能为空";
            }

            if (EX_Exchange.ShortName.IsEmpty())
            {
                return "交易所简称不能为空";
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
