/*
 * View model behind the security-type dialog. It holds the item and the market and stock-type
 * choices for its combo boxes. Save checks that a type name is present and shows a toast if not;
 * otherwise it closes the window with DialogResult true. Cancel closes it with false.
 */
using System.Collections.Generic;
using System.Linq;
using com.galretra.api;
using GALRETRA.UI.Controls;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    public class UCTradeVarietyEditorVM
    {
        public UCTradeVarietyEditorVM(EX_SecurityType item,EditorType editorType)
        {
            this.Ex_SecurityType = item;
            this.ExDestinationList = LinqExtend.Enums<TRXMarket>(this).Where(i=>i!= TRXMarket.Unknown_Destination).ToList();
            // Both lists drop their Unknown members, so neither placeholder can be chosen.
            this.StockTypeList = LinqExtend.Enums<StockType>(this).Where(i => i != StockType.UNKNOWN).ToList();
            this.IsAdd = editorType == EditorType.Add;
            this.SaveCommand = new RelayCommand<System.Windows.Window>(DoSaveCommand);
            this.CancelCommand = new RelayCommand<System.Windows.Window>(DoCancelCommand);
        }

        public RelayCommand<System.Windows.Window> CancelCommand { get; }
        public EX_SecurityType Ex_SecurityType { get; set; }
        public List<TRXMarket> ExDestinationList { get; set; }
        public bool IsAdd { get; set; }
        public RelayCommand<System.Windows.Window> SaveCommand { get; }
        public List<StockType> StockTypeList { get; set; }
        private string CheckData()
        {
            // Only the name is required. The code and other fields pass unchecked here.
            if(Ex_SecurityType.SecurityTypeName.IsEmpty()) return "类型名称不能为空";
            return null;
        }

        private void DoCancelCommand(System.Windows.Window obj)
        {
            obj.DialogResult = false;
        }

        private void DoSaveCommand(System.Windows.Window obj)
        {
            var checkResult = CheckData();
            if (!checkResult.IsEmpty())
            {
                Toast.Show(checkResult);
                return;
            }
            // The item is sent as the user left it. Unlike the margin editor, nothing is derived
            // here.
            obj.DialogResult = true;
        }
    }
}
