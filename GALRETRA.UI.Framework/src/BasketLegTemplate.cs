/*
 * One leg of a basket template: the order settings for a single stock, stored as a table row,
 * while the members marked NotMapped hold runtime state only. The price is derived rather than
 * typed in. Setting the side, price type, ask/bid choice or tick offset calls CreatePrice, and so
 * does every quote that arrives after SubMarket. CreatePrice takes the chosen quote from
 * MarketData, moves it by HeelPlate ticks and keeps it within the limit prices. Choosing a product
 * or a market reloads the shareholder accounts, which are filtered by AccountID and MarketType.
 */
using Chloe.Annotations;
using com.dalbevan.galretra.mdapi;
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.Net;
using GALRETRA.UI.Framework.Units;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Structs.Units;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace GALRETRA.UI.Framework
{
    /// <summary>
    /// 篮子模板的一条腿
    /// </summary>
    [Table]
    public class BasketLegTemplate : Selectable<BasketLegTemplate>, IDisposable
    {
        #region Fields

        private double amount;
        private AskBidPriceType askBidType;
        private int heelPlate;
        private bool isLock;
        private MarketData marketData;
        private TRXMarket marketType;
        private double price;
        private PriceType? priceType;
        private string priceTypeName;
        private Tuple<CsrProduct, CsrAccount> product;
        private long quantity;
        private CsrShareHolder selectedShareHolder;
        private List<CsrShareHolder> shareHolderList;
        private EX_Stock stock;
        private StockStatus stockStatus;
        private string symbol;
        private TRXSide trxSide;
        private double weight;
        /// <summary>
        /// Built once in the constructor and handed to DataCoach by SubMarket, so the subscription
        /// gets a way to read MdSymbol rather than the text it had at that moment.
        /// </summary>
        private readonly Func<string> mdSymbolFunc;

        #endregion Fields

        #region Constructors

        public BasketLegTemplate() : this(false)
        {
        }

        /// <summary>
        /// isImport marks a leg read from a basket file.
        /// </summary>
        public BasketLegTemplate(bool isImport)
        {
            // Every new leg, imported or not, starts with a fresh GUID string as its primary key.
            ID = Guid.NewGuid().ToString();
            IsImport = isImport;
            // The lambda captures this leg, so each call reads MdSymbol as it is then, after any
            // later change of Stock, Symbol or MarketType.
            mdSymbolFunc = () => MdSymbol;
        }

        #endregion Constructors

        /// <summary>
        /// Raised when a product is chosen through Product, with the leg and the product; SetProduct raises nothing.
        /// </summary>
        public static event Action<BasketLegTemplate, Tuple<CsrProduct, CsrAccount>> ProductChanged;

        /// <summary>
        /// SqliteHelper's Update finds the row to replace by this key and inserts the leg when no
        /// row has it.
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public string ID { get; set; }

        /// <summary>
        /// 所属篮子的ID
        /// </summary>
        public string ForeignID { get; set; }

        public int UserName { get; set; }

        public int AccountID { get; set; }

        public string StrategyID { get; set; }

        public BasketTemplateType BasketTemplateType { get; set; }

        public string Symbol
        {
            get { return symbol; }
            set { Set(() => Symbol, ref symbol, value); }
        }

        public TRXMarket MarketType
        {
            get { return marketType; }
            set
            {
                // Shareholder accounts are filtered by market, so a new market reloads them, but
                // only once a product has been set.
                Set(() => MarketType, ref marketType, value);
                if (product != null)
                {
                    SetShareHolderList();
                }
            }
        }

        public TRXSide TRXSide
        {
            get { return trxSide; }
            set
            {
                Set(() => TRXSide, ref trxSide, value);
                // Buy or sell decides which side of the quote CreatePrice reads, so the price is
                // rebuilt.
                CreatePrice();
            }
        }

        public long Quantity
        {
            get { return quantity; }
            set { Set(() => Quantity, ref quantity, value); }
        }

        public double Price
        {
            get { return price; }
            set { Set(() => Price, ref price, value); }
        }

        public PriceType? PriceType
        {
            get { return priceType; }
            set
            {
                Set(() => PriceType, ref priceType, value);
                // PriceTypeName falls back to PriceType's description, so bound views are told it
                // may have changed too.
                RaisePropertyChanged(() => PriceTypeName);
                // Switching to a non-limit type sets Price to 0; switching to a limit type builds
                // a price from the current quote.
                CreatePrice();
            }
        }

        /// <summary>
        /// The description of PriceType unless a name was set.
        /// </summary>
        [NotMapped]
        public string PriceTypeName
        {
            // A name that was set wins, even after PriceType changes; with neither set this
            // returns null.
            get { return priceTypeName ?? PriceType?.GetDescription(); }
            set { Set(() => PriceTypeName, ref priceTypeName, value); }
        }

        public TRXCreditPositionType PositionType { get; set; }

        public TRXInstructionPriceType TRXInstructionPrice { get; set; }

        public TRXHKOrderLotType? TRXHKOrderLotType { get; set; }

        public AskBidPriceType AskBidType
        {
            get { return askBidType; }
            set
            {
                Set(() => AskBidType, ref askBidType, value);
                CreatePrice();
            }
        }

        /// <summary>
        /// 跟盘价位：the price moves this many ticks from the chosen quote.
        /// </summary>
        public int HeelPlate
        {
            get { return heelPlate; }
            set
            {
                Set(() => HeelPlate, ref heelPlate, value);
                CreatePrice();
            }
        }

        /// <summary>
        /// A locked price is not followed by quotes.
        /// </summary>
        public bool IsLock
        {
            get { return isLock; }
            set { Set(() => IsLock, ref isLock, value); }
        }

        public double Weight
        {
            get { return weight; }
            set { Set(() => Weight, ref weight, value); }
        }

        /// <summary>
        /// Setting the amount sets the quantity to amount ÷ price, cut to a whole number; 0 without a price.
        /// </summary>
        public double Amount
        {
            get { return amount; }
            set
            {
                Set(() => Amount, ref amount, value);
                // The quantity is cut, not rounded, and not fitted to LotSize. For example 10000
                // at a price of 3.3 gives 3030.30, so 3030. A later change of Price does not
                // recompute Quantity.
                Quantity = Price == 0 ? 0 : (long)(value / Price);
            }
        }

        public int LotSize { get; set; }

        public string StockAccount { get; set; }

        /// <summary>
        /// Without a stock set, the stock of Symbol on MarketType; a stock set brings its symbol and market.
        /// </summary>
        [NotMapped]
        public EX_Stock Stock
        {
            // The looked-up stock is cached in the field, so later changes of Symbol or MarketType
            // don't change it unless Stock is set again. An empty Symbol returns null and caches
            // nothing, so the next read tries again.
            get { return stock ?? (Symbol.IsEmpty() ? null : stock = DataCoach.Instance.GetStock(Symbol, MarketType)); }
            set
            {
                Set(() => Stock, ref stock, value);
                if (value != null)
                {
                    Symbol = value.Symbol;
                    // A stock without a destination gives the default market value.
                    MarketType = value.Destination.GetValueOrDefault();
                    // LotSize becomes 0 when the stock has no trading rule.
                    LotSize = DataCoach.Instance.GetTradingRule(value.TradingRuleCode)?.LotSize ?? 0;
                }
                // MdSymbol is read from the stock when there is one, so its value may have
                // changed.
                RaisePropertyChanged(() => MdSymbol);
            }
        }

        [NotMapped]
        public string MdSymbol => stock?.MdSymbol ?? $"{Symbol}.{MarketType.GetMarketName()}";

        [NotMapped]
        public MarketData MarketData
        {
            get { return marketData; }
            set { Set(() => MarketData, ref marketData, value); }
        }

        [NotMapped]
        public StockStatus StockStatus
        {
            get { return stockStatus; }
            set { Set(() => StockStatus, ref stockStatus, value); }
        }

        /// <summary>
        /// 产品及其资金账户
        /// </summary>
        [NotMapped]
        public Tuple<CsrProduct, CsrAccount> Product
        {
            get { return product; }
            set
            {
                SetProduct(value);
                // ProductChanged is raised on every set, even when the value is the same.
                ProductChanged?.Invoke(this, value);
            }
        }

        [NotMapped]
        public BasketTemplate BasketTemplate { get; set; }

        [NotMapped]
        public bool IsInit { get; set; }

        [NotMapped]
        public bool IsAlgo { get; set; }

        [NotMapped]
        public bool IsImport { get; set; }

        /// <summary>
        /// The account's shareholder accounts on this market.
        /// </summary>
        [NotMapped]
        public List<CsrShareHolder> ShareHolderList
        {
            get { return shareHolderList; }
            set
            {
                Set(() => ShareHolderList, ref shareHolderList, value);
                // The visibility depends on the list's count, so bound views are told to read it
                // again.
                RaisePropertyChanged(() => ShareHolderVisibility);
            }
        }

        [NotMapped]
        public CsrShareHolder SelectedShareHolder
        {
            get { return selectedShareHolder; }
            set
            {
                Set(() => SelectedShareHolder, ref selectedShareHolder, value);
                // StockAccount is copied from the shareholder account; clearing the selection sets
                // it to null.
                StockAccount = value?.StockAccount;
            }
        }

        /// <summary>
        /// The shareholder picker shows only when there are two or more accounts.
        /// </summary>
        [NotMapped]
        public Visibility ShareHolderVisibility => ShareHolderList != null && ShareHolderList.Count > 1 ? Visibility.Visible : Visibility.Collapsed;

        #region Methods

        /// <summary>
        /// Sets the product and its account without raising ProductChanged.
        /// </summary>
        public void SetProduct(Tuple<CsrProduct, CsrAccount> product)
        {
            Set(() => Product, ref this.product, product);
            // AccountID must be set before SetShareHolderList, which filters by it; it becomes 0
            // when the product or its account is null.
            AccountID = product?.Item2?.AccountID ?? 0;
            SetShareHolderList();
        }

        public TRXPriceType GetPriceType()
        {
            // A missing PriceType is treated as the enum's default value before it is converted.
            return (PriceType ?? default(PriceType)).To();
        }

        /// <summary>
        /// The lot type carried over from an order, else odd lot for an odd-lot price type and board lot on the
        /// Hong Kong markets.
        /// </summary>
        public TRXHKOrderLotType GetOrderLotType()
        {
            if (TRXHKOrderLotType != null)
            {
                // A lot type that was set is returned on any market, not only on Hong Kong.
                return TRXHKOrderLotType.Value;
            }
            // Markets other than the two Hong Kong connects get Unknown.
            if (MarketType != TRXMarket.SH_HK && MarketType != TRXMarket.SZ_HK)
            {
                return com.galretra.api.TRXHKOrderLotType.Unknown;
            }
            return PriceType == Framework.PriceType.OddLot ? com.galretra.api.TRXHKOrderLotType.OddLot : com.galretra.api.TRXHKOrderLotType.BoardLot;
        }

        /// <summary>
        /// 订阅行情
        /// </summary>
        public void SubMarket()
        {
            // OnMarketData is the handler both here and in UnSubMarket, so unsubscribing removes
            // this leg's subscription.
            DataCoach.Instance.SubMarketData(mdSymbolFunc, OnMarketData);
        }

        /// <summary>
        /// 取消订阅行情
        /// </summary>
        public void UnSubMarket()
        {
            DataCoach.Instance.UnSubMarketData(OnMarketData);
        }

        /// <summary>
        /// Stops following quotes, so price and status stay as they are.
        /// </summary>
        public void StopSubMarket()
        {
            // StopSubMarket does the same as UnSubMarket.
            UnSubMarket();
        }

        /// <summary>
        /// 生成价格：a limit-style price follows the chosen quote, moved by HeelPlate ticks and kept within the
        /// price limits; other price types carry no price. A locked price is kept.
        /// </summary>
        public void CreatePrice()
        {
            // This check comes before IsLock, so a leg with a non-limit type gets Price 0 even
            // when it is locked.
            if (!IsLimitPrice())
            {
                Price = 0;
                return;
            }
            // Without a quote or a stock the price stays as it is; the next quote calls this
            // method again.
            if (IsLock || MarketData == null || Stock == null)
            {
                return;
            }
            // The attribute on the chosen AskBidType picks which quote to read, and that depends
            // on whether the side is a buy.
            var ask = AskBidType.GetAttribute<AskBidDirectAttribute>().GetAskBid(IsBuy());
            // When the quote is missing or 0, the current price is kept rather than set to 0.
            if (!BusinessHelper.TryGetPrice(ask, MarketData, out var quote) || quote == 0)
            {
                return;
            }
            // For example a quote of 10.00, a tick of 0.01 and HeelPlate 2 give 10.02, while
            // HeelPlate −2 gives 9.98. When the tick is 0, for example without a trading rule, the
            // quote does not move.
            quote += GetTickSize(quote) * HeelPlate;
            // A limit price of 0 counts as no limit, so the clamp is applied only when that limit
            // is above 0.
            if (quote > MarketData.UpperLimitPrice && MarketData.UpperLimitPrice > 0)
            {
                quote = MarketData.UpperLimitPrice;
            }
            else if (quote < MarketData.LowerLimitPrice && MarketData.LowerLimitPrice > 0)
            {
                quote = MarketData.LowerLimitPrice;
            }
            Price = quote;
        }

        /// <summary>
        /// Rounds the price to the stock's tick size.
        /// </summary>
        public void Round()
        {
            // A tick of 0, from a missing rule or a price outside every HK tier, leaves the price
            // as it is.
            var tick = GetTickSize(Price);
            if (tick > 0)
            {
                // For example 10.037 with a tick of 0.01 gives 1003.7, which rounds to 1004 and
                // times 0.01 gives 10.04. The outer round to 4 places removes floating-point
                // residue such as 10.040000000000001.
                Price = Math.Round(Math.Round(Price / tick, MidpointRounding.AwayFromZero) * tick, 4);
            }
        }

        public void Dispose()
        {
            // Disposing removes the quote subscription, so quotes stop updating this leg.
            UnSubMarket();
        }

        private void OnMarketData(MarketData md)
        {
            MarketData = md;
            // The checks run in order and the first match wins: lower limit, then upper limit,
            // then suspended.
            if (md.IsLowerLimitPrice())
            {
                StockStatus = StockStatus.DownLimit;
            }
            else if (md.IsUpperLimitPrice())
            {
                StockStatus = StockStatus.UpLimit;
            }
            else if (md.IsStop())
            {
                StockStatus = StockStatus.Stop;
            }
            else
            {
                StockStatus = StockStatus.None;
            }
            // The new quote may move a limit price that isn't locked.
            CreatePrice();
        }

        private bool IsBuy()
        {
            // Margin buys and buy-to-repay count as buys as well as plain buys.
            return TRXSide == TRXSide.BUY || TRXSide == TRXSide.MarginBuy || TRXSide == TRXSide.BuyRepay;
        }

        private bool IsLimitPrice()
        {
            // A missing PriceType is checked as the enum's default value.
            switch (PriceType ?? default(PriceType))
            {
                case Framework.PriceType.LIMIT:
                case Framework.PriceType.HK_ENHANCED_LIMIT:
                case Framework.PriceType.HK_AUCTION_LIMIT:
                case Framework.PriceType.LIMIT_FILL_OR_KILL:
                case Framework.PriceType.OddLot:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// HK rules take the tick of the tier that holds the price; others have one tick size.
        /// </summary>
        private double GetTickSize(double price)
        {
            // Without a stock or a trading rule the tick is 0. That turns off both the HeelPlate
            // shift and Round.
            var trading = Stock == null ? null : DataCoach.Instance.GetTradingRule(Stock.TradingRuleCode);
            if (trading == null)
            {
                return 0;
            }
            // A rule is treated as tiered when its code contains "HK" in any case. Both tier
            // bounds are inclusive, so a price on a shared bound takes the first tier listed, and
            // a price outside every tier gets 0.
            return trading.TradingRuleCode.ToString().ToUpper().Contains("HK")
                ? trading.TickRules.FirstOrDefault(i => i.From <= price && price <= i.To)?.TickSize ?? 0
                : trading.TickSize;
        }

        private void SetShareHolderList()
        {
            // The accounts are sorted by MainFlag in ascending order, so MainFlag's values decide
            // which account comes first.
            ShareHolderList = DataCoach.Instance.GetDataList<CsrShareHolder>()
                .Where(i => i.AccountID == AccountID && i.Destination == MarketType)
                .OrderBy(i => i.MainFlag).ToList();
        }

        #endregion Methods
    }
}
