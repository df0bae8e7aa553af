/*
 * View model for the margin-security grid, built on BaseDataViewModel. Refrush requests the list
 * over HttpChannel. OnValueChanged receives it, links each row to its stock, selects the first row
 * and re-enables refresh. Add, modify and delete each open a dialog and send the change over
 * HttpChannel only when the user confirms.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    public class UCTradeMarginVM : BaseDataViewModel<EX_MarginSecurity>
    {
        public override Func<EX_MarginSecurity, bool> Predicate
        {
            // Case-sensitive substring match on either MdSymbol or Symbol. For example, filter
            // "600" keeps both "600000.X" and symbol "600000".
            get { return i => i.MdSymbol.Contains(this.Filter) || i.Symbol.Contains(this.Filter); }
        }

        public override void OnValueChanged(List<EX_MarginSecurity> list)
        {
            foreach (var item in list)
            {
                // Each row gets its stock looked up by its full MdSymbol, such as "600000.X".
                item.EX_Stock = DataCoach.Instance.GetStock(item.MdSymbol);
            }
            ItemsSource = list.ToDispatcherObservableCollection();
            if (!ItemsSource.IsEmpty())
            {
                // The first row is selected whenever the list is non-empty.
                this.SelectedItem = ItemsSource.FirstOrDefault();
            }
            EnabledRefrush = true;
        }

        public override void DoAdd(EX_MarginSecurity item)
        {
            if (UCTradeMarginEditor.Show(item, EditorType.Add) == true)
            {
                // Duplicates are checked after the dialog closes, against the exchange and symbol
                // the user just entered.
                if (ItemsSource.Contains(i => i.Exchange == item.Exchange && i.Symbol == item.Symbol))
                {
                    Toast.Show(string.Format("代码[{0}],交易所[{1}]已存在", item.Symbol, item.Exchange));
                    // Reopens the editor on the same item.
                    DoAdd(item);
                    return;
                }
                HttpChannel.AddExMarginSecurity(item);
            }
        }

        public override void DoDelete(EX_MarginSecurity item)
        {
            if (MessageBoxEx.Show("是否删除[" + item.MdSymbol + "]?", MessageBoxButton.YesNo,
                       MessageBoxImage.Asterisk, MessageBoxResult.None, MessageBoxOptions.None, null,
                       System.Windows.SizeToContent.Manual) == MessageBoxResult.Yes)
            {
                HttpChannel.DeleteExMarginSecurity(item);
            }
        }

        public override void DoUpdate(EX_MarginSecurity item)
        {
            // The edit copy is made through JSON, which leaves out the [JsonIgnore] Exchange, and
            // so do the rows that 刷新 reads; the row's MdSymbol carries it as its suffix.
            item.Exchange = item.MdSymbol.Split('.').Last().ToEnum<Exchange>().GetValueOrDefault();
            if (UCTradeMarginEditor.Show(item, EditorType.Modify) == true)
            {
                HttpChannel.UploadExMarginSecurity(item);
            }
        }

        public override void InitProperty()
        {
        }

        public override void Refrush()
        {
            base.Refrush();
            HttpChannel.GetExMarginSecurity("DataCoach");
        }
    }
}
