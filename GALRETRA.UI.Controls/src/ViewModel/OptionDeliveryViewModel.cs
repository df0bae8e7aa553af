/*
 * Lists option exercise and delivery reports for every option-type product. Refresh and Query both
 * clear the list and send a force-refresh request per option account, so rows are rebuilt from
 * items that arrive afterwards through the base class subscription. Every item is accepted,
 * because IsNewItem always returns true.
 */
using com.cytatix.jalratra.common.netcomm.proto;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System.Windows.Markup;
using AccountType = GALRETRA.UI.Structs.AccountType;

namespace GALRETRA.UI.Controls.ViewModel
{
    /// <summary>
    /// 行权交收
    /// </summary>
    public class OptionDeliveryViewModel : QueryOptionTradeBase<OptionExerciseDeliveryReport>
    {
        public OptionDeliveryViewModel()
        {
        }

        protected override void OnRefresh()
        {
            Clear();

            var list = TradeProxy.Instance.GetProductList(x => x.AccountType == AccountType.Option);

            // With no option products, no request is sent and the list stays empty.
            if (list.IsEmpty()) return;

            foreach (var item in list)
            {
                // One request is sent per account, so the reports for several option accounts end
                // up interleaved in one list.
                HttpChannel.SendForceRefreshRequest(com.galretra.api.impl.TRXForceRefreshQueryType.ForceRefreshOptionExerciseDeliverys, item.Account.AccountID);
            }
        }
         
        protected override void Query()
        {
            Clear();

            var list = TradeProxy.Instance.GetProductList(x => x.AccountType == AccountType.Option);

            if (list.IsEmpty()) return;

            foreach (var item in list)
            {
                HttpChannel.SendForceRefreshRequest(com.galretra.api.impl.TRXForceRefreshQueryType.ForceRefreshOptionExerciseDeliverys, item.Account.AccountID);
            }
        }

        protected override bool IsNewItem(OptionExerciseDeliveryReport item)
        {
            // No duplicate check: every item delivered is inserted.
            return true;
        }
    }
}
