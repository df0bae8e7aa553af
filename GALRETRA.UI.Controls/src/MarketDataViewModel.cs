/*
 * Keeps a bindable order book for one symbol, five asks, the last price and five bids, and passes
 * chosen prices on to listeners. Assigning a new MdSymbol runs IsValid, which looks the symbol up
 * as a stock and then as an option. On success it moves the HTTP subscription from lastSubSymbol
 * to the new symbol, copies the lot size onto the rows in Hand mode, re-registers OnMarketData and
 * picks a number format; on failure Clear empties the book. Each OnMarketData call copies prices
 * and sizes into the rows by reflection and computes the change ratio, then sets the limit and
 * stop flags on the UI thread. OnPriceChanged fires on row selection, on price clicks and, while
 * MarketFollowing is true, on every update.
 */
using System;
using System.Linq;
using System.Windows;
using com.dalbevan.galretra.mdapi;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Structs.Units;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    public class MarketDataViewModel : NotifyPropertyChanged
    {
        /// <summary>
        /// Change ratio against the previous close, as computed in OnMarketData: last 10.5 and
        /// previous close 10 give 0.05.
        /// </summary>
        private double? chg;
        private bool hasLastPrice;
        private double highestPrice;
        /// <summary>
        /// Symbol last passed to HttpChannel.SubStock, kept so the next valid symbol can
        /// unsubscribe it first.
        /// </summary>
        private string lastSubSymbol;
        private double lowestPrice;
        private MarketData marketData;
        private bool marketFollowing;
        private MarketUnit marketUnit;
        private string mdSymbol;
        private double preClose;
        private AskBidBindStruct selectedAskBidBindStruct;

        /// <summary>
        /// Row order matters: indices 0 to 4 are asks from level 5 down to level 1, index 5 is the
        /// last price and indices 6 to 10 are bids from level 1 to level 5. The constructor and
        /// HasLastPrice depend on the last-price row sitting at index 5. The third argument is 0
        /// for ask rows, 1 for the last-price row and 2 for bid rows.
        /// </summary>
        private DispatcherObservableCollection<AskBidBindStruct> askBidBindStructCollection =
           new DispatcherObservableCollection<AskBidBindStruct>
           {
               new AskBidBindStruct(AskBidPriceType.AskPrice5, AskBidSizeType.AskSize5, 0),
               new AskBidBindStruct(AskBidPriceType.AskPrice4, AskBidSizeType.AskSize4, 0),
               new AskBidBindStruct(AskBidPriceType.AskPrice3, AskBidSizeType.AskSize3, 0),
               new AskBidBindStruct(AskBidPriceType.AskPrice2, AskBidSizeType.AskSize2, 0),
               new AskBidBindStruct(AskBidPriceType.AskPrice1, AskBidSizeType.AskSize1, 0),

               new AskBidBindStruct(AskBidPriceType.LastPrice, AskBidSizeType.None, 1),

               new AskBidBindStruct(AskBidPriceType.BidPrice1, AskBidSizeType.BidSize1, 2),
               new AskBidBindStruct(AskBidPriceType.BidPrice2, AskBidSizeType.BidSize2, 2),
               new AskBidBindStruct(AskBidPriceType.BidPrice3, AskBidSizeType.BidSize3, 2),
               new AskBidBindStruct(AskBidPriceType.BidPrice4, AskBidSizeType.BidSize4, 2),
               new AskBidBindStruct(AskBidPriceType.BidPrice5, AskBidSizeType.BidSize5, 2)
           };

        /// <summary>
        /// Standard .NET numeric format string with three decimals; SetFormat replaces it once a
        /// symbol is validated.
        /// </summary>
        private string format = "N3";
        private Visibility lowerVisibility = Visibility.Collapsed;
        private Visibility stopVisibility = Visibility.Collapsed;
        private Visibility upperVisibility = Visibility.Collapsed;

        /// <summary>
        /// The subscription takes a delegate rather than the current value, so MdSymbol is read
        /// each time the delegate runs, not fixed here. Selecting index 5 makes the last-price row
        /// the default selection. OnPriceChanged is raised during that assignment, but nothing can
        /// have subscribed yet.
        /// </summary>
        public MarketDataViewModel()
        {
            DataCoach.Instance.SubMarketData(() => MdSymbol, OnMarketData);
            PriceClickCommand = new RelayCommand<double>(DoPriceClickCommand);
            SelectedAskBidBindStruct = AskBidBindStructCollection[5];
            // The row is kept in LastPrice so HasLastPrice can remove and reinsert this same
            // object.
            LastPrice = AskBidBindStructCollection.FirstOrDefault(i => i.AskBidPriceType == AskBidPriceType.LastPrice);
        }

        public event Action<MarketData> OnMarketDataChanged;
        public event Action<double> OnPriceChanged;

        public DispatcherObservableCollection<AskBidBindStruct> AskBidBindStructCollection
        {
            get { return askBidBindStructCollection; }
            set { Set(() => AskBidBindStructCollection, ref askBidBindStructCollection, value); }
        }

        public double? Chg
        {
            get { return chg; }
            set { Set(() => Chg, ref chg, value); }
        }

        public string Format
        {
            get { return format; }
            set { Set(() => Format, ref format, value); }
        }

        public bool HasLastPrice
        {
            get { return hasLastPrice; }
            set
            {
                hasLastPrice = value;
                // Reinserts at index 5 so the row goes back between the asks and the bids. The row
                // is inserted only when absent, and this setter raises no change notification.
                if (value) { if (!AskBidBindStructCollection.Contains(LastPrice)) AskBidBindStructCollection.Insert(5, LastPrice); }
                else AskBidBindStructCollection.Remove(LastPrice);
            }
        }

        public double HighestPrice
        {
            get { return highestPrice; }
            set { Set(() => HighestPrice, ref highestPrice, value); }
        }

        /// <summary>
        /// Set once in the constructor to the row whose price type is LastPrice.
        /// </summary>
        public AskBidBindStruct LastPrice { get; }

        public Visibility LowerVisibility
        {
            get { return lowerVisibility; }
            set { Set(() => LowerVisibility, ref lowerVisibility, value); }
        }

        public double LowestPrice
        {
            get { return lowestPrice; }
            set { Set(() => LowestPrice, ref lowestPrice, value); }
        }

        public MarketData MarketData
        {
            get { return marketData; }
            set { Set(() => MarketData, ref marketData, value); }
        }

        public bool MarketFollowing
        {
            get { return marketFollowing; }
            set { Set(() => MarketFollowing, ref marketFollowing, value); }
        }

        /// <summary>
        /// Read only by IsValid: only in Hand mode is the trading rule's lot size copied onto the
        /// rows. Changing it later has no effect until another valid symbol is set, and the setter
        /// raises no change notification.
        /// </summary>
        public MarketUnit MarketUnit
        {
            get
            {
                return marketUnit;
            }

            set
            {
                marketUnit = value;
            }
        }

        /// <summary>
        /// Work happens only when the value changes. A null, blank or unknown symbol, or an
        /// exception during validation, clears the book. The earlier HTTP subscription then stays
        /// in place, because unsubscribing happens only after a successful lookup.
        /// </summary>
        public string MdSymbol
        {
            get
            {
                return mdSymbol;
            }
            set
            {
                if (mdSymbol != value)
                {
                    mdSymbol = value;

                    if (!IsValid(mdSymbol))
                    {
                        Clear();
                    }
                }
            }
        }

        public double PreClose
        {
            get { return preClose; }
            set { Set(() => PreClose, ref preClose, value); }
        }

        public RelayCommand<double> PriceClickCommand { get; set; }

        /// <summary>
        /// Raises OnPriceChanged with the row's price on every assignment, including when the same
        /// row is assigned again.
        /// </summary>
        public AskBidBindStruct SelectedAskBidBindStruct
        {
            get { return selectedAskBidBindStruct; }
            set
            {
                Set(() => SelectedAskBidBindStruct, ref selectedAskBidBindStruct, value);
                OnPriceChanged?.Invoke(value.Price);
            }
        }

        public Visibility StopVisibility
        {
            get { return stopVisibility; }
            set { Set(() => StopVisibility, ref stopVisibility, value); }
        }

        public Visibility UpperVisibility
        {
            get { return upperVisibility; }
            set { Set(() => UpperVisibility, ref upperVisibility, value); }
        }

        /// <summary>
        /// Zeroes the price and turnover of each row but keeps the rows and their lot sizes. It
        /// also resets the summary values and hides all three flags.
        /// </summary>
        private void Clear()
        {
            MarketData = null;

            foreach (var i in AskBidBindStructCollection)
            {
                i.Price = 0;
                i.Turnover = 0;
            }

            PreClose = 0;
            LowestPrice = 0;
            HighestPrice = 0;
            Chg = 0;
            UpperVisibility = Visibility.Collapsed;
            LowerVisibility = Visibility.Collapsed;
            StopVisibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Forwards a clicked price without changing SelectedAskBidBindStruct, so following mode
        /// keeps tracking the selected row.
        /// </summary>
        private void DoPriceClickCommand(double price)
        {
            OnPriceChanged?.Invoke(price);
        }

        /// <summary>
        /// Tries the stock lookup first and the option lookup only when no stock is found, so only
        /// stocks carry a trading rule. The lookups use the mdSymbol field, which the setter has
        /// just set to this same value.
        /// </summary>
        private bool IsValid(string pSymbol)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(pSymbol))
                {
                    return false;
                }

                EX_Stock stock = null;
                EX_Option option = null;
                TradeRuleType? ruleType = null;

                stock = DataCoach.Instance.GetStock(mdSymbol);

                if (stock == null)
                {
                    option = DataCoach.Instance.GetOption(mdSymbol);
                }
                else
                {
                    ruleType = stock.TradingRuleCode;
                }

                if (stock == null && option == null)
                {
                    return false;
                }

                // 取消原先的订阅股票
                if (!string.IsNullOrWhiteSpace(lastSubSymbol))
                {
                    HttpChannel.UnSubStock(lastSubSymbol);
                }

                // 获取该股票的交易规则
                if (ruleType != null)
                {
                    EX_TradingRule tradingRule = DataCoach.Instance.GetTradingRule(ruleType.Value);

                    if (tradingRule != null)
                    {
                        // Outside Hand mode the rows keep whatever lot size they had before.
                        if (this.MarketUnit == MarketUnit.Hand)
                        {
                            foreach (var i in AskBidBindStructCollection)
                            {
                                i.LotSize = tradingRule.LotSize;
                            }
                        }
                    }
                }

                // Removes the handler before subscribing again, so the same handler is not stacked
                // once per symbol change.
                DataCoach.Instance.UnSubMarketData(OnMarketData);
                DataCoach.Instance.SubMarketData(() => MdSymbol, OnMarketData);

                HttpChannel.SubStock(pSymbol);
                // Recorded only after SubStock, so a symbol that failed validation is never the
                // one unsubscribed next time.
                lastSubSymbol = pSymbol;

                SetFormat(stock, option);

                return true;
            }
            catch (Exception ex)
            {
                // Logs the error and reports the symbol as invalid, which makes the MdSymbol
                // setter clear the book.
                GALRETRA.UI.Utility.AppLog.ShellLogger.Error(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Reflection maps each row to MarketData by name: AskPrice3 in the enum reads the
        /// AskPrice3 property. When no property has that name, the row's value is left unchanged.
        /// The unboxing casts need those properties to be of type double.
        /// </summary>
        private void OnMarketData(MarketData md)
        {
            MarketData = md;

            if (md != null)
            {
                foreach (var i in AskBidBindStructCollection)
                {
                    var propertyName = i.AskBidPriceType.ToString();
                    var fieldInfo = md.GetType().GetProperty(propertyName);
                    if (fieldInfo != null)
                    {
                        var price = (double)fieldInfo.FastGetValue(md);
                        i.Price = price;
                    }

                    propertyName = i.AskBidSizeType.ToString();
                    fieldInfo = md.GetType().GetProperty(propertyName);
                    if (fieldInfo != null)
                    {
                        var size = (double)fieldInfo.FastGetValue(md);
                        i.Turnover = size;
                    }

                    i.PreClose = md.PreClose;
                }

                // The summary's highest and lowest take the upper and lower limit prices from the
                // feed, not traded highs and lows.
                HighestPrice = md.UpperLimitPrice;
                LowestPrice = md.LowerLimitPrice;

                PreClose = md.PreClose;

                // A zero previous close or last price gives a change of 0. This also keeps the
                // division from running with a zero divisor.
                if (PreClose == 0 || md == null || md.LastPrice == 0)
                {
                    Chg = 0;
                }
                else
                {
                    Chg = (md.LastPrice - PreClose) / PreClose;
                }
            }

            // Events and flag changes are marshalled to the UI thread.
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                OnMarketDataChanged?.Invoke(md);

                // All three flags are collapsed first, so a flag from the previous update does not
                // stay visible when its condition no longer holds.
                UpperVisibility = Visibility.Collapsed;
                LowerVisibility = Visibility.Collapsed;
                StopVisibility = Visibility.Collapsed;

                if (md.IsStop())
                {
                    StopVisibility = Visibility.Visible;
                }

                if (md.IsUpperLimitPrice())
                {
                    UpperVisibility = Visibility.Visible;
                }

                if (md.IsLowerLimitPrice())
                {
                    LowerVisibility = Visibility.Visible;
                }

                // In following mode the selected row's fresh price is republished on each update,
                // so a listener tracking for example bid level 1 follows it as it moves.
                if (MarketFollowing)
                {
                    OnPriceChanged?.Invoke(SelectedAskBidBindStruct.Price);
                }
            });
        }

        /// <summary>
        /// Two decimals for the listed stock types, three for other stocks and four for options:
        /// 12.3456 shows as "12.35" under N2 and "12.3456" under N4.
        /// </summary>
        private void SetFormat(EX_Stock stock, EX_Option option)
        {
            if (stock != null)
            {
                if (stock.SecurityTypeCode == StockType.SZ_CS_GEM ||
                    stock.SecurityTypeCode == StockType.SH_CS_A ||
                    stock.SecurityTypeCode == StockType.SZ_CS_A_MAIN ||
                    stock.SecurityTypeCode == StockType.SZ_CS_A_SME ||
                    stock.SecurityTypeCode == StockType.HK_CS
                    )
                {
                    Format = "N2";
                }
                else
                {
                    Format = "N3";
                }
            }
            else if (option != null)
            {
                Format = "N4";
            }
            else
            {
                Format = "N3";
            }
        }
    }
}
