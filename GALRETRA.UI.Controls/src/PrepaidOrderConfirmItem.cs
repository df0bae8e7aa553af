/*
 * Wraps one strategy order report for display in the prepaid confirmation list and adds a check
 * flag for selection. Stock and TRXPriceType are not stored. They are worked out on each read from
 * the current report: Stock by looking it up in DataCoach with the symbol and converted
 * destination, and TRXPriceType by converting the order type.
 */
namespace GALRETRA.UI.Controls
{
    using com.cytatix.jalratra.common.netcomm.proto;
    using com.galretra.api;
    using com.galretra.api.impl;
    using GALRETRA.UI.CSS;
    using GALRETRA.UI.Framework;
    using GALRETRA.UI.Structs;
    using System;

    /// <summary>
    /// 预埋订单确认项展示项
    /// </summary>
    public class PrepaidOrderConfirmItem : NotifyPropertyChanged
    {
        private bool isChecked;

        private StrategyOrderReport strategyOrderReport;

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool IsChecked
        {
            get { return isChecked; }

            set
            {
                Set(() => IsChecked, ref isChecked, value);
            }
        }

        /// <summary>
        /// 标的
        /// </summary>
        public EX_Stock Stock
        {
            // A report must be assigned before this is read, since StrategyOrderReport is
            // dereferenced directly.
            get { return DataCoach.Instance.GetStock(StrategyOrderReport.Symbol, Utils.Convert(StrategyOrderReport.ExDestination)); }
        }
        /// <summary>
        /// 预埋单回报
        /// </summary>
        public StrategyOrderReport StrategyOrderReport
        {
            get { return strategyOrderReport; }

            set
            {
                Set(() => StrategyOrderReport, ref strategyOrderReport, value);
            }
        }
        /// <summary>
        /// 订单类型
        /// </summary>
        public TRXPriceType TRXPriceType
        {
            get { return Utils.Convert(StrategyOrderReport.OrderType); }
        }
    }
}
