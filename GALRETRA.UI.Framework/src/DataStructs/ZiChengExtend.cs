/*
 * ZiCheng-specific extension settings: a cancel-on-end flag, a minimum trade amount, and two flags
 * that start as true. Each setter raises a shared static change event, which AlgoTemplate
 * re-raises as its own notification. The flags use BoolNumConverter, so Json.NET reads and writes
 * them as "1" or "0".
 */
namespace GALRETRA.UI.Framework.DataStructs
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    public class ZiChengExtend : BaseExtend
    {
        private bool cancelLimitUpWhenEnd;
        private double minTradeAmount;
        /// <summary>
        /// Starts as true, unlike cancelLimitUpWhenEnd, so a new or null-map instance has these two
        /// flags enabled.
        /// </summary>
        private bool afterAction = true;
        private bool limitAction = true;
        /// <summary>
        /// Static event shared by every instance; it is raised even when a setter assigns an
        /// unchanged value.
        /// </summary>
        public static event AlgoExtendChangedHandler AlgoExtendChanged;
        public ZiChengExtend() : base(null)
        {
        }
        public ZiChengExtend(IReadOnlyDictionary<string, string> valuePairs) : base(valuePairs)
        {

        }

        /// <summary>
        /// 收盘时撤单
        /// </summary>
        [JsonConverter(typeof(BoolNumConverter))]
        public bool CancelLimitUpWhenEnd
        {
            get => cancelLimitUpWhenEnd;
            set
            {
                Set(() => CancelLimitUpWhenEnd, ref cancelLimitUpWhenEnd, value);
                AlgoExtendChanged?.Invoke();
            }
        }

        /// <summary>
        /// 最小股数
        /// </summary>
        public double MinTradeAmount
        {
            get => minTradeAmount;
            set
            {
                Set(() => MinTradeAmount, ref minTradeAmount, value);
                AlgoExtendChanged?.Invoke();
            }
        }
        /// <summary>
        /// 零股再平衡
        /// </summary>
        [JsonConverter(typeof(BoolNumConverter))]
        public bool AfterAction
        {
            get => afterAction;
            set
            {
                Set(() => AfterAction, ref afterAction, value);
                AlgoExtendChanged?.Invoke();
            }
        }

        /// <summary>
        /// 是否涨跌停时不参与
        /// </summary>
        [JsonConverter(typeof(BoolNumConverter))]
        public bool LimitAction
        {
            get => limitAction;
            set
            {
                Set(() => LimitAction, ref limitAction, value);
                AlgoExtendChanged?.Invoke();
            }
        }

    }
}
