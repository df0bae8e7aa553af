/*
 * Holds one security's reference data, mapped to a table keyed by MdSymbol, together with live
 * quote fields that are not mapped. Assigning a market data snapshot copies its prices into the
 * notifying properties and derives StockStatus from it. Without a snapshot, the status getter
 * falls back to the suspension flag. StockCompare treats two stocks as equal when their MdSymbol
 * values match.
 */
using System;
using System.Collections.Generic;
using Chloe.Annotations;
using com.galretra.api;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs.Units;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// 股票信息
    /// </summary>
    [Table]
    public class EX_Stock : NotifyPropertyChanged, IPinYin
    {
        public int BondCrcode { get; set; }
        public string BondCrdesc { get; set; }

        Exchange exchange;
        public Exchange Exchange
        {
            get { return exchange; }
            set { Set(() => Exchange, ref exchange, value); }
        }
        public long FloatShares { get; set; }
        public string FullName { get; set; }

        double highLimit;
        public double HighLimit
        {
            get => highLimit;
            set => Set(() => HighLimit, ref highLimit, value);
        }
        public HKStockStatus HkStockStatus { get; set; }
        public bool IsDelisted { get; set; }
        public bool IsMonetaryFund { get; set; }
        public bool IsNewStock { get; set; }
        public bool IsST { get; set; }
        public bool IsSuspended { get; set; }

        double lastPrice;
        /// <summary>
        /// Quote-time prices are NotMapped and so are not stored by the table mapping;
        /// PreClosePrice below is the mapped field.
        /// </summary>
        [NotMapped]
        public double LastPrice
        {
            get { return this.lastPrice; }
            set
            {
                this.Set(() => LastPrice, ref this.lastPrice, value);
            }
        }

        public int LotSize { get; set; }

        double lowLimit;
        public double LowLimit
        {
            get => lowLimit;
            set => Set(() => LowLimit, ref lowLimit, value);
        }

        com.dalbevan.galretra.mdapi.MarketData marketData;
        [NotMapped]
        public com.dalbevan.galretra.mdapi.MarketData MarketData
        {
            get { return marketData; }
            set
            {
                // A null snapshot is stored, but the last copied prices and status stay in place.
                Set(() => MarketData, ref marketData, value);
                if (value != null)
                {
                    LastPrice = value.LastPrice;
                    PreClose = value.PreClose;
                    HighLimit = value.UpperLimitPrice;
                    LowLimit = value.LowerLimitPrice;

                    // The checks run in order and the first match wins, so a snapshot at the lower
                    // limit reads DownLimit even if it also reports a stop. Only when nothing
                    // matches is the status reset to None.
                    if (value.IsLowerLimitPrice())
                    {
                        StockStatus = StockStatus.DownLimit;
                    }
                    else if (value.IsUpperLimitPrice())
                    {
                        StockStatus = StockStatus.UpLimit;
                    }
                    else if (value.IsStop() || value.ExchangeStatus == com.cytatix.jalratra.common.netcomm.proto.ExchangeStatus.Break)
                    {
                        StockStatus = StockStatus.Stop;
                    }
                    else StockStatus = StockStatus.None;
                }
            }
        }
        [Column(IsPrimaryKey = true)]
        public string MdSymbol { get; set; }
        public double NotradePrice { get; set; }
        public string PinYin { get; set; }

        double preClose;

        [NotMapped]
        public double PreClose
        {
            get { return this.preClose; }
            set { this.Set(() => PreClose, ref this.preClose, value); }
        }

        public double PreClosePrice { get; set; }
        public StockType SecurityTypeCode { get; set; }
        public SessionRuleType SessionRuleCode { get; set; }
        [PinYinTarget]
        /// <summary>
        /// 简称
        /// </summary>
        public string ShortName { get; set; }

        StockStatus stockStatus;
        [NotMapped]
        public StockStatus StockStatus
        {
            get
            {
                // With no snapshot, IsSuspended overrides the stored status with Stop; once a
                // snapshot is set, the stored value is returned as it is.
                if (MarketData == null)
                {
                    if (IsSuspended) return StockStatus.Stop;
                }
                return stockStatus;
            }
            set { Set(() => StockStatus, ref stockStatus, value); }
        }
        public string Symbol { get; set; }
        public long TotalShares { get; set; }
        public TradeRuleType TradingRuleCode { get; set; }
        public string UnderlyingSymbol { get; set; }
        public NQStockType NqStockType { get; set; }
        public NQTradeType NqTradeType { get; set; }
        public DateTime DelistDate { get; set; } = new DateTime(2099, 12, 31);
        /// <summary>
        /// Nullable, but starts at Unknown_Destination rather than null.
        /// </summary>
        public TRXMarket? Destination { get; set; } = TRXMarket.Unknown_Destination;
        /// <summary>
        /// Both timestamps default to the moment the object is constructed.
        /// </summary>
        public DateTime ListDate { get; set; } = DateTime.Now;
        public DateTime UpdateTime { get; set; } = DateTime.Now;
    }

    public class StockCompare : IEqualityComparer<EX_Stock>
    {
        #region IEqualityComparer 成员

        public bool Equals(EX_Stock x, EX_Stock y)
        {
            // Compares by MdSymbol only, so two null stocks, or a null stock and one with a null
            // MdSymbol, count as equal.
            return x?.MdSymbol == y?.MdSymbol;
        }

        public int GetHashCode(EX_Stock obj)
        {
            // Needs a non-null stock with a non-null MdSymbol; equal symbols give equal hashes,
            // matching Equals.
            return obj.MdSymbol.GetHashCode();
        }

        #endregion
    }
}
