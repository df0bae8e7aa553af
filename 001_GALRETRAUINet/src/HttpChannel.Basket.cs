using com.galretra.api;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GALRETRA.UI.Net
{
    public partial class HttpChannel
    {
        public static Tuple<int, List<long>> BasketOrders(TRXBasketOrder basketOrder)
        {
            // The basket ID is cast down to int because ClientBasketID is an int here, while each
            // leg keeps the full long key from GetKey.
            int clientBasketId = (int)GetKey(null, true);
            basketOrder.ClientBasketID = clientBasketId;
            // Legs are only numbered when present, but the success path below still reads Legs, so
            // a basket without legs throws inside the try and ends up reported as a failure.
            if (basketOrder.Legs != null)
            {
                foreach (var item in basketOrder.Legs)
                {
                    item.ClientOrderID = GetKey(null, true);
                }
            }

            try
            {
                Client.Connection.PlaceBasketOrder(basketOrder);
                // On success the caller gets the basket ID together with the leg IDs in leg order,
                // so replies can be matched to each leg. On any exception it gets null instead of
                // a tuple, and callers must check for that.
                return new Tuple<int, List<long>>(clientBasketId, basketOrder.Legs.Select(i => i.ClientOrderID).ToList());
            }
            catch (Exception e)
            {
                Toast.Show(e.Message);
                AppLog.TradeLogger.Error(e);
                return null;
            }
        }
    }
}
