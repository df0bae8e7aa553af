/*
 * Keeps at most one live market-data subscription for the symbol in MdSymbol and exposes the
 * latest quote and its limit-price flags. Changing MdSymbol first tears down the old subscription
 * and clears state, telling MarketAction null, then subscribes to the new symbol. Incoming updates
 * are filtered by the "Symbol.Market" key, then update the flags and MarketData before
 * MarketAction is called.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs.Units;
using com.dalbevan.galretra.mdapi;
using System;

namespace GALRETRA.UI.Controls
{
    public class MarketDataHelper : BaseViewModel
    {
        private MarketData marketData;
        public MarketData MarketData
        {
            get { return this.marketData; }
            set { Set(() => MarketData, ref marketData, value); }
        }

        private string mdSymbol;
        public string MdSymbol
        {
            get { return this.mdSymbol; }
            set
            {
                // Setting the same value does nothing, so there is no resubscription. UnSubscribe
                // must run before Set because it unsubscribes using the old symbol.
                if (this.mdSymbol != value)
                {
                    UnSubscribe();
                    Set(() => MdSymbol, ref mdSymbol, value);
                    Subscribe();
                }
            }
        }

        /// <summary>
        /// It is called with each accepted update, and with null whenever the subscription is torn
        /// down.
        /// </summary>
        public Action<MarketData> MarketAction { get; set; } 

        private bool isLowerLimitPrice;
        public bool IsLowerLimitPrice
        {
            get { return this.isLowerLimitPrice; }
            set { Set(() => IsLowerLimitPrice, ref isLowerLimitPrice, value); }
        }

        private bool isUpperLimitPrice;
        public bool IsUpperLimitPrice
        {
            get { return this.isUpperLimitPrice; }
            set { Set(() => IsUpperLimitPrice, ref isUpperLimitPrice, value); }
        }

        private void OnMarketChanged(MarketData obj)
        {
            // Updates for other symbols are dropped; for example, Symbol "ABC" with Market "X"
            // forms "ABC.X", which passes only when MdSymbol is exactly that string.
            if (obj.Symbol + "." + obj.Market != this.MdSymbol)
                return;

            this.IsUpperLimitPrice = obj.IsUpperLimitPrice();
            this.IsLowerLimitPrice = obj.IsLowerLimitPrice();
            this.MarketData = obj;
            if (this.MarketAction != null)
                this.MarketAction(obj);
        }

        /// <summary>
        /// 订阅
        /// </summary>
        private void Subscribe()
        {
            // A blank or whitespace symbol subscribes to nothing, so MarketData stays null.
            if (string.IsNullOrWhiteSpace(this.MdSymbol))
                return;

            DataCoach.Instance.SubMarketData(() =>
            {
                return this.MdSymbol;
            }, this.OnMarketChanged);

            HttpChannel.SubStock(this.MdSymbol);
        }

        private void UnSubscribe()
        {
            // The state reset runs even when no symbol is set, so consumers still see a cleared
            // state and a null callback.
            this.IsUpperLimitPrice = false;
            this.IsLowerLimitPrice = false;
            this.MarketData = null;
            if (this.MarketAction != null)
                this.MarketAction(null);

            if (string.IsNullOrWhiteSpace(this.MdSymbol))
                return;

            DataCoach.Instance.UnSubMarketData(this.OnMarketChanged);
            HttpChannel.UnSubStock(this.MdSymbol);
            // Writes the field directly without change notification; the MdSymbol setter then
            // stores the new value through Set.
            this.mdSymbol = string.Empty;
        }

        public void Clear()
        {
            // After this MdSymbol is empty, so assigning the previous symbol again subscribes
            // anew.
            this.UnSubscribe();
        }
    }
}
