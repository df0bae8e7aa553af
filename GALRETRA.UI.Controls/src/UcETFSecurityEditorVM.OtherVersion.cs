/*
 * Backs the dialog that adds or edits an ETF security. It holds the security being edited, an add
 * flag, and choice lists for stock type, destination market and replace flag. Save and Cancel only
 * set the result of the window passed to them. StockCallBack supplies one page of stocks for a
 * searchable picker, limited to the edited security's exchange and stock security type.
 */
using Prism.Mvvm;
using System.Windows;
using System.Collections.Generic;
using com.galretra.api;
using GALRETRA.UI.Utility;
using System.Linq;
using GALRETRA.UI.Framework;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;

namespace GALRETRA.UI.Controls
{
    class UcETFSecurityEditorVM : BaseViewModel
    {

        EX_ETFSecurity exETFSecuritys;
        public EX_ETFSecurity ExETFSecurity
        {
            get => exETFSecuritys;
            set => Set(() => ExETFSecurity, ref exETFSecuritys, value);
        }
        public List<StockType> StockTypeList { get; set; } = new List<StockType>();
        public List<TRXMarket> DestinationList { get; set; } = new List<TRXMarket>();
        public List<ETFReplaceFlag> ReplaceFlagList { get; set; } = new List<ETFReplaceFlag>();

        bool isAdd;
        public bool IsAdd
        {
            get => isAdd;
            set => Set(() => IsAdd, ref isAdd, value);
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public UcETFSecurityEditorVM(EX_ETFSecurity exETFSecurity, EditorType editorType)
        {
            ExETFSecurity = exETFSecurity;
            IsAdd = editorType == EditorType.Add;
            // Each choice list is every enum value minus the excluded ones. For example, TRX_ALL
            // is not offered as a destination and Null is not offered as a replace flag.
            StockTypeList = GALRETRA.UI.Utility.LinqExtend.Enums<StockType>(this).Where(i => i != StockType.CBBT && i != StockType.ALLA && i != StockType.VoteRight).ToList();
            DestinationList = GALRETRA.UI.Utility.LinqExtend.Enums<TRXMarket>(this).Where(i=>i != TRXMarket.TRX_ALL).ToList();
            ReplaceFlagList = LinqExtend.Enums<ETFReplaceFlag>(this).Where(e => e != ETFReplaceFlag.Null).ToList();
            
            SaveCommand = new RelayCommand<Window>(win =>
            {                    
                // Setting DialogResult closes a window shown with ShowDialog and makes ShowDialog
                // return this value.
                win.DialogResult = true;
            });
            CancelCommand = new RelayCommand<Window>(win =>
            {
                win.DialogResult = false;
            });
            StockCallBack = new CallBackCommand(DoStockCallBack);
        }
        public RelayCommand<Window> SaveCommand { get; set; }
        public RelayCommand<Window> CancelCommand { get; set; }
        public CallBackCommand StockCallBack { get; set; }

        private System.Collections.IList DoStockCallBack(string filter, int pageNum, int pageSize)
        {
            // Keeps stocks whose MdSymbol or PinYin contains the filter, or all stocks when the
            // filter is empty. They are ordered by the filter's position in MdSymbol (IndexOf
            // gives -1 where it does not occur), then by its position in PinYin, then by MdSymbol.
            // The page is counted from 0: pageNum 2 with pageSize 20 skips 40 and takes up to 20.
            var list = DataCoach.Instance.GetData<EX_Stock>().Where(i => (string.IsNullOrEmpty(filter) || i.MdSymbol.Contains(filter) || i.PinYin.Contains(filter)) && i.Exchange == ExETFSecurity.MdExchange && i.SecurityTypeCode != StockType.ALLA && i.SecurityTypeCode == ExETFSecurity.StkSecurityTypeCode).OrderBy(i=>i.MdSymbol.IndexOf(filter)).ThenBy(i=>i.PinYin.IndexOf(filter)).ThenBy(i=>i.MdSymbol).Skip(pageNum * pageSize).Take(pageSize).ToList();
            return list;
        }
    }
}
