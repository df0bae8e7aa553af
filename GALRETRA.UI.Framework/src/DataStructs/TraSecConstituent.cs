/*
 * Tracks one constituent security of an ETF basket as a bindable object. The constructor copies
 * the basket item's replace flag, premium ratio and quantity, putting the quantity into both
 * Quantity and ExecutionQTY. Changes to ExecutionQTY, the creation trade record or the position
 * all go through OnQuantityChanged, which copies the record's cumulative quantity into LastestQty
 * unless the row is a sell. Marking the row a sell clears the working quantities instead. Market
 * data arrives through OnMarketData, and Dispose unsubscribes that handler from DataCoach.
 */
namespace GALRETRA.UI.Framework.DataStructs
{
    using System;
    using System.Threading.Tasks;
    using com.cytatix.jalratra.common.netcomm.proto;
    using com.dalbevan.galretra.mdapi;
    using com.galretra.api;
    using GALRETRA.UI.Structs;
    using GALRETRA.UI.CSS;
    using com.galretra.api.impl;
    using ETFReplaceFlag = GALRETRA.UI.Structs.ETFReplaceFlag;

    public class TraSecConstituent : BaseViewModel, IDisposable
    {
        private ETFCreationTradeRecord creationTradeRecord;

        private EX_ETFSecurity etfInfo;

        private long executionQTY;

        private bool isSell;

        private long? latestQty;

        private MarketData marketData;

        private TRXPosition position;

        private long quantity;

        /// <summary>
        /// This is only a starting value; the constructor overwrites it with the basket item's
        /// PremiumRatio.
        /// </summary>
        private double premiumRatio = 0.1;

        private double? replaceAmount;

        private ETFReplaceFlag replaceFlag;

        private EX_Stock stock;

        public TraSecConstituent(EX_ETFBasket item, EX_Stock stock, EX_ETFSecurity etfInfo)
        {
            this.Stock = stock;
            this.ETFInfo = etfInfo;
            this.ReplaceFlag = item.ReplaceFlag;
            // Setting ExecutionQTY runs OnQuantityChanged, and with no trade record yet and IsSell
            // false, LastestQty becomes 0 here.
            this.ExecutionQTY = item.Quantity;
            this.PremiumRatio = item.PremiumRatio;
            this.Quantity = item.Quantity;
            Task.Run(() =>
            {

            });
        }

        public ETFCreationTradeRecord CreationTradeRecord
        {
            get
            {
                return this.creationTradeRecord;
            }

            set
            {
                this.Set(() => this.CreationTradeRecord, ref this.creationTradeRecord, value);
                this.OnQuantityChanged();
            }
        }

        public EX_ETFSecurity ETFInfo
        {
            get
            {
                return this.etfInfo;
            }

            set
            {
                this.Set(() => this.ETFInfo, ref this.etfInfo, value);
            }
        }

        public long ExecutionQTY
        {
            get
            {
                return this.executionQTY;
            }

            set
            {
                this.Set(() => this.ExecutionQTY, ref this.executionQTY, value);
                this.OnQuantityChanged();
            }
        }

        public bool IsSell
        {
            get
            {
                return this.isSell;
            }

            set
            {
                this.Set(() => this.IsSell, ref this.isSell, value);
                // Any set to true clears the working values; setting IsSell back to false restores
                // nothing.
                if (this.IsSell == false) return;
                // IsSell is already true when ExecutionQTY is zeroed, so the OnQuantityChanged it
                // triggers returns early and cannot refill LastestQty before it is set to null.
                // Example: with CumQty 300, setting IsSell true leaves ExecutionQTY 0, LastestQty
                // null and ReplaceAmount null.
                this.ExecutionQTY = 0;
                this.LastestQty = null;
                this.ReplaceAmount = null;
            }
        }

        public long? LastestQty
        {
            get
            {
                return this.latestQty;
            }

            set
            {
                this.Set(() => this.LastestQty, ref this.latestQty, value);
            }
        }

        public MarketData MarketData
        {
            get
            {
                return this.marketData;
            }

            set
            {
                this.Set(() => this.MarketData, ref this.marketData, value);
            }
        }

        public TRXPosition Positiion
        {
            get
            {
                return this.position;
            }

            set
            {
                this.Set(() => this.Positiion, ref this.position, value);
                this.OnQuantityChanged();
            }
        }

        public double PremiumRatio
        {
            get
            {
                return this.premiumRatio;
            }

            set
            {
                this.Set(() => this.PremiumRatio, ref this.premiumRatio, value);
            }
        }

        public long Quantity
        {
            get
            {
                return this.quantity;
            }

            set
            {
                this.Set(() => this.Quantity, ref this.quantity, value);
            }
        }

        public double? ReplaceAmount
        {
            get
            {
                return this.replaceAmount;
            }

            set
            {
                this.Set(() => this.ReplaceAmount, ref this.replaceAmount, value);
            }
        }

        public ETFReplaceFlag ReplaceFlag
        {
            get
            {
                return this.replaceFlag;
            }

            set
            {
                this.Set(() => this.ReplaceFlag, ref this.replaceFlag, value);
            }
        }

        public EX_Stock Stock
        {
            get
            {
                return this.stock;
            }

            set
            {
                this.Set(() => this.Stock, ref this.stock, value);
            }
        }

        public void Dispose()
        {
            // Removes OnMarketData from DataCoach's market data handlers.
            DataCoach.Instance.UnSubMarketData(this.OnMarketData);
        }

        /// <summary>
        /// Assigning through the property rather than the field triggers OnQuantityChanged and so
        /// refreshes LastestQty; SetPosition does the same.
        /// </summary>
        public void SetCreationTradeRecord(ETFCreationTradeRecord etfCreationTradeRecord)
        {
            this.CreationTradeRecord = etfCreationTradeRecord;
        }

        public void SetPosition(TRXPosition tRXPosition)
        {
            this.Positiion = tRXPosition;
        }

        /// <summary>
        /// Stores each incoming snapshot as the bindable MarketData.
        /// </summary>
        private void OnMarketData(MarketData _marketData)
        {
            this.MarketData = _marketData;
        }

        /// <summary>
        /// LastestQty follows CreationTradeRecord.CumQty, with 0 when no record is set. Sell rows
        /// are skipped, so their cleared value stays null.
        /// </summary>
        private void OnQuantityChanged()
        {
            if (this.IsSell) return;
            this.LastestQty = (this.CreationTradeRecord?.CumQty ?? 0);
        }
    }
}
