/*
 * Holds the state of one side (buy or sell) of a T0 order ticket and turns it into limit orders.
 * Choosing a symbol looks up the stock, position and trading rule, may copy the stock to the
 * linked opposite item, and subscribes to its quotes. Quotes fill in an empty Price. Each change
 * to Price, Balance or Position recalculates Available and then Quantity, so the quantity always
 * stays within what can be bought or sold. SendOrder checks the inputs, asks for confirmation if
 * the setting requires it, and can split a large quantity into several orders.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using com.dalbevan.galretra.mdapi;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Chloe;
using System.Windows;
using com.galretra.api;
using com.galretra.api.impl;

namespace GALRETRA.UI.Controls
{
    public class T0TradeItem : NotifyPropertyChanged
    {
        private readonly T0TradeViewModel viewModel;
        private string symbol;
        private EX_Stock stock;
        private TRXSide side;
        private double price;
        private long quantity;
        private long available;
        private EX_TradingRule tradingRule;
        /// <summary>
        /// Price step used by the Default price-change unit; it is 0 when the stock has no trading
        /// rule.
        /// </summary>
        private double tickSize;
        /// <summary>
        /// Round lot; Available and fixed-amount quantities are rounded down to a multiple of it.
        /// </summary>
        private int lotSize = 100;
        /// <summary>
        /// Last price that raised the price-change alert, so the same price does not alert twice.
        /// </summary>
        private double lastTipPrice;
        private TRXBalance balance;
        private TRXPosition position;
        public T0TradeSetting Setting { get; }

        public T0TradeItem(TRXSide side, T0TradeSetting setting, T0TradeViewModel viewModel)
        {
            // The symbol is passed as a function of the current Stock rather than a fixed value,
            // and is null while no stock is set.
            DataCoach.Instance.SubMarketData(() => Stock?.MdSymbol, OnMarketData);

            Side = side;
            Setting = setting;
            this.viewModel = viewModel;
            // Labels for the quantity and available fields ("buy quantity"/"sell quantity", "can
            // buy"/"can sell"); SendOrder also uses QuantityName in its error toast.
            QuantityName = side == TRXSide.BUY ? "买量" : "卖量";
            AvailableName = side == TRXSide.BUY ? "可买" : "可卖";
        }

        /// <summary>
        /// Opposite-side item of the same ticket; used to link or clear its stock, and read in the
        /// price-change alert check.
        /// </summary>
        public T0TradeItem Other { get; set; }

        public string Symbol
        {
            get => symbol;
            set
            {
                Set(ref symbol, value);
                // Setting Symbol also looks up the stock and, by default, links the other item.
                UpdateStockData(value);
            }
        }

        public EX_Stock Stock
        {
            get => stock;
            set => Set(ref stock, value);
        }

        public TRXSide Side
        {
            get => side;
            set => Set(ref side, value);
        }

        public double Price
        {
            get => price;
            set
            {
                Set(ref price, value);
                // Available must be recalculated before Quantity, because CalculateQuantity caps
                // the quantity at Available.
                CalculateAvailable();
                CalculateQuantity();
            }
        }


        public long Quantity
        {
            get => quantity;
            set => Set(ref quantity, value);
        }

        public long Available
        {
            get => available;
            set => Set(ref available, value);
        }

        public string QuantityName { get; set; }
        public string AvailableName { get; set; }

        public TRXBalance Balance
        {
            get => balance;
            set
            {
                // The field is assigned directly, so no change notification is raised; only the
                // derived Available and Quantity update.
                balance = value;
                CalculateAvailable();
                CalculateQuantity();
            }
        } 

        public TRXPosition Position
        {
            get => position;
            set
            {
                position = value;
                CalculateAvailable();
                CalculateQuantity();
            }
        }

        public void SetStock(EX_Stock stock)
        {
            // Sets the field without going through the Symbol setter, and passes isTryLink false,
            // so a linked item does not link back to this one and start a loop.
            Set(() => Symbol, ref symbol, stock?.Symbol);
            UpdateStockData(stock?.Symbol, false);
        }

        public void SendOrder()
        {
            // Inputs are checked in order (stock, price, quantity); the first failure shows a
            // toast and no order is sent.
            if (Stock == null)
            {
                Toast.Show("代码错误");
                return;
            }
            if (Price <= 0)
            {
                Toast.Show("价格错误");
                return;
            }
            if (Quantity <= 0)
            {
                Toast.Show($"{QuantityName}错误");
                return;
            }
            if (Setting.NeedConfirm)
            {
                if (MessageBoxEx.Show($"是否[{Side.GetDescription()}] [{Quantity}] [{Stock?.ShortName}]?", MessageBoxButton.YesNo) != MessageBoxResult.Yes)
                    return;
            }

            // Splitting happens only when it is enabled, the chunk size is positive, and Quantity
            // is above the chunk size.
            if (Setting.AutoSplitOrderQuantity > 0
                && Setting.IsAutoSplitOrder
                && Quantity > Setting.AutoSplitOrderQuantity) //自动拆单
            {
                // Example with a chunk size of 1,000,000 and a quantity of 2,500,000: the loop
                // sends two orders of 1,000,000 each, and 500,000 is left for the final order. A
                // quantity of 2,000,000 gives one order in the loop and a final order of
                // 1,000,000.
                long remainQuantity = Quantity;
                while (remainQuantity > Setting.AutoSplitOrderQuantity)
                {
                    remainQuantity -= Setting.AutoSplitOrderQuantity;
                    HttpChannel.PlaceExtraOrder(new TRXSingleOrderEx
                    {
                        TradeUnit = Balance.TradeUnit,
                        Symbol = Symbol,
                        Market = Stock.Destination.GetValueOrDefault(),
                        Side = Side,
                        Price = Price,
                        PriceType = TRXPriceType.LIMIT,
                        Quantity = Setting.AutoSplitOrderQuantity,
                        StrategyID = "T0Trade"
                    });

                }

                if (remainQuantity > 0)
                {
                    HttpChannel.PlaceExtraOrder(new TRXSingleOrderEx
                    {
                        TradeUnit = Balance.TradeUnit,
                        Symbol = Symbol,
                        Market = Stock.Destination.GetValueOrDefault(),
                        Side = Side,
                        Price = Price,
                        PriceType = TRXPriceType.LIMIT,
                        Quantity = remainQuantity,
                        StrategyID = "T0Trade"
                    });
                }
            }
            else
            {
                HttpChannel.PlaceExtraOrder(new TRXSingleOrderEx
                {
                    TradeUnit = Balance.TradeUnit,
                    Symbol = Symbol,
                    Market = Stock.Destination.GetValueOrDefault(),
                    Side = Side,
                    Price = Price,
                    PriceType = TRXPriceType.LIMIT,
                    Quantity = Quantity,
                    StrategyID = "T0Trade"
                });
            }
        }

        internal void OnKeyUp(KeyEventArgs e)
        {
            // A key that has a hotkey preset with a positive value replaces the quantity; other
            // keys are ignored.
            if (Setting != null
                && Setting.TryGetPosition(e.Key, out var keyValue)
                && keyValue.Value > 0)
            {
                Quantity = keyValue.Value;
            }
        }

        internal void UpdateValue(TextBoxType boxType, int value)
        {
            switch (boxType)
            {
                case TextBoxType.Price:
                    UpdatePrice(value);
                    break;
                case TextBoxType.Quantity:
                    // Each step changes the quantity by 100 shares regardless of lotSize, and the
                    // result is clamped at 0. Example: 300 with value -5 gives -200, so the
                    // quantity becomes 0.
                    var newValue = Quantity + value * 100;
                    Quantity = newValue < 0 ? 0 : newValue;
                    break;
            }
        }

        private void UpdateStockData(string symbol, bool isTryLink = true)
        {
            // An unknown or null symbol gives a null Stock and takes the else branch.
            Stock = DataCoach.Instance.GetData<EX_Stock>().FirstOrDefault(i => i.Symbol == symbol);
            if (Stock != null)
            {
                // The previous stock's price is cleared so that quotes for this stock refill it.
                Price = 0;
                Position = DataCoach.Instance.GetPostion(Stock.Symbol, Balance.TradeUnit, Stock.Destination.GetValueOrDefault());
                CalculateAvailable();
                tradingRule = DataCoach.Instance.GetData<EX_TradingRule>().FirstOrDefault(i => i.TradingRuleCode == Stock?.TradingRuleCode);
                // If there is no trading rule, the price step is 0 and the lot is 100; a rule with
                // a lot of 0 also falls back to 100, because integer division by 0 in
                // CalculateAvailable would throw.
                this.tickSize = tradingRule?.TickSize ?? 0;
                this.lotSize = tradingRule?.LotSize ?? 100;
                if (lotSize == 0)
                {
                    lotSize = 100;
                }
                // Only a user-entered symbol moves focus and pushes the stock to the other item;
                // SetStock skips both steps.
                if (isTryLink)
                {
                    MoveFocusToNextElement();
                    LinkOtherStockDataIfRequired();
                }
                SubscribeToStockData();
            }
            else
            {
                // With no stock, the price and available amount are zeroed; the Price setter also
                // resets Quantity to 0.
                Price = 0;
                Available = 0;
                if (isTryLink)
                {
                    ClearOtherStockDataIfRequired();
                }
            }
        }

        private void MoveFocusToNextElement()
        {
            var request = new TraversalRequest(FocusNavigationDirection.Next);
            (Keyboard.FocusedElement as UIElement)?.MoveFocus(request);
        }

        private void LinkOtherStockDataIfRequired()
        {
            if (Setting.LinkBuySell && Other != null)
            {
                Other.SetStock(Stock);
            }
        }

        private void SubscribeToStockData()
        {
            HttpChannel.SubStock(Stock.MdSymbol);
        }

        private void ClearOtherStockDataIfRequired()
        {
            if (Other != null)
            {
                Other.SetStock(null);
            }
        }

        private void UpdatePrice(int value)
        {
            double increment = 0;
            // The increment depends on the unit: Default uses tick steps, Fen uses 0.01, Jiao uses
            // 0.1 and Yuan uses 1. Example: Jiao with value 3 adds 0.3. Under Default with a tick
            // size of 0, the price does not change.
            switch (Setting.PriceChangUnit)
            {
                case PriceChangUnit.Default:
                    increment = tickSize * value;
                    break;
                case PriceChangUnit.Fen:
                    increment = value / 100d;
                    break;
                case PriceChangUnit.Jiao:
                    increment = value / 10d;
                    break;
                case PriceChangUnit.Yuan:
                    increment = value;
                    break;
            }

            var newValue = Price + increment;
            // The price is clamped at 0; a price of 0 also sets Quantity to 0 and lets the next
            // quote refill the price.
            Price = newValue < 0 ? 0 : newValue;
        }

        private void OnMarketData(MarketData data)
        {
            if (data == null)
                return;

            if (data.LastPrice == 0)
                return;

            // Quotes only fill an empty price, so a price the user has typed or adjusted is not
            // overwritten.
            if (Price != 0)
                return;

            // Alert example: with PreClose 10 and LastPrice 12.5, the move is 25%, which is above
            // the default threshold of 20%, so the alert appears. The sell item skips the alert
            // when it has the same symbol as the other item, so a linked pair alerts only once.
            if (lastTipPrice != data.LastPrice
                && Setting.ShowPriceChange
                && (Side == TRXSide.BUY || Symbol != Other.Symbol)
                && Math.Abs(data.LastPrice - data.PreClose) / data.PreClose * 100 > Setting.PriceChange
                && Setting.PriceChange > 0)
            {
                lastTipPrice = data.LastPrice;
                MessageBoxEx.Show($"{data.Symbol} 现价涨跌幅超过昨收价[{Setting.PriceChange}%]");
            }

            var priceType = Side == TRXSide.BUY ? Setting.DefaultBid : Setting.DefaultAsk;
            // The default bid or ask choice names a property of MarketData, which is read by
            // reflection and converted to double.
            Price = data.GetType().GetProperty(priceType.ToString()).FastGetValue(data).As<double>();

            // Selects the price text after about 100 ms, on a continuation rather than the
            // caller's thread.
            Task.Delay(100).ContinueWith(t => viewModel.SelectPriceText(this));
        }

        private void CalculateQuantity()
        {
            // Without a price, no quantity can be derived, so it is reset.
            if (Price == 0)
            {
                Quantity = 0;
                return;
            }

            // A quantity above Available is capped at it; any other quantity is recomputed
            // from the order-quantity setting below.
            if (Quantity != 0 && Quantity > Available)
            {
                Quantity = Available;
                return;
            }


            var quantity = Setting.FixedBuyQuantity;
            var amount = Setting.FixedBuyAmount;
            var buy = Side == TRXSide.BUY;
            if (buy)
            {
                quantity = Setting.FixedBuyQuantity;
                amount = Setting.FixedBuyAmount;
            }
            else
            {
                quantity = Setting.FixedSellQuantity;
                amount = Setting.FixedSellAmount;
            }

            var orderQuantiySetting = buy ? Setting.OrderBuyQuantiySetting : Setting.OrderSellQuantiySetting;
            switch (orderQuantiySetting)
            {
                case OrderQuantiySetting.FixedQuantity:
                    Quantity = quantity;
                    break;
                case OrderQuantiySetting.FixedAmount:
                    if (Price > 0)
                        Quantity = ((int)(amount / Price) / lotSize) * lotSize;
                    break;
                case OrderQuantiySetting.All:
                    Quantity = Available;
                    break;
            }

            // Whatever the setting produced, the result is capped at Available and kept at or
            // above 0.
            var newValue = Math.Min(Quantity, Available);
            Quantity = newValue < 0 ? 0 : newValue;
        }

        private void CalculateAvailable()
        {
            if (Side == TRXSide.BUY)
            {
                if (Price <= 0)
                    return;
                // Buy capacity is the available balance at the current price, rounded down to
                // whole lots. Example: 10,000 / 12.34 = 810.4, which becomes 810, then 8 lots,
                // then 800. A price of 0 or less leaves Available unchanged.
                Available = (int) (Balance.AvailableBalance / Price) / lotSize * lotSize;
                return;
            }

            if (Side == TRXSide.SELL)
            {
                // Sell capacity is the position's available quantity, or 0 when there is no
                // position.
                Available = Position?.AvailableQty ?? 0;
            }
        }
    }
}
