/*
 * Holds helper logic for a trade view model. It derives the entrust volume from the entrust amount
 * and a reference price, and resolves the tick size from trading rules. It also decides which
 * order rows pass the visibility filters and marks chosen orders throughout a nested selector
 * tree. Normal orders are sent from here and handed to the auto-cancel manager when that setting
 * is on. Volume and tick size are written into the view model's own state, so Stock, PriceType,
 * EntrustPrice and TradingRule must already be current.
 */
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.Controls.ETF;
using GALRETRA.UI.Controls.ETF.Structs;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Structs.APIStructs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GALRETRA.UI.Controls
{
    public abstract partial class BaseTradeVM : BaseViewModel
    {
        #region Logic

        void SetEntrustVolume()
        {
            // With the volume locked in quantity mode, the volume the user entered is kept.
            if (IsLockEntrustVolume && IsQuantity) { return; }
            if (Stock?.SecurityTypeCode == StockType.SH_FUND_EBS || Stock?.SecurityTypeCode == StockType.SZ_FUND_EBS || Stock?.SecurityTypeCode == StockType.SH_FUND_LOF || Stock?.SecurityTypeCode == StockType.SZ_FUND_LOF)
            {
                // For these fund types the amount is divided by a fixed 100, not a price, so an
                // amount of 5000 gives 50 before GetStepValume steps it.
                this.Set(() => EntrustVolume, ref entrustVolume, GetStepValume(EntrustAmount / 100d));
                return;
            }
            switch (this.PriceType)
            {
                case TRXPriceType.NEAR_BEST:
                    return;
                case TRXPriceType.LIMIT:
                    // A zero limit price would mean dividing by zero, so the volume is reset to 0.
                    if (EntrustPrice == 0d) { this.Set(() => EntrustVolume, ref entrustVolume, 0); return; }
                    this.Set(() => EntrustVolume, ref entrustVolume, GetStepValume(EntrustAmount / EntrustPrice));
                    return;
                case TRXPriceType.BEST5_OR_CANCEL:
                default:
                    // A null or default price type leaves the volume unchanged.
                    if (PriceType.GetValueOrDefault() == default(TRXPriceType)) { return; }
                    var _mdata = DataCoach.Instance.GetMarketData(MdSymbol);
                    if (_mdata != null)
                    {
                        var _vol = 0d;
                        // The user config picks the reference price, and any other option leaves
                        // _vol at 0.
                        switch (DataCoach.Instance.GetUserConfig().GetPriceType)
                        {
                            case GetPriceType.UpperLimitPrice:
                                _vol = EntrustAmount / _mdata.UpperLimitPrice;
                                break;
                            case GetPriceType.Market:
                                _vol = _mdata.LastPrice == 0d ? 0d : EntrustAmount / _mdata.LastPrice;
                                break;
                        }
                        this.Set(() => EntrustVolume, ref entrustVolume, GetStepValume(_vol));
                        return;
                    }
                    else
                    {
                        // Without market data for the symbol, the volume falls back to 0.
                        this.Set(() => EntrustVolume, ref entrustVolume, 0);
                        return;
                    }
            }
        }

        /// <summary>
        /// 修改针对报单选择器的链式选择效果
        /// </summary>
        void SetSels(List<long> ids, Selectable<OrderInfo> selectable)
        {
            // Recurses depth-first, so matches at any depth are marked. It only sets IsSelected to
            // true and never clears a selection.
            foreach (var i in selectable.Children)
            {
                if (ids.Contains(i.TRXOrderReport.OrderID)) { i.IsSelected = true; }
                if (!i.Children.IsEmpty()) { SetSels(ids, i); }
            }
        }

        void SetTickSize()
        {
            if (TradingRule == null) { return; }
            // Only the Shanghai A market uses price-banded tick rules; other markets take the
            // rule's single tick size.
            if (MarketTypeArray.Contains(TRXMarket.SH_A))
            {
                foreach (var i in TradingRule.TickRules)
                {
                    // Every band is checked, so with overlapping bands the last match wins; with
                    // no match TickSize keeps its earlier value.
                    if (i.From <= EntrustPrice && i.To >= EntrustPrice) TickSize = i.TickSize;
                }
                // If the tick size is still 0, it falls back to the band with the lowest From.
                if (TickSize == 0d && !TradingRule.TickRules.IsEmpty())
                {
                    var _from = TradingRule.TickRules.Min(i => i.From);
                    TickSize = TradingRule.TickRules.FirstOrDefault(i => i.From == _from).TickSize;
                }
            }
            else
            {
                TickSize = TradingRule.TickSize;
            }
        }

        bool IsAlgoOrderVisible(OrderInfo i)
        {
            if (!i.TRXOrderReport.IsParentOrder) return false;
            // A parent order shows only for the selected fund's trade unit, or on tab index 1, and
            // must then pass the algo filter.
            if (i.TRXOrderReport.TradeUnit == SelectedTraSecFund?.TRXBalance.TradeUnit || this.MultTabIndex == 1)
            {
                return CheckOrderFilter(i.TRXOrderReport, TradeType.Algo);
            }
            return false;
        }

        bool IsNormalOrderVisible(OrderInfo i)
        {
            if (i.TRXOrderReport.IsParentOrder) return false;
            if (i.TRXOrderReport.TradeUnit == SelectedTraSecFund?.TRXBalance.TradeUnit || this.MultTabIndex == 1)
            {
                return CheckOrderFilter(i.TRXOrderReport, TradeType.Normal);
            }
            return false;
        }

        bool IsCurrentShareHolder(CsrShareHolder i)
        {
            // With no stock selected, the destination is compared against null.
            return i.AccountID == Product.Item2.AccountID && i.Destination == Stock?.Destination;
        }
        #endregion
        internal static void SendNormalOrder(TRXSingleOrderEx _insertInfo)
        {
            // Resets the caller's client order ID to 0 in place before sending.
            _insertInfo.ClientOrderID = 0;
            HttpChannel.NormalOrders(_insertInfo);
            if (AutoCancelManager.Instance.AutoCancelConfig.IsAutoCancel)
            {
                AutoCancelManager.Instance.AddOrder(_insertInfo, 0, false, 0L);
            }
        }
    }
}
