/*
 * View model for the ETF security editor. It exposes the item being edited, whether the dialog is
 * in add mode, and filtered destination and status lists. Save validates the item first and keeps
 * the window open with a toast when validation fails. Cancel closes the window with false.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using com.galretra.api;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    class UcETFSecurityEditorVM : BaseViewModel
    {
        EX_ETFSecurity exETFSecurity;
        public RelayCommand<Window> SaveCommand { get; set; }
        public RelayCommand<Window> CancelCommand { get; set; }
        public List<TRXMarket> DestinationList { get; set; } = new List<TRXMarket>();
        public List<ETFStatus> StatusList { get; set; } = new List<ETFStatus>();

        public UcETFSecurityEditorVM(EX_ETFSecurity exETFSecurity, EditorType editorType)
        {
            this.ExETFSecurity = exETFSecurity;
            // IsAdd is true only for EditorType.Add, and raises change notification through Set.
            this.IsAdd = editorType == EditorType.Add;
            DestinationList = LinqExtend.Enums<TRXMarket>(this).Where(i => i != TRXMarket.Unknown_Destination).ToList();
            StatusList = LinqExtend.Enums<ETFStatus>(this).Where(i => i != ETFStatus.Unknow).ToList();

            SaveCommand = new RelayCommand<Window>(win =>
            {
                // CheckData returns null for a valid item, and the window closes with true only
                // when IsEmpty reports the message empty.
                var errorInfo = CheckData(ExETFSecurity);
                if (!errorInfo.IsEmpty())
                {
                    Toast.Show(errorInfo);
                    return;
                }
                win.DialogResult = true;

            });
            CancelCommand = new RelayCommand<Window>(win => win.DialogResult = false);
        }


        private string CheckData(EX_ETFSecurity item)
        {
            // MdFundID is the only field checked, and the first failing rule's message is what the
            // toast shows.
            if (item.MdFundID.IsEmpty()) return "[基金代码]不能为空";

            return null;
        }



        public EX_ETFSecurity ExETFSecurity { get => exETFSecurity; set => Set(ref exETFSecurity, value); }
        public bool IsAdd { get => isAdd; set => Set(ref isAdd, value); }

        bool isAdd;
    }
}
