/*
 * Wraps one collateral order report as a selectable row whose children are further rows of the
 * same type. Replacing the report updates fill progress and status colour. A report that enters
 * PENDING_CANCEL first records the earlier status, so ReviewOrderStatus can roll it back. Quantity
 * is summed from the children, and changes to the child list or to any child's properties re-raise
 * it. The static OnChildrenChanged event fires when the child list changes or an existing report
 * is replaced, and UpdateOrder inserts or replaces rows by order ID.
 */
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Media;

namespace GALRETRA.UI.Framework
{
    public class CollateralOrderInfo : Selectable<CollateralOrderInfo>
    {
        private Brush color;

        private TRXCollateralOrderReport lKXOrderInfo;
        private double progress;
        private EX_Stock stock;

        /// <summary>
        /// 子订单变化
        /// </summary>
        public static event Action<CollateralOrderInfo> OnChildrenChanged;

        public CollateralOrderInfo()
        {
            ((INotifyCollectionChanged)Children).CollectionChanged += delegate (object sender, NotifyCollectionChangedEventArgs e)
            {
                RaisePropertyChanged(() => Quantity, false);
                OnChildrenChanged?.Invoke(this);

                // On every list change each current child is unhooked and hooked again, so a child
                // holds one handler however often this runs.
                foreach (var item in Children)
                {
                    item.PropertyChanged -= Item_PropertyChanged;
                    item.PropertyChanged += Item_PropertyChanged;
                }
            };
        }

        public CollateralOrderInfo(TRXCollateralOrderReport orderInfo)
            : this()
        {
            TRXOrderReport = orderInfo;
        }

        public Brush Color
        {
            set
            {
                Set(() => Color, ref color, value, false);
            }
            get
            {
                return color;
            }
        }

        /// <summary>
        /// 批改前的状态，用当订单变成批改中，且收到的批改信息来回退
        /// </summary>
        public TRXOrderStatus? OldOrdereStatus { get; private set; }

        /// <summary>
        /// Reads through the report, so TRXOrderReport must be set.
        /// </summary>
        public long OrderID => TRXOrderReport.OrderID;

        public double Progress
        {
            set
            {
                Set(() => Progress, ref progress, value, false);
            }
            get
            {
                return progress;
            }
        }

        public long Quantity
        {
            get
            {
                return Children.Sum(i => i.TRXOrderReport.Quantity);
            }
        }

        public EX_Stock Stock
        {
            get
            {
                // The result is cached after the first successful lookup; a null result is not
                // cached, so the lookup is retried. The key is the symbol, a dot, then the market
                // name.
                if (stock == null)
                {
                    stock = DataCoach.Instance.GetStock(TRXOrderReport?.Symbol + "." + TRXOrderReport?.Market.GetMarketName());
                }

                return stock;
            }
        }

        public Tuple<CsrProduct, CsrAccount> TargetProduct
        {
            get
            {
                if (TRXOrderReport == null)
                {
                    return null;
                }

                // The account is found by the report's credit trade unit and the product by the
                // account's product ID; null comes back if either one is missing.
                var account = DataCoach.Instance.GetAccount(TRXOrderReport.CreditTradeUnit);
                if (account == null)
                {
                    return null;
                }

                var product = DataCoach.Instance.GetProduct(account.ProductID);
                if (product == null)
                {
                    return null;
                }

                return new Tuple<CsrProduct, CsrAccount>(product, account);
            }
        }

        public TRXCollateralOrderReport TRXOrderReport
        {
            get
            {
                return lKXOrderInfo;
            }
            set
            {
                // Captured before Set replaces the field, so the event below fires only when an
                // existing report is replaced, not on the first assignment.
                var oldValue = lKXOrderInfo;
                // The status is saved before the report is replaced, so a PENDING_CANCEL report
                // remembers the earlier status for rollback.
                if (value != null && value.OrderStatus == TRXOrderStatus.PENDING_CANCEL)
                {
                    OldOrdereStatus = lKXOrderInfo?.OrderStatus;
                }

                Set(() => TRXOrderReport, ref lKXOrderInfo, value, false);
                if (value != null)
                {
                    // Filled fraction of the order: CumQty 300 of Quantity 1000 gives 0.3; a
                    // Quantity of 0 gives NaN or infinity from the double division.
                    Progress = (double)TRXOrderReport.CumQty / TRXOrderReport.Quantity;
                    Color = TRXOrderStatus2Brush.ToBrush(TRXOrderReport.OrderStatus);
                }
                if (oldValue != null)
                {
                    OnChildrenChanged?.Invoke(this);
                }
            }
        }

        /// <summary>
        /// 将订单状态回退为批改前的状态
        /// </summary>
        public static void ReviewOrderStatus(IEnumerable<CollateralOrderInfo> orderInfos, long orderID)
        {
            var orderInfo = orderInfos.FirstOrDefault(i => i.OrderID == orderID);
            if (orderInfo == null)
            {
                return;
            }

            // A clone with the old status is assigned instead of editing the report in place, so
            // the setter runs and refreshes Progress, Color and the event; with no saved status,
            // the enum's default value is used.
            var newInfo = orderInfo.TRXOrderReport.DeepClone();
            newInfo.OrderStatus = orderInfo.OldOrdereStatus.GetValueOrDefault();
            orderInfo.TRXOrderReport = newInfo;
            if (!orderInfo.Children.IsEmpty())
            {
                // Children are searched for the same order ID and rolled back as well.
                ReviewOrderStatus(orderInfo.Children, orderID);
            }
        }

        public static void UpdateOrder(IList<CollateralOrderInfo> orderInfos, TRXCollateralOrderReport lKXOrderInfo)
        {
            // An unknown order ID adds a new row; a known one is replaced only when
            // DataCoach.CheckReplaceOrderReport accepts the new report over the current one.
            var orderInfo = orderInfos.FirstOrDefault(i => i.OrderID == lKXOrderInfo.OrderID);
            if (orderInfo == null)
            {
                orderInfos.Add(new CollateralOrderInfo(lKXOrderInfo));
            }
            else
            {
                if (DataCoach.CheckReplaceOrderReport(orderInfo.TRXOrderReport, lKXOrderInfo))
                {
                    orderInfo.TRXOrderReport = lKXOrderInfo;
                }
            }
        }

        private void Item_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Any property change on a child may change its report quantity, so the summed
            // Quantity is re-raised.
            RaisePropertyChanged(() => Quantity, false);
        }
    }
}
