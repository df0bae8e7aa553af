/*
 * List view model for options. It filters items by text and opens UCOptionEditor for adds and
 * edits. After the user confirms, it sends the change to the server through HttpChannel, and
 * deletes run only after a yes/no confirmation. Refrush requests the option data again after the
 * base refresh.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System.Linq;
using System.Windows;

namespace GALRETRA.UI.Controls
{
    public class UCOptionVM : BaseDataViewModel<EX_Option>
    {
        /// <summary>
        /// An item matches when the filter text occurs in either its MdSymbol or its
        /// ContractSymbol; string.Contains is case-sensitive.
        /// </summary>
        public override System.Func<EX_Option, bool> Predicate => i => i.MdSymbol.Contains(this.Filter) || i.ContractSymbol.Contains(this.Filter);

        public override void DoAdd(EX_Option item)
        {
            bool? r = UCOptionEditor.Show(item, EditorType.Add);

            if (r == true)
            {
                // Duplicates are judged by MdSymbol against the loaded items only.
                if (this.ItemsSource.Contains(i => i.MdSymbol == item.MdSymbol))
                {
                    Toast.Show("[" + item.MdSymbol + "]" + "已存在");
                    // Reopens the editor with the same item so the user's input is kept. The loop
                    // ends when the user cancels or enters a symbol not in the list.
                    DoAdd(item);
                    return;
                }

                // Only new, non-duplicate options are sent, and the local list is not changed
                // here.
                HttpChannel.AddOPtion(item);
            }
        }

        public override void DoDelete(EX_Option item)
        {
            if (MessageBoxEx.Show("是否删除[" + item.UnderlyingSymbol + "]?", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
            {
                HttpChannel.DeleteOption(item);
            }
        }

        public override void DoUpdate(EX_Option item)
        {
            // Unlike adding, modifying does not check MdSymbol for duplicates.
            bool? r = UCOptionEditor.Show(item, EditorType.Modify);

            if (r == true)
            {
                HttpChannel.UploadOption(item);
            }
        }

        public override void InitProperty()
        {
        }

        public override void Refrush()
        {
            base.Refrush();

            HttpChannel.GetOption("DataCoach", true);
        }
    }
}
