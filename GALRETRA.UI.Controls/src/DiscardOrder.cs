/*
 * Computes, for one key, the share of canceled orders among parent orders and among child orders,
 * for buy, sell and both sides together. The constructor stores the key and runs Update at once.
 * The owning view model calls Update again with a fresh report group on each refresh, so all six
 * ratios are replaced together from one snapshot. Each ratio goes through MonitorTask.Divide, so a
 * category with no orders reads 0.
 */
namespace GALRETRA.UI.Controls
{
    using com.galretra.api;
    using GALRETRA.UI.CSS;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// 废单统计
    /// </summary>
    public class DiscardOrder : NotifyPropertyChanged
    {
        #region Fields

        private double buyChildren;
        private double buyParent;
        private double buySellChildren;
        private double buySellParent;
        /// <summary>
        /// Grouping key supplied by the caller; the view model uses it to find this instance again
        /// on later refreshes.
        /// </summary>
        private object key;
        private double sellChildren;
        private double sellParent;
        #endregion Fields

        #region Constructors

        public DiscardOrder(object key, IEnumerable<TRXOrderReport> reports)
        {
            Key = key;
            Update(reports);
        }

        #endregion Constructors

        #region Properties

        public double BuyChildren
        {
            get { return buyChildren; }
            set { Set(ref buyChildren, value); }
        }

        public double BuyParent
        {
            get { return buyParent; }
            set { Set(ref buyParent, value); }
        }

        public double BuySellChildren
        {
            get { return buySellChildren; }
            set { Set(ref buySellChildren, value); }
        }

        public double BuySellParent
        {
            get { return buySellParent; }
            set { Set(ref buySellParent, value); }
        }

        public object Key
        {
            get { return key; }
            set { Set(ref key, value); }
        }

        public double SellChildren
        {
            get { return sellChildren; }
            set { Set(ref sellChildren, value); }
        }

        public double SellParent
        {
            get { return sellParent; }
            set { Set(ref sellParent, value); }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Parents are reports flagged IsParentOrder and children are reports with ParentOrderID
        /// above zero. Each ratio is the canceled count over the total count in its category; for
        /// example, 8 buy child orders with 2 canceled give BuyChildren = 2 / 8 = 0.25.
        /// </summary>
        public void Update(IEnumerable<TRXOrderReport> reports)
        {
            // Materializes the input once, reusing it when it is already an array, so the twelve
            // Count calls below don't re-run a lazy source such as a LINQ grouping.
            var reportArray = reports as TRXOrderReport[] ?? reports.ToArray();
            #region 父单状态计算

            {
                var orders = reportArray.Where(i => i.IsParentOrder && i.Side == TRXSide.BUY);
                BuyParent = MonitorTask.Divide(orders.Count(i => i.OrderStatus == TRXOrderStatus.CANCELED), orders.Count());
            }

            #endregion 父单状态计算

            #region 子单状态计算

            {
                var orders = reportArray.Where(i => i.ParentOrderID > 0 && i.Side == TRXSide.BUY);
                BuyChildren = MonitorTask.Divide(orders.Count(i => i.OrderStatus == TRXOrderStatus.CANCELED), orders.Count());
            }
            
            #endregion 子单状态计算

            #region 父单状态计算

            {
                var orders = reportArray.Where(i => i.IsParentOrder && i.Side == TRXSide.SELL);
                SellParent = MonitorTask.Divide(orders.Count(i => i.OrderStatus == TRXOrderStatus.CANCELED), orders.Count());
            }

            #endregion 父单状态计算

            #region 子单状态计算

            {
                var orders = reportArray.Where(i => i.ParentOrderID > 0 && i.Side == TRXSide.SELL);
                SellChildren = MonitorTask.Divide(orders.Count(i => i.OrderStatus == TRXOrderStatus.CANCELED), orders.Count());
            }

            #endregion 子单状态计算

            #region 父单状态计算

            {
                // The combined ratios ignore Side, so they cover every parent or child report
                // whether buy or sell.
                var orders = reportArray.Where(i => i.IsParentOrder);
                BuySellParent = MonitorTask.Divide(orders.Count(i => i.OrderStatus == TRXOrderStatus.CANCELED), orders.Count());
            }

            #endregion 父单状态计算

            #region 子单状态计算

            {
                var orders = reportArray.Where(i => i.ParentOrderID > 0);
                BuySellChildren = MonitorTask.Divide(orders.Count(i => i.OrderStatus == TRXOrderStatus.CANCELED), orders.Count());
            }
            #endregion 子单状态计算

        }

        #endregion Methods        
    }
}
