/*
 * Backs the dialog that adds or edits one EX_Stock. It fills the choice lists from enums and the
 * cached security types, checks the stock when Save runs and closes the window by setting its
 * DialogResult. Save and Cancel receive the window as their command parameter, so true tells the
 * caller to send the stock on and false drops the edit. The Hong Kong status list is shown only
 * while the stock's Exchange is HK: the constructor sets this first, and the stock's
 * PropertyChanged event keeps it in step afterwards.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using GALRETRA.UI.Framework;

namespace GALRETRA.UI.Controls
{
    public class UCStockListEditorVM : BaseViewModel
    {
        #region 成员

        Visibility _HKStockStatusesVisibility;

        #endregion
        #region 公共属性

        public RelayCommand<Window> CancelCommand { get; set; }

        public List<com.galretra.api.TRXMarket> EX_DestinationList { get; set; }

        public EX_Stock EX_Stock { get; set; }

        public List<Exchange> ExchangeList { get; set; }

        public List<HKStockStatus> HKStockStatuses { get; set; }

        public Visibility HKStockStatusesVisibility
        {
            get { return _HKStockStatusesVisibility; }
            set { Set(() => HKStockStatusesVisibility, ref _HKStockStatusesVisibility, value); }
        }

        public bool IsAdd { get; set; }

        public RelayCommand<Window> SaveCommand { get; set; }

        public List<EX_SecurityType> SecurityTypeList { get; set; }

        public List<SessionRuleType> SessionRuleCodeList { get; set; }

        public List<TradeRuleType> TradingRuleCodeList { get; set; }

        #endregion

        #region 方法


        /// <summary>
        /// Returns the message of the first rule that fails, checking Symbol, FullName, ShortName
        /// and then PreClosePrice, or null when all pass; a PreClosePrice of 0 counts as missing.
        /// </summary>
        string CheckData(EX_Stock item)
        {
            if (item.Symbol.IsEmpty())
            {
                return "[代码]不能为空";
            }
            if (item.FullName.IsEmpty())
            {
                return "[全称]不能为空";
            }
            if (item.ShortName.IsEmpty())
            {
                return "[简称]不能为空";
            }
            if (item.PreClosePrice == 0)
            {
                return "[昨收价]不能为空";
            }

            if (!double.TryParse(item.PreClosePrice.ToString(), out var _))
            {
                return "[昨收价]为无效值";
            }

            return null;
        }

        void DoCancelCommand(Window obj)
        {
            obj.DialogResult = false;
        }

        /// <summary>
        /// Stops at the first validation message and leaves the dialog open. Otherwise it builds
        /// MdSymbol from Symbol and the Exchange enum name, so Symbol 00700 with Exchange HK gives
        /// 00700.HK, stamps UpdateTime and closes the dialog with true.
        /// </summary>
        void DoSaveCommand(Window obj)
        {
            var checkResult = CheckData(EX_Stock);
            if (!checkResult.IsEmpty())
            {
                Toast.Show(checkResult);
                return;
            }
            // UCStockListVM.DoAdd checks for duplicates on MdSymbol after the dialog returns, so
            // it has to be set here first.
            EX_Stock.MdSymbol = $"{EX_Stock.Symbol}.{EX_Stock.Exchange}";
            EX_Stock.UpdateTime = DateTime.Now;
            obj.DialogResult = true;
        }

        void Item_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {

            if (e.PropertyName == nameof(EX_Stock.Exchange))
            {
                HKStockStatusesVisibility = (EX_Stock.Exchange == Exchange.HK) ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        #endregion
        public UCStockListEditorVM(EX_Stock item, EditorType editorType)
        {
            EX_Stock = item;
            ExchangeList = this.Enums<Exchange>().ToList();
            TradingRuleCodeList = this.Enums<TradeRuleType>().ToList();
            SessionRuleCodeList = this.Enums<SessionRuleType>().ToList();
            // Unknown_Destination is left out so it cannot be picked as a destination.
            EX_DestinationList = this.Enums<com.galretra.api.TRXMarket>().Where(i => i != com.galretra.api.TRXMarket.Unknown_Destination).ToList();
            HKStockStatuses = this.Enums<HKStockStatus>().ToList();
            SecurityTypeList = DataCoach.Instance.GetDataList<EX_SecurityType>();
            IsAdd = editorType == EditorType.Add;

            SaveCommand = new RelayCommand<Window>(DoSaveCommand);

            CancelCommand = new RelayCommand<Window>(DoCancelCommand);

            HKStockStatusesVisibility = (item.Exchange == Exchange.HK) ? Visibility.Visible : Visibility.Collapsed;

            item.PropertyChanged += Item_PropertyChanged;

        }
    }
}
