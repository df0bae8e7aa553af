/*
 * Wraps one StrategyInstruction as a bindable row for a two-leg futures move. Assigning Content
 * does four things: it resolves the account's product, takes the first Close leg as the nearby
 * contract and the first Open leg as the far contract, and copies each leg's remaining quantity
 * and side. Setting either contract clears its MarketDataHelper and points it at the new MdSymbol.
 * Both helpers report to the same OnMarketChanged callback, which prices each leg at the quote it
 * would trade against and publishes the far-minus-nearby spread in CDiff. Dispose detaches the
 * callbacks and clears both helpers.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Linq;
using System.Text;

namespace GALRETRA.UI.Controls
{
    public class FutureMoveItem: BaseViewModel
    {
        /// <summary>
        /// Far price minus nearby price; null whenever either leg lacks a usable quote.
        /// </summary>
        private double? cDiff;
        private com.cytatix.jalratra.common.netcomm.proto.StrategyInstruction content;
        private double? farwardPrice;
        private long farwardQty;
        private com.galretra.api.TRXSide farwardSide;
        private EX_Future forword;
        private MarketDataHelper forwordHelper = new MarketDataHelper();
        private EX_Future future;
        /// <summary>
        /// Starts true and is recomputed on each non-null Content by comparing the two legs'
        /// remaining quantities.
        /// </summary>
        private bool isMatch = true;
        private double? nearbyPrice;
        private long nearByQty;
        private com.galretra.api.TRXSide nearbySide;
        private MarketDataHelper nearbyHelper = new MarketDataHelper();
        private ProductListItem product;
        private long quantity;
        private EX_Stock stock;

        public FutureMoveItem(com.cytatix.jalratra.common.netcomm.proto.StrategyInstruction instruction)
        {
            // Content is assigned before the callbacks are wired, so both helpers already hold
            // their symbols when the handler is attached. Both helpers share one handler, so a
            // tick on either leg recomputes the whole spread.
            Content = instruction;
            NearbyHelper.MarketAction = OnMarketChanged;
            FarwordHelper.MarketAction = OnMarketChanged;
        }

        public double? CDiff
        {
            get
            {
                return cDiff;
            }
            set
            {
                Set(() => CDiff, ref cDiff, value);
            }
        }

        public com.cytatix.jalratra.common.netcomm.proto.StrategyInstruction Content
        {
            get
            {
                return content;
            }
            set
            {
                Set(() => Content, ref content, value);
                // A null instruction is stored but leaves Product, both contracts and their
                // quantities as they were.
                if (content != null)
                {
                    Product = TradeProxy.Instance.GetProductListItemByAccountID(content.Account);
                    // Nearby is resolved before far, and each Get*Leg call also fills that leg's
                    // quantity and side as a side effect. Example: a Close leg with 10 left and an
                    // Open leg with 8 left gives IsMatch false.
                    Future = GetNearByLeg(content);
                    Farword = GetFarwardLeg(content);
                    IsMatch = NearByQty == FarwardQty;
                }
            }
        }
        public double? FarwardPrice
        {
            get
            {
                return farwardPrice;
            }
            set
            {
                Set(() => FarwardPrice, ref farwardPrice, value);
            }
        }
        public long FarwardQty
        {
            get
            {
                return farwardQty;
            }
            set
            {
                Set(() => FarwardQty, ref farwardQty, value);
            }
        }
        public com.galretra.api.TRXSide FarwardSide
        {
            get
            {
                return farwardSide;
            }
            set
            {
                Set(() => FarwardSide, ref farwardSide, value);
            }
        }
        public EX_Future Farword
        {
            get
            {
                return forword;
            }
            set
            {
                Set(() => Farword, ref forword, value);
                // Runs on every assignment, so the far helper is cleared and rebound to the new
                // contract's symbol.
                OnForwordChanged();
            }
        }
        public MarketDataHelper FarwordHelper
        {
            get
            {
                return forwordHelper;
            }
            set
            {
                Set(() => FarwordHelper, ref forwordHelper, value);
            }
        }
        public EX_Future Future
        {
            get
            {
                return future;
            }
            set
            {
                Set(() => Future, ref future, value);
                // Same rebinding as Farword, for the nearby helper.
                OnFutureChanged();
            }
        }
        public bool IsMatch
        {
            get
            {
                return isMatch;
            }
            set
            {
                Set(() => IsMatch, ref isMatch, value);
            }
        }
        public MarketDataHelper NearbyHelper
        {
            get
            {
                return nearbyHelper;
            }
            set
            {
                Set(() => NearbyHelper, ref nearbyHelper, value);
            }
        }

        public double? NearbyPrice
        {
            get
            {
                return nearbyPrice;
            }
            set
            {
                Set(() => NearbyPrice, ref nearbyPrice, value);
            }
        }
        public long NearByQty
        {
            get
            {
                return nearByQty;
            }
            set
            {
                Set(() => NearByQty, ref nearByQty, value);
            }
        }
        public com.galretra.api.TRXSide NearbySide
        {
            get
            {
                return nearbySide;
            }
            set
            {
                Set(() => NearbySide, ref nearbySide, value);
            }
        }
        public ProductListItem Product
        {
            get
            {
                return product;
            }
            set
            {
                Set(() => Product, ref product, value);
            }
        }
        public long Quantity
        {
            get
            {
                return quantity;
            }
            set
            {
                Set(() => Quantity, ref quantity, value);
            }
        }
        public EX_Stock Stock
        {
            get
            {
                return stock;
            }
            set
            {
                Set(() => Stock, ref stock, value);
            }
        }

        /// <summary>
        /// Clears both feeds and drops the callbacks so no further quote updates reach this item.
        /// </summary>
        public void Dispose()
        {
            NearbyHelper.Clear();
            FarwordHelper.Clear();
            NearbyHelper.MarketAction = null;
            FarwordHelper.MarketAction = null;
        }

        /// <summary>
        /// The marketData argument is not read; both prices come from the helpers' latest
        /// snapshots, so the result is the same whichever leg triggered the call.
        /// </summary>
        public void OnMarketChanged(com.dalbevan.galretra.mdapi.MarketData marketData)
        {
            if (FarwordHelper?.MarketData==null)
            {
                FarwardPrice = null;
            }
            else
            {
                // A BUY leg is priced at the best ask and a SELL leg at the best bid, the prices
                // it would execute against; any other side yields no price.
                if (FarwardSide == com.galretra.api.TRXSide.BUY)
                {
                    FarwardPrice = FarwordHelper.MarketData.AskPrice1;
                }
                else if (FarwardSide == com.galretra.api.TRXSide.SELL)
                {
                    FarwardPrice = FarwordHelper.MarketData.BidPrice1;
                }
                else
                    FarwardPrice = null;
            }
            if (NearbyHelper?.MarketData == null)
            {
                NearbyPrice = null;
            }
            else
            {
                if (NearbySide == com.galretra.api.TRXSide.BUY)
                {
                    NearbyPrice = NearbyHelper.MarketData.AskPrice1;
                }
                else if (NearbySide == com.galretra.api.TRXSide.SELL)
                {
                    NearbyPrice = NearbyHelper.MarketData.BidPrice1;
                }
                else
                    NearbyPrice = null;
            }
            // Example: a far BUY with AskPrice1 3520 and a nearby SELL with BidPrice1 3500 give
            // CDiff 20; if either price is missing, CDiff becomes null rather than a partial
            // value.
            if (!FarwardPrice.HasValue || !NearbyPrice.HasValue)
            {
                CDiff = null;
                return;
            }
            CDiff = FarwardPrice - NearbyPrice;
        }
        /// <summary>
        /// Refreshes the row from a new instruction; unlike assigning Content directly, a null
        /// argument is ignored and the current instruction is kept.
        /// </summary>
        public void Set(com.cytatix.jalratra.common.netcomm.proto.StrategyInstruction strategyInstruction)
        {
            if (strategyInstruction == null)
                return;
            Content = strategyInstruction;
        }

        private EX_Future GetFarwardLeg(com.cytatix.jalratra.common.netcomm.proto.StrategyInstruction instruction)
        {
            // Only the first Open leg counts; with none, the far contract becomes null while
            // FarwardQty and FarwardSide keep their earlier values.
            var leg = instruction.Legs.FirstOrDefault(x => x.OpenClose == com.cytatix.jalratra.common.netcomm.proto.OpenClose.Open);
            if (leg == null)
                return null;
            // The remaining quantity, not the full one, is what IsMatch compares; the side is
            // converted to the API enum that OnMarketChanged tests.
            FarwardQty = leg.LeavesQty;
            FarwardSide = com.galretra.api.impl.Utils.Convert(leg.Side);
            return DataCoach.Instance.GetFuture(leg.Symbol, com.galretra.api.impl.Utils.Convert(leg.Destination));
        }

        private EX_Future GetNearByLeg(com.cytatix.jalratra.common.netcomm.proto.StrategyInstruction instruction)
        {
            var leg = instruction.Legs.FirstOrDefault(x => x.OpenClose == com.cytatix.jalratra.common.netcomm.proto.OpenClose.Close);
            if (leg == null)
                return null;
            NearByQty = leg.LeavesQty;
            NearbySide = com.galretra.api.impl.Utils.Convert(leg.Side);
            // Quantity keeps the nearby leg's full Qty; the far leg's full Qty is not stored
            // anywhere.
            Quantity = leg.Qty;
            // The contract is looked up by symbol plus the converted destination.
            return DataCoach.Instance.GetFuture(leg.Symbol, com.galretra.api.impl.Utils.Convert(leg.Destination));
        }

        private void OnForwordChanged()
        {
            // Clearing comes first so the old contract's data is dropped, and a null far contract
            // leaves the helper with no symbol.
            FarwordHelper.Clear();
            if (Farword == null)
                return;
            FarwordHelper.MdSymbol = Farword.MdSymbol;
        }

        private void OnFutureChanged()
        {
            NearbyHelper.Clear();
            if (Future == null)
                return;
            NearbyHelper.MdSymbol = Future.MdSymbol;
        }
    }
}
