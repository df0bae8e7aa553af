/*
 * Market list view model for EX_Destination records. Add, delete and update go through a dialog or
 * confirmation and, when confirmed, send the record through HttpChannel without changing
 * ItemsSource directly.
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
    public class UCTradeMarketVM : BaseDataViewModel<EX_Destination>
    {
        public override void DoAdd(EX_Destination item)
        {
            bool? value = UCTradeMarketEditor.Show(item, EditorType.Add);

            if (value.GetValueOrDefault())
            {
                // Duplicates are matched on Destination. On a clash the user is warned and the
                // editor reopens recursively on the same item, keeping its values, until an unused
                // destination is chosen or the dialog is cancelled.
                if (ItemsSource.Contains(i => i.Destination == item.Destination))
                {
                    Toast.Show($"[{item.Destination}]已存在");

                    DoAdd(item);
                }
                else
                {
                    HttpChannel.AddExDestination(item);
                }
            }
        }

        public override void DoDelete(EX_Destination item)
        {
            // The confirmation names the record by its ShortName.
            MessageBoxResult dr = MessageBoxEx.Show($"是否删除[{item.ShortName}]?", MessageBoxButton.YesNo, MessageBoxImage.Asterisk);

            if (dr == MessageBoxResult.Yes)
            {
                HttpChannel.DeleteExDestination(item);
            }
        }

        public override void DoUpdate(EX_Destination item)
        {
            bool? value = UCTradeMarketEditor.Show(item, EditorType.Modify);

            if (value.GetValueOrDefault())
            {
                HttpChannel.UploadExDestination(item);
            }
        }

        public override void InitProperty()
        {

        }

        public override void Refrush()
        {
            base.Refrush();

            // nameof(DataCoach) passes the literal string DataCoach.
            HttpChannel.GetExDestination(nameof(DataCoach));
        }
    }
}
