/*
 * Provides a list control for option types whose view model filters, adds, updates, deletes and
 * reloads entries. Each change goes through an editor dialog or a confirmation and is then sent
 * through HttpChannel.
 */
namespace GALRETRA.UI.Controls
{
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;

    using GALRETRA.UI.CSS;
    using GALRETRA.UI.Net;
    using GALRETRA.UI.Structs;
    using GALRETRA.UI.Utility;

    public partial class UCOptionType : UserControl
    {
        #region Constructors and Destructors

        public UCOptionType()
        {
            this.InitializeComponent();
            this.DataContext = new UCOptionTypeVM();
        }

        #endregion
    }

    public class UCOptionTypeVM : BaseDataViewModel<EX_OptionType>
    {
        /// <summary>
        /// An item matches when either its code, as text, or its name contains the filter text.
        /// </summary>
        public override Func<EX_OptionType, bool> Predicate => i => i.OptionTypeCode.ToString().Contains(this.Filter) || i.OptionTypeName.Contains(this.Filter);

        #region Public Methods and Operators

        public override void DoAdd(EX_OptionType item)
        {
            // A dialog result of true is the only one treated as confirmation.
            if (true == UCOptionTypeEditor.Show(item, EditorType.Add))
            {
                // A code that is already listed shows a toast and reopens the editor on the same
                // item. This repeats until the code is unique or the user cancels, and only then
                // is the add sent.
                if (this.ItemsSource.Contains(i => i.OptionTypeCode == item.OptionTypeCode))
                {
                    Toast.Show($"[{item.OptionTypeCode}]已存在");
                    this.DoAdd(item);
                    return;
                }
                HttpChannel.AddOPtionType(item);
            }
        }

        public override void DoDelete(EX_OptionType item)
        {
            if (MessageBoxEx.Show($"是否删除[{item.OptionTypeName}]?", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                HttpChannel.DeleteOptionType(item);
            }
        }

        public override void DoUpdate(EX_OptionType item)
        {
            if (true == UCOptionTypeEditor.Show(item, EditorType.Modify))
            {
                HttpChannel.UploadOptionType(item);
            }
        }

        public override void InitProperty()
        {
        }

        public override void Refrush()
        {
            base.Refrush();
            // After the base refresh, option types are requested again over HttpChannel.
            HttpChannel.GetOptionType("DataCoach", true);
        }

        #endregion
    }
}
