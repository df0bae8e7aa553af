/*
 * List view model for exchange rates. Add and update first open the editor dialog, and delete
 * first asks for a yes/no confirmation. The change is sent through HttpChannel only when the user
 * confirms. Refrush runs the base refresh and then requests the rates again.
 */
using System.Collections.Generic;
using System.Windows;
using com.galretra.api;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    public class UCExchangeRateVM : BaseDataViewModel<EX_ExchangeRate>
    {
        /// <summary>
        /// A row matches when Filter is a substring of the destination or currency enum name;
        /// string.Contains compares ordinally and is case-sensitive.
        /// </summary>
        public override System.Func<EX_ExchangeRate, bool> Predicate => i => i.Destination.ToString().Contains(Filter) || i.Currency.ToString().Contains(Filter);

        public override void DoAdd(EX_ExchangeRate item)
        {
            // The editor edits item in place. A null DialogResult counts as false, so closing the
            // window without Save sends nothing.
            if (UCExchangeRateEditor.Show(item, EditorType.Add).GetValueOrDefault())
            {
                HttpChannel.AddExchangeRate(item);
            }
        }

        public override void DoDelete(EX_ExchangeRate item)
        {
            // The prompt names the row by destination, currency and trading day, with the day
            // formatted as year-month-day.
            if (MessageBoxEx.Show($"是否删除[{item.Destination},{item.Currency},{item.TradingDay:yyyy-MM-dd}]?", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
            {
                HttpChannel.DeleteExchangeRate(item);
            }
        }

        public override void DoUpdate(EX_ExchangeRate item)
        {
            if (UCExchangeRateEditor.Show(item, EditorType.Modify).GetValueOrDefault())
            {
                HttpChannel.UpdateExchangeRate(item);
            }
        }

        public override void InitProperty()
        {
            
        }

        public override void Refrush()
        {
            base.Refrush();
            HttpChannel.GetExExchangeRate("DataCoach");
        }
    }
}
