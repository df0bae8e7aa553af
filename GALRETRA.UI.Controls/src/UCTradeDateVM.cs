/*
 * Trading-day list view model. Adding, deleting and updating each go through a dialog or
 * confirmation and, when confirmed, send the record through HttpChannel; none of these methods
 * changes ItemsSource directly.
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
    public class UCTradeDateVM : BaseDataViewModel<EX_TradingDay>
    {
        public override void DoAdd(EX_TradingDay item)
        {
            bool? value = UCTradeDateEditor.Show(item, EditorType.Add);

            if (value.GetValueOrDefault())
            {
                // The duplicate test is by Exchange. If an existing row has the same exchange, the
                // user is warned and the editor reopens on the same item, keeping what was typed,
                // until they pick an unused exchange or cancel.
                if (ItemsSource.Contains(i => i.Exchange == item.Exchange))
                {
                    Toast.Show($"交易所[{item.Exchange}]已存在");
                    DoAdd(item);
                    return;
                }

                HttpChannel.AddExTradingDay(item);
            }
        }

        public override void DoDelete(EX_TradingDay item)
        {
            MessageBoxResult dr = MessageBoxEx.Show($"是否删除[{item.TradingDate:yyyy-MM-dd}]?", MessageBoxButton.YesNo, MessageBoxImage.Asterisk);

            if (dr == MessageBoxResult.Yes)
            {
                HttpChannel.DeleteExTradingDay(item);
            }
        }

        public override void DoUpdate(EX_TradingDay item)
        {
            bool? value = UCTradeDateEditor.Show(item, EditorType.Modify);

            if (value.GetValueOrDefault())
            {
                HttpChannel.UploadExTradingDay(item);
            }
        }

        public override void InitProperty()
        {

        }

        public override void Refrush()
        {
            base.Refrush();

            // nameof(DataCoach) passes the literal string DataCoach.
            HttpChannel.GetExTradingDay(nameof(DataCoach));
        }
    }
}
