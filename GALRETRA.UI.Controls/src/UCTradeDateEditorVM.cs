/*
 * View model behind the trading-day dialog. It keeps the caller's EX_TradingDay instance, so edits
 * made through bindings land on the object the caller passed in, and it offers every Exchange enum
 * value as a choice.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace GALRETRA.UI.Controls
{
    public class UCTradeDateEditorVM : BaseViewModel
    {
        public UCTradeDateEditorVM(EX_TradingDay tradingDay, EditorType editorType)
        {
            Ex_TradingDay = tradingDay;
            IsAdd = editorType == EditorType.Add;
            ExchangeList = this.Enums<Exchange>().ToList();
            SaveCommand = new RelayCommand<Window>(DoSaveCommand);
            CancelCommand = new RelayCommand<Window>(DoCancelCommand);
        }

        public RelayCommand<Window> CancelCommand { get; }
        private EX_TradingDay ex_TradingDay;

        /// <summary>
        /// 日期
        /// </summary>
        public EX_TradingDay Ex_TradingDay
        {
            get { return ex_TradingDay; }
            set { Set(() => Ex_TradingDay, ref ex_TradingDay, value); }
        }
        private List<Exchange> exchangeList;

        public List<Exchange> ExchangeList
        {
            get { return exchangeList; }
            set { Set(() => ExchangeList, ref exchangeList, value); }
        }

        public bool IsAdd { get; }
        public RelayCommand<Window> SaveCommand { get; }

        /// <summary>
        /// Cancel sets a false result, which the caller's GetValueOrDefault check treats as no
        /// change.
        /// </summary>
        private void DoCancelCommand(Window obj)
        {
            obj.DialogResult = false;
        }

        /// <summary>
        /// Saves without any field checks. Setting DialogResult on a window shown with ShowDialog
        /// closes it and becomes the value Show returns.
        /// </summary>
        private void DoSaveCommand(Window obj)
        {
            obj.DialogResult = true;
        }
    }
}
