/*
 * View model behind the option editor dialog. The constructor binds the option being edited and
 * fills the choice lists for each enum-backed field, leaving out each enum's unknown member. Save
 * and Cancel commands receive the dialog window and close it by setting its DialogResult. Save
 * runs CheckData first and leaves the dialog open while a check fails, so Show only returns true
 * for data that passed.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using com.galretra.api;

namespace GALRETRA.UI.Controls
{
    public class UCOptionEditorVM : BaseViewModel
    {
        #region Proterty
        public RelayCommand<Window> CancelCommand { get; }

        public bool IsAdd { get; set; }

        /// <summary>
        /// Backing field for Option; the setter goes through Set so bound fields see a replaced
        /// instance.
        /// </summary>
        private EX_Option option;

        public EX_Option Option
        {
            get { return option; }
            set { Set(ref option, value); }
        }

        public RelayCommand<Window> SaveCommand { get; }

        public IEnumerable<UnderlyingType> UnderlyingTypes { get; set; }

        public IEnumerable<Exchange> Exchanges { get; set; }

        public IEnumerable<TRXMarket> Markets { get; set; }

        public IEnumerable<CallOrPut> CallOrPuts { get; set; }

        public IEnumerable<OptionType> OptionTypes { get; set; }

        /// <summary>
        /// The two choices for a yes/no price-limit field, bound as a list so it can feed a
        /// selector like the other fields.
        /// </summary>
        public IEnumerable<bool> PriceLimitTypes { get; set; }

        #endregion

        #region Method
        public UCOptionEditorVM(EX_Option option,EditorType editorType)
        {
            this.Option = option;
            this.UnderlyingTypes = LinqExtend.Enums<UnderlyingType>(this).Where(i => i != UnderlyingType.UnknownOptionUnderlyingSecurityType);
            this.Exchanges = LinqExtend.Enums<Exchange>(this);
            this.Markets = LinqExtend.Enums<TRXMarket>(this).Where(i => i != TRXMarket.Unknown_Destination);
            this.OptionTypes = LinqExtend.Enums<OptionType>(this).Where(i => i != OptionType.UNKNOWN);
            this.CallOrPuts = LinqExtend.Enums<CallOrPut>(this).Where(i => i != CallOrPut.UNKNOWN);
            this.PriceLimitTypes = new List<bool>{false, true };
            // Views can use this flag to treat some fields differently when adding and when
            // modifying.
            IsAdd = editorType == EditorType.Add;
            this.SaveCommand = new RelayCommand<Window>(this.DoSaveCommand);
            this.CancelCommand = new RelayCommand<Window>(this.DoCancelCommand);
        }

        /// <summary>
        /// Returns the first error message, or null when the data is acceptable; at present only an
        /// empty contract code fails.
        /// </summary>
        private string CheckData()
        {
            if (this.Option.MdSymbol.IsEmpty())
                return "[合约代码]不能为空";
            return null;
        }

        private void DoCancelCommand(Window obj)
        {
            // Setting DialogResult on a window opened with ShowDialog closes it, and the caller
            // then sees false.
            obj.DialogResult = false;
        }

        private void DoSaveCommand(Window obj)
        {
            var r = this.CheckData();
            // On failure the message is shown as a toast and the window stays open, so the user
            // can correct the input without losing it.
            if (!r.IsEmpty())
            {
                Toast.Show(r);
                return;
            }

            obj.DialogResult = true;
        }
        #endregion
    }
}
