/*
 * Row model for moving a held security position between a normal account and a credit account as
 * collateral. Assigning TRXPosition drives the row: it resets Quantity to the held quantity,
 * refreshes SymbolObj and tells listeners to re-read the derived values. EnableTransform subtracts
 * quantities still pending in open collateral orders and caps Quantity at what remains, while the
 * Quantity setter rounds input down to whole lots. Stock, Future and Option are looked up lazily
 * by a "Symbol.MarketName" key.
 */
using System;
using System.Linq;
using GALRETRA.UI.Framework.Units;
using GALRETRA.UI.CSS;
using com.galretra.api;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Net;
using GALRETRA.UI.Utility;
using Newtonsoft.Json;
using Impl = com.galretra.api.impl;

namespace GALRETRA.UI.Framework
{
    public class TraSecPosition : NotifyPropertyChanged
    {
        private bool isSelected;
        public bool IsSelected
        {
            get { return isSelected; }
            set { Set(() => IsSelected, ref isSelected, value); }
        }

        private DateTime? date;
        public DateTime? Date
        {
            // An unset Date reads as the current time, so MarketValue uses today's exchange rate
            // by default.
            get { return date ?? DateTime.Now; }
            set { date = value; }
        }

        public Impl.TRXCollateralActionType ActionType { get; set; }

        /// <summary>
        /// Reading this queries order reports and may change Quantity, and it is left out of JSON
        /// serialization.
        /// </summary>
        [JsonIgnore]
        public long EnableTransform
        {
            get
            {
                long latestQty = TRXPosition.LatestQty;
                var orderReports = DataCoach.Instance.GetData<Impl.TRXCollateralOrderReport>();
                // Sums the quantities of NEW or PARTIALLY_FILLED orders for the same symbol and
                // action whose trade unit matches (see CheckTradeUnit). When there is no report
                // data, the pending amount is 0.
                long openQty = orderReports?.Where(i => i.Symbol == TRXPosition.Symbol && CheckTradeUnit(i) && i.Action == ActionType && (i.OrderStatus == TRXOrderStatus.NEW || i.OrderStatus == TRXOrderStatus.PARTIALLY_FILLED)).Sum(i => i.Quantity) ?? 0;
                // For example, 1000 held with 300 pending gives 700, and a Quantity of 900 is then
                // cut to 700 through SetQuantity, which skips lot rounding. A result at or below
                // zero returns 0 and zeroes any positive Quantity.
                long enableQty = latestQty - openQty;
                if (enableQty > 0)
                {
                    if (Quantity > enableQty)
                        SetQuantity(enableQty);
                    return enableQty;
                }
                else
                {
                    if (Quantity > 0)
                        SetQuantity(0);
                    return 0;
                }
            }
        }

        public double MarketValue
        {
            get
            {
                double idRate = 1;
                // SH_HK and SZ_HK positions are converted with the HKD rate for Date's trading
                // day, and every other market uses a rate of 1.
                if (TRXPosition.Market == TRXMarket.SH_HK || TRXPosition.Market == TRXMarket.SZ_HK)
                {
                    var exchangeRate = DataCoach.Instance.GetDataList<EX_ExchangeRate>().FirstOrDefault(i => i.TradingDay.Date == Date.Value.Date && i.Destination == TRXPosition.Market && i.Currency == Currency.HKD);
                    if (exchangeRate != null)
                        idRate = ((exchangeRate.AskRefRate + exchangeRate.BidRefRate) / 2);
                    else
                        idRate = 0;
                }
                return TRXPosition.LastPrice * TRXPosition.LatestQty * idRate;
            }
        }

        public CsrProduct Product => DataCoach.Instance.GetProduct(DataCoach.Instance.GetAccount(TRXPosition?.TradeUnit ?? 0)?.ProductID ?? 0);

        private long _quantity;
        public long Quantity
        {
            get
            {
                return _quantity;
            }
            set
            {
                // Rounds down to whole lots by integer division when Stock is known and Scale is
                // below 100, so 250 with LotSize 100 becomes 200. A missing rule or a LotSize of 0
                // leaves the value as entered.
                if (Stock != null && Scale < 100)
                {
                    var rule = DataCoach.Instance.GetTradingRule(Stock.TradingRuleCode);
                    if (rule != null && rule.LotSize != 0)
                        value = value / rule.LotSize * rule.LotSize;
                }
                Set(() => Quantity, ref _quantity, value);
            }
        }

        public double Scale { get; set; }

        EX_Future future;
        public EX_Future Future
        {
            get
            {
                // The value is cached only once a lookup returns non-null, so a failed lookup is
                // retried on the next read. The cache is not cleared when TRXPosition changes.
                if (future == null)
                    future = DataCoach.Instance.GetFuture($"{TRXPosition?.Symbol}.{TRXPosition?.Market.GetMarketName()}");
                return future;
            }
        }
        EX_Option option;

        public EX_Option Option
        {
            get
            {
                if (option == null)
                    option = DataCoach.Instance.GetOption($"{TRXPosition?.Symbol}.{TRXPosition?.Market.GetMarketName()}");
                return option;
            }
        }
        EX_Stock stock;
        public EX_Stock Stock
        {
            get
            {
                if (stock != null)
                    return stock;

                var etfDatas = DataCoach.Instance.GetDataList<EX_ETFSecurity>();
                // When ETF data exists, a Symbol that matches an ETF's FundID on the same market
                // is resolved through that entry's Symbol instead.
                if (!etfDatas.IsEmpty())
                {
                    var etfData = etfDatas.FirstOrDefault(x => x.FundID == TRXPosition?.Symbol && x.Destination == TRXPosition?.Market);
                    stock = DataCoach.Instance.GetStock(etfData == null ? $"{TRXPosition?.Symbol}.{TRXPosition?.Market.GetMarketName()}" : $"{etfData.Symbol}.{TRXPosition?.Market.GetMarketName()}");
                }
                else
                {
                    stock = DataCoach.Instance.GetStock($"{TRXPosition?.Symbol}.{TRXPosition?.Market.GetMarketName()}");
                }

                return stock;
            }
        }

        public string SymbolName
        {
            get
            {
                return Stock?.ShortName;
            }
        }

        object symbolObj;
        public object SymbolObj
        {
            get { return symbolObj; }
            set { Set(() => SymbolObj, ref symbolObj, value); }
        }

        TRXPositionExt positionExt;
        public TRXPositionExt TRXPositionExt
        {
            get
            {
                if (TRXPosition == null)
                    return null;
                // One wrapper is created and then refreshed from the current TRXPosition on every
                // read.
                if (positionExt == null)
                    positionExt = new TRXPositionExt(TRXPosition);
                else
                    positionExt.Set(TRXPosition);
                return positionExt;
            }
        }

        /// <summary>
        /// 盈亏比例
        /// </summary>
        public double ProfitLossRatio => TRXPosition.ProfitAndLoss / TRXPosition.LatestQty / TRXPosition.CostPrice;

        TRXPosition position;
        public TRXPosition TRXPosition
        {
            get { return position; }
            set
            {
                Set(() => TRXPosition, ref position, value);
                // Quantity is reset to LatestQty without lot rounding, and a null position leaves
                // the previous Quantity in place.
                if (value != null)
                    Set(() => Quantity, ref _quantity, value.LatestQty);
                RaisePropertyChanged(() => MarketValue);
                OnTRXPositionChanged();
                // This is raised after Quantity has been reset, so a listener that re-reads
                // EnableTransform caps the new Quantity.
                RaisePropertyChanged(() => EnableTransform);
                RaisePropertyChanged(() => TRXPositionExt);
                RaisePropertyChanged(() => ProfitLossRatio);
            }
        }

        public void SetQuantity(long quantity)
        {
            Set(() => Quantity, ref _quantity, quantity);
        }

        private bool CheckTradeUnit(Impl.TRXCollateralOrderReport orderReport)
        {
            // Normal-to-credit moves match reports by NormalTradeUnit and the reverse by
            // CreditTradeUnit, while any other action accepts every report.
            if (ActionType == Impl.TRXCollateralActionType.FromNormalAccountToCredit)
            {
                return TRXPosition.TradeUnit == orderReport.NormalTradeUnit;
            }
            if (ActionType == Impl.TRXCollateralActionType.FromCreditToNormalAccount)
            {
                return TRXPosition.TradeUnit == orderReport.CreditTradeUnit;
            }
            return true;
        }

        #region 私有方法
        private void OnTRXPositionChanged()
        {
            if (position == null)
                return;
            var data = BusinessHelper.GetOrderObject(position.Market, position.Symbol);
            SymbolObj = data.Item1;
        }

        #endregion

    }
}
