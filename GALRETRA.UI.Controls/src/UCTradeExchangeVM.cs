/*
 * Exchange list view model. Add, delete and update each go through a dialog or confirmation and,
 * when confirmed, send the record through HttpChannel without touching ItemsSource directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

using static GALRETRA.UI.CSS.BaseViewModel;
using System.Windows.Controls;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Net;
using GALRETRA.UI.Framework;
using System.Windows;
using GALRETRA.UI.Utility;
using Chloe;

namespace GALRETRA.UI.Controls
{
    public class UCTradeExchangeVM : BaseDataViewModel<EX_Exchange>
    {
        public override void InitProperty()
        {

        }

        public override void DoAdd(EX_Exchange item)
        {
            bool? value = UCTradeExchangeEditor.Show(item, EditorType.Add);

            if (value.GetValueOrDefault())
            {
                // Rows are compared by their Exchange field. On a clash the user is warned and the
                // editor reopens recursively on the same item, so the typed values stay, until an
                // unused exchange is chosen or the dialog is cancelled.
                if (ItemsSource.Contains(i => i.Exchange == item.Exchange))
                {
                    Toast.Show($"[{item.Exchange}]已存在");

                    DoAdd(item);
                }
                else
                {
                    HttpChannel.AddExchange(item);
                }
            }
        }

        public override void DoDelete(EX_Exchange item)
        {
            // The confirmation names the exchange by its ShortName.
            MessageBoxResult dr = MessageBoxEx.Show($"是否删除[{item.ShortName}]?", MessageBoxButton.YesNo, MessageBoxImage.Asterisk);

            if (dr == MessageBoxResult.Yes)
            {
                HttpChannel.DeleteExchange(item);
            }
        }

        public override void DoUpdate(EX_Exchange item)
        {
            bool? value = UCTradeExchangeEditor.Show(item, EditorType.Modify);

            if (value.GetValueOrDefault())
            {
                HttpChannel.UploadExchange(item);
            }
        }

        public override void Refrush()
        {
            base.Refrush();

            // nameof(DataCoach) passes the literal string DataCoach.
            HttpChannel.GetExchange(nameof(DataCoach));
        }
    }
}
