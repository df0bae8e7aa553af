/*
 * Holds order entries for the UI and keeps running totals over them as bindable properties.
 * TotalCount follows the item count automatically through the CollectionChanged handler that both
 * constructors attach. The buy, sell, creation and redemption totals are recomputed only when
 * RefreshTotal is called, so callers must invoke it after the items change. Creation and
 * redemption are measured in whole ETF lots rather than in orders.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using com.galretra.api;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls.Models
{
    public class OrderInfoCollection : DispatcherObservableCollection<OrderInfo>
    {
        private int totalBuyCount;
        private int totalCount;
        private int totalCreationCount;
        private int totalRedemptionCount;
        private int totalSellCount;

        public OrderInfoCollection(IEnumerable<OrderInfo> collection)
            : base(collection)
        {
            // The base constructor fills the items before the handler below is attached, so
            // TotalCount is set here to match the initial contents.
            TotalCount = Count;
            CollectionChanged += OrderInfoCollection_CollectionChanged;
        }

        public OrderInfoCollection()
        {
            CollectionChanged += OrderInfoCollection_CollectionChanged;
        }

        /// <summary>
        /// Every total setter raises PropertyChanged on each assignment, even when the value is
        /// unchanged, so each RefreshTotal call notifies bindings for all four of its totals.
        /// </summary>
        public int TotalBuyCount
        {
            get => totalBuyCount;
            set
            {
                totalBuyCount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TotalBuyCount"));
            }
        }

        public int TotalCount
        {
            get => totalCount;
            set
            {
                totalCount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TotalCount"));
            }
        }

        public int TotalCreationCount
        {
            get => totalCreationCount;
            set
            {
                totalCreationCount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TotalCreationCount"));
            }
        }

        public int TotalRedemptionCount
        {
            get => totalRedemptionCount;
            set
            {
                totalRedemptionCount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TotalRedemptionCount"));
            }
        }

        public int TotalSellCount
        {
            get => totalSellCount;
            set
            {
                totalSellCount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TotalSellCount"));
            }
        }

        /// <summary>
        /// Buy and sell totals count orders, while creation and redemption totals count filled lots
        /// of the given ETF.
        /// </summary>
        public void RefreshTotal(EX_ETFSecurity etf)
        {
            // Like the unit totals, these two counts skip items whose TRXOrderReport is null.
            TotalBuyCount = this.Count(x => x.TRXOrderReport != null && x.TRXOrderReport.Side == TRXSide.BUY);
            TotalSellCount = this.Count(x => x.TRXOrderReport != null && x.TRXOrderReport.Side == TRXSide.SELL);

            TotalCreationCount = 0;
            TotalRedemptionCount = 0;
            // Without an ETF, or with a LotSize of zero or less, both lot totals stay at the zero
            // set above, which also keeps the division below from dividing by zero.
            if (etf != null && etf.LotSize > 0)
            {
                var creations = this.Where(x => x.TRXOrderReport != null
                                                && x.TRXOrderReport.Side == TRXSide.Creation
                                                && x.TRXOrderReport.OrderStatus == TRXOrderStatus.FILLED)
                    .ToList();
                // The summed quantity is cast to int and integer-divided by the lot size, so
                // partial lots drop out: filled creations of 300 and 250 with LotSize 100 give 550
                // / 100 = 5.
                if (!creations.IsEmpty())
                    TotalCreationCount = (int) creations.Sum(x => x.TRXOrderReport.Quantity) / (int) etf.LotSize;
                else
                    TotalCreationCount = 0;
                creations = this.Where(x => x.TRXOrderReport != null
                                            && x.TRXOrderReport.Side == TRXSide.Redemption
                                            && x.TRXOrderReport.OrderStatus == TRXOrderStatus.FILLED)
                    .ToList();
                if (!creations.IsEmpty())
                    TotalRedemptionCount = (int) creations.Sum(x => x.TRXOrderReport.Quantity) /
                                           (int) etf.LotSize;
                else
                    TotalRedemptionCount = 0;
            }
        }

        /// <summary>
        /// Any add, remove, replace or reset updates TotalCount only; the other totals keep their
        /// last computed values until RefreshTotal runs again.
        /// </summary>
        private void OrderInfoCollection_CollectionChanged(object sender,
                                                           NotifyCollectionChangedEventArgs e)
        {
            TotalCount = Count;
        }
    }
}
