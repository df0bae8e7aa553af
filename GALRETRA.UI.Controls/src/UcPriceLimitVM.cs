/*
 * List view model for price limits. When new data arrives, OnValueChanged attaches each item's
 * security type from the DataCoach cache, replaces the item source, selects the first item and
 * sets EnabledRefrush. Adds and edits go through UcPriceLimitEditor and are sent with HttpChannel
 * once the user confirms. Deletes require a yes/no answer, and Refrush requests the limits again.
 */
using System.Collections.Generic;
using System.Linq;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    public class UcPriceLimitVM : BaseDataViewModel<EX_PriceLimit>
    {
        /// <summary>
        /// An item matches when its TypeCode contains the filter text.
        /// </summary>
        public override System.Func<EX_PriceLimit, bool> Predicate => i => i.TypeCode.Contains(this.Filter);

        public override void OnValueChanged(List<EX_PriceLimit> list)
        {
            foreach (var item in list)
            {
                // The cached list is fetched for every item. With no cached list, ?. leaves the
                // type null instead of throwing, and an unmatched code also gives null.
                item.EX_SecurityType = DataCoach.Instance.GetDataList<EX_SecurityType>()?.FirstOrDefault(i => i.SecurityTypeCode.ToString() == item.TypeCode);
            }
            
            this.ItemsSource = list.ToDispatcherObservableCollection();

            // The first item is selected only when the list is not empty, so an empty result
            // leaves the selection unchanged.
            if (!this.ItemsSource.IsEmpty())
            {
                this.SelectedItem = this.ItemsSource.FirstOrDefault();
            }
            EnabledRefrush = true;
        }

        public override void DoAdd(EX_PriceLimit item)
        {
            bool? r = UcPriceLimitEditor.Show(item, EditorType.Add);

            if (r == true)
            {
                // Duplicates are judged by TypeCode; on a clash the editor reopens with the same
                // item, keeping the user's input.
                if (this.ItemsSource.Contains(i => i.TypeCode == item.TypeCode))
                {
                    Toast.Show("[" + item.TypeCode + "]" + "已存在");
                    DoAdd(item);
                    return;
                }
                HttpChannel.AddExPriceLimit(item);
            }
        }

        public override void DoDelete(EX_PriceLimit item)
        {
            if (MessageBoxEx.Show("是否删除[" + item.TypeCode + "]?", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Asterisk) == System.Windows.MessageBoxResult.Yes)
            {
                HttpChannel.DeleteExPriceLimit(item);
            }
        }

        public override void DoUpdate(EX_PriceLimit item)
        {
            // Edits skip the duplicate check and are uploaded after the dialog returns true.
            bool? r = UcPriceLimitEditor.Show(item, EditorType.Modify);

            if (r == true)
            {
                HttpChannel.UploadExPriceLimit(item);
            }
        }

        public override void InitProperty()
        {
        }

        public override void Refrush()
        {
            base.Refrush();

            // Asks the server for the price limits after the base refresh.
            HttpChannel.GetExPriceLimit("DataCoach");
        }
    }
}
