/*
 * View model for the option type editor dialog. It holds the option type being edited and a list
 * of underlying types with the unknown member removed. Save validates through CheckData and closes
 * the window with true only when no error is returned; Cancel closes it with false.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace GALRETRA.UI.Controls
{
    public class UCOptionTypeEditorVM : BaseViewModel
    {
        #region Proterty

        public RelayCommand<Window> CancelCommand { get; }

        public List<UnderlyingType> UnderlyingTypeList { get; set; }
        public bool IsAdd { get; set; }
        private EX_OptionType optionType;

        public EX_OptionType OptionType
        {
            get { return optionType; }
            set { Set(ref optionType, value); }
        }


        public RelayCommand<Window> SaveCommand { get; }

        #endregion Proterty

        #region Method

        public UCOptionTypeEditorVM(EX_OptionType optionType, EditorType editorType)
        {
            this.OptionType = optionType;
            // ToList evaluates the filtered enum values once, so the binding gets a fixed list.
            this.UnderlyingTypeList = LinqExtend.Enums<UnderlyingType>(this).Where(i => i != UnderlyingType.UnknownOptionUnderlyingSecurityType).ToList();
            IsAdd = editorType == EditorType.Add;
            this.SaveCommand = new RelayCommand<Window>(this.DoSaveCommand);
            this.CancelCommand = new RelayCommand<Window>(this.DoCancelCommand);
        }

        /// <summary>
        /// Only the type name is required; a null return means the data passed.
        /// </summary>
        private string CheckData()
        {
            if (this.OptionType.OptionTypeName.IsEmpty())
                return "[类型名称]不能为空";
            return null;
        }

        private void DoCancelCommand(Window obj)
        {
            obj.DialogResult = false;
        }

        /// <summary>
        /// A failed check shows a toast and keeps the dialog open; a pass sets DialogResult to
        /// true, which closes the window.
        /// </summary>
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
