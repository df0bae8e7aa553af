/*
 * Turns the order reports for one side into a target notional (Task), a filled notional (Filled)
 * and a progress ratio (Process), each priced through GetPrice. The + operator merges two sides,
 * which is how OrderMonitorItem builds its combined figure.
 */
namespace GALRETRA.UI.Controls
{
    using com.galretra.api;
    using com.galretra.api.impl;
    using GALRETRA.UI.Framework;
    using GALRETRA.UI.Net;
    using GALRETRA.UI.Utility;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class MonitorTask
    {
        #region Constructors

        public MonitorTask()
        {
        }

        public MonitorTask(IEnumerable<TRXOrderReport> enumerable)
        {
            #region 父单计算

            // Auto-cancel reports are left out of the parents. A standalone report (not a parent,
            // ParentOrderID 0) lands in both lists, adding its Quantity to Task and its CumQty to
            // Filled.
            var parents = enumerable.Where(i => (i.IsParentOrder || i.ParentOrderID == 0)
                                                && !(i.As<TRXOrderReportEx>()?.StrategyID?.StartsWith("AutoCancel:") == true)).ToArray();
            var childs = enumerable.Where(i => !i.IsParentOrder).ToArray();
            Task = parents.Sum(i => GetPrice(i) * i.Quantity);
            Filled = childs.Sum(i => GetPrice(i) * i.CumQty);

            #endregion 父单计算

            #region 父单计算

            // Matching quantities force Process to 1 even when fill prices differ: 1000 ordered at
            // 10 (Task 10000) and fully filled at 10.02 (Filled 10020) gives 1 instead of 1.002.
            if (childs.Sum(i => i.CumQty) != parents.Sum(i => i.Quantity) || parents.Sum(i => i.Quantity) == 0)
            {
                Process = Divide(Filled, Task);
            }
            else
            {
                Process = 1;
            }

            #endregion 父单计算
        }

        #endregion Constructors

        #region Properties

        public double Filled { get; set; }
        public double Process { get; set; }
        public double Task { get; set; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Returns the first argument over the second, or 0 when the second is zero, negative or
        /// NaN.
        /// </summary>
        public static double Divide(double divisor, double dividend)
        {
            if (!(dividend > 0))
            {
                return 0;
            }
            return divisor / dividend;
        }

        public static MonitorTask operator +(MonitorTask task, MonitorTask task1)
        {
            var result = new MonitorTask()
            {
                Filled = task.Filled + task1.Filled,
                Task = task.Task + task1.Task
            };
            // Gives 1 when both are 1, or when one is 1 and the other 0, such as a fully filled
            // side plus a side with no orders; otherwise the summed amounts are divided.
            result.Process = task.Process == 1 && task1.Process == 1 ||
                             task.Process == 1 && task1.Process == 0 ||
                             task.Process == 0 && task1.Process == 1
                ? 1
                : 0;
            result.Process = result.Process == 1 ? 1 : Divide(result.Filled, result.Task);
            return result;
        }

        private double GetPrice(TRXOrderReport orderReport)
        {
            if (orderReport.AvgPrice > 0)
            {
                return orderReport.AvgPrice;
            }
            if (orderReport.Price > 0)
            {
                return orderReport.Price;
            }
            // Falls back to the last market price under the "Symbol.MarketName" key that
            // CheckSubMarket subscribes; with no data the report adds 0.
            var mdi = DataCoach.Instance.GetMarketData(orderReport.Symbol + "." + orderReport.Market.GetMarketName());
            return mdi?.LastPrice ?? 0;
        }

        #endregion Methods     
    }
}
