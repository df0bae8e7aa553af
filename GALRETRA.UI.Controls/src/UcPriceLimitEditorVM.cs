/*
 * View model for the price limit editor dialog. The constructor loads the cached security types
 * from DataCoach and links the edited limit to the type whose code matches its TypeCode, so the
 * selector opens on the current type. Save runs CheckData and closes the window with true only
 * when no error is found; Cancel closes it with false.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    public class UcPriceLimitEditorVM : BaseViewModel
    {
        #region Proterty

        public RelayCommand<Window> CancelCommand { get; }

        private EX_PriceLimit eX_PriceLimit;

        /// <summary>
        /// The initial empty list is replaced in the constructor by the cached list.
        /// </summary>
        public List<EX_SecurityType> ExSecurityTypeList { get; set; } = new List<EX_SecurityType>();

        public EX_PriceLimit EX_PriceLimit
        {
            get { return eX_PriceLimit; }
            set { Set(ref eX_PriceLimit, value); }
        }

        public bool IsAdd { get; set; }

        public RelayCommand<Window> SaveCommand { get; }

        #endregion Proterty

        #region Method

        public UcPriceLimitEditorVM(EX_PriceLimit eX_PriceLimit, EditorType editorType)
        {
            EX_PriceLimit = eX_PriceLimit;

            IsAdd = editorType == EditorType.Add;

            ExSecurityTypeList = DataCoach.Instance.GetDataList<EX_SecurityType>();
            // Linking is skipped when the limit has no type code yet, as for a new entry, or when
            // nothing is cached.
            if (!EX_PriceLimit.TypeCode.IsEmpty() && !ExSecurityTypeList.IsEmpty())
            {
                // The numeric code is compared in string form, so code 3 matches TypeCode "3".
                // With no match the linked type becomes null.
                EX_PriceLimit.EX_SecurityType = ExSecurityTypeList.FirstOrDefault(i => i.SecurityTypeCode.ToString() == EX_PriceLimit.TypeCode);
            }

            this.SaveCommand = new RelayCommand<Window>(this.DoSaveCommand);
            this.CancelCommand = new RelayCommand<Window>(this.DoCancelCommand);
        }

        private string CheckData()
        {
            // Zero counts as unset, so a limit of exactly zero cannot be saved. The high limit is
            // checked first and only the first error is reported.
            if (EX_PriceLimit.HighLimit == 0)
                return "[涨停幅度]不能为空";
            if (EX_PriceLimit.LowLimit == 0)
                return "[跌停幅度]不能为空";
            return null;
        }

        private void DoCancelCommand(Window obj)
        {
            obj.DialogResult = false;
        }

        private void DoSaveCommand(Window obj)
        {
            var r = this.CheckData();
            if (!r.IsEmpty())
            {
                Toast.Show(r);
                return;
            }

            obj.DialogResult = true;
        }
        #endregion Method
    }
}
