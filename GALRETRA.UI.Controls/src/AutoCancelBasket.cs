/*
 * Tracks the legs of one order for automatic cancelling. Each leg is stored as an AutoCancelObject
 * in a concurrent map keyed by its client order ID. The single-order constructor leaves
 * BasketOrder null and adds exactly one entry.
 */
using GALRETRA.UI.Controls;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace GALRETRA.UI.Controls
{
    public class AutoCancelBasket
    {
        public com.galretra.api.TRXBasketOrder BasketOrder { get; }
        public ConcurrentDictionary<long, AutoCancelObject> LegMap { get; } = new ConcurrentDictionary<long, AutoCancelObject>();

        public AutoCancelBasket(com.galretra.api.TRXBasketOrder basketOrder)
        {
            BasketOrder = basketOrder;
            // This replaces the map built by the property initializer. ToDictionary throws if two
            // legs share a ClientOrderID. Every leg gets the basket's TradeUnit.
            LegMap = new ConcurrentDictionary<long, AutoCancelObject>(basketOrder.Legs.ToDictionary(i => i.ClientOrderID, i => new AutoCancelObject(i, basketOrder.TradeUnit)));
        }

        public AutoCancelBasket(com.galretra.api.TRXSingleOrder singleOrder)
        {
            // TryAdd cannot fail here because the map is still empty.
            LegMap.TryAdd(singleOrder.ClientOrderID, new AutoCancelObject(singleOrder));
        }
    }
}
