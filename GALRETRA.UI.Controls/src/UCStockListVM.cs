/*
 * Lists EX_Stock entries with a text filter and sends adds, edits and deletes to the server
 * through HttpChannel. Each one runs only after the user confirms in the stock editor or in a
 * yes/no box. Refresh asks only for stocks newer than the cached ones.
 */
using Chloe.SQLite;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System.Windows;
using System;
using System.Linq;

namespace GALRETRA.UI.Controls
{
    public class UCStockListVM : BaseDataViewModel<EX_Stock>
    {
        #region 公共属性

        public override Func<EX_Stock, bool> Predicate
        {
            get
            {
                // Matches the filter text against MdSymbol, FullName or ShortName.
                return i => i.MdSymbol.Contains(Filter) || i.FullName.Contains(Filter) || i.ShortName.Contains(Filter);
            }
        }

        #endregion

        #region 公共方法

        public override void DoAdd(EX_Stock item)
        {
            if (UCStockListEditor.Show(item,EditorType.Add).GetValueOrDefault())
            {
                // If the MdSymbol already exists, the message is shown and the editor reopens on
                // the same item so the user can change it; only a code that is not already listed
                // reaches AddExStock.
                if (ItemsSource.Contains(i => i.MdSymbol == item.MdSymbol))
                {
                    Toast.Show($"代码[{item.MdSymbol}]已存在");
                    DoAdd(item);
                    return;
                }
                HttpChannel.AddExStock(item);
            }
        }

        public override void DoDelete(EX_Stock item)
        {
            if (MessageBoxEx.Show($"是否删除[{item.MdSymbol}]?", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
            {

                HttpChannel.DeleteExStock(item);
            }
        }

        public override void DoUpdate(EX_Stock item)
        {
            // The edited item goes to UploadExStock only on a true dialog result; cancelling or
            // closing the window sends nothing.
            if (UCStockListEditor.Show(item, EditorType.Modify).GetValueOrDefault())
            {
                HttpChannel.UploadExStock(item);
            }
        }

        public override void InitProperty()
        {

        }

        public override void Refrush()
        {
            base.Refrush();
            // The largest UpdateTime among the cached stocks is sent so only newer stocks are
            // requested.
            var maxTime = DataCoach.Instance.GetData<EX_Stock>().Max(i => i.UpdateTime);
            HttpChannel.GetExStock(maxTime, "DataCoach");
        }
        #endregion
    }
}
